/*
 * Reads the active Solid Edge assembly through COM into a grid-bound DataTable, one row per part
 * occurrence, and hands that table to the toolkit's BOM form to build, verify, upload or check in.
 * The constructor builds the hidden field list, binds the grid, creates the table columns and
 * loads the user settings, then attaches to or starts Solid Edge and loads the active assembly.
 * Loading walks the top-level occurrences and recurses into subassemblies. For each document it
 * reads the properties into the shared alPartAttributeNames/alPartAttributeValues pair just before
 * deriving the part number, revision, description and custom fields, and it skips components that
 * the ignore settings reject. Rows with the same part number and level are then merged, with their
 * quantities summed. Settings must be loaded before an assembly, because the hidden lvFieldOptions
 * list and the attribute name list they fill drive every property lookup.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using SolidEdgeFramework;
using SolidEdgeAssembly;
using SolidEdgePart;


namespace CADKit.SolidEdge
{
	public class SolidEdgeForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Compared with an occurrence's Type cast to int, to tell part occurrences from
		/// subassembly ones; LoadAssembly makes no row for an occurrence matching neither value.
		/// </summary>
		private const int nOccurrenceTypePart = -1879909117;
		private const int nOccurrenceTypeSubassembly = -1879909116;

		/// <summary>
		/// Owning frame, which supplies the stored user options, the string and list helpers, item
		/// lookups and the BOM form.
		/// </summary>
		public CADKitFrame pKitFrame;

		public bool bAppConnected = false;
		public string strCurrentAssembly = "";
		/// <summary>
		/// Bracketed name of the column last sorted ascending, or empty; OnColumnHeaderClick uses
		/// it to toggle the sort direction.
		/// </summary>
		private string strSortedColumn = "";
		public SolidEdgeFramework.Application comApp = null;
		public AssemblyDocument comAsmDoc = null;
		/// <summary>
		/// One row per kept part occurrence; the grid is bound to it and CreateBOM copies it into
		/// the BOM form.
		/// </summary>
		public System.Data.DataTable dtCurrentAssembly = new System.Data.DataTable();
		/// <summary>
		/// Property names to read and their values for the document read last, paired by index; the
		/// value list is overwritten for each component.
		/// </summary>
		public ArrayList alPartAttributeNames = new ArrayList();
		public ArrayList alPartAttributeValues = new ArrayList();

		public bool bIgnoreHardware = false;
		public bool bIgnoreHidden = false;
		public int nPartNumberMode = 0; //0=get from property field, 1=get from model name
		public int nPartNumberModelMethod = 0; //0=Show entire name, 1=first n characters up to a specific char, 2=delimited by a specific char
		/// <summary>
		/// -1 means subassemblies are read to any depth; otherwise no occurrence deeper than this
		/// level is read.
		/// </summary>
		public int nStopLevel = -1;
		public int nReadModelChars = -1;
		public string strPartNumberModelCharOption = "";
		public ArrayList alIgnoreFieldNames = new ArrayList(); //Property field names which can be used to specific items which should be ignored
		public ArrayList alIgnoreFieldValues = new ArrayList(); //Property Values which are checked to see if an item is ignored

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblBanner;
		private System.Windows.Forms.Label lblStat2;
		private System.Windows.Forms.ComboBox dlConfig;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton tbsVerify;
		private System.Windows.Forms.ToolStripButton tbsCreateBOM;
		private System.Windows.Forms.ToolStripButton tbsUpload;
		public System.Windows.Forms.DataGridView dgAssemblyItems;
		private System.Windows.Forms.ToolStripButton tbsReload;
		private System.Windows.Forms.ToolStripButton tbsOpenAsm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Label lblCurrAsm;
		private System.Windows.Forms.ListView lvFieldOptions;
		private System.Windows.Forms.ContextMenuStrip contextMenuRows;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripButton tbsCheckin;

		/// <summary>
		/// Order matters: LoadDataFields calls LoadSettings, which writes into lvFieldOptions rows
		/// and grid columns, so both must exist first, and an assembly is read only after a
		/// connection is made.
		/// </summary>
		public SolidEdgeForm(CADKitFrame pRent) 
		{
			pKitFrame = pRent;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lvFieldOptions.Columns.Add("Field");
			lvFieldOptions.Columns.Add("Property");
			string strField = "";
			// Builds 23 rows: index 0 is the part number, 1 the revision, 2 the description, and 3
			// to 22 are Custom0 to Custom19. Column 1 later holds the configured property name,
			// and other methods read it by these fixed indices.
			for (int i = 0; i < 23; i++)
				{
				if (i == 0) { strField = "Part Number"; }
				if (i == 1) { strField = "Rev"; }
				if (i == 2) { strField = "Description"; }

				if (i > 2) { strField = "Custom" + (i - 3).ToString(); }

				ListViewItem it = new ListViewItem(strField);
				it.SubItems.Add("");
				lvFieldOptions.Items.Add(it);
				}

			// Binding first lets the grid create a column for each table column added in
			// LoadDataFields, so grid indices follow the table column order.
			// Handle made first: Mono's grid makes its columns again when it gets its handle
			IntPtr hGrid = dgAssemblyItems.Handle;
			dgAssemblyItems.DataSource = dtCurrentAssembly;
			LoadDataFields();
			ResizeWindow();
			ConnectToSolidEdge();

			if (bAppConnected) { GetCurrentAssembly(); }
		}

		/// <summary>
		/// Rebuilds the table schema and drops all rows. Grid indices used below follow this order:
		/// Item 0, Level 1, Qty 2, Model Name 3, Part Number 4, Parent 5, Part File 6, Parent Part
		/// File 7, Name 8, Rev 9, Desc 10, Custom0 to Custom19 at 11 to 30, Results 31, Internal
		/// 32.
		/// </summary>
		public void LoadDataFields()
		{
			dtCurrentAssembly.Rows.Clear();
			dtCurrentAssembly.Columns.Clear();

			dtCurrentAssembly.Columns.Add("Item", typeof(int));
			dtCurrentAssembly.Columns.Add("Level", typeof(int));
			dtCurrentAssembly.Columns.Add("Qty", typeof(int));
			dtCurrentAssembly.Columns.Add("Model Name");
			dtCurrentAssembly.Columns.Add("Part Number");
			dtCurrentAssembly.Columns.Add("Parent");
			dtCurrentAssembly.Columns.Add("Part File");
			dtCurrentAssembly.Columns.Add("Parent Part File");
			dtCurrentAssembly.Columns.Add("Name");
			dtCurrentAssembly.Columns.Add("Rev");
			dtCurrentAssembly.Columns.Add("Desc");
			dtCurrentAssembly.Columns.Add("Custom0");
			dtCurrentAssembly.Columns.Add("Custom1");
			dtCurrentAssembly.Columns.Add("Custom2");
			dtCurrentAssembly.Columns.Add("Custom3");
			dtCurrentAssembly.Columns.Add("Custom4");
			dtCurrentAssembly.Columns.Add("Custom5");
			dtCurrentAssembly.Columns.Add("Custom6");
			dtCurrentAssembly.Columns.Add("Custom7");
			dtCurrentAssembly.Columns.Add("Custom8");
			dtCurrentAssembly.Columns.Add("Custom9");
			dtCurrentAssembly.Columns.Add("Custom10");
			dtCurrentAssembly.Columns.Add("Custom11");
			dtCurrentAssembly.Columns.Add("Custom12");
			dtCurrentAssembly.Columns.Add("Custom13");
			dtCurrentAssembly.Columns.Add("Custom14");
			dtCurrentAssembly.Columns.Add("Custom15");
			dtCurrentAssembly.Columns.Add("Custom16");
			dtCurrentAssembly.Columns.Add("Custom17");
			dtCurrentAssembly.Columns.Add("Custom18");
			dtCurrentAssembly.Columns.Add("Custom19");
			dtCurrentAssembly.Columns.Add("Results");
			dtCurrentAssembly.Columns.Add("Internal");
			// Bound again: Mono's grid makes no columns for table columns added after binding
			dgAssemblyItems.DataSource = null;
			dgAssemblyItems.DataSource = dtCurrentAssembly;
			
			// Hides Item, Model Name, Parent, both file columns, and every column from Custom0 on,
			// including Results and Internal; LoadSettings then shows Parent and the configured
			// custom columns again.
			dgAssemblyItems.Columns[0].Visible = false;
			dgAssemblyItems.Columns[3].Visible = false;
			dgAssemblyItems.Columns[5].Visible = false;	
			dgAssemblyItems.Columns[6].Visible = false;
			dgAssemblyItems.Columns[7].Visible = false;
			for (int i = 11; i < dgAssemblyItems.Columns.Count; i++) { dgAssemblyItems.Columns[i].Visible = false; }

			LoadSettings();

			AutosizeColumns();
			ResetSorting();
		}

		/// <summary>
		/// Programmatic mode stops the grid from sorting on its own when a header is clicked,
		/// leaving sorting to OnColumnHeaderClick; it is reapplied after each schema rebuild and
		/// each sort.
		/// </summary>
		public void ResetSorting()
		{
			for (int i = 0; i < dgAssemblyItems.ColumnCount; i++)
				{
				dgAssemblyItems.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
			}
		}

		/// <summary>
		/// strColName is a DataView sort expression; for example, "[Part Number]" becomes "[Part
		/// Number] DESC" when descending. The rows are reordered in the table itself while the
		/// table's own view stays unsorted, so grid row indices keep matching table row indices,
		/// which OpenSelectedValbenoItem relies on.
		/// </summary>
		public void SortColumn(string strColName, bool bSortAscending)
		{
			string strSort = strColName;
			if (!bSortAscending) { strSort = strSort + " DESC"; }

			// The sorted rows go back into the bound table, so the grid keeps its column layout.
			System.Data.DataTable dtTemp = dtCurrentAssembly.Copy();
			dtTemp.DefaultView.Sort = strSort;
			dtCurrentAssembly.Clear();
			dtCurrentAssembly.Merge(dtTemp.DefaultView.ToTable());
			ResetSorting();
		}

		// A header click sorts by that column, descending when the same column is clicked again
		private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Trace: the first click on Qty sorts ascending and records "[Qty]". A second click
			// sorts descending and clears the record, so a third click sorts ascending again.
			// Clicking a different column always starts ascending.
			string strColName = "[" + dgAssemblyItems.Columns[e.ColumnIndex].DataPropertyName + "]";
			SortColumn(strColName, strSortedColumn != strColName);
			strSortedColumn = (strSortedColumn != strColName) ? strColName : "";
		}


		/// <summary>
		/// Resets every option to its default, then reads twelve named options; the returned list
		/// is read by position, so alSettings[n] matches the n-th name added to alReqNames. It also
		/// refills alPartAttributeNames in the order part number, revision, description, custom
		/// fields, skipping empty names, and writes each property name into column 1 of
		/// lvFieldOptions, where loading reads it back.
		/// </summary>
		public void LoadSettings()
		{
			alPartAttributeNames.Clear();
			nPartNumberMode = 0; //part number
			nPartNumberModelMethod = 0; //Entire name
			nReadModelChars = -1;
			strPartNumberModelCharOption = "";
			bIgnoreHardware = false;
			bIgnoreHidden = false;
			nStopLevel = -1;
			alIgnoreFieldNames.Clear();
			alIgnoreFieldValues.Clear();

			//Get the name of the part number attribute
			ArrayList alReqNames = new ArrayList();
			ArrayList alDefaultValues = new ArrayList();
			alReqNames.Add("PartNumberMethod"); alDefaultValues.Add("0");
			alReqNames.Add("PartNumberProperty"); alDefaultValues.Add("Document Number");
			alReqNames.Add("PartNumberModelOptionMode"); alDefaultValues.Add("0");
			alReqNames.Add("PartNumberModelFirstCharCount"); alDefaultValues.Add("8");
			alReqNames.Add("PartNumberModelReadToChar"); alDefaultValues.Add("");
			alReqNames.Add("RevisionProperty"); alDefaultValues.Add("Revision");
			alReqNames.Add("DescriptionProperty"); alDefaultValues.Add("Description");
			alReqNames.Add("IgnoreHardware"); alDefaultValues.Add("0");
			alReqNames.Add("IgnoreHidden"); alDefaultValues.Add("0");
			alReqNames.Add("StopReadAtLevel"); alDefaultValues.Add("0");
			alReqNames.Add("StopReadLevel"); alDefaultValues.Add("");
			alReqNames.Add("ShowParentColumn"); alDefaultValues.Add("0");
			ArrayList alSettings = pKitFrame.GetToolkitUserOptions("CADKit", "Solid Edge", ref alReqNames, ref alDefaultValues, true);

			//Part Number
			string strFieldName = alSettings[1].ToString(); //Part Number Property
			// Model-name mode clears the part number property, so no property is read for it and
			// GetModelPartNumber cuts the model name instead.
			if (alSettings[0].ToString() == "1")
				{
				nPartNumberMode = 1; //Use Model Name

				strFieldName = ""; //Clear out Part Number field name
				if (alSettings[2].ToString() == "1")
					{
					nPartNumberModelMethod = 1; //first n chars
					// Example: a FirstCharCount of "8" gives nReadModelChars 8. A value with no
					// digits becomes -1, which GetModelPartNumber treats as keeping the whole
					// name.
					strPartNumberModelCharOption = pKitFrame.StripNonNumericCharacters(alSettings[3].ToString()); //Max number of chars to read
					if (strPartNumberModelCharOption.Length < 1) { strPartNumberModelCharOption = "-1"; }
					nReadModelChars = System.Convert.ToInt32(strPartNumberModelCharOption);
					}
				if (alSettings[2].ToString() == "2")
					{
					nPartNumberModelMethod = 2; //String Indicator
					strPartNumberModelCharOption = alSettings[4].ToString();
					}
				}
			lvFieldOptions.Items[0].SubItems[1].Text = strFieldName; //part number
			if (strFieldName.Length > 0) { alPartAttributeNames.Add(strFieldName); }

			//Rev property field name
			strFieldName = alSettings[5].ToString();
			if (strFieldName.Length > 0) { alPartAttributeNames.Add(strFieldName); }
			lvFieldOptions.Items[1].SubItems[1].Text = strFieldName; //part Rev

			//Description
			strFieldName = alSettings[6].ToString();
			if (strFieldName.Length > 0) { alPartAttributeNames.Add(strFieldName); }
			lvFieldOptions.Items[2].SubItems[1].Text = strFieldName; //part Desc

			//Ignore Settings (1=Ignore)
			if (alSettings[7].ToString() == "1") { bIgnoreHardware = true; }
			if (alSettings[8].ToString() == "1") { bIgnoreHidden = true; }
			// When stopping at a level is on, the level is the digits of StopReadLevel, raised to
			// at least 1. With a level of 1, LoadSubAssembly returns at once and only top-level
			// parts are read. When the option is off, nStopLevel stays -1.
			if (alSettings[9].ToString() == "1")
				{
				strFieldName = pKitFrame.StripNonNumericCharacters(alSettings[10].ToString());
				if (strFieldName.Length > 0)
					{
					nStopLevel = System.Convert.ToInt32(strFieldName);
					}
				if (nStopLevel < 1) { nStopLevel = 1; }
				}

			//The Parent Column for display/BOM
			dgAssemblyItems.Columns[5].Visible = (alSettings[11].ToString() == "1");

			//Part Attribute which must not equal the specified value for the row to be visible in dataview/bom
			alSettings = pKitFrame.GetToolkitUserOptionMulti("CADKit", "Solid Edge", "IgnoreFields", true);
			// Each IgnoreFields entry is split on "=" into a property name and a value, for
			// example "Status=Obsolete"; names and values stay paired by index for
			// CheckPartDocIgnoreProperties.
			for (int i = 0; i < alSettings.Count; i++)
				{
				alDefaultValues.Clear();
				alDefaultValues = pKitFrame.ExpandDelimitedString(alSettings[i].ToString(), "=", false);
				alIgnoreFieldNames.Add(alDefaultValues[0].ToString());
				alIgnoreFieldValues.Add(alDefaultValues[1].ToString());
				}

			//Load up all the custom fields
			for (int i = 11; i < (dgAssemblyItems.Columns.Count - 2); i++)
				{
				dgAssemblyItems.Columns[i].Visible = false;
				dgAssemblyItems.Columns[i].HeaderText = "Custom" + (i - 11).ToString();
				}
			for (int i = 0; i < 20; i++) { lvFieldOptions.Items[3 + i].SubItems[1].Text = ""; } //clear out current
			alSettings = pKitFrame.GetToolkitUserOptionMulti("CADKit", "Solid Edge", "CustomFields", true);
			// Only the first 20 CustomFields entries are used. Entry i goes to lvFieldOptions row
			// 3+i and grid column 11+i, which is table column Custom<i>, and its name is appended
			// to alPartAttributeNames.
			for (int i = 0; i < alSettings.Count; i++)
				{
				if (i < 20)
					{
					strFieldName = alSettings[i].ToString();
					lvFieldOptions.Items[3 + i].SubItems[1].Text = strFieldName;
					alPartAttributeNames.Add(strFieldName);
					dgAssemblyItems.Columns[11 + i].Visible = true;
					dgAssemblyItems.Columns[11 + i].HeaderText = strFieldName;
					}
				}
		}

		#region Toolbar Event Subroutines

		/// <summary>
		/// Shared by the toolbar Reload button and the context-menu item; it connects only when not
		/// already connected.
		/// </summary>
		private void btnReloadAssembly_Click(object sender, System.EventArgs e)
		{
			if (!bAppConnected) { ConnectToSolidEdge(); }
			if (bAppConnected) { GetCurrentAssembly(); }
		}
		private void OnDoubleClickHeader(object sender, System.EventArgs e)
		{
			ReloadAll();
		}

		/// <summary>
		/// Settings are reread but the table schema is kept, and the connection is always redone
		/// before the active assembly is read again.
		/// </summary>
		public void ReloadAll()
		{
			LoadSettings();
			ConnectToSolidEdge();
			if (bAppConnected) { GetCurrentAssembly(); }
		}


		/// <summary>
		/// Attaches to a Solid Edge instance that is already running, through the COM running
		/// object table; any failure falls through to LaunchSolidEdge, which starts a new one.
		/// State is cleared first, so a failed attempt leaves bAppConnected false and both COM
		/// references null.
		/// </summary>
		public void ConnectToSolidEdge() 
		{
			Cursor.Current = Cursors.WaitCursor;
			
			bAppConnected = false;
			comApp = null;
			comAsmDoc = null;
			
			lblBanner.Text = "Solid Edge Adapter - Not connected to Solid Edge";

			try 
			{
				comApp = (SolidEdgeFramework.Application) System.Runtime.InteropServices.Marshal.GetActiveObject("SolidEdge.Application");
				comApp.Visible = true;
				bAppConnected = true;
				lblBanner.Text = "Solid Edge Adapter - Connected (Version: " + comApp.Version + ")";
				Cursor.Current = Cursors.Default;
			}
			catch
			{
				Cursor.Current = Cursors.Default;
				LaunchSolidEdge();
				}
		}

		/// <summary>
		/// Creates a new Solid Edge instance by its ProgID and makes it visible; on failure the
		/// user sees the error text and the form stays disconnected.
		/// </summary>
		public void LaunchSolidEdge() 
		{
			Cursor.Current = Cursors.WaitCursor;
			
			bAppConnected = false;
			comApp = null;
			comAsmDoc = null;
			
			lblBanner.Text = "Solid Edge Adapter - Not connected to Solid Edge";

			try 
			{
				comApp = (SolidEdgeFramework.Application) Microsoft.VisualBasic.Interaction.CreateObject("SolidEdge.Application");
				if (comApp != null) 
				{
					comApp.Visible = true;
					bAppConnected = true;
					lblBanner.Text = "Solid Edge Adapter - Connected (Version: " + comApp.Version + ")";
				}
				Cursor.Current = Cursors.Default;
			}
			catch (System.Exception ex)
			{
				Cursor.Current = Cursors.Default;

				bAppConnected = false;
				comApp = null;
				comAsmDoc = null;
				
				string strMessage = "Could not connect to Solid Edge.\r\n";
				strMessage = strMessage + "Error: " + ex.Message + "\r\n\r\n";
				strMessage += "Try launching the application first.";
				MessageBox.Show(strMessage, "Valbeno CADKit Error");
			}
		}



		private void btnLoadAssembly_Click(object sender, System.EventArgs e)
		{
			if (!bAppConnected) { ConnectToSolidEdge(); }
			if (bAppConnected) { ShowOpenAssembly(); }
		}

		public void ShowOpenAssembly() 
		{
			if (comApp != null) 
				{
				string strFilter = "Solid Edge Assembly (*.asm)|*.asm|";
				strFilter += "All Files (*.*)|*.*";
				using (OpenFileDialog dlgOpen = new OpenFileDialog())
					{
					dlgOpen.Filter = strFilter;
					if (dlgOpen.ShowDialog(this) == DialogResult.OK)
						{
						OpenAssemblyFile(dlgOpen.FileName, true);
						}
					}
				}
		}


		/// <summary>
		/// The unused Open arguments are passed as Missing so Solid Edge applies its defaults;
		/// GetCurrentAssembly then reads whatever document is active afterwards.
		/// </summary>
		public void OpenAssemblyFile(string strAssemblyFile, bool bLoadAfterOpen)
		{
			if (comApp != null) 
				{
				comApp.Documents.Open(strAssemblyFile, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
				if (bLoadAfterOpen) { GetCurrentAssembly(); }
				}
		}

		#endregion

		#region Main Operations

		/// <summary>
		/// The label is preset to the not-an-assembly text and replaced only when the active
		/// document is an assembly. A COM error during loading is shown to the user and leaves in
		/// place any rows already added.
		/// </summary>
		public void GetCurrentAssembly() 
		{
			strCurrentAssembly = "";
			// Cleared first so a non-assembly document leaves no stale document reference or
			// rows from the assembly loaded before.
			comAsmDoc = null;
			dtCurrentAssembly.Rows.Clear();
			if (comApp != null) 
				{
				lblCurrAsm.Text = "Current assembly: [Current Solid Edge document is not an assembly]";
				try 
					{
					if ((comApp.ActiveDocument != null) && comApp.ActiveDocumentType == DocumentTypeConstants.igAssemblyDocument)
						{
						comAsmDoc = (AssemblyDocument) comApp.ActiveDocument;
						strCurrentAssembly = comAsmDoc.FullName;
						lblCurrAsm.Text = "Current assembly: " + strCurrentAssembly;
						GetAssemblyConfigurations();
						LoadAssembly();
						AutosizeColumns();
						}
					}
				catch (System.Exception ex) { MessageBox.Show(ex.Message, "Valbeno CADKit"); }
				}
		}


		public void GetAssemblyConfigurations()
		{
			dlConfig.Items.Clear();
			if (comApp != null && comAsmDoc != null) 
				{
				foreach (SolidEdgeAssembly.Configuration comConfig in comAsmDoc.Configurations)
					{
					dlConfig.Items.Add(comConfig.Name);
					}
				}
		}

		/// <summary>
		/// Top-level part occurrences that pass IgnoreComponent become level-1 rows. Subassembly
		/// occurrences get no row and are expanded by LoadSubAssembly starting at level 2. The
		/// table is cleared first, and ConsolidateItems merges duplicates at the end.
		/// </summary>
		public void LoadAssembly()
		{
			Cursor.Current = Cursors.WaitCursor;
			dtCurrentAssembly.Rows.Clear();
			if (comApp != null && comAsmDoc != null) 
				{
				foreach (Occurrence comOccurs in comAsmDoc.Occurrences)
					{
					if ((int) comOccurs.Type == nOccurrenceTypePart)
						{
						PartDocument comPrtDoc = (PartDocument) comOccurs.OccurrenceDocument;
						if (!IgnoreComponent(comOccurs, comPrtDoc))
							{
							string strModelName = comOccurs.Name;
							// The model name is the occurrence name up to its first colon; for
							// example, "Base:1" gives "Base".
							if (strModelName.Contains(":")) { strModelName = strModelName.Substring(0, strModelName.IndexOf(":")); }

							System.Data.DataRow dtNewRow = dtCurrentAssembly.NewRow();
							dtNewRow["Level"] = 1;
							dtNewRow["Qty"] = 1;
							dtNewRow["Model Name"] = strModelName;
							dtNewRow["Name"] = comOccurs.Name;
							dtNewRow["Part File"] = comOccurs.OccurrenceFileName;
							// GetPartDocumentProperties overwrites the shared value list for this
							// part, so the Rev, Desc, custom and part-number lookups must follow
							// it and come before the next component is read.
							if (alPartAttributeNames.Count > 0) 
								{
								GetPartDocumentProperties(comPrtDoc, ref alPartAttributeNames, ref alPartAttributeValues);
								dtNewRow["Rev"] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[1].SubItems[1].Text);
								dtNewRow["Desc"] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[2].SubItems[1].Text);
								// Custom<i> is filled only when row 3+i of lvFieldOptions names a
								// property; otherwise the cell stays DBNull.
								for (int i = 0; i < 20; i++)
									{
									if (lvFieldOptions.Items[3 + i].SubItems[1].Text.Length > 0)
										{
										dtNewRow["Custom" + i.ToString()] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[3 + i].SubItems[1].Text);
										}
									}
								}
							string strPartNumber = GetModelPartNumber(strModelName, ref alPartAttributeNames, ref alPartAttributeValues);
							dtNewRow["Part Number"] = strPartNumber;

							dtCurrentAssembly.Rows.Add(dtNewRow);
							}
						}

					if ((int) comOccurs.Type == nOccurrenceTypeSubassembly)
						{
						// A subassembly gets no row of its own. Its parts start at level 2, with
						// its part number as Parent.
						GetPartDocumentProperties(comOccurs.OccurrenceDocument, ref alPartAttributeNames, ref alPartAttributeValues);
						// The subassembly's own properties were just read, so GetModelPartNumber,
						// which reads the shared value list, returns the subassembly's part number
						// for use as Parent.
						LoadSubAssembly(comOccurs.SubOccurrences, 2, GetModelPartNumber(comOccurs.Name.Split(':')[0], ref alPartAttributeNames, ref alPartAttributeValues), comOccurs.OccurrenceFileName);
						}
					}
				// Merging runs only after the whole tree is read, because it compares rows across
				// all branches.
				ConsolidateItems();
				}
			AutosizeColumns();
			Cursor.Current = Cursors.Default;
		}


		/// <summary>
		/// Recursive, with nLevel as the depth of these occurrences; nothing is read once nLevel
		/// exceeds a non-negative nStopLevel. Example: with nStopLevel 2, level-2 parts are read
		/// and the call for level 3 returns at once. Nested subassemblies recurse with nLevel+1 and
		/// their own part number and file as parent. They do not go through IgnoreComponent, so the
		/// ignore settings apply only to parts.
		/// </summary>
		public void LoadSubAssembly(SubOccurrences comAsmOccurs, int nLevel, string strParentName, string strParentFile)
		{
			if (nStopLevel < 0 || nStopLevel >= nLevel)
				{
				foreach (SubOccurrence comAsmO in comAsmOccurs)
					{
					if (comAsmO.Subassembly == true)
						{
						GetPartDocumentProperties(comAsmO.SubOccurrenceDocument, ref alPartAttributeNames, ref alPartAttributeValues);
						LoadSubAssembly(comAsmO.SubOccurrences, nLevel + 1, GetModelPartNumber(comAsmO.Name.Split(':')[0], ref alPartAttributeNames, ref alPartAttributeValues), comAsmO.SubOccurrenceFileName);
						}
					else
						{
						PartDocument comPrtDoc = (PartDocument) comAsmO.SubOccurrenceDocument;
						if (!IgnoreComponent(comAsmO, comPrtDoc))
							{
							string strModelName = comAsmO.Name;
							if (strModelName.Contains(":")) { strModelName = strModelName.Substring(0, strModelName.IndexOf(":")); }

							System.Data.DataRow dtNewRow = dtCurrentAssembly.NewRow();
							dtNewRow["Level"] = nLevel;
							dtNewRow["Qty"] = 1;
							dtNewRow["Model Name"] = strModelName;
							dtNewRow["Name"] = comAsmO.Name;
							dtNewRow["Part File"] = comAsmO.SubOccurrenceFileName;
							dtNewRow["Parent"] = strParentName;
							dtNewRow["Parent Part File"] = strParentFile;
							if (alPartAttributeNames.Count > 0)
							 {
							 	GetPartDocumentProperties(comPrtDoc, ref alPartAttributeNames, ref alPartAttributeValues);
								dtNewRow["Rev"] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[1].SubItems[1].Text);
								dtNewRow["Desc"] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[2].SubItems[1].Text);
								for (int i = 0; i < 20; i++)
									{
									if (lvFieldOptions.Items[3 + i].SubItems[1].Text.Length > 0)
										{
										dtNewRow["Custom" + i.ToString()] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[3 + i].SubItems[1].Text);
										}
									}
							 	}
							dtNewRow["Part Number"] = GetModelPartNumber(strModelName, ref alPartAttributeNames, ref alPartAttributeValues);

							dtCurrentAssembly.Rows.Add(dtNewRow);
							}
						}
					}
				}
		}


		/// <summary>
		/// A part is skipped when it is hardware and hardware is ignored, or when it is hidden and
		/// hidden parts are ignored. Otherwise, the configured ignore properties decide; that check
		/// runs only when ignore fields exist, because it reads the document's properties.
		/// </summary>
		public bool IgnoreComponent(Occurrence comAsmO, PartDocument prtDoc)
		{
			bool bIgnore = false;

			if (bIgnoreHardware && prtDoc.HardwareFile) { bIgnore = true; }
			if (bIgnoreHidden && !comAsmO.Visible) { bIgnore = true; }
			if (!bIgnore && alIgnoreFieldNames.Count > 0) { bIgnore = CheckPartDocIgnoreProperties(prtDoc); }

			return bIgnore;
		}
		/// <summary>
		/// Same rules as the Occurrence overload, for an occurrence found inside a subassembly.
		/// </summary>
		public bool IgnoreComponent(SubOccurrence comAsmO, PartDocument prtDoc)
		{
			bool bIgnore = false;

			if (bIgnoreHardware && prtDoc.HardwareFile) { bIgnore = true; }
			if (bIgnoreHidden && !comAsmO.Visible) { bIgnore = true; }
			if (!bIgnore && alIgnoreFieldNames.Count > 0) { bIgnore = CheckPartDocIgnoreProperties(prtDoc); }

			return bIgnore;
		}

		/// <summary>
		/// Reads the ignore property names into a local value list, so the shared attribute values
		/// are left untouched. The comparison is case-insensitive, and an empty configured value
		/// never matches. A value containing ";" is a list of choices; for example, "obsolete;void"
		/// ignores a part whose property is either one. The loop stops at the first match by moving
		/// i past the end.
		/// </summary>
		public bool CheckPartDocIgnoreProperties(PartDocument prtDoc)
		{
			bool bIgnore = false;
			string strProp, strPropValue;
			ArrayList alPropValues = new ArrayList();
			GetPartDocumentProperties(prtDoc, ref alIgnoreFieldNames, ref alPropValues);
			for (int i = 0; i < alIgnoreFieldNames.Count; i++)
				{
				strPropValue = alIgnoreFieldValues[i].ToString().ToLower();
				if (strPropValue.Length > 0)
					{
					strProp = alPropValues[i].ToString().ToLower();
					if (strProp == strPropValue) { bIgnore = true; }
					else //handle variables
						{
						if (strPropValue.Contains(";"))
							{
							ArrayList alPropOptions = pKitFrame.ExpandDelimitedString(strPropValue, ";", false);
							if (pKitFrame.FindInStringArrayList(strProp, ref alPropOptions) > -1) { bIgnore = true; }
							}
						}
					}
				if (bIgnore) { i = alIgnoreFieldNames.Count; }
				}

			return bIgnore;
		}


		/// <summary>
		/// Resets alPropertyValues to one empty string per name, then walks every property set of
		/// the part or assembly document. A property matches a name either as "SetName: PropName"
		/// or as the bare property name, with the qualified form tried first. When several
		/// properties match one name, the last one visited wins. Unmatched names keep empty
		/// strings, so both lists stay index-aligned.
		/// </summary>
		public void GetPartDocumentProperties(object prtDoc, ref ArrayList alPropertyNames, ref ArrayList alPropertyValues)
		{
			alPropertyValues.Clear();
			for (int i = 0; i < alPropertyNames.Count; i++) { alPropertyValues.Add(""); }

			int nFndIdx;
			string strPropSetName, strPropName;
			PropertySets comProps = (PropertySets) (prtDoc is AssemblyDocument ? ((AssemblyDocument) prtDoc).Properties : ((PartDocument) prtDoc).Properties);
			foreach (SolidEdgeFramework.Properties comPropSet in comProps)
				{
				if (comPropSet != null && comPropSet.Count > 0) 
					{
					strPropSetName = comPropSet.Name;
					foreach (Property comProp in comPropSet)
						{
						if (comProp != null) 
							{
							strPropName = comProp.Name;
							nFndIdx = pKitFrame.FindInStringArrayList(strPropSetName + ": " + strPropName, ref alPropertyNames);
							if (nFndIdx == -1) { nFndIdx = pKitFrame.FindInStringArrayList(strPropName, ref alPropertyNames); }
							if (nFndIdx > -1) { alPropertyValues[nFndIdx] = Convert.ToString(comProp.Value); }
							}
						}
					}
				}
		}

		/// <summary>
		/// Mode 0 looks up the part number property in the form's
		/// alPartAttributeNames/alPartAttributeValues fields, so those must hold the current
		/// document's values. Otherwise strModelName is cut down: method 1 keeps the first
		/// nReadModelChars characters, so 8 turns "BRKT00123A" into "BRKT0012". Method 2 keeps the
		/// text before the first case-insensitive match of the indicator, so "-" turns "ABC-12"
		/// into "ABC", and the whole name is kept when the indicator is absent.
		/// </summary>
		public string GetModelPartNumber(string strModelName, ref ArrayList alPropertyNames, ref ArrayList alPropertyValues)
		{
			string strPartNumber = "";
			if (nPartNumberMode == 0)
				{
				strPartNumber = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[0].SubItems[1].Text);
				}
			else
				{
				strPartNumber = strModelName;
				if (nPartNumberModelMethod == 1 && strPartNumber.Length > nReadModelChars && nReadModelChars > 0)
					{
					strPartNumber = strPartNumber.Substring(0, nReadModelChars);
					}
				if (nPartNumberModelMethod == 2 && strPartNumberModelCharOption.Length > 0)
					{
					int nIdx =strPartNumber.ToLower().IndexOf(strPartNumberModelCharOption.ToLower());
					if (nIdx > -1) { strPartNumber = strPartNumber.Substring(0, nIdx); }
					}
				}

			return strPartNumber;
		}


		#endregion

		#region SubRoutines

		private void OnFormResize(object sender, System.EventArgs e)
		{
			ResizeWindow();
		}

		/// <summary>
		/// The grid spans the client width and fills down from its top; its height is set only
		/// while more than 2 pixels remain, so a very small window never gets a zero or negative
		/// grid height.
		/// </summary>
		public void ResizeWindow()
		{
			dgAssemblyItems.Width = ClientSize.Width;
			if ((ClientSize.Height - dgAssemblyItems.Top) > 2) { dgAssemblyItems.Height = ClientSize.Height - dgAssemblyItems.Top; }
		}

		public void AutosizeColumns()
		{
			dgAssemblyItems.AutoResizeColumns();
		}


		/// <summary>
		/// Returns the value paired by index with strFieldName, or an empty string when the name is
		/// empty or not found; the two lists must be index-aligned, as GetPartDocumentProperties
		/// leaves them.
		/// </summary>
		public string GetArrayListFieldNameValue(ref ArrayList alFieldNames, ref ArrayList alFieldValues, string strFieldName)
		{
			string strValue = "";
			if (strFieldName.Length > 0)
				{
				int nFndIdx = pKitFrame.FindInStringArrayList(strFieldName, ref alFieldNames);
				if (nFndIdx > -1) { strValue = alFieldValues[nFndIdx].ToString(); }
				}
			return strValue;
		}

		/// <summary>
		/// Returns the indices of rows from StartAtRow on whose part number matches
		/// case-insensitively and whose level matches exactly, leaving out nSkipRow (-1 leaves out
		/// none). An empty part number finds nothing.
		/// </summary>
		public ArrayList FindItemRows(string strPartNumber, int nLevel, int StartAtRow, int nSkipRow)
		{
			ArrayList alFoundRows = new ArrayList();

			if (strPartNumber.Length > 0)
				{
				strPartNumber = strPartNumber.ToLower();
				for (int i = StartAtRow; i < dtCurrentAssembly.Rows.Count; i++)
					{
					if (i != nSkipRow) 
						{
						System.Data.DataRow dtRow = dtCurrentAssembly.Rows[i];
						if (dtRow["Part Number"].ToString().ToLower() == strPartNumber && (int) dtRow["Level"] == nLevel) 
							{ alFoundRows.Add(i); }
						}
				}
				}

			return alFoundRows;
		}

		/// <summary>
		/// First pass: each unmarked row with a part number takes the quantities of later rows with
		/// the same part number and level, and those rows are marked in Internal. Example: rows 0,
		/// 3 and 5 all hold P1 at level 1 with Qty 1, so row 0 ends at Qty 3 and rows 3 and 5 are
		/// marked; row 3 is later skipped as marked, so nothing is counted twice. Parent is not
		/// compared, so equal parts at one level under different subassemblies join into one row.
		/// </summary>
		public void ConsolidateItems()
		{
			Cursor.Current = Cursors.WaitCursor;
			for (int i = 0; i < dtCurrentAssembly.Rows.Count; i++)
				{
				System.Data.DataRow dtNextRow = dtCurrentAssembly.Rows[i];
				string strPartNumber = dtNextRow["Part Number"].ToString();
				if (strPartNumber.Length > 0 && dtNextRow["Internal"].ToString() != "~~[delete row]~~")
					{
					ArrayList alMatchingRows = FindItemRows(strPartNumber, (int) dtNextRow["Level"], i + 1, -1);
					if (alMatchingRows.Count > 0)
						{
						int nQty = (int) dtNextRow["Qty"];
						for (int w = 0; w < alMatchingRows.Count; w++)
							{
							System.Data.DataRow dtSearch = (System.Data.DataRow) dtCurrentAssembly.Rows[(int) alMatchingRows[w]];
							nQty = nQty + (int) dtSearch["Qty"];
							}
						dtNextRow["Qty"] = nQty.ToString();
						}
					for (int w = 0; w < alMatchingRows.Count; w++)
						{
						System.Data.DataRow dtSearch = (System.Data.DataRow) dtCurrentAssembly.Rows[(int) alMatchingRows[w]];
						dtSearch["Internal"] = "~~[delete row]~~";
						}
					}
				}

			// The second pass removes marked rows from the end, so RemoveAt does not shift the
			// indices still to be visited.
			for (int i = dtCurrentAssembly.Rows.Count - 1; i >= 0; i--)
				{
				System.Data.DataRow dtNextRow = dtCurrentAssembly.Rows[i];
				if (dtNextRow["Internal"].ToString().ToLower() == "~~[delete row]~~")
					{
					dtCurrentAssembly.Rows.RemoveAt(i);
					}
				}

			AutosizeColumns();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// A right-click selects the row under the pointer unless that cell is already selected, so
		/// the menu commands act on that row; a click outside any cell keeps the current selection.
		/// </summary>
		private void OnGridMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				{
				DataGridView.HitTestInfo hitTest = dgAssemblyItems.HitTest(e.X, e.Y);
				if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0 && !dgAssemblyItems[hitTest.ColumnIndex, hitTest.RowIndex].Selected) { dgAssemblyItems.Rows[hitTest.RowIndex].Selected = true; }
				contextMenuRows.Show(this.dgAssemblyItems, new Point(e.X, e.Y));
				}

		}

		private void OnOpenValbenoItem_Menu(object sender, System.EventArgs e)
		{
			OpenSelectedValbenoItem();
		}

		private void OpenSelectedValbenoItem()
		{
			if (dgAssemblyItems.SelectedRows.Count < 1)
				{ MessageBox.Show("No row/item selected.", "CADKit"); return; }
			// MultiSelect is off, so at most one row is selected and its grid index is used
			// directly as the table row index.
			int nIdx = dgAssemblyItems.SelectedRows[0].Index;
			System.Data.DataRow dtRow = dtCurrentAssembly.Rows[nIdx];
			string strPartNo = dtRow["Part Number"].ToString();
			if (strPartNo.Length < 1)
				{ MessageBox.Show("Part Number not specified.", "CADKit"); return; }
			OpenValbenoPartNumber(strPartNo);
		}


		private void OpenValbenoPartNumber(string strPartNumber)
		{
			// An empty id from the frame's lookup means the part number is unknown there, and
			// nothing is opened.
			string strItemId = pKitFrame.GetItemID(strPartNumber);
			if (strItemId.Length < 1) { MessageBox.Show("Specified Part Number was not found in Valbeno.", "CADKit"); return; }

			pKitFrame.OpenValbenoItemID(strItemId);
		}


		private void OnCreateBOM(object sender, System.EventArgs e)
		{ CreateBOM(0); }

		private void OnVerifyItems(object sender, System.EventArgs e)
		{ CreateBOM(1); }

		private void OnUploadToValbeno(object sender, System.EventArgs e)
		{ CreateBOM(2); }

		private void OnDocumentCheckin(object sender, System.EventArgs e)
		{ CreateBOM(3); }

		/// <summary>
		/// Opens a BOM Form
		/// </summary>
		/// <param name="nOperationMode">0=Create BOM, 1=Verify, 2=Upload, 3=Check-in</param>
		public void CreateBOM(int nOperationMode)
		{
			// When GetBOMForm returns null, nothing happens. Otherwise the BOM table is emptied
			// and then merged with every row of the assembly table before the chosen mode runs;
			// verification checks revisions only when a revision property is configured.
			CADKit.BOM.BOMForm pBomForm = pKitFrame.GetBOMForm(true);
			if (pBomForm != null)
				{
				pBomForm.nSourceAdapter = 2; //Solid Edge
				
				//Move all data from the assembly into the bom
				pBomForm.dtCurrentBOM.Rows.Clear();
				pBomForm.dtCurrentBOM.Merge(dtCurrentAssembly);
				pBomForm.CheckForLevelParentDisplay();

				//This checks to see if there are any custom fields specified
				ArrayList alCustomFields = new ArrayList();
				for (int i = 0; i < 20; i++)
					{
					if (lvFieldOptions.Items[3 + i].SubItems[1].Text.Length > 0) { alCustomFields.Add(lvFieldOptions.Items[3 + i].SubItems[1].Text); }
					}
				if (alCustomFields.Count > 0) { pBomForm.SetCustomFields(ref alCustomFields); }

				if (nOperationMode == 1)
					{
					pBomForm.bVerifyRev = false;
					if (lvFieldOptions.Items[1].SubItems[1].Text.Length > 0) { pBomForm.bVerifyRev = true; }
					pBomForm.RunVerifier();
					}
				if (nOperationMode == 2) { pBomForm.StartUpload(); }
				if (nOperationMode == 3) { pBomForm.StartDocumentCheckIn(true); }
				pBomForm.Activate();
				}
		}

		#endregion


		#region Windows
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Designer layout and event wiring. The toolbar buttons and the row context menu share the
		/// same click handlers, so each command behaves the same from either place, and
		/// double-clicking the banner image runs ReloadAll.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolidEdgeForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblBanner = new System.Windows.Forms.Label();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.dlConfig = new System.Windows.Forms.ComboBox();
			this.dgAssemblyItems = new System.Windows.Forms.DataGridView();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tbsReload = new System.Windows.Forms.ToolStripButton();
			this.tbsOpenAsm = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbsVerify = new System.Windows.Forms.ToolStripButton();
			this.tbsCreateBOM = new System.Windows.Forms.ToolStripButton();
			this.tbsUpload = new System.Windows.Forms.ToolStripButton();
			this.lblCurrAsm = new System.Windows.Forms.Label();
			this.lvFieldOptions = new System.Windows.Forms.ListView();
			this.contextMenuRows = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.tbsCheckin = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgAssemblyItems)).BeginInit();
			this.toolStrip2.SuspendLayout();
			this.contextMenuRows.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = global::CADKit.Properties.Resources.edge32;
			this.pictureBox1.ImageLocation = "";
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(659, 38);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.DoubleClick += new System.EventHandler(this.OnDoubleClickHeader);
			// 
			// lblBanner
			// 
			this.lblBanner.AutoSize = true;
			this.lblBanner.BackColor = System.Drawing.Color.White;
			this.lblBanner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBanner.Location = new System.Drawing.Point(36, 3);
			this.lblBanner.Name = "lblBanner";
			this.lblBanner.Size = new System.Drawing.Size(116, 13);
			this.lblBanner.TabIndex = 0;
			this.lblBanner.Text = "Solid Edge Adapter";
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(12, 308);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(72, 13);
			this.lblStat2.TabIndex = 4;
			this.lblStat2.Text = "Configuration:";
			this.lblStat2.Visible = false;
			// 
			// dlConfig
			// 
			this.dlConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlConfig.FormattingEnabled = true;
			this.dlConfig.Location = new System.Drawing.Point(108, 305);
			this.dlConfig.Name = "dlConfig";
			this.dlConfig.Size = new System.Drawing.Size(316, 21);
			this.dlConfig.TabIndex = 5;
			this.dlConfig.Visible = false;
			// 
			// dgAssemblyItems
			// 
			this.dgAssemblyItems.AllowUserToAddRows = false;
			this.dgAssemblyItems.AllowUserToDeleteRows = false;
			this.dgAssemblyItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgAssemblyItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dgAssemblyItems.ColumnHeadersHeight = 25;
			this.dgAssemblyItems.Location = new System.Drawing.Point(0, 64);
			this.dgAssemblyItems.MultiSelect = false;
			this.dgAssemblyItems.Name = "dgAssemblyItems";
			this.dgAssemblyItems.ReadOnly = true;
			this.dgAssemblyItems.RowHeadersVisible = false;
			this.dgAssemblyItems.RowHeadersWidth = 25;
			this.dgAssemblyItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAssemblyItems.Size = new System.Drawing.Size(659, 383);
			this.dgAssemblyItems.TabIndex = 3;
			this.dgAssemblyItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUp);
			this.dgAssemblyItems.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnColumnHeaderClick);
			// 
			// toolStrip2
			// 
			this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbsReload,
            this.tbsOpenAsm,
            this.toolStripSeparator1,
            this.tbsVerify,
            this.tbsCreateBOM,
            this.tbsUpload,
            this.tbsCheckin});
			this.toolStrip2.Location = new System.Drawing.Point(0, 38);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(659, 25);
			this.toolStrip2.TabIndex = 2;
			this.toolStrip2.Text = "toolStrip2";
			// 
			// tbsReload
			// 
			this.tbsReload.Image = global::CADKit.Properties.Resources.refresh;
			this.tbsReload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsReload.Name = "tbsReload";
			this.tbsReload.Size = new System.Drawing.Size(63, 22);
			this.tbsReload.Text = "Reload";
			this.tbsReload.ToolTipText = "Load/Reload Current Assembly";
			this.tbsReload.Click += new System.EventHandler(this.btnReloadAssembly_Click);
			// 
			// tbsOpenAsm
			// 
			this.tbsOpenAsm.Image = global::CADKit.Properties.Resources.open;
			this.tbsOpenAsm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsOpenAsm.Name = "tbsOpenAsm";
			this.tbsOpenAsm.Size = new System.Drawing.Size(56, 22);
			this.tbsOpenAsm.Text = "Open";
			this.tbsOpenAsm.ToolTipText = "Open Assembly";
			this.tbsOpenAsm.Click += new System.EventHandler(this.btnLoadAssembly_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// tbsVerify
			// 
			this.tbsVerify.Image = global::CADKit.Properties.Resources.gear_ok;
			this.tbsVerify.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsVerify.Name = "tbsVerify";
			this.tbsVerify.Size = new System.Drawing.Size(57, 22);
			this.tbsVerify.Text = "Verify";
			this.tbsVerify.ToolTipText = "Verify Components in Valbeno";
			this.tbsVerify.Click += new System.EventHandler(this.OnVerifyItems);
			// 
			// tbsCreateBOM
			// 
			this.tbsCreateBOM.Image = global::CADKit.Properties.Resources.newbom;
			this.tbsCreateBOM.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsCreateBOM.Name = "tbsCreateBOM";
			this.tbsCreateBOM.Size = new System.Drawing.Size(91, 22);
			this.tbsCreateBOM.Text = "Create BOM";
			this.tbsCreateBOM.ToolTipText = "Create a BOM";
			this.tbsCreateBOM.Click += new System.EventHandler(this.OnCreateBOM);
			// 
			// tbsUpload
			// 
			this.tbsUpload.Image = global::CADKit.Properties.Resources.uploadtoomnify;
			this.tbsUpload.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsUpload.Name = "tbsUpload";
			this.tbsUpload.Size = new System.Drawing.Size(65, 22);
			this.tbsUpload.Text = "Upload";
			this.tbsUpload.ToolTipText = "Upload to Valbeno";
			this.tbsUpload.Click += new System.EventHandler(this.OnUploadToValbeno);
			// 
			// lblCurrAsm
			// 
			this.lblCurrAsm.AutoSize = true;
			this.lblCurrAsm.BackColor = System.Drawing.Color.White;
			this.lblCurrAsm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrAsm.Location = new System.Drawing.Point(48, 19);
			this.lblCurrAsm.Name = "lblCurrAsm";
			this.lblCurrAsm.Size = new System.Drawing.Size(90, 13);
			this.lblCurrAsm.TabIndex = 0;
			this.lblCurrAsm.Text = "Current assembly:";
			// 
			// lvFieldOptions
			// 
			this.lvFieldOptions.Location = new System.Drawing.Point(564, 66);
			this.lvFieldOptions.Name = "lvFieldOptions";
			this.lvFieldOptions.Size = new System.Drawing.Size(95, 83);
			this.lvFieldOptions.TabIndex = 6;
			this.lvFieldOptions.UseCompatibleStateImageBehavior = false;
			this.lvFieldOptions.View = System.Windows.Forms.View.Details;
			this.lvFieldOptions.Visible = false;
			// 
			// contextMenuRows
			// 
			this.contextMenuRows.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripSeparator4,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripSeparator5,
            this.toolStripMenuItem6});
			this.contextMenuRows.Name = "contextMenuRows";
			this.contextMenuRows.Size = new System.Drawing.Size(174, 148);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = global::CADKit.Properties.Resources.refresh;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem1.Text = "Reload Assembly";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.btnReloadAssembly_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image = global::CADKit.Properties.Resources.open;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem2.Text = "Open Assembly";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.btnLoadAssembly_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Image = global::CADKit.Properties.Resources.gear_ok;
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem3.Text = "Verify Items";
			this.toolStripMenuItem3.Click += new System.EventHandler(this.OnVerifyItems);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Image = global::CADKit.Properties.Resources.newbom;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem4.Text = "Create BOM";
			this.toolStripMenuItem4.Click += new System.EventHandler(this.OnCreateBOM);
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Image = global::CADKit.Properties.Resources.uploadtoomnify;
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem5.Text = "Upload to Valbeno";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.OnUploadToValbeno);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Image = global::CADKit.Properties.Resources.item;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem6.Text = "Open Valbeno Item";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.OnOpenValbenoItem_Menu);
			// 
			// tbsCheckin
			// 
			this.tbsCheckin.Image = global::CADKit.Properties.Resources.dtvaultchecked;
			this.tbsCheckin.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbsCheckin.Name = "tbsCheckin";
			this.tbsCheckin.Size = new System.Drawing.Size(75, 22);
			this.tbsCheckin.Text = "Check-in";
			this.tbsCheckin.ToolTipText = "Check-in Documents";
			this.tbsCheckin.Click += new System.EventHandler(this.OnDocumentCheckin);
			// 
			// SolidEdgeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(659, 447);
			this.Controls.Add(this.lvFieldOptions);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.dgAssemblyItems);
			this.Controls.Add(this.dlConfig);
			this.Controls.Add(this.lblCurrAsm);
			this.Controls.Add(this.lblBanner);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblStat2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SolidEdgeForm";
			this.ShowInTaskbar = false;
			this.Text = "Solid Edge Adapter";
			this.Resize += new System.EventHandler(this.OnFormResize);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgAssemblyItems)).EndInit();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.contextMenuRows.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
