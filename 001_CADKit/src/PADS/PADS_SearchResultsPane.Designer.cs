namespace CADKit.PADS
{
    partial class PADS_SearchResultsPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dgSearchResults;
        public System.Data.DataTable dtSearchResults = new System.Data.DataTable();

        #region Context Menu
        private System.Windows.Forms.ContextMenuStrip cMenu_Add;
        private System.Windows.Forms.ToolStripMenuItem addComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadRefreshResultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearSearchParametersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem createBOMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uploadToValbenoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verifyComponentsToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cMenu_Update;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem loadSelectedComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadAllComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem openInValbenoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem updateLoadedComponentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateSelectedComponentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateAllComponentsOfTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgSearchResults = new System.Windows.Forms.DataGridView();
            this.cMenu_Add = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.reloadRefreshResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearSearchParametersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openInValbenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.createBOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToValbenoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verifyComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cMenu_Update = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadSelectedComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadAllComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.updateLoadedComponentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateSelectedComponentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateAllComponentsOfTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchResults)).BeginInit();
            this.cMenu_Add.SuspendLayout();
            this.cMenu_Update.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgSearchResults
            // 
            this.dgSearchResults.AllowUserToAddRows = false;
            this.dgSearchResults.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            this.dgSearchResults.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgSearchResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSearchResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSearchResults.Location = new System.Drawing.Point(0, 0);
            this.dgSearchResults.MultiSelect = false;
            this.dgSearchResults.Name = "dgSearchResults";
            this.dgSearchResults.ReadOnly = true;
            this.dgSearchResults.RowHeadersWidth = 25;
            this.dgSearchResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSearchResults.Size = new System.Drawing.Size(370, 270);
            this.dgSearchResults.TabIndex = 19;
            this.dgSearchResults.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnResultsCellDoubleClick);
            this.dgSearchResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnResultsMouseUp);
            // 
            // cMenu_Add
            // 
            this.cMenu_Add.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addComponentToolStripMenuItem,
            this.toolStripSeparator3,
            this.reloadRefreshResultsToolStripMenuItem,
            this.clearSearchParametersToolStripMenuItem,
            this.openInValbenoToolStripMenuItem,
            this.toolStripSeparator1,
            this.createBOMToolStripMenuItem,
            this.uploadToValbenoToolStripMenuItem,
            this.verifyComponentsToolStripMenuItem});
            this.cMenu_Add.Name = "cMenu_Add";
            this.cMenu_Add.Size = new System.Drawing.Size(202, 170);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(198, 6);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(198, 6);
            // 
            // cMenu_Update
            // 
            this.cMenu_Update.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateLoadedComponentToolStripMenuItem,
            this.updateSelectedComponentsToolStripMenuItem,
            this.updateAllComponentsOfTypeToolStripMenuItem,
            this.toolStripSeparator5,
            this.loadSelectedComponentsToolStripMenuItem,
            this.loadAllComponentsToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem1,
            this.toolStripSeparator2,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.cMenu_Update.Name = "cMenu_Add";
            this.cMenu_Update.Size = new System.Drawing.Size(245, 286);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(241, 6);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(241, 6);
            // 
            // addComponentToolStripMenuItem
            // 
            this.addComponentToolStripMenuItem.Image = global::CADKit.Properties.Resources.addlogic;
            this.addComponentToolStripMenuItem.Name = "addComponentToolStripMenuItem";
            this.addComponentToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.addComponentToolStripMenuItem.Text = "Add Component";
            this.addComponentToolStripMenuItem.Click += new System.EventHandler(this.OnAddComponent_Menu);
            // 
            // reloadRefreshResultsToolStripMenuItem
            // 
            this.reloadRefreshResultsToolStripMenuItem.Image = global::CADKit.Properties.Resources.refresh;
            this.reloadRefreshResultsToolStripMenuItem.Name = "reloadRefreshResultsToolStripMenuItem";
            this.reloadRefreshResultsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.reloadRefreshResultsToolStripMenuItem.Text = "Reload/Refresh Results";
            this.reloadRefreshResultsToolStripMenuItem.Click += new System.EventHandler(this.OnRefresh_Menu);
            // 
            // clearSearchParametersToolStripMenuItem
            // 
            this.clearSearchParametersToolStripMenuItem.Image = global::CADKit.Properties.Resources.clear;
            this.clearSearchParametersToolStripMenuItem.Name = "clearSearchParametersToolStripMenuItem";
            this.clearSearchParametersToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.clearSearchParametersToolStripMenuItem.Text = "Clear Search Parameters";
            this.clearSearchParametersToolStripMenuItem.Click += new System.EventHandler(this.OnClear_Menu);
            // 
            // openInValbenoToolStripMenuItem
            // 
            this.openInValbenoToolStripMenuItem.Image = global::CADKit.Properties.Resources.item;
            this.openInValbenoToolStripMenuItem.Name = "openInValbenoToolStripMenuItem";
            this.openInValbenoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.openInValbenoToolStripMenuItem.Text = "Open in Valbeno";
            this.openInValbenoToolStripMenuItem.Click += new System.EventHandler(this.OnOpenInValbeno_Menu);
            // 
            // createBOMToolStripMenuItem
            // 
            this.createBOMToolStripMenuItem.Image = global::CADKit.Properties.Resources.newbom;
            this.createBOMToolStripMenuItem.Name = "createBOMToolStripMenuItem";
            this.createBOMToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.createBOMToolStripMenuItem.Text = "Create BOM";
            this.createBOMToolStripMenuItem.Click += new System.EventHandler(this.OnCreateBOM_Menu);
            // 
            // uploadToValbenoToolStripMenuItem
            // 
            this.uploadToValbenoToolStripMenuItem.Image = global::CADKit.Properties.Resources.uploadtoomnify;
            this.uploadToValbenoToolStripMenuItem.Name = "uploadToValbenoToolStripMenuItem";
            this.uploadToValbenoToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.uploadToValbenoToolStripMenuItem.Text = "Upload to Valbeno";
            this.uploadToValbenoToolStripMenuItem.Click += new System.EventHandler(this.OnUpload_Menu);
            // 
            // verifyComponentsToolStripMenuItem
            // 
            this.verifyComponentsToolStripMenuItem.Image = global::CADKit.Properties.Resources.gear_ok;
            this.verifyComponentsToolStripMenuItem.Name = "verifyComponentsToolStripMenuItem";
            this.verifyComponentsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.verifyComponentsToolStripMenuItem.Text = "Verify Components";
            this.verifyComponentsToolStripMenuItem.Click += new System.EventHandler(this.OnVerify_Menu);
            // 
            // loadSelectedComponentsToolStripMenuItem
            // 
            this.loadSelectedComponentsToolStripMenuItem.Image = global::CADKit.Properties.Resources.loadselected;
            this.loadSelectedComponentsToolStripMenuItem.Name = "loadSelectedComponentsToolStripMenuItem";
            this.loadSelectedComponentsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.loadSelectedComponentsToolStripMenuItem.Text = "Load Selected Components";
            this.loadSelectedComponentsToolStripMenuItem.Click += new System.EventHandler(this.OnLoadSelected_Menu);
            // 
            // loadAllComponentsToolStripMenuItem
            // 
            this.loadAllComponentsToolStripMenuItem.Image = global::CADKit.Properties.Resources.loaddesign;
            this.loadAllComponentsToolStripMenuItem.Name = "loadAllComponentsToolStripMenuItem";
            this.loadAllComponentsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.loadAllComponentsToolStripMenuItem.Text = "Load All Components";
            this.loadAllComponentsToolStripMenuItem.Click += new System.EventHandler(this.OnLoadDesign_Menu);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::CADKit.Properties.Resources.refresh;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem2.Text = "Reload/Refresh Results";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.OnRefresh_Menu);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::CADKit.Properties.Resources.clear;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem3.Text = "Clear Search Parameters";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.OnClear_Menu);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::CADKit.Properties.Resources.item;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem1.Text = "Open in Valbeno";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.OnOpenInValbeno_Menu);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Image = global::CADKit.Properties.Resources.newbom;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem4.Text = "Create BOM";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.OnCreateBOM_Menu);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::CADKit.Properties.Resources.uploadtoomnify;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem5.Text = "Upload to Valbeno";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.OnUpload_Menu);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Image = global::CADKit.Properties.Resources.gear_ok;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(244, 22);
            this.toolStripMenuItem6.Text = "Verify Components";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.OnVerify_Menu);
            // 
            // updateLoadedComponentToolStripMenuItem
            // 
            this.updateLoadedComponentToolStripMenuItem.Image = global::CADKit.Properties.Resources.updateloaded;
            this.updateLoadedComponentToolStripMenuItem.Name = "updateLoadedComponentToolStripMenuItem";
            this.updateLoadedComponentToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.updateLoadedComponentToolStripMenuItem.Text = "Update Loaded Component";
            this.updateLoadedComponentToolStripMenuItem.Click += new System.EventHandler(this.OnUpdateLoaded_Menu);
            // 
            // updateSelectedComponentsToolStripMenuItem
            // 
            this.updateSelectedComponentsToolStripMenuItem.Image = global::CADKit.Properties.Resources.updateselected;
            this.updateSelectedComponentsToolStripMenuItem.Name = "updateSelectedComponentsToolStripMenuItem";
            this.updateSelectedComponentsToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.updateSelectedComponentsToolStripMenuItem.Text = "Update Selected Components";
            this.updateSelectedComponentsToolStripMenuItem.Click += new System.EventHandler(this.OnUpdateSelected_Menu);
            // 
            // updateAllComponentsOfTypeToolStripMenuItem
            // 
            this.updateAllComponentsOfTypeToolStripMenuItem.Image = global::CADKit.Properties.Resources.updatealltype;
            this.updateAllComponentsOfTypeToolStripMenuItem.Name = "updateAllComponentsOfTypeToolStripMenuItem";
            this.updateAllComponentsOfTypeToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.updateAllComponentsOfTypeToolStripMenuItem.Text = "Update All Components of Type";
            this.updateAllComponentsOfTypeToolStripMenuItem.Click += new System.EventHandler(this.OnUpdateAll_Menu);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(241, 6);
            // 
            // PADS_SearchResultsPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgSearchResults);
            this.Name = "PADS_SearchResultsPane";
            this.Size = new System.Drawing.Size(370, 270);
            this.Resize += new System.EventHandler(this.OnFormResize);
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchResults)).EndInit();
            this.cMenu_Add.ResumeLayout(false);
            this.cMenu_Update.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
