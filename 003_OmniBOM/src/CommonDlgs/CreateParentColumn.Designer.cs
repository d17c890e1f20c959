using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 
namespace OmniBOM.CommonDlgs {
	public partial class CreateParentColumn : System.Windows.Forms.Form {
		
		private System.ComponentModel.IContainer components = null;
			
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bntOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblStat1;
		private System.Windows.Forms.ComboBox dlLevelColumn;
		private System.Windows.Forms.Label lblStat2;
		private System.Windows.Forms.ComboBox dlPartNumberCol;
		private System.Windows.Forms.Label lblStat3;
		private System.Windows.Forms.ComboBox dlParentCol;
		private System.Windows.Forms.Label lblStat4;
		private System.Windows.Forms.TextBox tbxTopLevelPN;
		
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bntOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblStat1 = new System.Windows.Forms.Label();
			this.dlLevelColumn = new System.Windows.Forms.ComboBox();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.dlPartNumberCol = new System.Windows.Forms.ComboBox();
			this.lblStat3 = new System.Windows.Forms.Label();
			this.dlParentCol = new System.Windows.Forms.ComboBox();
			this.lblStat4 = new System.Windows.Forms.Label();
			this.tbxTopLevelPN = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(-1, 183);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(302, 2);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			// 
			// bntOK
			// 
			this.bntOK.Location = new System.Drawing.Point(126, 191);
			this.bntOK.Name = "bntOK";
			this.bntOK.Size = new System.Drawing.Size(75, 23);
			this.bntOK.TabIndex = 9;
			this.bntOK.Text = "OK";
			this.bntOK.UseVisualStyleBackColor = true;
			this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(207, 191);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(8, 5);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(73, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Level column:";
			// 
			// dlLevelColumn
			// 
			this.dlLevelColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlLevelColumn.FormattingEnabled = true;
			this.dlLevelColumn.Location = new System.Drawing.Point(12, 21);
			this.dlLevelColumn.Name = "dlLevelColumn";
			this.dlLevelColumn.Size = new System.Drawing.Size(270, 21);
			this.dlLevelColumn.TabIndex = 1;
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(8, 50);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(104, 13);
			this.lblStat2.TabIndex = 2;
			this.lblStat2.Text = "Part number column:";
			// 
			// dlPartNumberCol
			// 
			this.dlPartNumberCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlPartNumberCol.FormattingEnabled = true;
			this.dlPartNumberCol.Location = new System.Drawing.Point(12, 66);
			this.dlPartNumberCol.Name = "dlPartNumberCol";
			this.dlPartNumberCol.Size = new System.Drawing.Size(270, 21);
			this.dlPartNumberCol.TabIndex = 3;
			// 
			// lblStat3
			// 
			this.lblStat3.AutoSize = true;
			this.lblStat3.Location = new System.Drawing.Point(7, 95);
			this.lblStat3.Name = "lblStat3";
			this.lblStat3.Size = new System.Drawing.Size(137, 13);
			this.lblStat3.TabIndex = 4;
			this.lblStat3.Text = "Parent part number column:";
			// 
			// dlParentCol
			// 
			this.dlParentCol.FormattingEnabled = true;
			this.dlParentCol.Location = new System.Drawing.Point(11, 111);
			this.dlParentCol.Name = "dlParentCol";
			this.dlParentCol.Size = new System.Drawing.Size(270, 21);
			this.dlParentCol.TabIndex = 5;
			// 
			// lblStat4
			// 
			this.lblStat4.AutoSize = true;
			this.lblStat4.Location = new System.Drawing.Point(7, 140);
			this.lblStat4.Name = "lblStat4";
			this.lblStat4.Size = new System.Drawing.Size(113, 13);
			this.lblStat4.TabIndex = 6;
			this.lblStat4.Text = "Top level part number:";
			// 
			// tbxTopLevelPN
			// 
			this.tbxTopLevelPN.Location = new System.Drawing.Point(11, 156);
			this.tbxTopLevelPN.Name = "tbxTopLevelPN";
			this.tbxTopLevelPN.Size = new System.Drawing.Size(271, 20);
			this.tbxTopLevelPN.TabIndex = 7;
			// 
			// CreateParentColumn
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(294, 221);
			this.Controls.Add(this.tbxTopLevelPN);
			this.Controls.Add(this.lblStat4);
			this.Controls.Add(this.dlParentCol);
			this.Controls.Add(this.lblStat3);
			this.Controls.Add(this.dlPartNumberCol);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.dlLevelColumn);
			this.Controls.Add(this.lblStat1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bntOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateParentColumn";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create Parent Column";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
	
}
