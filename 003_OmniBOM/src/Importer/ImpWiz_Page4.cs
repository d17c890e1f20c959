/*
 * Builds a DataTable of the import data for the chosen source format and offers its columns for
 * the include, wrapped-data and hierarchy options. For a spreadsheet, XML or Access source,
 * LoadImportData reads the file directly. For delimited or fixed-width text, it rebuilds the table
 * from page 3's preview list and row numbers. It then fills the checked column list, a hidden list
 * view of every row and both column dropdowns. The Check...Checked helpers keep each option
 * control's Enabled state in step with its checkbox, and they run at the end of loading as well as
 * on each click.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.Importer
{
	/// <summary>
	/// Summary description for ImpWiz_Page4.
	/// </summary>
	public class ImpWiz_Page4 : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox gbStat1;
		private System.Windows.Forms.GroupBox gbStat2;

		public System.Windows.Forms.ListView lvIncludeColumns;
		public System.Windows.Forms.ListView lvImportDataSource;
		private System.Windows.Forms.Label lblHier2;
		private System.Windows.Forms.Label lblHier1;

		public System.Windows.Forms.ComboBox dlWrappedCol;
		public System.Windows.Forms.CheckBox cbxCheckForWrap;
		public System.Windows.Forms.TextBox tbxWrappedColNewName;
		public System.Windows.Forms.CheckBox cbxCreateNew;
		public System.Windows.Forms.TextBox tbxHierNew;
		public System.Windows.Forms.ComboBox dlHierCol;
		public System.Windows.Forms.ComboBox dlHierChars;
		public System.Windows.Forms.CheckBox cbxCheckHier;

		public ImpWiz_Page4()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The Details view shows items only under a column, so the checkbox list needs this
			// single header.
			lvIncludeColumns.Columns.Add("Import Fields (check to include)");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.gbStat1 = new System.Windows.Forms.GroupBox();
			this.lvIncludeColumns = new System.Windows.Forms.ListView();
			this.lvImportDataSource = new System.Windows.Forms.ListView();
			this.gbStat2 = new System.Windows.Forms.GroupBox();
			this.lblHier2 = new System.Windows.Forms.Label();
			this.lblHier1 = new System.Windows.Forms.Label();
			this.tbxHierNew = new System.Windows.Forms.TextBox();
			this.tbxWrappedColNewName = new System.Windows.Forms.TextBox();
			this.dlHierCol = new System.Windows.Forms.ComboBox();
			this.dlHierChars = new System.Windows.Forms.ComboBox();
			this.dlWrappedCol = new System.Windows.Forms.ComboBox();
			this.cbxCreateNew = new System.Windows.Forms.CheckBox();
			this.cbxCheckHier = new System.Windows.Forms.CheckBox();
			this.cbxCheckForWrap = new System.Windows.Forms.CheckBox();
			this.gbStat1.SuspendLayout();
			this.gbStat2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbStat1
			// 
			this.gbStat1.Controls.Add(this.lvIncludeColumns);
			this.gbStat1.Location = new System.Drawing.Point(4, 4);
			this.gbStat1.Name = "gbStat1";
			this.gbStat1.Size = new System.Drawing.Size(288, 312);
			this.gbStat1.TabIndex = 0;
			this.gbStat1.TabStop = false;
			this.gbStat1.Text = "Columns to Import";
			// 
			// lvIncludeColumns
			// 
			this.lvIncludeColumns.CheckBoxes = true;
			this.lvIncludeColumns.FullRowSelect = true;
			this.lvIncludeColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvIncludeColumns.HideSelection = false;
			this.lvIncludeColumns.Location = new System.Drawing.Point(7, 19);
			this.lvIncludeColumns.Name = "lvIncludeColumns";
			this.lvIncludeColumns.Size = new System.Drawing.Size(275, 287);
			this.lvIncludeColumns.TabIndex = 0;
			this.lvIncludeColumns.UseCompatibleStateImageBehavior = false;
			this.lvIncludeColumns.View = System.Windows.Forms.View.Details;
			// 
			// lvImportDataSource
			// 
			this.lvImportDataSource.FullRowSelect = true;
			this.lvImportDataSource.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvImportDataSource.HideSelection = false;
			this.lvImportDataSource.LabelEdit = true;
			this.lvImportDataSource.Location = new System.Drawing.Point(79, 274);
			this.lvImportDataSource.Name = "lvImportDataSource";
			this.lvImportDataSource.Size = new System.Drawing.Size(80, 32);
			this.lvImportDataSource.TabIndex = 0;
			this.lvImportDataSource.UseCompatibleStateImageBehavior = false;
			this.lvImportDataSource.View = System.Windows.Forms.View.Details;
			this.lvImportDataSource.Visible = false;
			// 
			// gbStat2
			// 
			this.gbStat2.Controls.Add(this.lblHier2);
			this.gbStat2.Controls.Add(this.lvImportDataSource);
			this.gbStat2.Controls.Add(this.lblHier1);
			this.gbStat2.Controls.Add(this.tbxHierNew);
			this.gbStat2.Controls.Add(this.tbxWrappedColNewName);
			this.gbStat2.Controls.Add(this.dlHierCol);
			this.gbStat2.Controls.Add(this.dlHierChars);
			this.gbStat2.Controls.Add(this.dlWrappedCol);
			this.gbStat2.Controls.Add(this.cbxCreateNew);
			this.gbStat2.Controls.Add(this.cbxCheckHier);
			this.gbStat2.Controls.Add(this.cbxCheckForWrap);
			this.gbStat2.Location = new System.Drawing.Point(298, 4);
			this.gbStat2.Name = "gbStat2";
			this.gbStat2.Size = new System.Drawing.Size(265, 312);
			this.gbStat2.TabIndex = 1;
			this.gbStat2.TabStop = false;
			this.gbStat2.Text = "Data Options";
			// 
			// lblHier2
			// 
			this.lblHier2.AutoSize = true;
			this.lblHier2.Location = new System.Drawing.Point(23, 232);
			this.lblHier2.Name = "lblHier2";
			this.lblHier2.Size = new System.Drawing.Size(121, 13);
			this.lblHier2.TabIndex = 8;
			this.lblHier2.Text = "Hierarchy column name:";
			// 
			// lblHier1
			// 
			this.lblHier1.AutoSize = true;
			this.lblHier1.Location = new System.Drawing.Point(22, 189);
			this.lblHier1.Name = "lblHier1";
			this.lblHier1.Size = new System.Drawing.Size(52, 13);
			this.lblHier1.TabIndex = 6;
			this.lblHier1.Text = "in column";
			// 
			// tbxHierNew
			// 
			this.tbxHierNew.Location = new System.Drawing.Point(25, 248);
			this.tbxHierNew.Name = "tbxHierNew";
			this.tbxHierNew.Size = new System.Drawing.Size(234, 20);
			this.tbxHierNew.TabIndex = 9;
			this.tbxHierNew.Text = "Level";
			// 
			// tbxWrappedColNewName
			// 
			this.tbxWrappedColNewName.Location = new System.Drawing.Point(25, 95);
			this.tbxWrappedColNewName.Name = "tbxWrappedColNewName";
			this.tbxWrappedColNewName.Size = new System.Drawing.Size(234, 20);
			this.tbxWrappedColNewName.TabIndex = 3;
			// 
			// dlHierCol
			// 
			this.dlHierCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlHierCol.FormattingEnabled = true;
			this.dlHierCol.Location = new System.Drawing.Point(26, 205);
			this.dlHierCol.Name = "dlHierCol";
			this.dlHierCol.Size = new System.Drawing.Size(233, 21);
			this.dlHierCol.TabIndex = 7;
			// 
			// dlHierChars
			// 
			this.dlHierChars.FormattingEnabled = true;
			this.dlHierChars.Items.AddRange(new object[] {
            "{Space}",
            "-",
            ",",
            ";"});
			this.dlHierChars.Location = new System.Drawing.Point(25, 162);
			this.dlHierChars.Name = "dlHierChars";
			this.dlHierChars.Size = new System.Drawing.Size(233, 21);
			this.dlHierChars.TabIndex = 5;
			// 
			// dlWrappedCol
			// 
			this.dlWrappedCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlWrappedCol.FormattingEnabled = true;
			this.dlWrappedCol.Location = new System.Drawing.Point(25, 42);
			this.dlWrappedCol.Name = "dlWrappedCol";
			this.dlWrappedCol.Size = new System.Drawing.Size(233, 21);
			this.dlWrappedCol.TabIndex = 1;
			// 
			// cbxCreateNew
			// 
			this.cbxCreateNew.AutoSize = true;
			this.cbxCreateNew.Location = new System.Drawing.Point(25, 72);
			this.cbxCreateNew.Name = "cbxCreateNew";
			this.cbxCreateNew.Size = new System.Drawing.Size(203, 17);
			this.cbxCreateNew.TabIndex = 2;
			this.cbxCreateNew.Text = "Create new column for wrapped data:";
			this.cbxCreateNew.UseVisualStyleBackColor = true;
			this.cbxCreateNew.CheckedChanged += new System.EventHandler(this.OnCreateNewChecked);
			// 
			// cbxCheckHier
			// 
			this.cbxCheckHier.AutoSize = true;
			this.cbxCheckHier.Location = new System.Drawing.Point(6, 139);
			this.cbxCheckHier.Name = "cbxCheckHier";
			this.cbxCheckHier.Size = new System.Drawing.Size(174, 17);
			this.cbxCheckHier.TabIndex = 4;
			this.cbxCheckHier.Text = "Check for hierarchy characters:";
			this.cbxCheckHier.UseVisualStyleBackColor = true;
			this.cbxCheckHier.CheckedChanged += new System.EventHandler(this.OnCheckHierarchyChecked);
			// 
			// cbxCheckForWrap
			// 
			this.cbxCheckForWrap.AutoSize = true;
			this.cbxCheckForWrap.Location = new System.Drawing.Point(6, 19);
			this.cbxCheckForWrap.Name = "cbxCheckForWrap";
			this.cbxCheckForWrap.Size = new System.Drawing.Size(201, 17);
			this.cbxCheckForWrap.TabIndex = 0;
			this.cbxCheckForWrap.Text = "Check for \"wrapped\" data in column:";
			this.cbxCheckForWrap.UseVisualStyleBackColor = true;
			this.cbxCheckForWrap.CheckedChanged += new System.EventHandler(this.OnCheckWrappedChecked);
			// 
			// ImpWiz_Page4
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbStat2);
			this.Controls.Add(this.gbStat1);
			this.Name = "ImpWiz_Page4";
			this.Size = new System.Drawing.Size(570, 319);
			this.gbStat1.ResumeLayout(false);
			this.gbStat2.ResumeLayout(false);
			this.gbStat2.PerformLayout();
			this.ResumeLayout(false);

		}

		public void LoadImportData(ImporterForm pImporter)
		{
			// The format codes here are 0 for XML, 1 and 2 for spreadsheets, 5 and 6 for Access,
			// and anything else for text. This is not page 3's dlFormat index, where 1 means fixed
			// width.
			int				nFormat		= pImporter.nFormat;
			string			strImportFile	= pImporter.strImportFile;

			// handle wrapped columns
			this.lvIncludeColumns.Items.Clear();
			this.lvImportDataSource.Items.Clear();
			this.lvImportDataSource.Columns.Clear();
			this.dlWrappedCol.Items.Clear();
			this.dlHierCol.Items.Clear();

			string	strSheet	= "";
			int		nSheet		= 0;
			// With no sheet selected, index 0 and an empty name are passed to the readers.
			if (pImporter.ucPage1.dlImpSheet.SelectedItem != null)
			{
				nSheet		= pImporter.ucPage1.dlImpSheet.SelectedIndex;
				strSheet	= 
					pImporter.ucPage1.dlImpSheet.Items[pImporter.ucPage1.dlImpSheet.SelectedIndex].ToString();
			}

			DataTable dtTable = new DataTable();

			if (nFormat == 0)
			{	// ODF XML
				ValbenoXMLFileReader	oXMLReader = new ValbenoXMLFileReader(strImportFile);
				dtTable = oXMLReader.GetBOMSheetData(nSheet);
			}
			else if	(nFormat == 1 || nFormat == 2)
			{
				// Excel and Excel 2007
				ValbenoExcelFileReader oXLReader = new ValbenoExcelFileReader(strImportFile);
				// When the first-row option is off, the reader converts the columns to strings;
				// the header row is turned back into data further down.
				if (!pImporter.ucPage1.cbxOpt_FirstRow.Checked)
					oXLReader.bConvertTableColumnsToString = true;

				dtTable = oXLReader.GetSheetData(strSheet);
			}
			else if	(nFormat == 5 || nFormat == 6)
			{
				// Access 
				ValbenoAccessFileReader oAccReader = 
							new ValbenoAccessFileReader(strImportFile);

				oAccReader.strDBPwd = pImporter.ucPage1.tbxPassword.Text;

				dtTable = oAccReader.GetTableData(strSheet);
			}
			else	// delimited text or columnar
			{
 				// The table is rebuilt from page 3's list rather than from the file, so exactly
 				// what that list shows is what gets imported.
 				int nFields = System.Convert.ToInt32(pImporter.ucPage3.tbxFieldNamesRow.Value);
 				int nData	= System.Convert.ToInt32(pImporter.ucPage3.tbxDataStartRow.Value);
 				int	nColumns= pImporter.ucPage3.lvImportFile.Columns.Count;
 				int nRowsCt = pImporter.ucPage3.lvImportFile.Items.Count;

				// A names row past the last list row falls back to row 1.
				if (nFields > nRowsCt)		// bad field names row # so assume default
					nFields = 1;

				// Converts to 0-based list indices. A names row of 0 becomes -1, which means no
				// names. For example, names 2 and start 3 give 1 and 2.
				nFields --;
				nData	--;

				// Starts at 1 because list column 0 is the row counter, so the table gets nColumns
				// - 1 columns.
				for (int i=1; i<nColumns; i++)
				{
					dtTable.Columns.Add("Column " + i.ToString(), typeof(System.String));
				}


				// add the names first
				if (nFields > -1)
				{
					for (int i=1; i<nColumns; i++)
					{
						string strColName	= 
							pImporter.ucPage3.lvImportFile.Items[nFields].SubItems[i].Text.Trim();

						if (strColName.Length > 0)
						{
							// Blank names keep their "Column n" default. Non-blank names go
							// through GetNextDataTableColumnName with the table before being set.
							strColName	= pImporter.pBOMParent.GetNextDataTableColumnName(
								ref dtTable, strColName);

							dtTable.Columns[i-1].ColumnName = strColName;
						}
					}
				}

				for (int i=0; i<nRowsCt; i++)
				{
					// Skips rows before the start row and the names row itself. With a start row
					// of 0 or 1, nData is -1 or 0, so only the names row is skipped.
					if (i < nData || i == nFields)
						continue;

					DataRow oRow = dtTable.NewRow();

					for (int j=1; j<nColumns; j++)
					{
						oRow[j-1] = 
							pImporter.ucPage3.lvImportFile.Items[i].SubItems[j].Text.Trim();
					}

					dtTable.Rows.Add(oRow);
				}
			}


			if (nFormat == 1 || nFormat == 2)
			{	// Excel and Excel 2007
				// The sheet's first row came back as column names. This pushes those names into a
				// new row 0 and renames the columns "Column 1", "Column 2" and so on. Each name is
				// read before its column is renamed, so the order inside the loop matters.
				if (!pImporter.ucPage1.cbxOpt_FirstRow.Checked)
				{
					// 1st row are columns (already set) - so does row 0 need to become real again
					DataRow dtNewCol	= dtTable.NewRow();;

					// 2. set the values for the names that are now rows
					for (int i=0; i<dtTable.Columns.Count; i++)
					{
						/// now add a row
						dtNewCol[i]					= dtTable.Columns[i].ColumnName;
						dtTable.Columns[i].ColumnName = "Column " + (i+1).ToString();
					}

					dtTable.Rows.InsertAt(dtNewCol, 0);
				}
			}
		
			foreach (DataColumn dtColumn in dtTable.Columns)
			{
				string	strColumn	= dtColumn.ColumnName;

				lvIncludeColumns.Items.Add(strColumn);

				lvImportDataSource.Columns.Add(strColumn);

				dlWrappedCol.Items.Add(strColumn);
				dlHierCol.Items.Add(strColumn);
			}

			int	nTableColumns	= dtTable.Columns.Count;

			// Each cell is read through GetDataRowData by index, in the same column order as the
			// headers added above.
			foreach (DataRow oRow in dtTable.Rows)
			{
				string[]			strItemData	= new String[nTableColumns];

				for (int i=0; i<nTableColumns; i++)
				{
					strItemData[i]	= 
						pImporter.pBOMParent.GetDataRowData(oRow, i, "");
				}

				lvImportDataSource.Items.Add(new ListViewItem(strItemData));
			}

			// Every column starts out included. The helper calls then match the Enabled states to
			// the checkboxes, which keep their state between loads.
			CheckAllColumns(true);
			lvIncludeColumns.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

			CheckWrappedChecked();
			CheckHierarchyChecked();
		}

		public void CheckAllColumns(bool bChecked)
		{
			for (int i=0; i<this.lvIncludeColumns.Items.Count; i++)
				this.lvIncludeColumns.Items[i].Checked	= bChecked;
		}

		private void OnCheckWrappedChecked(object sender, System.EventArgs e)
		{
			CheckWrappedChecked();
		}
		private void CheckWrappedChecked()
		{
			this.dlWrappedCol.Enabled		= this.cbxCheckForWrap.Checked;

			this.cbxCreateNew.Enabled		= this.cbxCheckForWrap.Checked;

			// Disabling cbxCreateNew does not fire CheckedChanged, so the name box state is
			// recomputed here.
			CreateNewChecked();
		}

		private void OnCreateNewChecked(object sender, System.EventArgs e)
		{
			CreateNewChecked();
		}
		private void CreateNewChecked()
		{
			this.tbxWrappedColNewName.Enabled = false;
			// The name box is enabled only when create-new is both checked and enabled, so turning
			// off the wrap option disables it even if create-new stays checked.
			if (this.cbxCreateNew.Checked && this.cbxCreateNew.Enabled)
				this.tbxWrappedColNewName.Enabled = true;

		}

		private void OnCheckHierarchyChecked(object sender, System.EventArgs e)
		{	CheckHierarchyChecked();	}
		private void CheckHierarchyChecked()
		{
			this.dlHierChars.Enabled		= this.cbxCheckHier.Checked;
			this.lblHier1.Enabled			= this.cbxCheckHier.Checked;
			this.dlHierCol.Enabled			= this.cbxCheckHier.Checked;
			this.lblHier2.Enabled			= this.cbxCheckHier.Checked;
			this.tbxHierNew.Enabled			= this.cbxCheckHier.Checked;
		}

		/// <summary>
		/// Returns 5, the page after this one.
		/// </summary>
		public int GetNextPage()
		{
			int			nPage	= 5;

			string	strError	= "";

			if (strError.Length > 0)
			{
				nPage	= 4;

				MessageBox.Show(strError, "OmniBOM");
			}

			return nPage;
		}
	}
}
