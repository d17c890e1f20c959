using System;
using System.Windows.Forms;

namespace OmniBOM.Compare
{
  /// <summary>
  /// Compare items dialog: Options page
  /// </summary>
  public partial class CompareItems_Options : UserControl
  {
    public CompareItems_Options(CompareItems pDlg)
    {
      pCompareDlg = pDlg;
      InitializeComponent();
    }

    /// <summary>
    /// The two mapped lists are read in parallel by index, so they must be the same length. Names
    /// are compared lower-case and exactly, and the last matching field wins. For example, BOM
    /// fields Qty, Ref Des, Part Number give refdes index 1 and match index 2.
    /// </summary>
    public void LoadFields()
    {
      System.Collections.ArrayList alFieldsBOM = new System.Collections.ArrayList();
      System.Collections.ArrayList alFieldsValbeno = new System.Collections.ArrayList();
      System.Collections.ArrayList alUpdateFields = new System.Collections.ArrayList();
      
      pCompareDlg.ucPage2.GetMappedFields(ref alFieldsBOM, ref alFieldsValbeno, ref alUpdateFields);
      // guess match type setting
      string strField = "";
      string strField2 = "";
      int nFieldLoc = -1;
      int nRefdesFieldLoc = -1;

      // update combobox
      dlMatchField.Items.Clear();
      dlExpandRefdes.Items.Clear();
      for(int i = 0; i < alFieldsBOM.Count; i++)
      {
        strField = alFieldsBOM[i].ToString();
        strField2 = alFieldsValbeno[i].ToString();

        if(strField.ToLower() == "refdes" || strField.ToLower() == "reference" || strField.ToLower() == "reference designators" || 
           strField.ToLower() == "reference designator" || strField.ToLower() == "ref des")
        {  // naming is a refdes
          nRefdesFieldLoc = i;
        }
        if(strField.ToLower() == "part number" || strField.ToLower() == "part num" || strField.ToLower() == "partnumber" ||
           strField.ToLower() == "item" || strField.ToLower() == "item number" || strField.ToLower() == "part_number")
        {  // naming is a part number
          nFieldLoc = i;
        }
        dlMatchField.Items.Add(strField + "  ->  " + strField2);
        dlExpandRefdes.Items.Add(strField + "  ->  " + strField2);
      }
      // Without a part-number name the first field is used, so match-field compare is chosen
      // whenever any field exists. Sequential compare remains only when there are no fields.
      if(nFieldLoc == -1 && alFieldsBOM.Count > 0)
      {
        nFieldLoc = 0;
      }

      rbType0.Checked = false;
      rbType1.Checked = true;
      // The refdes check starts on even when no refdes field is found. Then no item is selected,
      // and GetOptions returns an empty refdes field.
      cbxExpandRefdes.Checked = true;

      if(nRefdesFieldLoc > -1)
      {  // we found a refdes field
        cbxExpandRefdes.Checked = true;
        dlExpandRefdes.SelectedIndex = nRefdesFieldLoc;
      }

      if(nFieldLoc > -1)
      {  // we found a part number field match field
        rbType0.Checked = true;
        rbType1.Checked = false;
        dlMatchField.SelectedIndex = nFieldLoc;
      }

      // Called directly because setting Checked raises no event when the value does not change.
      CompareTypeChanged();
      ExpandRefdesChanged();
    }

    // on change for compare type
    private void OnCompareTypeChanged(object sender, EventArgs e)
    {
      CompareTypeChanged();
    }
    public void CompareTypeChanged()
    {
      dlMatchField.Enabled = rbType0.Checked;
    }

    // on change for expand refdes checkbox
    private void OnExpandRefdesChanged(object sender, EventArgs e)
    {
      ExpandRefdesChanged();
    }
    public void ExpandRefdesChanged()
    {
      dlExpandRefdes.Enabled = cbxExpandRefdes.Checked;
    }

    // get match field and expand refdes field
    public void GetOptions(ref string strMatchField, ref string strRefdesField)
    {
      // Both results are the full display text "BOM  ->  Valbeno", not a bare field name. An empty
      // string means the option is off or nothing is selected.
      strMatchField = "";
      strRefdesField = "";
      // get selected field match
      if(rbType0.Checked && dlMatchField.SelectedIndex > -1)
      {
        strMatchField = dlMatchField.Items[dlMatchField.SelectedIndex].ToString();
      }
      // get selected field for refdes
      if(cbxExpandRefdes.Checked && dlExpandRefdes.SelectedIndex > -1)
      {
        strRefdesField = dlExpandRefdes.Items[dlExpandRefdes.SelectedIndex].ToString();
      }
    }

    // parent dialog
    public CompareItems pCompareDlg;
  }
}
