/*
 * Lets the user search the parts database for values to write into the current BOM sheet, either
 * updating a chosen sheet row or adding a new one. SetupSearchMode fetches field lists from the
 * parent's first two pages and builds the criteria grid plus the paired
 * alSearchFields/alUpdateFields lists. Control then runs OperationModeChanged, then
 * LoadBOMRowItems, then SelectedUpdateRowChanged, then RunSearch, which builds a parameterised
 * SELECT whose column order follows alSearchFields. Double-clicking a result passes its cells, in
 * that same order, to the parent BOM as an update or a new row. Criteria rows, sheet rows and list
 * items are all matched by index, so their order must stay aligned.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using OmniBOM;

namespace OmniBOM.UpdateWizard
{
	public class SearchValbeno_Search : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblStat1;
		public System.Windows.Forms.ComboBox dlOperation;
		private System.Windows.Forms.Label lblStat2;
		public System.Windows.Forms.ComboBox dlUpdateRows;
		private System.Windows.Forms.Label lblStat3;
		public System.Windows.Forms.DataGridView dgCriteria;
		public System.Windows.Forms.Label lblStat4;
		public System.Windows.Forms.DataGridView dgResults;
		private System.Windows.Forms.Label lblResultsStat1;
		private System.Windows.Forms.Label lblResultsStat2;
		public System.Windows.Forms.LinkLabel lnkRunSearch;
		/// <summary>
		/// Owner wizard; its ucPage1, ucPage2, lblStatus, strDBConnectString and pBOMParent are all
		/// read from here, so it must be set before any handler runs.
		/// </summary>
		public SearchValbeno pSearchParent;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// dlOperation index 0 means update an existing BOM row and index 1 means add a new one;
		/// the handlers tie every user action back to RunSearch or AddUpdateSelectedRow.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.lblStat1 = new System.Windows.Forms.Label();
			this.dlOperation = new System.Windows.Forms.ComboBox();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.dlUpdateRows = new System.Windows.Forms.ComboBox();
			this.lblStat3 = new System.Windows.Forms.Label();
			this.dgCriteria = new System.Windows.Forms.DataGridView();
			this.lblStat4 = new System.Windows.Forms.Label();
			this.dgResults = new System.Windows.Forms.DataGridView();
			this.lblResultsStat1 = new System.Windows.Forms.Label();
			this.lblResultsStat2 = new System.Windows.Forms.Label();
			this.lnkRunSearch = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.dgCriteria)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgResults)).BeginInit();
			this.SuspendLayout();
			// 
			// lblStat1
			// 
			this.lblStat1.AutoSize = true;
			this.lblStat1.Location = new System.Drawing.Point(3, 6);
			this.lblStat1.Name = "lblStat1";
			this.lblStat1.Size = new System.Drawing.Size(56, 13);
			this.lblStat1.TabIndex = 0;
			this.lblStat1.Text = "Operation:";
			// 
			// dlOperation
			// 
			this.dlOperation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlOperation.FormattingEnabled = true;
			this.dlOperation.Items.AddRange(new object[] {
            "Update BOM Items",
            "Add BOM Items"});
			this.dlOperation.Location = new System.Drawing.Point(87, 3);
			this.dlOperation.Name = "dlOperation";
			this.dlOperation.Size = new System.Drawing.Size(140, 21);
			this.dlOperation.TabIndex = 1;
			this.dlOperation.SelectedIndexChanged += new System.EventHandler(this.OnOperationModeChanged);
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(3, 31);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(70, 13);
			this.lblStat2.TabIndex = 0;
			this.lblStat2.Text = "Find/Update:";
			// 
			// dlUpdateRows
			// 
			this.dlUpdateRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlUpdateRows.FormattingEnabled = true;
			this.dlUpdateRows.Location = new System.Drawing.Point(87, 28);
			this.dlUpdateRows.Name = "dlUpdateRows";
			this.dlUpdateRows.Size = new System.Drawing.Size(296, 21);
			this.dlUpdateRows.TabIndex = 2;
			this.dlUpdateRows.SelectedIndexChanged += new System.EventHandler(this.OnSelectedUpdateRowChanged);
			// 
			// lblStat3
			// 
			this.lblStat3.AutoSize = true;
			this.lblStat3.Location = new System.Drawing.Point(4, 54);
			this.lblStat3.Name = "lblStat3";
			this.lblStat3.Size = new System.Drawing.Size(78, 13);
			this.lblStat3.TabIndex = 0;
			this.lblStat3.Text = "Search criteria:";
			// 
			// dgCriteria
			// 
			this.dgCriteria.AllowUserToAddRows = false;
			this.dgCriteria.AllowUserToDeleteRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
			this.dgCriteria.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dgCriteria.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dgCriteria.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgCriteria.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgCriteria.Location = new System.Drawing.Point(87, 54);
			this.dgCriteria.Margin = new System.Windows.Forms.Padding(2);
			this.dgCriteria.Name = "dgCriteria";
			this.dgCriteria.RowHeadersVisible = false;
			this.dgCriteria.Size = new System.Drawing.Size(296, 70);
			this.dgCriteria.TabIndex = 3;
			this.dgCriteria.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCriteriaCellClick);
			this.dgCriteria.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCriteriaCellDoubleClick);
			this.dgCriteria.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEndEdit);
			// 
			// lblStat4
			// 
			this.lblStat4.AutoEllipsis = true;
			this.lblStat4.AutoSize = true;
			this.lblStat4.Location = new System.Drawing.Point(0, 126);
			this.lblStat4.Name = "lblStat4";
			this.lblStat4.Size = new System.Drawing.Size(202, 13);
			this.lblStat4.TabIndex = 0;
			this.lblStat4.Text = "Results (double click row to add/update):";
			// 
			// dgResults
			// 
			this.dgResults.AllowUserToAddRows = false;
			this.dgResults.AllowUserToDeleteRows = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
			this.dgResults.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
			this.dgResults.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgResults.Location = new System.Drawing.Point(0, 142);
			this.dgResults.MultiSelect = false;
			this.dgResults.Name = "dgResults";
			this.dgResults.ReadOnly = true;
			this.dgResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgResults.Size = new System.Drawing.Size(386, 180);
			this.dgResults.TabIndex = 4;
			this.dgResults.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnResultsCellDoubleClick);
			// 
			// lblResultsStat1
			// 
			this.lblResultsStat1.AutoSize = true;
			this.lblResultsStat1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResultsStat1.Location = new System.Drawing.Point(4, 142);
			this.lblResultsStat1.Name = "lblResultsStat1";
			this.lblResultsStat1.Size = new System.Drawing.Size(234, 13);
			this.lblResultsStat1.TabIndex = 0;
			this.lblResultsStat1.Text = "No search and/or update fields defined.";
			// 
			// lblResultsStat2
			// 
			this.lblResultsStat2.AutoSize = true;
			this.lblResultsStat2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResultsStat2.Location = new System.Drawing.Point(14, 156);
			this.lblResultsStat2.Name = "lblResultsStat2";
			this.lblResultsStat2.Size = new System.Drawing.Size(318, 13);
			this.lblResultsStat2.TabIndex = 0;
			this.lblResultsStat2.Text = "You cannot add or update BOMs without defining these fields first.";
			// 
			// lnkRunSearch
			// 
			this.lnkRunSearch.AutoSize = true;
			this.lnkRunSearch.Location = new System.Drawing.Point(319, 126);
			this.lnkRunSearch.Name = "lnkRunSearch";
			this.lnkRunSearch.Size = new System.Drawing.Size(64, 13);
			this.lnkRunSearch.TabIndex = 5;
			this.lnkRunSearch.TabStop = true;
			this.lnkRunSearch.Text = "Run Search";
			this.lnkRunSearch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRunSearch_LinkClicked);
			// 
			// SearchValbeno_Search
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lnkRunSearch);
			this.Controls.Add(this.dgResults);
			this.Controls.Add(this.dgCriteria);
			this.Controls.Add(this.dlUpdateRows);
			this.Controls.Add(this.dlOperation);
			this.Controls.Add(this.lblResultsStat2);
			this.Controls.Add(this.lblResultsStat1);
			this.Controls.Add(this.lblStat4);
			this.Controls.Add(this.lblStat3);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.lblStat1);
			this.Name = "SearchValbeno_Search";
			this.Size = new System.Drawing.Size(386, 325);
			((System.ComponentModel.ISupportInitialize)(this.dgCriteria)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgResults)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// One row per match field, with columns field name, operator and value; rows line up by
		/// index with alMatchBOMFields.
		/// </summary>
		private DataTable dtCriteria = new DataTable();
		/// <summary>
		/// Emptied of rows and columns before each search, so its columns always come from the
		/// latest SELECT aliases.
		/// </summary>
		private DataTable dtResults = new DataTable();
		public ArrayList alMatchBOMFields = new ArrayList();
		public ArrayList alMatchValbenoFields = new ArrayList();
		public ArrayList alUpdateBOMFields = new ArrayList();
		public ArrayList alUpdateValbenoFields = new ArrayList();
		/// <summary>
		/// alSearchFields holds database field names and alUpdateFields the BOM column at the same
		/// index; entries are unique ignoring case.
		/// </summary>
		public ArrayList alSearchFields = new ArrayList();
		public ArrayList alUpdateFields = new ArrayList();
		/// <summary>
		/// Last chosen dlUpdateRows index, or -1 if none, used to restore the choice after the list
		/// is rebuilt.
		/// </summary>
		public int nLastUpdateRow = -1;

		public SearchValbeno_Search(SearchValbeno pRent)
		{
			// Assigned before InitializeComponent and the SelectedIndex change below, because the
			// handlers fired from there read the parent.
			pSearchParent = pRent;
			InitializeComponent();

			dtCriteria.Columns.Add("Search Field",typeof(string));
			dtCriteria.Columns.Add("Operator",typeof(string));
			dtCriteria.Columns.Add("Search Value",typeof(string));
			dgCriteria.DataSource = dtCriteria;
			// Programmatic mode stops header clicks from sorting, so grid row indexes keep
			// matching dtCriteria row indexes.
			dgCriteria.Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;
			dgCriteria.Columns[1].SortMode = DataGridViewColumnSortMode.Programmatic;
			dgCriteria.Columns[2].SortMode = DataGridViewColumnSortMode.Programmatic;
			dgResults.DataSource = dtResults;

			// Going from -1 to 0 raises SelectedIndexChanged, so update mode is set up
			// immediately, reading the parent's current sheet.
			dlOperation.SelectedIndex = 0;
		}

		/// <summary>
		/// Resets every list and grid and disables the page; it is enabled again only when at least
		/// one match field and one update field are defined.
		/// </summary>
		public void SetupSearchMode()
		{
			dtCriteria.Rows.Clear();
			alMatchBOMFields.Clear();
			alMatchValbenoFields.Clear();
			alUpdateBOMFields.Clear();
			alUpdateValbenoFields.Clear();
			alSearchFields.Clear();
			alUpdateFields.Clear();
			dtResults.Rows.Clear();
			dtResults.Columns.Clear();
			dlUpdateRows.Items.Clear();
			pSearchParent.ucPage1.GetMatchFields(ref alMatchBOMFields,ref alMatchValbenoFields);
			pSearchParent.ucPage2.GetUpdateFields(ref alUpdateBOMFields,ref alUpdateValbenoFields);
			pSearchParent.lblStatus.Text = "No search or update field defined";
			lblResultsStat1.Visible = true;
			lblResultsStat2.Visible = true;
			lblStat4.Visible = false;
			dgResults.Visible = false;
			lblStat1.Enabled = false;
			dlOperation.Enabled = false;
			lblStat2.Enabled = false;
			dlUpdateRows.Enabled = false;
			lblStat3.Enabled = false;
			dgCriteria.Enabled = false;

			if(alMatchBOMFields.Count > 0 && alUpdateBOMFields.Count > 0)
			{
				//Enable the search page
				pSearchParent.lblStatus.Text = "";
				lblResultsStat1.Visible = false;
				lblResultsStat2.Visible = false;
				lblStat4.Visible = true;
				dgResults.Visible = true;
				lblStat1.Enabled = true;
				dlOperation.Enabled = true;
				lblStat2.Enabled = true;
				dlUpdateRows.Enabled = true;
				lblStat3.Enabled = true;
				dgCriteria.Enabled = true;

				//Load in the items to match on and the update fields loads after a bom is selected
				DataRow dr;
				string strNewField;
				// Each match field gets a criteria row with "=" and an empty value; its BOM
				// pairing is taken from alMatchBOMFields at the same index, so both match lists
				// must have equal length and order.
				for(int i=0;i<alMatchValbenoFields.Count;i++)
				{
					strNewField = alMatchValbenoFields[i].ToString();
					dr = dtCriteria.NewRow();
					dr["Search Field"] = strNewField;
					dr["Operator"] = "=";
					dtCriteria.Rows.Add (dr);

					if(FindInStringArrayList(strNewField,ref alSearchFields) == -1)
					{
						alSearchFields.Add(strNewField);
						alUpdateFields.Add(alMatchBOMFields[i].ToString());
					}
				}
				
				dgCriteria.AutoResizeColumns();

				// Only the value column stays editable; field and operator are changed by code
				// alone.
				foreach(DataGridViewRow drv in dgCriteria.Rows)
				{
					drv.Cells[0].ReadOnly = true;
					drv.Cells[1].ReadOnly = true;
				}
				
				//Look for any other update/search fields
				for(int j=0;j<alUpdateValbenoFields.Count;j++)
				{
					// Update fields are added only if not already searched; for example, match
					// field "Part Number" and update field "part number" yield a single entry,
					// since the lookup ignores case.
					strNewField = alUpdateValbenoFields[j].ToString();
					if(FindInStringArrayList(strNewField,ref alSearchFields) == -1)
					{
						alSearchFields.Add(strNewField);
						alUpdateFields.Add(alUpdateBOMFields[j].ToString());
					}
				}

				// Fills the row list and restores the selection, which in update mode starts the
				// first search.
				OperationModeChanged();
			}
		}

		public void SetOperationMode(int nMode)
		{
			// Any mode other than 1 selects update mode; the handler fires only if the index
			// actually changes.
			if(nMode == 1)
				dlOperation.SelectedIndex = 1;
			else 
				dlOperation.SelectedIndex = 0;
		}

		private void OnOperationModeChanged(object sender, System.EventArgs e)
		{
			OperationModeChanged();
		}

		/// <summary>
		/// In add mode the row list stays empty, so SelectUpdateRow below does nothing and no
		/// search runs until the user edits a value or clicks Run Search. In update mode the
		/// rebuilt list has no selection, so restoring nLastUpdateRow raises the change event and
		/// searches.
		/// </summary>
		public void OperationModeChanged()
		{
			dtResults.Rows.Clear();
			dtResults.Columns.Clear();
			dlUpdateRows.Items.Clear();

			//Respond to the selection of addition or update mode
			if(dlOperation.SelectedIndex == 1)
			{
				dlUpdateRows.Enabled = false;
				lblStat2.Enabled = false;
				foreach(DataGridViewRow dr in dgCriteria.Rows)
				{
					// Blank values become wildcards in RunSearch, so add mode begins by matching
					// everything.
					dr.Cells[2].Value = "";
				}
			}
			else
			{
				dlUpdateRows.Enabled = true;
				lblStat2.Enabled = true;
				LoadBOMRowItems();
			}

			dgCriteria.AutoResizeColumns();
			SelectUpdateRow(nLastUpdateRow);
		}

		/// <summary>
		/// Adds one item per sheet row, joining that row's match-field values with " : "; for
		/// example, part "100-2" and rev "B" give "100-2 : B". Item index equals sheet row index.
		/// </summary>
		public void LoadBOMRowItems()
		{
			string strValue = "";
			string strRowItem = "";
			DataRow dr;
			for(int i=0;i<pSearchParent.pBOMParent.dtCurrentSheet.Rows.Count;i++)
			{
				strRowItem = "";
				dr = pSearchParent.pBOMParent.dtCurrentSheet.Rows[i];
				for(int j=0;j<alMatchBOMFields.Count;j++)
				{
					strValue = dr[alMatchBOMFields[j].ToString()].ToString();
					if(strRowItem.Length > 0) strRowItem += " : ";
					strRowItem += strValue;
				}
				dlUpdateRows.Items.Add(strRowItem);
			}
		}

		/// <summary>
		/// Case-insensitive linear search that returns the first matching index or -1; strValue
		/// must not be null, and every element must be a string.
		/// </summary>
		public int FindInStringArrayList(string strValue, ref ArrayList alData)
		{
			int nRes = -1;
			strValue=strValue.ToLower();
			string strCValue;
			for(int i=0;i<alData.Count;i++)
			{
				strCValue = (string)alData[i];
				if(strValue == strCValue.ToLower())
				{
					nRes = i;
					// Pushing i to Count ends the loop at the first match.
					i = alData.Count;
				}
			}
			return nRes;
		}

		public void SelectUpdateRow(int nRowIndex)
		{
			// Out-of-range indexes, such as -1 or a row past the end of a shorter sheet, are
			// ignored.
			if(nRowIndex > -1 && nRowIndex < dlUpdateRows.Items.Count)
				dlUpdateRows.SelectedIndex = nRowIndex;
		}

		private void OnSelectedUpdateRowChanged(object sender, System.EventArgs e)
		{
			SelectedUpdateRowChanged();
			// Recorded after the search, so it survives the list being cleared and rebuilt.
			nLastUpdateRow = dlUpdateRows.SelectedIndex;
		}

		/// <summary>
		/// Copies the selected sheet row's match values into the criteria, resets each operator to
		/// "=", then searches; with no selection it still searches using the current criteria.
		/// </summary>
		public void SelectedUpdateRowChanged()
		{
			//Load in the items that will be matched in the BOM
			if(dlUpdateRows.SelectedIndex > -1)
			{
				int nSelectedRow = dlUpdateRows.SelectedIndex;
				System.Data.DataRow dr = pSearchParent.pBOMParent.dtCurrentSheet.Rows[nSelectedRow];
				for(int i=0;i<alMatchBOMFields.Count;i++)
				{
					dtCriteria.Rows[i][1] = "=";
					dtCriteria.Rows[i][2] = dr[alMatchBOMFields[i].ToString()].ToString();
				}
			}
			dgCriteria.AutoResizeColumns();

			RunSearch();
		}

		//strValbenoFieldName the name of thefield as it is defined in the dictionary or attribute
		//bHasStatus you can add any bool's you want and they will be set to true if we are query on a field involved in the bHas... query
		//bIncludeAS returns the dbname + AS [FieldName]
		public string GetValbenoDBName(string strValbenoFieldName,ref bool bHasStatus,ref bool bHasCategory,ref bool bHasType,ref bool bHasVendor,ref bool bHasAttribute,ref bool bHasUser,bool bIncludeAS)
		{
			// The bHas flags are only ever set to true, so across several calls they accumulate
			// which joins the query needs.
			string strRes = "";
			string strLwr = strValbenoFieldName.ToLower();
			if(strLwr == "part number" || strLwr == "partnumber")
				strRes = "EntryInfo.PartNumber";
			else if(strLwr == "description" || strLwr == "desc")
				strRes = "EntryInfo.Description";
			else if(strLwr == "rev" || strLwr == "revision")
				strRes = "Rev.Rev";
			else if(strLwr == "raised date")
				strRes = "EntryInfo.RaisedDate";
			else if(strLwr == "release date")
				strRes = "EntryInfo.ReleaseDate";
			else if(strLwr == "under eco")
				strRes = "EntryInfo.UnderECO";
			else if(strLwr == "is pending")
				strRes = "EntryInfo.IsPending";
			else if(strLwr == "effective to")
				strRes = "Rev.EffectiveTo";
			else if(strLwr == "effective from")
				strRes = "Rev.EffectiveOn";
			else if(strLwr == "status")
			{
				strRes = "EntryStatus.Status";
				bHasStatus = true;
			}
			else if(strLwr == "status weight")
			{
				strRes = "EntryStatus.StatusWeight";
				bHasStatus = true;
			}
			else if(strLwr == "category")
			{
				strRes = "EntryCategory.Category";
				bHasCategory = true;
			}
			else if(strLwr == "type")
			{
				strRes = "EntryType.Type";
				bHasType = true;
			}
			else if(strLwr == "raised by")
			{
				strRes = "UserProfile.FullName";
				bHasUser = true;
			}
			else if(strLwr == "vendor name" || strLwr == "vendor" || strLwr == "vendorname")
			{
				strRes = "Vendor.Name";
				bHasVendor = true;
			}
			else if(strLwr == "vendor part number" || strLwr == "vendor partnumber" || strLwr == "vendor pn" || strLwr == "vendorpartnumber")
			{
				strRes = "VendorEntry.PartNumber";
				bHasVendor = true;
			}
			else if(strLwr == "vendor data")
			{
				strRes = "VendorEntry.PartNumber + ': ' + Vendor.Name";
				bHasVendor = true;
			}
			else 
			{
				// Any name not listed is treated as an attribute: "Attribute: Color" is
				// lowercased, stripped and trimmed to "color", giving "ParamValue.[color]"; a "]"
				// is doubled so the name stays inside the brackets.
				strLwr = strLwr.Replace("Attribute:","").Replace("attribute:","").Trim();
				strRes = "ParamValue.[" + strLwr.Replace("]","]]") + "]";
				bHasAttribute = true;
			}

			//Add a name to the end of the column name
			if(bIncludeAS == true)
			{
				if(strValbenoFieldName.Contains("attribute:") || strValbenoFieldName.Contains("Attribute:"))
				{
					strValbenoFieldName = strValbenoFieldName.Replace("Attribute:","").Replace("attribute:","").Trim();
				}
				// The alias keeps the caller's casing, so "Attribute: Color" gives
				// "ParamValue.[color] AS [Color]", and result column names follow alSearchFields.
				strRes = strRes + " AS [" + strValbenoFieldName.Replace("]","]]") + "]";
			}
			return strRes;
		}

		//This is called whenever the search results need to be updated
		private void lnkRunSearch_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			RunSearch();
		}

		/// <summary>
		/// Builds and runs the query from alSearchFields and dtCriteria. Any exception while
		/// connecting, building or filling is swallowed, leaving the results as cleared above, so
		/// the count label usually shows 0.
		/// </summary>
		public void RunSearch()
		{
			dtResults.Rows.Clear();
			dtResults.Columns.Clear();
			try
			{
				using (SqlConnection pConnection = new SqlConnection(pSearchParent.strDBConnectString))
				{
					pConnection.Open();
					//Some conditions are if these fields are in the search or if they just need to be selected
					Boolean bHasAttribute = false;
					Boolean bHasVendor = false;
					Boolean bHasType = false;
					Boolean bHasCategory = false;
					Boolean bHasStatus = false;
					Boolean bHasUser = false;
					Boolean bSearchExpired = false;

					//We need to find each element in the search box and add it to this string
					string strSQLStr = "SELECT ";
					string strNewStr;
					string strOperand;
					int i;
					// The SELECT list is built first because it sets the flags that decide which
					// joins are appended below. Criteria fields all come from alMatchValbenoFields,
					// which are already in alSearchFields, so their joins are in place too.
					for(i=0;i<alSearchFields.Count;i++)
					{
						strNewStr = GetValbenoDBName(alSearchFields[i].ToString(),ref bHasStatus,ref bHasCategory,ref bHasType,ref bHasVendor,ref bHasAttribute,ref bHasUser,true);
						
						if(i > 0) strSQLStr += ", ";
						strSQLStr += strNewStr;
					}

					
					//Build the search string
					//create default query - always needed
					strSQLStr += " FROM EntryInfo INNER JOIN Rev ON EntryInfo.Rev = Rev.ID ";
					//add the attribute joins if needed
					if(bHasAttribute == true) strSQLStr += "LEFT OUTER JOIN ParamValue ON EntryInfo.Rev = ParamValue.RevID ";
					//add the vendor joins
					if(bHasVendor == true) 
					{
						strSQLStr += "LEFT OUTER JOIN VendorEntryItemMap ON EntryInfo.Rev = VendorEntryItemMap.RevID ";
						strSQLStr += "LEFT OUTER JOIN VendorEntry ON VendorEntryItemMap.VendorEntryID = VendorEntry.ID ";
						strSQLStr += "LEFT OUTER JOIN Vendor ON VendorEntry.VendorID = Vendor.ID ";
					}
					//add the type joins
					if(bHasType == true) strSQLStr += "INNER JOIN EntryType ON EntryInfo.EntryType = EntryType.ID ";
					//add the cateogry joins
					if(bHasCategory == true) strSQLStr += "INNER JOIN EntryCategory ON EntryInfo.EntryCategory = EntryCategory.ID ";
					//add the status joins
					if(bHasStatus == true) strSQLStr += "INNER JOIN EntryStatus ON EntryInfo.Status = EntryStatus.ID ";
					//add the user profile joins
					if(bHasUser == true) strSQLStr += "LEFT OUTER JOIN UserProfile ON EntryInfo.RaisedBy = UserProfile.ID ";
					//Add the where clause now
					strSQLStr += "WHERE ";
					//Do not show expired rows
					if(bSearchExpired == false) strSQLStr += "Rev.Expired=0 AND ";
					
					//Add in the select criteria
					System.Data.DataRow dr;
					ArrayList alParams = new ArrayList();
					for(i=0;i<dtCriteria.Rows.Count;i++)
					{
						// Criteria fields come from the same names as the SELECT list, so their
						// joins were already added above.
						dr = dtCriteria.Rows[i];
						if(i > 0) strSQLStr += " AND ";
						strNewStr = GetValbenoDBName(dr[0].ToString(), ref bHasStatus, ref bHasCategory, ref bHasType, ref bHasVendor, ref bHasAttribute, ref bHasUser, false);
						strSQLStr += strNewStr;
						strOperand = dr[1].ToString();
						strNewStr = dr[2].ToString();
						
						//Fix any weird operators. If no value is given then do a wildcard
						if(strNewStr.Length < 1) 
						{
							// The wildcard is also written back into the grid, so the user sees
							// what was searched.
							strNewStr = "*";
							dr[2] = "*";
						}
						// Worked cases: blank becomes "%" using like; "AB*" becomes "AB%" using
						// like; operator like with "AB" becomes "%AB%"; operator "=" with "AB"
						// stays "= AB". Any other operator text becomes "=".
						strNewStr = strNewStr.Replace("*","%");
						//Perform a wild card search if needed (this also habdles not equal)
						if(strNewStr.Contains("%")) strOperand = "like";
						if(strOperand == "like" && !strNewStr.Contains("%")) 
							strNewStr = "%" + strNewStr + "%";
						if(strOperand != "like") strOperand = "=";
						// Values are passed as parameters named by criteria row index, and
						// alParams keeps the same order for binding.
						strSQLStr += " " + strOperand + " @p" + i.ToString();
						alParams.Add(strNewStr);
					}

					//Order results by the first update or search field
					if(alSearchFields.Count > 0)
						strSQLStr += " ORDER BY " + GetValbenoDBName(alSearchFields[0].ToString(),ref bHasStatus,ref bHasCategory,ref bHasType,ref bHasVendor,ref bHasAttribute,ref bHasUser,false);
					
					//Perform the search
					SqlCommand pSelectData = new SqlCommand(strSQLStr, pConnection);
					// Timeout is in seconds, per SqlCommand.
					pSelectData.CommandTimeout = 600;
					for(i=0;i<alParams.Count;i++)
						pSelectData.Parameters.AddWithValue("@p" + i.ToString(), alParams[i]);
					SqlDataAdapter sqlAdapter = new SqlDataAdapter(pSelectData);
					// Fill creates the table's columns from the SELECT aliases, since they were
					// cleared above.
					sqlAdapter.Fill(dtResults);

					pConnection.Close();
				}
			}
			catch
			{
			}
			
			// Mono's grid does not take up the columns of a table that had none when it was bound.
			if(dgResults.Columns.Count < dtResults.Columns.Count)
			{
				dgResults.DataSource = null;
				dgResults.DataSource = dtResults;
			}
			// Counts the rows in dtResults, which may contain duplicates when joins multiply rows.
			lblStat4.Text = "Results (double click row to add/update): " + dtResults.Rows.Count.ToString();
		}

		private void OnCriteriaCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Row -1 is the column header, which has no operator to swap.
			if(e.ColumnIndex == 1 && e.RowIndex > -1)
			{
				// An empty string tells SwapCriteriaOperator to toggle; changing the operator does
				// not search by itself.
				SwapCriteriaOperator(e.RowIndex,"");
			}
		}

		private void OnCriteriaCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(e.ColumnIndex == 1 && e.RowIndex > -1)
			{
				SwapCriteriaOperator(e.RowIndex,"");
			}
		}

		/// <summary>
		/// With an empty strNewCriteria the operator toggles between "=" and "like"; any other text
		/// is set as given. The cell's current value must not be null.
		/// </summary>
		public void SwapCriteriaOperator(int nRow, string strNewCriteria)
		{
			if(strNewCriteria.Length < 1)
			{
				strNewCriteria = "like";
				if(dgCriteria[1,nRow].Value.ToString() == "like")
					strNewCriteria = "=";
			}
			dgCriteria[1,nRow].Value = strNewCriteria;
		}

		private void OnCellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Only value cells are editable, so this fires after a search value is changed.
			RunSearch();
		}

		private void OnResultsCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Row -1 is a column header, which picks no result.
			if(e.RowIndex > -1)
				AddUpdateSelectedRow();
		}

		/// <summary>
		/// Copies the selected result's cells in grid column order, which matches alUpdateFields by
		/// index. Short rows are padded with "", so fields ["PN","Desc","Color"] against cells
		/// ["100","Bolt"] give ["100","Bolt",""].
		/// </summary>
		public void AddUpdateSelectedRow()
		{
			ArrayList alRowData = new ArrayList();
			if(dgResults.SelectedRows.Count > 0)
			{
				DataGridViewRow drv = dgResults.SelectedRows[0];
				for(int i=0;i<dgResults.Columns.Count;i++)
				{
					alRowData.Add(drv.Cells[i].Value);
				}

				//Make sure there are enough columns. This should be automatic
				while(alRowData.Count < alUpdateFields.Count)
				{
					alRowData.Add("");
				}

				// Ensures the sheet has every target column before a row is written to it.
				pSearchParent.pBOMParent.AddColumns(alUpdateFields);

				//Update an existing row or add a new one
				if(dlOperation.SelectedIndex == 1)
				{
					pSearchParent.pBOMParent.AddRow3(ref alUpdateFields,ref alRowData);
				}
				else
				{
					//Make a list containing all of the items to be updated in the BOM
					//The best we can do is just blindlly assume that the two lists are equal
					if(dlUpdateRows.SelectedIndex > -1)
						pSearchParent.pBOMParent.UpdateRow(dlUpdateRows.SelectedIndex, ref alUpdateFields, ref alRowData);
				}
			}
		}
	}
}
