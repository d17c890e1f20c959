using System;
using System.Collections;
using System.Data;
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
			foreach (string strName in alNames)
			{
				if (GetDataTableColumnIndex(ref dtCurrentSheet, strName) == -1)
					dtCurrentSheet.Columns.Add(strName);
			}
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
	}
}
