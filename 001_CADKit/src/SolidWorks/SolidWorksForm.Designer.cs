namespace CADKit.SolidWorks
{
	using System;
	using System.IO;
	using System.Data;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Collections.Generic;
	
	public class SolidWorksForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ContextMenuStrip contextMenuRows;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		
		private System.Windows.Forms.ListView lvFieldOptions;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton tbsReload;
		private System.Windows.Forms.ToolStripButton tbsOpenAsm;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton tbsVerify;
		private System.Windows.Forms.ToolStripButton tbsCreateBOM;
		private System.Windows.Forms.ToolStripButton tbsUpload;
		
		public System.Windows.Forms.DataGridView dgAssemblyItems;
		private System.Windows.Forms.ComboBox dlConfig;
		private System.Windows.Forms.Label lblCurrAsm;
		private System.Windows.Forms.Label lblStat2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblBanner;
		private System.Windows.Forms.ToolStripButton tbsCheckin;
		
		// **** DECLARATIONS SECTION ****
		
		public CADKitFrame pKitFrame;
		
		
		#region Constructor
		
		// **********************************************
		// CONSTRUCTOR - Constructor Winform
		// **********************************************
		public SolidWorksForm(CADKitFrame pRent)
		{
			// This pointer - Save pointer to parent base class
			pKitFrame = pRent;
	
			// This function initializes the visual components
			InitializeComponent();
			
			// Load List View items	
			lvFieldOptions.Columns.Add("Field");
			lvFieldOptions.Columns.Add("Property");
			
			string strField = "";
			for (int i=0; i<23; i++)
			{
				if (i == 0){ strField = "Part Number";}
				if (i == 1){ strField = "Rev";}
				if (i == 2){ strField = "Description";}
				if (i > 2){ strField = "Custom" + (i-3).ToString();}
				
				ListViewItem NewItem = new ListViewItem(strField);
				NewItem.SubItems.Add("");
				lvFieldOptions.Items.Add(NewItem);
			}
			
			// Load Data Fields
			// Handle made first: Mono's grid makes its columns again when it gets its handle
			IntPtr hGrid = dgAssemblyItems.Handle;
			dgAssemblyItems.DataSource = dtCurrentAssembly;
			LoadDataFields();
			
			// **** Dialog Sequence ****
			
			// Resize window
			ResizeWindow();
			
			// Connect to SolidWorks
			ConnectToSolidWorks();
			
			// Load Active Assembly
			if (bAppConnected)
			{
				GetCurrentAssembly();
			}
		}
		#endregion
		
		#region LoadDataFields Function


		public void LoadDataFields()
		{
			dtCurrentAssembly.Rows.Clear();
			dtCurrentAssembly.Columns.Clear();
			
			dtCurrentAssembly.Columns.Add("Item",typeof(System.Int32));
			dtCurrentAssembly.Columns.Add("Level",typeof(System.Int32));
			dtCurrentAssembly.Columns.Add("Qty",typeof(System.Int32));
			dtCurrentAssembly.Columns.Add("Model Name");
			dtCurrentAssembly.Columns.Add("Part Number");
			dtCurrentAssembly.Columns.Add("Parent");
			dtCurrentAssembly.Columns.Add("Part File");
			dtCurrentAssembly.Columns.Add("Parent Part File");
			
			// Component Name dataColumn
			dtCurrentAssembly.Columns.Add("Name");
			
			// Optional dataColumns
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
			
			dgAssemblyItems.Columns[0].Visible = false;
			dgAssemblyItems.Columns[3].Visible = false;
			dgAssemblyItems.Columns[5].Visible = false;
			dgAssemblyItems.Columns[6].Visible = false;
			dgAssemblyItems.Columns[7].Visible = false;
			for (int i=11; i<dgAssemblyItems.Columns.Count; i++)
			{
				dgAssemblyItems.Columns[i].Visible = false;
			}
			
			// Load settings
			LoadSettings();
			
			AutosizeColumns();
			ResetSorting();
		}
		#endregion
		
		#region Sorting Functions
		
		public void ResetSorting()
		{
			for (int i=0; i<dgAssemblyItems.ColumnCount; i++)
			{
				dgAssemblyItems.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
			}
		}
		
		
		public void SortColumn(string strColName, bool bSortAscending)
		{
			string strSortKeys = strColName;
			
			if (bSortAscending == false){ strSortKeys += " DESC";}
			
			DataTable tmpTable = dtCurrentAssembly.Copy();
			tmpTable.DefaultView.Sort = strSortKeys;
			
			// The sorted rows go back into the bound table, so the grid keeps its column layout
			dtCurrentAssembly.Clear();
			dtCurrentAssembly.Merge(tmpTable.DefaultView.ToTable());
			
			// Reset sorting
			ResetSorting();
		}
		
		// A header click sorts by that column, descending when the same column is clicked again
		private void OnColumnHeaderClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			string strColName = "[" + dgAssemblyItems.Columns[e.ColumnIndex].DataPropertyName + "]";
			SortColumn(strColName, strSortedColumn != strColName);
			strSortedColumn = (strSortedColumn != strColName) ? strColName : "";
		}
		#endregion
		
		#region Load Settings
		
		// This subroutine loads the adapter settings
		public void LoadSettings()
		{	
			// Reset values
			alPartAttributeNames.Clear();
			nPartNumberMode = 0;
			nPartNumberModelMethod = 0;
			nReadModelChars = -1;
			strPartNumberModelCharOption = "";
			bIgnoreSuppressed = true;
			bIgnoreHidden = false;
			bIgnoreNotLoaded = true;
			nStopLevel = -1;
			
			alIgnoreFieldNames.Clear();
			alIgnoreFieldValues.Clear();
			
			// Load fields
			ArrayList alFieldNames = new ArrayList();
			ArrayList alFieldValues = new ArrayList();
			
			alFieldNames.Add("PartNumberMethod");
			alFieldValues.Add("0");
			
			alFieldNames.Add("PartNumberProperty");
			alFieldValues.Add("Document Number");
			
			alFieldNames.Add("PartNumberModelOptionMode");
			alFieldValues.Add("0");
			
			alFieldNames.Add("PartNumberModelFirstCharCount");
			alFieldValues.Add("8");
			
			alFieldNames.Add("PartNumberModelReadToChar");
			alFieldValues.Add("");
			
			alFieldNames.Add("RevisionProperty");
			alFieldValues.Add("Revision");
			
			alFieldNames.Add("DescriptionProperty");
			alFieldValues.Add("Description");
			
			alFieldNames.Add("IgnoreSuppressed");
			alFieldValues.Add("1");
			
			alFieldNames.Add("IgnoreNotLoaded");
			alFieldValues.Add("1");
			
			alFieldNames.Add("IgnoreHidden");
			alFieldValues.Add("0");
			
			alFieldNames.Add("StopReadAtLevel");
			alFieldValues.Add("0");
			
			alFieldNames.Add("StopReadLevel");
			alFieldValues.Add("");
			
			alFieldNames.Add("ShowParentColumn");
			alFieldValues.Add("0");
			
			// Get the values
			ArrayList alResults = pKitFrame.GetToolkitUserOptions("CADKit","SolidWorks", ref alFieldNames, ref alFieldValues, true);
			
			string strValue = alResults[1].ToString();
			if (alResults[0].ToString() == "1")
			{
				nPartNumberMode = 1;
				strValue = "";
				
				if (alResults[2].ToString() == "1")
				{
					nPartNumberModelMethod = 1;
					strPartNumberModelCharOption = pKitFrame.StripNonNumericCharacters(alResults[3].ToString());
					if (strPartNumberModelCharOption.Length < 1)
					{
						strPartNumberModelCharOption = "-1";
					}
					nReadModelChars = System.Convert.ToInt32(strPartNumberModelCharOption);
				}
				
				if (alResults[2].ToString() == "2")
				{
					nPartNumberModelMethod = 2;
					strPartNumberModelCharOption = alResults[4].ToString();
				}
			}
			
			lvFieldOptions.Items[0].SubItems[1].Text = strValue;
			if (strValue.Length > 0){ alPartAttributeNames.Add(strValue);}
			
			strValue = alResults[5].ToString();
			if (strValue.Length > 0){ alPartAttributeNames.Add(strValue);}
			lvFieldOptions.Items[1].SubItems[1].Text = strValue;
			
			strValue = alResults[6].ToString();
			if (strValue.Length > 0){ alPartAttributeNames.Add(strValue);}
			lvFieldOptions.Items[2].SubItems[1].Text = strValue;

			if (alResults[7].ToString() == "0"){bIgnoreSuppressed = false;}
			if (alResults[8].ToString() == "0"){bIgnoreNotLoaded = false;}
			if (alResults[9].ToString() == "1"){bIgnoreHidden = true;}
			if (alResults[10].ToString() == "1")
			{
				strValue = pKitFrame.StripNonNumericCharacters(alResults[11].ToString());
				if (strValue.Length > 0)
				{
					nStopLevel = System.Convert.ToInt32(strValue);
				}
				
				if (nStopLevel < 1)
				{
					nStopLevel = 1;
				}
			}
			
			dgAssemblyItems.Columns[5].Visible = (alResults[12].ToString() == "1");
			
			// Load Ignore Fields
			alResults = pKitFrame.GetToolkitUserOptionMulti("CADKit","SolidWorks","IgnoreFields", true);
			
			// Expand our delimiter values
			foreach (string strIgnoreItem in alResults)
			{
				alFieldValues.Clear();
				alFieldValues = pKitFrame.ExpandDelimitedString(strIgnoreItem, "=", false);
				alIgnoreFieldNames.Add(alFieldValues[0].ToString());
				alIgnoreFieldValues.Add(alFieldValues[1].ToString());
			}
			
			// Hide all custom columns
			for (int i=11; i<dgAssemblyItems.Columns.Count-2; i++)
			{
				dgAssemblyItems.Columns[i].Visible = false;
				dgAssemblyItems.Columns[i].HeaderText = "Custom" + (i-11).ToString();
			}
			
			// Clear out old field names
			for (int i=0; i<20; i++)
			{
				lvFieldOptions.Items[3+i].SubItems[1].Text = "";
			}
			
			// Load Custom List
			alResults = pKitFrame.GetToolkitUserOptionMulti("CADKit","SolidWorks","CustomFields", true);
			for (int i=0; i<alResults.Count; i++)
			{
				if (i < 20)
				{
					strValue = alResults[i].ToString();
					lvFieldOptions.Items[3+i].SubItems[1].Text = strValue;
					alPartAttributeNames.Add(strValue);
					
					// Show appropriate column
					dgAssemblyItems.Columns[11+i].Visible = true;
					dgAssemblyItems.Columns[11+i].HeaderText = strValue;
				}
			}
		}
		#endregion
		
		
		#region Load Assembly (and Reload if Verified header clicked)
		
		private void OnDoubleClickHeader(object sender, EventArgs e)
		{
			ReloadAll();
		}
		
		public void ReloadAll()
		{
			LoadSettings();
			ConnectToSolidWorks();
			if (bAppConnected)
			{
				GetCurrentAssembly();
			}
		}
		#endregion
		
		#region Connect to SolidWorks
		
		public void ConnectToSolidWorks()
		{
			Cursor.Current = Cursors.WaitCursor;
			bAppConnected = false;
			comApp = null;
			comAsmDoc = null;
			lblBanner.Text = "SolidWorks Adapter - Not connected to SolidWorks";
			
			try
			{
				comApp = (SldWorks.SldWorks)System.Runtime.InteropServices.Marshal.GetActiveObject("SldWorks.Application");
				comApp.Visible = true;
				bAppConnected = true;
				string strVer = comApp.RevisionNumber();
				lblBanner.Text = "SolidWorks Adapter - Connected (Version: " + strVer + ")";
				
				strVer = pKitFrame.StripNonDecimalCharacters(strVer);
				if (strVer.Contains("."))
				{
					nSWVersion = System.Convert.ToInt32(strVer.Substring(0, strVer.IndexOf(".")));
				}
				else
				{
					nSWVersion = System.Convert.ToInt32(strVer);
				}
				
				Cursor.Current = Cursors.Default;
			}
			catch
			{
				Cursor.Current = Cursors.Default;
				
				// Query to launch
				LaunchSolidWorks();
			}
		}
		#endregion
		
		#region Launch SolidWorks
		
		public void LaunchSolidWorks()
		{
			Cursor.Current = Cursors.WaitCursor;
			bAppConnected = false;
			comApp = null;
			comAsmDoc = null;
			lblBanner.Text = "SolidWorks Adapter - Not connected to SolidWorks";
			
			try
			{
				comApp = (SldWorks.SldWorks)Microsoft.VisualBasic.Interaction.CreateObject("SldWorks.Application");
				
	            if(comApp != null)
	            {
	                comApp.Visible = true;
	                bAppConnected = true;
	                lblBanner.Text = "SolidWorks Adapter - Connected (Version: " + comApp.RevisionNumber() + ")";
	                nSWVersion = System.Convert.ToInt32(pKitFrame.StripNonDecimalCharacters(comApp.RevisionNumber()).Split('.')[0]);
	            }
				
				Cursor.Current = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor.Current = Cursors.Default;
				bAppConnected = false;
				comApp = null;
				comAsmDoc = null;
				
				string strMsg = "Could not connect to SolidWorks.\r\n";
				strMsg += "Error: " + ex.Message + "\r\n\r\n";
				strMsg += "Try launching the application first.";
				MessageBox.Show(strMsg, "Valbeno CADKit Error");
			}
		}
		#endregion
		
		#region Get Current Assembly from SolidWorks
		
		// This subroutine gets the current solidworks assembly
		void btnReloadAssembly_Click(object sender, System.EventArgs e)
		{
			if (bAppConnected == false)
			{
				ConnectToSolidWorks();
			}
			
			if (bAppConnected)
			{
				GetCurrentAssembly();
			}
		}
		
		
		// This subroutine gets the current assembly
		public void GetCurrentAssembly()
		{
			// Clear values
			strCurrentAssembly = "";
			comAsmDoc = null;
			dtCurrentAssembly.Rows.Clear();
			
			if (comApp != null)
			{
				lblCurrAsm.Text = "Current assembly: [Current SolidWorks document is not an assembly]";
				try
				{
					if (comApp.ActiveDoc != null)
					{
						// Declare ModelDoc2
						SldWorks.ModelDoc2 swDoc2 = (SldWorks.ModelDoc2)comApp.ActiveDoc;
						
						// Check if assembly
						if (swDoc2.GetType() == 2)
						{
							// Assembly document
							comAsmDoc = swDoc2;
							strCurrentAssembly = swDoc2.GetPathName();
							lblCurrAsm.Text = "Current assembly: " + strCurrentAssembly;
							
							// Load Configurations
							GetAssemblyConfigurations();
							
							// Load the assembly
							LoadAssembly();
							
							// Autosize columns
							AutosizeColumns();
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Valbeno CADKit");
				}
			}
		}
		
		void btnLoadAssembly_Click(object sender, System.EventArgs e)
		{
			if (bAppConnected == false)
			{
				ConnectToSolidWorks();
			}
			
			if (bAppConnected)
			{
				ShowOpenAssembly();
			}
		}
		
		
		// This subroutine shows the open assembly dialog
		public void ShowOpenAssembly()
		{
			if (comApp != null)
			{
				string strOpen = "SolidWorks Assembly (*.sldasm)|*.sldasm|";
				strOpen += "All Files (*.*)|*.*";
				
				using (OpenFileDialog fileDialogOpen = new OpenFileDialog())
				{
					// Filter for assembly files
					fileDialogOpen.Filter = strOpen;
					
					if( fileDialogOpen.ShowDialog(this) == DialogResult.OK )
					{
						OpenAssemblyFile(fileDialogOpen.FileName, true);
					}
				}
			}
		}
		
		public void OpenAssemblyFile(string strAssemblyFile, bool bLoadAfterOpen)
		{
			if (comApp != null)
			{
				comApp.OpenDoc(strAssemblyFile, 2);
				
				if (bLoadAfterOpen)
				{
					GetCurrentAssembly();
				}
			}
		}
		#endregion
		
		#region Configuration Management

		// This subroutine handles changing configuration in the configuration dropdown
		private void OnConfigurationChanged(object sender, EventArgs e)
		{
			if (bIsLoading == false && comApp != null && comAsmDoc != null && dlConfig.SelectedIndex > -1)
			{
				comAsmDoc.ShowConfiguration(dlConfig.Items[dlConfig.SelectedIndex].ToString());
				LoadAssembly();
			}
		}
		
		
		// This subroutine gets the assembly configurations
		public void GetAssemblyConfigurations()
		{
			bIsLoading = true;
			int nIndex = 0;
			dlConfig.Items.Clear();
			
			if (comApp != null && comAsmDoc != null)
			{
				// Get Configurations
				SldWorks.Configuration swConfig = (SldWorks.Configuration)comAsmDoc.GetActiveConfiguration();
				string[] cfgNames = null;
				cfgNames = (string[])comAsmDoc.GetConfigurationNames();
				foreach( string cfgName in cfgNames)
				{
					if (swConfig.Name.ToLower() == cfgName.ToLower())
					{
						nIndex = dlConfig.Items.Count;
					}
					
					// Add item
					dlConfig.Items.Add(cfgName);
				}
			}
			
			// Select
			if (dlConfig.Items.Count > 0)
			{
				dlConfig.SelectedIndex = nIndex;
			}
			bIsLoading = false;
		}
		#endregion
		
		#region Load Assembly
		
		// This subroutine loads the current assembly
		public void LoadAssembly()
		{
			Cursor.Current = Cursors.WaitCursor;
			dtCurrentAssembly.Rows.Clear();
			
			if (comApp != null && comAsmDoc != null)
			{
				try
				{
					SldWorks.ConfigurationManager pConfMgr = comAsmDoc.ConfigurationManager;
					SldWorks.Configuration ActiveConfig = pConfMgr.ActiveConfiguration;
					SldWorks.Component2 swRootComp;
					
					swRootComp = (SldWorks.Component2)ActiveConfig.GetRootComponent();
					TraverseComponent(swRootComp, ActiveConfig.Name, 1, "", "");
					ConsolidateItems();
				}
				catch (System.Exception e)
				{
					MessageBox.Show(e.Message, "CADKit Error");
				}
			}
			
			AutosizeColumns();
			Cursor.Current = Cursors.Default;
		}
		#endregion
		
		#region Get Component Properties
		
		// This subroutine traverses a component, extracts needed properties, and adds to table
		public void TraverseComponent(SldWorks.Component2 swComp, string strCfgName, int nLevel, string strParentName, string strParentFile)
		{
			// Check if passed stop level
			if (nStopLevel < 0 || nStopLevel >= nLevel)
			{
				// Get the children
				foreach (SldWorks.Component2 swChildComp in (object[])swComp.GetChildren())
				{
					// Check to ignore item
					if (IgnoreComponent(swChildComp, strCfgName) == false)
					{
						// Read information
						string strModelName = swChildComp.GetPathName();
						strModelName = pKitFrame.GetFileName(strModelName, false);
						
						// Declare variables
						DataRow drNewRow = dtCurrentAssembly.NewRow();
						drNewRow["Level"] = nLevel;
						drNewRow["Qty"] = 1;
						drNewRow["Model Name"] = strModelName;
						drNewRow["Name"] = swChildComp.Name2;
						drNewRow["Part File"] = swChildComp.GetPathName();
						drNewRow["Parent"] = strParentName;
						drNewRow["Parent Part File"] = strParentFile;
						
						// Get properties
						if (alPartAttributeNames.Count > 0)
						{
							GetComponentProperties(swChildComp, strCfgName, ref alPartAttributeNames, ref alPartAttributeValues);
							
							drNewRow["Rev"] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[1].SubItems[1].Text);
							drNewRow["Desc"] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[2].SubItems[1].Text);
							
							for (int i=0; i<20; i++)
							{
								if (lvFieldOptions.Items[3+i].SubItems[1].Text.Length > 0)
								{
									drNewRow["Custom" + i.ToString()] = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[3+i].SubItems[1].Text);
								}
							}
						}
						
						// Determine part number
						string strPartNumber = GetModelPartNumber(strModelName, ref alPartAttributeNames, ref alPartAttributeValues);
						drNewRow["Part Number"] = strPartNumber;
						
						
						// Add to submission table
						dtCurrentAssembly.Rows.Add(drNewRow);
						
						// Recurse call
						TraverseComponent(swChildComp, strCfgName, nLevel + 1, strPartNumber, swChildComp.GetPathName());
					}
				}
			}
		}


		public void GetComponentProperties(SldWorks.Component2 swComp, string strCfgName, ref ArrayList alPropertyNames, ref ArrayList alPropertyValues)
		{
			// Clear values
			alPropertyValues.Clear();
			int i;
			for (i=0; i<alPropertyNames.Count; i++)
			{
				alPropertyValues.Add("");
			}
			
			// Declare variables
			ArrayList alTempNames = new ArrayList();
			ArrayList alTempValues = new ArrayList();
			
			
			// Get the model document of the component
			SldWorks.ModelDoc2 swDoc2 = (SldWorks.ModelDoc2)swComp.GetModelDoc();
			
			if (swDoc2 != null)
			{
				// Declare the variables
				string myValue = "";
				string myCfgName = swComp.ReferencedConfiguration;
				
				// Get the custom property names
				string[] propNames = (string[])swDoc2.GetCustomInfoNames();
				
				if (propNames != null)
				{
					foreach (string name in propNames)
					{
						// Read the value for the referenced configuration; "" reads the global value
						
						myValue = swDoc2.GetCustomInfoValue(myCfgName, name);
						
						if (myValue.Length < 1)
						{
							myValue = swDoc2.GetCustomInfoValue("", name);
						}
						
						if (myValue.Length > 0)
						{
							// Return value
							alTempNames.Add(name);
							alTempValues.Add(myValue);
						}
					}
				}
			}
			
			
			if (alTempNames.Count > 0)
			{
				int nIndex;
				
				for (i=0; i<alPropertyNames.Count; i++)
				{
					// Find index
					nIndex = pKitFrame.FindInStringArrayList(alPropertyNames[i].ToString(), ref alTempNames);
					if (nIndex > -1)
					{
						// Add value
						alPropertyValues[i] = alTempValues[nIndex].ToString();
					}
				}
			}
		}
		
		
		public bool IgnoreComponent(SldWorks.Component2 swComp, string strCfgName)
		{
			bool bIgnore = false;
			
			if (swComp.IsSuppressed() == true && bIgnoreSuppressed == true)
			{
				bIgnore = true;
			}
			
			if (swComp.IsHidden(false) == true && bIgnoreHidden == true)
			{
				bIgnore = true;
			}
			
			if (nSWVersion > 17 && swComp.IsLoaded() == false && bIgnoreNotLoaded == true)
			{
				bIgnore = true;
			}
			
			if (bIgnore == false)
			{
				if (alIgnoreFieldNames.Count > 0)
				{
					bIgnore = CheckComponentIgnoreProperties(swComp, strCfgName);
				}
			}			
			
			return bIgnore;
		}
		
		
		public bool CheckComponentIgnoreProperties(SldWorks.Component2 swComp, string strCfgName)
		{
			bool bIgnore = false;
			// Check ignore items to see if we should exclude this component
			// This function assumes that there is at least 1 value in our ignore item arrays
			ArrayList alTempValues = new ArrayList();
			GetComponentProperties(swComp, strCfgName, ref alIgnoreFieldNames, ref alTempValues);
			
			string strTestValue;
			string strTempValue;
			
			for (int i=0; i<alIgnoreFieldNames.Count; i++)
			{
				strTestValue = alIgnoreFieldValues[i].ToString().ToLower();
				
				// Check if empty
				if (strTestValue.Length > 0)
				{
					// Get Value
					strTempValue = alTempValues[i].ToString().ToLower();
					
					// Check if it's same
					if (strTempValue == strTestValue)
					{
						bIgnore = true;
					}
					else
					{
						// Check if delimited value
						if (strTestValue.Contains(";"))
						{
							// Check if delimited value
							ArrayList alDelValues = pKitFrame.ExpandDelimitedString(strTestValue, ";", false);
							if (pKitFrame.FindInStringArrayList(strTempValue, ref alDelValues) > -1)
							{
								bIgnore = true;
							}
						}
					}
				}
				
				if (bIgnore == true)
				{
					i=alIgnoreFieldNames.Count;
				}
			}
			
			return bIgnore;
		}


		public string GetModelPartNumber(string strModelName, ref ArrayList alPropertyNames, ref ArrayList alPropertyValues)
		{
			string strPartNumber = "";
			
			if (nPartNumberMode == 0)
			{
				// Use Custom Property for Part Number
				strPartNumber = GetArrayListFieldNameValue(ref alPartAttributeNames, ref alPartAttributeValues, lvFieldOptions.Items[0].SubItems[1].Text);
			}
			else
			{
				// Use model name
				strPartNumber = strModelName;
				
				// Check for starting characters
				if (nPartNumberModelMethod == 1)
				{
					if (strPartNumber.Length > nReadModelChars && nReadModelChars > 0)
					{
						strPartNumber = strPartNumber.Substring(0, nReadModelChars);
					}
				}
				
				// Check for specific ending characters
				if (nPartNumberModelMethod == 2)
				{
					if (strPartNumberModelCharOption.Length > 0)
					{
						int nCharIndex = strPartNumber.ToLower().IndexOf(strPartNumberModelCharOption.ToLower());
						
						if (nCharIndex > -1)
						{
							strPartNumber = strPartNumber.Substring(0, nCharIndex);
						}
					}
				}
			}
			
			return strPartNumber;
		}
		#endregion
		
		#region Helper Functions
		
		public void AutosizeColumns()
		{
			dgAssemblyItems.AutoResizeColumns();
		}
		
		
		public string GetArrayListFieldNameValue(ref ArrayList alFieldNames, ref ArrayList alFieldValues, string strFieldName)
		{
			// This functions receives a field name, searches for it in a field names arraylist, and returns the related value from the values arraylist
			string strValue = "";
			
			if (strFieldName.Length > 0)
			{
				// Find index
				int nFocusRowIndex = pKitFrame.FindInStringArrayList(strFieldName, ref alFieldNames);
				if (nFocusRowIndex > -1)
				{
					if (nFocusRowIndex < alFieldValues.Count)
					{
						// Get property value
						strValue = alFieldValues[nFocusRowIndex].ToString();
					}
				}
			}
			
			return strValue;
		}
		
		
		// This function searches for rows with a specific part number and level
		public ArrayList FindItemRows(string strPartNumber, int nLevel, int StartAtRow, int nSkipRow)
		{
			// Create return arraylist to track rows found at the same level
			ArrayList alFoundRows = new ArrayList();
						
			// If passed empty item, return empty list
			if (strPartNumber.Length > 0)
			{
				strPartNumber = strPartNumber.ToLower();
				
				DataRow drSearchRow;
				
				// Loop through
				for (int i=StartAtRow; i<dtCurrentAssembly.Rows.Count; i++)
				{
					if (i != nSkipRow)
					{
						drSearchRow = dtCurrentAssembly.Rows[i];
						
						// Look at search text
						if (drSearchRow["Part Number"].ToString().ToLower() == strPartNumber)
						{
							// Check if item level
							if ((int)drSearchRow["Level"] == nLevel)
							{
								// Add this row to the found rows
								alFoundRows.Add(i);
							}
						}
					}
				}
			}
			
			return alFoundRows;
		}
		#endregion


		// This subroutine consolidates quantities of items based on part numbers
		#region Consolidate Items
		
		public void ConsolidateItems()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			// Declare variables
			int nQty;
			string strPartNumber;
			DataRow drQty;
			DataRow drDel;
			
			// Loop through the table
			for (int i=0; i<dtCurrentAssembly.Rows.Count; i++)
			{
				// Get Row
				drQty = dtCurrentAssembly.Rows[i];
				strPartNumber = drQty["Part Number"].ToString();
				
				// Check if we have a part number and not deleted already
				if (strPartNumber.Length > 0 && drQty["Internal"].ToString() != "~~[delete row]~~")
				{
					// Check for other items with matching parts
					ArrayList alMatchedRows = FindItemRows(strPartNumber, (int)drQty["Level"], i + 1, -1);
					if (alMatchedRows.Count > 0)
					{
						// Get the quantity
						nQty = (int)drQty["Qty"];
						for (int j=0; j<alMatchedRows.Count; j++)
						{
							// Increment qty
							drDel = dtCurrentAssembly.Rows[(int)alMatchedRows[j]];
							nQty+=(int)drDel["Qty"];
						}
						
						// Reset Qty in main row
						drQty["Qty"] = nQty.ToString();
					}
					
					for (int k=0; k<alMatchedRows.Count; k++)
					{
						// Set this row to be deleted
						drDel = dtCurrentAssembly.Rows[(int)alMatchedRows[k]];
						drDel["Internal"] = "~~[delete row]~~";
					}					
				}
			}
			
			for (int i=dtCurrentAssembly.Rows.Count-1; i>=0; i--)
			{
				// Get Row
				drQty = dtCurrentAssembly.Rows[i];
				if (drQty["Internal"].ToString().ToLower() == "~~[delete row]~~")
				{
					dtCurrentAssembly.Rows.RemoveAt(i);
				}
			}
			
			AutosizeColumns();
			Cursor.Current = Cursors.Default;
		}
		#endregion
		
		
		// This subroutine handles resizing the form
		private void OnFormResize(object sender, System.EventArgs e)
		{
			ResizeWindow();
		}
		
		// This subroutine resizes the window
		public void ResizeWindow()
		{
			dgAssemblyItems.Width = this.ClientSize.Width;
			if (this.ClientSize.Height - dgAssemblyItems.Top > 2)
			{
				dgAssemblyItems.Height = this.ClientSize.Height - dgAssemblyItems.Top;
			}
		}
		
		

		#region Verify/Upload Functions
		
		private void OnGridMouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hit = dgAssemblyItems.HitTest(e.X, e.Y);
				if (hit.RowIndex > -1 && hit.ColumnIndex > -1)
				{
					if (!dgAssemblyItems[hit.ColumnIndex, hit.RowIndex].Selected)
					{
						dgAssemblyItems.Rows[hit.RowIndex].Selected = true;
					}
				}
				
				contextMenuRows.Show(dgAssemblyItems, new Point(e.X, e.Y));
			}
		}
		
		private void OnOpenValbenoItem_Menu( object sender, System.EventArgs e )
		{
			OpenSelectedValbenoItem();
		}
		
		
		private void OpenSelectedValbenoItem()
		{
			if (dgAssemblyItems.SelectedRows.Count < 1)
			{
				MessageBox.Show("No row/item selected.","CADKit");
				return;
			}
			
			// Get part number
			int nRowIndex = dgAssemblyItems.SelectedRows[0].Index;
			DataRow drCurrentRow = dtCurrentAssembly.Rows[nRowIndex];
			string strPartNumber = drCurrentRow["Part Number"].ToString();
			
			if (strPartNumber.Length < 1)
			{
				MessageBox.Show("Part Number not specified.","CADKit");
				return;
			}
			
			OpenValbenoPartNumber(strPartNumber);
		}
		
		private void OpenValbenoPartNumber(string strPartNumber)
		{
			string strItemID = pKitFrame.GetItemID(strPartNumber);
			if (strItemID.Length < 1)
			{
				MessageBox.Show("Specified Part Number was not found in Valbeno.","CADKit");
				return;
			}
			
			// Open the part number in Valbeno
			pKitFrame.OpenValbenoItemID(strItemID);
		}
		
		
		// This subroutines handles creating a BOM
		void OnCreateBOM(object sender, System.EventArgs e)
		{
			CreateBOM(0);
		}
		
		void OnVerifyItems(object sender, System.EventArgs e)
		{
			CreateBOM(1);
		}
		
		void OnUploadToValbeno(object sender, System.EventArgs e)
		{
			CreateBOM(2);
		}
		
		void OnDocumentCheckin(object sender, System.EventArgs e)
		{
			CreateBOM(3);
		}
		
		// This subroutine handles sending the assembly to the BOM form
		public void CreateBOM(int nOperationMode)
		{
			// Check if BOM is open
			CADKit.BOM.BOMForm pBOMForm = pKitFrame.GetBOMForm(true);
			
			if (pBOMForm != null)
			{
				// Set source adapter
				pBOMForm.nSourceAdapter = 1;
				
				// Load BOM table
				pBOMForm.dtCurrentBOM.Rows.Clear();
				pBOMForm.dtCurrentBOM.Merge(dtCurrentAssembly);
				
				// Check if we should display level / parent
				pBOMForm.CheckForLevelParentDisplay();
				
				// Get Eligible Custom Field names
				ArrayList alFieldNames = new ArrayList();
				
				// Loop through custom field names adding to our array
				for (int i=0; i<20; i++)
				{
					if (lvFieldOptions.Items[3+i].SubItems[1].Text.Length > 0)
					{
						alFieldNames.Add(lvFieldOptions.Items[3+i].SubItems[1].Text);
					}
				}
				
				if (alFieldNames.Count > 0)
				{
					pBOMForm.SetCustomFields(ref alFieldNames);
				}
				
				
				if (nOperationMode == 1)
				{
					// Set our BOM Form Verify Rev flag
					pBOMForm.bVerifyRev = false;
					if (lvFieldOptions.Items[1].SubItems[1].Text.Length > 0)
					{
						pBOMForm.bVerifyRev = true;
					}
					
					// Run Verifier
					pBOMForm.RunVerifier();
				}
				
				if (nOperationMode == 2)
				{
					// Start the upload
					pBOMForm.StartUpload();
				}
				
				if (nOperationMode == 3)
				{
					// Start the document check-in
					pBOMForm.StartDocumentCheckIn(true);
				}
				
				// Focus
				pBOMForm.Activate();
			}
		}
		#endregion
		
		
		#region Form Designer generated code
		
		// This subroutine disposes the form
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		// This subroutine is needed for initialization
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SolidWorksForm));
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuRows = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
			this.lvFieldOptions = new System.Windows.Forms.ListView();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.tbsReload = new System.Windows.Forms.ToolStripButton();
			this.tbsOpenAsm = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tbsVerify = new System.Windows.Forms.ToolStripButton();
			this.tbsCreateBOM = new System.Windows.Forms.ToolStripButton();
			this.tbsUpload = new System.Windows.Forms.ToolStripButton();
			this.dgAssemblyItems = new System.Windows.Forms.DataGridView();
			this.dlConfig = new System.Windows.Forms.ComboBox();
			this.lblCurrAsm = new System.Windows.Forms.Label();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblBanner = new System.Windows.Forms.Label();
			this.tbsCheckin = new System.Windows.Forms.ToolStripButton();
			this.contextMenuRows.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAssemblyItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(170, 6);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Image = global::CADKit.Properties.Resources.open;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem2.Text = "Open Assembly";
			this.toolStripMenuItem2.Click += new System.EventHandler(this.btnLoadAssembly_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = global::CADKit.Properties.Resources.refresh;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem1.Text = "Reload Assembly";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.btnReloadAssembly_Click);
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
			this.contextMenuRows.Size = new System.Drawing.Size(174, 170);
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
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Image = global::CADKit.Properties.Resources.item;
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(173, 22);
			this.toolStripMenuItem6.Text = "Open Valbeno Item";
			this.toolStripMenuItem6.Click += new System.EventHandler(this.OnOpenValbenoItem_Menu);
			// 
			// lvFieldOptions
			// 
			this.lvFieldOptions.Location = new System.Drawing.Point(564, 66);
			this.lvFieldOptions.Name = "lvFieldOptions";
			this.lvFieldOptions.Size = new System.Drawing.Size(95, 83);
			this.lvFieldOptions.TabIndex = 5;
			this.lvFieldOptions.UseCompatibleStateImageBehavior = false;
			this.lvFieldOptions.View = System.Windows.Forms.View.Details;
			this.lvFieldOptions.Visible = false;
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
			this.toolStrip2.Location = new System.Drawing.Point(0, 63);
			this.toolStrip2.Name = "toolStrip2";
			this.toolStrip2.Size = new System.Drawing.Size(659, 25);
			this.toolStrip2.TabIndex = 4;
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
			// dgAssemblyItems
			// 
			this.dgAssemblyItems.AllowUserToAddRows = false;
			this.dgAssemblyItems.AllowUserToDeleteRows = false;
			this.dgAssemblyItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dgAssemblyItems.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.dgAssemblyItems.ColumnHeadersHeight = 25;
			this.dgAssemblyItems.Location = new System.Drawing.Point(0, 88);
			this.dgAssemblyItems.MultiSelect = false;
			this.dgAssemblyItems.Name = "dgAssemblyItems";
			this.dgAssemblyItems.ReadOnly = true;
			this.dgAssemblyItems.RowHeadersVisible = false;
			this.dgAssemblyItems.RowHeadersWidth = 25;
			this.dgAssemblyItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgAssemblyItems.Size = new System.Drawing.Size(659, 360);
			this.dgAssemblyItems.TabIndex = 6;
			this.dgAssemblyItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnGridMouseUp);
			this.dgAssemblyItems.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnColumnHeaderClick);
			// 
			// dlConfig
			// 
			this.dlConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dlConfig.FormattingEnabled = true;
			this.dlConfig.Location = new System.Drawing.Point(126, 35);
			this.dlConfig.Name = "dlConfig";
			this.dlConfig.Size = new System.Drawing.Size(316, 21);
			this.dlConfig.TabIndex = 3;
			this.dlConfig.SelectedIndexChanged += new System.EventHandler(this.OnConfigurationChanged);
			// 
			// lblCurrAsm
			// 
			this.lblCurrAsm.AutoSize = true;
			this.lblCurrAsm.BackColor = System.Drawing.Color.White;
			this.lblCurrAsm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCurrAsm.Location = new System.Drawing.Point(48, 19);
			this.lblCurrAsm.Name = "lblCurrAsm";
			this.lblCurrAsm.Size = new System.Drawing.Size(90, 13);
			this.lblCurrAsm.TabIndex = 1;
			this.lblCurrAsm.Text = "Current assembly:";
			// 
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.BackColor = System.Drawing.Color.White;
			this.lblStat2.Location = new System.Drawing.Point(48, 38);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(72, 13);
			this.lblStat2.TabIndex = 2;
			this.lblStat2.Text = "Configuration:";
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = global::CADKit.Properties.Resources.works32;
			this.pictureBox1.ImageLocation = "";
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(659, 63);
			this.pictureBox1.TabIndex = 9;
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
			this.lblBanner.Size = new System.Drawing.Size(119, 13);
			this.lblBanner.TabIndex = 0;
			this.lblBanner.Text = "SolidWorks Adapter";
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
			// SolidWorksForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(659, 447);
			this.Controls.Add(this.lblBanner);
			this.Controls.Add(this.lvFieldOptions);
			this.Controls.Add(this.toolStrip2);
			this.Controls.Add(this.dgAssemblyItems);
			this.Controls.Add(this.dlConfig);
			this.Controls.Add(this.lblCurrAsm);
			this.Controls.Add(this.lblStat2);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SolidWorksForm";
			this.Text = "SolidWorks Adapter";
			this.Resize += new System.EventHandler(this.OnFormResize);
			this.contextMenuRows.ResumeLayout(false);
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgAssemblyItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region Declaration Section
		// ********************************************************
		// Declaration Section
		// ********************************************************
		
		// This string location of current assembly
		public string strCurrentAssembly = "";
		private string strSortedColumn = "";
		
		// This datatable holds information about the contents of current assembly
		public System.Data.DataTable dtCurrentAssembly = new System.Data.DataTable();
		
		// This flag tracks if we connected to the SolidWorks application or not
		public bool bAppConnected = false;
		public SldWorks.SldWorks comApp = null;
		public SldWorks.ModelDoc2 comAsmDoc = null;
		
		// This flag tracks if the configuration list is being loaded
		public bool bIsLoading;
		
		// This integer holds the major version of the connected application
		public int nSWVersion;
		
		// Property settings
		public ArrayList alPartAttributeNames = new ArrayList();
		public ArrayList alPartAttributeValues = new ArrayList();
		
		// IgnoreSuppressed = Bool option
		public bool bIgnoreSuppressed = true;
		public bool bIgnoreHidden = false;
		public bool bIgnoreNotLoaded = false;
		
		// StopReadAtLevel = Bool option
		// StopReadLevel = Integer option
		public int nStopLevel = -1;
		
		// PartNumberMethod = Integer option for determining start or open method
		// PartNumberProperty = String option for determining which property value is the part number
		// PartNumberModelOptionMode = Integer option - set the capture mode
		// PartNumberModelFirstCharCount = Integer option - take first XX digits
		// PartNumberModelReadToChar = String option to read to a specific character
		public int nPartNumberMode = 0;
		public int nPartNumberModelMethod = 0;
		public int nReadModelChars = -1;
		public string strPartNumberModelCharOption = "";
		
		// RevisionProperty = String option
		// DescriptionProperty = String option
		// Individual Names of User Fields
		
		
		// Ignore Fields arraylists
		public ArrayList alIgnoreFieldNames = new ArrayList();
		public ArrayList alIgnoreFieldValues = new ArrayList();
		#endregion

	}
}
