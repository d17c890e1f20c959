/*
 * Runs a three-page wizard whose pages are user controls stacked in one spot, with ShowPage making
 * one of them visible and enabled at a time and nCurrentPage tracking it. The initial BOM choices
 * given to the constructor reach page 1 only at Load. Next asks the current page for the index to
 * go to; moving from page 1 to 2 loads both BOMs into the compare view to learn their columns.
 * Finish copies the selections, options and field mappings into the compare view's fields and
 * pages, reloads the tables, runs the compare and closes with OK.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace OmniBOM.Compare
{
    /// <summary>
    /// Compare items wizard: page 1 selects the source and compare to BOMs, page 2 maps their
    /// fields, page 3 sets the compare options. The compare view ignores the dialog's result, so
    /// Finish hands every choice to it and runs the compare.
    /// </summary>
    public class CompareItems : Form
    {

        #region Variables

        /// <summary>
        /// Shared with the compare view: LoadFieldNames fills its first page's tables, and Finish
        /// writes into its fields and both its pages.
        /// </summary>
        public BOMCompare pCompareView;
        public OmniBOMFrame pBOMFrame;
        /// <summary>
        /// Holds 1, 2 or 3 as set by ShowPage; Back and Next compute their target from it.
        /// </summary>
        public int nCurrentPage;
        public CompareItems_Select ucPage1;
        public CompareItems_Fields ucPage2;
        public CompareItems_Options ucPage3;
        /// <summary>
        /// Kept only until Load, where page 1 receives them through LoadSettings.
        /// </summary>
        private int nInitSourceType, nInitCompareType;
        private string strInitSourceItem, strInitSourceSheet, strInitCompareItem, strInitCompareSheet;
        #endregion

        #region Constructor
        /// <summary>
        /// The three pages are added at the hidden placeholder's position and overlap. ShowPage
        /// decides which one is visible and enabled.
        /// </summary>
        public CompareItems(BOMCompare pCompare, OmniBOMFrame pFrame, int nSourceType, string strSourceItem, string strSourceSheet, int nCompareType, string strCompareItem, string strCompareSheet)
        {
            this.pCompareView = pCompare;
            this.pBOMFrame = pFrame;
            this.nInitSourceType = nSourceType;
            this.strInitSourceItem = strSourceItem;
            this.strInitSourceSheet = strSourceSheet;
            this.nInitCompareType = nCompareType;
            this.strInitCompareItem = strCompareItem;
            this.strInitCompareSheet = strCompareSheet;
            // InitializeComponent must run before the pages are made, since they take their
            // position from lblPos, which it creates.
            this.InitializeComponent();

            this.ucPage1 = new CompareItems_Select(pFrame);
            this.ucPage1.Left = lblPos.Left;
            this.ucPage1.Top = lblPos.Top;
            Controls.Add(this.ucPage1);

            this.ucPage2 = new CompareItems_Fields();
            this.ucPage2.Left = lblPos.Left;
            this.ucPage2.Top = lblPos.Top;
            Controls.Add(this.ucPage2);

            // Only page 3 receives this form; page 1 receives the frame and page 2 nothing.
            this.ucPage3 = new CompareItems_Options(this);
            this.ucPage3.Left = lblPos.Left;
            this.ucPage3.Top = lblPos.Top;
            Controls.Add(this.ucPage3);
        }
        #endregion

        #region FormEvents
        private void CompareItems_Load(object sender, EventArgs e)
        {
            this.ucPage1.LoadSettings(this.nInitSourceType, this.strInitSourceItem, this.strInitSourceSheet,
                this.nInitCompareType, this.strInitCompareItem, this.strInitCompareSheet);
            this.ShowPage(1, false);
        }
        #endregion

        #region MyEvents
        /// <summary>
        /// Hides and disables every page, then turns on the requested one. Entering page 2 from
        /// page 1 reads the fields of the selected BOMs; entering page 3 guesses the options from
        /// the mapped fields.
        /// </summary>
        public void ShowPage(int nPageIndex, bool bFromBack)
        {
            // btnNext and btnFinish sit at the same spot, so only one is visible: Next on pages 1
            // and 2, Finish on page 3.
            this.btnFinish.Visible = false;
            this.btnNext.Visible = true;
            this.btnBack.Enabled = (nPageIndex > 1);
            this.ucPage1.Enabled = false;
            this.ucPage1.Visible = false;
            this.ucPage2.Enabled = false;
            this.ucPage2.Visible = false;
            this.ucPage3.Enabled = false;
            this.ucPage3.Visible = false;

            this.nCurrentPage = nPageIndex;

            if (this.nCurrentPage == 1)
            {
                this.ucPage1.Enabled = true;
                this.ucPage1.Visible = true;
                this.ucPage1.BringToFront();
            }

            if (this.nCurrentPage == 2)
            {
                // Coming back from page 3 keeps page 2's mappings; only a forward move reloads the
                // BOMs and calls its LoadFields again.
                if (!bFromBack)
                {
                    this.LoadFieldNames();
                }
                this.ucPage2.Enabled = true;
                this.ucPage2.Visible = true;
                this.ucPage2.BringToFront();
            }

            if (this.nCurrentPage == 3)
            {
                // Called on each entry, so the options follow any mapping change made after going
                // back.
                this.ucPage3.LoadFields();
                this.ucPage3.Enabled = true;
                this.ucPage3.Visible = true;
                this.ucPage3.BringToFront();
                this.btnFinish.Visible = true;
                this.btnNext.Visible = false;
            }
        }

        /// <summary>
        /// Loads the selected BOMs through the compare view's own loaders to learn their column
        /// names. Finish loads them again before the compare runs.
        /// </summary>
        private void LoadFieldNames()
        {
            int nSourceType = 0, nCompareType = 0;
            string strSourceItem = "", strSourceSheet = "", strCompareItem = "", strCompareSheet = "";
            // The selections are read from page 1 on each forward move to page 2, so a changed BOM
            // choice takes effect there.
            this.ucPage1.GetSourceAndCompareItems(ref nSourceType, ref strSourceItem, ref strSourceSheet, ref nCompareType, ref strCompareItem, ref strCompareSheet);

            Compare_BOMs ucBOMs = this.pCompareView.ucPage1;
            ucBOMs.dtSource = new DataTable();
            ucBOMs.dtCompare = new DataTable();
            // Type 1 goes through LoadValbenoBOM and any other type through LoadFile; the first
            // argument picks side 0 or side 1.
            if (nSourceType == 1)
                ucBOMs.LoadValbenoBOM(0, strSourceItem, strSourceSheet);
            else
                ucBOMs.LoadFile(0, strSourceItem, strSourceSheet);
            if (nCompareType == 1)
                ucBOMs.LoadValbenoBOM(1, strCompareItem, strCompareSheet);
            else
                ucBOMs.LoadFile(1, strCompareItem, strCompareSheet);

            ArrayList alSourceFields = new ArrayList();
            ArrayList alCompareFields = new ArrayList();
            // The column names keep the table's column order, which is the order page 2 receives
            // them in.
            foreach (DataColumn dcSource in ucBOMs.dtSource.Columns)
                alSourceFields.Add(dcSource.ColumnName);
            foreach (DataColumn dcCompare in ucBOMs.dtCompare.Columns)
                alCompareFields.Add(dcCompare.ColumnName);
            this.ucPage2.LoadFields(ref alSourceFields, ref alCompareFields);
        }
        #endregion

        #region ButtonEvents

        private void OnButtonCancel(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void OnBackButtonClick(object sender, EventArgs e)
        {
            // Back is enabled only above page 1, so the target is at least 1.
            ShowPage(this.nCurrentPage - 1, true);
        }

        private void OnNextButtonClick(object sender, EventArgs e)
        {
            // Page 3 has no branch here since Next is hidden there, so nPage stays equal and
            // nothing happens.
            int nPage = this.nCurrentPage;
            // Each page returns its own index to stay, or the next index to go on.
            if (this.nCurrentPage == 1)
            {
                nPage = this.ucPage1.GetNextPage();
            }
            if (this.nCurrentPage == 2)
            {
                nPage = this.ucPage2.GetNextPage();
            }
            // An unchanged index means no ShowPage call, so the current page keeps its state
            // untouched.
            if (nPage != this.nCurrentPage)
            {
                ShowPage(nPage, false);
            }
        }

        /// <summary>
        /// The options are read before LoadOptions, which shows the match and refdes fields, and
        /// the tables are loaded again because a compare removes the matched rows.
        /// </summary>
        private void OnFinishButtonClick(object sender, EventArgs e)
        {
            ArrayList alSourceFields = new ArrayList();
            ArrayList alCompareFields = new ArrayList();
            ArrayList alViewOnly = new ArrayList();

            // Passing the compare view's fields by ref lets page 1 write the selections straight
            // into them.
            this.ucPage1.GetSourceAndCompareItems(ref this.pCompareView.nSourceType, ref this.pCompareView.strSourceItem, ref this.pCompareView.strSourceSheet,
                ref this.pCompareView.nCompareType, ref this.pCompareView.strCompareItem, ref this.pCompareView.strCompareSheet);
            this.ucPage3.GetOptions(ref this.pCompareView.strMatchField, ref this.pCompareView.strRefdesField);
            this.ucPage2.GetMappedFields(ref alSourceFields, ref alCompareFields, ref alViewOnly);
            this.pCompareView.ucPage2.LoadOptions(ref alSourceFields, ref alCompareFields, ref alViewOnly);
            this.pCompareView.ucPage1.LoadSourceCompare();
            // If RunCompare throws, the lines after it do not run, so the dialog stays open
            // without a result.
            this.pCompareView.RunCompare();

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStat1;
        /// <summary>
        /// Hidden, and used only to give the three pages their shared left and top position.
        /// </summary>
        private System.Windows.Forms.Label lblPos;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lblPos = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(140, 224);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.OnBackButtonClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(216, 224);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.OnNextButtonClick);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(216, 224);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 4;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.OnFinishButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(301, 224);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonCancel);
            // 
            // lblStat1
            // 
            this.lblStat1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStat1.Location = new System.Drawing.Point(-1, 217);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(394, 2);
            this.lblStat1.TabIndex = 1;
            // 
            // lblPos
            // 
            this.lblPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPos.Location = new System.Drawing.Point(0, 3);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new System.Drawing.Size(386, 210);
            this.lblPos.TabIndex = 0;
            this.lblPos.Visible = false;
            // 
            // CompareItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 253);
            this.Controls.Add(this.lblPos);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CompareItems";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare BOMs";
            this.Load += new System.EventHandler(this.CompareItems_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
