using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace OmniBOM
{
	/// <summary>
	/// BOM window: an MDI child of the frame that shows dtCurrentSheet in a grid. It also works
	/// hidden (OmniBOMFrame.NewHiddenBOM).
	/// </summary>
	public partial class OmniBOMView : Form
	{
		/// <summary>
		/// The sheet shown in the grid.
		/// </summary>
		public DataTable dtCurrentSheet = new DataTable();

		/// <summary>
		/// Set by any change to the sheet, cleared by loading and saving. Closing an edited BOM
		/// asks to save it.
		/// </summary>
		public bool bEdited = false;

		/// <summary>
		/// File the BOM was opened from or last saved to; "" for a new BOM.
		/// </summary>
		public string strFileName = "";

		public OmniBOMView()
		{
			InitializeComponent();
			LoadSheet(dtCurrentSheet, "");
		}

		/// <summary>
		/// The frame this view belongs to.
		/// </summary>
		public OmniBOMFrame pBOMFrame
		{
			get { return (OmniBOMFrame)this.MdiParent; }
		}

		//*****************************************************************
		// Sheet loading and saving
		//*****************************************************************

		/// <summary>
		/// Shows dtSheet in the grid as an unedited BOM that belongs to strFile.
		/// </summary>
		public void LoadSheet(DataTable dtSheet, string strFile)
		{
			dtCurrentSheet = dtSheet;
			dtCurrentSheet.RowChanged += new DataRowChangeEventHandler(OnSheetRowChanged);
			dtCurrentSheet.RowDeleted += new DataRowChangeEventHandler(OnSheetRowChanged);
			dtCurrentSheet.TableCleared += new DataTableClearEventHandler(OnSheetCleared);
			dtCurrentSheet.Columns.CollectionChanged += new System.ComponentModel.CollectionChangeEventHandler(OnSheetColumnsChanged);
			dgSheet.DataSource = dtCurrentSheet;
			strFileName = strFile;
			UpdateTitle();
			bEdited = false;
		}

		/// <summary>
		/// Fills a new sheet as the DefaultSheet settings describe: its name, its row count, and
		/// either generic "Column n" columns or the named columns.
		/// </summary>
		public void LoadDefaultSheet()
		{
			DataTable dtSheet = new DataTable((string)Properties.Settings.Default["DefaultSheetName"]);

			if ((string)Properties.Settings.Default["DefaultSheetColumnMode"] == "1")
			{
				ArrayList alNames = ExpandDelimitedString((string)Properties.Settings.Default["DefaultSheetColumnNames"], ";", false);
				foreach (string strName in alNames)
					dtSheet.Columns.Add(GetNextDataTableColumnName(ref dtSheet, strName));
			}
			else
			{
				int nColumns = GetSettingCount("DefaultSheetColumnCount");
				for (int i = 1; i <= nColumns; i++)
					dtSheet.Columns.Add("Column " + i.ToString());
			}

			int nRows = GetSettingCount("DefaultSheetRowCount");
			for (int i = 0; i < nRows; i++)
				dtSheet.Rows.Add(dtSheet.NewRow());

			LoadSheet(dtSheet, "");
		}

		private int GetSettingCount(string strSetting)
		{
			string strCount = StripNonNumericCharacters((string)Properties.Settings.Default[strSetting]);
			if (strCount.Length < 1)
				return 0;
			return Convert.ToInt32(strCount);
		}

		private void UpdateTitle()
		{
			if (strFileName.Length > 0)
				this.Text = System.IO.Path.GetFileName(strFileName);
			else
				this.Text = dtCurrentSheet.TableName;
		}

		/// <summary>
		/// Saves to the BOM's file, or asks for one when it has none. Returns false if the
		/// user cancelled.
		/// </summary>
		public bool Save()
		{
			if (strFileName.Length < 1)
				return SaveAs();
			SaveToOmniBOM(strFileName);
			return true;
		}

		/// <summary>
		/// Asks for a file name and saves the BOM there. Returns false if the user cancelled.
		/// </summary>
		public bool SaveAs()
		{
			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.Filter = "OmniBOM Files (*.obx)|*.obx|Valbeno XML Files (*.oxf)|*.oxf|All Files (*.*)|*.*";
			dlgSave.FileName = strFileName;
			if (dlgSave.ShowDialog(this) != DialogResult.OK)
				return false;
			SaveToOmniBOM(dlgSave.FileName);
			return true;
		}

		/// <summary>
		/// Writes the sheet in the OBX format that ValbenoXMLFileReader reads, and makes
		/// strSaveFile the BOM's file.
		/// </summary>
		public void SaveToOmniBOM(string strSaveFile)
		{
			if (System.IO.File.Exists(strSaveFile) == true)
				System.IO.File.Delete(strSaveFile);
			System.IO.StreamWriter pWrite = System.IO.File.CreateText(strSaveFile);

			pWrite.WriteLine("<?xml version=\"1.0\" ?>");
			pWrite.WriteLine("<ValbenoData>");
			pWrite.WriteLine("  <BOMData version=\"5.0\">");
			pWrite.WriteLine("    <Sheet>" + pBOMFrame.PrepareXMLString(dtCurrentSheet.TableName));

			int nColCount = dtCurrentSheet.Columns.Count;
			int i;
			for (i = 0; i < nColCount; i++)
				pWrite.WriteLine("      <Column>" + pBOMFrame.PrepareXMLString(dtCurrentSheet.Columns[i].ColumnName) + "</Column>");

			// loop through the records
			foreach (DataRow pRow in dtCurrentSheet.Rows)
			{
				if (pRow.RowState == DataRowState.Deleted)
					continue;
				pWrite.WriteLine("      <Row>");
				for (i = 0; i < nColCount; i++)
					pWrite.WriteLine("        <Cell>" + pBOMFrame.PrepareXMLString(GetDataRowData(pRow, i, "")) + "</Cell>");
				pWrite.WriteLine("      </Row>");
			}

			pWrite.WriteLine("    </Sheet>");
			pWrite.WriteLine("  </BOMData>");
			pWrite.WriteLine("</ValbenoData>");
			pWrite.Close();

			strFileName = strSaveFile;
			UpdateTitle();
			bEdited = false;
		}

		//*****************************************************************
		// Edit tracking
		//*****************************************************************

		private void OnSheetRowChanged(object sender, DataRowChangeEventArgs e)
		{
			bEdited = true;
		}

		private void OnSheetCleared(object sender, DataTableClearEventArgs e)
		{
			bEdited = true;
		}

		private void OnSheetColumnsChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
		{
			bEdited = true;
			// Mono's grid does not show a column added to its table once it has made its first ones
			// (when shown), so the column is added to the grid as well.
			DataColumn pColumn = (DataColumn)e.Element;
			if (e.Action == System.ComponentModel.CollectionChangeAction.Add && dgSheet.Columns.Count > 0 && !dgSheet.Columns.Contains(pColumn.ColumnName))
			{
				DataGridViewTextBoxColumn pGridColumn = new DataGridViewTextBoxColumn();
				pGridColumn.Name = pGridColumn.HeaderText = pGridColumn.DataPropertyName = pColumn.ColumnName;
				dgSheet.Columns.Add(pGridColumn);
			}
		}

		private void OmniBOMView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!bEdited)
				return;
			DialogResult nResult = MessageBox.Show("Save changes to " + this.Text + "?", "OmniBOM",
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (nResult == DialogResult.Cancel || (nResult == DialogResult.Yes && !Save()))
				e.Cancel = true;
		}

		//*****************************************************************
		// Sheet operations
		//*****************************************************************

		/// <summary>
		/// Removes the rows in which every cell is empty.
		/// </summary>
		public void DeleteBlankRows()
		{
			for (int nRow = dtCurrentSheet.Rows.Count - 1; nRow >= 0; nRow--)
			{
				bool bBlank = true;
				for (int nCol = 0; nCol < dtCurrentSheet.Columns.Count && bBlank; nCol++)
					bBlank = GetDataRowData(dtCurrentSheet.Rows[nRow], nCol, "").Trim().Length < 1;
				if (bBlank)
					dtCurrentSheet.Rows.RemoveAt(nRow);
			}
		}

		/// <summary>
		/// Removes the columns that hold no value in any row.
		/// </summary>
		public void DeleteBlankColumns()
		{
			for (int nCol = dtCurrentSheet.Columns.Count - 1; nCol >= 0; nCol--)
			{
				bool bBlank = true;
				foreach (DataRow pRow in dtCurrentSheet.Rows)
				{
					if (GetDataRowData(pRow, nCol, "").Trim().Length > 0)
					{
						bBlank = false;
						break;
					}
				}
				if (bBlank)
					dtCurrentSheet.Columns.RemoveAt(nCol);
			}
		}

		/// <summary>
		/// Empties the sheet: all rows and all columns.
		/// </summary>
		public void DeleteAll()
		{
			dtCurrentSheet.Rows.Clear();
			dtCurrentSheet.Columns.Clear();
		}

		/// <summary>
		/// Drops any sort, so the grid shows the rows in the sheet's own order again.
		/// </summary>
		public void ResetSorting()
		{
			dtCurrentSheet.DefaultView.Sort = "";
		}

		/// <summary>
		/// Adds the named columns that the sheet lacks.
		/// </summary>
		public void AddColumns(ArrayList alNames)
		{
			// Mono's grid, with its current cell in the new row, adds that row to the sheet and
			// mixes up its own rows when a column is added; without the new row it does neither.
			dgSheet.AllowUserToAddRows = false;
			foreach (string strName in alNames)
			{
				if (GetDataTableColumnIndex(ref dtCurrentSheet, strName) == -1)
					dtCurrentSheet.Columns.Add(strName);
			}
			dgSheet.AllowUserToAddRows = true;
		}

		/// <summary>
		/// Appends a row whose column alFields[i] holds alValues[i].
		/// </summary>
		public void AddRow3(ref ArrayList alFields, ref ArrayList alValues)
		{
			DataRow pRow = dtCurrentSheet.NewRow();
			SetRowValues(pRow, ref alFields, ref alValues);
			dtCurrentSheet.Rows.Add(pRow);
		}

		/// <summary>
		/// Writes alValues[i] into column alFields[i] of the sheet's row nRow.
		/// </summary>
		public void UpdateRow(int nRow, ref ArrayList alFields, ref ArrayList alValues)
		{
			SetRowValues(dtCurrentSheet.Rows[nRow], ref alFields, ref alValues);
		}

		private void SetRowValues(DataRow pRow, ref ArrayList alFields, ref ArrayList alValues)
		{
			for (int i = 0; i < alFields.Count && i < alValues.Count; i++)
			{
				int nCol = GetDataTableColumnIndex(ref dtCurrentSheet, (string)alFields[i]);
				if (nCol > -1)
					pRow[nCol] = (alValues[i] == null || alValues[i] == DBNull.Value) ? (object)DBNull.Value : alValues[i].ToString();
			}
		}

		//*****************************************************************
		// Refdes tools: expand/condense, refdes check, expand items, parent column
		//*****************************************************************

		private void OnExpandRefdes_Menu(object sender, EventArgs e)
		{
			CommonDlgs.ExpandRefdes pDlg = new CommonDlgs.ExpandRefdes(GetColumnNames(), "Refdes", this);
			pDlg.ShowDialog(this);
		}

		private void OnRefdesCheck_Menu(object sender, EventArgs e)
		{
			CommonDlgs.RefdesCheck pDlg = new CommonDlgs.RefdesCheck(GetColumnNames(), "Refdes", this);
			pDlg.ShowDialog(this);
		}

		private void OnExpandItems_Menu(object sender, EventArgs e)
		{
			CommonDlgs.ExpandItems pDlg = new CommonDlgs.ExpandItems(GetColumnNames(), this);
			pDlg.ShowDialog(this);
		}

		private void OnCreateParentColumn_Menu(object sender, EventArgs e)
		{
			CommonDlgs.CreateParentColumn pDlg = new CommonDlgs.CreateParentColumn(GetColumnNames(), "");
			if (pDlg.ShowDialog(this) == DialogResult.OK)
				CreateParentColumn(pDlg.strLevelCol, pDlg.strPNCol, pDlg.strParentPNCol, pDlg.strTopLevelPN);
		}

		/// <summary>
		/// Expands ("R1-R3" to "R1,R2,R3") or condenses (the reverse) every refdes cell of the
		/// column through the Valbeno web service.
		/// </summary>
		public void ExpandRefdes(string strColumn, bool bExpand)
		{
			try
			{
				ValbenoSystemWebServices.SystemServicesSoapClient ValbenoSystemServices = new ValbenoSystemWebServices.SystemServicesSoapClient();
				Cursor.Current = Cursors.WaitCursor;
				foreach (DataRow pRow in dtCurrentSheet.Rows)
				{
					if (pRow.RowState == DataRowState.Deleted)
						continue;
					string strValue = GetDataRowData(pRow, strColumn, "");
					if (strValue.Trim().Length < 1)
						continue;
					if (bExpand)
						pRow[strColumn] = ValbenoSystemServices.ExpandRefdes(strValue);
					else
						pRow[strColumn] = ValbenoSystemServices.CondenseRefdes(strValue);
				}
				Cursor.Current = Cursors.Default;
			}
			catch (System.Exception objErr)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(objErr.Message, "OmniBOM");
			}
		}

		/// <summary>
		/// Writes "Mismatch" into the results column of each row whose quantity differs from the
		/// number of its reference designators, and clears it in the others. Rows without
		/// reference designators are not checked.
		/// </summary>
		public void CheckQtyRefdesMismatch(string strQtyCol, string strRefdesCol, string strResultCol)
		{
			ArrayList alRowRefdes = GetExpandedRefdes(strRefdesCol, strResultCol);
			if (alRowRefdes == null)
				return;
			for (int nRow = 0; nRow < dtCurrentSheet.Rows.Count; nRow++)
			{
				DataRow pRow = dtCurrentSheet.Rows[nRow];
				if (pRow.RowState == DataRowState.Deleted)
					continue;
				int nCount = ((ArrayList)alRowRefdes[nRow]).Count;
				double dQty;
				string strResult = "";
				if (nCount > 0 &&
					(!double.TryParse(GetDataRowData(pRow, strQtyCol, ""), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out dQty) || dQty != nCount))
					strResult = "Mismatch";
				pRow[strResultCol] = strResult;
			}
		}

		/// <summary>
		/// Writes "Duplicate: " and the repeated reference designators into the results column of
		/// each row that holds a designator found more than once in the column, and clears it in
		/// the others.
		/// </summary>
		public void CheckDuplicateRefdes(string strRefdesCol, string strResultCol)
		{
			ArrayList alRowRefdes = GetExpandedRefdes(strRefdesCol, strResultCol);
			if (alRowRefdes == null)
				return;
			Hashtable htCount = new Hashtable();
			foreach (ArrayList alRefdes in alRowRefdes)
			{
				foreach (string strRefdes in alRefdes)
					htCount[strRefdes.ToLower()] = (htCount[strRefdes.ToLower()] == null) ? 1 : (int)htCount[strRefdes.ToLower()] + 1;
			}
			for (int nRow = 0; nRow < dtCurrentSheet.Rows.Count; nRow++)
			{
				if (dtCurrentSheet.Rows[nRow].RowState == DataRowState.Deleted)
					continue;
				string strResult = "";
				foreach (string strRefdes in (ArrayList)alRowRefdes[nRow])
				{
					if ((int)htCount[strRefdes.ToLower()] > 1)
						strResult += (strResult.Length > 0 ? "," : "Duplicate: ") + strRefdes;
				}
				dtCurrentSheet.Rows[nRow][strResultCol] = strResult;
			}
		}

		/// <summary>
		/// Adds the results column if the sheet lacks it, and returns, for each row, the list of its
		/// reference designators as the Valbeno web service expands them; null after an error.
		/// </summary>
		private ArrayList GetExpandedRefdes(string strRefdesCol, string strResultCol)
		{
			ArrayList alRowRefdes = new ArrayList();
			try
			{
				ValbenoSystemWebServices.SystemServicesSoapClient ValbenoSystemServices = new ValbenoSystemWebServices.SystemServicesSoapClient();
				Cursor.Current = Cursors.WaitCursor;
				foreach (DataRow pRow in dtCurrentSheet.Rows)
				{
					string strValue = pRow.RowState == DataRowState.Deleted ? "" : GetDataRowData(pRow, strRefdesCol, "");
					ArrayList alRefdes = new ArrayList();
					if (pRow.RowState != DataRowState.Deleted && strValue.Trim().Length > 0)
					{
						foreach (string strRefdes in ExpandDelimitedString(ValbenoSystemServices.ExpandRefdes(strValue), ",", false))
						{
							if (strRefdes.Length > 0)
								alRefdes.Add(strRefdes);
						}
					}
					alRowRefdes.Add(alRefdes);
				}
				Cursor.Current = Cursors.Default;
			}
			catch (System.Exception objErr)
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show(objErr.Message, "OmniBOM");
				return null;
			}
			AddColumns(new ArrayList(new string[] { strResultCol }));
			return alRowRefdes;
		}

		/// <summary>
		/// Splits each row whose strColumn holds several entries (separated by strSep; with
		/// bExpandDash, "U1-3" counts as U1,U2,U3) into one row per entry, which sets strResetQtyCol
		/// (unless "") to 1. With bKeepOriginal the original row stays, followed by its expanded rows.
		/// </summary>
		public void ExpandItems(string strColumn, string strSep, string strResetQtyCol, bool bExpandDash, bool bKeepOriginal)
		{
			try
			{
				ValbenoSystemWebServices.SystemServicesSoapClient ValbenoSystemServices = null;
				for (int nRow = dtCurrentSheet.Rows.Count - 1; nRow >= 0; nRow--)
				{
					DataRow pRow = dtCurrentSheet.Rows[nRow];
					if (pRow.RowState == DataRowState.Deleted)
						continue;
					ArrayList alItems = new ArrayList();
					foreach (string strEntry in ExpandDelimitedString(GetDataRowData(pRow, strColumn, ""), strSep, false))
					{
						if (strEntry.Length < 1)
							continue;
						if (bExpandDash && strEntry.IndexOf('-') > 0)
						{
							if (ValbenoSystemServices == null)
								ValbenoSystemServices = new ValbenoSystemWebServices.SystemServicesSoapClient();
							alItems.AddRange(ExpandDelimitedString(ValbenoSystemServices.ExpandRefdes(strEntry), ",", false));
						}
						else
							alItems.Add(strEntry);
					}
					if (alItems.Count < 2)
						continue;

					for (int i = alItems.Count - 1; i >= 0; i--)
					{
						DataRow pNewRow = dtCurrentSheet.NewRow();
						pNewRow.ItemArray = pRow.ItemArray;
						pNewRow[strColumn] = alItems[i];
						if (strResetQtyCol.Length > 0)
							pNewRow[strResetQtyCol] = "1";
						dtCurrentSheet.Rows.InsertAt(pNewRow, nRow + 1);
					}
					if (!bKeepOriginal)
						dtCurrentSheet.Rows.RemoveAt(nRow);
				}
			}
			catch (System.Exception objErr)
			{
				MessageBox.Show(objErr.Message, "OmniBOM");
			}
		}

		/// <summary>
		/// Fills strParentPNCol (added if missing) of each row with the part number of the nearest
		/// row above it one level up; level 1 rows get strTopLevelPN. Levels are the digits of
		/// strLevelCol, so "..2" is level 2; rows without a level are left alone.
		/// </summary>
		public void CreateParentColumn(string strLevelCol, string strPNCol, string strParentPNCol, string strTopLevelPN)
		{
			AddColumns(new ArrayList(new string[] { strParentPNCol }));
			// alLevelPN[n] is the part number of the last row seen at level n; level 0 is the top.
			ArrayList alLevelPN = new ArrayList();
			alLevelPN.Add(strTopLevelPN);
			foreach (DataRow pRow in dtCurrentSheet.Rows)
			{
				if (pRow.RowState == DataRowState.Deleted)
					continue;
				string strLevel = StripNonNumericCharacters(GetDataRowData(pRow, strLevelCol, ""));
				if (strLevel.Length < 1)
					continue;
				int nLevel = Convert.ToInt32(strLevel);
				pRow[strParentPNCol] = (nLevel >= 1 && nLevel <= alLevelPN.Count) ? alLevelPN[nLevel - 1] : "";
				if (nLevel < alLevelPN.Count)
					alLevelPN.RemoveRange(nLevel, alLevelPN.Count - nLevel);
				while (alLevelPN.Count < nLevel)
					alLevelPN.Add("");
				alLevelPN.Add(GetDataRowData(pRow, strPNCol, ""));
			}
		}

		//*****************************************************************
		// Helpers
		//*****************************************************************

		public ArrayList GetColumnNames()
		{
			ArrayList alNames = new ArrayList();
			foreach (DataColumn pCol in dtCurrentSheet.Columns)
				alNames.Add(pCol.ColumnName);
			return alNames;
		}

		/// <summary>
		/// The cell as text, or strDefault when it is empty (null).
		/// </summary>
		public string GetDataRowData(DataRow pRow, int nColumn, string strDefault)
		{
			if (pRow.IsNull(nColumn))
				return strDefault;
			return pRow[nColumn].ToString();
		}

		public string GetDataRowData(DataRow pRow, string strColumn, string strDefault)
		{
			if (pRow.IsNull(strColumn))
				return strDefault;
			return pRow[strColumn].ToString();
		}

		/// <summary>
		/// Index of the column named strName, ignoring case, or -1.
		/// </summary>
		public int GetDataTableColumnIndex(ref DataTable dt, string strName)
		{
			strName = strName.ToLower();
			for (int i = 0; i < dt.Columns.Count; i++)
			{
				if (dt.Columns[i].ColumnName.ToLower() == strName)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// strName if no column of dt has that name, else the first free "strName n" from 2 up.
		/// </summary>
		public string GetNextDataTableColumnName(ref DataTable dt, string strName)
		{
			string strNext = strName;
			for (int n = 2; GetDataTableColumnIndex(ref dt, strNext) != -1; n++)
				strNext = strName + " " + n.ToString();
			return strNext;
		}

		public ArrayList ExpandDelimitedString(string InputString, string Delimiter, bool bIncludeBlank)
		{
			return pBOMFrame.ExpandDelimitedString(InputString, Delimiter, bIncludeBlank);
		}

		public string StripNonNumericCharacters(string strData)
		{
			return pBOMFrame.StripNonNumericCharacters(strData);
		}

		public int FindComboBoxItem(ref ComboBox cbx, string strText)
		{
			return pBOMFrame.FindComboBoxItem(ref cbx, strText);
		}

		/// <summary>
		/// Selects the item that matches strText, ignoring case; leaves the selection alone
		/// when none does.
		/// </summary>
		public void SelectComboBoxItem(ref ComboBox cbx, string strText)
		{
			int nFind = FindComboBoxItem(ref cbx, strText);
			if (nFind > -1)
				cbx.SelectedIndex = nFind;
		}

		/// <summary>
		/// Selects the item that matches the first of the strDelim-separated names in strTexts
		/// that the combo box holds.
		/// </summary>
		public void SelectComboBoxItem(ref ComboBox cbx, string strTexts, string strDelim)
		{
			foreach (string strText in ExpandDelimitedString(strTexts, strDelim, false))
			{
				int nFind = FindComboBoxItem(ref cbx, strText);
				if (nFind > -1)
				{
					cbx.SelectedIndex = nFind;
					return;
				}
			}
		}

		public void LaunchFile(string strFileName)
		{
			pBOMFrame.LaunchFile(strFileName);
		}

		//*****************************************************************************
		// Valbeno database: item lookups, Valbeno BOM, BOM import data set, wizards
		//*****************************************************************************

		private void OnUpdateFromValbeno_Menu(object sender, EventArgs e)
		{
			new UpdateWizard.SearchValbeno(this, 0).ShowDialog(this);
		}

		private void OnAddFromValbeno_Menu(object sender, EventArgs e)
		{
			new UpdateWizard.SearchValbeno(this, 1).ShowDialog(this);
		}

		/// <summary>
		/// The data set is named after the BOM's file, or its sheet for a BOM without one.
		/// </summary>
		private void OnUploadToValbeno_Menu(object sender, EventArgs e)
		{
			string strDataSetName = dtCurrentSheet.TableName;
			if (strFileName.Length > 0)
				strDataSetName = System.IO.Path.GetFileNameWithoutExtension(strFileName);
			new ValbenoUpload.ValbenoUpload(this, strDataSetName).ShowDialog(this);
		}

		/// <summary>
		/// Runs one query on the Valbeno database; the values go in as @p0, @p1 and so on.
		/// </summary>
		private DataTable GetValbenoData(string strSQL, params string[] astrValues)
		{
			DataTable dtData = new DataTable();
			try
			{
				using (SqlConnection pCon = new SqlConnection(pBOMFrame.strDBConnectString))
				{
					pCon.Open();
					SqlCommand pCmd = new SqlCommand(strSQL, pCon);
					for (int i = 0; i < astrValues.Length; i++)
						pCmd.Parameters.AddWithValue("@p" + i.ToString(), astrValues[i]);
					new SqlDataAdapter(pCmd).Fill(dtData);
					pCon.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "OmniBOM");
			}
			return dtData;
		}

		/// <summary>
		/// The EntryInfo ID of the part number, or "" when it is not in Valbeno.
		/// </summary>
		public string GetItemID(string strPartNumber)
		{
			DataTable dtItem = GetValbenoData("SELECT ID FROM EntryInfo WHERE PartNumber=@p0 AND Expired=0", strPartNumber);
			if (dtItem.Rows.Count < 1) return "";
			return dtItem.Rows[0][0].ToString();
		}

		/// <summary>
		/// Every revision of the part number, oldest first.
		/// </summary>
		public ArrayList GetItemRevisions(string strPartNumber)
		{
			ArrayList alRevs = new ArrayList();
			DataTable dtRevs = GetValbenoData("SELECT Rev.Rev FROM Rev INNER JOIN EntryInfo ON Rev.EntryID = EntryInfo.ID WHERE EntryInfo.PartNumber=@p0 ORDER BY Rev.ID", strPartNumber);
			foreach (DataRow dr in dtRevs.Rows)
				alRevs.Add(dr[0].ToString());
			return alRevs;
		}

		/// <summary>
		/// The Rev ID of the item's revision strRev, or "" when there is none. With bCurrentIfBlank a
		/// blank strRev means the item's current revision, whose name is written back to strRev.
		/// </summary>
		public string GetRevisionID(string strItemID, ref string strRev, bool bCurrentIfBlank)
		{
			DataTable dtRev;
			if (strRev.Length < 1 && bCurrentIfBlank)
				dtRev = GetValbenoData("SELECT Rev.ID, Rev.Rev FROM EntryInfo INNER JOIN Rev ON EntryInfo.Rev = Rev.ID WHERE EntryInfo.ID=@p0", strItemID);
			else
				dtRev = GetValbenoData("SELECT ID, Rev FROM Rev WHERE EntryID=@p0 AND Rev=@p1", strItemID, strRev);
			if (dtRev.Rows.Count < 1) return "";
			strRev = dtRev.Rows[0][1].ToString();
			return dtRev.Rows[0][0].ToString();
		}

		/// <summary>
		/// The ID and status of the change entry with that number; the ID stays "" when there is none.
		/// </summary>
		public void GetChangeItemIDStatus(string strECONumber, ref string strChangeID, ref string strStatus)
		{
			strChangeID = "";
			strStatus = "";
			DataTable dtChange = GetValbenoData("SELECT ID, Status FROM ChangeEntry WHERE Number=@p0", strECONumber);
			if (dtChange.Rows.Count > 0)
			{
				strChangeID = dtChange.Rows[0][0].ToString();
				strStatus = dtChange.Rows[0][1].ToString();
			}
		}

		/// <summary>
		/// The non-expired parts list of the item revision (the current one when strRev is blank) as
		/// a new table. Unless bReturnOnly, the table also becomes this view's sheet.
		/// </summary>
		public DataTable GetValbenoItemBOM(string strPartNumber, string strRev, bool bReturnOnly)
		{
			DataTable dtBOM = new DataTable();
			string strItemID = GetItemID(strPartNumber);
			string strRevID = "";
			if (strItemID.Length > 0)
				strRevID = GetRevisionID(strItemID, ref strRev, true);
			if (strRevID.Length > 0)
			{
				dtBOM = GetValbenoData("SELECT PartsList.ItemNo AS [Item], EntryInfo.PartNumber AS [Part Number], EntryInfo.Description AS [Description], " +
					"Rev.Rev AS [Rev], PartsList.Qty AS [Qty], PartsList.Refdes AS [Refdes], PartsList.UOM AS [UOM], PartsList.Notes AS [Notes] " +
					"FROM PartsList INNER JOIN EntryInfo ON PartsList.ChildID = EntryInfo.ID INNER JOIN Rev ON EntryInfo.Rev = Rev.ID " +
					"WHERE PartsList.ParentRevID=@p0 AND PartsList.Expired=0 ORDER BY PartsList.ItemNo", strRevID);
			}
			dtBOM.TableName = strPartNumber + " Rev " + strRev;
			if (!bReturnOnly)
				LoadSheet(dtBOM, "");
			return dtBOM;
		}


		/// <summary>
		/// This method creates a BOMManagerImport data set in SQL from the current BOM data using the Field Mapping
		/// strField... variables to match BOM fields to Valbeno fields.
		/// </summary>
		public string CreateBOMImportDataSet(string strNewSetName, string strFieldPartNumber, string strFieldQty, string strFieldRefdes, string strFieldFind, string strFieldItem,
			string strFieldUOM, string strFieldRev, string strFieldNotes, string strFieldAlternate, string strFieldSpecial, string strFieldBOMAtt0, string strFieldBOMAtt1, string strFieldBOMAtt2,
			string strFieldBOMAtt3, string strFieldParentPartNumber)
		{
			string strRetValue = "";
			try
			{
				using (SqlConnection pCon = new SqlConnection(pBOMFrame.strDBConnectString))
				{
					pCon.Open();

					// The truncated name is used for the lookup, the deletes and the inserts, so
					// all of them refer to the same session.
					string strSessionName = LimitLength(strNewSetName, 50);
					string strSessionID = GetImportSessionID(pCon, strSessionName);
					// The child tables are deleted before the session row. The SessionID columns
					// hold the session name, not the numeric ID.
					if (strSessionID.Length > 0)   // delete all data associated with the session name (cascading should handle most of it, do this to be safe)
					{
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImportPartsList WHERE SessionID=@SessionName", strSessionName);
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImportParents WHERE SessionID=@SessionName", strSessionName);
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImport WHERE SessionID=@SessionName", strSessionName);
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImportSession WHERE SessionID=@SessionName", strSessionName);

					}	// if we need to delete old rows

					// insert new SessionID
					strSessionID = "INSERT INTO BOMManagerImportSession (SessionID,SessionName,UserID,SessionType,NewAtt0,NewAtt1,NewAtt2,NewAtt3,NewAtt4,NewAtt5,NewAtt6,NewAtt7,HasRev) VALUES (";
					// The session name is written to both SessionID and SessionName, with type 1,
					// eight empty attributes and HasRev 0.
					strSessionID = strSessionID + "@SessionName,@SessionName," + pBOMFrame.strUserID + ",1,'','','','','','','','',0)";
					RunSessionQuery(pCon, strSessionID, strSessionName);

					// insert new rows
					string strInsertSQL;
					string strItem;
					int nItem = 1;
					foreach (DataRow pRow in dtCurrentSheet.Rows)
					{
						strItem = "";
						if (strFieldItem.Length > 0)
							strItem = this.StripNonNumericCharacters(pRow[strFieldItem].ToString());
						// The item text goes into the VALUES list as a literal, so only digits are
						// kept. If nothing is left, the running row counter is used instead. The
						// counter advances on every row, so an empty item on the third row becomes
						// 3.
						if (strItem.Length < 1)	// if we didn't get an item number for this row, we use the counter
							strItem = nItem.ToString();

						strInsertSQL = "INSERT INTO BOMManagerImport (SessionID,ParentPN,newPN,newRev,newItem,newQty,newUOM,newRef,newBalloon,newAltPN,newUserField0,newUserField1,newUserField2,newUserField3,newSpec,newNotes) VALUES (";
						strInsertSQL = strInsertSQL + "@SessionID,@ParentPN,@newPN,@newRev," + strItem + ",@newQty,@newUOM,@newRef,@newBalloon,@newAltPN,@newUserField0,@newUserField1,@newUserField2,@newUserField3,@newSpec,@newNotes)";

						using (SqlCommand pCmd = new SqlCommand(strInsertSQL, pCon))
						{
							pCmd.Parameters.AddWithValue("@SessionID", strSessionName);
							pCmd.Parameters.AddWithValue("@ParentPN", GetMappedValue(pRow, strFieldParentPartNumber, 50));
							pCmd.Parameters.AddWithValue("@newPN", GetMappedValue(pRow, strFieldPartNumber, 50));
							pCmd.Parameters.AddWithValue("@newRev", GetMappedValue(pRow, strFieldRev, 50));
							pCmd.Parameters.AddWithValue("@newQty", GetMappedValue(pRow, strFieldQty, 50));
							pCmd.Parameters.AddWithValue("@newUOM", GetMappedValue(pRow, strFieldUOM, 50));
							pCmd.Parameters.AddWithValue("@newRef", GetMappedValue(pRow, strFieldRefdes, -1));
							pCmd.Parameters.AddWithValue("@newBalloon", GetMappedValue(pRow, strFieldFind, 2048));
							pCmd.Parameters.AddWithValue("@newAltPN", GetMappedValue(pRow, strFieldAlternate, 256));
							pCmd.Parameters.AddWithValue("@newUserField0", GetMappedValue(pRow, strFieldBOMAtt0, 1024));
							pCmd.Parameters.AddWithValue("@newUserField1", GetMappedValue(pRow, strFieldBOMAtt1, 1024));
							pCmd.Parameters.AddWithValue("@newUserField2", GetMappedValue(pRow, strFieldBOMAtt2, 1024));
							pCmd.Parameters.AddWithValue("@newUserField3", GetMappedValue(pRow, strFieldBOMAtt3, 1024));
							pCmd.Parameters.AddWithValue("@newSpec", GetMappedValue(pRow, strFieldSpecial, 50));
							pCmd.Parameters.AddWithValue("@newNotes", GetMappedValue(pRow, strFieldNotes, 256));
							pCmd.ExecuteNonQuery();
						}
						nItem++;
					}	// foreach

					// get the return value
					strRetValue = GetImportSessionID(pCon, strSessionName);

					pCon.Close();
				}	// using sqlconnection

			}
			catch (Exception ex)
			{
				MessageBox.Show("The data set was not created.\n\n" + ex.Message, "OmniBOM");
			}

			return strRetValue;
		}	//CreateBOMImportDataSet


		private static string LimitLength(string strValue, int nMaxLength)
		{
			// A negative limit means no limit; Refdes passes -1.
			if (nMaxLength >= 0 && strValue.Length > nMaxLength)
				return strValue.Substring(0, nMaxLength);
			return strValue;
		}


		private static string GetMappedValue(DataRow pRow, string strField, int nMaxLength)
		{
			// An unmapped field (empty name) becomes an empty string rather than a lookup.
			if (strField.Length > 0)
				return LimitLength(pRow[strField].ToString(), nMaxLength);
			return "";
		}


		private static string GetImportSessionID(SqlConnection pCon, string strSessionName)
		{
			using (SqlCommand pCmd = new SqlCommand("SELECT ID FROM BOMManagerImportSession WHERE SessionName=@SessionName", pCon))
			{
				pCmd.Parameters.AddWithValue("@SessionName", strSessionName);
				object oID = pCmd.ExecuteScalar();
				if (oID == null || oID == DBNull.Value)
					return "";
				return oID.ToString();
			}
		}


		private static void RunSessionQuery(SqlConnection pCon, string strSQL, string strSessionName)
		{
			using (SqlCommand pCmd = new SqlCommand(strSQL, pCon))
			{
				pCmd.Parameters.AddWithValue("@SessionName", strSessionName);
				pCmd.ExecuteNonQuery();
			}
		}
	}
}
