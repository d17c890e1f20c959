/*
 * Collects the settings for merging several columns into one: the checked column names, a new
 * column name, a delimiter text and a remove flag. The constructor lists the given names and
 * presets the delimiter to a comma; bntOK_Click validates, copies the choices into the public
 * fields and closes with OK. Until then the fields keep their initial empty values, and Cancel
 * leaves them that way.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.CommonDlgs
{
    /// <summary>
    /// Asks which columns to merge, in list order, into which new column, with which delimiter,
    /// and whether the merged columns go. The caller merges with the public fields once the
    /// dialog returns OK.
    /// </summary>
    public class MergeColumns : System.Windows.Forms.Form
    {
        public ArrayList alMergeCols = new ArrayList();
        public string strNewColumnName = "";
        public string strDelimChar = "";
        public bool bRemoveMergedColumns = false;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckedListBox clbColumns;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.TextBox tbxNewName;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.ComboBox dlDelimChar;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.CheckBox cbxRemove;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;

        public MergeColumns(ArrayList alColumnNames)
        {
            InitializeComponent();

            // Each element is cast to String, so alColumnNames must hold only strings; any other
            // type throws InvalidCastException.
            foreach (String s in alColumnNames)
            {
                clbColumns.Items.Add(s);
            }
            // The delimiter box also accepts typed text, so strDelimChar may be longer than one
            // character or empty; OK does not check it.
            dlDelimChar.Text = ",";
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void bntOK_Click(object sender, System.EventArgs e)
        {
            String strError = "";
            // Checks run in order and only the first failure is shown in a message box; the dialog
            // stays open for another try.
            if (clbColumns.CheckedItems.Count < 1)
                strError = "Columns to merge not specified.";
            else if (tbxNewName.Text.Trim().Length < 1)
                strError = "New column name not specified.";

            if (strError.Length > 0)
            {
                MessageBox.Show(strError, "OmniBOM");
                return;
            }

            // Cleared first so the list holds only the columns checked at this click.
            alMergeCols.Clear();
            foreach (object oItem in clbColumns.CheckedItems)
            {
                alMergeCols.Add(oItem.ToString());
            }
            // The name is trimmed, so " Value " becomes "Value"; a clash with an existing column
            // is not checked here.
            strNewColumnName = tbxNewName.Text.Trim();
            // The {Tab} and {Space} entries are passed as they are; the caller translates them.
            strDelimChar = dlDelimChar.Text;
            bRemoveMergedColumns = cbxRemove.Checked;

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
            this.clbColumns = new System.Windows.Forms.CheckedListBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxNewName = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.dlDelimChar = new System.Windows.Forms.ComboBox();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.cbxRemove = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(5, 4);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(94, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Columns to merge:";
            // 
            // clbColumns
            // 
            this.clbColumns.CheckOnClick = true;
            this.clbColumns.FormattingEnabled = true;
            this.clbColumns.Location = new System.Drawing.Point(8, 20);
            this.clbColumns.Name = "clbColumns";
            this.clbColumns.Size = new System.Drawing.Size(324, 124);
            this.clbColumns.TabIndex = 1;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(5, 155);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(98, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "New column name:";
            // 
            // tbxNewName
            // 
            this.tbxNewName.Location = new System.Drawing.Point(110, 152);
            this.tbxNewName.Name = "tbxNewName";
            this.tbxNewName.Size = new System.Drawing.Size(222, 20);
            this.tbxNewName.TabIndex = 3;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(5, 181);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(85, 13);
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "Delimit values by:";
            // 
            // dlDelimChar
            // 
            this.dlDelimChar.FormattingEnabled = true;
            this.dlDelimChar.Items.AddRange(new object[] {
            "{Space}",
            "{Tab}",
            ",",
            ";",
            ":",
            "-"});
            this.dlDelimChar.Location = new System.Drawing.Point(110, 178);
            this.dlDelimChar.Name = "dlDelimChar";
            this.dlDelimChar.Size = new System.Drawing.Size(90, 21);
            this.dlDelimChar.TabIndex = 5;
            // 
            // cbxRemove
            // 
            this.cbxRemove.AutoSize = true;
            this.cbxRemove.Location = new System.Drawing.Point(8, 207);
            this.cbxRemove.Name = "cbxRemove";
            this.cbxRemove.Size = new System.Drawing.Size(150, 17);
            this.cbxRemove.TabIndex = 6;
            this.cbxRemove.Text = "Remove merged columns";
            this.cbxRemove.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-1, 232);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 2);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(176, 240);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 8;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // MergeColumns
            // 
            this.AcceptButton = this.bntOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 270);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbxRemove);
            this.Controls.Add(this.dlDelimChar);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.tbxNewName);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.clbColumns);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergeColumns";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Merge Columns";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
