namespace CADKit.Prefs
{
	partial class Preferences
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lbPages;
		private System.Windows.Forms.Panel pnlPage;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lbPages = new System.Windows.Forms.ListBox();
			this.pnlPage = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbPages
			// 
			this.lbPages.IntegralHeight = false;
			this.lbPages.Location = new System.Drawing.Point(8, 8);
			this.lbPages.Name = "lbPages";
			this.lbPages.Size = new System.Drawing.Size(140, 320);
			this.lbPages.TabIndex = 0;
			this.lbPages.SelectedIndexChanged += new System.EventHandler(this.OnPageSelected);
			// 
			// pnlPage
			// 
			this.pnlPage.Location = new System.Drawing.Point(156, 8);
			this.pnlPage.Name = "pnlPage";
			this.pnlPage.Size = new System.Drawing.Size(400, 320);
			this.pnlPage.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(400, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(481, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.OnCancel);
			// 
			// Preferences
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(564, 367);
			this.Controls.Add(this.lbPages);
			this.Controls.Add(this.pnlPage);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Preferences";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CADKit Options";
			this.Load += new System.EventHandler(this.Preferences_Load);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
