/*
 * Asks for one text value, either typed freely or picked from a fixed list, plus a public/private
 * flag, and hands the results back through public fields. The constructor fills the combo box from
 * the supplied options and preselects the default, matching case-insensitively in list mode. The
 * OK handler reads the choice, rejects blanks unless they are allowed, and closes with
 * DialogResult.OK. Cancelling never assigns strNewValue or bPublicFilter, so callers should read
 * them only after an OK result.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CADKit.PADS
{
	/// <summary>
	/// Summary description for SaveFilter.
	/// </summary>
    public class SaveFilter : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bntOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblStat1;
        private ComboBox dlValue;
        private Label lblStatus;
        private CheckBox cbxPublic;
        /// <summary>
        /// Set by the OK handler; empty when the list has no selection or the typed text is empty.
        /// </summary>
        public string strNewValue;
        /// <summary>
        /// Copied from the constructor argument. When false, OK with an empty value shows a status
        /// message and keeps the dialog open.
        /// </summary>
        public bool bAllowBlank;
        public bool bPublicFilter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// bntOK has no DialogResult of its own, so the dialog closes with OK only through
        /// bntOK_Click, after its validation passes.
        /// </summary>
        private void InitializeComponent()
        {
            this.bntOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.dlValue = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.cbxPublic = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(145, 58);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 3;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(226, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(-1, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(321, 2);
            this.label1.TabIndex = 2;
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
            this.dlValue.Location = new System.Drawing.Point(13, 22);
            this.dlValue.Name = "dlValue";
            this.dlValue.Size = new System.Drawing.Size(288, 21);
            this.dlValue.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.DarkRed;
            this.lblStatus.Location = new System.Drawing.Point(5, 63);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 13);
            this.lblStatus.TabIndex = 5;
            // 
            // cbxPublic
            // 
            this.cbxPublic.AutoSize = true;
            this.cbxPublic.Checked = true;
            this.cbxPublic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxPublic.Location = new System.Drawing.Point(8, 58);
            this.cbxPublic.Name = "cbxPublic";
            this.cbxPublic.Size = new System.Drawing.Size(80, 17);
            this.cbxPublic.TabIndex = 2;
            this.cbxPublic.Text = "Public Filter";
            this.cbxPublic.UseVisualStyleBackColor = true;
            // 
            // SaveFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 86);
            this.Controls.Add(this.cbxPublic);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.dlValue);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFilter";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Field Value";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

//---------------------------------------------------------------------------
//                        C O N S T R U C T O R
//---------------------------------------------------------------------------
        #region SaveFilter(string strCaption, string strMessageText, ref ArrayList alOptions, string strDefaultValue, bool bAllowBlankValue, bool bUseListMode)
        public SaveFilter(string strCaption, string strMessageText, ref ArrayList alOptions, string strDefaultValue, bool bAllowBlankValue, bool bUseListMode)
		{
			InitializeComponent();
			this.Text=strCaption;
			lblStat1.Text=strMessageText;
            // DropDownList limits the choice to the supplied items, while DropDown also accepts
            // free text.
            if(bUseListMode){dlValue.DropDownStyle=ComboBoxStyle.DropDownList;}else{dlValue.DropDownStyle=ComboBoxStyle.DropDown;}
            dlValue.Items.Clear();
            // Every element must be a string, because the foreach casts each one.
            foreach(string strItem in alOptions)
            {
                dlValue.Items.Add(strItem);
            }
            bAllowBlank=bAllowBlankValue;
            // In list mode, a default that matches no item leaves nothing selected, so OK then
            // yields an empty value.
            if(bUseListMode){SelectComboBoxItem(ref dlValue, strDefaultValue);}else{dlValue.Text=strDefaultValue;}
		}
        #endregion

        #region public void SelectComboBoxItem(ref ComboBox cbx, string strText)
        public void SelectComboBoxItem(ref ComboBox cbx, string strText)
        {
            int nFind=FindComboBoxItem(ref cbx, strText);
            if(nFind>-1){cbx.SelectedIndex=nFind;}
        }
        #endregion

        #region public int FindComboBoxItem(ref ComboBox cbx, string strText)
        /// <summary>
        /// Compares the lowercased text with each item's lowercased ToString and returns -1 when
        /// nothing matches. If several items match, the last index wins. strText must not be null.
        /// Example: with items "Alpha" and "beta", the text "BETA" returns 1.
        /// </summary>
        public int FindComboBoxItem(ref ComboBox cbx, string strText)
        {
            strText=strText.ToLower();
            int nReturn=-1;
            for(int i=0;i<cbx.Items.Count;i++)
            {
                if(cbx.Items[i].ToString().ToLower()==strText)
                {
                    nReturn=i;
                }
            }
            return nReturn;
        }
        #endregion

        #region private void bntOK_Click(object sender, System.EventArgs e)
        private void bntOK_Click(object sender, System.EventArgs e)
		{
            lblStatus.Text="";
            strNewValue="";
            // With no selection in list mode, strNewValue stays empty, so the blank check below
            // still applies.
            if(dlValue.DropDownStyle==ComboBoxStyle.DropDownList)
            {
                if(dlValue.SelectedIndex> -1){strNewValue=dlValue.Items[dlValue.SelectedIndex].ToString();}
            }
            else
            {
                strNewValue=dlValue.Text;
            }
            if(!bAllowBlank)
            {
                if(strNewValue.Length<1){lblStatus.Text="Blank value not allowed";return;}
            }
            bPublicFilter=cbxPublic.Checked;
			DialogResult=DialogResult.OK;
			Close();
		}
        #endregion

        #region private void btnCancel_Click(object sender, System.EventArgs e)
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
			Close();
		}
        #endregion
    }
}
