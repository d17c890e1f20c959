/*
 * Connects to the PowerLogic COM application, starting it if none is running, and lets the user
 * search a parts database and push results into the active design in one of three modes picked in
 * dlOperation: add a part, update existing components, or count matches per component.
 * LoadSettings fills the search parameter table in paneSearchParams, which nearly every method
 * reads or rewrites. PrepareSQLPrefix turns that table into a SELECT/FROM/WHERE head, and
 * RunAddSearch extends it with one AND term per filled filter. CreateBOM copies each component's
 * attributes into the frame's BOM form to create, verify or upload a BOM.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace CADKit.PADS
{
    /// <summary>
    /// Class defines UI and provides core methods / mechanisms for PADSLogic adapter
    /// </summary>
    public partial class PADSForm : Form
    {
        /// <summary>
        /// Supplies settings, database access and helper lookups for every operation here, so it
        /// must be set before any pane or settings load runs.
        /// </summary>
        public CADKitFrame pKitFrame = null;							// Pointer to the CADKit framework
        /// <summary>
        /// Set only by ConnectToLogic or LaunchLogic once a COM object is obtained.
        /// ShowOperationMode runs a mode's action only when this is true and comApp is non-null.
        /// </summary>
        public bool bAppConnected = false;                              // Flag signifies if PADSLogic is running and connected
        /// <summary>
        /// Reset to null at the start of each connect attempt. Most methods here guard on comApp !=
        /// null and do nothing when it is null.
        /// </summary>
        public PowerLogic.Application comApp = null;                    // Main PADS Logic application
        /// <summary>
        /// Stays empty when no COM app is attached or there is no active document; in this class
        /// only GetCurrentDesign writes it.
        /// </summary>
        public string strCurrentDesign = "";                            // Path and Filename of current design
        /// <summary>
        /// Holds the query head built by PrepareSQLPrefix. RunAddSearch appends ' AND ...' terms to
        /// it, so it must end in a complete WHERE condition. It stays empty when the parameter
        /// table has no rows.
        /// </summary>
        private string strSQLSearchPrefix = "";                         // SQL prefix used for searches
        /// <summary>
        /// When false, PrepareSQLPrefix adds Rev.Expired=0 so that only current revisions match.
        /// </summary>
        public bool bSearchAllRevs = false;                             // Flag signifies that all revisions should be searched
        /// <summary>
        /// Any value above zero adds TOP n to the SELECT in PrepareSQLPrefix; zero or the default
        /// -1 leaves the result unlimited. Example: 50 gives 'SELECT DISTINCT TOP 50 EntryInfo.ID
        /// ...'.
        /// </summary>
        public int nMaxRecords = -1;                                    // Optional override to return less records for result speed
        /// <summary>
        /// Filled by LoadSettings from the row whose FieldType is 'symbol'. GetSelectedRowData
        /// indexes the result row by this name, so an empty or unknown alias makes that lookup
        /// throw, and the error is shown as a message.
        /// </summary>
        public string strSymbolField = "";                              // Name of the Symbol field alias from the search result table (datarow)
        /// <summary>
        /// Filled by LoadSettings from the row whose FieldType is 'part number'.
        /// </summary>
        public string strPNField = "";                                  // Name of the Part Number field alias from the search result table (datarow)
        /// <summary>
        /// Read by RunAddSearch. While this is true, a filter with no '*' or '%' and no leading '='
        /// is wrapped as '%value%' and matched with LIKE.
        /// </summary>
        public bool bAlwaysUseFilterAsWildcard = true;                  // Flag signifies that filters use wildcard ** around all filters
        public PADS.PADS_SearchResultsPane paneSearchResults = null;    // Search results pane
        public PADS.PADS_SearchParamPane paneSearchParams = null;       // Search paramaters pane
        /// <summary>
        /// The verify, BOM-ignore and disabled lists come in name/value pairs: entry i of a Fields
        /// list goes with entry i of the matching Values list, and IgnoreLoadingComponent walks
        /// both by the same index. LoadSettings refills all six through the frame.
        /// </summary>
        public ArrayList alIgnoreVerifyFields = new ArrayList();        // Special ignore verify field names
        public ArrayList alIgnoreVerifyValues = new ArrayList();        // Special ignore verify field values
        public ArrayList alIgnoreBOMFields = new ArrayList();           // Special ignore Upload field names
        public ArrayList alIgnoreBOMValues = new ArrayList();           // Special ignore Upload field values
        public ArrayList alDisabledBOMFields = new ArrayList();         // Special Disabled field names
        public ArrayList alDisabledBOMValues = new ArrayList();         // Special Disabled field values

        /// <summary>
		/// Default class constructor
		/// </summary>
		/// <param name="pRent"></param>
		public PADSForm(CADKitFrame pRent)
		{
            // Stored first because the panes, the settings loads and ReloadAll below all reach the
            // frame through this field.
            pKitFrame = pRent;

            // Must run before the panes are added, because splitMain and every other control are
            // created there.
            InitializeComponent();

            //Create pane for search results
            paneSearchResults = new PADS.PADS_SearchResultsPane(this);
            paneSearchParams = new PADS.PADS_SearchParamPane(this);
            paneSearchResults.Dock = DockStyle.Fill;
            paneSearchParams.Dock = DockStyle.Fill;

            // The results pane fills Panel1 and the parameter pane fills Panel2; both panes are
            // given this form when they are built.
            splitMain.Panel1.Controls.Add(paneSearchResults);
            splitMain.Panel2.Controls.Add(paneSearchParams);

            // Pane settings and the filter list load before ReloadAll, which clears and refills
            // dtSearchParams and therefore needs the parameter pane to exist.
            paneSearchParams.LoadSettings();
            paneSearchParams.LoadFilters("[No Filter]");
            paneSearchResults.LoadSettings();

            // The column order must match LoadVerifierComponents, which puts the status in the
            // item text and then adds symbol, refdes and decal as sub-items.
            // OnDoubleClickVerifyList reads the refdes back from sub-item 2.
            lvValidate.Columns.Add("Status");
            lvValidate.Columns.Add("Symbol");
            lvValidate.Columns.Add("Refdes");
            lvValidate.Columns.Add("Decal");
            lvValidate.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);


            // The combo starts with no selection, so this raises SelectedIndexChanged and runs
            // OnOperationModeChanged for add mode. bAppConnected is still false at this point, so
            // only the toolbar is laid out and no search runs.
            dlOperation.SelectedIndex = 0;
            // ReloadAll connects and, when fields are configured, shows the mode again.
            // ResizeWindow then fits the panels to the form, and RunFilterChanged applies whatever
            // dlFilter currently holds.
            ReloadAll();
            ResizeWindow();
            RunFilterChanged();
        }

        /// <summary>
        /// User is double clicking the header - reload parameters parameters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDoubleClickHeader(object sender, EventArgs e)
        {
            // Double-clicking the banner picture repeats the full settings load and connect
            // sequence.
            ReloadAll();
        }

        /// <summary>
        /// ReLoad all settings in the adapter
        /// </summary>
        public void ReloadAll()
        {
            // The field map loads with no named filter before connecting, so the parameter table
            // is ready when the mode runs its search.
            LoadSettings("");
            ConnectToLogic();
            if (bAppConnected)
            {
                GetCurrentDesign();
                // ShowNoFields leaves lnkShowOptions.Text empty only when at least one field
                // loaded, so the mode runs only when there is something to search on.
                if (lnkShowOptions.Text.Length < 1)
                {
                    OperationModeChanged();
                }
            }
        }

        /// <summary>
		/// Reset Sorting for all columns by selecting programmatic
		/// </summary>
		/// <param name="dGrid"></param>
		public void ResetSorting(DataGridView dGrid)
		{
			// Programmatic mode stops the grid from sorting itself on a header click and leaves
			// sorting to code.
			for (int i=0; i < dGrid.ColumnCount; i++)
			{
				dGrid.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
			}
		}

        /// <summary>
		/// Make sure PADS Logic is connected and running
		/// </summary>
		public void ConnectToLogic()
		{
			Cursor.Current = Cursors.WaitCursor;

			// Connection state is cleared before the attempt, so a failure never leaves an old COM
			// reference in place.
			bAppConnected = false;
			comApp = null;

			// 2. We at least have an application to try to connect to.  Now see if it's running.
			// if not we will start it below
			lblBanner.Text = "PADS Logic Adapter - Not connected to PADS Logic";
			try 
			{
				// See if we can connect to the currently running instance
				comApp = (PowerLogic.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("PowerLogic.Application");
				if (comApp != null)
				{
					comApp.Visible = true;
					bAppConnected = true;

					lblBanner.Text = "PADS Logic Adapter - Connected (Version: " + comApp.Version + ")";					
				}
                Cursor.Current = Cursors.Default;
			} catch {
				Cursor.Current = Cursors.Default;
                // Any failure here, and not only a missing instance, falls through to starting a
                // new instance.
                LaunchLogic();
            }
        }

        /// <summary>
		/// Launch the CAD application and attempt to connect to it
		/// </summary>
		public void LaunchLogic()
		{
			Cursor.Current = Cursors.WaitCursor;
			
			bAppConnected = false;
			comApp = null;

			lblBanner.Text = "PADS Logic Adapter - Not connected to PADS Logic";
			try 
			{
				// CreateObject starts a new instance by its ProgID. On failure the user is told to
				// start the application by hand, and bAppConnected stays false.
				comApp = (PowerLogic.Application)Microsoft.VisualBasic.Interaction.CreateObject("PowerLogic.Application");

				if (comApp != null)
				{
					comApp.Visible	 = true;
					bAppConnected	 = true;
					lblBanner.Text = "PADS Logic Adapter - Connected (Version: " + comApp.Version + ")";					
				}				
				Cursor.Current = Cursors.Default;
			}
			catch(Exception e)
			{
				Cursor.Current = Cursors.Default;
				bAppConnected	 = false;
				comApp = null;

				string s = "Could not connect to PADS Logic.\r\n";
				s += "Error: " + e.Message + "\r\n\r\n";
				s += "Try launching the application first.";
				MessageBox.Show(s, "Valbeno CADKit Error");
			}
		}

        /// <summary>
		/// Get current design
		/// </summary>
		public void GetCurrentDesign()
		{
			strCurrentDesign = "";
			if (comApp != null)
			{
				// This text remains when ActiveDocument is null or reading it throws; it is
				// replaced only when a document is found.
				lblCurrAsm.Text = "Current design: [Current document is not a schematic]";
				try
				{
					if (comApp.ActiveDocument != null)
					{
						PowerLogic.Document plDoc = comApp.ActiveDocument;
                        strCurrentDesign = plDoc.FullName;
						lblCurrAsm.Text = "Current design: " + strCurrentDesign;
					}
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message, "Valbeno CADKit");
				}
			}
		}

        /// <summary>
		/// User changed the operation mode
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnOperationModeChanged(object sender, EventArgs e)
		{
			// Filters are cleared before switching, so values typed in one mode do not carry into
			// the next mode's first search.
			ClearSearchParams();
			OperationModeChanged();
		}

        /// <summary>
		/// Responds to change in mode combo box
		/// </summary>
		public void OperationModeChanged()
		{
			ShowOperationMode(dlOperation.SelectedIndex);
		}

        /// <summary>
		/// Show the current operation mode
		/// </summary>
		/// <param name="nMode"></param>
		public void ShowOperationMode(int nMode)
		{						
			// Every mode-specific control is hidden first, and each mode block then shows only its
			// own controls, so switching never leaves another mode's buttons visible. The modes
			// follow the dlOperation items: 0 is add, 1 is update and 2 is validate.
			tsbAdd.Visible					= false;
			tsbRun_Add.Visible				= false;
			tsbClear.Visible				= false;
			tsbUpdateStat.Visible			= false;
			tsbUpdateList.Visible			= false;
			tsbLoadSelected.Visible			= false;
			tsbLoadAll.Visible				= false;
			toolStripSeparator2.Visible		= false;
			tsbUpdateLoaded.Visible			= false;
			tsbUpdateSelected.Visible		= false;
			tsbUpdateAllOfType.Visible		= false;
			toolStripSeparator3.Visible		= false;
			lvValidate.Visible				= false;
            // splitMain holds the search UI for modes 0 and 1; mode 2 replaces it with lvValidate.
            splitMain.Visible				= true;
            lblFilter.Visible               = false;
            dlFilter.Visible                = false;
            lnkDeleteFilter.Visible         = false;
			if (nMode == 0) // Add Part Mode
			{
				tsbAdd.Visible			= true;
				tsbRun_Add.Visible		= true;
				tsbClear.Visible		= true;
                lblFilter.Visible       = true;
                dlFilter.Visible        = true;
                FilterChanged();
            }
			if (nMode == 1) // Update Part Mode 
			{
				tsbUpdateStat.Visible			= true;
				tsbUpdateList.Visible			= true;
				tsbLoadSelected.Visible			= true;
				tsbLoadAll.Visible				= true;
				tsbRun_Add.Visible				= true;
				tsbClear.Visible				= true;
				toolStripSeparator2.Visible		= true;
				tsbUpdateLoaded.Visible			= true;
				tsbUpdateSelected.Visible		= true;
				tsbUpdateAllOfType.Visible		= true;
				toolStripSeparator3.Visible		= true;
                lblFilter.Visible               = true;
                dlFilter.Visible                = true;
                // Update mode always starts from the unfiltered field set.
                SelectFilter("[No Filter]");
                FilterChanged();
            }
			if (nMode == 2) // Validate Parts Mode
			{
				lvValidate.Visible				= true;
                splitMain.Visible				= false;
				tsbRun_Add.Visible				= true;
			}

			// If we are currently connected to a PADS Logic session, then run the mode that was selected
			if (bAppConnected && comApp != null)
			{
				// The new mode's action runs only with a live connection. Add searches with the
				// current filters, update loads the selected components on the active sheet
				// (falling back to all of them), and validate counts matches for every component.
				if (nMode == 0)
				{
					RunAddSearch(true);
				}
				if (nMode == 1)
				{
					LoadDesignComponents(-1);
				}
				if (nMode == 2)
				{
					LoadVerifierComponents();
				}
			}
		}

        /// <summary>
		/// Restore settings from permanent file
		/// </summary>
		public void LoadSettings(string strSelectedFilter)
		{
			Cursor.Current = Cursors.WaitCursor;

            // Rows are rebuilt from scratch on every load, and the symbol and part-number aliases
            // are reset, so a field removed from the settings does not linger.
            paneSearchParams.dtSearchParams.Rows.Clear();

            strSymbolField = "";
            strPNField = "";

            string strFieldType = "";
            DataRow drw;
            // strSelectedFilter is passed to the frame as given; ReloadAll passes an empty string.
            DataTable dtTemp = pKitFrame.GetPADSLogicToolkitFields(true, strSelectedFilter);
            foreach (DataRow dr in dtTemp.Rows)
            {                
                // Positions 0 to 5 are read back in this class by the names Field, Alias, Type,
                // Load, Apply and Value/Filter, so the table's column order has to match.
                // Value/Filter starts empty.
                drw = paneSearchParams.dtSearchParams.NewRow();
                drw[0] = pKitFrame.GetDataRowData(dr, "Field", "");
                drw[1] = pKitFrame.GetDataRowData(dr, "Alias", "");
                strFieldType = pKitFrame.GetDataRowData(dr, "FieldType", "");
                // FieldType is compared without regard to case. If several rows share a type, the
                // alias of the last one wins.
                if (strFieldType.ToLower() == "symbol")
                {
                    strSymbolField = pKitFrame.GetDataRowData(dr, "Alias", "");
                }
                if (strFieldType.ToLower() == "part number")
                {
                    strPNField = pKitFrame.GetDataRowData(dr, "Alias", "");
                }
                drw[2] = strFieldType;
                drw[3] = pKitFrame.GetDataRowData(dr, "LoadField", "");
                drw[4] = pKitFrame.GetDataRowData(dr, "ApplyField", "");
                drw[5] = "";
                paneSearchParams.dtSearchParams.Rows.Add(drw);
            }
            // Refills the six ignore and disabled lists in place through ref.
            pKitFrame.GetPADSLogicToolkitIgnoreFields(ref alIgnoreVerifyFields, ref alIgnoreVerifyValues, ref alIgnoreBOMFields, ref alIgnoreBOMValues, ref alDisabledBOMFields, ref alDisabledBOMValues);        
            
            paneSearchParams.dgSearchParams.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            // An empty field map disables the mode combo and the toolbar and shows the link to the
            // settings page.
            ShowNoFields(paneSearchParams.dtSearchParams.Rows.Count < 1, paneSearchParams.dtSearchParams.Rows.Count < 1 ? "No PADS fields specified" : "");
			Cursor.Current = Cursors.Default;
		}

     	/// <summary>
		/// Show / hide the show options if something is wrong label
		/// </summary>
		/// <param name="bShow"></param>
        /// <param name="strMessageText"></param>
        public void ShowNoFields(bool bShow, string strMessageText)
		{
			lnkShowOptions.Text		= strMessageText;
			lnkShowOptions.Visible	= bShow;
			dlOperation.Enabled		= !bShow;
			tsMain.Enabled			= !bShow;
			// Hiding works one way only: passing false re-enables the controls but leaves the
			// panels hidden until ShowOperationMode makes them visible again.
			if (bShow)
			{
                splitMain.Visible	= false;
				lvValidate.Visible	= false;
			}
		}

		/// <summary>
		/// User is requesting to define the search fields
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnShowOptions(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ShowOptions(1);
		}

     	/// <summary>
		/// Show preferences
		/// </summary>
		/// <param name="nPageIndex"></param>
		public void ShowOptions(int nPageIndex)
		{
			// nPageIndex is passed straight to the frame; OnShowOptions opens page 1.
			pKitFrame.ShowPreferences(nPageIndex);
		}

        /// <summary>
		/// Prepare the SQL search prefix using the params data set and user input
		/// </summary>
		public void PrepareSQLPrefix()
		{
			Cursor.Current = Cursors.WaitCursor;

			// The prefix stays empty when no fields are configured.
			strSQLSearchPrefix = "";
            if (paneSearchParams.dtSearchParams.Rows.Count > 0)
			{
                // Each flag records that some selected column needs a given table, so only the
                // joins that are referenced get added below.
                bool bIncludePartType   = false;
                bool bIncludeCategory   = false;
                bool bIncludeStatus     = false;
                bool bIncludeMetaData   = false;
                bool bIncludeAtts       = false;
                bool bIncludeVendor     = false;
                bool bIncludeVendorAttsOnly = false;
                bool bIncludeVendorAtts = false;
                bool bIncludeProject    = false;
                bool bIncludeBU         = false;
                string strField, strAlias;

                if (nMaxRecords > 0)
                {
                    strSQLSearchPrefix = "SELECT DISTINCT TOP " + nMaxRecords.ToString() + " EntryInfo.ID AS [ObjectID],";
                }
                else
                {
                    strSQLSearchPrefix = "SELECT DISTINCT EntryInfo.ID AS [ObjectID],";
                }
                // ObjectID and ObjectPN always lead the column list. RunAddSearch hides grid
                // columns 0 and 1, ResultsDoubleClick subtracts 2 from header column indexes, and
                // the open-item method reads ObjectID, all relying on this order.
                strSQLSearchPrefix += "EntryInfo.PartNumber AS [ObjectPN],";

                // Add all of the spcecified search columns and aliases
                foreach (DataRow dr in paneSearchParams.dtSearchParams.Rows)
                {
                    // The Field name is lower-cased before matching, so settings may use any case.
                    // Each alias becomes the result column name, and every column is written with
                    // a trailing comma that is trimmed after the loop.
                    strField = dr["Field"].ToString().ToLower();
                    strAlias = " AS [" + dr["Alias"].ToString() + "],";

                    if (strField == "part number")
                    {
                        strSQLSearchPrefix += "EntryInfo.PartNumber" + strAlias;
                    }
                    else if (strField == "description")
                    {
                        strSQLSearchPrefix += "EntryInfo.Description" + strAlias;
                    }
                    else if (strField == "type")
                    {
                        bIncludePartType = true;
                        strSQLSearchPrefix += "EntryType.Type" + strAlias;
                    }
                    else if (strField == "category")
                    {
                        bIncludeCategory = true;
                        strSQLSearchPrefix += "EntryCategory.Category" + strAlias;
                    }
                    else if (strField == "status")
                    {
                        bIncludeStatus = true;
                        strSQLSearchPrefix += "EntryStatus.Status" + strAlias;
                    }
                    else if (strField == "revision" || strField == "rev")
                    {
                        strSQLSearchPrefix += "Rev.Rev" + strAlias;
                    }
                    else if (strField == "rev effective from")
                    {
                        strSQLSearchPrefix += "Rev.EffectiveOn" + strAlias;
                    }
                    else if (strField == "rev effective to")
                    {
                        strSQLSearchPrefix += "Rev.EffectiveTo" + strAlias;
                    }
                    else if (strField == "request info: request date")
                    {
                        strSQLSearchPrefix += "EntryInfo.RaisedDate" + strAlias;
                    }
                    else if (strField == "request info: release date")
                    {
                        strSQLSearchPrefix += "EntryInfo.ReleaseDate" + strAlias;
                    }
                    else if (strField == "project")
                    {
                        strSQLSearchPrefix += "Projects.ProjectName" + strAlias;
                        bIncludeProject = true;
                    }
                    else if (strField == "business unit")
                    {
                        strSQLSearchPrefix += "BusinessUnits.Name" + strAlias;
                        bIncludeBU = true;
                    }
                    else if (strField == "document type")
                    {
                        strSQLSearchPrefix += "AttachmentType.Type" + strAlias;
                        bIncludeMetaData = true;
                    }
                    else if (strField == "document title")
                    {
                        strSQLSearchPrefix += "Attachment.Title" + strAlias;
                        bIncludeMetaData = true;
                    }
                    else if (strField == "document file path")
                    {
                        strSQLSearchPrefix += "Attachment.FileURL" + strAlias;
                        bIncludeMetaData = true;
                    }
                    else if (strField == "vendor name" || strField == "vendor")
                    {
                        strSQLSearchPrefix += "Vendor.Name" + strAlias;
                        bIncludeVendor = true;
                    }
                    else if (strField == "vendor part number")
                    {
                        strSQLSearchPrefix += "VendorEntry.PartNumber" + strAlias;
                        bIncludeVendor = true;
                    }
                    else if (strField == "vendor part note")
                    {
                        strSQLSearchPrefix += "VendorEntryItemMap.Notes" + strAlias;
                        bIncludeVendor = true;
                    }
                    else if (strField == "vendor part cost")
                    {
                        strSQLSearchPrefix += "VendorEntry.Cost" + strAlias;
                        bIncludeVendor = true;
                    }
                    else if (strField == "vendor notes")
                    {
                        strSQLSearchPrefix += "VendorEntry.Notes" + strAlias;
                        bIncludeVendor = true;
                    }
                    else if (strField.Contains("vendor part attribute:"))
                    {
                        strField = strField.Replace("vendor part attribute:", "");
                        strField = strField.Replace("vendor info:", "");
                        strField = strField.Trim();
                        strSQLSearchPrefix += "VendorPartParamValue.[" + strField + "]" + strAlias;
                        bIncludeVendorAttsOnly = true;
                        bIncludeVendor = true;
                    }
                    else if (strField.Contains("vendor attribute:"))
                    {
                        strField = strField.Replace("vendor attribute:", "");
                        strField = strField.Replace("vendor info:", "");
                        strField = strField.Trim();                        
                        // Unlike the other attribute forms, this name is not bracketed, so it has
                        // to be a plain column name of Vendor.
                        strSQLSearchPrefix += "Vendor." + strField + strAlias;
                        bIncludeVendor = true;
                    }
                    else
                    {
                        // Example: 'Attribute: Voltage' lower-cases to 'attribute: voltage' and
                        // becomes ParamValue.[voltage]; a plain name such as 'Package' becomes
                        // ParamValue.[package].
                        strField = strField.Replace("attribute:", "");
                        strField = strField.Trim();
                        strSQLSearchPrefix +=  "ParamValue.[" + strField + "]" + strAlias;
                        bIncludeAtts = true;
                     }                     
                }

                // Check for trailing comma
                strSQLSearchPrefix = strSQLSearchPrefix.Trim();
                // The loop always leaves exactly one trailing comma, because every column,
                // including ObjectPN, is written with one.
                if (strSQLSearchPrefix[strSQLSearchPrefix.Length - 1] == ',')
                {
                    strSQLSearchPrefix = strSQLSearchPrefix.Substring(0, strSQLSearchPrefix.Length - 1);
                }
                
                // Now add the join syntax
                strSQLSearchPrefix += " FROM EntryInfo ";
                // Rev is always joined because ParamValue, attachments, vendors, projects and
                // business units all join through Rev.ID. The other joins follow the flags.
                strSQLSearchPrefix += "INNER JOIN Rev ON EntryInfo.Rev = Rev.ID ";
                if (bIncludePartType)
                {
                    strSQLSearchPrefix += "INNER JOIN EntryType ON EntryInfo.EntryType = EntryType.ID ";
                }
                if (bIncludeCategory)
                {
                    strSQLSearchPrefix += "INNER JOIN EntryCategory ON EntryInfo.EntryCategory = EntryCategory.ID ";
                }                
                if (bIncludeStatus)
                {
                    strSQLSearchPrefix += "INNER JOIN EntryStatus ON EntryInfo.Status = EntryStatus.ID ";
                } 
                if (bIncludeAtts)
                {
                    // When any attribute column is selected, this INNER JOIN drops parts that have
                    // no parameter rows. The optional tables below use LEFT OUTER JOIN, so parts
                    // with missing rows in them are kept, and their Expired tests allow NULL.
                    strSQLSearchPrefix += "INNER JOIN ParamValue ON Rev.ID = ParamValue.RevID ";
                }
                if (bIncludeMetaData)
                {
                    strSQLSearchPrefix += "LEFT OUTER JOIN Attachment ON Rev.ID = Attachment.RevID ";
                    strSQLSearchPrefix += "LEFT OUTER JOIN AttachmentType ON Attachment.TypeID = AttachmentType.ID ";
                }
                if (bIncludeVendor)
                {
                    strSQLSearchPrefix += "LEFT OUTER JOIN VendorEntryItemMap ON Rev.ID = VendorEntryItemMap.RevID ";
                    strSQLSearchPrefix += "LEFT OUTER JOIN VendorEntry ON VendorEntryItemMap.VendorEntryID = VendorEntry.ID ";
                    strSQLSearchPrefix += "LEFT OUTER JOIN Vendor ON VendorEntry.VendorID = Vendor.ID ";
                    if (bIncludeVendorAttsOnly)
                    {
                        strSQLSearchPrefix += "LEFT OUTER JOIN VendorPartParamValue ON VendorEntry.ID = VendorPartParamValue.VendorEntryID ";
                    }
                }
                if (bIncludeProject)
                {
                    strSQLSearchPrefix += "LEFT OUTER JOIN EntryProject ON Rev.ID = EntryProject.RevID ";
                    strSQLSearchPrefix += "LEFT OUTER JOIN Projects ON EntryProject.ProjectID = Projects.ID ";
                }
                if (bIncludeBU)
                {
                    strSQLSearchPrefix += "LEFT OUTER JOIN EntryBusinessUnit ON Rev.ID = EntryBusinessUnit.RevID ";
                    strSQLSearchPrefix += "LEFT OUTER JOIN BusinessUnits ON EntryBusinessUnit.BusinessUnitID = BusinessUnits.ID ";
                }

                // Every condition is written with a trailing 'AND ', and the last one is cut off
                // after trimming.
                strSQLSearchPrefix += "WHERE EntryInfo.Expired=0 AND ";

                if (bIncludeAtts)
                {
                    strSQLSearchPrefix += "ParamValue.Expired=0 AND ";
                }
                if (bIncludeMetaData)
                {
                    strSQLSearchPrefix += "(Attachment.Expired IS NULL OR Attachment.Expired=0) AND ";
                }
                if (bIncludeVendor)
                {
                    strSQLSearchPrefix += "(VendorEntry.Expired IS NULL OR VendorEntry.Expired=0) AND (Vendor.Expired IS NULL OR Vendor.Expired=0) AND ";
                }
                if (bIncludeProject)
                {
                    strSQLSearchPrefix += "(EntryProject.Expired IS NULL OR EntryProject.Expired=0) AND ";
                }
                if (bIncludeBU)
                {
                    strSQLSearchPrefix += "(EntryBusinessUnit.Expired IS NULL OR EntryBusinessUnit.Expired=0) AND ";
                }
                if (bSearchAllRevs == false)
                {
                    strSQLSearchPrefix += "Rev.Expired=0 AND ";
                }

                // Format where clause in postfix as we do filter in postfix
                strSQLSearchPrefix = strSQLSearchPrefix.Trim();
                // Example: '... WHERE EntryInfo.Expired=0 AND Rev.Expired=0 AND ' trims to end in
                // 'AND', and dropping three characters leaves '... Rev.Expired=0 ', ready for
                // RunAddSearch to append ' AND ...' terms.
                strSQLSearchPrefix = strSQLSearchPrefix.Substring(0, strSQLSearchPrefix.Length-3);
            }
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Get the Valbeno name for a give CAD Search Paramater name
		/// </summary>
		/// <param name="strIntName"></param>
		/// <returns></returns>
		private string GetValbenoSearchFieldName(string strIntName)
		{
			// Maps a parameter's Field name to the column used in WHERE terms, using the same
			// branches as the SELECT mapping in PrepareSQLPrefix. Keep the two in step so that a
			// filter names the same column that was selected.
			string strFieldName = "[" + strIntName + "]";
			strIntName = strIntName.ToLower();

			if (strIntName == "part number")
			{
				strFieldName = "EntryInfo.PartNumber";
			}
			else if (strIntName == "description")
			{
				strFieldName = "EntryInfo.Description";
			}
			else if (strIntName == "type")
			{
				strFieldName = "EntryType.Type";
			}
			else if (strIntName == "category")
			{
				strFieldName = "EntryCategory.Category";
			}
			else if (strIntName == "status")
			{
				strFieldName = "EntryStatus.Status";
			}
			else if (strIntName == "revision" || strIntName == "rev")
			{
				strFieldName = "Rev.Rev";
			}
			else if (strIntName == "rev effective from")
			{
				strFieldName = "Rev.EffectiveOn";
			}
			else if (strIntName == "rev effective to")
			{
				strFieldName = "Rev.EffectiveTo";
			}
			else if (strIntName == "request info: request date")
			{
				strFieldName = "EntryInfo.RaisedDate";
			}
			else if (strIntName == "request info: release date")
			{
				strFieldName = "EntryInfo.ReleaseDate";
			}			
			else if (strIntName == "project")
			{
                strFieldName = "Projects.ProjectName";
			}
			else if (strIntName == "business unit")
			{
                strFieldName = "BusinessUnits.Name";
			}
			else if (strIntName == "document type")
			{
				strFieldName = "AttachmentType.Type" ;
			}
			else if (strIntName == "document title")
			{
				strFieldName = "Attachment.Title" ;
			}
			else if (strIntName == "document file path")
			{
				strFieldName = "Attachment.FileURL";
			}
			else if (strIntName == "document vault")
			{
				strFieldName = "DocVault.VaultName";
			}
			else if (strIntName == "vendor name" || strIntName == "vendor")
			{
				strFieldName = "Vendor.Name";
			}
			else if (strIntName == "vendor part number")
			{
				strFieldName = "VendorEntry.PartNumber";
			}
			else if (strIntName == "vendor part note")
			{
                strFieldName = "VendorEntryItemMap.Notes";
			}
			else if (strIntName == "vendor part cost")
			{
				strFieldName = "VendorEntry.Cost";
			}
			else if (strIntName == "vendor notes")
			{
                strFieldName = "VendorEntry.Notes";
			}
			else if (strIntName.Contains("vendor part attribute:"))
			{
				strIntName = strIntName.Replace("vendor part attribute:", "");
                strIntName = strIntName.Replace("vendor info:", "");
				strIntName = strIntName.Trim();
				strFieldName = "VendorPartParamValue.[" + strIntName + "]";
			}
            else if (strIntName.Contains("vendor attribute:"))
            {
                strIntName = strIntName.Replace("vendor attribute:", "");
                strIntName = strIntName.Replace("vendor info:", "");
                strIntName = strIntName.Trim();
                strFieldName = "Vendor." + strIntName ;
            }
			else
			{
				strIntName = strIntName.Replace("attribute:", "");
				strIntName = strIntName.Trim();
				strFieldName = "ParamValue.[" + strIntName + "]";
			}
			return strFieldName;
		}

		/// <summary>
		/// User ended editing in the search grid, so re-run the search
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnEndEditParamGrid(object sender, DataGridViewCellEventArgs e)
		{
			// Only the two search modes re-run here; in validate mode the grid is hidden.
			if (dlOperation.SelectedIndex == 0 || dlOperation.SelectedIndex == 1)
			{
				RunAddSearch(true);
			}
		}

		/// <summary>
		/// User pressed the clear button
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnClear_Button(object sender, EventArgs e)
		{
			ClearSearchParams();
			if (dlOperation.SelectedIndex == 0 || dlOperation.SelectedIndex == 1)
			{
				RunAddSearch(true);
			}
		}

		/// <summary>
		/// Clear the search params
		/// </summary>
		public void ClearSearchParams()
		{
            // Only the Value/Filter column is emptied; the field map itself stays.
            foreach (DataRow dr in paneSearchParams.dtSearchParams.Rows)
            {
                dr["Value/Filter"] = "";
            }
		}
		
		/// <summary>
		/// User pressed the run button, see what operational mode we are 
		/// then run the search
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnRun_Add(object sender, EventArgs e)
		{
			// The Run button serves every mode: in validate mode it re-counts all components, and
			// otherwise it re-runs the search.
			if (dlOperation.SelectedIndex == 2)
			{
				LoadVerifierComponents();
			}
			else
			{
				RunAddSearch(true);
			}
		}

		/// <summary>
		/// Run the Valbeno database search - return # of records found
		/// </summary>
        public int RunAddSearch(bool bApplyDataSet)
		{
			// Returns the row count of the query, 0 when nothing matches. With bApplyDataSet false
			// the grid is left as it is and only the count is used, as LoadVerifierComponents
			// does.
			int nRecordCount = 0;
			Cursor.Current	= Cursors.WaitCursor;

			// Start off using the SQL prefix and add in the parameters specified by the user
			string strSQL = strSQLSearchPrefix;

            string strSearchValue;
            foreach (DataRow dr in paneSearchParams.dtSearchParams.Rows)
            {
				// Filter syntax: '*' becomes the SQL wildcard '%', a leading '=' forces an exact
				// match, and otherwise a value containing a wildcard uses LIKE. Examples with
				// bAlwaysUseFilterAsWildcard true: '10k' gives LIKE '%10k%', 'R*' gives LIKE 'R%',
				// and '=10k' gives = '10k'.
				strSearchValue	= dr["Value/Filter"].ToString() ;
				// Empty filters add no term, so a cleared parameter table searches with the prefix
				// alone.
				if (strSearchValue.Length > 0)
				{
					strSearchValue	= strSearchValue.Replace("*", "%");
					if (strSearchValue[0] == '=')
					{
						strSearchValue = strSearchValue.Substring(1);
						// Each term maps the raw Field name through GetValbenoSearchFieldName and
						// passes the value through the frame's PrepareString before quoting it.
						strSQL += " AND " + GetValbenoSearchFieldName(dr["Field"].ToString()) + " = '" + pKitFrame.PrepareString(strSearchValue, 1024, 1) + "'";
					}
					else
					{
						// With the flag false, a value such as '10k' skips the wrapping and takes
						// the equality branch below.
						if (strSearchValue.Contains("%") == false && bAlwaysUseFilterAsWildcard) 
						{
							strSearchValue = "%" + strSearchValue + "%";
						}
						if (strSearchValue.Contains("%") == true) // Search for like
						{					
							strSQL += " AND " + GetValbenoSearchFieldName(dr["Field"].ToString()) + " like '" + pKitFrame.PrepareString(strSearchValue, 1024, 1) + "'";
						}
						else 
						{
							strSQL += " AND " + GetValbenoSearchFieldName(dr["Field"].ToString()) + " = '" + pKitFrame.PrepareString(strSearchValue, 1024, 1) + "'";
						}
					}
				}
			}
		

			if (bApplyDataSet)
			{
                PADS_SearchResultsPane paneTemp = (PADS_SearchResultsPane)paneSearchResults;

                paneTemp.dgSearchResults.DataSource	= null;			
				paneTemp.dtSearchResults	= new DataTable();
                paneTemp.dtSearchResults	= pKitFrame.GetDataTable(strSQL);
				nRecordCount				= paneTemp.dtSearchResults.Rows.Count;
                paneTemp.dgSearchResults.DataSource = paneTemp.dtSearchResults;

                // Hide SQL Guid ObjectId field
                if (paneTemp.dgSearchResults.Columns.Count > 0)
                {
                    // Columns 0 and 1 are ObjectID and ObjectPN from the fixed start of the
                    // prefix. They stay in the table for lookups but are hidden in the grid.
                    paneTemp.dgSearchResults.Columns[0].Visible = false;
                    paneTemp.dgSearchResults.Columns[1].Visible = false;
                    paneTemp.dgSearchResults.AutoResizeColumns();
                }
			}
			else
			{
				// Just get the record count
				DataTable dtTemp		= pKitFrame.GetDataTable(strSQL);				
				nRecordCount			= dtTemp.Rows.Count;
			}

			Cursor.Current = Cursors.Default;
			return nRecordCount;
		}

		/// <summary>
		/// User pressed the add button, add selected part to the design
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnAddPart(object sender, EventArgs e)
		{			
			AddSelectedPart();
		}

        /// <summary>
        /// Results grid was double-clicked
        /// </summary>
        /// <param name="nColIndex"></param>
        /// <param name="nRowIndex"></param>
        public void ResultsDoubleClick(int nColIndex, int nRowIndex)
        {
            // Is it the header?  Then allow to modify the data value
            // by searching for the distinct value
            if (nRowIndex == -1)
            {
                string strFilterName = "";
                string strFilterValue = "";
                // Row -1 is the header. The column index is shifted by 2 past the hidden ObjectID
                // and ObjectPN columns so that it counts from the first configured field. Example:
                // a double-click on grid column 4 addresses field 2.
                paneSearchParams.GetSearchFieldAndFilterValue(nColIndex-2, ref strFilterName, ref strFilterValue);
                CommonDlgs.InputFormText frm = new CommonDlgs.InputFormText("Specify Filter Value", "Filter: " + strFilterName + " on value: ", strFilterValue, true, false);
                // The filter value is written only when the dialog returns OK.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    paneSearchParams.SetSearchFieldFilterValue(strFilterName, frm.strNewValue);
                }
            }
            else // Else, its a in the body, so run the default as well as remove the params from the search
            {
                // A double-click in the body runs the mode's default action: adding the row in
                // mode 0, or updating the loaded component in mode 1.
                if (dlOperation.SelectedIndex == 0)
                {
                    AddSelectedPart();
                }
                if (dlOperation.SelectedIndex == 1)
                {
                    UpdateComponents(0);
                }
            }
        }

		/// <summary>
		/// Add selected part to current document
		/// </summary>
		public void AddSelectedPart()
		{
			string strSymbolName    = "";
			string strDecal         = "";
			string strPartType      = "";
			ArrayList alAttributeNames  = new ArrayList();
			ArrayList alAttributeValues = new ArrayList();

			// Get row data for selected data row
			string strRetErr = GetSelectedRowData(ref strSymbolName, ref strDecal, ref strPartType, ref alAttributeNames, ref alAttributeValues) ;
			// GetSelectedRowData has already shown any error, so a non-empty result simply stops
			// here.
			if (strRetErr.Length < 1)
			{
				AddPartToLogic(strSymbolName, strDecal, strPartType, ref alAttributeNames, ref alAttributeValues);
			}
		}

		/// <summary>
		/// Get selected symbol name and decal from the search results
		/// </summary>
		/// <param name="strSymbolName"></param>
		/// <param name="strDecal"></param>
		/// <returns></returns>
		public string GetSelectedRowData(ref string strSymbolName, ref string strDecal, ref string strPartType, ref ArrayList alAttributeNames, ref ArrayList alAttributeValues)
		{
			// Outputs are reset first, so callers see empty values and empty lists whenever an
			// error is returned.
			strSymbolName = "";
			strDecal = "";
			strPartType = "";
			alAttributeNames.Clear();
			alAttributeValues.Clear();
			string strRetErr = "";

            PADS_SearchResultsPane paneTemp = (PADS_SearchResultsPane)paneSearchResults;

            // Only the first selected row is used. An empty return string means success.
            if (paneTemp.dgSearchResults.SelectedRows.Count < 1)
			{
				strRetErr = "No row selected";
			}
			else			
			{
				try
				{
                    DataGridViewRow row = paneTemp.dgSearchResults.SelectedRows[0];
                    DataRowView drV = (DataRowView)row.DataBoundItem;
                    DataRow drw = drV.Row;

                    if (drw != null)
                    {
						// A row with an empty symbol is refused before any field is copied.
						string strTemp	= drw[strSymbolField].ToString();
						if (strTemp.Length < 1)
						{
							strRetErr = "Symbol is not specified";
						}
						else
						{
							GetRowSymbolData(drw, ref strSymbolName, ref strDecal, ref strPartType, ref alAttributeNames, ref alAttributeValues);
						}
					}
				}
				catch (Exception e)
				{
					// Exceptions, such as a missing symbol column, become the returned error text.
					strRetErr = e.Message;
				}
			}

			if (strRetErr.Length > 0)
			{
				MessageBox.Show(strRetErr, "CADKit Error");
			}

			return strRetErr;
		}

        /// <summary>
        /// This method shortens the code for grabbing the data row symbol data fields
        /// </summary>
        public void GetRowSymbolData(DataRow dr, ref string strSymbolName, ref string strDecal, ref string strPartType, ref ArrayList alAttributeNames, ref ArrayList alAttributeValues)
        {
            string strFieldType = "";
            // Each parameter row's Type decides where the result value goes: symbol, decal and
            // part type fill the single outputs, and any other type becomes an attribute. The
            // value is always read from the result column named by that row's Alias.
            foreach (DataRow drTemp in paneSearchParams.dtSearchParams.Rows)
            {
                strFieldType = drTemp["Type"].ToString().ToLower();
                if (strFieldType == "symbol")
                {
                    strSymbolName = dr[drTemp["Alias"].ToString()].ToString();
                }
                else if (strFieldType == "decal")
                {
                    strDecal = dr[drTemp["Alias"].ToString()].ToString();
                }
                else if (strFieldType == "part type")
                {
                    strPartType = dr[drTemp["Alias"].ToString()].ToString();
                }                
                else
                {
                    // Apply is lower-cased, and 'no' and 'false' are turned into '0', so only
                    // those spellings or '0' exclude a field; an empty Apply still counts as yes.
                    // Example: 'No' becomes '0' and is skipped, while 'Yes' stays 'yes' and is
                    // applied.
                    strFieldType = drTemp["Apply"].ToString().ToLower();
                    strFieldType = strFieldType.Replace("no", "0").Replace("false", "0");
                    if (strFieldType != "0")
                    {
                        strFieldType = dr[drTemp["Alias"].ToString()].ToString();
                        // Empty values are skipped so the part gets no blank attributes, and the
                        // two lists grow in step.
                        if (strFieldType.Length > 0)
                        {
                            alAttributeNames.Add(drTemp["Alias"].ToString());
                            alAttributeValues.Add(strFieldType);
                        }
                    }
                }
            }
        }
        
        /// <summary>
		/// Add the specified part to the PADS Logic design
		/// </summary>
		/// <param name="strSymbolName"></param>
		/// <param name="strDecal"></param>
		/// <param name="alAttributeNames"></param>
		/// <param name="alAttributeValues"></param>
        public void AddPartToLogic(string strSymbolName, string strDecal, string strPartType, ref ArrayList alAttributeNames, ref ArrayList alAttributeValues)
		{
			try
			{
				// Nothing happens without a COM app, and COM errors are shown as a message rather
				// than thrown to the caller.
				if (comApp != null)
				{
                    // Deselect all parts before adding new part.
                    SelectRefdes("");

                    PowerLogic.Document plDoc = comApp.ActiveDocument;
					PowerLogic.Sheet plSheet = plDoc.ActiveSheet;
					// The gate is placed only on the active sheet of the active document.
					if (plSheet != null)
					{
                        PowerLogic.Gate plGate = plSheet.AddGate(strSymbolName, "", -1, -2147483648.0, -2147483648.0, PowerLogic.PlogUnit.plogUnitCurrent);

                        PowerLogic.Component plComp = plGate.Component ;				
						PowerLogic.Attributes plAttributes = plComp.Attributes;
						// Names and values are paired by index, so both lists must have the same
						// length.
						for (int i=0; i<alAttributeNames.Count; i++)
						{
							plAttributes.Add(alAttributeNames[i].ToString(), alAttributeValues[i].ToString());
						}
						// An empty decal leaves whatever decal the new component got when it was
						// added.
						if (strDecal.Length > 0)
						{
							plComp.PCBDecal = strDecal;
						}

                        // Because every component was deselected first, the new gate is the only
                        // selection when ProcessCommand runs.
                        plGate.selected = true;
                        comApp.ProcessCommand(561);                        
                    }
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "CADKit Error");
			}
		}

        /// <summary>
        /// Select Refdes / Component Instance by name
        /// </summary>
        public void SelectRefdes(string strRefdes)
        {
            // Matching ignores case. Every component is deselected, and any whose Name equals
            // strRefdes is reselected in the same pass, so an empty string only clears the
            // selection.
            strRefdes = strRefdes.ToLower();            
			try
			{
				if (comApp != null)
				{
					PowerLogic.Document plDoc = comApp.ActiveDocument;
					if (plDoc != null)
					{
                        // Deselect Everything
                        PowerLogic.objects objTop = plDoc.Components;
                        foreach (PowerLogic.Component comp in objTop)
                        {
                            comp.selected = false;
                            if (strRefdes.Length > 0 && comp.Name.ToLower() == strRefdes)
                            {
                                comp.selected = true;
                            }
                        }
                    }
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message, "CADKit Error");
			}
		}


         /// <summary>
		/// Initiate loading all of the components listed in the current design
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoadSelectedComponents(object sender, EventArgs e)
		{
			LoadDesignComponents(0) ;
		}

		/// <summary>
		/// Initiate loading all of the components listed in the current design
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoadAllComponents(object sender, EventArgs e)
		{
			LoadDesignComponents(1) ;
		}

		/// <summary>
		/// Load components from the current design
		/// </summary>
		/// <param name="nLoadMode"></param>
		public void LoadDesignComponents(int nLoadMode)
		{
			// nLoadMode 0 loads the selected components on the active sheet, 1 loads every
			// component in the document, and -1 works like 0 but falls back to 1 when none are
			// selected.
			Cursor.Current	= Cursors.WaitCursor;

			// The list is cleared even when no application is attached.
			tsbUpdateList.Items.Clear();
			if (comApp != null)
			{
				try
				{
					PowerLogic.objects objTop		= null;
					PowerLogic.Document plDoc		= comApp.ActiveDocument;
					if (plDoc != null)
					{
						if (nLoadMode == 0 || nLoadMode == -1)
						{
							PowerLogic.Sheet plSheet	= plDoc.ActiveSheet;
							objTop = plSheet.Components;
						}
						if (nLoadMode == 1)
						{
							objTop   = plDoc.Components;
						}

						if (objTop != null && objTop.Count > 0)
						{
							foreach (PowerLogic.Component comp in objTop)
							{
								if (nLoadMode == 1 || comp.selected == true)
								{
                                    // Items take the form 'refdes; part type'.
                                    // SelectUpdateComponent and UpdateComponents split this back
                                    // on ';', so the format must stay in step with them.
                                    tsbUpdateList.Items.Add(comp.Name + "; " + comp.get_PartType(true, true));
                                }
							}
						}
					}
				}
				catch (Exception e)
				{
					Cursor.Current = Cursors.Default;
					MessageBox.Show(e.Message, "CADKit Error");
				}
			}
			Cursor.Current	= Cursors.Default;

			// Example: opening update mode with nothing selected leaves the list empty under -1,
			// so the whole document is loaded instead. The recursive call passes 1, so it cannot
			// recurse again.
			if (nLoadMode == -1 && tsbUpdateList.Items.Count < 1)
			{
				LoadDesignComponents(1) ;
			}
			else if (tsbUpdateList.Items.Count > 0)
			{			
				// Setting index 0 after the clear changes the selection and raises
				// SelectedIndexChanged. That calls SelectUpdateComponent, which loads this
				// component's attributes and runs the search.
				tsbUpdateList.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Determines if this component is in the special ignore component list
        /// Use this method if you intend to look up a component by name, rather than have it passed in
        /// As this method will need to query the attributes everytime it is called        
        /// </summary>
        /// <param name="plComp"></param>
        /// <param name="nMode">0 - Verify Ignore, 1 - BOM Upload Ignore</param>
        /// <returns></returns>
        public bool IgnoreLoadingComponent(PowerLogic.Component plComp, int nMode)
        {
            // nMode 0 checks the verify ignore pairs and 1 the BOM ignore pairs; any other value
            // returns false. Attributes are read from COM only when the chosen list has entries.
            bool bIgnore = false;
            ArrayList alAttNames = new ArrayList();
            ArrayList alAttValues = new ArrayList();
            if (nMode == 0 && alIgnoreVerifyFields.Count > 0)
            {
                GetComponentAttributes(plComp, ref alAttNames, ref alAttValues);
                for (int i = 0; i < alIgnoreVerifyFields.Count; i++)
                {
                    // The frame's lookup returns an index above -1 on a match, and the first match
                    // ends the loop by pushing i to the count. The values list is read at the same
                    // index, so it must be at least as long as the fields list.
                    if (pKitFrame.FindInStringArrayList2(alIgnoreVerifyFields[i].ToString(), ref alAttNames, alIgnoreVerifyValues[i].ToString(), ref alAttValues) > -1)
                    {
                        bIgnore = true;
                        i = alIgnoreVerifyFields.Count;
                    }
                }
            }

            if (nMode == 1 && alIgnoreBOMFields.Count > 0)
            {
                GetComponentAttributes(plComp, ref alAttNames, ref alAttValues);
                for (int i = 0; i < alIgnoreBOMFields.Count; i++)
                {
                    // Same test as above, using the BOM ignore pairs.
                    if (pKitFrame.FindInStringArrayList2(alIgnoreBOMFields[i].ToString(), ref alAttNames, alIgnoreBOMValues[i].ToString(), ref alAttValues) > -1)
                    {
                        bIgnore = true;
                        i = alIgnoreBOMFields.Count;
                    }
                }
            }

            return bIgnore;
        }

        /// <summary>
        /// Determines if this component is in the special ignore component list by checking arraylist in params
        /// This method is optimized to not execute redundant component attribute lookups
        /// </summary>        
        /// <returns></returns>
        public bool IgnoreLoadingComponent(int nMode, ref ArrayList alCompAttNames, ref ArrayList alCompAttValues, ref string strSpecial)
        {
            // Performs the same test as the other overload, but on attribute lists the caller has
            // already read, so CreateBOM fetches each component's attributes only once. strSpecial
            // is reset on every call.
            bool bIgnore = false;
            strSpecial = "" ;

            if (nMode == 0 && alIgnoreVerifyFields.Count > 0)
            {
                for (int i = 0; i < alIgnoreVerifyFields.Count; i++)
                {
                    if (pKitFrame.FindInStringArrayList2(alIgnoreVerifyFields[i].ToString(), ref alCompAttNames, alIgnoreVerifyValues[i].ToString(), ref alCompAttValues) > -1)
                    {
                        bIgnore = true;
                        i = alIgnoreVerifyFields.Count;
                    }
                }
            }

            if (nMode == 1 && alIgnoreBOMFields.Count > 0)
            {
                for (int i = 0; i < alIgnoreBOMFields.Count; i++)
                {
                    if (pKitFrame.FindInStringArrayList2(alIgnoreBOMFields[i].ToString(), ref alCompAttNames, alIgnoreBOMValues[i].ToString(), ref alCompAttValues) > -1)
                    {
                        bIgnore = true;
                        i = alIgnoreBOMFields.Count;
                    }
                }
             }

             // A component already ignored is not checked against the disabled list. A disabled
             // component is kept but marked 'Disabled', and the return value stays false.
             if (nMode == 1 && alDisabledBOMFields.Count > 0 && bIgnore == false)
             {
                 for (int i = 0; i < alDisabledBOMFields.Count; i++)
                 {
                     if (pKitFrame.FindInStringArrayList2(alDisabledBOMFields[i].ToString(), ref alCompAttNames, alDisabledBOMValues[i].ToString(), ref alCompAttValues) > -1)
                     {
                         strSpecial = "Disabled";
                         i = alDisabledBOMFields.Count;
                     }
                 }
             }

            return bIgnore;
        }

        /// <summary>
		/// Update Selected component
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateComponentSelected(object sender, EventArgs e)
		{
			SelectUpdateComponent(true, true);
		}

		/// <summary>
		/// select the specified Update Component, load its attributes as params and run
		/// </summary>
		/// <param name="bLoadAttributes"></param>
		/// <param name="bRunSearch"></param>
        public void SelectUpdateComponent(bool bLoadAttributes, bool bRunSearch)
		{
			Cursor.Current	= Cursors.WaitCursor;

			// Filters are cleared even when no item is selected or no COM app is attached.
			ClearSearchParams();
			if (comApp != null)
			{
				try
				{
					int nItemIndex = tsbUpdateList.SelectedIndex;
					if (nItemIndex > -1)
					{
						string strSelItem		= tsbUpdateList.Items[nItemIndex].ToString();
						// Parses the 'refdes; part type' item written by LoadDesignComponents;
						// only the refdes is used to find the component.
						ArrayList alParts		= pKitFrame.ExpandDelimitedString(strSelItem, ";", true);
						string strRefdes		= alParts[0].ToString() ;
                        string strPartType      = alParts[1].ToString();
                    
						PowerLogic.Document plDoc = comApp.ActiveDocument;
						if (plDoc != null)
						{
							PowerLogic.objects objTop		= plDoc.Components;
							foreach (PowerLogic.Component comp in objTop)
							{
								// The match ignores case. The matching component becomes selected,
								// and every other component is deselected in the same pass.
								if (comp.Name.ToLower() == strRefdes.ToLower())
								{
									comp.selected = true;
									// Attributes are copied into the filters before the search, so
									// the search reflects this component.
									if (bLoadAttributes)
									{
										LoadComponentAttributesAsParams(comp);
									}
									if (bRunSearch)
									{
										RunAddSearch(true);
									}
								}
								else 
								{
									comp.selected = false;
								}
							}
						}
					}
				}
				catch (Exception e)
				{					
					Cursor.Current = Cursors.Default;
					MessageBox.Show(e.Message, "CADKit Error");
				}
			}
			Cursor.Current	= Cursors.Default;
			return;
		}

		/// <summary>
		/// Load a components attributes as an improper search
		/// </summary>
		/// <param name="plComp"></param>
        public void LoadComponentAttributesAsParams(PowerLogic.Component plComp)
		{
			Cursor.Current	= Cursors.WaitCursor;

			// Clears all filters, then fills Value/Filter for each row whose Load is not 'no',
			// 'false' or '0' (the same normalisation used for Apply). Rows with Load off stay
			// empty and add no search term.
			ClearSearchParams();

			try
			{
                ArrayList alAttNames    = new ArrayList();
                ArrayList alAttValues   = new ArrayList();
                GetComponentAttributes(plComp, ref alAttNames, ref alAttValues);                

                string strLoad = "";
                string strType = "";
                string strAlias = "";
                string strAttValue = "";
                int nIndex = 0;
                foreach (DataRow drTemp in paneSearchParams.dtSearchParams.Rows)
                {
                    strLoad = drTemp["Load"].ToString().ToLower();
                    strLoad = strLoad.Replace("no", "0").Replace("false", "0");
                    if (strLoad != "0")
                    {
                        strType = drTemp["Type"].ToString().ToLower();
                        strAlias = drTemp["Alias"].ToString();

                        // Symbol and part type both take the component's part type, and decal
                        // takes PCBDecal. Any other row takes the attribute whose name equals the
                        // row's Alias, or an empty value when there is none.
                        if (strType == "symbol")
                        {
                            drTemp["Value/Filter"] = plComp.get_PartType(true, true);
                        }
                        else if (strType == "decal")
                        {
                            drTemp["Value/Filter"] = plComp.PCBDecal;
                        }
                        else if (strType == "part type")
                        {
                            drTemp["Value/Filter"] = plComp.get_PartType(true, true);
                        }
                        else
                        {
                            strAttValue = "" ;
                            nIndex = pKitFrame.FindInStringArrayList(strAlias, ref alAttNames);
                            if (nIndex > -1)
                            {
                                strAttValue = alAttValues[nIndex].ToString();
                            }
                            // Values are written without a leading '=', so RunAddSearch treats
                            // them as partial matches while bAlwaysUseFilterAsWildcard is set. For
                            // example, an attribute value '10k' searches LIKE '%10k%'.
                            drTemp["Value/Filter"] = strAttValue;
                        }
                    }
                }
			}
			catch (Exception e)
			{				
				Cursor.Current = Cursors.Default;
				MessageBox.Show(e.Message, "CADKit Error");
			}
			Cursor.Current	= Cursors.Default;
			return;
		}

		/// <summary>
		/// Retrieve the value of the specified attribute
		/// </summary>
		/// <param name="plComp"></param>
		/// <param name="strAttributeName"></param>
		/// <returns></returns>
		public string GetComponentAttributeValue(PowerLogic.Component plComp, string strAttributeName)
		{
			string strVal = "";

			PowerLogic.Attributes plAttributes = plComp.Attributes;
			if (plAttributes.Count > 0)
			{
				foreach (PowerLogic.Attribute att in plAttributes)
				{
					// The comparison ignores case and the loop does not stop early, so with
					// duplicate names the last match wins; no match returns an empty string.
					if (att.Name.ToLower() == strAttributeName.ToLower())
					{
						strVal = Convert.ToString(att.Value);
					}
				}
			}

			return strVal;
		}

		/// <summary>
		/// Get the collection of attributes for a PADS Logic Component - Parallel arraylist
		/// </summary>
		/// <param name="plComp"></param>
		/// <param name="alAttNames"></param>
		/// <param name="alAttValues"></param>
        public void GetComponentAttributes(PowerLogic.Component plComp, ref ArrayList alAttNames, ref ArrayList alAttValues)
		{
            // Both lists are cleared and filled in step, one entry per attribute with its value
            // converted to a string, so index i of the names pairs with index i of the values.
            alAttNames.Clear();
            alAttValues.Clear();
			PowerLogic.Attributes plAttributes = plComp.Attributes;
			if (plAttributes.Count > 0)
			{
				foreach (PowerLogic.Attribute att in plAttributes)
				{
					alAttNames.Add(att.Name);
					alAttValues.Add(Convert.ToString(att.Value));
				}
			}

			return;
		}

		/// <summary>
		/// Update Loaded has been pressed - passthrough
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateLoaded_Button(object sender, EventArgs e)
		{
			UpdateComponents(0);
		}

		/// <summary>
		/// Update Selected has been pressed - passthrough
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateSelected_Button(object sender, EventArgs e)
		{
			UpdateComponents(1);
		}

		/// <summary>
		/// Update All has bee nsepecified - passthrough
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnUpdateAllType_Button(object sender, EventArgs e)
		{
			UpdateComponents(2);
		}
        
        /// <summary>
		/// Update ui selected 
		/// </summary>
		/// <param name="nUpdateMode"></param>
        public void UpdateComponents(int nUpdateMode)
        {
            // nUpdateMode 0 updates the component loaded in tsbUpdateList, 1 updates every
            // component selected in the document, and 2 updates every component whose part type
            // equals the loaded item's part type.
            string strPartType = "";
            string strDecal = "";
            string strPartSym = "";
            ArrayList alAttributeNames = new ArrayList();
            ArrayList alAttributeValues = new ArrayList();

            // Get row data for selected data row
            string strRetErr = GetSelectedRowData(ref strPartType, ref strDecal, ref strPartSym, ref alAttributeNames, ref alAttributeValues);
            if (strRetErr.Length < 1)
            {
                Cursor.Current = Cursors.WaitCursor;

                if (comApp != null)
                {
                    try
                    {
                        PowerLogic.objects objTop = null;
                        PowerLogic.Document plDoc = comApp.ActiveDocument;

                        if (plDoc != null)
                        {
                            // Update a specified component by name
                            if (nUpdateMode == 0 || nUpdateMode == 2) // Loaded component, or all by symbol mode
                            {
                                int nItemIndex = tsbUpdateList.SelectedIndex;
                                if (nItemIndex > -1)
                                {
                                    string strSelItem = tsbUpdateList.Items[nItemIndex].ToString();
                                    ArrayList alParts = pKitFrame.ExpandDelimitedString(strSelItem, ";", true);
                                    string strRefdes = alParts[0].ToString();
                                    string strPartSymbol = alParts[1].ToString();

                                    if (nUpdateMode == 0)
                                    {
                                        objTop = plDoc.Components;
                                        foreach (PowerLogic.Component comp in objTop)
                                        {
                                            if (comp.Name.ToLower() == strRefdes.ToLower())
                                            {
                                                comp.selected = true;
                                                // Only the loaded component gets the symbol check,
                                                // which asks before changing its part type.
                                                UpdateLogicComponent(comp, strPartType, strDecal, ref alAttributeNames, ref alAttributeValues, true);
                                            }
                                            else
                                            {
                                                comp.selected = false;
                                            }
                                        }
                                    }
                                    if (nUpdateMode == 2)
                                    {
                                        objTop = plDoc.Components;
                                        foreach (PowerLogic.Component comp in objTop)
                                        {
                                            // Compares each component's part type, ignoring case,
                                            // with the second part of the loaded item, and updates
                                            // matches without the symbol prompt.
                                            if (comp.get_PartType(true, true).ToLower() == strPartSymbol.ToLower())
                                            {
                                                comp.selected = true;
                                                UpdateLogicComponent(comp, strPartType, strDecal, ref alAttributeNames, ref alAttributeValues, false);
                                            }
                                            else
                                            {
                                                comp.selected = false;
                                            }
                                        }
                                    }
                                }
                            }

                            // Update by selected component
                            if (nUpdateMode == 1)
                            {
                                // Mode 1 uses the document's current selection as it stands.
                                objTop = plDoc.Components;
                                foreach (PowerLogic.Component comp in objTop)
                                {
                                    if (comp.selected)
                                    {
                                        UpdateLogicComponent(comp, strPartType, strDecal, ref alAttributeNames, ref alAttributeValues, false);
                                    }
                                }
                            }

                            // After the update the active view is redrawn. SelectUpdateComponent
                            // then reloads the loaded component's attributes, repeats the search
                            // and reselects just that component.
                            PowerLogic.View plView = plDoc.ActiveView;
                            plView.Refresh();
                        }

                        // Reload the updated component and the params and rerun the search
                        SelectUpdateComponent(true, true);
                    }
                    catch (Exception e)
                    {
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(e.Message, "CADKit Error");
                    }
                }
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
		/// Update the specified PADS Logic component with new info
		/// </summary>
		/// <param name="plComp"></param>
		/// <param name="strDecal"></param>
		/// <param name="alAttributeNames"></param>
		/// <param name="alAttributeValues"></param>
        public void UpdateLogicComponent(PowerLogic.Component plComp, string strSymbol, string strDecal, ref ArrayList alAttributeNames, ref ArrayList alAttributeValues, bool bCheckSymbolChange)
        {
            if (plComp != null)
            {
                try
                {
                    // With bCheckSymbolChange, the part type is compared ignoring case and changed
                    // only if the user answers Yes. The attributes and decal below are written
                    // either way.
                    if (bCheckSymbolChange && plComp.get_PartType(true, true).ToLower() != strSymbol.ToLower())
                    {
                        if (MessageBox.Show("Symbol field does not match loaded component.\nDo you want to change component from: " + plComp.get_PartType(true, true) + " to: " + strSymbol, "CADKit", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            plComp.set_PartType(true, true, strSymbol);
                       }
                    }

                    // Add the new attributes
                    PowerLogic.Attributes plAttributes = plComp.Attributes;
                    // Attributes from the result row are added by name/value pair, and an empty
                    // decal leaves the current one.
                    for (int i = 0; i < alAttributeNames.Count; i++)
                    {
                        plAttributes.Add(alAttributeNames[i].ToString(), alAttributeValues[i].ToString());
                    }
                    if (strDecal.Length > 0)
                    {
                        plComp.PCBDecal = strDecal;
                    }
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "CADKit Error");
                }
            }
        }

        /// <summary>
        /// Open the specified item in Valbeno
        /// </summary>
        public void OpenSelectedInValbeno()
        {
            string strErr = "";
            PADS_SearchResultsPane paneTemp = (PADS_SearchResultsPane)paneSearchResults;
            if (paneTemp.dgSearchResults.SelectedRows.Count < 1)
            {
                strErr = "No row selected";
            }
            else
            {
                try
                {
                    DataGridViewRow row = paneTemp.dgSearchResults.SelectedRows[0];
                    DataRowView drV = (DataRowView)row.DataBoundItem;
                    DataRow drw = drV.Row;
                    if (drw != null)
                    {
                        // ObjectID is the hidden first column of every search result; the frame
                        // opens the item by that ID.
                        string strItemID = drw["ObjectID"].ToString() ;
                        if (strItemID.Length < 1)
                        {
                            strErr = "Item not found";
                        }
                        else
                        {
                            pKitFrame.OpenValbenoItemID(strItemID);
                        }
                    }
                }
                catch (Exception e)
                {
                    strErr = e.Message;
                }
            }

            if (strErr.Length > 0)
            {
                MessageBox.Show(strErr, "CADKit Error");
            }
        }

		/// <summary>
		/// Load components for Validation mode
		/// </summary>
		public void LoadVerifierComponents()
		{
			// Each component not on the verify ignore list gets one row. Its search filters are
			// rebuilt from its attributes, and the query is run for a count only.
			lvValidate.Items.Clear();
			Cursor.Current	= Cursors.WaitCursor;
						
			if (comApp != null)
			{
				try
				{
					string strResultMsg		= "No matches found";
					// Image indexes refer to imgListVerify: 2 for no match, 3 for exactly one, 1
					// for several. Example: a count of 4 shows '4 possible matches found' with
					// image 1.
					int nImage				= 2;
					int nRunCount			= 0 ;							

					PowerLogic.Document plDoc	= comApp.ActiveDocument;
					if (plDoc != null)
					{
						PowerLogic.objects objTop		= plDoc.Components;
						if (objTop != null && objTop.Count > 0)
						{
							foreach (PowerLogic.Component comp in objTop)
							{
								if (IgnoreLoadingComponent(comp, 0) == false)
								{
									// The item text holds the status and is filled in after the
									// count; the sub-items follow the column order set in the
									// constructor.
									ListViewItem nw = new ListViewItem("");
                                    nw.SubItems.Add(comp.get_PartType(true, true));
                                    nw.SubItems.Add(comp.Name);
									nw.SubItems.Add(comp.PCBDecal);
									// This overwrites the shared filters, so after the run they
									// hold the last component's values.
									LoadComponentAttributesAsParams(comp);
									nRunCount = RunAddSearch(false) ;
									if (nRunCount < 1)
									{
										strResultMsg	= "No matches found" ;
										nImage			= 2;
									}
									if (nRunCount == 1)
									{
										strResultMsg	= "1 unique match found";
										nImage			= 3;
									}
									if (nRunCount > 1)
									{
										strResultMsg	= nRunCount.ToString() + " possible matches found"; ;
										nImage			= 1;
									}

									nw.Text				= strResultMsg;
									nw.ImageIndex		= nImage;
									lvValidate.Items.Add(nw);
								}
							}
						}
					}
				}
				catch (Exception e)
				{					
					Cursor.Current = Cursors.Default;
					MessageBox.Show(e.Message, "CADKit Error");
				}
			}
			Cursor.Current	= Cursors.Default;
			lvValidate.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		/// <summary>
		/// Handle Double-click on a Verify (Component Validation) List - 
		/// This is the select the Component in the UI Environment
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnDoubleClickVerifyList(object sender, MouseEventArgs e)
		{
			if (lvValidate.SelectedItems.Count > 0)
			{
				ListViewItem viewItem	= lvValidate.SelectedItems[0];
				// Refdes is in the 3rd col.
				string strAsmPath		= viewItem.SubItems[2].Text;
				PowerLogic.Document plDoc = comApp.ActiveDocument; 
				if (plDoc != null)
				{
					SelectRefdes(strAsmPath);
					// Switching to mode 1 raises OnOperationModeChanged, which reloads the update
					// list. The just-selected component is found if it is on the active sheet;
					// otherwise the whole document is loaded. If mode 1 is already chosen, no
					// event fires.
					dlOperation.SelectedIndex	= 1;
				}
			}
		}

        /// <summary>
        /// Create / Upload / Verify Button has been pressed
        /// </summary>
        private void OnCreateBOM_Button(object sender, EventArgs e)
        {            
            CreateBOM(0);
        }

        /// <summary>
        /// Create / Upload / Verify Button has been pressed - passthrough
        /// </summary>
        private void OnUploadBOM_Button(object sender, EventArgs e)
        {
            CreateBOM(2);
        }

        /// <summary>
        /// Create / Upload / Verify Button has been pressed - passthrough
        /// </summary>
        private void OnVerifyBOM_Button(object sender, EventArgs e)
        {
            CreateBOM(1);
        }

        /// <summary>
        /// Get the value for an attribute by its string name, with alias setting
        /// </summary>
        /// <param name="strAttributeName"></param>
        /// <param name="alAttNames"></param>
        /// <param name="alAttValues"></param>
        /// <returns></returns>
        public string GetAttributeValue(string strAttributeName, ref ArrayList alAttNames, ref ArrayList alAttValues)
        {
            string strVal = "";
            // Returns the value paired with the name the frame's lookup finds, or an empty string
            // when it is absent.
            int nIndex = pKitFrame.FindInStringArrayList(strAttributeName, ref alAttNames);
            if (nIndex > -1)
            {
                strVal = alAttValues[nIndex].ToString();
            }
            return strVal;
        }

        /// <summary>
        /// Create a BOM, Verify a BOM or Upload a BOM - combined into a single method for speed
        /// Simply pass 0 to create a BOM, 1 to verify a BOM and 2 to upload a BOM
        /// </summary>
        /// <param name="nMode"></param>
        public void CreateBOM(int nMode)
        {
            // nMode 0 only fills the BOM form, 1 then runs its verifier, and 2 then starts an
            // upload.
            Cursor.Current = Cursors.WaitCursor;

            if (comApp != null)
            {
                try
                {
                    PowerLogic.Document plDoc = comApp.ActiveDocument;
                    if (plDoc != null)
                    {                        
                        // Load the Top Level Components
                        PowerLogic.objects objTop = plDoc.Components;
                        if (objTop != null && objTop.Count > 0)
                        {
                            // Create a BOM form and clear out the current BOM.
                            BOM.BOMForm frmBom = pKitFrame.GetBOMForm(true);
                            if (frmBom != null)
                            {
                                // The BOM table is emptied before filling, so each call rebuilds
                                // the BOM from the whole document.
                                frmBom.dtCurrentBOM.Rows.Clear();
                                frmBom.nSourceAdapter = 0;
                                string strPartNumAlias = "";
                                string strDescAlias = "";
                                string strRevAlias = "";
                                string strSpecial = "";
                                string strFieldType = "" ;
                                ArrayList alCustomFields = new ArrayList();
                                ArrayList alCompAttNames = new ArrayList();
                                ArrayList alCompAttValues = new ArrayList();
                                foreach (DataRow dr in paneSearchParams.dtSearchParams.Rows)
                                {
                                    // Part number, description and rev are recognised by Field
                                    // name, with only 'rev' accepted for revision. Every other
                                    // field whose Apply is not off becomes a custom column, at
                                    // most 20 of them, stored as Custom0 to Custom19.
                                    strFieldType = dr["Field"].ToString().ToLower();
                                    if (strFieldType == "part number")
                                    {
                                        strPartNumAlias = dr["Alias"].ToString();
                                    }
                                    else if (strFieldType == "description")
                                    {
                                        strDescAlias = dr["Alias"].ToString();
                                    }
                                    else if (strFieldType == "rev")
                                    {
                                        strRevAlias = dr["Alias"].ToString();
                                    }
                                    else
                                    {
                                        strFieldType = dr["Apply"].ToString().ToLower();
                                        strFieldType = strFieldType.Replace("no", "0").Replace("false", "0");
                                        if (strFieldType != "0")
                                        {
                                            if (alCustomFields.Count < 20)
                                            {
                                                alCustomFields.Add(dr["Alias"].ToString());
                                            }
                                        }
                                    }
                                }

                                DataRow drw;
                                int nIndex;
                                foreach (PowerLogic.Component comp in objTop)
                                {
                                    alCompAttNames.Clear();
                                    alCompAttValues.Clear();
                                    // Attributes are read once per component and reused by the
                                    // ignore test and by every value lookup below.
                                    GetComponentAttributes(comp, ref alCompAttNames, ref alCompAttValues);

                                    // Now check if we need to filter out this component based on the ignore list
                                    if (IgnoreLoadingComponent(1, ref alCompAttNames, ref alCompAttValues, ref strSpecial) == false)
                                    {                                        
                                        // Each component gets its own row at level 1 with quantity
                                        // 1; strSpecial carries 'Disabled' from the ignore test.
                                        drw = frmBom.dtCurrentBOM.NewRow();
                                        drw["Level"] = 1;                 // Indent Level is Always 1
                                        drw["Qty"] = 1;                   // Qty Always 1
                                        drw["Special"] = strSpecial;      // Disabled Always "" or "Disabled"

                                        drw["Model Name"] = comp.PartTypeLogic;
                                        drw["Name"] = comp.get_PartType(true, true);
                                        drw["Refdes"] = comp.Name ;

                                        // Search the attributes for any of the specified field aliases
                                        if (strPartNumAlias.Length > 0)
                                        {
                                            // A field with no alias configured leaves its BOM
                                            // column unset.
                                            drw["Part Number"] = GetAttributeValue(strPartNumAlias, ref alCompAttNames, ref alCompAttValues);
                                        }
                                        if (strRevAlias.Length > 0)
                                        {
                                            drw["Rev"] = GetAttributeValue(strRevAlias, ref alCompAttNames, ref alCompAttValues);
                                        }
                                        if (strDescAlias.Length > 0)
                                        {
                                            drw["Desc"] = GetAttributeValue(strDescAlias, ref alCompAttNames, ref alCompAttValues);
                                        }
                                        
                                        // Add to the custom fields            
                                        for (nIndex = 0; nIndex < alCustomFields.Count; nIndex++)
                                        {
                                            // Custom column n gets the attribute named by the n-th
                                            // custom alias, and SetCustomFields below receives the
                                            // same list.
                                            drw["Custom" + nIndex.ToString()] = GetAttributeValue(alCustomFields[nIndex].ToString(), ref alCompAttNames, ref alCompAttValues);
                                        }
                                        frmBom.dtCurrentBOM.Rows.Add(drw);
                                    }
                                }
                                frmBom.dgBOM.Columns[5].Visible = true;
                                frmBom.dgBOM.Columns[17].Visible = true;
                                frmBom.SetCustomFields(ref alCustomFields);
                                // Rows are consolidated before the verifier or upload runs.
                                frmBom.ConsolidateItems();

                                if (nMode == 1)
                                {
                                    frmBom.RunVerifier();
                                }
                                if (nMode == 2)
                                {
                                    frmBom.StartUpload();
                                }
                                frmBom.Activate();
                            }
                        }
                        else
                        {
                            // Reached when the document has no components; no BOM form is opened.
                            MessageBox.Show("No components found in design", "CADKit");
                        }
                    }
                }
                catch (Exception e)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show(e.Message, "CADKit Error");
                }
            }
            Cursor.Current = Cursors.Default;
        }

		/// <summary>
		/// User is resizing the form, so resize ui objects
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFormResize(object sender, EventArgs e)
		{
			ResizeWindow();
		}

		/// <summary>
		/// Manually Resize the Log Windows to fix the wpf balooning bug
		/// </summary>
		public void ResizeWindow()
		{
			// Widths follow the client area, but heights change only while more than 2 pixels
			// remain below each control. Example: at the default client height of 447, splitMain
			// at Top 88 becomes 361 high and lvValidate becomes 359.
			lvValidate.Width	= ClientSize.Width;
            splitMain.Width		= ClientSize.Width + 2;

 			if (ClientSize.Height - splitMain.Top > 2)
			{
                splitMain.Height	= ClientSize.Height - splitMain.Top + 2;
			}
			if (ClientSize.Height - lvValidate.Top > 2)
			{
				lvValidate.Height	= ClientSize.Height - lvValidate.Top;
			}
		}

        /// <summary>
        /// Combo box filter has been changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnFilterChanged(object sender, EventArgs e)
        {
            RunFilterChanged();
        }

        /// <summary>
        /// Run the filter has changed commands
        /// </summary>
        void RunFilterChanged()
        {
            // No selection, or '[No Filter]' in any case, loads the empty filter.
            string strFilterName = "";
            if (dlFilter.SelectedIndex > -1)
            {
                strFilterName = dlFilter.Items[dlFilter.SelectedIndex].ToString();
            }
            if (strFilterName.ToLower() == "[no filter]")
            {
                strFilterName = "";
            }

            paneSearchParams.LoadFilter(strFilterName);
            FilterChanged();
        }

        /// <summary>
        /// User has changed the filter selection, or its been reset, so see if we show the delete link
        /// </summary>
        public void FilterChanged()
        {
            // The first entry, index 0, is never offered for deletion.
            lnkDeleteFilter.Visible = false;
            if (dlFilter.SelectedIndex > 0)
            {
                lnkDeleteFilter.Visible = true;
            }
        }

        /// <summary>
        /// Select a CADKit filter by its name
        /// </summary>
        /// <param name="strFilterName"></param>
        public void SelectFilter(string strFilterName)
        {
            pKitFrame.SelectComboBoxItem(ref dlFilter, strFilterName);
        }

        /// <summary>
        /// Delete the specified filter set
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDeleteFilter(object sender, EventArgs e)
        {
            // Index 0 is protected here, as it is in FilterChanged.
            if (dlFilter.SelectedIndex > 0)
            {
                string strFilterName = dlFilter.Items[dlFilter.SelectedIndex].ToString();
                if (MessageBox.Show("Are you sure you want to delete filter: " + strFilterName, "CADKit", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    ArrayList alFieldNames = new ArrayList();
                    ArrayList alFilterValues = new ArrayList();

                    // The filter is written with empty field and value lists under the user's ID
                    // and again under a second owner value. The list is then reloaded at '[No
                    // Filter]' and the empty filter applied.
                    pKitFrame.SetPADSLogicToolkitFilter(strFilterName, ref alFieldNames, ref alFilterValues, pKitFrame.strUserID);
                    pKitFrame.SetPADSLogicToolkitFilter(strFilterName, ref alFieldNames, ref alFilterValues, "-3");
                    paneSearchParams.LoadFilters("[No Filter]") ;
                    paneSearchParams.LoadFilter("");
                }
            }
        }

	}
}
