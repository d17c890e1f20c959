/*
 * Three-page wizard whose pages are user controls placed at the hidden lblPos label's corner, with
 * one visible at a time. The constructor takes the connection string from the view's MDI parent
 * frame and builds the pages. Load fills the shared field lists and hands them to pages 1 and 2.
 * Next asks page 1 where to go and lets page 2 move on only when it has mapped fields. On page 3,
 * Next is replaced by Finish, which may run UpdateBOMRows over every sheet row through page 3's
 * search.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.UpdateWizard
{
    /// <summary>
    /// Wizard that updates BOM rows from, or adds BOM rows out of, Valbeno items: page 1 picks the
    /// match fields, page 2 the fields to fill in, page 3 searches and writes rows into the view.
    /// </summary>
    public class SearchValbeno : Form
    {

        #region Variables

        public OmniBOMView pBOMParent;
        public string strDBConnectString = "";
        /// <summary>
        /// Passed to page 3 each time it is shown. The constructor itself only changes the title
        /// for 1.
        /// </summary>
        public int nOperationMode;
        /// <summary>
        /// 1-based index of the visible page, set only by ShowPage and read by Back and Next.
        /// </summary>
        public int nCurrentPage;
        /// <summary>
        /// Replaced in Load by the view's column names, then passed by ref to pages 1 and 2.
        /// </summary>
        public ArrayList alBOMFields = new ArrayList();
        /// <summary>
        /// Rebuilt by LoadValbenoFields: the fixed Valbeno fields followed by the attribute
        /// columns.
        /// </summary>
        public ArrayList alValbenoFields = new ArrayList();
        public SearchValbeno_Match ucPage1;
        public SearchValbeno_Update ucPage2;
        public SearchValbeno_Search ucPage3;
        #endregion

        #region Constructor
        /// <summary>
        /// nMode 0 updates BOM rows, 1 adds BOM rows. pBOMParent is set before page 3 is built,
        /// because that page reads the view's sheet in its constructor.
        /// </summary>
        public SearchValbeno(OmniBOMView pRent, int nMode)
        {
            this.pBOMParent = pRent;
            this.nOperationMode = nMode;
            // pRent must be an MDI child whose parent is an OmniBOMFrame, or this cast fails.
            this.strDBConnectString = ((OmniBOMFrame)pRent.MdiParent).strDBConnectString;
            this.InitializeComponent();
            if (nMode == 1)
            {
                this.Text = "Add Items From Valbeno";
            }

            this.ucPage1 = new SearchValbeno_Match();
            // lblPos is invisible and only marks where every page sits; all three pages overlap
            // there.
            this.ucPage1.Left = lblPos.Left;
            this.ucPage1.Top = lblPos.Top;
            Controls.Add(this.ucPage1);

            this.ucPage2 = new SearchValbeno_Update();
            this.ucPage2.Left = lblPos.Left;
            this.ucPage2.Top = lblPos.Top;
            Controls.Add(this.ucPage2);

            this.ucPage3 = new SearchValbeno_Search(this);
            this.ucPage3.Left = lblPos.Left;
            this.ucPage3.Top = lblPos.Top;
            Controls.Add(this.ucPage3);
        }
        #endregion

        #region FormEvents
        /// <summary>
        /// The pages are filled here, once their list views have handles, so that auto-checked
        /// rows raise ItemChecked and get their fields assigned.
        /// </summary>
        private void SearchValbeno_Load(object sender, EventArgs e)
        {
            // The column list is read afresh each time the form loads, so it matches the sheet as
            // it is now.
            this.alBOMFields = this.pBOMParent.GetColumnNames();
            this.LoadValbenoFields();
            this.ucPage1.LoadFields(ref this.alBOMFields, ref this.alValbenoFields);
            // The break means at most one column is auto-checked: the first whose assigned field
            // is Part Number.
            foreach (string strField in this.alBOMFields)
            {
                // Matching on the part number column is the usual case, so it is checked for the
                // user.
                if (this.ucPage1.GetAutoAssignField(strField) == "Part Number")
                {
                    this.ucPage1.AutoCheckField(strField);
                    break;
                }
            }
            // Page 2 is filled after page 1's auto-check, from the same two lists.
            this.ucPage2.LoadFields(ref this.alBOMFields, ref this.alValbenoFields);
            this.ShowPage(1);
        }
        #endregion

        #region MyEvents
        /// <summary>
        /// The field names GetValbenoDBName knows, then "Attribute: " plus each ParamValue column
        /// other than ID, RevID and Expired.
        /// </summary>
        public void LoadValbenoFields()
        {
            // Cleared first, so calling this again rebuilds the list instead of appending
            // duplicates.
            this.alValbenoFields.Clear();
            this.alValbenoFields.AddRange(new string[] { "Part Number", "Description", "Rev", "Raised Date", "Release Date",
                "Under ECO", "Is Pending", "Effective To", "Effective From", "Status", "Status Weight", "Category", "Type",
                "Raised By", "Vendor Name", "Vendor Part Number", "Vendor Data" });
            try
            {
                using (SqlConnection pCon = new SqlConnection(this.strDBConnectString))
                {
                    pCon.Open();
                    // TOP 0 returns no rows but still carries the table's schema, so FieldCount
                    // and GetName list the ParamValue columns without reading data.
                    using (SqlCommand pCmd = new SqlCommand("SELECT TOP 0 * FROM ParamValue", pCon))
                    using (SqlDataReader pReader = pCmd.ExecuteReader())
                    {
                        for (int i = 0; i < pReader.FieldCount; i++)
                        {
                            string strName = pReader.GetName(i).ToLower();
                            // The lower-cased name is only compared, so the exclusion ignores
                            // case; the name added keeps its original case.
                            if (strName != "id" && strName != "revid" && strName != "expired")
                                this.alValbenoFields.Add("Attribute: " + pReader.GetName(i));
                        }
                    }
                    pCon.Close();
                }
            }
            catch (Exception ex)
            {
                // On failure the list keeps the fixed names plus any attributes added before the
                // error, and the wizard goes on with them.
                MessageBox.Show(ex.Message, "OmniBOM");
            }
        }

        /// <summary>
        /// An index outside 1 to 3 hides all three pages. Each visit to page 3 resets its search
        /// mode and operation mode. Leaving page 3 restores Next and clears the status text.
        /// </summary>
        public void ShowPage(int nPageIndex)
        {
            this.btnFinish.Visible = false;
            this.btnNext.Visible = true;
            // Back is disabled on page 1 only.
            this.btnBack.Enabled = (nPageIndex > 1);
            this.ucPage1.Visible = (nPageIndex == 1);
            this.ucPage2.Visible = (nPageIndex == 2);
            this.ucPage3.Visible = (nPageIndex == 3);
            this.nCurrentPage = nPageIndex;

            if (this.nCurrentPage == 3)
            {
                this.ucPage3.SetupSearchMode();
                this.ucPage3.SetOperationMode(this.nOperationMode);
                this.btnFinish.Visible = true;
                this.btnNext.Visible = false;
            }
            else
            {
                this.lblStatus.Text = "";
            }
        }

        /// <summary>
        /// Updates every BOM row from the first Valbeno item its match values find, and with the
        /// page 2 option on, writes "Found" or "Not Found" into the chosen field. A row with a
        /// blank match value is not searched, since a blank value searches as a wildcard.
        /// </summary>
        public void UpdateBOMRows()
        {
            // One-element parallel name and value lists in the shape UpdateRow takes. They stay
            // empty when the option is off or the name is blank, and then no status column is
            // written.
            ArrayList alFoundField = new ArrayList();
            ArrayList alFoundValue = new ArrayList();
            if (this.ucPage2.cbxFoundField.Checked && this.ucPage2.tbxFoundField.Text.Trim().Length > 0)
            {
                alFoundField.Add(this.ucPage2.tbxFoundField.Text.Trim());
                alFoundValue.Add("");
                // The status column is added before the loop so that UpdateRow has a column to
                // write into.
                this.pBOMParent.AddColumns(alFoundField);
            }

            // The row count is read once, before any row is updated.
            int nRows = this.pBOMParent.dtCurrentSheet.Rows.Count;
            for (int i = 0; i < nRows; i++)
            {
                this.lblStatus.Text = "Updating row " + (i + 1).ToString() + " of " + nRows.ToString();
                // Refresh repaints the label now, since the loop keeps the form busy until every
                // row is done.
                this.lblStatus.Refresh();
                bool bSearch = true;
                // Any blank match value skips the search. For example, matching on Part Number and
                // Rev with Rev empty leaves that row Not Found.
                foreach (string strField in this.ucPage3.alMatchBOMFields)
                {
                    if (this.pBOMParent.dtCurrentSheet.Rows[i][strField].ToString().Trim().Length < 1)
                        bSearch = false;
                }

                string strFound = "Not Found";
                if (bSearch)
                {
                    // Selecting the row fills the criteria from it and runs the search; an
                    // unchanged selection raises no event, so the search is run directly.
                    if (this.ucPage3.dlUpdateRows.SelectedIndex == i)
                        this.ucPage3.SelectedUpdateRowChanged();
                    else
                        this.ucPage3.SelectUpdateRow(i);
                    // Only the first result row is used, even when several items match.
                    if (this.ucPage3.dgResults.Rows.Count > 0)
                    {
                        // Clearing first leaves row 0 as the only selected result when
                        // AddUpdateSelectedRow runs.
                        this.ucPage3.dgResults.ClearSelection();
                        this.ucPage3.dgResults.Rows[0].Selected = true;
                        this.ucPage3.AddUpdateSelectedRow();
                        strFound = "Found";
                    }
                }
                if (alFoundField.Count > 0)
                {
                    // Written for every row, including skipped ones, which get Not Found.
                    alFoundValue[0] = strFound;
                    this.pBOMParent.UpdateRow(i, ref alFoundField, ref alFoundValue);
                }
            }
            this.lblStatus.Text = "";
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
            if (this.nCurrentPage > 1)
            {
                ShowPage(this.nCurrentPage - 1);
            }
        }

        /// <summary>
        /// nPage starts at the current page, so a refused move leaves the wizard where it is.
        /// </summary>
        private void OnNextButtonClick(object sender, EventArgs e)
        {
            int nPage = this.nCurrentPage;
            if (this.nCurrentPage == 1)
            {
                // Page 1 chooses the next page itself; returning the current page keeps the wizard
                // on page 1.
                nPage = this.ucPage1.GetNextPage();
            }
            else if (this.nCurrentPage == 2)
            {
                if (this.ucPage2.HasMappedFields())
                    nPage = 3;
                else
                    MessageBox.Show("No update fields specified.", "OmniBOM");
            }
            if (nPage != this.nCurrentPage)
            {
                ShowPage(nPage);
            }
        }

        /// <summary>
        /// In update mode Finish updates every BOM row; in add mode rows were added by double
        /// clicking search results, so Finish only closes.
        /// </summary>
        private void OnFinishButtonClick(object sender, EventArgs e)
        {
            // The wait cursor covers the whole row loop, which runs on the UI thread.
            Cursor.Current = Cursors.WaitCursor;
            // The choice follows page 3's operation list, not nOperationMode; index 0 is the
            // update operation.
            if (this.ucPage3.dlOperation.SelectedIndex == 0)
            {
                this.UpdateBOMRows();
            }
            Cursor.Current = Cursors.Default;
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
        private System.Windows.Forms.Label lblPos;
        public System.Windows.Forms.Label lblStatus;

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
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(145, 340);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.OnBackButtonClick);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(221, 340);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.OnNextButtonClick);
            // 
            // btnFinish
            // 
            this.btnFinish.Location = new System.Drawing.Point(221, 340);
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
            this.btnCancel.Location = new System.Drawing.Point(306, 340);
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
            this.lblStat1.Location = new System.Drawing.Point(-1, 333);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(395, 2);
            this.lblStat1.TabIndex = 1;
            // 
            // lblPos
            // 
            this.lblPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPos.Location = new System.Drawing.Point(2, 2);
            this.lblPos.Name = "lblPos";
            this.lblPos.Size = new System.Drawing.Size(386, 325);
            this.lblPos.TabIndex = 0;
            this.lblPos.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoEllipsis = true;
            this.lblStatus.ForeColor = System.Drawing.Color.DarkRed;
            this.lblStatus.Location = new System.Drawing.Point(3, 345);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(140, 13);
            this.lblStatus.TabIndex = 6;
            // 
            // SearchValbeno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 369);
            this.Controls.Add(this.lblPos);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SearchValbeno";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update From Valbeno";
            this.Load += new System.EventHandler(this.SearchValbeno_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
