/*
 * Two-page wizard form that turns a mapped BOM into an import data set on the server. Page 1
 * (Upload_Page1) holds the data set name and column mapping, and page 2 (Upload_Page2) holds the
 * import target. Both pages are created in the constructor over the hidden lblPos placeholder, and
 * ShowPage shows one at a time, swapping Next for Finish on page 2. On Finish, page 2's inputs are
 * checked and resolved to IDs, and the mapped columns are passed to
 * pBOMParent.CreateBOMImportDataSet. A web address built from the server URL setting and the
 * returned IDs is then opened through pBOMParent.LaunchFile. The form closes with OK only when no
 * error text came back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.ValbenoUpload
{
    public class ValbenoUpload : Form
    {

        #region Variables

        public OmniBOMView pBOMParent;
        /// <summary>
        /// Set only by ShowPage, and read by the Back and Next handlers to pick the target page.
        /// </summary>
        public int nCurrentPage;
        /// <summary>
        /// Handed to page 1 on load as its default data set name.
        /// </summary>
        public string strDefaultDataSetName;
        public Upload_Page1 ucPage1;
        public Upload_Page2 ucPage2;
        #endregion

        #region Constructor
        /// <summary>
        /// Both pages take lblPos's top-left corner, so they fill the same 400x270 area. Their
        /// visibility is left to ShowPage.
        /// </summary>
        public ValbenoUpload(OmniBOMView pRent, string strDefDataSetName)
        {
            this.pBOMParent = pRent;
            this.strDefaultDataSetName = strDefDataSetName;
            this.InitializeComponent();

            this.ucPage1 = new Upload_Page1();
            this.ucPage1.Left = lblPos.Left;
            this.ucPage1.Top = lblPos.Top;
            Controls.Add(this.ucPage1);

            this.ucPage2 = new Upload_Page2();
            this.ucPage2.Left = lblPos.Left;
            this.ucPage2.Top = lblPos.Top;
            Controls.Add(this.ucPage2);
        }
        #endregion

        #region FormEvents
        /// <summary>
        /// Both pages are loaded before any page is shown, because showing page 2 reads page 1's
        /// mapping and page 2 needs pBOMParent.
        /// </summary>
        private void ValbenoUpload_Load(object sender, EventArgs e)
        {
            this.ucPage1.LoadFields(this.pBOMParent, this.strDefaultDataSetName);
            this.ucPage2.LoadFields(this.pBOMParent);
            this.ShowPage(1, false);
        }
        #endregion

        #region MyEvents
        /// <summary>
        /// Everything is reset to hidden and disabled first, so an index other than 1 or 2 leaves
        /// both pages hidden. Page 2 reloads its settings each time it is shown, so mode 2 follows
        /// the current mapping on page 1.
        /// </summary>
        public void ShowPage(int nPageIndex, bool bFromBack)
        {
            this.btnFinish.Visible = false;
            this.btnNext.Visible = true;
            this.btnBack.Enabled = false;
            this.ucPage1.Enabled = false;
            this.ucPage1.Visible = false;
            this.ucPage2.Enabled = false;
            this.ucPage2.Visible = false;

            this.nCurrentPage = nPageIndex;

            if (this.nCurrentPage == 1)
            {
                this.ucPage1.Enabled = true;
                this.ucPage1.Visible = true;
                this.ucPage1.BringToFront();
            }

            if (this.nCurrentPage == 2)
            {
                this.ucPage2.Enabled = true;
                this.ucPage2.Visible = true;
                this.ucPage2.BringToFront();
                this.ucPage2.LoadSettings(this.ucPage1.HasParentPartNumberMapped());
                this.btnBack.Enabled = true;
                this.btnFinish.Visible = true;
                this.btnNext.Visible = false;
            }
        }
        #endregion

        #region ButtonEvents

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel from the designer; setting it here gives the
        /// same result either way.
        /// </summary>
        private void OnButtonCancel(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// With only two pages, Back always leads to page 1.
        /// </summary>
        private void OnBackButtonClick(object sender, EventArgs e)
        {
            int nPage = 1;
            if (this.nCurrentPage == 2)
            {
                // go from page 2 to 1 specifically.
                nPage = 1;
            }
            ShowPage(nPage, true);
        }

        /// <summary>
        /// Page 1 decides the next page through GetNextPage. If it returns the current page,
        /// nothing changes and the wizard stays where it is.
        /// </summary>
        private void OnNextButtonClick(object sender, EventArgs e)
        {
            int nPage = 2;
            if (this.nCurrentPage == 1)
            {
                // go from page 1 to next page, need to check where to go.
                nPage = this.ucPage1.GetNextPage();
            }
            if (nPage != this.nCurrentPage)
            {
                ShowPage(nPage, false);
            }
        }

        /// <summary>
        /// Validation runs first; any error is shown and the dialog stays open. Each
        /// GetMappedBOMField call returns page 1's mapping for the named target field. The results
        /// go to CreateBOMImportDataSet by position, so their order must match its parameters. The
        /// four attribute lookups read the first four entries of alBOMAttNames.
        /// </summary>
        private void OnFinishButtonClick(object sender, EventArgs e)
        {
            string strImportToChangeID = "";
            string strImportToItemID = "";
            string strImportToItemRevID = "";
            string strErr = this.ucPage2.CheckForUpload(ref strImportToChangeID, ref strImportToItemID, ref strImportToItemRevID);
            if (strErr.Length < 1)
            {
                bool bCreateOnly = false;
                string strPN = this.ucPage1.GetMappedBOMField("Part Number");
                string strQty = this.ucPage1.GetMappedBOMField("Qty");
                string strRefdes = this.ucPage1.GetMappedBOMField("Refdes");
                string strFind = this.ucPage1.GetMappedBOMField("Find Number");
                string strItem = this.ucPage1.GetMappedBOMField("Item");
                string strUOM = this.ucPage1.GetMappedBOMField("UOM");
                string strRev = this.ucPage1.GetMappedBOMField("Rev");
                string strNotes = this.ucPage1.GetMappedBOMField("Notes");
                string strAlternate = this.ucPage1.GetMappedBOMField("Alternate");
                string strSpecial = this.ucPage1.GetMappedBOMField("Special");
                string strAtt0 = this.ucPage1.GetMappedBOMField("BOM Attribute: " + this.ucPage1.alBOMAttNames[0] as string);
                string strAtt1 = this.ucPage1.GetMappedBOMField("BOM Attribute: " + this.ucPage1.alBOMAttNames[1] as string);
                string strAtt2 = this.ucPage1.GetMappedBOMField("BOM Attribute: " + this.ucPage1.alBOMAttNames[2] as string);
                string strAtt3 = this.ucPage1.GetMappedBOMField("BOM Attribute: " + this.ucPage1.alBOMAttNames[3] as string);
                string strParentPN = this.ucPage1.GetMappedBOMField("Parent Part Number");
                string strSourceSetID = this.pBOMParent.CreateBOMImportDataSet(this.ucPage1.tbxDataSetName.Text.Trim(), strPN, strQty, strRefdes, strFind, 
                    strItem, strUOM, strRev, strNotes, strAlternate, strSpecial,
                    strAtt0, strAtt1, strAtt2, strAtt3, strParentPN);
                // An empty id means the data set was not created; the error has been shown, and
                // the dialog stays open.
                if (strSourceSetID.Length < 1)
                {
                    return;
                }

                // A trailing '/' is added so that paths can be appended. A change ID leads to the
                // change page, with the item ID added when one exists. Otherwise an item ID leads
                // to the item page with its revision ID. With neither, only the data set is
                // created. For example, base "B", change "C1" and set "S9" give
                // "B/Apps/Desktop/Change/Changes.aspx?id=C1&impsid=S9".
                string strURL = (string)OmniBOM.Properties.Settings.Default["ValbenoServerURL"];
                if (strURL.Length > 0)
                {
                    if (strURL[strURL.Length - 1] != '/')
                    {
                        strURL += "/";
                    }

                    if (strImportToChangeID.Length > 0)
                    {
                        strURL = strURL + "Apps/Desktop/Change/Changes.aspx?id=" + strImportToChangeID + "&impsid=" + strSourceSetID;
                        if (strImportToItemID.Length > 0)
                        {
                            strURL = strURL + "&impiid=" + strImportToItemID;
                        }
                        this.pBOMParent.LaunchFile(strURL);
                    }
                    else if (strImportToItemID.Length > 0)
                    {
                        strURL = strURL + "Apps/Desktop/Item/Object.aspx?id=" + strImportToItemID + "&rid=" + strImportToItemRevID + "&pg=5&impsid=" + strSourceSetID;
                        this.pBOMParent.LaunchFile(strURL);
                    }
                    else
                    {
                        bCreateOnly = true;
                    }
                }
                else
                {
                    bCreateOnly = true;
                }

                // With a URL configured, the user may open the desktop home page. Without one, the
                // user is only told that the data set exists.
                if (bCreateOnly)
                {
                    if (strURL.Length > 0)
                    {
                        if (MessageBox.Show("Data set has been created in Valbeno.\n\nWould you like to launch Desktop now to start the import process?", "OmniBOM",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.pBOMParent.LaunchFile(strURL + "Apps/Desktop/Default.aspx");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Data set has been created in Valbeno. Launch Desktop to import BOM", "OmniBOM");
                    }
                }
            }

            // Only CheckForUpload sets strErr. The message is shown and the form stays open for
            // correction.
            if (strErr.Length > 0)
            {
                MessageBox.Show(strErr, "OmniBOM");
                return;
            }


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
        /// Invisible placeholder whose bounds position both wizard pages.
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
        #endregion
    }
}
