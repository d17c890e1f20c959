namespace CADKit.PADS
{
    partial class PADS_SearchParamPane
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.DataGridView dgSearchParams;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tbSave;
        private System.Windows.Forms.ToolStripButton tbRemove;
        private System.Windows.Forms.ToolStripButton tbMoveUp;
        private System.Windows.Forms.ToolStripButton tbMoveDown;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgSearchParams = new System.Windows.Forms.DataGridView();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tbSave = new System.Windows.Forms.ToolStripButton();
            this.tbRemove = new System.Windows.Forms.ToolStripButton();
            this.tbMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tbMoveDown = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchParams)).BeginInit();
            this.toolStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgSearchParams
            // 
            this.dgSearchParams.AllowUserToAddRows = false;
            this.dgSearchParams.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgSearchParams.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgSearchParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgSearchParams.Location = new System.Drawing.Point(0, 25);
            this.dgSearchParams.Name = "dgSearchParams";
            this.dgSearchParams.RowHeadersVisible = false;
            this.dgSearchParams.RowHeadersWidth = 25;
            this.dgSearchParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSearchParams.Size = new System.Drawing.Size(250, 125);
            this.dgSearchParams.TabIndex = 0;
            this.dgSearchParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnEndEditParamGrid);
            this.dgSearchParams.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUpParamGrid);
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tsbClear,
            this.tbSave,
            this.tbRemove,
            this.tbMoveUp,
            this.tbMoveDown});
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(251, 25);
            this.toolStripMain.TabIndex = 0;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(104, 22);
            this.toolStripLabel1.Text = "Search Parameters";
            // 
            // tsbClear
            // 
            this.tsbClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClear.Image = global::CADKit.Properties.Resources.clear;
            this.tsbClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Size = new System.Drawing.Size(23, 22);
            this.tsbClear.Text = "Clear";
            this.tsbClear.ToolTipText = "Clear Search Parameters";
            this.tsbClear.Click += new System.EventHandler(this.OnClear_Button);
            // 
            // tbSave
            // 
            this.tbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbSave.Image = global::CADKit.Properties.Resources.saveas;
            this.tbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbSave.Name = "tbSave";
            this.tbSave.Size = new System.Drawing.Size(23, 22);
            this.tbSave.Text = "Save As Filter";
            this.tbSave.Click += new System.EventHandler(this.OnSaveAsFilter);
            // 
            // tbRemove
            // 
            this.tbRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRemove.Image = global::CADKit.Properties.Resources.delete;
            this.tbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRemove.Name = "tbRemove";
            this.tbRemove.Size = new System.Drawing.Size(23, 22);
            this.tbRemove.Text = "Remove Selected Parameters";
            this.tbRemove.Click += new System.EventHandler(this.OnRemoveSelected);
            // 
            // tbMoveUp
            // 
            this.tbMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbMoveUp.Image = global::CADKit.Properties.Resources.moveup;
            this.tbMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbMoveUp.Name = "tbMoveUp";
            this.tbMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tbMoveUp.Text = "Move Field Up";
            this.tbMoveUp.Click += new System.EventHandler(this.OnMoveUpSelected);
            // 
            // tbMoveDown
            // 
            this.tbMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbMoveDown.Image = global::CADKit.Properties.Resources.movedown;
            this.tbMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbMoveDown.Name = "tbMoveDown";
            this.tbMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tbMoveDown.Text = "Move Field Down";
            this.tbMoveDown.Click += new System.EventHandler(this.OnMoveDownSelected);
            // 
            // PADS_SearchParamPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.dgSearchParams);
            this.Name = "PADS_SearchParamPane";
            this.Size = new System.Drawing.Size(251, 150);
            this.Resize += new System.EventHandler(this.OnFormResize);
            ((System.ComponentModel.ISupportInitialize)(this.dgSearchParams)).EndInit();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
