/*
 * Collects the settings for splitting one column: the column, the split text and a prefix for the
 * new columns. The constructor fills a fixed drop-down list with the column names and preselects
 * the default column or else the first one; bntOK_Click checks that a column is chosen and a split
 * text is given, then copies the choices into the public fields and closes with OK.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.CommonDlgs
{
    /// <summary>
    /// Asks which column to split, on which character, and the prefix of the new columns. The
    /// caller does the split with the public fields once the dialog returns OK.
    /// </summary>
    public class SplitColumn : System.Windows.Forms.Form
    {
        public string strSplitOnColumn = "";
        public string strSplitOnCharacter = "";
        public string strColumnPrefix = "";
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox dlColumn;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.ComboBox dlSplitChar;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.TextBox tbxPrefix;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;

        public SplitColumn(ArrayList alColumnNames, string strDefaultCol, string strDefaultDelim)
        {
            InitializeComponent();

            foreach (String s in alColumnNames)
            {
                dlColumn.Items.Add(s);
                // Matching ignores case and the first match wins, because later matches see a
                // selected index; with names "Part", "Qty" and default "qty", index 1 is chosen.
                // strDefaultCol must not be null, since ToLower is called on it.
                if (dlColumn.SelectedIndex < 0 && s.ToLower() == strDefaultCol.ToLower())
                    dlColumn.SelectedIndex = dlColumn.Items.Count - 1;
            }
            // No match falls back to the first column; an empty name list leaves nothing selected,
            // and OK then reports that no column is given.
            if (dlColumn.SelectedIndex < 0 && dlColumn.Items.Count > 0)
                dlColumn.SelectedIndex = 0;

            dlSplitChar.Text = strDefaultDelim;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void bntOK_Click(object sender, System.EventArgs e)
        {
            String strError = "";
            // dlColumn is a fixed drop-down list, so a column can be chosen only by selecting an
            // item, and the selected index is the whole test.
            if (dlColumn.SelectedIndex < 0)
                strError = "Column to split not specified.";
            else if (dlSplitChar.Text.Length < 1)
                strError = "Split character not specified.";

            if (strError.Length > 0)
            {
                MessageBox.Show(strError, "OmniBOM");
                return;
            }

            // The {Tab} and {Space} entries are passed as they are; the caller translates them.
            strSplitOnColumn = dlColumn.Items[dlColumn.SelectedIndex].ToString();
            // Only emptiness is checked: a typed split text of several characters, or a lone
            // space, passes unchanged.
            strSplitOnCharacter = dlSplitChar.Text;
            // The prefix is taken untrimmed and may be empty.
            strColumnPrefix = tbxPrefix.Text;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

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
            this.dlColumn = new System.Windows.Forms.ComboBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.dlSplitChar = new System.Windows.Forms.ComboBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxPrefix = new System.Windows.Forms.TextBox();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(5, 9);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(69, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Split column:";
            // 
            // dlColumn
            // 
            this.dlColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlColumn.FormattingEnabled = true;
            this.dlColumn.Location = new System.Drawing.Point(110, 6);
            this.dlColumn.Name = "dlColumn";
            this.dlColumn.Size = new System.Drawing.Size(222, 21);
            this.dlColumn.TabIndex = 1;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(5, 36);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(96, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Split on character:";
            // 
            // dlSplitChar
            // 
            this.dlSplitChar.FormattingEnabled = true;
            this.dlSplitChar.Items.AddRange(new object[] {
            "{Space}",
            "{Tab}",
            ",",
            ";",
            ":",
            "-"});
            this.dlSplitChar.Location = new System.Drawing.Point(110, 33);
            this.dlSplitChar.Name = "dlSplitChar";
            this.dlSplitChar.Size = new System.Drawing.Size(90, 21);
            this.dlSplitChar.TabIndex = 3;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(5, 62);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(102, 13);
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "New column prefix:";
            // 
            // tbxPrefix
            // 
            this.tbxPrefix.Location = new System.Drawing.Point(110, 59);
            this.tbxPrefix.Name = "tbxPrefix";
            this.tbxPrefix.Size = new System.Drawing.Size(222, 20);
            this.tbxPrefix.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-1, 89);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 2);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(176, 97);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 7;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 97);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SplitColumn
            // 
            this.AcceptButton = this.bntOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 127);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbxPrefix);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.dlSplitChar);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.dlColumn);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitColumn";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Split Column";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
