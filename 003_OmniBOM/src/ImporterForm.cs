/*
 * Hosts the import wizard: five page controls are stacked in one spot, and Back and Next move
 * between them with only the current page visible and enabled. Pages 2 to 4 reload their data only
 * when reached going forward, so Back keeps their state, while page 5 reloads from page 4 every
 * time it is shown. Finish prepares the target sheet from page 1's append or replace choice,
 * merges page 5's table into it and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OmniBOM.Importer;
using OmniBOM.CommonDlgs;

namespace OmniBOM
{
    public class ImporterForm : Form
    {
        private System.ComponentModel.IContainer components;

        //----------------------------
        // Declaration of the designer controls
        private System.Windows.Forms.Label lblPagePos;
        /// <summary>
        /// Two pixels high with a 3D border, it draws a line above the buttons.
        /// </summary>
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.LinkLabel lnkPreview;
        
        // PUBLIC DATA MEMBERS
        public OmniBOMView pBOMParent;
        /// <summary>
        /// Handed to page 1 when the form loads.
        /// </summary>
        public string strImportFile;
        /// <summary>
        /// Read by Back on page 4: values 3 and 4 return to page 3, any other value to page 1.
        /// </summary>
        public int nFormat;

        /// <summary>
        /// Number of the page shown, 1 to 5; Back and Next both branch on it.
        /// </summary>
        public int nCurrentPage;
        /// <summary>
        /// Set when Back is pressed on page 1, which closes the wizard as cancelled.
        /// </summary>
        public bool bWasBackedCancel;
        /// <summary>
        /// The pages are created in the constructor, not by InitializeComponent.
        /// </summary>
        public Importer.ImpWiz_Page1 ucPage1;
        public Importer.ImpWiz_Page2 ucPage2;
        public Importer.ImpWiz_Page3 ucPage3;
        public Importer.ImpWiz_Page4 ucPage4;
        public Importer.ImpWiz_Page5 ucPage5;

        //---------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImporterForm));
            this.lblPagePos = new System.Windows.Forms.Label();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lnkPreview = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblPagePos
            // 
            this.lblPagePos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPagePos.Location = new System.Drawing.Point(0, 0);
            this.lblPagePos.Name = "lblPagePos";
            this.lblPagePos.Size = new System.Drawing.Size(570, 319);
            this.lblPagePos.TabIndex = 0;
            this.lblPagePos.Visible = false;
            // 
            // lblStat1
            // 
            this.lblStat1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStat1.Location = new System.Drawing.Point(0, 329);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(570, 2);
            this.lblStat1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(485, 339);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonCancel);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(400, 339);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 23);
            this.btnFinish.TabIndex = 1;
            this.btnFinish.Text = "Finish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.OnFinishButtonClick);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(324, 339);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 1;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.OnBackButtonClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(400, 339);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.OnNextButtonClick);
            // 
            // lnkPreview
            // 
            this.lnkPreview.AutoSize = true;
            this.lnkPreview.Location = new System.Drawing.Point(5, 349);
            this.lnkPreview.Name = "lnkPreview";
            this.lnkPreview.Size = new System.Drawing.Size(69, 13);
            this.lnkPreview.TabIndex = 2;
            this.lnkPreview.TabStop = true;
            this.lnkPreview.Text = "Preview data";
            this.lnkPreview.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPreviewData);
            // 
            // ImporterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 368);
            this.Controls.Add(this.lnkPreview);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.lblPagePos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImporterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Wizard";
            this.Load += new System.EventHandler(this.ImporterForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------
        public ImporterForm(OmniBOMView pRent, string strFile)
        {
            // Stored before the pages exist so they can reach the view and file through this form.
            pBOMParent = pRent;
            strImportFile = strFile;

            InitializeComponent();
            // Each page sits at the hidden placeholder label's position; the label and
            // ImpWiz_Page5 share the 570 by 319 size.
            ucPage1 = new OmniBOM.Importer.ImpWiz_Page1();
            ucPage1.Left = lblPagePos.Left;
            ucPage1.Top = lblPagePos.Top;
            this.Controls.Add(ucPage1);

            ucPage2 = new OmniBOM.Importer.ImpWiz_Page2();
            ucPage2.Left = lblPagePos.Left;
            ucPage2.Top = lblPagePos.Top;
            this.Controls.Add(ucPage2);

            ucPage3 = new OmniBOM.Importer.ImpWiz_Page3();
            ucPage3.Left = lblPagePos.Left;
            ucPage3.Top = lblPagePos.Top;
            this.Controls.Add(ucPage3);

            ucPage4 = new OmniBOM.Importer.ImpWiz_Page4();
            ucPage4.Left = lblPagePos.Left;
            ucPage4.Top = lblPagePos.Top;
            this.Controls.Add(ucPage4);

            ucPage5 = new OmniBOM.Importer.ImpWiz_Page5();
            ucPage5.Left = lblPagePos.Left;
            ucPage5.Top = lblPagePos.Top;
            this.Controls.Add(ucPage5);
        }

        //---------------------------------
        private void ImporterForm_Load(object sender, EventArgs e)
        {
            // Page 1 reads the file before it is first displayed.
            ucPage1.LoadImportFile(this, strImportFile);
            ShowPage(1, false);
        }

        //--------------------------------
        public void ShowPage(int nPageIndex, bool bFromBack)
        {
            // Every call resets the buttons and preview link; the page blocks below turn on what
            // they need.
            btnFinish.Visible = false;
            btnNext.Visible = true;
            lnkPreview.Visible = false;
            
            nCurrentPage = nPageIndex;
            if (nCurrentPage == 1)
            {
                DisplayWizardPage(ucPage1);
            }

            if (nCurrentPage == 2)
            {
                DisplayWizardPage(ucPage2);
                // Reloading only on forward moves keeps edits made on a page when the user comes
                // back to it.
                if (!bFromBack)
                {
                    ucPage2.LoadImportData(this);
                }
            }

            if (nCurrentPage == 3)
            {
                DisplayWizardPage(ucPage3);
                if (!bFromBack)
                {
                    ucPage3.LoadImportData(this);
                }
            }

            if (nCurrentPage == 4)
            {
                DisplayWizardPage(ucPage4);
                lnkPreview.Visible = true;
                if (!bFromBack)
                {
                    ucPage4.LoadImportData(this);
                }
            }

            if (nCurrentPage == 5)
            {
                DisplayWizardPage(ucPage5);
                // Page 5 rebuilds its table on every visit, so its edits are lost after going Back
                // and then Next again.
                ucPage5.LoadImportData(this);
                btnFinish.Visible = true;
                btnNext.Visible = false;
            }
        }

        //--------------------------
        private void DisplayWizardPage(UserControl uControl)
        {
            foreach (Control oControl in Controls)
            {
                // Pages are found by type name: "OmniBOM.Importer.ImpWiz_Page3" lowercased
                // contains ".importer.", while the form's own buttons and labels do not.
                if (oControl.GetType().ToString().ToLower().Contains(".importer."))
                {
                    if (oControl == uControl)
                    {
                        oControl.Enabled = true;
                        oControl.Visible = true;
                        // Raised in z-order because all pages overlap.
                        oControl.BringToFront();
                    }
                    else
                    {
                        oControl.Enabled = false;
                        oControl.Visible = false;
                    }
                }
            }
        }

        //--------------------------
        private void OnButtonCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        //--------------------------
        private void OnBackButtonClick(object sender, EventArgs e)
        {
            int nGoToPage = 1;
            if (nCurrentPage == 1)
            {
                // Setting DialogResult closes a modally shown form; the handler still goes on to
                // ShowPage(1, true).
                bWasBackedCancel=true;
                this.DialogResult = DialogResult.Cancel;
            }

            if (nCurrentPage == 2)
            {
                nGoToPage = 1;
            }

            if (nCurrentPage == 3)
            {
                nGoToPage = 2;
            }

            if (nCurrentPage == 4)
            {
                // Formats 3 and 4 return to page 3; every other format returns to page 1.
                if (nFormat == 3 || nFormat == 4)
                {
                    nGoToPage = 3;
                }
                else
                {
                    nGoToPage = 1;
                }
            }

            if (nCurrentPage == 5)
            {
                nGoToPage = 4;
            }

            ShowPage(nGoToPage, true);
        }

        //----------------------------
        private void OnNextButtonClick(object sender, EventArgs e)
        {
            // Each page's GetNextPage picks the target; getting the current page back leaves the
            // wizard where it is.
            int nGoToPage = 2;

            if (nCurrentPage == 1)
            {
                nGoToPage = ucPage1.GetNextPage();
            }

            if (nCurrentPage == 2)
            {
                nGoToPage = ucPage2.GetNextPage();
            }

            if (nCurrentPage == 3)
            {
                nGoToPage = ucPage3.GetNextPage();
            }

            if (nCurrentPage == 4)
            {
                nGoToPage = ucPage4.GetNextPage();
            }

            if (nGoToPage != nCurrentPage)
            {
                ShowPage(nGoToPage,false);
            }
        }

        //----------------------------
        private void OnPreviewData(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The using block disposes the preview dialog once it is closed.
            using (ImpWizPreview oDlg = new ImpWizPreview(this))
            {
                oDlg.ShowDialog();
            }
        }

        //----------------------------------
        private void OnFinishButtonClick(object sender, EventArgs e)
        {
            // Append mode can first drop blank rows and columns from the sheet; replace mode
            // empties it.
            if (ucPage1.rbAppend.Checked)
            {   // We're appending vs replacing
                if (ucPage1.cbxClearBlank.Checked)
                {
                    pBOMParent.DeleteBlankRows();
                    pBOMParent.DeleteBlankColumns();
                }
            }
            else
            {   // Replacing
                pBOMParent.DeleteAll();
            }

            
            // DataTable.Merge matches columns by name and, with its default schema action, adds
            // columns the sheet lacks.
            pBOMParent.dtCurrentSheet.Merge(ucPage5.dtImportSource);
            pBOMParent.ResetSorting();
            
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
