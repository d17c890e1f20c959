using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.Sql;
using Microsoft.VisualBasic.FileIO;
using System.Data.OleDb;

namespace OmniBOM.Compare
{
    public class RefdesColumns : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
			this.lblSep = new System.Windows.Forms.Label();
			this.bntOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.dlSourceColumns = new System.Windows.Forms.ComboBox();
            this.dlCompareToColumns = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblSep
            // 
            this.lblSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSep.Location = new System.Drawing.Point(-2, 107);
            this.lblSep.Name = "lblSep";
            this.lblSep.Size = new System.Drawing.Size(362, 2);
            this.lblSep.TabIndex = 4;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(186, 115);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 5;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(6, 7);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(119, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Source Refdes Column:";
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(6, 61);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(143, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Compare To Refdes Column:";
            // 
            // dlSourceColumns
            // 
            this.dlSourceColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlSourceColumns.FormattingEnabled = true;
            this.dlSourceColumns.Location = new System.Drawing.Point(12, 23);
            this.dlSourceColumns.Name = "dlSourceColumns";
            this.dlSourceColumns.Size = new System.Drawing.Size(332, 21);
            this.dlSourceColumns.TabIndex = 1;
            // 
            // dlCompareToColumns
            // 
            this.dlCompareToColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlCompareToColumns.FormattingEnabled = true;
            this.dlCompareToColumns.Location = new System.Drawing.Point(12, 77);
            this.dlCompareToColumns.Name = "dlCompareToColumns";
            this.dlCompareToColumns.Size = new System.Drawing.Size(332, 21);
            this.dlCompareToColumns.TabIndex = 3;
            // 
            // RefdesColumns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 144);
            this.Controls.Add(this.dlCompareToColumns);
            this.Controls.Add(this.dlSourceColumns);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.lblSep);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefdesColumns";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Refdes Columns";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Label lblSep;
        private Button bntOK;
        private Button btnCancel;
        private Label lblStat1;
        private Label lblStat2;
        private ComboBox dlSourceColumns;
        private ComboBox dlCompareToColumns;

        public string strSourceColumn = "";
        public string strCompareToColumn = "";

        public RefdesColumns(ref ArrayList alSourceColumns, ref ArrayList alCompareToColumns) {
            InitializeComponent();

            dlSourceColumns.Items.Clear();
            dlCompareToColumns.Items.Clear();

            foreach (string str in alSourceColumns) {
                dlSourceColumns.Items.Add(str);
            }
            foreach (string str in alCompareToColumns) {
                dlCompareToColumns.Items.Add(str);
            }
        }

        private void bntOK_Click(object sender, EventArgs e) {
            strSourceColumn = "";
            strCompareToColumn = "";

            if (dlSourceColumns.SelectedIndex > -1) {
                strSourceColumn = dlSourceColumns.Items[dlSourceColumns.SelectedIndex].ToString();
            }
            if (dlCompareToColumns.SelectedIndex > -1) {
                strCompareToColumn = dlCompareToColumns.Items[dlCompareToColumns.SelectedIndex].ToString();
            }

            if (strSourceColumn.Length < 1) {
                MessageBox.Show("Source refdes column not specified.", "OmniBOM");
                return;
            }
            if (strCompareToColumn.Length < 1) {
                MessageBox.Show("Compare To refdes column not specified.", "OmniBOM");
                return;
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
