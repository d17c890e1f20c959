/*
 * Logs the user in, runs the database lookups and keeps the per-user toolkit options file for the
 * frame's child forms. LogIn loops through CheckLogin, which stores the credentials in fields that
 * strDBConnectString reads on each query, so every lookup opens its own connection with the last
 * login tried. GetSQLValue and GetDataTable are the two query paths; most public lookups wrap them
 * and turn an error into a message box and "". Options, field sets, filters and ignore lists share
 * one XML file. Every getter reloads it, and every setter reloads, edits and rewrites it whole,
 * with rows keyed by their leading columns.
 */
#region Using directives

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CADKit.CommonDlgs;
using CADKit.Prefs;
using CADKit.Properties;

#endregion

namespace CADKit {
    /// <summary>
    /// MDI main frame of CADKit. It logs the user in, opens the default form, hosts the Home Page,
    /// the adapters and the BOM window, and gives them the shared lookups, helpers and the
    /// toolkit user options.
    /// </summary>
    public partial class CADKitFrame : Form {
        public string strUserID = "";           // Valbeno user ID of the logged in user ("-3" is public)
        private string strLoginUser = "";       // login used for the database connection
        private string strLoginPwd = "";
        // toolkit user options, PADS fields, filters and ignore lists of this user
        public string strToolkitFile = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CADKit"), "CADKitToolkit.xml");

        private HomePage frmHomePage;

        /// <summary>
        /// The saved login is read here so that the AutoLogin path and strDBConnectString can use
        /// it before anyone is asked; the settings indexer returns the password already decrypted.
        /// </summary>
        public CADKitFrame() {
            InitializeComponent();
            strLoginUser = (string)Settings.Default["LoginUser"];
            strLoginPwd = (string)Settings.Default["LoginPwd"];
        }

        /// <summary>
        /// Built again on each read from the server and database settings plus the current login,
        /// so a CheckLogin call changes the target of every later query.
        /// </summary>
        public string strDBConnectString {
            get {
                return "Data Source=" + (string)Settings.Default["ValbenoServer"] + ";Initial Catalog=" + (string)Settings.Default["ValbenoDatabase"]
                    + ";User ID=" + strLoginUser + ";Password=" + strLoginPwd;
            }
        }

        //***********************************************************
        // Login
        //***********************************************************
        /// <summary>
        /// With AutoLogin on the saved login is tried first; otherwise, and after a refused login,
        /// the name and password are asked for. Returns false when the user cancels.
        /// </summary>
        public bool LogIn() {
            // Starts from the saved login, so the name prompt is prefilled and AutoLogin can try
            // it unchanged.
            string strLogin = strLoginUser;
            string strPwd = strLoginPwd;
            // Any AutoLogin value other than "1" or "true" (in any case) means asking straight
            // away.
            string strAutoLogin = ((string)Settings.Default["AutoLogin"]).ToLower();
            bool bAsk = !(strAutoLogin == "1" || strAutoLogin == "true");
            // Loops until a login is accepted or a prompt is cancelled. After each refusal bAsk is
            // forced on, so a refused saved login is tried only once.
            while (true) {
                if (bAsk) {
                    InputFormText dlgLogin = new InputFormText("CADKit Login", "Login name:", strLogin, false, true);
                    if (dlgLogin.ShowDialog() != DialogResult.OK) {
                        return false;
                    }
                    strLogin = dlgLogin.strNewValue;
                    // The password prompt starts blank; the saved password is used only on the
                    // first automatic try.
                    dlgLogin = new InputFormText("CADKit Login", "Password for " + strLogin + ":", "", true, false);
                    ((TextBox)dlgLogin.Controls["tbxValue"]).PasswordChar = '*';
                    if (dlgLogin.ShowDialog() != DialogResult.OK) {
                        return false;
                    }
                    strPwd = dlgLogin.strNewValue;
                }
                string strMessage = CheckLogin(strLogin, strPwd);
                if (strMessage.Length < 1) {
                    return true;
                }
                MessageBox.Show(strMessage, "CADKit");
                bAsk = true;
            }
        }

        /// <summary>
        /// Connects with the login and looks the user up by login name. Returns "" when the user is
        /// known (strUserID is then set), else the message to show.
        /// </summary>
        public string CheckLogin(string strLogin, string strPwd) {
            // The credentials are stored before the query because GetSQLValue connects through
            // strDBConnectString. They stay set even when the login is refused.
            strLoginUser = strLogin;
            strLoginPwd = strPwd;
            try {
                // A connection or query error, such as a refused password, lands in the catch. A
                // query that succeeds but finds no matching login returns "" and gets the
                // not-a-user message.
                strUserID = GetSQLValue("SELECT ID FROM UserProfile WHERE LoginName=@Login", "@Login", strLogin);
            } catch (Exception excp) {
                strUserID = "";
                return "Login failed: " + excp.Message;
            }
            if (strUserID.Length < 1) {
                return "User " + strLogin + " is not a Valbeno user.";
            }
            return "";
        }

        //***********************************************************
        // Forms
        //***********************************************************
        private void OnFrameLoad(object sender, EventArgs e) {
            // DefaultAdapter "1", "2" and "3" open the matching adapter form; any other value,
            // empty included, shows the Home Page.
            string strDefault = (string)Settings.Default["DefaultAdapter"];
            if (strDefault == "1") {
                GetLogicForm(true);
            } else if (strDefault == "2") {
                GetSolidWorksForm(true);
            } else if (strDefault == "3") {
                GetSolidEdgeForm(true);
            } else {
                ShowHomePage();
            }
        }

        /// <summary>
        /// Shows a child form, inside the frame when bMdi is set, maximized when MaximizeForms
        /// says so.
        /// </summary>
        private void ShowChildForm(Form frmChild, bool bMdi) {
            // MdiParent is set before Show so that the form opens inside the frame. A non-MDI
            // child stays a top-level window and is not maximized here.
            if (bMdi) {
                frmChild.MdiParent = this;
                string strMaximize = ((string)Settings.Default["MaximizeForms"]).ToLower();
                if (strMaximize == "1" || strMaximize == "true") {
                    frmChild.WindowState = FormWindowState.Maximized;
                }
            }
            frmChild.Show();
            frmChild.Activate();
        }

        public HomePage ShowHomePage() {
            // Recreated once disposed, because a closed form is disposed and can't be shown again.
            if (frmHomePage == null || frmHomePage.IsDisposed) {
                frmHomePage = new HomePage(this);
            }
            ShowChildForm(frmHomePage, true);
            return frmHomePage;
        }

        public void ShowPreferences(int nPageIndex) {
            // Shown modally over the frame; the Options menu passes 0 as the page index.
            Preferences dlgPrefs = new Preferences(this, nPageIndex);
            dlgPrefs.ShowDialog(this);
        }

        public void Exit() {
            Close();
        }

        private void OnHomePage_Menu(object sender, EventArgs e) {
            ShowHomePage();
        }
        private void OnPADS_Menu(object sender, EventArgs e) {
            GetLogicForm(true);
        }
        private void OnSolidWorks_Menu(object sender, EventArgs e) {
            GetSolidWorksForm(true);
        }
        private void OnSolidEdge_Menu(object sender, EventArgs e) {
            GetSolidEdgeForm(true);
        }
        private void OnOptions_Menu(object sender, EventArgs e) {
            ShowPreferences(0);
        }
        private void OnCascade_Menu(object sender, EventArgs e) {
            LayoutMdi(MdiLayout.Cascade);
        }
        private void OnExit_Menu(object sender, EventArgs e) {
            Exit();
        }

        /********************************************************************************/
        // Valbeno lookups
        /********************************************************************************/
        /// <summary>
        /// First value of a query, "" when there is no row. astrParams holds the parameters as
        /// name, value, name, value...
        /// </summary>
        private string GetSQLValue(string strSQL, params string[] astrParams) {
            // Each call opens and disposes its own connection. The using block closes it even when
            // Open or the query throws, and the exception goes on to the caller.
            using (SqlConnection pCon = new SqlConnection(strDBConnectString)) {
                pCon.Open();
                SqlCommand pCmd = new SqlCommand(strSQL, pCon);
                // Parameters are read two at a time. A trailing name without a value is skipped by
                // the i + 1 bound, so three strings add only the first pair.
                for (int i = 0; i + 1 < astrParams.Length; i += 2) {
                    pCmd.Parameters.AddWithValue(astrParams[i], astrParams[i + 1]);
                }
                // ExecuteScalar gives the first column of the first row. Null means no row and
                // DBNull a NULL value; both return "".
                object oValue = pCmd.ExecuteScalar();
                if (oValue == null || oValue == DBNull.Value) {
                    return "";
                }
                return oValue.ToString();
            }
        }

        /// <summary>
        /// Only unexpired entries count. A missing part number and a database error both return "",
        /// the error after a message box.
        /// </summary>
        public string GetItemID(string strPartNumber) {
            try {
                return GetSQLValue("SELECT ID FROM EntryInfo WHERE Expired=0 AND PartNumber=@PartNumber", "@PartNumber", strPartNumber);
            } catch (Exception excp) {
                MessageBox.Show(excp.Message, "CADKit");
                return "";
            }
        }

        public string GetChangeItemID(string strChangeNumber) {
            try {
                return GetSQLValue("SELECT ID FROM ChangeEntry WHERE Number=@Number", "@Number", strChangeNumber);
            } catch (Exception excp) {
                MessageBox.Show(excp.Message, "CADKit");
                return "";
            }
        }

        /// <summary>
        /// ID and status of a change entry; strChangeID stays "" when the number is not found.
        /// </summary>
        public void GetChangeItemIDStatus(string strChangeNumber, ref string strChangeID, ref string strStatus) {
            // GetChangeItemID already reports its own errors. The status query runs only for a
            // found ID and, unlike that call, passes a database error on to the caller.
            strChangeID = GetChangeItemID(strChangeNumber);
            strStatus = "";
            if (strChangeID.Length > 0) {
                strStatus = GetSQLValue("SELECT Status FROM ChangeEntry WHERE ID=@ID", "@ID", strChangeID);
            }
        }

        /// <summary>
        /// Rev ID of the item's revision strRev, "" when there is none. With bCurrentIfBlank a blank
        /// strRev means the item's current revision, whose name is written back to strRev.
        /// </summary>
        public string GetRevisionID(string strItemID, ref string strRev, bool bCurrentIfBlank) {
            try {
                // With a blank strRev the current revision name is found through EntryInfo.Rev and
                // written back through the ref; e.g. "" becomes "B", and the ID of revision B is
                // returned.
                if (strRev.Length < 1 && bCurrentIfBlank) {
                    strRev = GetSQLValue("SELECT Rev.Rev FROM EntryInfo INNER JOIN Rev ON EntryInfo.Rev = Rev.ID WHERE EntryInfo.ID=@ItemID", "@ItemID", strItemID);
                }
                // A blank strRev without bCurrentIfBlank is matched literally as an empty revision
                // name.
                return GetSQLValue("SELECT ID FROM Rev WHERE EntryID=@ItemID AND Rev=@Rev", "@ItemID", strItemID, "@Rev", strRev);
            } catch (Exception excp) {
                MessageBox.Show(excp.Message, "CADKit");
                return "";
            }
        }

        /// <summary>
        /// Item ID, current revision ID and revision of a part number on an open connection.
        /// strItemID stays "" when the part is not found.
        /// </summary>
        public void GetItemVerifyData(SqlConnection pCon, string strPartNumber, ref string strItemID, ref string strRevID, ref string strCurrRev) {
            // Runs on the caller's open connection and leaves it open. The ref values are set only
            // when a row is found, so on a miss they keep whatever they held before the call.
            SqlCommand pCmd = new SqlCommand("SELECT EntryInfo.ID, Rev.ID, Rev.Rev FROM EntryInfo INNER JOIN Rev ON EntryInfo.Rev = Rev.ID WHERE EntryInfo.Expired=0 AND EntryInfo.PartNumber=@PartNumber", pCon);
            pCmd.Parameters.AddWithValue("@PartNumber", strPartNumber);
            // Only the first row is read; the join through EntryInfo.Rev yields the item's current
            // revision.
            using (SqlDataReader pReader = pCmd.ExecuteReader()) {
                if (pReader.Read()) {
                    strItemID = pReader[0].ToString();
                    strRevID = pReader[1].ToString();
                    strCurrRev = pReader[2].ToString();
                }
            }
        }

        /// <summary>
        /// Item attribute names: the columns of ParamValue other than ID, RevID and Expired.
        /// </summary>
        public ArrayList GetAvailableAttributes() {
            ArrayList alAttributes = new ArrayList();
            // WHERE 1=0 returns no rows but the full column schema, so only the column names are
            // fetched.
            foreach (DataColumn dc in GetDataTable("SELECT * FROM ParamValue WHERE 1=0").Columns) {
                string strColumn = dc.ColumnName.ToLower();
                // The test uses the lowered name, but the name is added in its original casing.
                if (strColumn != "id" && strColumn != "revid" && strColumn != "expired") {
                    alAttributes.Add(dc.ColumnName);
                }
            }
            return alAttributes;
        }

        public DataTable GetDataTable(string strSQL) {
            DataTable dtData = new DataTable();
            try {
                using (SqlConnection pCon = new SqlConnection(strDBConnectString)) {
                    // Fill opens and closes the connection itself. On an error the message is
                    // shown, and the table built so far (possibly empty) is still returned, never
                    // null.
                    new SqlDataAdapter(strSQL, pCon).Fill(dtData);
                }
            } catch (Exception excp) {
                MessageBox.Show(excp.Message, "CADKit");
            }
            return dtData;
        }

        public void OpenValbenoItemID(string strItemID) {
            string strURL = (string)Settings.Default["ValbenoServerURL"];
            // A slash is added only when missing, so a base that already ends in "/" keeps a
            // single slash; an empty setting leaves a relative path.
            if (strURL.Length > 0 && strURL[strURL.Length - 1] != '/') {
                strURL += "/";
            }
            LaunchFile(strURL + "Apps/Desktop/Item/Object.aspx?id=" + strItemID);
        }

        public void LaunchFile(string strFile) {
            try {
                // The inner catch covers only the Win32Exception of shell execute. An error of the
                // fallback, or an error of any other type, reaches the outer catch and is shown.
                try {
                    Process.Start(strFile);
                } catch (System.ComponentModel.Win32Exception) {
                    // Mono's shell execute hands no document or URL to the desktop; its opener does.
                    Process.Start("xdg-open", "\"" + strFile + "\"");
                }
            } catch (Exception excp) {
                MessageBox.Show(excp.Message, "CADKit");
            }
        }

        /********************************************************************************/
        // Helpers
        /********************************************************************************/
        public string GetDataRowData(DataRow drData, string strColumn, string strDefault) {
            // A missing column and a NULL value both give strDefault, so callers can read optional
            // columns without checking the schema.
            if (!drData.Table.Columns.Contains(strColumn) || drData[strColumn] == DBNull.Value) {
                return strDefault;
            }
            return drData[strColumn].ToString();
        }

        public string GetDataRowData(DataRow drData, int nColumn, string strDefault) {
            // An index outside the table's columns returns strDefault instead of throwing.
            if (nColumn < 0 || nColumn >= drData.Table.Columns.Count || drData[nColumn] == DBNull.Value) {
                return strDefault;
            }
            return drData[nColumn].ToString();
        }

        public string PrepareXMLString(string strData) {
            // Replaces &, <, >, " and ' with their XML entities.
            return System.Security.SecurityElement.Escape(strData);
        }

        /// <summary>
        /// Cuts the text to nMaxLength and doubles its single quotes for an SQL literal.
        /// </summary>
        public string PrepareString(string strData, int nMaxLength, int nMode) {
            // The cut comes before the quote doubling, so the result can be longer than
            // nMaxLength; e.g. "O'Brien" with nMaxLength 4 becomes "O'Br", then "O''Br".
            if (strData.Length > nMaxLength) {
                strData = strData.Substring(0, nMaxLength);
            }
            return strData.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only the ASCII digits, e.g. "R-12a3" gives "123"; text with no digits gives "".
        /// </summary>
        public string StripNonNumericCharacters(string strData) {
            string strOut = "";
            foreach (char cData in strData) {
                if (cData >= '0' && cData <= '9') {
                    strOut += cData;
                }
            }
            return strOut;
        }

        /// <summary>
        /// Keeps digits and every dot, so "v1.2.3" gives "1.2.3"; the result need not be a valid
        /// number.
        /// </summary>
        public string StripNonDecimalCharacters(string strData) {
            string strOut = "";
            foreach (char cData in strData) {
                if ((cData >= '0' && cData <= '9') || cData == '.') {
                    strOut += cData;
                }
            }
            return strOut;
        }

        public ArrayList ExpandDelimitedString(string InputString, string Delimiter, bool bIncludeBlank) {
            //takes a string of substrings, parses into an arraylist
            ArrayList ListArray = new ArrayList();
            // An empty delimiter falls back to ";".
            if (Delimiter.Length < 1) { Delimiter = ";"; }
            foreach (string tp in InputString.Split(new string[] { Delimiter }, StringSplitOptions.None)) {
                // Blanks are tested before trimming, so a piece of spaces survives as "" even
                // without bIncludeBlank. E.g. "a;;b" gives a, b, or a, "", b with bIncludeBlank.
                if (bIncludeBlank || tp.Length >= 1) { ListArray.Add(tp.Trim()); }
            }
            return ListArray;
        }

        // search list for string, if found return index else return -1
        public int FindInStringArrayList(string strValue, ref ArrayList alData) {
            // Case-insensitive, returning the first match. Every element must be a string, or the
            // cast throws.
            strValue = strValue.ToLower();
            for (int i = 0; i < alData.Count; i++) {
                if (strValue == ((string)alData[i]).ToLower()) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Index where the name matches and the value is one of the ';' separated strValues.
        /// </summary>
        public int FindInStringArrayList2(string strName, ref ArrayList alNames, string strValues, ref ArrayList alValues) {
            ArrayList alOptions = ExpandDelimitedString(strValues, ";", false);
            for (int i = 0; i < alNames.Count; i++) {
                // Names and values are paired by index, so alValues must be at least as long as
                // alNames. E.g. name "Size" with strValues "S;M" matches a row whose value is "m".
                if (strName.ToLower() == alNames[i].ToString().ToLower() && FindInStringArrayList(alValues[i].ToString(), ref alOptions) > -1) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// nColumn must exist in the SubItems of every item the loop reaches. The text is compared
        /// ignoring case, and the first match wins.
        /// </summary>
        public int FindInListView(ref ListView lvData, int nColumn, string strText) {
            for (int i = 0; i < lvData.Items.Count; i++) {
                if (lvData.Items[i].SubItems[nColumn].Text.ToLower() == strText.ToLower()) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// The PADS filter dialog holds this helper; it is called there, not written again.
        /// </summary>
        public void SelectComboBoxItem(ref ComboBox cbx, string strText) {
            ArrayList alNoOptions = new ArrayList();
            // The dialog object is built only to reach its helper and is disposed right after the
            // one call.
            using (PADS.SaveFilter dlgHelper = new PADS.SaveFilter("", "", ref alNoOptions, "", true, false)) {
                dlgHelper.SelectComboBoxItem(ref cbx, strText);
            }
        }

        /// <summary>
        /// E.g. "C:\a\b.txt" gives "b.txt", or "b" without the extension.
        /// </summary>
        public string GetFileName(string strPath, bool bWithExtension) {
            if (bWithExtension) {
                return Path.GetFileName(strPath);
            }
            return Path.GetFileNameWithoutExtension(strPath);
        }

        /********************************************************************************/
        // Toolkit user options, PADS fields and filters (one XML file)
        /********************************************************************************/
        /// <summary>
        /// Reads the file into four tables. The leading columns of each table are its keys.
        /// </summary>
        private DataSet LoadToolkitData() {
            // The tables are defined before reading, so they exist with their columns even when
            // the file is missing or holds none of their rows. IgnoreSchema drops XML data that
            // fits none of them.
            DataSet dsToolkit = new DataSet("CADKitToolkit");
            // Each entry is "Table:Col1,Col2,...". Column order matters because SelectToolkitRows
            // matches keys by position; e.g. UserOption is keyed by App, Section and Name.
            string[] astrTables = { "UserOption:App,Section,Name,Value", "PADSField:Filter,Owner,Field,Alias,FieldType,LoadField,ApplyField",
                                    "PADSFilter:Filter,Owner,Field,Value", "PADSIgnoreField:List,Field,Value" };
            foreach (string strTable in astrTables) {
                string[] astrParts = strTable.Split(':');
                DataTable dtTable = dsToolkit.Tables.Add(astrParts[0]);
                foreach (string strColumn in astrParts[1].Split(',')) {
                    dtTable.Columns.Add(strColumn);
                }
            }
            if (File.Exists(strToolkitFile)) {
                dsToolkit.ReadXml(strToolkitFile, XmlReadMode.IgnoreSchema);
            }
            return dsToolkit;
        }

        private void SaveToolkitData(DataSet dsToolkit) {
            // Creates the folder on the first save; WriteXml then replaces the whole file with the
            // data set.
            Directory.CreateDirectory(Path.GetDirectoryName(strToolkitFile));
            dsToolkit.WriteXml(strToolkitFile);
        }

        /// <summary>
        /// Rows whose leading columns match astrKeys, ignoring case, in file order.
        /// </summary>
        private ArrayList SelectToolkitRows(DataTable dtTable, params string[] astrKeys) {
            ArrayList alRows = new ArrayList();
            foreach (DataRow drRow in dtTable.Rows) {
                bool bMatch = true;
                // Key i is compared with column i, so fewer keys match on a prefix; e.g. the one
                // key "Verify" selects every PADSIgnoreField row of that list. No keys match every
                // row.
                for (int i = 0; i < astrKeys.Length; i++) {
                    bMatch = bMatch && drRow[i].ToString().ToLower() == astrKeys[i].ToLower();
                }
                if (bMatch) {
                    alRows.Add(drRow);
                }
            }
            return alRows;
        }

        private void RemoveToolkitRows(DataTable dtTable, params string[] astrKeys) {
            // Rows are collected first and removed afterwards, since removing rows while
            // enumerating Rows would throw.
            foreach (DataRow drRow in SelectToolkitRows(dtTable, astrKeys)) {
                dtTable.Rows.Remove(drRow);
            }
        }

        /// <summary>
        /// One value per name, in the order of alNames: the stored value or the default.
        /// </summary>
        public ArrayList GetToolkitUserOptions(string strApp, string strSection, ref ArrayList alNames, ref ArrayList alDefaults, bool bUserOption) {
            // The file is read again on every call, so values written by a setter are seen at
            // once.
            DataTable dtOptions = LoadToolkitData().Tables["UserOption"];
            ArrayList alValues = new ArrayList();
            for (int i = 0; i < alNames.Count; i++) {
                ArrayList alRows = SelectToolkitRows(dtOptions, strApp, strSection, alNames[i].ToString());
                // Only the first of several stored rows for a name is used. alDefaults needs an
                // entry for each name.
                alValues.Add(alRows.Count > 0 ? ((DataRow)alRows[0])["Value"].ToString() : alDefaults[i].ToString());
            }
            return alValues;
        }

        public string GetToolkitUserOption(string strApp, string strSection, string strName, string strDefault, bool bUserOption) {
            ArrayList alNames = new ArrayList();
            ArrayList alDefaults = new ArrayList();
            alNames.Add(strName);
            alDefaults.Add(strDefault);
            return GetToolkitUserOptions(strApp, strSection, ref alNames, ref alDefaults, bUserOption)[0].ToString();
        }

        public void SetToolkitUserOptions(string strApp, string strSection, ref ArrayList alNames, ref ArrayList alValues) {
            DataSet dsToolkit = LoadToolkitData();
            for (int i = 0; i < alNames.Count; i++) {
                // Removing before adding keeps one row per name, so setting a name again replaces
                // its value instead of stacking. The file is written once, after all names.
                RemoveToolkitRows(dsToolkit.Tables["UserOption"], strApp, strSection, alNames[i].ToString());
                dsToolkit.Tables["UserOption"].Rows.Add(strApp, strSection, alNames[i].ToString(), alValues[i].ToString());
            }
            SaveToolkitData(dsToolkit);
        }

        public ArrayList GetToolkitUserOptionMulti(string strApp, string strSection, string strName, bool bUserOption) {
            ArrayList alValues = new ArrayList();
            // Returns every row of the name in file order, or an empty list when there is none.
            foreach (DataRow drRow in SelectToolkitRows(LoadToolkitData().Tables["UserOption"], strApp, strSection, strName)) {
                alValues.Add(drRow["Value"].ToString());
            }
            return alValues;
        }

        public void SetToolkitUserOptionMulti(string strApp, string strSection, string strName, ref ArrayList alValues) {
            DataSet dsToolkit = LoadToolkitData();
            // All earlier values of the name are dropped, so an empty alValues deletes the option.
            RemoveToolkitRows(dsToolkit.Tables["UserOption"], strApp, strSection, strName);
            foreach (object oValue in alValues) {
                dsToolkit.Tables["UserOption"].Rows.Add(strApp, strSection, strName, oValue.ToString());
            }
            SaveToolkitData(dsToolkit);
        }

        /// <summary>
        /// This user's rows of a filter, or the public ("-3") ones when the user has none.
        /// </summary>
        private ArrayList SelectPADSFilterRows(DataTable dtTable, string strFilter) {
            // The fallback is all or nothing: a single row of the user's own hides every public
            // row of that filter.
            ArrayList alRows = SelectToolkitRows(dtTable, strFilter, strUserID);
            if (alRows.Count < 1) {
                alRows = SelectToolkitRows(dtTable, strFilter, "-3");
            }
            return alRows;
        }

        /// <summary>
        /// Names of the public filters and of this user's filters.
        /// </summary>
        public ArrayList GetPADSLogicToolkitFilters() {
            ArrayList alFilters = new ArrayList();
            DataSet dsToolkit = LoadToolkitData();
            // Both tables are scanned because a filter may have only values or only a field set.
            // Duplicates are skipped ignoring case, so the first spelling seen is kept.
            foreach (string strTable in new string[] { "PADSFilter", "PADSField" }) {
                foreach (DataRow drRow in dsToolkit.Tables[strTable].Rows) {
                    string strFilter = drRow["Filter"].ToString();
                    string strOwner = drRow["Owner"].ToString();
                    if (strFilter.Length > 0 && (strOwner == "-3" || strOwner == strUserID) && FindInStringArrayList(strFilter, ref alFilters) < 0) {
                        alFilters.Add(strFilter);
                    }
                }
            }
            return alFilters;
        }

        /// <summary>
        /// Field set of a filter ("" is the default set): Field, Alias, FieldType, LoadField, ApplyField.
        /// </summary>
        public DataTable GetPADSLogicToolkitFields(bool bUserFields, string strFilter) {
            DataTable dtFields = LoadToolkitData().Tables["PADSField"];
            // Clone copies the columns but no rows, so ImportRow fills a separate table the caller
            // can change without touching the file.
            DataTable dtResult = dtFields.Clone();
            foreach (DataRow drRow in SelectPADSFilterRows(dtFields, strFilter)) {
                dtResult.ImportRow(drRow);
            }
            return dtResult;
        }

        public void SetPADSLogicToolkitFields(bool bIgnoreFilters, string strFilter, ref ArrayList alFields, ref ArrayList alAlias, ref ArrayList alTypes, ref ArrayList alLoad, ref ArrayList alApply, string strOwnerID) {
            DataSet dsToolkit = LoadToolkitData();
            DataTable dtFields = dsToolkit.Tables["PADSField"];
            // The owner's whole field set is replaced; other owners' rows under the same filter
            // stay. The five lists are read by index and must be at least as long as alFields.
            RemoveToolkitRows(dtFields, strFilter, strOwnerID);
            for (int i = 0; i < alFields.Count; i++) {
                dtFields.Rows.Add(strFilter, strOwnerID, alFields[i], alAlias[i], alTypes[i], alLoad[i], alApply[i]);
            }
            SaveToolkitData(dsToolkit);
        }

        /// <summary>
        /// Saves the filter values of the owner. Empty lists delete the owner's filter with its field set.
        /// </summary>
        public void SetPADSLogicToolkitFilter(string strFilter, ref ArrayList alFieldNames, ref ArrayList alValues, string strOwnerID) {
            DataSet dsToolkit = LoadToolkitData();
            DataTable dtFilters = dsToolkit.Tables["PADSFilter"];
            RemoveToolkitRows(dtFilters, strFilter, strOwnerID);
            // The field set is deleted only when no filter values are given.
            if (alFieldNames.Count < 1) {
                RemoveToolkitRows(dsToolkit.Tables["PADSField"], strFilter, strOwnerID);
            }
            for (int i = 0; i < alFieldNames.Count; i++) {
                dtFilters.Rows.Add(strFilter, strOwnerID, alFieldNames[i], alValues[i]);
            }
            SaveToolkitData(dsToolkit);
        }

        public void GetPADSLogicToolkitFilterFields(string strFilter, ref ArrayList alFieldNames, ref ArrayList alValues) {
            // The caller's lists are cleared and refilled in place as parallel name and value
            // lists.
            alFieldNames.Clear();
            alValues.Clear();
            foreach (DataRow drRow in SelectPADSFilterRows(LoadToolkitData().Tables["PADSFilter"], strFilter)) {
                alFieldNames.Add(drRow["Field"].ToString());
                alValues.Add(drRow["Value"].ToString());
            }
        }

        /// <summary>
        /// Ignore lists of the PADS adapter, rows of PADSIgnoreField with List "Verify", "BOM" or "Disabled".
        /// </summary>
        public void GetPADSLogicToolkitIgnoreFields(ref ArrayList alVerifyFields, ref ArrayList alVerifyValues, ref ArrayList alBOMFields, ref ArrayList alBOMValues, ref ArrayList alDisabledFields, ref ArrayList alDisabledValues) {
            // Lists come in name/value pairs, so list i fills aalLists[2i] and [2i+1]; e.g. "BOM"
            // fills alBOMFields and alBOMValues.
            ArrayList[] aalLists = { alVerifyFields, alVerifyValues, alBOMFields, alBOMValues, alDisabledFields, alDisabledValues };
            string[] astrLists = { "Verify", "BOM", "Disabled" };
            DataTable dtIgnore = LoadToolkitData().Tables["PADSIgnoreField"];
            for (int i = 0; i < astrLists.Length; i++) {
                aalLists[2 * i].Clear();
                aalLists[2 * i + 1].Clear();
                foreach (DataRow drRow in SelectToolkitRows(dtIgnore, astrLists[i])) {
                    aalLists[2 * i].Add(drRow["Field"].ToString());
                    aalLists[2 * i + 1].Add(drRow["Value"].ToString());
                }
            }
        }
    }
}
