/*
 * Shows a bill of materials in a grid bound to one DataTable whose 45 columns are fixed by
 * position, and lets the user sort it, export it, check part numbers against a SQL database, merge
 * duplicate rows and write it into import tables. LoadDataFields builds the schema and must run
 * before the other methods, because most later code indexes grid and table columns by the same
 * numbers: 3 for results, 14 for parent, 18 to 37 for custom fields and 44 for the current
 * revision. Every export writes only the columns visible in the grid, so SetCustomFields,
 * RunVerifier and CheckForLevelParentDisplay also change what gets saved. Each piece of database
 * work opens its own connection from the parent frame's connection string. The frame also supplies
 * cell text, XML escaping and item lookup.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using CADKit.CommonDlgs;
using CADKit.ValbenoUpload;
using CADKit.Properties;

namespace CADKit.BOM
{
	/// <summary>
	/// Summary description for BOMForm.
	/// </summary>
	public class BOMForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStrip toolStrip1;
		public System.Windows.Forms.DataGridView dgBOM;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbsVerify;
		private System.Windows.Forms.ToolStripButton tbsUpload;
		private System.Windows.Forms.ToolStripButton tbsSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton tsbClose;
		private System.Windows.Forms.ToolStripButton tsbCheckin;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// class variables
		public CADKitFrame pKitFrame;			// reference to parent form class
		/// <summary>
		/// The single table behind dgBOM. It is only cleared and refilled, never replaced, so the
		/// binding set in the constructor and in LoadDataFields stays valid.
		/// </summary>
		public DataTable dtCurrentBOM = new System.Data.DataTable();

		// global variables
		public bool bVerifyRev = false;			// bool to verify revision when verifying BOM against Valbeno Item table
		public int nSourceAdapter = 0;
		/// <summary>
		/// Holds the bracketed name of the column last sorted ascending. It is empty after a
		/// descending sort, so the next click on any column sorts ascending.
		/// </summary>
		private string strSortedColumn = "";


		/// <summary>
		/// pRent must be the owning frame, because exports, verification and the database methods
		/// call its members.
		/// </summary>
		public BOMForm(CADKitFrame pRent)
		{
			// Required for Windows Form Designer support
			//
			this.pKitFrame = pRent;
			InitializeComponent();
			// Mono's grid makes its columns again when its handle is made, so the handle comes first.
			IntPtr hGrid = this.dgBOM.Handle;
			this.dgBOM.DataSource = this.dtCurrentBOM;
			// LoadDataFields rebinds the grid and hides columns, so the grid has its full column
			// set before ResizeWindow fits it to the client area.
			LoadDataFields();
			ResizeWindow();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BOMForm));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.dgBOM = new System.Windows.Forms.DataGridView();
			this.tbsSave = new System.Windows.Forms.ToolStripButton();
			this.tbsVerify = new System.Windows.Forms.ToolStripButton();
			this.tbsUpload = new System.Windows.Forms.ToolStripButton();
			this.tsbClose = new System.Windows.Forms.ToolStripButton();
			this.tsbCheckin = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgBOM)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.tbsSave,
				this.toolStripSeparator1,
				this.tbsVerify,
				this.tbsUpload,
				this.tsbCheckin,
				this.toolStripSeparator2,
				this.tsbClose});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(659, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// dgBOM
			// 
			this.dgBOM.AllowUserToAddRows = false;
			this.dgBOM.AllowUserToDeleteRows = false;
			this.dgBOM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgBOM.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dgBOM.ColumnHeadersHeight = 25;
			this.dgBOM.Location = new System.Drawing.Point(0, 25);
			this.dgBOM.MultiSelect = false;
			this.dgBOM.Name = "dgBOM";
			this.dgBOM.ReadOnly = true;
			this.dgBOM.RowHeadersVisible = false;
			this.dgBOM.RowHeadersWidth = 25;
			this.dgBOM.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgBOM.Size = new System.Drawing.Size(659, 423);
			this.dgBOM.TabIndex = 4;
			this.dgBOM.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnColumnHeaderClick);
			// 
			// tbsSave
			// 
			this.tbsSave.Image = Resources.saveas;
			this.tbsSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsSave.Name = "tbsSave";
			this.tbsSave.Size = new System.Drawing.Size(89, 22);
			this.tbsSave.Text = "Save/Export";
			this.tbsSave.Click += new System.EventHandler(this.OnSaveExport);
			// 
			// tbsVerify
			// 
			this.tbsVerify.Image = Resources.gear_ok;
			this.tbsVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsVerify.Name = "tbsVerify";
			this.tbsVerify.Size = new System.Drawing.Size(57, 22);
			this.tbsVerify.Text = "Verify";
			this.tbsVerify.ToolTipText = "Verify Component in Valbeno";
			this.tbsVerify.Click += new System.EventHandler(this.OnRunVerify);
			// 
			// tbsUpload
			// 
			this.tbsUpload.Image = Resources.uploadtoomnify;
			this.tbsUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsUpload.Name = "tbsUpload";
			this.tbsUpload.Size = new System.Drawing.Size(65, 22);
			this.tbsUpload.Text = "Upload";
			this.tbsUpload.ToolTipText = "Upload to Valbeno";
			this.tbsUpload.Click += new System.EventHandler(this.OnRunUpload);
			// 
			// tsbClose
			// 
			this.tsbClose.Image = Resources.close;
			this.tsbClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbClose.Name = "tsbClose";
			this.tsbClose.Size = new System.Drawing.Size(56, 22);
			this.tsbClose.Text = "Close";
			this.tsbClose.Click += new System.EventHandler(this.OnClose);
			// 
			// tsbCheckin
			// 
			this.tsbCheckin.Image = Resources.dtvaultchecked;
			this.tsbCheckin.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbCheckin.Name = "tsbCheckin";
			this.tsbCheckin.Size = new System.Drawing.Size(75, 22);
			this.tsbCheckin.Text = "Check-in";
			this.tsbCheckin.ToolTipText = "Check-in Documents";
			this.tsbCheckin.Click += new System.EventHandler(this.OnCheckinClick);
			// 
			// BOMForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(659, 447);
			this.Controls.Add(this.dgBOM);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "BOMForm";
			this.Text = "CADKit BOM";
			this.Resize += new System.EventHandler(this.OnFormResize);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgBOM)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}



		/// <summary>
		/// Load dataTable of BOM
		/// </summary>
		public void LoadDataFields()
		{
			// Both rows and columns are cleared, so calling this again resets the BOM to an empty
			// table with the fixed schema. The trailing numbers are the column indexes the rest of
			// the form hard-codes.
			dtCurrentBOM.Rows.Clear();
			dtCurrentBOM.Columns.Clear();
			// Item, Level and Qty are typed as Int32, so DataView sorting on them is numeric and
			// ConsolidateItems can add quantities. Every other column is added as a string.
			dtCurrentBOM.Columns.Add("Item", System.Type.GetType("System.Int32"));         // 0
			dtCurrentBOM.Columns.Add("Level", System.Type.GetType("System.Int32"));        // 1
			dtCurrentBOM.Columns.Add("Qty", System.Type.GetType("System.Int32"));          // 2
			dtCurrentBOM.Columns.Add("Results");             // 3
			dtCurrentBOM.Columns.Add("Part Number");         // 4
			dtCurrentBOM.Columns.Add("Refdes");              // 5
			dtCurrentBOM.Columns.Add("Find Number");         // 6
			dtCurrentBOM.Columns.Add("UOM");                 // 7
			dtCurrentBOM.Columns.Add("Notes");               // 8
			dtCurrentBOM.Columns.Add("Alternate");           // 9
			dtCurrentBOM.Columns.Add("Special");             // 10
			dtCurrentBOM.Columns.Add("Rev");                 // 11
			dtCurrentBOM.Columns.Add("Desc");                // 12
			dtCurrentBOM.Columns.Add("Model Name");          // 13
			dtCurrentBOM.Columns.Add("Parent");				 // 14 - level 1 parent part number - not shown by default
			dtCurrentBOM.Columns.Add("Part File");			 // 15 - not shown by default
			dtCurrentBOM.Columns.Add("Parent Part File");	 // 16 - not shown by default
			dtCurrentBOM.Columns.Add("Name");				 // 17 - not shown by default
			// The twenty Custom columns, 18 through 37, are the block that SetCustomFields
			// relabels and shows.
			dtCurrentBOM.Columns.Add("Custom0");             // 18
			dtCurrentBOM.Columns.Add("Custom1");             // 19
			dtCurrentBOM.Columns.Add("Custom2");             // 20
			dtCurrentBOM.Columns.Add("Custom3");             // 21
			dtCurrentBOM.Columns.Add("Custom4");             // 22
			dtCurrentBOM.Columns.Add("Custom5");             // 23
			dtCurrentBOM.Columns.Add("Custom6");             // 24
			dtCurrentBOM.Columns.Add("Custom7");             // 25
			dtCurrentBOM.Columns.Add("Custom8");             // 26
			dtCurrentBOM.Columns.Add("Custom9");             // 27
			dtCurrentBOM.Columns.Add("Custom10");            // 28
			dtCurrentBOM.Columns.Add("Custom11");            // 29
			dtCurrentBOM.Columns.Add("Custom12");            // 30
			dtCurrentBOM.Columns.Add("Custom13");            // 31
			dtCurrentBOM.Columns.Add("Custom14");            // 32
			dtCurrentBOM.Columns.Add("Custom15");            // 33
			dtCurrentBOM.Columns.Add("Custom16");            // 34
			dtCurrentBOM.Columns.Add("Custom17");            // 35
			dtCurrentBOM.Columns.Add("Custom18");            // 36
			dtCurrentBOM.Columns.Add("Custom19");            // 37
			// Internal holds the deletion marker that ConsolidateItems writes while merging rows.
			dtCurrentBOM.Columns.Add("Internal");            // 38
			dtCurrentBOM.Columns.Add("Internal0");           // 39
			dtCurrentBOM.Columns.Add("Internal1");           // 40
			dtCurrentBOM.Columns.Add("Internal2");           // 41
			// RunVerifier fills ItemID, RevID and Current Rev from the database lookup.
			dtCurrentBOM.Columns.Add("ItemID");              // 42
			dtCurrentBOM.Columns.Add("RevID");               // 43
			dtCurrentBOM.Columns.Add("Current Rev");         // 44
			// Mono's grid makes no columns for those added to a table that is already bound
			this.dgBOM.DataSource = null;
			this.dgBOM.DataSource = this.dtCurrentBOM;

			// Hidden columns are also left out of every export, because all the save methods test
			// Visible.
			this.dgBOM.Columns[0].Visible = false;	// item
			this.dgBOM.Columns[3].Visible = false;	// results - do not shpw here
			this.dgBOM.Columns[5].Visible = false;	// refdes
			this.dgBOM.Columns[6].Visible = false;	// findnum
			this.dgBOM.Columns[7].Visible = false;	// uom
			// GetFieldNameFromHeaderText maps this header back to the grid column's Name, so a
			// user's choice of "Parent Part Number" still reaches the Parent data.
			this.dgBOM.Columns[14].HeaderText = "Parent Part Number";	// this is the level 1 parent part number
			// Every column from Model Name (13) onward starts hidden, including the custom block
			// and the lookup results. Later calls turn chosen ones back on.
			for (int i = 13; i < this.dgBOM.Columns.Count; i++)
				this.dgBOM.Columns[i].Visible = false;

			// LoadSettings has an empty body, so the layout set above is what the user sees.
			LoadSettings();
			AutosizeColumns();
			// Sorting is reset after binding, because columns the grid generates start in
			// automatic sort mode.
			ResetSorting();
		}		//LoadDataFields


		/// <summary>
		/// This method sets all columns to programmatic sorting mode
		/// </summary>
		public void ResetSorting()
		{
			// Programmatic mode stops the grid from sorting its own view on a header click, so
			// OnColumnHeaderClick sets the order by rewriting the table. This must run again
			// whenever the columns are regenerated.
			for (int i = 0; i < this.dgBOM.ColumnCount; i++)
				this.dgBOM.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
		}


		/// <summary>
		/// Sort the dataTable
		/// </summary>
		public void SortColumn(string strColName, bool bSortAscending)
		{
			// The name goes straight into DataView.Sort, so names with spaces such as Part Number
			// must arrive bracketed, as OnColumnHeaderClick sends them. Appending DESC gives, for
			// example, "[Qty] DESC".
			string strSort = strColName;
			if (bSortAscending == false)
				strSort = strSort + " DESC";

			// get a copy of the data table
			DataTable newDataTable = dtCurrentBOM.Copy();

			// sort the copy
			newDataTable.DefaultView.Sort = strSort;

			// clear the original data table
			dtCurrentBOM.Clear();

			// the sorted rows go back into the bound table, so the grid keeps its column layout
			dtCurrentBOM.Merge(newDataTable.DefaultView.ToTable());

			// Called again after the refill so every column keeps programmatic sorting. No sort
			// glyph is set on the header.
			ResetSorting();
}		//SortColumn


		// A header click sorts by that column, descending when the same column is clicked again
		private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// DataPropertyName gives the table column name even when the header text was changed.
			// For example, the "Parent Part Number" header sorts by "[Parent]".
			string strColName = "[" + dgBOM.Columns[e.ColumnIndex].DataPropertyName + "]";
			SortColumn(strColName, strSortedColumn != strColName);
			// Trace: the first click on Qty sorts ascending and stores "[Qty]". A second click
			// sorts descending and clears the field, and a third sorts ascending again. A click on
			// a different column always starts ascending.
			strSortedColumn = (strSortedColumn != strColName) ? strColName : "";
		}


		public void AutosizeColumns()
		{
			// Fits every column to its content and header over all rows. It runs after loading and
			// after consolidation.
			this.dgBOM.AutoResizeColumns();
		}


		public void LoadSettings()
		{

		}


		private void BOMForm_Load(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Set the visibility and headers for the coustom BOM columns
		/// </summary>
		public void SetCustomFields(ref ArrayList alCustomFields)
		{
			// The custom columns occupy indexes 18 through 37, matching Custom0 to Custom19 in
			// LoadDataFields.
			int nBaseIndex = 18;
			for (int i = 0; i < 20; i++)
			{
				// Each custom column is first reset to hidden with its table name as the header,
				// so a list shorter than an earlier one hides the leftovers. For example, three
				// names show columns 18 to 20 and hide 21 to 37. Any names beyond twenty are
				// ignored.
				dgBOM.Columns[nBaseIndex + i].Visible = false;
				dgBOM.Columns[nBaseIndex + i].HeaderText = dtCurrentBOM.Columns[nBaseIndex + i].ColumnName;
				if (i < alCustomFields.Count)
				{
					dgBOM.Columns[nBaseIndex + i].Visible = true;
					dgBOM.Columns[nBaseIndex + i].HeaderText = alCustomFields[i].ToString();
				}
			}

		}	//SetCustomFields


		
		private void OnSaveExport(object sender, System.EventArgs e)
		{
			// Activate brings this form back to the front after the modal dialogs close.
			ShowSaveDialog();
			this.Activate();
		}	//OnSaveExport


		/// <summary>
		/// Save to file
		/// </summary>
		public void ShowSaveDialog()
		{
			// build filter
			string strFilter = "OmniBOM Files (*.obx)|*.obx|";
			strFilter += "Microsoft Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx|";
			strFilter += "Comma-Separated Value (*.csv)|*.csv|";
			strFilter += "ASCII BOM Files (*.lst;*.bom;*.txt)|*.lst;*.bom;*.txt|";
			strFilter += "Valbeno XML Files (*.oxf)|*.oxf|";
			strFilter += "All Files (*.*)|*.*";

			SaveFileDialog dlgSave = new SaveFileDialog();
			dlgSave.InitialDirectory = "";
			dlgSave.Filter = strFilter;
			if (dlgSave.ShowDialog(this) == DialogResult.OK)
			{
				string strSaveFile = dlgSave.FileName;
				// The match uses Contains on the lower-cased extension. An extension such as .xml
				// therefore goes to the XML writer even though the filter does not list it. An
				// extension with none of these fragments, such as .txt, .bom or an empty one,
				// falls through to the delimiter prompt.
				string strFileExt = System.IO.Path.GetExtension(strSaveFile).ToLower();
				if (strFileExt.Contains("obx") || strFileExt.Contains("oxf") || strFileExt.Contains("xml"))
				{
					SaveToOmniBOM(strSaveFile);
				}
				else if (strFileExt.Contains("xls") || strFileExt.Contains("xlsx"))
				{
					SaveToExcel(strSaveFile);
				}
				else if (strFileExt.Contains("csv"))
				{
					SaveTextFile(strSaveFile, "\"", ",");
				}
				else
				{
					// If the user cancels the format dialog, nothing is written.
					SaveTextFormat pDlg = new SaveTextFormat();
					if (pDlg.ShowDialog() == DialogResult.OK)
					{
						SaveTextFile(strSaveFile, pDlg.strTextQual, pDlg.strDelimChar);
					}
				}
			}
		}	//ShowSaveDialog


		/// <summary>
		/// Export to Valbeno OBX format
		/// </summary>
		public void SaveToOmniBOM(string strSaveFile)
		{
			// An existing file is deleted and replaced, not appended to.
			if (System.IO.File.Exists(strSaveFile) == true)
				System.IO.File.Delete(strSaveFile);
			System.IO.StreamWriter pWrite = System.IO.File.CreateText(strSaveFile);

			// The sheet name text sits directly inside Sheet, before the first Column element. One
			// Column is written per visible grid column, then one Row per table row with its Cell
			// elements in the same order, so headers and cells line up.
			pWrite.WriteLine("<?xml version=\"1.0\" ?>");
			pWrite.WriteLine("<ValbenoData>");
			pWrite.WriteLine("  <BOMData version=\"5.0\">");
			pWrite.WriteLine("    <Sheet>CADKit BOM");

			int nColCount = dtCurrentBOM.Columns.Count;
			int i;
			// Grid and table columns are indexed by the same number. This holds because the grid
			// columns are generated from this table in order.
			for (i = 0; i < nColCount; i++)
			{
				if (dgBOM.Columns[i].Visible == true)
					pWrite.WriteLine("      <Column>" + pKitFrame.PrepareXMLString(dgBOM.Columns[i].HeaderText) + "</Column>");
			}

			// loop through the records
			foreach (DataRow pRow in dtCurrentBOM.Rows)
			{
				pWrite.WriteLine("      <Row>");

				// loop through the columns
				for (i = 0; i < nColCount; i++)
				{
					// Each value passes through the frame's GetDataRowData, with an empty default,
					// and then PrepareXMLString before it is written.
					if (dgBOM.Columns[i].Visible == true)
						pWrite.WriteLine("        <Cell>" + pKitFrame.PrepareXMLString(pKitFrame.GetDataRowData(pRow, i, "")) + "</Cell>");
				}

				pWrite.WriteLine("      </Row>");
			}

			pWrite.WriteLine("    </Sheet>");
			pWrite.WriteLine("  </BOMData>");
			pWrite.WriteLine("</ValbenoData>");
			pWrite.Close();
		}	//SaveToOmniBOM


		/// <summary>
		/// Export to Excel
		/// </summary>
		public void SaveToExcel(string strSaveFile)
		{
			// Every step is a late-bound reflection call on the object that CreateObject returns,
			// so no Excel interop assembly is referenced. Any failure on the way is shown in a
			// message box, and the cursor is still reset afterwards.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// make Excel visible
				object[] parms = new object[1];
				parms[0] = ((object)true);
				// Excel is made visible before filling starts, so the user watches the sheet being
				// written.
				object newApp = Microsoft.VisualBasic.Interaction.CreateObject("Excel.Application");
				Type typeApp = newApp.GetType();
				typeApp.InvokeMember("Visible", BindingFlags.SetProperty, null, newApp, parms);

				// get Workbooks
				object oWorkBooks = newApp.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, newApp, null);

				// add a Workbook
				object oWorkBook = oWorkBooks.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, oWorkBooks, null);

				// get Worksheets
				object oWorkSheets = oWorkBook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, oWorkBook, null);

				// get the first Worksheet
				parms[0] = ((object)1);
				// Worksheets.Item(1) is the first sheet of the new workbook.
				object oWorkSheet = oWorkSheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, oWorkSheets, parms);

				// declare the Range object
				object oRange = null;

				// Cells takes the row first and the column second, and nRow is passed as the
				// column. Headings therefore fill row 1 from left to right over the visible
				// columns only. For example, with Level, Qty and Part Number visible, they land in
				// columns 1, 2 and 3.
				int nRow = 1;
				int nColCount = dtCurrentBOM.Columns.Count;

				// enter headings
				int i;
				for (i = 0; i < nColCount; i++)
				{
					if (dgBOM.Columns[i].Visible == true)
					{
						parms = new object[2];
						parms[0] = ((object)1);
						parms[1] = ((object)nRow);
						oRange = oWorkSheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, oWorkSheet, parms);
						parms = new object[1];
						parms[0] = ((object)dgBOM.Columns[i].HeaderText);
						oRange.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, oRange, parms);
						nRow++;
					}
				}

				// Data rows start at worksheet row 2, one per table row. The column counter
				// restarts at 1 for each record.
				int nRecord = 2;
				// loop through the records
				foreach (DataRow pRow in dtCurrentBOM.Rows)
				{
					nRow = 1;

					// loop through the columns
					for (i = 0; i < nColCount; i++)
					{
						if (dgBOM.Columns[i].Visible == true)
						{
							parms = new object[2];
							parms[0] = ((object)nRecord);
							parms[1] = ((object)nRow);
							oRange = oWorkSheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, oWorkSheet, parms);
							parms = new object[1];
							parms[0] = ((object)pKitFrame.GetDataRowData(pRow, i, ""));
							oRange.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, oRange, parms);
							nRow = nRow + 1;
						}
					}

					nRecord = nRecord + 1;
				}    // foreach

				// A failed delete of an old file is ignored here and left to SaveAs.
				try
				{
					if (System.IO.File.Exists(strSaveFile) == true)
						System.IO.File.Delete(strSaveFile);
				}
				catch
				{
				}

				// call Save As method
				parms = new object[1];
				parms[0] = strSaveFile;
				// OptionalParamBinding lets SaveAs be called with only the file name, so its other
				// parameters take their defaults.
				oWorkBook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod | BindingFlags.OptionalParamBinding, null, oWorkBook, parms);

				// the Excel stand-in under Mono is a plain managed object, not a COM object
				if (Marshal.IsComObject(newApp))
				{
					// The references are released only when the application is a COM object. Excel
					// is not quit, so the saved workbook stays open for the user.
					Marshal.ReleaseComObject(oWorkSheet);
					Marshal.ReleaseComObject(oWorkBook);
					Marshal.ReleaseComObject(oWorkBooks);
					Marshal.ReleaseComObject(newApp);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "CADKit");
			}
			Cursor.Current = Cursors.Default;
		}	//SaveToExcel


		/// <summary>
		/// Export to delimited text file
		/// </summary>
		public void SaveTextFile(string strSaveFile, string strFieldQualifier, string strDelimiter)
		{
			// check for format names
			if (strDelimiter.ToLower() == "{none}" || strDelimiter.ToLower() == "[none]" || strDelimiter.ToLower() == "<none>")
				strDelimiter = ",";
			// Keywords in braces, brackets or angle brackets become literal characters,
			// case-insensitively. A {none} delimiter becomes a comma, but a {none} qualifier
			// becomes empty. For example, a qualifier of "<TAB>" becomes a tab character.
			if (strDelimiter.ToLower() == "{tab}" || strDelimiter.ToLower() == "[tab]" || strDelimiter.ToLower() == "<tab>")
				strDelimiter = Convert.ToString('\x0009');
			if (strDelimiter.ToLower() == "{space}" || strDelimiter.ToLower() == "[space]" || strDelimiter.ToLower() == "<space>")
				strDelimiter = " ";
			if (strFieldQualifier.ToLower() == "{none}" || strFieldQualifier.ToLower() == "[none]" || strFieldQualifier.ToLower() == "<none>")
				strFieldQualifier = "";
			if (strFieldQualifier.ToLower() == "{tab}" || strFieldQualifier.ToLower() == "[tab]" || strFieldQualifier.ToLower() == "<tab>")
				strFieldQualifier = Convert.ToString('\x0009');
			if (strFieldQualifier.ToLower() == "{space}" || strFieldQualifier.ToLower() == "[space]" || strFieldQualifier.ToLower() == "<space>")
				strFieldQualifier = " ";

			// A qualifier of { or [ is closed with the matching } or ], and any other qualifier
			// closes with itself. For example, a quote gives "Qty" and [ gives [Qty].
			string strCloseQual = strFieldQualifier;
			if (strFieldQualifier == "{")
				strCloseQual = "}";
			if (strFieldQualifier == "[")
				strCloseQual = "]";

			if (System.IO.File.Exists(strSaveFile) == true)
				System.IO.File.Delete(strSaveFile);
			System.IO.StreamWriter pWrite = System.IO.File.CreateText(strSaveFile);

			string strData;
			string strLine = "";
			// nPos counts the fields already written on the current line, so the delimiter goes
			// only between fields and never before the first.
			int nPos = 0;
			int nColCount = dtCurrentBOM.Columns.Count;

			// write heading row
			int i;
			for (i = 0; i < nColCount; i++)
			{
				if (dgBOM.Columns[i].Visible == true)
				{
					strData = strFieldQualifier + dgBOM.Columns[i].HeaderText + strCloseQual;
					if (nPos > 0)
						strLine = strLine + strDelimiter;
					strLine = strLine + strData;
					nPos = nPos + 1;
				}
			}
			pWrite.WriteLine(strLine);

			// loop through the records
			foreach (DataRow pRow in dtCurrentBOM.Rows)
			{
				strLine = "";
				nPos = 0;

				// loop through the columns
				for (i = 0; i < nColCount; i++)
				{
					if (dgBOM.Columns[i].Visible == true)
					{
						// Each cell goes through the frame's GetDataRowData with an empty default,
						// as in the other exports.
						strData = strFieldQualifier + pKitFrame.GetDataRowData(pRow, i, "") + strCloseQual;
						if (nPos > 0)
							strLine = strLine + strDelimiter;
						strLine = strLine + strData;
						nPos = nPos + 1;
					}
				}

				pWrite.WriteLine(strLine);
			}
			pWrite.Close();

		}	//SaveTextFile


		/// <summary>
		/// Verify against Valbeno Database
		/// </summary>
		private void OnRunVerify(object sender, System.EventArgs e)
		{
			RunVerifier();
			this.Activate();
		}	//OnRunVerify


		/// <summary>
		/// Verify the parts exist in Valbeno
		/// </summary>
		public void RunVerifier()
		{
			try
			{
				// One connection serves the whole loop. An exception stops the loop and shows its
				// message, but the grid below is still updated from the rows already written.
				using (SqlConnection pCon = new SqlConnection(pKitFrame.strDBConnectString))
				{
					pCon.Open();

					string strPartNumber = "";
					string strID = "";
					string strRevID = "";
					string strCurrRev = "";
					string strResult = "";
					foreach (DataRow pRow in dtCurrentBOM.Rows)
					{
						// Each row starts as not specified with its lookup fields cleared, so
						// values from an earlier run are overwritten even when the lookup fails.
						strResult = "Part number not specified";
						strPartNumber = pRow["Part Number"].ToString();
						strID = "";
						strRevID = "";
						strCurrRev = "";
						if (strPartNumber.Length > 0)
						{
							// GetItemVerifyData fills the three ref strings, and an empty ID
							// counts as not found.
							pKitFrame.GetItemVerifyData(pCon, strPartNumber, ref strID, ref strRevID, ref strCurrRev);
							if (strID.Length < 1)
								strResult = "Part number not found";
							else
								strResult = "Item found";
						}

						// The revision test runs only when bVerifyRev is set and the item was
						// found, and it ignores case. For example, a database rev "b" against a
						// BOM rev "B" still passes.
						if (bVerifyRev && strResult == "Item found")	// item found, now verify revision
						{
							if (strCurrRev.ToLower() != pRow["Rev"].ToString().ToLower())
								strResult = "Revision mismatch";
						}

						pRow["Results"] = strResult;
						pRow["ItemID"] = strID;
						pRow["RevID"] = strRevID;
						pRow["Current Rev"] = strCurrRev;
					}    // foreach

					pCon.Close();
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, "CADKit Error");
			}

			// show the results column
			this.dgBOM.Columns[3].Visible = true;
			// Current Rev (44) is shown only when revisions were checked. ItemID and RevID stay
			// hidden.
			this.dgBOM.Columns[44].Visible = false;
			if (bVerifyRev == true)
				dgBOM.Columns[44].Visible = true;
			dgBOM.AutoResizeColumn(3);

			// loop through and set part status colors
			foreach (DataGridViewRow pRow in dgBOM.Rows)
			{
				// The colour follows the result text: not found is red, and not specified or
				// revision mismatch is yellow. Item found, or any other text, resets the row to
				// white, so a colour from an earlier run does not stay.
				if (pRow.Cells[3].Value.ToString().ToLower() == "part number not found")
					pRow.DefaultCellStyle.BackColor = Color.Red;
				else if (pRow.Cells[3].Value.ToString().ToLower() == "part number not specified")
					pRow.DefaultCellStyle.BackColor = Color.Yellow;
				else if (pRow.Cells[3].Value.ToString().ToLower() == "revision mismatch")
					pRow.DefaultCellStyle.BackColor = Color.Yellow;
				else
					pRow.DefaultCellStyle.BackColor = Color.White;
			}
			dgBOM.ClearSelection();
		}	//RunVerifier


		private void OnRunUpload(object sender, System.EventArgs e)
		{
			StartUpload();
			this.Activate();
		}	//OnRunUpload


		/// <summary>
		/// Upload the BOM to Valbeno
		/// </summary>
		public void StartUpload()
		{
			// The upload dialog receives this form, which gives it the public table and grid. The
			// call blocks until the dialog closes.
			CADKit.ValbenoUpload.ValbenoUpload pDlg = new CADKit.ValbenoUpload.ValbenoUpload(this);
			pDlg.ShowDialog();
		}	//StartUpload


		public void ConsolidateItems()
		{
			Cursor.Current = Cursors.WaitCursor;
			DataRow pRow;
			DataRow pRow2;
			int i, j, nQty;
			string strPN, strSpec, strRef, strNewRef;

			// Rows with the same part number, special and level merge into the earliest such row:
			// quantities are added and reference designators are joined with commas. For example,
			// R1 with qty 2 followed by R2 with qty 3 becomes one row with Qty 5 and Refdes
			// "R1,R2". Later duplicates are only marked during the scan, so row indexes stay
			// stable until the removal loop.
			for (i = 0; i < dtCurrentBOM.Rows.Count; i++)
			{
				pRow = dtCurrentBOM.Rows[i];
				strPN = pRow["Part Number"].ToString();
				strSpec = pRow["Special"].ToString();
				// Rows without a part number, and rows already marked as duplicates, are skipped.
				// This way each group is added up once, into its first row.
				if (strPN.Length > 0 && pRow["Internal"].ToString() != "~~[delete row]~~")
				{
					// The search starts after row i, so only later rows can join it.
					ArrayList alRows = FindItemRows(strPN, strSpec, Convert.ToInt32(pRow["Level"]), i + 1, -1);
					if (alRows.Count > 0)
					{
						nQty = Convert.ToInt32(pRow["Qty"]);
						strRef = pRow["Refdes"].ToString();
						for (j = 0; j < alRows.Count; j++)
						{
							pRow2 = dtCurrentBOM.Rows[Convert.ToInt32(alRows[j])];
							nQty = nQty + Convert.ToInt32(pRow2["Qty"]);
							strNewRef = pRow2["Refdes"].ToString();
							if (strNewRef.Length > 0)
							{
								if (strRef.Length > 0)
									strRef = strRef + ",";
								strRef = strRef + strNewRef;
							}
						}    // for j
						pRow["Qty"] = nQty;
						pRow["Refdes"] = strRef;
					}    // if alRows.Count

					for (j = 0; j < alRows.Count; j++)
					{
						pRow2 = dtCurrentBOM.Rows[Convert.ToInt32(alRows[j])];
						pRow2["Internal"] = "~~[delete row]~~";
					}

				}    // strPN.Length
			}    // for i

			// Removal runs from the end, so earlier indexes do not shift as rows go. Lower-casing
			// the value leaves the lower-case marker comparable.
			for (i = dtCurrentBOM.Rows.Count - 1; i >= 0; i--)
			{
				pRow = dtCurrentBOM.Rows[i];
				if (pRow["Internal"].ToString().ToLower() == "~~[delete row]~~")
				{
					dtCurrentBOM.Rows.RemoveAt(i);
				}
			}

			AutosizeColumns();
			Cursor.Current = Cursors.Default;
			// Visibility of the level column is checked again after merging, because the remaining
			// rows may differ.
			CheckForLevelParentDisplay();
		}	//ConsolidateItems


		/// <summary>
		/// Find matching part number in the bom.  Special is IMPORTANT here.  If Special is filled in, it must match the 
		/// special of the record we are looking for or the matching rows will not be added to the ArrayList
		/// </summary>
		public ArrayList FindItemRows(string strPartNumber, string strSpecial, int nLevel, int StartAtRow, int nSkipRow)
		{
			ArrayList alRows = new ArrayList();
			// Matching ignores case on part number and special and needs the level to be equal. An
			// empty special matches only rows whose special is also empty. nSkipRow excludes one
			// index, and -1 excludes none.
			if (strPartNumber.Length > 0)
			{
				strPartNumber = strPartNumber.ToLower();
				strSpecial = strSpecial.ToLower();
				DataRow pRow;
				for (int i = StartAtRow; i < dtCurrentBOM.Rows.Count; i++)
				{
					if (i != nSkipRow)
					{
						pRow = dtCurrentBOM.Rows[i];
						if (pRow["Part Number"].ToString().ToLower() == strPartNumber && pRow["Special"].ToString().ToLower() == strSpecial && Convert.ToInt32(pRow["Level"]) == nLevel)	// match
							alRows.Add(i);
					}
				}    // foreach
			}    // if part number length

			return alRows;
		}	//FindItemRows


		public void CheckForLevelParentDisplay()
		{
			// The parent column is shown as soon as any row is deeper than level 1, and setting i
			// to the row count ends the loop at that row. An empty table, or one with only levels
			// up to 1, leaves it hidden.
			this.dgBOM.Columns[14].Visible = false;

			DataRow pRow;
			for (int i = 0; i < dtCurrentBOM.Rows.Count; i++)
			{
				pRow = dtCurrentBOM.Rows[i];
				if (Convert.ToInt32(pRow["Level"]) > 1)
				{
					this.dgBOM.Columns[14].Visible = true;
					i = dtCurrentBOM.Rows.Count;	// break out of the for loop
				}
			}
		}	//CheckForLevelParentDisplay


		private void OnFormResize(object sender, System.EventArgs e)
		{
			ResizeWindow();
		}	//OnFormResize


		public void ResizeWindow()
		{
			// The grid fills the client width. Its height is set only when more than 2 pixels
			// remain below the toolbar, so a very small client area never gives it a zero or
			// negative height.
			this.dgBOM.Width = this.ClientSize.Width;
			if (this.ClientSize.Height - this.dgBOM.Top > 2)
				this.dgBOM.Height = this.ClientSize.Height - this.dgBOM.Top;
		}	//ResizeWindow


		private void OnGridMouseUp(object sender, MouseEventArgs e)
		{
			// A right click on a cell that is not selected selects its row. With MultiSelect off,
			// this replaces the previous selection.
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hit = this.dgBOM.HitTest(e.X, e.Y);
				if (this.dgBOM[hit.ColumnIndex, hit.RowIndex].Selected == false)
				{
					dgBOM.Rows[hit.RowIndex].Selected = true;
				}
			}
		}	//OnGridMouseUp


		private void OnClose(object sender, System.EventArgs e)
		{
			this.Close();
		}	//OnClose


		private void OnSaveAs_Menu(object sender, System.EventArgs e)
		{
			ShowSaveDialog();
			this.Activate();
		}	//OnSaveAs


		private void OnExit_Menu(object sender, System.EventArgs e)
		{
			// Exits through the parent frame instead of closing only this form.
			pKitFrame.Exit();
		}	//OnExit_Menu


		/// <summary>
		/// This method creates a BOMManagerImport data set in SQL from the current BOM data using the Field Mapping
		/// strField... variables to match CADKit fields to Valbeno fields.
		/// </summary>
		public string CreateBOMImportDataSet(string strNewSetName, string strFieldPartNumber, string strFieldQty, string strFieldRefdes, string strFieldFind, string strFieldItem,
			string strFieldUOM, string strFieldRev, string strFieldNotes, string strFieldAlternate, string strFieldSpecial, string strFieldBOMAtt0, string strFieldBOMAtt1, string strFieldBOMAtt2,
			string strFieldBOMAtt3, string strFieldParentPartNumber)
		{
			// Returns the new session's ID from the database as text. It returns an empty string
			// if any step fails.
			string strRetValue = "";
			try
			{
				// fix the field names in the map - should be field name - not header text
				strFieldPartNumber = GetFieldNameFromHeaderText(strFieldPartNumber);
				strFieldQty = GetFieldNameFromHeaderText(strFieldQty);
				strFieldRefdes = GetFieldNameFromHeaderText(strFieldRefdes);
				strFieldFind = GetFieldNameFromHeaderText(strFieldFind);
				strFieldItem = GetFieldNameFromHeaderText(strFieldItem);
				strFieldUOM = GetFieldNameFromHeaderText(strFieldUOM);
				strFieldRev = GetFieldNameFromHeaderText(strFieldRev);
				strFieldNotes = GetFieldNameFromHeaderText(strFieldNotes);
				strFieldAlternate = GetFieldNameFromHeaderText(strFieldAlternate);
				strFieldSpecial = GetFieldNameFromHeaderText(strFieldSpecial);
				strFieldBOMAtt0 = GetFieldNameFromHeaderText(strFieldBOMAtt0);
				strFieldBOMAtt1 = GetFieldNameFromHeaderText(strFieldBOMAtt1);
				strFieldBOMAtt2 = GetFieldNameFromHeaderText(strFieldBOMAtt2);
				strFieldBOMAtt3 = GetFieldNameFromHeaderText(strFieldBOMAtt3);
				strFieldParentPartNumber = GetFieldNameFromHeaderText(strFieldParentPartNumber);

				using (SqlConnection pCon = new SqlConnection(pKitFrame.strDBConnectString))
				{
					pCon.Open();

					// The set name is cut to 50 characters before the lookup. The cut name is then
					// bound as @SessionName in every query below.
					string strSessionName = LimitLength(strNewSetName, 50);
					string strSessionID = GetImportSessionID(pCon, strSessionName);
					if (strSessionID.Length > 0)   // delete all data associated with the session name (cascading should handle most of it, do this to be safe)
					{
						// The child tables are cleared first, then BOMManagerImport, and the
						// session row last.
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImportPartsList WHERE SessionID=@SessionName", strSessionName);
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImportParents WHERE SessionID=@SessionName", strSessionName);
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImport WHERE SessionID=@SessionName", strSessionName);
						RunSessionQuery(pCon, "DELETE FROM BOMManagerImportSession WHERE SessionID=@SessionName", strSessionName);

					}	// if we need to delete old rows

					// insert new SessionID
					strSessionID = "INSERT INTO BOMManagerImportSession (SessionID,SessionName,UserID,SessionType,NewAtt0,NewAtt1,NewAtt2,NewAtt3,NewAtt4,NewAtt5,NewAtt6,NewAtt7,HasRev) VALUES (";
					// The new session row uses the set name for both SessionID and SessionName,
					// with type 1, eight empty attributes and HasRev 0.
					strSessionID = strSessionID + "@SessionName,@SessionName," + pKitFrame.strUserID + ",1,'','','','','','','','',0)";
					RunSessionQuery(pCon, strSessionID, strSessionName);

					// insert new rows
					string strInsertSQL;
					string strItem;
					int nItem = 1;
					foreach (DataRow pRow in dtCurrentBOM.Rows)
					{
						// The item number comes from the mapped column with non-numeric characters
						// stripped, falling back to a counter that starts at 1. For example, "A12"
						// gives 12, and an empty value on the third row gives 3.
						strItem = "";
						if (strFieldItem.Length > 0)
							strItem = pKitFrame.StripNonNumericCharacters(pRow[strFieldItem].ToString());
						if (strItem.Length < 1)	// if we didn't get an item number for this row, we use the counter
							strItem = nItem.ToString();

						strInsertSQL = "INSERT INTO BOMManagerImport (SessionID,ParentPN,newPN,newRev,newItem,newQty,newUOM,newRef,newBalloon,newAltPN,newUserField0,newUserField1,newUserField2,newUserField3,newSpec,newNotes) VALUES (";
						strInsertSQL = strInsertSQL + "@SessionID,@ParentPN,@newPN,@newRev," + strItem + ",@newQty,@newUOM,@newRef,@newBalloon,@newAltPN,@newUserField0,@newUserField1,@newUserField2,@newUserField3,@newSpec,@newNotes)";

						// Each row gets its own command. The limits passed to GetMappedValue cut
						// values, for example 50 for the part number and 1024 for the user fields,
						// while -1 leaves Refdes uncut.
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
				MessageBox.Show("The data set was not created.\n\n" + ex.Message, "CADKit");
			}

			return strRetValue;
		}	//CreateBOMImportDataSet


		private static string LimitLength(string strValue, int nMaxLength)
		{
			// A negative limit means no limit. For example, a limit of 50 on a 60-character string
			// keeps the first 50, while -1 returns the string whole.
			if (nMaxLength >= 0 && strValue.Length > nMaxLength)
				return strValue.Substring(0, nMaxLength);
			return strValue;
		}


		private static string GetMappedValue(DataRow pRow, string strField, int nMaxLength)
		{
			// An empty field name gives an empty string instead of indexing the row.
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
				// ExecuteScalar returns null when no row matches and DBNull when the ID is null.
				// Both give an empty string, which callers treat as no session.
				if (oID == null || oID == DBNull.Value)
					return "";
				return oID.ToString();
			}
		}


		private static void RunSessionQuery(SqlConnection pCon, string strSQL, string strSessionName)
		{
			using (SqlCommand pCmd = new SqlCommand(strSQL, pCon))
			{
				// Only @SessionName is bound here, so every statement sent through this method
				// must use that parameter name alone.
				pCmd.Parameters.AddWithValue("@SessionName", strSessionName);
				pCmd.ExecuteNonQuery();
			}
		}


		/// <summary>
		/// Returns database field name from given column header text
		/// </summary>
		public string GetFieldNameFromHeaderText(string strHeaderText)
		{
			string strRet = strHeaderText;
			if (strHeaderText.Length > 0)
			{
				strHeaderText = strHeaderText.ToLower();
				foreach (DataGridViewColumn col in dgBOM.Columns)
				{
					// The match ignores case, and when several columns share a header the last one
					// wins. Text that matches no header is returned unchanged, so a value already
					// given as a column name passes straight through.
					if (col.HeaderText.ToLower() == strHeaderText)
						strRet = col.Name;
				}
			}

			return strRet;
		}	//GetFieldNameFromHeaderText


		private void OnCheckinClick(object sender, System.EventArgs e)
		{
			StartDocumentCheckIn(false);
		}	//OnCheckinClick


		/// <summary>
		/// This method starts the Document Check-in dialog
		/// </summary>
		public void StartDocumentCheckIn(bool bCloseBOMOnCheckinClose)
		{
			DocumentCheckin pDlg = new DocumentCheckin(this, bCloseBOMOnCheckinClose);
			pDlg.ShowDialog();
			// The form closes only when asked to, and only after the modal check-in dialog
			// returns.
			if (bCloseBOMOnCheckinClose)
				Close();
		}	//StartDocumentCheckIn

	}
}
