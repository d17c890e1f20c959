using System.IO;


namespace OmniBOM.Compare
{
    partial class CompareItems_Select
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.grbStat1 = new System.Windows.Forms.GroupBox();
            this.btnBrowse_Source = new System.Windows.Forms.Button();
            this.dlSheet_Source = new System.Windows.Forms.ComboBox();
            this.tbxFile_Source = new System.Windows.Forms.TextBox();
            this.rbItem_Source = new System.Windows.Forms.RadioButton();
            this.rbFile_Source = new System.Windows.Forms.RadioButton();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.grbStat2 = new System.Windows.Forms.GroupBox();
            this.btnBrowse_Compare = new System.Windows.Forms.Button();
            this.rbItem_Compare = new System.Windows.Forms.RadioButton();
            this.dlSheet_Compare = new System.Windows.Forms.ComboBox();
            this.lblStat4 = new System.Windows.Forms.Label();
            this.tbxFile_Compare = new System.Windows.Forms.TextBox();
            this.lblStat5 = new System.Windows.Forms.Label();
            this.lblStat6 = new System.Windows.Forms.Label();
            this.rbFile_Compare = new System.Windows.Forms.RadioButton();
            this.grbStat1.SuspendLayout();
            this.grbStat2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbStat1
            // 
            this.grbStat1.Controls.Add(this.btnBrowse_Source);
            this.grbStat1.Controls.Add(this.dlSheet_Source);
            this.grbStat1.Controls.Add(this.tbxFile_Source);
            this.grbStat1.Controls.Add(this.rbItem_Source);
            this.grbStat1.Controls.Add(this.rbFile_Source);
            this.grbStat1.Controls.Add(this.lblStat3);
            this.grbStat1.Controls.Add(this.lblStat2);
            this.grbStat1.Controls.Add(this.lblStat1);
            this.grbStat1.Location = new System.Drawing.Point(5, 3);
            this.grbStat1.Name = "grbStat1";
            this.grbStat1.Size = new System.Drawing.Size(378, 99);
            this.grbStat1.TabIndex = 0;
            this.grbStat1.TabStop = false;
            this.grbStat1.Text = "Source (\"Was\")";
            // 
            // btnBrowse_Source
            // 
            this.btnBrowse_Source.Location = new System.Drawing.Point(347, 42);
            this.btnBrowse_Source.Name = "btnBrowse_Source";
            this.btnBrowse_Source.Size = new System.Drawing.Size(25, 23);
            this.btnBrowse_Source.TabIndex = 5;
            this.btnBrowse_Source.Text = "...";
            this.btnBrowse_Source.UseVisualStyleBackColor = true;
            this.btnBrowse_Source.Click += new System.EventHandler(this.btnBrowse_Source_Click);
            // 
            // dlSheet_Source
            // 
            this.dlSheet_Source.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlSheet_Source.FormattingEnabled = true;
            this.dlSheet_Source.Location = new System.Drawing.Point(50, 71);
            this.dlSheet_Source.Name = "dlSheet_Source";
            this.dlSheet_Source.Size = new System.Drawing.Size(249, 21);
            this.dlSheet_Source.TabIndex = 7;
            // 
            // tbxFile_Source
            // 
            this.tbxFile_Source.Location = new System.Drawing.Point(50, 44);
            this.tbxFile_Source.Name = "tbxFile_Source";
            this.tbxFile_Source.Size = new System.Drawing.Size(295, 20);
            this.tbxFile_Source.TabIndex = 4;
            // 
            // rbItem_Source
            // 
            this.rbItem_Source.AutoSize = true;
            this.rbItem_Source.Location = new System.Drawing.Point(97, 20);
            this.rbItem_Source.Name = "rbItem_Source";
            this.rbItem_Source.Size = new System.Drawing.Size(84, 17);
            this.rbItem_Source.TabIndex = 2;
            this.rbItem_Source.TabStop = true;
            this.rbItem_Source.Text = "Valbeno BOM";
            this.rbItem_Source.UseVisualStyleBackColor = true;
            this.rbItem_Source.CheckedChanged += new System.EventHandler(this.OnSourceTypeChanged);
            // 
            // rbFile_Source
            // 
            this.rbFile_Source.AutoSize = true;
            this.rbFile_Source.Checked = true;
            this.rbFile_Source.Location = new System.Drawing.Point(50, 20);
            this.rbFile_Source.Name = "rbFile_Source";
            this.rbFile_Source.Size = new System.Drawing.Size(41, 17);
            this.rbFile_Source.TabIndex = 1;
            this.rbFile_Source.TabStop = true;
            this.rbFile_Source.Text = "File";
            this.rbFile_Source.UseVisualStyleBackColor = true;
            this.rbFile_Source.CheckedChanged += new System.EventHandler(this.OnSourceTypeChanged);
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(6, 74);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(38, 13);
            this.lblStat3.TabIndex = 6;
            this.lblStat3.Text = "Sheet:";
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(6, 47);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(26, 13);
            this.lblStat2.TabIndex = 3;
            this.lblStat2.Text = "File:";
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(6, 22);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(34, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Type:";
            // 
            // grbStat2
            // 
            this.grbStat2.Controls.Add(this.btnBrowse_Compare);
            this.grbStat2.Controls.Add(this.rbItem_Compare);
            this.grbStat2.Controls.Add(this.dlSheet_Compare);
            this.grbStat2.Controls.Add(this.lblStat4);
            this.grbStat2.Controls.Add(this.tbxFile_Compare);
            this.grbStat2.Controls.Add(this.lblStat5);
            this.grbStat2.Controls.Add(this.lblStat6);
            this.grbStat2.Controls.Add(this.rbFile_Compare);
            this.grbStat2.Location = new System.Drawing.Point(5, 108);
            this.grbStat2.Name = "grbStat2";
            this.grbStat2.Size = new System.Drawing.Size(378, 99);
            this.grbStat2.TabIndex = 1;
            this.grbStat2.TabStop = false;
            this.grbStat2.Text = "Compare To (\"Is\")";
            // 
            // btnBrowse_Compare
            // 
            this.btnBrowse_Compare.Location = new System.Drawing.Point(347, 42);
            this.btnBrowse_Compare.Name = "btnBrowse_Compare";
            this.btnBrowse_Compare.Size = new System.Drawing.Size(25, 23);
            this.btnBrowse_Compare.TabIndex = 5;
            this.btnBrowse_Compare.Text = "...";
            this.btnBrowse_Compare.UseVisualStyleBackColor = true;
            this.btnBrowse_Compare.Click += new System.EventHandler(this.btnBrowse_Compare_Click);
            // 
            // rbItem_Compare
            // 
            this.rbItem_Compare.AutoSize = true;
            this.rbItem_Compare.Location = new System.Drawing.Point(97, 20);
            this.rbItem_Compare.Name = "rbItem_Compare";
            this.rbItem_Compare.Size = new System.Drawing.Size(84, 17);
            this.rbItem_Compare.TabIndex = 2;
            this.rbItem_Compare.TabStop = true;
            this.rbItem_Compare.Text = "Valbeno BOM";
            this.rbItem_Compare.UseVisualStyleBackColor = true;
            this.rbItem_Compare.CheckedChanged += new System.EventHandler(this.OnCompareTypeChanged);
            // 
            // dlSheet_Compare
            // 
            this.dlSheet_Compare.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlSheet_Compare.FormattingEnabled = true;
            this.dlSheet_Compare.Location = new System.Drawing.Point(50, 71);
            this.dlSheet_Compare.Name = "dlSheet_Compare";
            this.dlSheet_Compare.Size = new System.Drawing.Size(249, 21);
            this.dlSheet_Compare.TabIndex = 7;
            // 
            // lblStat4
            // 
            this.lblStat4.AutoSize = true;
            this.lblStat4.Location = new System.Drawing.Point(6, 22);
            this.lblStat4.Name = "lblStat4";
            this.lblStat4.Size = new System.Drawing.Size(34, 13);
            this.lblStat4.TabIndex = 0;
            this.lblStat4.Text = "Type:";
            // 
            // tbxFile_Compare
            // 
            this.tbxFile_Compare.Location = new System.Drawing.Point(50, 44);
            this.tbxFile_Compare.Name = "tbxFile_Compare";
            this.tbxFile_Compare.Size = new System.Drawing.Size(295, 20);
            this.tbxFile_Compare.TabIndex = 4;
            // 
            // lblStat5
            // 
            this.lblStat5.AutoSize = true;
            this.lblStat5.Location = new System.Drawing.Point(6, 47);
            this.lblStat5.Name = "lblStat5";
            this.lblStat5.Size = new System.Drawing.Size(26, 13);
            this.lblStat5.TabIndex = 3;
            this.lblStat5.Text = "File:";
            // 
            // lblStat6
            // 
            this.lblStat6.AutoSize = true;
            this.lblStat6.Location = new System.Drawing.Point(6, 74);
            this.lblStat6.Name = "lblStat6";
            this.lblStat6.Size = new System.Drawing.Size(38, 13);
            this.lblStat6.TabIndex = 6;
            this.lblStat6.Text = "Sheet:";
            // 
            // rbFile_Compare
            // 
            this.rbFile_Compare.AutoSize = true;
            this.rbFile_Compare.Checked = true;
            this.rbFile_Compare.Location = new System.Drawing.Point(50, 20);
            this.rbFile_Compare.Name = "rbFile_Compare";
            this.rbFile_Compare.Size = new System.Drawing.Size(41, 17);
            this.rbFile_Compare.TabIndex = 1;
            this.rbFile_Compare.TabStop = true;
            this.rbFile_Compare.Text = "File";
            this.rbFile_Compare.UseVisualStyleBackColor = true;
            this.rbFile_Compare.CheckedChanged += new System.EventHandler(this.OnCompareTypeChanged);
            // 
            // CompareItems_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbStat2);
            this.Controls.Add(this.grbStat1);
            this.Name = "CompareItems_Select";
            this.Size = new System.Drawing.Size(386, 210);
            this.Load += new System.EventHandler(this.CompareItems_Select_Load);
            this.grbStat1.ResumeLayout(false);
            this.grbStat1.PerformLayout();
            this.grbStat2.ResumeLayout(false);
            this.grbStat2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbStat1;
        private System.Windows.Forms.GroupBox grbStat2;
        private System.Windows.Forms.Button btnBrowse_Source;
        public System.Windows.Forms.ComboBox dlSheet_Source;
        public System.Windows.Forms.TextBox tbxFile_Source;
        private System.Windows.Forms.RadioButton rbItem_Source;
        public System.Windows.Forms.RadioButton rbFile_Source;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Button btnBrowse_Compare;
        private System.Windows.Forms.RadioButton rbItem_Compare;
        public System.Windows.Forms.ComboBox dlSheet_Compare;
        private System.Windows.Forms.Label lblStat4;
        public System.Windows.Forms.TextBox tbxFile_Compare;
        private System.Windows.Forms.Label lblStat5;
        private System.Windows.Forms.Label lblStat6;
        public System.Windows.Forms.RadioButton rbFile_Compare;
    }
}
