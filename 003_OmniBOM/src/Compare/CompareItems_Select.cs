/*
 * Lets the user choose two bill-of-materials inputs, a source ("Was") and a compare-to ("Is"),
 * each either a file on disk with a sheet or table, or a stored item with a revision. LoadSettings
 * restores earlier choices, and the browse buttons open a file dialog or an item picker. Both
 * paths end in ReadFile or ReadValbenoBOM, which fill the matching text box and drop-down.
 * GetNextPage checks the choices before the wizard moves on, and GetSourceAndCompareItems reads
 * them back in the form LoadSettings accepts. Type 0 means file and 1 means item; mode 0 means
 * source and 1 means compare. Every item lookup borrows a hidden view from the frame and closes it
 * afterwards.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;

namespace OmniBOM.Compare
{
    public partial class CompareItems_Select : UserControl
    {
        /// <summary>
        /// Host frame, set by the constructor. It supplies the hidden views used for item lookups
        /// and FindComboBoxItem for picking a default sheet.
        /// </summary>
        public OmniBOMFrame pBOMFrame = null;

        public CompareItems_Select(OmniBOMFrame pBOMRent)
        {
            pBOMFrame = pBOMRent;

            InitializeComponent();
        }

        private void CompareItems_Select_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any type other than 0 checks the item radio button, but item data is only loaded for
        /// type 1. Any other value falls through to ReadFile. Both item strings are read with
        /// Length, so they must not be null.
        /// </summary>
        public void LoadSettings( int nSourceType, string strSourceItem, string strSourceSheet, int nCompareType, string strCompareItem, string strCompareSheet )
        {
            //-----Setup the source
            
            //Select the radio button first then load the data
            if (nSourceType == 0)
            {
                // Changing Checked raises CheckedChanged, which clears the text box and sheet
                // list. That is why the radio buttons are set before any data is loaded.
                rbFile_Source.Checked = true;
                rbItem_Source.Checked = false;     
            }
            else
            {
                rbFile_Source.Checked = false;
                rbItem_Source.Checked = true;

            }

            // Called directly because no CheckedChanged fires when the radio button already had
            // the wanted state. Without this call, the reset and label update would not happen.
            SourceTypeChanged();

            // Set before loading so the stored name still shows when the file no longer exists.
            // ReadFile only writes the text box when the file is found.
            tbxFile_Source.Text = strSourceItem;

            //Load the data into the file/item and default the corresponding sheet
            if (strSourceItem.Length > 0)
            {
                if (nSourceType == 1)
                {
                    // Throwaway view, used only to list the item's revisions.
                    OmniBOMView pBOMTempView = pBOMFrame.NewHiddenBOM();

                    this.ReadValbenoBOM(pBOMTempView, 0, strSourceItem, strSourceSheet);

                    // Marked unedited before Close, so the temporary view is closed as unmodified.
                    pBOMTempView.bEdited = false;
                    pBOMTempView.Close();
                }
                else
                {
                    ReadFile(strSourceItem, strSourceSheet, ref tbxFile_Source, ref dlSheet_Source);
                }
            }

            //-----Setup the compare to

            //Select the radio button first then load the data
            if (nCompareType == 0)
            {
                rbFile_Compare.Checked = true;
                rbItem_Compare.Checked = false;
            }
            else
            {
                rbFile_Compare.Checked = false;
                rbItem_Compare.Checked = true;
            }

            CompareTypeChanged();

            tbxFile_Compare.Text = strCompareItem;

            //Load the data into the file/item and default the corresponding sheet
            if (strCompareItem.Length > 0)
            {
                // Same order as the source side: radio buttons first, explicit reset, text, then
                // data.
                if (nCompareType == 1)
                {
                    var pBOMTempView = pBOMFrame.NewHiddenBOM();

                    ReadValbenoBOM(pBOMTempView, 1, strCompareItem, strCompareSheet);

                    pBOMTempView.bEdited = false;
                    pBOMTempView.Close();
                }
                else
                {
                    ReadFile(strCompareItem, strCompareSheet, ref tbxFile_Compare, ref dlSheet_Compare);
                }
            }
        }

        /// <summary>
        /// Both radio buttons of the group are wired here, so one click runs the reset twice: once
        /// for the button losing its check and once for the one gaining it.
        /// </summary>
        private void OnSourceTypeChanged(object sender, EventArgs e)
        {
            SourceTypeChanged();
        }
        
        /// <summary>
        /// Always empties the sheet list and text box, then picks labels: "File:"/"Sheet:" for
        /// files and "Item:"/"Rev:" for items.
        /// </summary>
        private void SourceTypeChanged()
        {
            //Always reset when this change occurs
            dlSheet_Source.Items.Clear();                        
            tbxFile_Source.Text = "";
            lblStat2.Text = "File:";
            lblStat3.Text = "Sheet:";

            if (rbFile_Source.Checked == false)
            {
                lblStat2.Text = "Item:";
                lblStat3.Text = "Rev:";                
            }
        }

        private void OnCompareTypeChanged(object sender, EventArgs e)
        {
            CompareTypeChanged();
        }
        
        private void CompareTypeChanged()
        {
            //Always reset when this change occurs
            dlSheet_Compare.Items.Clear();
            tbxFile_Compare.Text = "";            
            lblStat5.Text = "File:";
            lblStat6.Text = "Sheet:";

            if (rbFile_Compare.Checked == false)
            {
                lblStat5.Text = "Item:";
                lblStat6.Text = "Rev:";                
            }
        }

        /// <summary>
        /// The radio state decides which picker opens. The mode argument routes the result to the
        /// source controls.
        /// </summary>
        private void btnBrowse_Source_Click(object sender, EventArgs e)
        {
            //Mode 0 = SOURE
            //Mode 1 = COMPARE (TO)
            if (rbFile_Source.Checked == true)
            {
                this.ShowFileOpen( 0 );
            }
            else
            {
                this.ShowValbenoOpen( 0 );
            }
        }

        private void btnBrowse_Compare_Click(object sender, EventArgs e)
        {
            //Mode 0 = SOURE
            //Mode 1 = COMPARE (TO)
            if (rbFile_Compare.Checked == true)
            {
                this.ShowFileOpen(1);
            }
            else
            {
                this.ShowValbenoOpen(1);
            }
        }

        //Parser Types
        //-- Valbeno Binary (.obx)
        //-- Microsoft Xlsx (.xls;*.xlsx)
        //-- Valbeno Text (.oxf)
        //-- Comma-separated Variables (.csv)
        //-- Microsoft Access Database (.mdb)
        private void ShowFileOpen( int nMode )
        {
            // Filter entries are description|pattern pairs joined by bars. The last pair has no
            // trailing bar, because the bars between pairs act only as separators.
            string strExtList = "OmniBOM Files (*.obx)|*.obx|";
            strExtList = strExtList + "Microsoft Excel Files (*.xls;*.xlsx)|*.xls;*.xlsx|";
            strExtList = strExtList + "Valbeno XML Files (*.oxf)|*.oxf|";
            strExtList = strExtList + "Comma-Separated Value (*.csv)|*.csv|";
            strExtList = strExtList + "Microsoft Access Databases (*.mdb;*.accdb)|*.mdb;*.accdb|";
            strExtList = strExtList + "All Files (*.*)|*.*";                        

            OpenFileDialog cfdInputBOM = new OpenFileDialog();

            cfdInputBOM.Filter = strExtList;
            // A cancelled dialog leaves the current text and sheet list untouched.
            if (cfdInputBOM.ShowDialog(this) == DialogResult.OK)
            {
                if (nMode == 0)
                {
                    // An empty default sheet makes ReadFile select the first entry.
                    ReadFile(cfdInputBOM.FileName, "", ref tbxFile_Source, ref dlSheet_Source);
                }
                if (nMode == 1)
                {
                    ReadFile(cfdInputBOM.FileName, "", ref tbxFile_Compare, ref dlSheet_Compare);
                }
            }
        }

        private void ShowValbenoOpen( int nMode )
        {
            OmniBOMView pBOMTempView = pBOMFrame.NewHiddenBOM();

            // The dialog is disposed by the using block. The hidden view is closed afterwards
            // whether the user confirmed or cancelled.
            using (OpenValbenoBOM dlgValbenoOpen = new OpenValbenoBOM(pBOMTempView, 0))
            {
                if (dlgValbenoOpen.ShowDialog() == DialogResult.OK)
                {
                    ReadValbenoBOM(pBOMTempView, nMode, dlgValbenoOpen.strPartNumber, dlgValbenoOpen.strRev);
                }
            }

            pBOMTempView.bEdited = false;
            pBOMTempView.Close();
        }

        // Mode 0 = SOURE
        //Mode 1 = COMPARE (TO)
        private void ReadValbenoBOM( OmniBOMView pBOMView, int nMode, string strPartNumber, string strRev)
        {
            // Each revision is cast to string by the foreach loops below, so a non-string entry
            // would throw InvalidCastException.
            ArrayList strRevisions = pBOMView.GetItemRevisions( strPartNumber );

            if (nMode == 0)
            {
                // The list is cleared before refilling, so revisions from an earlier item do not
                // stay behind.
                dlSheet_Source.Items.Clear();

                tbxFile_Source.Text = strPartNumber;
                foreach (string strScan in strRevisions)
                {
                    dlSheet_Source.Items.Add(strScan);
                }

                pBOMView.SelectComboBoxItem(ref dlSheet_Source, strRev);
            }

            if (nMode == 1)
            {
                dlSheet_Compare.Items.Clear();
                tbxFile_Compare.Text = strPartNumber;

                foreach (string strScan in strRevisions)
                {
                    dlSheet_Compare.Items.Add(strScan);
                }

                pBOMView.SelectComboBoxItem(ref dlSheet_Compare, strRev);
            }
        } 

        /// <summary>
        /// If the file does not exist, nothing changes and the previous text and list remain. The
        /// reader is chosen by extension with Contains, which matches substrings; for example,
        /// ".xlsx" is already caught by the "xls" test. An unrecognised extension such as ".txt"
        /// leaves the list empty and enabled.
        /// </summary>
        private void ReadFile(string strFileName, string strDefSheet, ref TextBox tbxFile, ref ComboBox cbxSheets )
        {
            //-----Check if the file exists
            if (File.Exists(strFileName))
            {
                //Populate the text box
                tbxFile.Text = strFileName;

                //Populate the drop down combo box
                cbxSheets.Items.Clear();
                // Re-enabled because an earlier load that found a single entry may have disabled
                // it.
                cbxSheets.Enabled = true;

                {
                    //-----Determine what type of file are we loading (ext based)
                    ArrayList dlSheets = new ArrayList();

                    // Lower-cased so that names such as "BOM.XLSX" still match the lower-case
                    // tests.
                    string strExt = Path.GetExtension(strFileName).ToLower();

                    if (strExt.Contains("obx") || strExt.Contains("oxf"))
                    {
                        ValbenoXMLFileReader pReader1 = new ValbenoXMLFileReader(strFileName);
                        pReader1.GetBOMSheets(ref dlSheets);
                    }
                    else if (strExt.Contains("xls") || strExt.Contains("xlsx"))
                    {
                        ValbenoExcelFileReader pReader2 = new ValbenoExcelFileReader(strFileName);
                        pReader2.GetSheets(ref dlSheets);
                    }
                    else if (strExt.Contains("mdb") || strExt.Contains("accdb"))
                    {
                        ValbenoAccessFileReader pReader3 = new ValbenoAccessFileReader(strFileName);
                        pReader3.GetTables(ref dlSheets);
                    }
                    else if (strExt.Contains("csv"))
                    {
                        // CSV has no sheets, so one placeholder entry is added. It is then
                        // selected and the box is disabled, because the count is 1.
                        dlSheets.Add("<No sheet selection necessary>");
                    }

                    //-----Load up the combo
                    foreach (string strScan in dlSheets)
                    {
                        cbxSheets.Items.Add(strScan);
                    }
                    
                    //-----Default the combo box
                    if (cbxSheets.Items.Count > 0)
                    {
                        // Example: the entries are Sheet1 and Sheet2 and the default is "Sheet3".
                        // FindComboBoxItem returns -1, which is treated as not found, so the first
                        // entry is selected. With an empty default the search is skipped and index
                        // 0 is chosen.
                        int nPos = -1;

                        if (strDefSheet.Length > 0)
                        {
                            nPos = pBOMFrame.FindComboBoxItem(ref cbxSheets, strDefSheet);
                        }

                        //-----If we didn't find one then default to 0
                        if (nPos == -1)
                        {
                            nPos = 0;
                        }

                        cbxSheets.SelectedIndex = nPos;

                        //-----Disable the box if we only have 1
                        if (cbxSheets.Items.Count == 1)
                        {
                            // A single choice needs no user input, so the box is locked.
                            cbxSheets.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns 2 to move to the next page and 1 to stay on it. The compare side is only checked
        /// when the source passed, so the user sees at most one message.
        /// </summary>
        public int GetNextPage()
        {
            //-----Try to resolve the source path and items
            int wRetVal = 2; //continue
            string strErrorMsg = "";

            // Trimmed text is checked. An empty box fails File.Exists, or gives an empty item ID,
            // and so counts as not found.
            string strSource = this.tbxFile_Source.Text.Trim();
            string strCompare = this.tbxFile_Compare.Text.Trim();
            
            if (rbFile_Source.Checked == true)
            {
                if (File.Exists(strSource)==false)
                {
                    strErrorMsg = "Specified source file was not found";
                }
            }
            else
            {
                var pBOMTempView = pBOMFrame.NewHiddenBOM();

                // An item counts as existing only when GetItemID returns a non-empty string.
                if (pBOMTempView.GetItemID(strSource).Length < 1)
                {
                    strErrorMsg = "Specified source item was not found";
                }

                pBOMTempView.bEdited = false;
                pBOMTempView.Close();
            }

            if (strErrorMsg.Length < 1)
            {
                if (rbFile_Compare.Checked == true)
                {
                    if (File.Exists(strCompare) == false)
                    {
                        strErrorMsg = "Specified compare to file was not found";
                    }
                }
                else
                {
                    var pBOMTempView = pBOMFrame.NewHiddenBOM();

                    if (pBOMTempView.GetItemID(strCompare).Length  < 1)
                    {
                        strErrorMsg = "Specified compare to item was not found";
                    }

                    pBOMTempView.bEdited = false;
                    pBOMTempView.Close();
                }
            }

            //-----Determine where to go to next, if the error message is empty we succeeded so move to the next page
            //Otherwise we failed so we stay on the page and let the user make a selection that will be valid
            if (strErrorMsg.Length > 0)
            {
                // Stays on this page so the user can correct the entry shown in the message.
                wRetVal = 1;
                MessageBox.Show(strErrorMsg, "OmniBOM");
            }

            return (wRetVal);
        }

        //Gets the currently selted source and compare to item from the config settings
        public void GetSourceAndCompareItems(ref int nSourceType, ref string strSourceItem, ref string strSourceSheet, ref int nCompareType, ref string strCompareItem, ref string strCompareSheet)
        {
            //Source
            nSourceType = 0;
            // Any state other than the file radio being checked is reported as type 1, which
            // LoadSettings turns back into an item load.
            if (rbFile_Source.Checked == false)
            {
                nSourceType = 1; //BOM Class
            }

            //Compare
            nCompareType = 0;
            if (rbFile_Compare.Checked == false)
            {
                nCompareType = 1; //BOM Class
            }

            //Values
            strSourceItem = tbxFile_Source.Text.Trim();
            strCompareItem = tbxFile_Compare.Text.Trim();

            strSourceSheet = "";
            // An empty sheet string is returned when nothing is selected, which LoadSettings reads
            // as "select the first entry".
            if (dlSheet_Source.SelectedIndex > -1)
            {
                strSourceSheet = dlSheet_Source.Items[dlSheet_Source.SelectedIndex].ToString();
            }
            
            strCompareSheet = "";
            if (dlSheet_Compare.SelectedIndex > -1)
            {
                strCompareSheet = dlSheet_Compare.Items[dlSheet_Compare.SelectedIndex].ToString();
            }
        }
    }
}
