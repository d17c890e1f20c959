namespace OmniBOM
{
	partial class OmniBOMView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgSheet = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgSheet)).BeginInit();
			this.SuspendLayout();
			// 
			// dgSheet
			// 
			this.dgSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgSheet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgSheet.Location = new System.Drawing.Point(0, 0);
			this.dgSheet.Name = "dgSheet";
			this.dgSheet.Size = new System.Drawing.Size(640, 400);
			this.dgSheet.TabIndex = 0;
			// 
			// OmniBOMView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 400);
			this.Controls.Add(this.dgSheet);
			this.Name = "OmniBOMView";
			this.Text = "BOM";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OmniBOMView_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgSheet)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.DataGridView dgSheet;
	}
}
