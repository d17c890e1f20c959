/*
 * Runs a modal picker that searches a SQL Server database and returns the chosen row's first and
 * third column values in strPartNumber and strRev. The constructor's mode selects one of three
 * queries and which fields can be searched. The form's Load event and the Search button both run
 * RunSearch, which rebuilds the SQL, fills the one shared DataTable bound to the grid, and clears
 * any earlier selection. A double-click on a row or cell, or the OK button, goes through
 * GetSelectedPartNumber. That method closes the form with DialogResult.OK only when the selected
 * row has a non-empty first column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace OmniBOM
{
    public class OpenValbenoBOM : Form
    {
        private IContainer components = null;
        private ComboBox dlSearchField;
        private TextBox tbxSearchValue;
        private Label lblStat1;
        private Label lblStat2;
        private Button btnSearch;
        private Label lblStat3;
        private ComboBox dlMaxRecords;
        private CheckBox cbxAllRevs;
        private DataGridView dgBOMItems;
        private Button bntOK;
        private Button btnCancel;

        /// <summary>
        /// Holds the grid's first column once a row is picked, and is reset to empty by every
        /// search and every pick attempt.
        /// </summary>
        public string strPartNumber = "";
        /// <summary>
        /// Holds the grid's third column (index 2) of the picked row, and is reset alongside
        /// strPartNumber.
        /// </summary>
        public string strRev = "";
        /// <summary>
        /// The only results table for the form's lifetime, so each search clears and refills it
        /// rather than replacing it.
        /// </summary>
        DataTable dtResults = new DataTable();
        /// <summary>
        /// RunSearch takes the connection string from this view's MdiParent, so the view must be
        /// set and hosted in an OmniBOMFrame.
        /// </summary>
        public OmniBOMView pBOMView = null;
        /// <summary>
        /// 0, 1 or 2 select a query in RunSearch; any other value builds no SQL, so the grid stays
        /// empty.
        /// </summary>
        public int nMode = -1;

        public OpenValbenoBOM(OmniBOMView pRent, int nOpenMode)
        {
            this.pBOMView = pRent;
            
            // InitializeComponent must run first because it creates dlSearchField with "[All
            // Fields]" at index 0, so the mode's fields are appended after it at indices 1 and up.
            InitializeComponent();
            this.nMode = nOpenMode;
            if (nOpenMode == 0)
            {
                this.Text = "Select Valbeno BOM Item";
                this.dlSearchField.Items.Add("Part Number");
                this.dlSearchField.Items.Add("Description");
                this.dlSearchField.Items.Add("Rev");
            }
            if (nOpenMode == 1)
            {
                this.Text = "Select Valbeno Item";
                this.dlSearchField.Items.Add("Part Number");
                this.dlSearchField.Items.Add("Description");
                this.dlSearchField.Items.Add("Rev");
            }
            if (nOpenMode == 2)
            {
                this.Text = "Select Valbeno Change/ECO";
                this.dlSearchField.Items.Add("Number");
                this.dlSearchField.Items.Add("Description");
                this.dlSearchField.Items.Add("Reason");
                this.dlSearchField.Items.Add("Status");
                this.dlSearchField.Items.Add("Type");
                // The Change/ECO query has no revision filter, so the revision checkbox is hidden
                // for this mode.
                this.cbxAllRevs.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer container along with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The search button is the AcceptButton, so Enter in the value box
        /// runs a search, and the grid allows a single full-row selection.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dlSearchField = new ComboBox();
            this.tbxSearchValue = new TextBox();
            this.lblStat1 = new Label();
            this.lblStat2 = new Label();
            this.btnSearch = new Button();
            this.lblStat3 = new Label();
            this.dlMaxRecords = new ComboBox();
            this.cbxAllRevs = new CheckBox();
            this.dgBOMItems = new DataGridView();
            this.bntOK = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.dgBOMItems)).BeginInit();
            this.SuspendLayout();
            // 
            // dlSearchField
            // 
            this.dlSearchField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dlSearchField.FormattingEnabled = true;
            this.dlSearchField.Items.AddRange(new object[] {
            "[All Fields]"});
            this.dlSearchField.Location = new Point(84, 5);
            this.dlSearchField.Name = "dlSearchField";
            this.dlSearchField.Size = new Size(100, 21);
            this.dlSearchField.TabIndex = 1;
            // 
            // tbxSearchValue
            // 
            this.tbxSearchValue.Location = new Point(84, 32);
            this.tbxSearchValue.Name = "tbxSearchValue";
            this.tbxSearchValue.Size = new Size(165, 20);
            this.tbxSearchValue.TabIndex = 5;
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new Point(5, 8);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new Size(66, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Search field:";
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new Point(5, 35);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new Size(73, 13);
            this.lblStat2.TabIndex = 4;
            this.lblStat2.Text = "Search value:";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new Point(255, 30);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(70, 23);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.OnSearch_Click);
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new Point(199, 8);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new Size(50, 13);
            this.lblStat3.TabIndex = 2;
            this.lblStat3.Text = "Records:";
            // 
            // dlMaxRecords
            // 
            this.dlMaxRecords.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dlMaxRecords.FormattingEnabled = true;
            this.dlMaxRecords.Items.AddRange(new object[] {
            "200",
            "500",
            "1000",
            "2000",
            "5000",
            "[No Limit]"});
            this.dlMaxRecords.Location = new Point(255, 5);
            this.dlMaxRecords.Name = "dlMaxRecords";
            this.dlMaxRecords.Size = new Size(70, 21);
            this.dlMaxRecords.TabIndex = 3;
            // 
            // cbxAllRevs
            // 
            this.cbxAllRevs.AutoSize = true;
            this.cbxAllRevs.Location = new Point(340, 34);
            this.cbxAllRevs.Name = "cbxAllRevs";
            this.cbxAllRevs.Size = new Size(97, 17);
            this.cbxAllRevs.TabIndex = 7;
            this.cbxAllRevs.Text = "Include all revs";
            this.cbxAllRevs.UseVisualStyleBackColor = true;
            // 
            // dgBOMItems
            // 
            this.dgBOMItems.AllowUserToAddRows = false;
            this.dgBOMItems.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(226, 236, 245);
            this.dgBOMItems.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgBOMItems.BorderStyle = BorderStyle.Fixed3D;
            this.dgBOMItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBOMItems.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgBOMItems.Location = new Point(-1, 57);
            this.dgBOMItems.MultiSelect = false;
            this.dgBOMItems.Name = "dgBOMItems";
            this.dgBOMItems.RowHeadersWidth = 25;
            this.dgBOMItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgBOMItems.ShowEditingIcon = false;
            this.dgBOMItems.Size = new Size(490, 300);
            this.dgBOMItems.TabIndex = 8;
            this.dgBOMItems.CellDoubleClick += new DataGridViewCellEventHandler(this.OnCellDoubleClick);
            this.dgBOMItems.RowHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.OnRowHeaderDoubleClick);
            // 
            // bntOK
            // 
            this.bntOK.Location = new Point(319, 363);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new Size(75, 23);
            this.bntOK.TabIndex = 9;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new EventHandler(this.OnOK);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(400, 363);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.OnCancel);
            // 
            // OpenValbenoBOM
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(487, 392);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgBOMItems);
            this.Controls.Add(this.cbxAllRevs);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.tbxSearchValue);
            this.Controls.Add(this.dlMaxRecords);
            this.Controls.Add(this.dlSearchField);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenValbenoBOM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Valbeno BOM";
            this.Load += new EventHandler(this.OpenValbenoBOM_Load);
            ((ISupportInitialize)(this.dgBOMItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void OpenValbenoBOM_Load(object sender, EventArgs e)
        {
            // Index 0 is "[All Fields]", so the first search matches across every field of the
            // mode.
            this.dlSearchField.SelectedIndex = 0;
            // Index 3 is "2000", so the first search is limited to 2000 rows.
            this.dlMaxRecords.SelectedIndex = 3;
            // Binding happens before the first fill, which is why RunSearch may need to rebind
            // once columns exist.
            this.dgBOMItems.DataSource = this.dtResults;
            this.RunSearch();
            // Focus moves to the grid so arrow keys and double-clicks act on the results at once.
            this.ActiveControl = this.dgBOMItems;
        }

        private void OnSearch_Click(object sender, EventArgs e)
        {
            this.RunSearch();
        }

        private void RunSearch()
        {
            // Clear drops the rows but keeps any columns, so later fills reuse the column layout.
            this.dtResults.Clear();
            this.strPartNumber = "";
            this.strRev = "";
            Cursor.Current = Cursors.WaitCursor;
            // If pBOMView is null or its MdiParent is another form type, this line throws outside
            // the try below. A null MdiParent instead fails inside the try and is shown as a
            // message.
            OmniBOMFrame pBOMFrame = (OmniBOMFrame)this.pBOMView.MdiParent;
            // The flag is never changed, so a value without wildcards is always wrapped in '%' on
            // both sides.
            bool blCaseInsensitive = true;
            int nDisplayLimit = -1;
            // Indices 0–4 are numeric limits and index 5 is "[No Limit]", which keeps -1. For
            // example, index 1 gives "500" and then "SELECT DISTINCT TOP 500".
            if (this.dlMaxRecords.SelectedIndex > -1 && this.dlMaxRecords.SelectedIndex < 5)
            {
                nDisplayLimit = Convert.ToInt32(this.dlMaxRecords.Items[this.dlMaxRecords.SelectedIndex].ToString());
            }
            string strSearchField = "";
            string strSearchValue = this.tbxSearchValue.Text.Trim();
            // Index 0, "[All Fields]", leaves the field empty, which the query builders read as
            // "search every column".
            if (this.dlSearchField.SelectedIndex > 0)
            {
                strSearchField = this.dlSearchField.Items[this.dlSearchField.SelectedIndex].ToString();
            }

            try
            {
                using (SqlConnection cnSQL = new SqlConnection(pBOMFrame.strDBConnectString))
                {
                    cnSQL.Open();
                    string strSQLCommand = "";
                    if (this.nMode == 0)
                    {
                        // A limit of -1 leaves out TOP, so every matching row is returned.
                        if (nDisplayLimit > 0)
                        {
                            strSQLCommand = "SELECT DISTINCT TOP " + nDisplayLimit.ToString() + " ";
                        }
                        else
                        {
                            strSQLCommand = "SELECT DISTINCT ";
                        }
                        strSQLCommand = strSQLCommand + "EntryInfo.PartNumber AS [Part Number],EntryInfo.Description AS [Description], Rev.Rev AS [Rev] ";
                        strSQLCommand = strSQLCommand + "FROM EntryInfo INNER JOIN Rev ON EntryInfo.Rev = Rev.ID ";
                        // Joining PartsList on ParentID keeps only entries that head an unexpired
                        // parts list. DISTINCT then folds the one row per child back into a single
                        // row.
                        strSQLCommand = strSQLCommand + "INNER JOIN PartsList ON EntryInfo.ID = PartsList.ParentID ";
                        strSQLCommand = strSQLCommand + "WHERE (PartsList.Expired=0) AND (EntryInfo.Expired=0)";
                        // When the box is unchecked, only unexpired revisions are listed.
                        if (this.cbxAllRevs.Checked == false)
                        {
                            strSQLCommand = strSQLCommand + " AND (Rev.Expired = 0) ";
                        }
                        if (strSearchValue.Length > 0)
                        {
                            // '*' is accepted as a wildcard. A value holding no wildcard after
                            // this becomes a contains-match: "abc" becomes "%abc%", while "ab*"
                            // becomes "ab%" and matches only a prefix.
                            strSearchValue = strSearchValue.Replace("*", "%");
                            if (strSearchValue.Contains("%") == false)
                            {
                                if (blCaseInsensitive == true)
                                {
                                    strSearchValue = "%" + strSearchValue + "%";
                                }
                            }
                            if (strSearchField.Length < 1)
                            {
                                strSQLCommand = strSQLCommand + " AND (EntryInfo.PartNumber LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "EntryInfo.Description LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "Rev.Rev LIKE @SearchValue ";
                                strSQLCommand = strSQLCommand + ")";
                            }
                            else
                            {
                                // Maps the display name to a fixed column name, so only these
                                // literals, never user text, are joined into the SQL. The user's
                                // value is always passed as @SearchValue.
                                if (strSearchField.ToLower() == "part number")
                                {
                                    strSearchField = "EntryInfo.PartNumber";
                                }
                                else if (strSearchField.ToLower() == "description")
                                {
                                    strSearchField = "EntryInfo.Description";
                                }
                                else if (strSearchField.ToLower() == "rev")
                                {
                                    strSearchField = "Rev.Rev";
                                }
                                else
                                {
                                    // An unknown field name adds no condition, so the search value
                                    // is ignored rather than applied to any column.
                                    strSearchField = "";
                                }
                                if (strSearchField.Length > 0)
                                {
                                    strSQLCommand = strSQLCommand + " AND " + strSearchField + " LIKE @SearchValue";
                                }
                            }
                        }
                        strSQLCommand = strSQLCommand + " ORDER BY EntryInfo.PartNumber";
                    }
                    if (this.nMode == 1)
                    {
                        if (nDisplayLimit > 0)
                        {
                            strSQLCommand = "SELECT DISTINCT TOP " + nDisplayLimit.ToString() + " ";
                        }
                        else
                        {
                            strSQLCommand = "SELECT DISTINCT ";
                        }
                        strSQLCommand = strSQLCommand + "EntryInfo.PartNumber AS [Part Number],EntryInfo.Description AS [Description], Rev.Rev AS [Rev] ";
                        strSQLCommand = strSQLCommand + "FROM EntryInfo INNER JOIN Rev ON EntryInfo.Rev = Rev.ID ";
                        // Unlike mode 0, this query has no PartsList join, so any unexpired entry
                        // is listed whether or not it has children.
                        strSQLCommand = strSQLCommand + "WHERE (EntryInfo.Expired=0)";
                        if (this.cbxAllRevs.Checked == false)
                        {
                            strSQLCommand = strSQLCommand + " AND (Rev.Expired = 0) ";
                        }
                        if (strSearchValue.Length > 0)
                        {
                            strSearchValue = strSearchValue.Replace("*", "%");
                            if (strSearchValue.Contains("%") == false)
                            {
                                if (blCaseInsensitive == true)
                                {
                                    strSearchValue = "%" + strSearchValue + "%";
                                }
                            }
                            if (strSearchField.Length < 1)
                            {
                                strSQLCommand = strSQLCommand + " AND (EntryInfo.PartNumber LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "EntryInfo.Description LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "Rev.Rev LIKE @SearchValue ";
                                strSQLCommand = strSQLCommand + ")";
                            }
                            else
                            {
                                if (strSearchField.ToLower() == "part number")
                                {
                                    strSearchField = "EntryInfo.PartNumber";
                                }
                                else if (strSearchField.ToLower() == "description")
                                {
                                    strSearchField = "EntryInfo.Description";
                                }
                                else if (strSearchField.ToLower() == "rev")
                                {
                                    strSearchField = "Rev.Rev";
                                }
                                else
                                {
                                    strSearchField = "";
                                }
                                if (strSearchField.Length > 0)
                                {
                                    strSQLCommand = strSQLCommand + " AND " + strSearchField + " LIKE @SearchValue";
                                }
                            }
                        }
                        strSQLCommand = strSQLCommand + " ORDER BY EntryInfo.PartNumber";
                    }

                    if (this.nMode == 2)
                    {
                        if (nDisplayLimit > 0)
                        {
                            strSQLCommand = "SELECT DISTINCT TOP " + nDisplayLimit.ToString() + " ";
                        }
                        else
                        {
                            strSQLCommand = "SELECT DISTINCT ";
                        }
                        strSQLCommand = strSQLCommand + "ChangeEntry.Number, ChangeEntry.Description, ChangeEntry.Reason, ChangeStatus.Status, ChangeType.Type ";
                        strSQLCommand = strSQLCommand + "FROM ChangeEntry INNER JOIN ChangeType ON ChangeEntry.ChangeType=ChangeType.ID ";
                        strSQLCommand = strSQLCommand + "INNER JOIN ChangeStatus ON ChangeEntry.Status=ChangeStatus.ID ";
                        // Only changes whose Status ID is 0, 1, 5 or 6 are listed.
                        strSQLCommand = strSQLCommand + "WHERE (ChangeEntry.Status=0 OR ChangeEntry.Status=1 OR ChangeEntry.Status=5 OR ChangeEntry.Status=6) ";
                        if (strSearchValue.Length > 0)
                        {
                            strSearchValue = strSearchValue.Replace("*", "%");
                            if (strSearchValue.Contains("%") == false)
                            {
                                if (blCaseInsensitive == true)
                                {
                                    strSearchValue = "%" + strSearchValue + "%";
                                }
                            }
                            if (strSearchField.Length < 1)
                            {
                                strSQLCommand = strSQLCommand + " AND (ChangeEntry.Number LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "ChangeEntry.Description LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "ChangeEntry.Reason LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "ChangeStatus.Status LIKE @SearchValue OR ";
                                strSQLCommand = strSQLCommand + "ChangeType.Type LIKE @SearchValue ";
                                strSQLCommand = strSQLCommand + ")";
                            }
                            else
                            {
                                if (strSearchField.ToLower() == "number")
                                {
                                    strSearchField = "ChangeEntry.Number";
                                }
                                else if (strSearchField.ToLower() == "description")
                                {
                                    strSearchField = "ChangeEntry.Description";
                                }
                                else if (strSearchField.ToLower() == "reason")
                                {
                                    strSearchField = "ChangeEntry.Reason";
                                }
                                else if (strSearchField.ToLower() == "status")
                                {
                                    strSearchField = "ChangeStatus.Status";
                                }
                                else if (strSearchField.ToLower() == "type")
                                {
                                    strSearchField = "ChangeType.Type";
                                }
                                else
                                {
                                    strSearchField = "";
                                }
                                if (strSearchField.Length > 0)
                                {
                                    strSQLCommand = strSQLCommand + " AND " + strSearchField + " LIKE @SearchValue";
                                }
                            }
                        }
                        strSQLCommand = strSQLCommand + " ORDER BY ChangeEntry.Number";
                    }
                    // This stays empty when nMode is outside 0–2, so no command runs.
                    if (strSQLCommand.Length > 0)
                    {
                        SqlCommand cmdSQL = new SqlCommand(strSQLCommand, cnSQL);
                        // The timeout is 600 seconds, so a slow unlimited search can keep the wait
                        // cursor up for up to ten minutes.
                        cmdSQL.CommandTimeout = 600;
                        // The value is bound as a parameter even when the SQL does not reference
                        // it, such as after an empty search value.
                        cmdSQL.Parameters.AddWithValue("@SearchValue", strSearchValue);
                        SqlDataAdapter daSQL = new SqlDataAdapter(cmdSQL);
                        daSQL.Fill(this.dtResults);
                    }
                    cnSQL.Close();
                }
            }
            catch (Exception ex)
            {
                // A failed query or connection is only reported. The code below still runs, so the
                // grid shows whatever rows were filled before the failure.
                MessageBox.Show(ex.Message, "OmniBOM");
            }

            // Mono's grid does not take up the columns of a table that had none when it was bound.
            if (this.dgBOMItems.Columns.Count < this.dtResults.Columns.Count)
            {
                this.dgBOMItems.DataSource = null;
                this.dgBOMItems.DataSource = this.dtResults;
            }
            // Runs after every search, so column widths follow the latest results.
            this.dgBOMItems.AutoResizeColumns();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Full-row selection has already selected the clicked row, so GetSelectedPartNumber reads
        /// the row that was double-clicked.
        /// </summary>
        private void OnCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is a column header, which picks no row.
            if (e.RowIndex > -1)
                this.GetSelectedPartNumber();
        }

        /// <summary>
        /// Row header clicks carry a valid row index, so no header check is needed here.
        /// </summary>
        private void OnRowHeaderDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.GetSelectedPartNumber();
        }

        /// <summary>
        /// The OK button sets no DialogResult of its own, so the form closes only if
        /// GetSelectedPartNumber accepts the selection.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            this.GetSelectedPartNumber();
            
        }

        /// <summary>
        /// MultiSelect is off, so SelectedRows holds at most one row. Columns 0 and 2 follow the
        /// SELECT order of the active mode's query.
        /// </summary>
        private void GetSelectedPartNumber()
        {
            this.strPartNumber = "";
            this.strRev = "";
            if (dgBOMItems.SelectedRows.Count > 0)
            {
                int i = dgBOMItems.SelectedRows[0].Index;
                // A database NULL converts to an empty string here, which the check below treats
                // as no selection.
                this.strPartNumber = this.dgBOMItems[0, i].Value.ToString();
                this.strRev = this.dgBOMItems[2, i].Value.ToString();
            }

            // With no usable selection, the form stays open so the user can pick again.
            if (this.strPartNumber.Length < 1)
            {
                MessageBox.Show("No item selected.", "OmniBOM");
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnCancel(object sender, EventArgs e)
        {
            // Also clears any strPartNumber left by an earlier failed pick? No: a failed pick
            // already emptied both fields, so a cancelled dialog returns them empty.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
