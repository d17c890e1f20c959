/*
 * Opens a dialog that shows two reference designator strings and the designators that appear on
 * only one side. The constructor does all the work. It asks the system web service to expand each
 * string and splits each result into a list of trimmed, upper-case entries. It then takes the
 * difference in each direction. If the service call throws, the message is shown and the lists
 * stay empty or partly filled. The count labels are set either way.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using OmniBOM.ValbenoSystemWebServices;

namespace OmniBOM.Compare
{
    /// <summary>
    /// Refdes compare of one result row: lists the reference designators found only in the source
    /// and only in the compare to value.
    /// </summary>
    public class RefdesCompare : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.TextBox tbxSource;
        private System.Windows.Forms.TextBox tbxCompare;
        public System.Windows.Forms.Label lblSourceOnly;
        public System.Windows.Forms.Label lblCompareOnly;
        public System.Windows.Forms.ListBox lbSourceOnly;
        public System.Windows.Forms.ListBox lbCompareOnly;
        private System.Windows.Forms.Button btnClose;

        public RefdesCompare(string strSourceRefdes, string strCompareRefdes)
        {
            InitializeComponent();

            // The raw strings are shown as passed, so they stay visible even if expansion fails.
            tbxSource.Text = strSourceRefdes;
            tbxCompare.Text = strCompareRefdes;
            try
            {
                // The service expands ranges such as "R1-R3" into a comma separated list, so each
                // designator can be looked up on the other side.
                SystemServicesSoapClient ValbenoSystemServices = new SystemServicesSoapClient();
                ArrayList alSource = GetRefdesList(ValbenoSystemServices.ExpandRefdes(strSourceRefdes));
                ArrayList alCompare = GetRefdesList(ValbenoSystemServices.ExpandRefdes(strCompareRefdes));
                foreach (string strRefdes in alSource)
                {
                    // Contains is a linear, case-sensitive search, which is why both lists are
                    // upper-cased. For source "R1,R2,R3" and compare "R2,R4", the source-only list
                    // is R1 and R3 and the compare-only list is R4.
                    if (!alCompare.Contains(strRefdes))
                        lbSourceOnly.Items.Add(strRefdes);
                }
                foreach (string strRefdes in alCompare)
                {
                    if (!alSource.Contains(strRefdes))
                        lbCompareOnly.Items.Add(strRefdes);
                }
            }
            catch (System.Exception objErr)
            {
                MessageBox.Show(objErr.Message, "OmniBOM");
            }
            // These lines run after the try block, so the counts appear even after an error,
            // possibly as zero.
            lblSourceOnly.Text = "Only in source (" + lbSourceOnly.Items.Count.ToString() + "):";
            lblCompareOnly.Text = "Only in compare to (" + lbCompareOnly.Items.Count.ToString() + "):";
        }

        // Upper case, so that the sides match ignoring case as the compare itself does
        private ArrayList GetRefdesList(string strExpanded)
        {
            ArrayList alRefdes = new ArrayList();
            // Empty pieces left by doubled or trailing commas are dropped: " r1, ,R2," gives "R1"
            // and "R2".
            foreach (string strRefdes in strExpanded.Split(','))
            {
                if (strRefdes.Trim().Length > 0)
                    alRefdes.Add(strRefdes.Trim().ToUpper());
            }
            return alRefdes;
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
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxSource = new System.Windows.Forms.TextBox();
            this.tbxCompare = new System.Windows.Forms.TextBox();
            this.lblSourceOnly = new System.Windows.Forms.Label();
            this.lblCompareOnly = new System.Windows.Forms.Label();
            this.lbSourceOnly = new System.Windows.Forms.ListBox();
            this.lbCompareOnly = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(6, 7);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Text = "Source Refdes:";

            this.tbxSource.Location = new System.Drawing.Point(12, 23);
            this.tbxSource.Name = "tbxSource";
            this.tbxSource.ReadOnly = true;
            this.tbxSource.Size = new System.Drawing.Size(332, 20);
            this.tbxSource.TabIndex = 0;

            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(6, 50);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Text = "Compare To Refdes:";

            this.tbxCompare.Location = new System.Drawing.Point(12, 66);
            this.tbxCompare.Name = "tbxCompare";
            this.tbxCompare.ReadOnly = true;
            this.tbxCompare.Size = new System.Drawing.Size(332, 20);
            this.tbxCompare.TabIndex = 1;

            this.lblSourceOnly.AutoSize = true;
            this.lblSourceOnly.Location = new System.Drawing.Point(6, 95);
            this.lblSourceOnly.Name = "lblSourceOnly";

            this.lbSourceOnly.Location = new System.Drawing.Point(12, 111);
            this.lbSourceOnly.Name = "lbSourceOnly";
            this.lbSourceOnly.Size = new System.Drawing.Size(160, 121);
            this.lbSourceOnly.TabIndex = 2;

            this.lblCompareOnly.AutoSize = true;
            this.lblCompareOnly.Location = new System.Drawing.Point(181, 95);
            this.lblCompareOnly.Name = "lblCompareOnly";

            this.lbCompareOnly.Location = new System.Drawing.Point(184, 111);
            this.lbCompareOnly.Name = "lbCompareOnly";
            this.lbCompareOnly.Size = new System.Drawing.Size(160, 121);
            this.lbCompareOnly.TabIndex = 3;

            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(269, 242);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(354, 273);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.tbxSource);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.tbxCompare);
            this.Controls.Add(this.lblSourceOnly);
            this.Controls.Add(this.lbSourceOnly);
            this.Controls.Add(this.lblCompareOnly);
            this.Controls.Add(this.lbCompareOnly);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefdesCompare";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare Reference Designators";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
