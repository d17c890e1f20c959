/*
 * Collects a column, a find text and a replacement text, then passes them to the owning wizard
 * page's ReplaceColumnCharacters. The constructor fills the column list from the page, with the
 * all-columns entry first. OK refuses an empty find text; otherwise it makes the call and closes
 * with OK. Cancel closes with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.Importer
{
    /// <summary>
    /// Find/replace dialog of the wizard's last page: replaces text in one column, or in every
    /// column, of the rows to import.
    /// </summary>
    public class ReplaceChars : System.Windows.Forms.Form
    {
        /// <summary>
        /// Supplies the column names and carries out the replacement.
        /// </summary>
        public ImpWiz_Page5 pPageParent;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox dlColumn;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.TextBox tbxFind;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.TextBox tbxReplace;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;

        public ReplaceChars(ImpWiz_Page5 pPage)
        {
            InitializeComponent();
            // Must be set before the loop below reads the page's column names.
            pPageParent = pPage;

            // The first entry is one of the names ReplaceColumnCharacters takes as every column.
            dlColumn.Items.Add("[All Columns]");
            foreach (String s in pPageParent.GetColumnNames())
            {
                dlColumn.Items.Add(s);
            }
            // The list style allows no typed text, so OK always passes one of these entries.
            dlColumn.SelectedIndex = 0;
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Escape also comes here, since this button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void bntOK_Click(object sender, System.EventArgs e)
        {
            // An empty find text keeps the dialog open, while an empty replacement text is
            // accepted.
            if (tbxFind.Text.Length < 1)
            {
                MessageBox.Show("Find text not specified.", "OmniBOM");
                return;
            }

            // The entry's text is passed as it is, so the all-columns choice arrives as its label.
            pPageParent.ReplaceColumnCharacters(dlColumn.Items[dlColumn.SelectedIndex].ToString(),
                                                tbxFind.Text, tbxReplace.Text);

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
            this.tbxFind = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxReplace = new System.Windows.Forms.TextBox();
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
            this.lblStat1.Size = new System.Drawing.Size(45, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Column:";
            // 
            // dlColumn
            // 
            this.dlColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlColumn.FormattingEnabled = true;
            this.dlColumn.Location = new System.Drawing.Point(90, 6);
            this.dlColumn.Name = "dlColumn";
            this.dlColumn.Size = new System.Drawing.Size(242, 21);
            this.dlColumn.TabIndex = 1;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(5, 36);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(30, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Find:";
            // 
            // tbxFind
            // 
            this.tbxFind.Location = new System.Drawing.Point(90, 33);
            this.tbxFind.Name = "tbxFind";
            this.tbxFind.Size = new System.Drawing.Size(242, 20);
            this.tbxFind.TabIndex = 3;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(5, 62);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(72, 13);
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "Replace with:";
            // 
            // tbxReplace
            // 
            this.tbxReplace.Location = new System.Drawing.Point(90, 59);
            this.tbxReplace.Name = "tbxReplace";
            this.tbxReplace.Size = new System.Drawing.Size(242, 20);
            this.tbxReplace.TabIndex = 5;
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
            // ReplaceChars
            // 
            this.AcceptButton = this.bntOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 127);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.tbxReplace);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.tbxFind);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.dlColumn);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReplaceChars";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find/Replace";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
