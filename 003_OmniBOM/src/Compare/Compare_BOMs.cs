/*
 * Loads two BOMs, a source and a compare item, into dtSource and dtCompare, either from a Valbeno
 * BOM through a hidden view or from an XML, Excel, Access or CSV file. It also switches which
 * result view is visible and fills the header labels. LoadSourceCompare reads the item, sheet and
 * type settings from pCompareView; index 0 always means source and index 1 means compare.
 * StartCompare and SetCurrentResultsView only change what is shown and do not load data.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace OmniBOM.Compare
{
  /// <summary>
  /// Compare frame Compare panel
  /// </summary>
  public partial class Compare_BOMs : UserControl
  {
    public Compare_BOMs(BOMCompare pCompare)
    {
      pCompareView = pCompare;
      InitializeComponent();
    }

    private void Compare_BOMs_Load(object sender, EventArgs e)
    {

    }

    public void LoadSourceCompare()
    {
      // Both tables are emptied first, so a load that finds nothing leaves an empty table rather
      // than the previous BOM.
      dtSource.Rows.Clear();
      dtSource.Columns.Clear();
      dtCompare.Rows.Clear();
      dtCompare.Columns.Clear();
      // Type 1 is a Valbeno BOM, whose sheet value is used as the revision; any other type is read
      // as a file.
      if (pCompareView.nSourceType == 1)
      {
        LoadValbenoBOM(0, pCompareView.strSourceItem, pCompareView.strSourceSheet);
      }
      else
      {
        LoadFile(0, pCompareView.strSourceItem, pCompareView.strSourceSheet);
      }
      if (pCompareView.nCompareType == 1)
      {
        LoadValbenoBOM(1, pCompareView.strCompareItem, pCompareView.strCompareSheet);
      }
      else
      {
        LoadFile(1, pCompareView.strCompareItem, pCompareView.strCompareSheet);
      }
    }

    /// <summary>
    /// nItem 0 fills dtSource and nItem 1 fills dtCompare; any other value fetches the BOM and
    /// discards it.
    /// </summary>
    public void LoadValbenoBOM(int nItem, string strPartNumber, string strRev)
    {
      OmniBOMView pView = pCompareView.pBOMFrame.NewHiddenBOM();
      if(nItem == 0)
      {
        dtSource = pView.GetValbenoItemBOM(strPartNumber, strRev, true);
      }
      if(nItem == 1)
      {
        dtCompare = pView.GetValbenoItemBOM(strPartNumber, strRev, true);
      }
      // The hidden view is marked unedited before Close.
      pView.bEdited = false;
      pView.Close();
    }

    /// <summary>
    /// A missing file or an unmatched extension assigns nothing, so the target table keeps its
    /// earlier contents.
    /// </summary>
    public void LoadFile(int nItem, string strFileName, string strSheetName)
    {
      if(File.Exists(strFileName))
      {
        System.Collections.ArrayList alSheets = new System.Collections.ArrayList();
        // The extension is matched with Contains, so ".xlsx" is caught by the "xls" test.
        string strClass = Path.GetExtension(strFileName).ToLower();

        if(strClass.Contains("obx") || strClass.Contains("oxf"))
        {
          ValbenoXMLFileReader pReader = new ValbenoXMLFileReader(strFileName);
          pReader.GetBOMSheets(ref alSheets);
          if(alSheets.Count > 0)
          {
            // The XML reader takes a sheet index; when the name is not found, it falls back to
            // index 0.
            int nSel = pCompareView.pBOMFrame.FindInStringArrayList(strSheetName, ref alSheets);
            if(nSel == -1)
            {
              nSel = 0;
            }
            if(nItem == 0)
            {
              dtSource = pReader.GetBOMSheetData(nSel);
            }
            if(nItem == 1)
            {
              dtCompare = pReader.GetBOMSheetData(nSel);
            }
          }
        }
        else if(strClass.Contains("xls") || strClass.Contains("xlsx"))
        {
          ValbenoExcelFileReader pReader = new ValbenoExcelFileReader(strFileName);
          pReader.GetSheets(ref alSheets);
          if(alSheets.Count > 0)
          {
            int nSel = pCompareView.pBOMFrame.FindInStringArrayList(strSheetName, ref alSheets);
            if(nSel == -1)
            {
              // The Excel and Access readers take a name, so the fallback replaces the name with
              // the first listed sheet or table.
              strSheetName = alSheets[0].ToString();
            }
            if(nItem == 0)
            {
              dtSource = pReader.GetSheetData(strSheetName);
            }
            if(nItem == 1)
            {
              dtCompare = pReader.GetSheetData(strSheetName);
            }
          }
        }
        else if(strClass.Contains("mdb") || strClass.Contains("accdb"))
        {
          ValbenoAccessFileReader pReader = new ValbenoAccessFileReader(strFileName);
          pReader.GetTables(ref alSheets);
          if(alSheets.Count > 0)
          {
            int nSel = pCompareView.pBOMFrame.FindInStringArrayList(strSheetName, ref alSheets);
            if(nSel == -1)
            {
              strSheetName = alSheets[0].ToString();
            }
            if(nItem == 0)
            {
              dtSource = pReader.GetTableData(strSheetName);
            }
            if(nItem == 1)
            {
              dtCompare = pReader.GetTableData(strSheetName);
            }
          }
        }
        else if(strClass.Contains("csv"))
        {
          // CSV ignores the sheet name and reads with a comma delimiter and a double-quote
          // qualifier.
          ValbenoDelimFileReader pReader = new ValbenoDelimFileReader(strFileName, ",", '\"');
          if(nItem == 0)
          {
            dtSource = pReader.GetFileDataSource(true);
          }
          if(nItem == 1)
          {
            dtCompare = pReader.GetFileDataSource(true);
          }
        }
      }
    }

    public void StartCompare()
    {
      // Every view is hidden and the status link is shown first, so a missing item leaves only the
      // link visible.
      lblResultsStat.Visible = true;
      lblSource.Visible = false;
      lblCompare.Visible = false;
      lvResults.Visible = false;
      lvSummary.Visible = false;
      webResults.Visible = false;
      // Both the source and compare item must be non-empty for the labels and result view to be
      // set up.
      if(pCompareView.strSourceItem.Length > 0 && pCompareView.strCompareItem.Length > 0)
      {
        Cursor.Current = Cursors.WaitCursor;
        lblResultsStat.Visible = false;
        SetCurrentResultsView();
        if(pCompareView.nSourceType == 0)
        {
          // The labels' text is set here, but their Visible state is not changed in this method.
          lblSource.Text = "Source: (File) " + pCompareView.strSourceItem;
          if(pCompareView.strSourceSheet.Length > 0)
          {
            lblSource.Text += "  Sheet: " + pCompareView.strSourceSheet;
          }
        }
        if(pCompareView.nSourceType == 1)
        {
          lblSource.Text = "Source: (Valbeno BOM) " + pCompareView.strSourceItem + "  Rev: " + pCompareView.strSourceSheet;
        }
        if(pCompareView.nCompareType == 0)
        {
          lblCompare.Text = "Compare to: (File) " + pCompareView.strCompareItem;
          if(pCompareView.strCompareSheet.Length > 0)
          {
            lblCompare.Text += "  Sheet: " + pCompareView.strCompareSheet;
          }
        }
        if(pCompareView.nCompareType == 1)
        {
          lblCompare.Text = "Compare to: (Valbeno BOM) " + pCompareView.strCompareItem + "  Rev: " + pCompareView.strCompareSheet;
        }
        Cursor.Current = Cursors.Default;
      }
    }

    /// <summary>
    /// The dlCurrentView index picks the view: 0 shows lvResults plus the refdes button, 1 shows
    /// lvSummary and 2 shows webResults. Any other index, such as -1, leaves lvResults shown
    /// without the button.
    /// </summary>
    public void SetCurrentResultsView()
    {
      lvResults.Visible = true;
      lvSummary.Visible = false;
      webResults.Visible = false;
      pCompareView.btnRefdesCompare.Visible = false;

      if(pCompareView.dlCurrentView.SelectedIndex == 0)
      {
        pCompareView.btnRefdesCompare.Visible = true;
      }
      if(pCompareView.dlCurrentView.SelectedIndex == 1)
      {
        lvResults.Visible = false;
        lvSummary.Visible = true;
        webResults.Visible = false;
      }
      if(pCompareView.dlCurrentView.SelectedIndex == 2)
      {
        lvResults.Visible = false;
        lvSummary.Visible = false;
        webResults.Visible = true;
      }
    }

    /// <summary>
    /// Both list views share this handler. It pins column 0 at width 0 and the nFileSepCol column
    /// at width 5, and cancels the user's drag.
    /// </summary>
    private void OnResultColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
    {
      if(e.ColumnIndex == 0 || e.ColumnIndex == nFileSepCol)
      {
        if(e.ColumnIndex == 0)
        {
          e.NewWidth = 0;
        }
        if(e.ColumnIndex == nFileSepCol)
        {
          e.NewWidth = 5;
        }
        e.Cancel = true;
      }
    }
    
    private void OnNoItemsLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
    {
      pCompareView.ShowItemSelect(false);
    }

    public DataTable dtSource = new DataTable();
    public DataTable dtCompare = new DataTable();

    /// <summary>
    /// The default of -2 matches no column index, so only column 0 is pinned until this is set.
    /// </summary>
    public int nFileSepCol = -2;
    // object variables
    public BOMCompare pCompareView;
  }
}
