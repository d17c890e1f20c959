/*
 * Two-page wizard that maps BOM fields and then creates a BOM import data set through the parent
 * BOM form. Both pages are user controls stacked at the hidden placeholder label's position.
 * ShowPage shows one page at a time and swaps Next for Finish on the second page. Finish asks page
 * 2 to validate and supply object ids, collects every mapped field from page 1, and creates the
 * data set. It then opens a server URL built from those ids, or offers to open the server's
 * default page. The dialog closes with OK only when page 2 reports no error and the data set id is
 * non-empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CADKit.ValbenoUpload
{
	/// <summary>
	/// Summary description for ValbenoUpload.
	/// </summary>
    public class ValbenoUpload : System.Windows.Forms.Form
	{
        /// <summary>
        /// Provides the field data for both pages, creates the data set and launches URLs through
        /// its pKitFrame.
        /// </summary>
        public CADKit.BOM.BOMForm pBOMParent;
        /// <summary>
        /// Holds the page currently shown, which decides where Next and Back go.
        /// </summary>
        public int nCurrentPage;
        public Upload_Page1 ucPage1;
        public Upload_Page2 ucPage2;

        private System.ComponentModel.IContainer components;
        private Button btnBack;
        private Button btnNext;
        private Button btnFinish;
        private Button btnCancel;
        private Label lblStat1;
        private Label lblPos;

        #region ValbenoUpload(CADKit.BOM.BOMForm pRent)
        /// <summary>
        /// The pages are created after InitializeComponent because their position is copied from
        /// lblPos, which exists only after that call. lblPos itself stays hidden as a placeholder.
        /// </summary>
        public ValbenoUpload(CADKit.BOM.BOMForm pRent)
        {
            pBOMParent=pRent;
            InitializeComponent();
            ucPage1 = new Upload_Page1();
            ucPage1.Left = lblPos.Left; ucPage1.Top = lblPos.Top;
            this.Controls.Add(ucPage1);
            ucPage2 = new Upload_Page2();
            ucPage2.Left = lblPos.Left; ucPage2.Top = lblPos.Top;
            this.Controls.Add(ucPage2);
        }
        #endregion

        #region private void ValbenoUpload_Load(object sender, EventArgs e)
        private void ValbenoUpload_Load(object sender, EventArgs e)
        {
            // Both pages load their fields before the first ShowPage, because showing page 2 reads
            // page 1's mappings.
            ucPage1.LoadFields(pBOMParent);
            ucPage2.LoadFields(pBOMParent);
            ShowPage(1, false);
        }
        #endregion

        #region public void ShowPage(int nPageIndex, bool bFromBack)
        public void ShowPage(int nPageIndex, bool bFromBack)
        {
            // Resets both pages and the buttons first, so an index other than 1 or 2 leaves no
            // page shown.
            btnFinish.Visible = false;
            btnNext.Visible = true;
            btnBack.Enabled = false;
            ucPage1.Enabled = false; ucPage1.Visible = false;
            ucPage2.Enabled = false; ucPage2.Visible = false;
            nCurrentPage = nPageIndex;
            if (nCurrentPage == 1) { ucPage1.Enabled = true; ucPage1.Visible = true; ucPage1.BringToFront(); }
            if (nCurrentPage == 2) 
            { 
                ucPage2.Enabled = true; ucPage2.Visible = true; ucPage2.BringToFront();
                // Page 2 reloads its settings on every visit, based on whether page 1 currently
                // maps a parent part number.
                ucPage2.LoadSettings(ucPage1.HasParentPartNumberMapped());
                btnBack.Enabled = true;
                btnFinish.Visible = true;
                btnNext.Visible = false;
            }
        }
        #endregion
        // Events
        #region private void OnButtonCancel(object sender, EventArgs e)
        private void OnButtonCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region private void OnBackButtonClick(object sender, EventArgs e)
        private void OnBackButtonClick(object sender, EventArgs e)
        {
            int nIndex=1;
            // Back always goes to page 1, whichever page is current.
            if (nCurrentPage == 2) { nIndex = 1; }
            ShowPage(nIndex, true);
        }
        #endregion

        #region private void OnNextButtonClick(object sender, EventArgs e)
        private void OnNextButtonClick(object sender, EventArgs e)
        {
            int nIndex=2;
            // Page 1 chooses the next page. If it returns the current index, the click changes
            // nothing.
            if (nCurrentPage == 1) { nIndex = ucPage1.GetNextPage(); }
            if (nIndex != nCurrentPage) { ShowPage(nIndex, false); }
        }
        #endregion

        #region private void OnFinishButtonClick(object sender, EventArgs e)
        private void OnFinishButtonClick(object sender, EventArgs e)
        {
            string strParentObjID = "";
            string strObjID = "";
            string strRevID = "";
            // An empty return means the upload can go ahead; any other text is the message shown
            // below, and the dialog stays open. The ref arguments receive the parent object,
            // object and revision ids used to build the URL.
            string strReturn = ucPage2.CheckForUpload(ref strParentObjID, ref strObjID, ref strRevID);
            if (strReturn.Length < 1)
            {
                bool bLaunch = false;
                string strPartNumber = ucPage1.GetMappedBOMField("Part Number");
                string strQty = ucPage1.GetMappedBOMField("Qty");
                string strRefdes = ucPage1.GetMappedBOMField("Refdes");
                string strFind = ucPage1.GetMappedBOMField("Find Number");
                string strItem = ucPage1.GetMappedBOMField("Item");
                string strUOM = ucPage1.GetMappedBOMField("UOM");
                string strRev = ucPage1.GetMappedBOMField("Rev");
                string strNotes = ucPage1.GetMappedBOMField("Notes");
                string strAlternate = ucPage1.GetMappedBOMField("Alternate");
                string strSpecial = ucPage1.GetMappedBOMField("Special");
                // alBOMAttNames must hold at least four names. Each lookup key is "BOM Attribute:
                // " followed by the name.
                string strAtt1 = ucPage1.GetMappedBOMField("BOM Attribute: " + ucPage1.alBOMAttNames[0]);
                string strAtt2 = ucPage1.GetMappedBOMField("BOM Attribute: " + ucPage1.alBOMAttNames[1]);
                string strAtt3 = ucPage1.GetMappedBOMField("BOM Attribute: " + ucPage1.alBOMAttNames[2]);
                string strAtt4 = ucPage1.GetMappedBOMField("BOM Attribute: " + ucPage1.alBOMAttNames[3]);
                string strParentPN = ucPage1.GetMappedBOMField("Parent Part Number");
                string strBomImportDatasetID = pBOMParent.CreateBOMImportDataSet(ucPage1.tbxDataSetName.Text.Trim(), strPartNumber, strQty, strRefdes, strFind, strItem, strUOM, strRev, strNotes, strAlternate, strSpecial, strAtt1, strAtt2, strAtt3, strAtt4, strParentPN);
                // An empty id means the data set was not created; the error has been shown, and
                // the dialog stays open.
                if (strBomImportDatasetID.Length < 1) { return; }
                // The base URL comes from application settings. A missing trailing slash is added
                // so the relative paths below join cleanly, e.g. "srv" becomes "srv/".
                string strURL = (string)CADKit.Properties.Settings.Default["ValbenoServerURL"];
                if (strURL.Length > 0)
                {
                    if (strURL[strURL.Length - 1] != '/') { strURL = strURL + "/"; }
                    // A parent object id takes priority and opens its change page, with the item
                    // id appended only when present. Otherwise an object id opens that item's page
                    // together with its revision id.
                    if (strParentObjID.Length > 0)
                    {
                        strURL = strURL + "Apps/Desktop/Change/Changes.aspx?id=" + strParentObjID + "&impsid=" + strBomImportDatasetID;
                        if (strObjID.Length > 0) { strURL = strURL + "&impiid=" + strObjID; }
                        pBOMParent.pKitFrame.LaunchFile(strURL);
                    }
                    else if(strObjID.Length>0)
                    {
                        strURL = strURL + "Apps/Desktop/Item/Object.aspx?id=" + strObjID + "&rid=" + strRevID + "&pg=5&impsid=" + strBomImportDatasetID;
                        pBOMParent.pKitFrame.LaunchFile(strURL);
                    }
                    else
                    {
                        // bLaunch marks the cases where no specific page was opened. The user is
                        // told the set exists and, when a base URL is configured, is offered the
                        // default page.
                        bLaunch = true;
                    }
                }
                else
                {
                    bLaunch = true;
                }
                if (bLaunch)
                {
                    if (strURL.Length > 0)
                    {
                        if (MessageBox.Show("Data set has been created in Valbeno.\n\nWould you like to launch Desktop now to start the import process?", "CADKit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            pBOMParent.pKitFrame.LaunchFile(strURL + "Apps/Desktop/Default.aspx");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Data set has been created in Valbeno. Launch Desktop to import BOM", "CADKit");
                    }
                }
            }
            // Also reached after a successful upload, because strReturn is still empty then, so
            // the dialog closes with OK. An error leaves it open.
            if (strReturn.Length > 0) { MessageBox.Show(strReturn, "CADKit"); }
            else
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnNext and btnFinish share one location, so ShowPage toggles their visibility to swap
        /// them.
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
            this.btnBack.Location = new System.Drawing.Point(155, 284);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.OnBackButtonClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(231, 284);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.OnNextButtonClick);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(231, 284);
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
            this.btnCancel.Location = new System.Drawing.Point(316, 284);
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
            this.lblStat1.Location = new System.Drawing.Point(-1, 277);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(409, 2);
            this.lblStat1.TabIndex = 1;
            // 
            // lblPos
            // 
            this.lblPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPos.Location = new System.Drawing.Point(0, 0);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new System.Drawing.Size(400, 270);
            this.lblPos.TabIndex = 0;
            this.lblPos.Visible = false;
            // 
            // ValbenoUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 313);
            this.Controls.Add(this.lblPos);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValbenoUpload";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upload to Valbeno";
            this.Load += new System.EventHandler(this.ValbenoUpload_Load);
            this.ResumeLayout(false);

        }
	}
}
