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
			this.menuStripView = new System.Windows.Forms.MenuStrip();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.expandRefdesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refdesCheckToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.expandItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createParentColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.valbenoSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.updateFromValbenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addFromValbenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.uploadToValbenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.dgSheet)).BeginInit();
			this.menuStripView.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStripView
			// 
			this.menuStripView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolsToolStripMenuItem});
			this.menuStripView.Location = new System.Drawing.Point(0, 0);
			this.menuStripView.Name = "menuStripView";
			this.menuStripView.Size = new System.Drawing.Size(640, 24);
			this.menuStripView.TabIndex = 1;
			this.menuStripView.Visible = false;
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolsSeparator1,
			this.expandRefdesToolStripMenuItem,
			this.refdesCheckToolStripMenuItem,
			this.expandItemsToolStripMenuItem,
			this.createParentColumnToolStripMenuItem,
			this.valbenoSeparator1,
			this.updateFromValbenoToolStripMenuItem,
			this.addFromValbenoToolStripMenuItem,
			this.uploadToValbenoToolStripMenuItem});
			this.toolsToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Text = "&Tools";
			// 
			// toolsSeparator1
			// 
			this.toolsSeparator1.Name = "toolsSeparator1";
			// 
			// expandRefdesToolStripMenuItem
			// 
			this.expandRefdesToolStripMenuItem.Name = "expandRefdesToolStripMenuItem";
			this.expandRefdesToolStripMenuItem.Text = "&Expand/Condense Refdes...";
			this.expandRefdesToolStripMenuItem.Click += new System.EventHandler(this.OnExpandRefdes_Menu);
			// 
			// refdesCheckToolStripMenuItem
			// 
			this.refdesCheckToolStripMenuItem.Name = "refdesCheckToolStripMenuItem";
			this.refdesCheckToolStripMenuItem.Text = "&Refdes Check...";
			this.refdesCheckToolStripMenuItem.Click += new System.EventHandler(this.OnRefdesCheck_Menu);
			// 
			// expandItemsToolStripMenuItem
			// 
			this.expandItemsToolStripMenuItem.Name = "expandItemsToolStripMenuItem";
			this.expandItemsToolStripMenuItem.Text = "Expand &Items...";
			this.expandItemsToolStripMenuItem.Click += new System.EventHandler(this.OnExpandItems_Menu);
			// 
			// createParentColumnToolStripMenuItem
			// 
			this.createParentColumnToolStripMenuItem.Name = "createParentColumnToolStripMenuItem";
			this.createParentColumnToolStripMenuItem.Text = "Create &Parent Column...";
			this.createParentColumnToolStripMenuItem.Click += new System.EventHandler(this.OnCreateParentColumn_Menu);
			// 
			// valbenoSeparator1
			// 
			this.valbenoSeparator1.Name = "valbenoSeparator1";
			// 
			// updateFromValbenoToolStripMenuItem
			// 
			this.updateFromValbenoToolStripMenuItem.Name = "updateFromValbenoToolStripMenuItem";
			this.updateFromValbenoToolStripMenuItem.Text = "&Update From Valbeno...";
			this.updateFromValbenoToolStripMenuItem.Click += new System.EventHandler(this.OnUpdateFromValbeno_Menu);
			// 
			// addFromValbenoToolStripMenuItem
			// 
			this.addFromValbenoToolStripMenuItem.Name = "addFromValbenoToolStripMenuItem";
			this.addFromValbenoToolStripMenuItem.Text = "&Add Items From Valbeno...";
			this.addFromValbenoToolStripMenuItem.Click += new System.EventHandler(this.OnAddFromValbeno_Menu);
			// 
			// uploadToValbenoToolStripMenuItem
			// 
			this.uploadToValbenoToolStripMenuItem.Image = global::OmniBOM.Properties.Resources.valbeno;
			this.uploadToValbenoToolStripMenuItem.Name = "uploadToValbenoToolStripMenuItem";
			this.uploadToValbenoToolStripMenuItem.Text = "Upload to &Valbeno...";
			this.uploadToValbenoToolStripMenuItem.Click += new System.EventHandler(this.OnUploadToValbeno_Menu);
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
			this.Controls.Add(this.menuStripView);
			this.MainMenuStrip = this.menuStripView;
			this.Name = "OmniBOMView";
			this.Text = "BOM";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OmniBOMView_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.dgSheet)).EndInit();
			this.menuStripView.ResumeLayout(false);
			this.menuStripView.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.DataGridView dgSheet;
		private System.Windows.Forms.MenuStrip menuStripView;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolsSeparator1;
		private System.Windows.Forms.ToolStripMenuItem expandRefdesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refdesCheckToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem expandItemsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createParentColumnToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator valbenoSeparator1;
		private System.Windows.Forms.ToolStripMenuItem updateFromValbenoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addFromValbenoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem uploadToValbenoToolStripMenuItem;
	}
}
