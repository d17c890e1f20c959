/*
 * Shows a read-only summary of the compare settings: a three-column list that pairs each source
 * field with its compare-to field and a 0/1 view-only flag, plus two status lines. LoadOptions
 * fills the list from three parallel lists. It builds the status lines from the parent
 * BOMCompare's match and refdes field strings, read at the moment it is called.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.Compare
{
    public class Compare_Options : UserControl
    {
        public BOMCompare pCompareView;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStat1;
        public System.Windows.Forms.ListView lvFields;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Label lblStat3;

        public Compare_Options(BOMCompare pCompare)
        {
            pCompareView = pCompare;
            InitializeComponent();
            lvFields.Columns.Add("Source Field");
            lvFields.Columns.Add("CompareTo Field");
            lvFields.Columns.Add("View Only");
        }

        private void Compare_Options_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The three lists are read by the same index, so alCompareFields and alViewOnly need at
        /// least as many elements as alSourceFields, or indexing throws.
        /// </summary>
        public void LoadOptions(ref ArrayList alSourceFields, ref ArrayList alCompareFields, ref ArrayList alViewOnly)
        {
            lvFields.Items.Clear();
            for (int i = 0; i < alSourceFields.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = alSourceFields[i].ToString();
                lvItem.SubItems.Add(alCompareFields[i].ToString());

                // The flag is "1" only for a boxed int equal to 1 or a string "1". Any other
                // value, such as bool true or the string "yes", shows "0".
                string strVal = "0";
                if (alViewOnly[i].GetType().ToString().ToLower().Contains("int") && (int)alViewOnly[i] == 1) strVal = "1";
                if (alViewOnly[i].GetType().ToString().ToLower().Contains("string") && alViewOnly[i].ToString() == "1") strVal = "1";
                lvItem.SubItems.Add(strVal);

                lvFields.Items.Add(lvItem);
            }
            lvFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // The defaults stay when the parent's field strings are empty. For example, an empty
            // strMatchField leaves "Using sequential compare".
            lblStat2.Text = "Using sequential compare";
            lblStat3.Text = "Do not expand refdes";

            if (pCompareView.strMatchField.Length > 0) lblStat2.Text = "Match fields: " + pCompareView.strMatchField;
            if (pCompareView.strRefdesField.Length > 0) lblStat3.Text = "Expand fields: " + pCompareView.strRefdesField;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lvFields = new System.Windows.Forms.ListView();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(3, 3);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(82, 13);
            this.lblStat1.TabIndex = 1;
            this.lblStat1.Text = "Compare Fields:";

            this.lvFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFields.Location = new System.Drawing.Point(12, 20);
            this.lvFields.Name = "lvFields";
            this.lvFields.Size = new System.Drawing.Size(279, 132);
            this.lvFields.TabIndex = 5;
            this.lvFields.UseCompatibleStateImageBehavior = false;
            this.lvFields.View = System.Windows.Forms.View.Details;

            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(3, 164);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(62, 13);
            this.lblStat2.TabIndex = 6;
            this.lblStat2.Text = "Match field:";

            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(3, 186);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(66, 13);
            this.lblStat3.TabIndex = 7;
            this.lblStat3.Text = "Refdes field:";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lvFields);
            this.Controls.Add(this.lblStat1);
            this.Name = "Compare_Options";
            this.Size = new System.Drawing.Size(402, 228);
            this.Load += new System.EventHandler(this.Compare_Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
