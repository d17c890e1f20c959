using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.CommonDlgs
{
    public class ExpandRefdes : System.Windows.Forms.Form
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
		private void InitializeComponent() {
			this.lblStat1 = new System.Windows.Forms.Label();
			this.rbExpand = new System.Windows.Forms.RadioButton();
			this.rbCondense = new System.Windows.Forms.RadioButton();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.dlColumn = new System.Windows.Forms.ComboBox();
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
			this.lblStat1.Size = new System.Drawing.Size(40, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Action:";
			// 
			// rbExpand
			// 
			this.rbExpand.AutoSize = true;
			this.rbExpand.Checked = true;
			this.rbExpand.Location = new System.Drawing.Point(55, 7);
			this.rbExpand.Name = "rbExpand";
			this.rbExpand.Size = new System.Drawing.Size(98, 17);
			this.rbExpand.TabIndex = 1;
			this.rbExpand.TabStop = true;
			this.rbExpand.Text = "Expand Refdes";
			this.rbExpand.UseVisualStyleBackColor = true;
			// 
			// rbCondense
			// 
			this.rbCondense.AutoSize = true;
			this.rbCondense.Location = new System.Drawing.Point(55, 30);
			this.rbCondense.Name = "rbCondense";
			this.rbCondense.Size = new System.Drawing.Size(110, 17);
			this.rbCondense.TabIndex = 2;
			this.rbCondense.TabStop = true;
			this.rbCondense.Text = "Condense Refdes";
			this.rbCondense.UseVisualStyleBackColor = true;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(4, 56);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(45, 13);
			this.lblStat2.TabIndex = 3;
			this.lblStat2.Text = "Column:";
			// 
			// dlColumn
			// 
			this.dlColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlColumn.FormattingEnabled = true;
			this.dlColumn.Location = new System.Drawing.Point(55, 53);
			this.dlColumn.Name = "dlColumn";
			this.dlColumn.Size = new System.Drawing.Size(252, 21);
			this.dlColumn.TabIndex = 4;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(-3, 81);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(327, 2);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			// 
			// bntOK
			// 
			this.bntOK.Location = new System.Drawing.Point(151, 89);
			this.bntOK.Name = "bntOK";
			this.bntOK.Size = new System.Drawing.Size(75, 23);
			this.bntOK.TabIndex = 6;
			this.bntOK.Text = "OK";
			this.bntOK.UseVisualStyleBackColor = true;
			this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(232, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// ExpandRefdes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(319, 118);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bntOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dlColumn);
			this.Controls.Add(this.rbCondense);
			this.Controls.Add(this.rbExpand);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.lblStat1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExpandRefdes";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Expand/Condense Refdes";
			this.Load += new System.EventHandler(this.ExpandRefdes_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.RadioButton rbExpand;
        private System.Windows.Forms.RadioButton rbCondense;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.ComboBox dlColumn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;

		public OmniBOMView pBOMParent = null;
		public ExpandRefdes(ArrayList alColumnNames, string strDefaultCol, OmniBOMView pRent) {
            InitializeComponent();
            pBOMParent = pRent;

            foreach (string str in alColumnNames) {
                dlColumn.Items.Add(str);
            }

            int nFind = pBOMParent.FindComboBoxItem(ref dlColumn, strDefaultCol);
            if (nFind > -1) {
                dlColumn.SelectedIndex = nFind;
            }
        }

        private void ExpandRefdes_Load(object sender, EventArgs e) {

        }

        private void bntOK_Click(object sender, EventArgs e) {
            if (dlColumn.SelectedIndex > -1) {
                pBOMParent.ExpandRefdes(dlColumn.Items[dlColumn.SelectedIndex].ToString(), rbExpand.Checked);
                DialogResult = DialogResult.Cancel;
                Close();
            } else {
                MessageBox.Show("No column selected", "OmniBOM");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
