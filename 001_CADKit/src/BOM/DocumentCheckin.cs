/*
 * Lists the files of the parent form's current bill of materials and uploads them as item
 * documents through a SOAP service. The constructor builds a fifteen-column table and loads the
 * saved defaults. It then adds one row for each distinct part number and file pair, taken from
 * each BOM row's part and its parent, and asks the service for each vaulted row's next version.
 * Toolbar actions check or uncheck rows, edit or add rows through a properties dialog, and sort by
 * a clicked header. Upload copies each checked file into a configured folder, calls the service
 * once per file and writes the outcome into the Results column.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CADKit.ValbenoSystemWebServices;

namespace CADKit.BOM
{
    /// <summary>
    /// Form that shows dtDocumentList in dgDocuments. Every edit, sort and upload result goes
    /// through that table, not through the grid cells.
    /// </summary>
    public class DocumentCheckin : Form
    {
        /// <summary>
        /// Bound to dgDocuments. Its columns are rebuilt by LoadDataFields, and code elsewhere
        /// reaches grid columns by position, so the order of those columns matters.
        /// </summary>
        public DataTable dtDocumentList = new DataTable();
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton btnUpload;
        public DataGridView dgDocuments;
        private ToolStripButton btnCheckAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnUncheckAll;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnEdit;
        private ToolStripButton btnAdd;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnClose;
        private Label label1;
        private ComboBox cbImportObject;
        private Label lblECONumber;
        private TextBox tbxECONumber;
        private Button btnECONumber;
        private Label label2;
        private ComboBox cbMatchField;
        /// <summary>
        /// Source of the BOM rows, the user ID and the helper calls on pKitFrame used throughout
        /// the form.
        /// </summary>
        public BOMForm pBOMForm;
        /// <summary>
        /// Next row identifier, stored as a string in the UID column. LoadCurrentBOM restarts it at
        /// 0, and AddDocument continues from where it stands, so rows added by hand never reuse an
        /// identifier.
        /// </summary>
        public int nUID;
        /// <summary>
        /// These four defaults are overwritten by LoadSettings and then copied into every new row.
        /// </summary>
        public string strDefaultType = "";
        public string strDefaultDocType = "Vaulted";
        public string strDefaultVault = "";
        public string strUploadFolder = "";
        /// <summary>
        /// When set, closing this form brings pKitFrame to the front; see OnFormClosed.
        /// </summary>
        public bool bCloseBOMOnClose = false;
        /// <summary>
        /// Bracketed name of the column last sorted ascending, or empty. This is what lets a second
        /// click on the same header reverse the order.
        /// </summary>
        private string strSortedColumn = "";

        /// <summary>
        /// Order matters here: the controls must exist before the grid handle is made and the table
        /// bound, and LoadDataFields needs the bound grid in order to hide columns by index.
        /// </summary>
        public DocumentCheckin(BOMForm pBOM, bool bInCloseBOMOnClose)
        {
            this.pBOMForm = pBOM;
            this.bCloseBOMOnClose = bInCloseBOMOnClose;
            this.InitializeComponent();
            // Mono's grid makes its columns again when its handle is made, so the handle comes first.
            IntPtr hGrid = this.dgDocuments.Handle;
            this.dgDocuments.DataSource = this.dtDocumentList;
            // Fills the table and sets the sorting and read-only flags before the first layout
            // pass.
            this.LoadDataFields();
            this.ResizeWindow();
        }

        /// <summary>
        /// Rebuilds the table schema, then reloads the settings and the BOM rows. The column
        /// positions are 0 Item, 1 Level, 2 Qty, 3 Upload, 4 Results, 5 Part Number, 6 File, 7
        /// Title, 8 Type, 9 Vault, 10 Version, 11 DocType, 12 ItemID, 13 RevID and 14 UID.
        /// Inserting a column here shifts every hard-coded index below, in ResetSorting and in
        /// OnStartUpload.
        /// </summary>
        public void LoadDataFields()
        {
            this.dtDocumentList.Rows.Clear();
            this.dtDocumentList.Columns.Clear();
            this.dtDocumentList.Columns.Add("Item", typeof(int));
            this.dtDocumentList.Columns.Add("Level", typeof(int));
            this.dtDocumentList.Columns.Add("Qty", typeof(int));
            // Column 3 is the only typed bool, so the grid shows it as the checkbox that
            // OnStartUpload reads.
            this.dtDocumentList.Columns.Add("Upload", typeof(bool));
            this.dtDocumentList.Columns.Add("Results");
            this.dtDocumentList.Columns.Add("Part Number");
            this.dtDocumentList.Columns.Add("File");
            this.dtDocumentList.Columns.Add("Title");
            this.dtDocumentList.Columns.Add("Type");
            this.dtDocumentList.Columns.Add("Vault");
            this.dtDocumentList.Columns.Add("Version");
            this.dtDocumentList.Columns.Add("DocType");
            this.dtDocumentList.Columns.Add("ItemID");
            this.dtDocumentList.Columns.Add("RevID");
            this.dtDocumentList.Columns.Add("UID");
            // Mono's grid makes no columns for those added to a table that is already bound
            this.dgDocuments.DataSource = null;
            this.dgDocuments.DataSource = this.dtDocumentList;
            // Hides Item, Level, Qty, Results, ItemID, RevID and UID. Results is shown again only
            // after an upload attempt.
            this.dgDocuments.Columns[0].Visible = false;
            this.dgDocuments.Columns[1].Visible = false;
            this.dgDocuments.Columns[2].Visible = false;
            this.dgDocuments.Columns[4].Visible = false;
            this.dgDocuments.Columns[12].Visible = false;
            this.dgDocuments.Columns[13].Visible = false;
            this.dgDocuments.Columns[14].Visible = false;
            this.dgDocuments.Columns[11].HeaderText = "Location";
            // LoadSettings must run before LoadCurrentBOM, because new rows copy the default type,
            // vault and DocType it sets.
            this.LoadSettings();
            this.LoadCurrentBOM();
            this.AutosizeColumns();
            this.ResetSorting();
        }

        /// <summary>
        /// Sets every column to programmatic sorting, so a header click only raises
        /// OnColumnHeaderClick and the sort is done by SortColumn. Every column except 3 (Upload)
        /// is made read-only, so the checkbox is the only cell a user can change in place.
        /// </summary>
        public void ResetSorting()
        {
            for (int index = 0; index < this.dgDocuments.ColumnCount; ++index)
            {
                this.dgDocuments.Columns[index].SortMode = DataGridViewColumnSortMode.Programmatic;
                if (index != 3)
                    this.dgDocuments.Columns[index].ReadOnly = true;
            }
        }

        /// <summary>
        /// Sorts by rewriting the rows of the bound table instead of sorting the grid. It is called
        /// again after each sort, because rebinding the rows can reset the column flags.
        /// </summary>
        public void SortColumn(string strColName, bool bSortAscending)
        {
            string sort = strColName;
            if (!bSortAscending)
                sort += " DESC";
            // DefaultView.ToTable builds the rows in sorted order, and they go back into the bound
            // table, so the grid keeps its column layout. For example, "Title" with descending
            // order gives the sort string "Title DESC".
            DataTable table = this.dtDocumentList.Copy();
            table.DefaultView.Sort = sort;
            this.dtDocumentList.Clear();
            this.dtDocumentList.Merge(table.DefaultView.ToTable());
            this.ResetSorting();
        }

        // A header click sorts by that column, descending when the same column is clicked again
        private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The brackets let names that contain spaces, such as Part Number, work in a DataView
            // sort expression. Example of three clicks on File: first ascending and
            // strSortedColumn becomes "[File]", second descending and it is cleared, third
            // ascending again.
            string strColName = "[" + this.dgDocuments.Columns[e.ColumnIndex].DataPropertyName + "]";
            this.SortColumn(strColName, this.strSortedColumn != strColName);
            this.strSortedColumn = (this.strSortedColumn != strColName) ? strColName : "";
        }

        public void AutosizeColumns()
        {
            this.dgDocuments.AutoResizeColumns();
        }

        /// <summary>
        /// Reads five user options by parallel key and default lists. The returned list follows the
        /// order the keys were added: 0 type, 1 DocType, 2 vault, 3 import target and 4 upload
        /// folder.
        /// </summary>
        public void LoadSettings()
        {
            string strSection = "DocumentCheckIn";
            ArrayList alSettings1 = new ArrayList();
            ArrayList alSettings2 = new ArrayList();
            alSettings1.Add("DefaultDocumentType");
            alSettings2.Add("");
            alSettings1.Add("DefaultDocType");
            alSettings2.Add("Vaulted");
            alSettings1.Add("DefaultDocVault");
            alSettings2.Add("");
            alSettings1.Add("DefaultImportObject");
            alSettings2.Add("1");
            alSettings1.Add("DocumentCheckin-UploadFolder");
            alSettings2.Add("");
            ArrayList settings = this.pBOMForm.pKitFrame.GetToolkitUserOptions("CADKit", strSection, ref alSettings1, ref alSettings2, true);
            this.strDefaultType = settings[0].ToString();
            this.strDefaultDocType = settings[1].ToString();
            this.strDefaultVault = settings[2].ToString();
            this.strUploadFolder = settings[4].ToString().Trim();
            this.cbImportObject.Items.Clear();
            this.cbImportObject.Items.Add("Import to Items Directly");
            this.cbImportObject.Items.Add("Import to Change/ECO");
            // A stored import target of "1" selects the Change/ECO entry; any other value selects
            // direct import.
            int num = 0;
            if (settings[3].ToString() == "1")
                num = 1;
            this.cbImportObject.SelectedIndex = num;
            this.ImportObjectChanged();
            // The item texts below are matched, lowercased, in UpdateNextVersionField,
            // GetNextItemFileVersion and OnStartUpload, so renaming one changes which match key is
            // sent. Selecting index 0 raises OnMatchFieldChanged while the table has no rows yet,
            // so the versions are filled in later by LoadCurrentBOM.
            this.cbMatchField.Items.Clear();
            this.cbMatchField.Items.Add("File/File Name");
            this.cbMatchField.Items.Add("Title");
            this.cbMatchField.Items.Add("Type");
            this.cbMatchField.Items.Add("Vault");
            this.cbMatchField.Items.Add("Do not match/Add as new");
            this.cbMatchField.SelectedIndex = 0;
            if (this.strUploadFolder.Length < 1)
                MessageBox.Show("File upload path is not defined. CADKit will not be able to upload documents without this setting.\r\n\r\nCheck the Options setting (Document Check-in page)", "CADKit");
        }

        /// <summary>
        /// Each BOM row can give up to two document rows: one for its own part file and one for its
        /// parent's file. Rows with an empty file are skipped. The key joins part number and file
        /// with a separator, so a pair that has already been seen adds nothing. For example, two
        /// BOM rows under the same parent P with file F add that parent only once.
        /// </summary>
        public void LoadCurrentBOM()
        {
            Cursor.Current = Cursors.WaitCursor;
            this.nUID = 0;
            this.dtDocumentList.Rows.Clear();
            ArrayList alKeys = new ArrayList();
            foreach (DataRow row in this.pBOMForm.dtCurrentBOM.Rows)
            {
                string strPartFile = row["Part File"].ToString();
                string strPartNumber = row["Part Number"].ToString();
                // FindInStringArrayList returns -1 when the key is not yet in alKeys.
                if (strPartFile.Length > 0 && this.pBOMForm.pKitFrame.FindInStringArrayList(strPartNumber + "~~!!~~" + strPartFile, ref alKeys) == -1)
                {
                    alKeys.Add(strPartNumber + "~~!!~~" + strPartFile);
                    DataRow partRow = this.dtDocumentList.NewRow();
                    partRow["Upload"] = true;
                    partRow["Item"] = row["Item"];
                    partRow["Level"] = row["Level"];
                    partRow["Qty"] = row["Qty"];
                    partRow["Part Number"] = row["Part Number"];
                    partRow["File"] = strPartFile;
                    partRow["Title"] = this.pBOMForm.pKitFrame.GetFileName(strPartFile, false);
                    partRow["Type"] = this.strDefaultType;
                    partRow["Vault"] = this.strDefaultVault;
                    partRow["Version"] = "";
                    partRow["DocType"] = this.strDefaultDocType;
                    partRow["ItemID"] = row["ItemID"];
                    partRow["RevID"] = row["RevID"];
                    partRow["UID"] = this.nUID.ToString();
                    ++this.nUID;
                    this.dtDocumentList.Rows.Add(partRow);
                }
                string strParentFile = row["Parent Part File"].ToString();
                string strParent = row["Parent"].ToString();
                if (strParentFile.Length > 0 && this.pBOMForm.pKitFrame.FindInStringArrayList(strParent + "~~!!~~" + strParentFile, ref alKeys) == -1)
                {
                    alKeys.Add(strParent + "~~!!~~" + strParentFile);
                    DataRow parentRow = this.dtDocumentList.NewRow();
                    parentRow["Upload"] = true;
                    // The parent row takes its Item, Level, Qty, ItemID and RevID from the same
                    // BOM row as the child.
                    parentRow["Item"] = row["Item"];
                    parentRow["Level"] = row["Level"];
                    parentRow["Qty"] = row["Qty"];
                    parentRow["Part Number"] = row["Parent"];
                    parentRow["File"] = strParentFile;
                    parentRow["Title"] = this.pBOMForm.pKitFrame.GetFileName(strParentFile, false);
                    parentRow["Type"] = this.strDefaultType;
                    parentRow["Vault"] = this.strDefaultVault;
                    parentRow["Version"] = "";
                    parentRow["DocType"] = this.strDefaultDocType;
                    parentRow["ItemID"] = row["ItemID"];
                    parentRow["RevID"] = row["RevID"];
                    parentRow["UID"] = this.nUID.ToString();
                    ++this.nUID;
                    this.dtDocumentList.Rows.Add(parentRow);
                }
            }
            Cursor.Current = Cursors.Default;
            this.CheckForUploadEnable();
            // Requests the next version for every vaulted row under the current match field.
            this.MatchFieldChanged();
        }

        /// <summary>
        /// The upload button is enabled only while the table holds at least one row.
        /// </summary>
        public void CheckForUploadEnable()
        {
            this.btnUpload.Enabled = false;
            if (this.dtDocumentList.Rows.Count <= 0)
                return;
            this.btnUpload.Enabled = true;
        }

        private void OnFormResize(object sender, EventArgs e)
        {
            this.ResizeWindow();
        }

        /// <summary>
        /// The grid fills the width and the space below its top edge. At the designed client height
        /// of 432 and a top of 82, the height becomes 350. When 2 pixels or fewer remain, for
        /// example while the form is minimized, the height is left as it is, which avoids a zero or
        /// negative size.
        /// </summary>
        public void ResizeWindow()
        {
            this.dgDocuments.Width = this.ClientSize.Width;
            if (this.ClientSize.Height - this.dgDocuments.Top <= 2)
                return;
            this.dgDocuments.Height = this.ClientSize.Height - this.dgDocuments.Top;
        }

        private void OnCheckAllDocs(object sender, EventArgs e)
        {
            this.CheckAllDocuments(true);
        }

        private void OnUncheckAllDocs(object sender, EventArgs e)
        {
            this.CheckAllDocuments(false);
        }

        /// <summary>
        /// Writes straight to the Upload column of every table row, including rows the user has not
        /// scrolled to.
        /// </summary>
        public void CheckAllDocuments(bool bInclude)
        {
            foreach (DataRow row in this.dtDocumentList.Rows)
                row["Upload"] = bInclude;
        }

        private void OnImportObjectChanged(object sender, EventArgs e)
        {
            this.ImportObjectChanged();
        }

        /// <summary>
        /// The ECO number controls are shown only when index 1, Change/ECO, is selected;
        /// OnStartUpload reads the number only in that case.
        /// </summary>
        public void ImportObjectChanged()
        {
            bool visible = false;
            if (this.cbImportObject.SelectedIndex == 1)
                visible = true;
            this.lblECONumber.Visible = visible;
            this.tbxECONumber.Visible = visible;
            this.btnECONumber.Visible = visible;
        }

        private void OnMatchFieldChanged(object sender, EventArgs e)
        {
            this.MatchFieldChanged();
        }

        /// <summary>
        /// Changing the match key can change what the service treats as an existing document, so
        /// every row's version is requested again.
        /// </summary>
        public void MatchFieldChanged()
        {
            this.UpdateNextVersionField(-1);
        }

        private void OnEditSelected(object sender, EventArgs e)
        {
            this.EditSelected();
        }

        private void OnFileListDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.EditSelected();
        }

        /// <summary>
        /// Collects the UID of each selected row and opens the properties dialog in mode 1 with the
        /// field values of the last row visited. With more than one row the file shows a
        /// placeholder. On OK, only Type, Vault, Version and DocType are written back, to every
        /// collected UID; part number, file and title stay as they were.
        /// </summary>
        public void EditSelected()
        {
            ArrayList alUIDs = new ArrayList();
            string strPartNumber = "";
            string strFileURL = "";
            string strTitle = "";
            string strType = "";
            string strVault = "";
            string strVersion = "";
            bool bIsVaulted = true;
            if (this.dgDocuments.SelectedRows.Count < 1)
                return;
            try
            {
                foreach (DataGridViewRow selectedRow in this.dgDocuments.SelectedRows)
                {
                    DataRow row = ((DataRowView)selectedRow.DataBoundItem).Row;
                    if (row != null)
                    {
                        alUIDs.Add(row["UID"].ToString());
                        strPartNumber = row["Part Number"].ToString();
                        strFileURL = row["File"].ToString();
                        strTitle = row["Title"].ToString();
                        strType = row["Type"].ToString();
                        strVault = row["Vault"].ToString();
                        strVersion = row["Version"].ToString();
                        bIsVaulted = true;
                        // Only the exact text "linked", in any case, counts as not vaulted; any
                        // other DocType is treated as vaulted.
                        if (row["DocType"].ToString().ToLower() == "linked")
                            bIsVaulted = false;
                    }
                }
                if (alUIDs.Count > 1)
                    strFileURL = "[Multiple Files]";
                using (DocumentProps documentProps = new DocumentProps(this, 1, strPartNumber, strFileURL, strTitle, strType, strVault, strVersion, bIsVaulted))
                {
                    if (documentProps.ShowDialog() != DialogResult.OK)
                        return;
                    this.EditDocuments(ref alUIDs, documentProps.strType, documentProps.strVault, documentProps.strVersion, documentProps.bIsVaulted);
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
        }

        /// <summary>
        /// The dialog opens in mode 0 with the chosen file, the form's defaults and a version of
        /// "1". AddDocument then replaces that version with the one the service returns, so a
        /// version typed in the dialog is not kept.
        /// </summary>
        private void OnAddDocument(object sender, EventArgs e)
        {
            string str = "All Files (*.*)|*.*";
            string fileName;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = str;
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                fileName = openFileDialog.FileName;
            }
            bool bIsVaulted = true;
            if (this.strDefaultDocType.ToLower() == "linked")
                bIsVaulted = false;
            using (DocumentProps documentProps = new DocumentProps(this, 0, "", fileName, "", this.strDefaultType, this.strDefaultVault, "1", bIsVaulted))
            {
                if (documentProps.ShowDialog() != DialogResult.OK)
                    return;
                this.AddDocument(0, documentProps.strPartNumber, documentProps.strFileURL, documentProps.strTitle, documentProps.strType, documentProps.strVault, documentProps.strVersion, documentProps.bIsVaulted);
            }
        }

        /// <summary>
        /// Adds one row that has no BOM position: Item, Level and Qty are 0, and ItemID and RevID
        /// are empty. Mode 0 asks the service for the version first; any other mode keeps
        /// strVersion as passed.
        /// </summary>
        public void AddDocument(
          int nMode,
          string strPartNumber,
          string strFileURL,
          string strTitle,
          string strType,
          string strVault,
          string strVersion,
          bool bIsVaulted)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (nMode == 0)
                strVersion = this.GetNextItemFileVersion(strPartNumber, strFileURL, strTitle, strType, strVault);
            DataRow row = this.dtDocumentList.NewRow();
            row["Upload"] = true;
            row["Item"] = 0;
            row["Level"] = 0;
            row["Qty"] = 0;
            row["Part Number"] = strPartNumber;
            row["File"] = strFileURL;
            row["Title"] = strTitle;
            row["Type"] = strType;
            row["Vault"] = strVault;
            row["Version"] = strVersion;
            row["DocType"] = "Vaulted";
            if (!bIsVaulted)
                row["DocType"] = "Linked";
            row["ItemID"] = "";
            row["RevID"] = "";
            row["UID"] = this.nUID.ToString();
            ++this.nUID;
            this.dtDocumentList.Rows.Add(row);
            Cursor.Current = Cursors.Default;
            this.CheckForUploadEnable();
        }

        /// <summary>
        /// Updates every row whose UID is in alUIDs. The list itself is not changed. A UID that
        /// matches no row is ignored.
        /// </summary>
        public void EditDocuments(
          ref ArrayList alUIDs,
          string strType,
          string strVault,
          string strVersion,
          bool bIsVaulted)
        {
            Cursor.Current = Cursors.WaitCursor;
            foreach (DataRow row in this.dtDocumentList.Rows)
            {
                if (this.pBOMForm.pKitFrame.FindInStringArrayList(row["UID"].ToString(), ref alUIDs) > -1)
                {
                    row["Type"] = strType;
                    row["Vault"] = strVault;
                    row["Version"] = strVersion;
                    row["DocType"] = "Vaulted";
                    if (!bIsVaulted)
                        row["DocType"] = "Linked";
                }
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Maps the selected match text to a key: "file" by default, "title", "type" or "vault",
        /// and an empty key for "Do not match/Add as new". It then calls the service once for each
        /// vaulted row. Linked rows get an empty version. Every row's Version is overwritten,
        /// including values set in the edit dialog. A service failure stops the loop, so rows
        /// already processed keep their new versions and the rest keep their old ones.
        /// </summary>
        public void UpdateNextVersionField(int nRowIndex)
        {
            try
            {
                string strUserID = this.pBOMForm.pKitFrame.strUserID;
                string strMatchOn = "file";
                if (this.cbMatchField.SelectedItem != null)
                {
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "title")
                        strMatchOn = "title";
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "type")
                        strMatchOn = "type";
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "vault")
                        strMatchOn = "vault";
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower().Contains("do not match"))
                        strMatchOn = "";
                }
                SystemServicesSoapClient soapClient = new SystemServicesSoapClient();
                foreach (DataRow row in this.dtDocumentList.Rows)
                {
                    string strBOMPartNumber = "";
                    string strFileURL = "";
                    string strTitle = "";
                    string strType = "";
                    string strVault = "";
                    string strVersion = "";
                    if (row["DocType"].ToString().ToLower() == "vaulted")
                    {
                        if (row["Part Number"] != DBNull.Value)
                            strBOMPartNumber = row["Part Number"].ToString();
                        if (row["File"] != DBNull.Value)
                            strFileURL = row["File"].ToString();
                        strTitle = row["Title"].ToString();
                        strType = row["Type"].ToString();
                        strVault = row["Vault"].ToString();
                        strVersion = soapClient.GetItemDocumentNextVersion(strBOMPartNumber, strFileURL, strTitle, strType, strVault, strMatchOn, strUserID);
                    }
                    // Runs for both branches, so a row switched to Linked has its version cleared.
                    row["Version"] = strVersion;
                }
                soapClient.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\nCheck the Options setting for the correct Valbeno Services URL (General page)", "CADKit");
            }
        }

        /// <summary>
        /// Asks the service for one document's next version under the current match key. If the
        /// call throws, the message is shown and "1" is returned.
        /// </summary>
        public string GetNextItemFileVersion(
          string strPartNumber,
          string strFileURL,
          string strTitle,
          string strType,
          string strVault)
        {
            string itemDocumentNextVersion = "1";
            try
            {
                string strUserID = this.pBOMForm.pKitFrame.strUserID;
                string strMatchOn = "file";
                if (this.cbMatchField.SelectedItem != null)
                {
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "title")
                        strMatchOn = "title";
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "type")
                        strMatchOn = "type";
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "vault")
                        strMatchOn = "vault";
                    if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower().Contains("do not match"))
                        strMatchOn = "";
                }
                itemDocumentNextVersion = new SystemServicesSoapClient().GetItemDocumentNextVersion(strPartNumber, strFileURL, strTitle, strType, strVault, strMatchOn, strUserID);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n\r\nCheck the Options setting for the correct Valbeno Services URL (General page)", "CADKit");
            }
            return itemDocumentNextVersion;
        }

        private void OnBrowseECO(object sender, EventArgs e)
        {
            // Mode 2 of the picker dialog; on OK, its chosen part number becomes the ECO number.
            OpenValbenoBOM openValbenoBom = new OpenValbenoBOM(this.pBOMForm, 2);
            if (openValbenoBom.ShowDialog() != DialogResult.OK)
                return;
            this.tbxECONumber.Text = openValbenoBom.strPartNumber;
        }

        /// <summary>
        /// Checks the upload folder and, in Change/ECO mode, the ECO number, then processes the
        /// checked rows in grid order. Each file is copied into the folder under its own name and
        /// sent with "[next]" and the match key. The outcome goes into that row's Results cell.
        /// Only files whose result does not contain "error:" count as accepted.
        /// </summary>
        private void OnStartUpload(object sender, EventArgs e)
        {
            if (this.strUploadFolder.Length < 1)
            {
                string strAddinName = "DocumentCheckIn";
                // The folder may have been set in Options since the form opened, so it is read
                // again before the upload gives up.
                this.strUploadFolder = this.pBOMForm.pKitFrame.GetToolkitUserOption("CADKit", strAddinName, "DocumentCheckin-UploadFolder", "", true);
            }
            if (this.strUploadFolder.Length < 1)
            {
                MessageBox.Show("File upload path is not defined. CADKit will not be able to upload documents without this setting.\r\n\r\nCheck the Options setting (Document Check-in page)", "CADKit");
            }
            else
            {
                // Ensures a trailing separator before file names are appended, so "C:\Up" becomes
                // "C:\Up\".
                if (this.strUploadFolder[this.strUploadFolder.Length - 1] != '\\')
                    this.strUploadFolder += "\\";
                try
                {
                    string strMessage = "";
                    SystemServicesSoapClient soapClient = new SystemServicesSoapClient();
                    string strECONumber = "";
                    string strChangeItemID = "";
                    if (this.cbImportObject.SelectedIndex == 1)
                    {
                        strECONumber = this.tbxECONumber.Text.Trim();
                        if (strECONumber.Length < 1)
                        {
                            strMessage = "Change/ECO number is not specified.";
                        }
                        else
                        {
                            // An empty ID means the ECO number was not found. A non-empty ID is
                            // kept and later selects the change page to open.
                            strChangeItemID = this.pBOMForm.pKitFrame.GetChangeItemID(strECONumber);
                            if (strChangeItemID.Length < 1)
                                strMessage = "Specified Change/ECO number was not found.";
                        }
                    }
                    string strUserID = this.pBOMForm.pKitFrame.strUserID;
                    string strMatchOn = "file";
                    ArrayList alFiles = new ArrayList();
                    int nErrors = 0;
                    // A message from the ECO checks skips every row, so no file is copied or sent.
                    if (strMessage.Length < 1)
                    {
                        if (this.cbMatchField.SelectedItem != null)
                        {
                            if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "title")
                                strMatchOn = "title";
                            if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "type")
                                strMatchOn = "type";
                            if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower() == "vault")
                                strMatchOn = "vault";
                            if (this.cbMatchField.Items[this.cbMatchField.SelectedIndex].ToString().ToLower().Contains("do not match"))
                                strMatchOn = "";
                        }
                        foreach (DataGridViewRow gridRow in this.dgDocuments.Rows)
                        {
                            DataRow row = ((DataRowView)gridRow.DataBoundItem).Row;
                            DataGridViewCheckBoxCell cell = (DataGridViewCheckBoxCell)gridRow.Cells[3];
                            // EditedFormattedValue includes a checkbox the user is still editing,
                            // which the bound Upload value may not show yet.
                            if (row != null && (bool)cell.EditedFormattedValue)
                            {
                                string strPartNumber = (string)row["Part Number"];
                                string strFileURL = (string)row["File"];
                                string strTitle = (string)row["Title"];
                                string strType = (string)row["Type"];
                                string strVault = (string)row["Vault"];
                                string strVersion = (string)row["Version"];
                                int nIsVaulted = 1;
                                if (row["DocType"].ToString().ToLower() == "linked")
                                    nIsVaulted = 0;
                                string strFileName = this.pBOMForm.pKitFrame.GetFileName(strFileURL, true);
                                string strUploadFile = this.strUploadFolder + strFileName;
                                string strResult = "";
                                try
                                {
                                    // File.Copy without overwrite throws when the target exists,
                                    // so a copy left from an earlier run is removed first.
                                    if (File.Exists(strUploadFile))
                                        File.Delete(strUploadFile);
                                    File.Copy(strFileURL, strUploadFile);
                                    strResult = soapClient.UpdateItemDocument(strECONumber, strPartNumber, "[next]", nIsVaulted, strUploadFile, strTitle, strType, strVault, strVersion, "", "", strMatchOn, strUserID, "Valbeno CADKit");
                                    if (!strResult.ToLower().Contains("error:"))
                                        alFiles.Add(strUploadFile);
                                    if (strResult.Length < 1)
                                        strResult = "File uploaded";
                                }
                                catch (Exception ex)
                                {
                                    ++nErrors;
                                    // A copy or service exception marks only this row, and the
                                    // loop goes on with the next one.
                                    strResult = "Error: " + ex.Message;
                                }
                                row["Results"] = strResult;
                            }
                            else if (row != null)
                                row["Results"] = "File not selected for upload";
                        }
                    }
                    // Shows the Upload and Results columns so each row's outcome is visible,
                    // including on failure.
                    this.dgDocuments.Columns[3].Visible = true;
                    this.dgDocuments.Columns[4].Visible = true;
                    // A failed ECO check above keeps its own message. At least one accepted file
                    // is needed to reach the success branch, even if other rows failed.
                    if (alFiles.Count < 1 && strMessage.Length < 1)
                        strMessage = "No documents uploaded";
                    if (strMessage.Length > 0)
                    {
                        MessageBox.Show(strMessage, "CADKit");
                    }
                    else
                    {
                        // After a successful run, upload is disabled and the checkboxes are
                        // hidden. The accepted copies are removed from the folder, and any failure
                        // to delete one is ignored. Copies of rejected files stay in the folder.
                        this.btnUpload.Enabled = false;
                        this.dgDocuments.Columns[3].Visible = false;
                        foreach (string fileName in alFiles)
                        {
                            try
                            {
                                if (File.Exists(fileName))
                                    File.Delete(fileName);
                            }
                            catch
                            {
                            }
                        }
                        string strServerURL = (string)CADKit.Properties.Settings.Default["ValbenoServerURL"];
                        // With no server address configured, the method ends without offering to
                        // open the web desktop.
                        if (strServerURL.Length <= 0)
                            return;
                        if (strServerURL[strServerURL.Length - 1] != '/')
                            strServerURL += "/";
                        // With a change ID, the change page for that ID is opened; otherwise the
                        // desktop default page under the same base address.
                        string strLaunchURL = strChangeItemID.Length <= 0 ? strServerURL + "Apps/Desktop/Default.aspx" : strServerURL + "Apps/Desktop/Change/Changes.aspx?id=" + strChangeItemID;
                        if (MessageBox.Show("Doucuments have been uploaded to Valbeno.\n\nWould you like to launch Desktop now?", "CADKit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return;
                        this.pBOMForm.pKitFrame.LaunchFile(strLaunchURL);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n\r\nCheck the Options setting for the correct Valbeno Services URL (General page)", "CADKit");
                }
            }
        }

        private void OnClose(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        public void CloseForm()
        {
            this.Close();
        }

        /// <summary>
        /// Does not close the BOM form; it only activates pKitFrame, and only when bCloseBOMOnClose
        /// is set.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            if (!this.bCloseBOMOnClose)
                return;
            this.pBOMForm.pKitFrame.Activate();
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The grid is placed at top 82, which
        /// ResizeWindow keeps. Upload, check, edit, add and close go through the toolbar buttons,
        /// double-click edits, and header clicks sort. Both combo boxes raise their change handlers
        /// whenever the selected index changes, including when it is set in code.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnUpload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnCheckAll = new System.Windows.Forms.ToolStripButton();
            this.btnUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnClose = new System.Windows.Forms.ToolStripButton();
            this.dgDocuments = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cbImportObject = new System.Windows.Forms.ComboBox();
            this.lblECONumber = new System.Windows.Forms.Label();
            this.tbxECONumber = new System.Windows.Forms.TextBox();
            this.btnECONumber = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbMatchField = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocuments)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUpload,
            this.toolStripSeparator1,
            this.btnCheckAll,
            this.btnUncheckAll,
            this.toolStripSeparator2,
            this.btnEdit,
            this.btnAdd,
            this.toolStripSeparator3,
            this.btnClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(659, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnUpload
            // 
            this.btnUpload.Image = global::CADKit.Properties.Resources.dtvaultchecked;
            this.btnUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(65, 22);
            this.btnUpload.Text = "Upload";
            this.btnUpload.ToolTipText = "Upload documents to Valbeno";
            this.btnUpload.Click += new System.EventHandler(this.OnStartUpload);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnCheckAll
            // 
            this.btnCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCheckAll.Image = global::CADKit.Properties.Resources.checkall;
            this.btnCheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCheckAll.Name = "btnCheckAll";
            this.btnCheckAll.Size = new System.Drawing.Size(23, 22);
            this.btnCheckAll.Text = "Check All";
            this.btnCheckAll.ToolTipText = "Check/Upload All Documents";
            this.btnCheckAll.Click += new System.EventHandler(this.OnCheckAllDocs);
            // 
            // btnUncheckAll
            // 
            this.btnUncheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUncheckAll.Image = global::CADKit.Properties.Resources.uncheckall;
            this.btnUncheckAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUncheckAll.Name = "btnUncheckAll";
            this.btnUncheckAll.Size = new System.Drawing.Size(23, 22);
            this.btnUncheckAll.Text = "Uncheck All";
            this.btnUncheckAll.ToolTipText = "Uncheck/Ignore All Documents";
            this.btnUncheckAll.Click += new System.EventHandler(this.OnUncheckAllDocs);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // btnEdit
            // 
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Image = global::CADKit.Properties.Resources.edit;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(23, 22);
            this.btnEdit.Text = "Edit";
            this.btnEdit.ToolTipText = "Edit Selected";
            this.btnEdit.Click += new System.EventHandler(this.OnEditSelected);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = global::CADKit.Properties.Resources.add;
            this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(23, 22);
            this.btnAdd.Text = "Add";
            this.btnAdd.ToolTipText = "Add Document";
            this.btnAdd.Click += new System.EventHandler(this.OnAddDocument);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // btnClose
            // 
            this.btnClose.Image = global::CADKit.Properties.Resources.close;
            this.btnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 22);
            this.btnClose.Text = "Close";
            this.btnClose.ToolTipText = "Close/Cancel Upload";
            this.btnClose.Click += new System.EventHandler(this.OnClose);
            // 
            // dgDocuments
            // 
            this.dgDocuments.AllowUserToAddRows = false;
            this.dgDocuments.AllowUserToDeleteRows = false;
            this.dgDocuments.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgDocuments.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgDocuments.ColumnHeadersHeight = 25;
            this.dgDocuments.Location = new System.Drawing.Point(0, 82);
            this.dgDocuments.Name = "dgDocuments";
            this.dgDocuments.RowHeadersVisible = false;
            this.dgDocuments.RowHeadersWidth = 25;
            this.dgDocuments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDocuments.Size = new System.Drawing.Size(659, 346);
            this.dgDocuments.TabIndex = 8;
            this.dgDocuments.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnFileListDoubleClick);
            this.dgDocuments.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnColumnHeaderClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Import to:";
            // 
            // cbImportObject
            // 
            this.cbImportObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbImportObject.FormattingEnabled = true;
            this.cbImportObject.Location = new System.Drawing.Point(70, 28);
            this.cbImportObject.Name = "cbImportObject";
            this.cbImportObject.Size = new System.Drawing.Size(150, 21);
            this.cbImportObject.TabIndex = 2;
            this.cbImportObject.SelectedIndexChanged += new System.EventHandler(this.OnImportObjectChanged);
            // 
            // lblECONumber
            // 
            this.lblECONumber.AutoSize = true;
            this.lblECONumber.Location = new System.Drawing.Point(226, 31);
            this.lblECONumber.Name = "lblECONumber";
            this.lblECONumber.Size = new System.Drawing.Size(114, 13);
            this.lblECONumber.TabIndex = 3;
            this.lblECONumber.Text = "Change/ECO Number:";
            // 
            // tbxECONumber
            // 
            this.tbxECONumber.Location = new System.Drawing.Point(346, 28);
            this.tbxECONumber.Name = "tbxECONumber";
            this.tbxECONumber.Size = new System.Drawing.Size(142, 20);
            this.tbxECONumber.TabIndex = 4;
            // 
            // btnECONumber
            // 
            this.btnECONumber.Location = new System.Drawing.Point(494, 26);
            this.btnECONumber.Name = "btnECONumber";
            this.btnECONumber.Size = new System.Drawing.Size(25, 23);
            this.btnECONumber.TabIndex = 5;
            this.btnECONumber.Text = "...";
            this.btnECONumber.UseVisualStyleBackColor = true;
            this.btnECONumber.Click += new System.EventHandler(this.OnBrowseECO);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Match on document field:";
            // 
            // cbMatchField
            // 
            this.cbMatchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMatchField.FormattingEnabled = true;
            this.cbMatchField.Location = new System.Drawing.Point(146, 55);
            this.cbMatchField.Name = "cbMatchField";
            this.cbMatchField.Size = new System.Drawing.Size(150, 21);
            this.cbMatchField.TabIndex = 7;
            this.cbMatchField.SelectedIndexChanged += new System.EventHandler(this.OnMatchFieldChanged);
            // 
            // DocumentCheckin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(659, 432);
            this.Controls.Add(this.btnECONumber);
            this.Controls.Add(this.tbxECONumber);
            this.Controls.Add(this.cbMatchField);
            this.Controls.Add(this.cbImportObject);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblECONumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgDocuments);
            this.Controls.Add(this.toolStrip1);
            this.Name = "DocumentCheckin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Document Check-in";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Resize += new System.EventHandler(this.OnFormResize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocuments)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
