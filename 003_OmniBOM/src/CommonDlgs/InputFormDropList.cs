/*
 * Collects one text value through a combo box, checks it when OK is clicked and leaves it in
 * strNewValue with DialogResult OK. The constructor fills the list with each item's ToString text
 * and presets the box; OnOKClick trims the text, rejects a blank unless bAllowBlank is set, and
 * under bRestrictToList requires a list match. A rejected value shows a message in lblStatus and
 * the form stays open.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace OmniBOM.CommonDlgs
{
	/// <summary>
	/// InputFormText with a drop-down list of choices. With bRestrictToList the value must be one
	/// of the items; otherwise any text may be typed.
	/// </summary>
	public class InputFormDropList : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblStat1;
		private System.Windows.Forms.ComboBox dlValue;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button bntOK;
		private System.Windows.Forms.Label lblStatus;
		/// <summary>
		/// Written on every OK click, rejected ones included, so it is meaningful only after the
		/// dialog returns OK.
		/// </summary>
		public string strNewValue;
		public bool bAllowBlank;
		public bool bRestrictToList;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblStat1 = new System.Windows.Forms.Label();
			this.dlValue = new System.Windows.Forms.ComboBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.bntOK = new System.Windows.Forms.Button();
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(5, 5);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(97, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Specify new value:";
			// 
			// dlValue
			// 
			this.dlValue.FormattingEnabled = true;
			this.dlValue.Location = new System.Drawing.Point(12, 21);
			this.dlValue.Name = "dlValue";
			this.dlValue.Size = new System.Drawing.Size(289, 21);
			this.dlValue.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(226, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.OnCancelClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 48);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(315, 2);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// bntOK
			// 
			this.bntOK.Location = new System.Drawing.Point(145, 56);
			this.bntOK.Name = "bntOK";
			this.bntOK.Size = new System.Drawing.Size(75, 23);
			this.bntOK.TabIndex = 3;
			this.bntOK.Text = "OK";
			this.bntOK.UseVisualStyleBackColor = true;
			this.bntOK.Click += new System.EventHandler(this.OnOKClick);
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.ForeColor = System.Drawing.Color.DarkRed;
			this.lblStatus.Location = new System.Drawing.Point(5, 66);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(0, 13);
			this.lblStatus.TabIndex = 0;
			// 
			// InputFormDropList
			// 
			this.AcceptButton = this.bntOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(313, 86);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bntOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.dlValue);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblStat1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputFormDropList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Field Value";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public InputFormDropList(string strCaption, string strMessageText, ref ArrayList alItems, string strCurrentValue, bool bAllowBlankValue, bool bRestrictToListValue)
		{
			InitializeComponent();
			this.Text = strCaption;
			this.lblStat1.Text = strMessageText;
			foreach (object oItem in alItems)
				this.dlValue.Items.Add(oItem.ToString());
			this.dlValue.Text = strCurrentValue;
			this.bAllowBlank = bAllowBlankValue;
			this.bRestrictToList = bRestrictToListValue;
		}

		private void OnOKClick(object sender, System.EventArgs e)
		{
			lblStatus.Text = "";
			this.strNewValue = this.dlValue.Text.Trim();
			bool bContinue = true;
			// The blank check comes first; when blanks are allowed, an empty value skips the list
			// check even with bRestrictToList set.
			if ((!this.bAllowBlank)&&(this.strNewValue.Length < 1))
			{
				lblStatus.Text = "Blank value not allowed";
				bContinue = false;
			}
			// A restricted value must be one of the items; case is taken from the list.
			else if (this.bRestrictToList && this.strNewValue.Length > 0)
			{
				// FindStringExact ignores case, so typing "res" with "RES" in the list passes and
				// returns "RES".
				int nIndex = this.dlValue.FindStringExact(this.strNewValue);
				if (nIndex < 0)
				{
					lblStatus.Text = "Value must be chosen from the list";
					bContinue = false;
				}
				else this.strNewValue = this.dlValue.Items[nIndex].ToString();
			}

			if (bContinue)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void OnCancelClick(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
