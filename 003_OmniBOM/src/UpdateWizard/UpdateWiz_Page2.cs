/*
 * Builds a list of Valbeno-to-BOM field pairs to update. LoadFields fills both combo boxes.
 * Choosing a Valbeno field puts its name into the editable BOM combo as a default. Add and Remove
 * edit the list. GetUpdateFields returns the pairs as two parallel lists, or the current combo
 * selection when the list is empty.
 */
using System;
using System.Windows.Forms;

namespace OmniBOM.UpdateWizard
{
  /// <summary>
  /// Update wizard page 2: Setup update fields
  /// </summary>
  public partial class UpdateWiz_Page2 : UserControl
  {
    public UpdateWiz_Page2()
    {
      InitializeComponent();
      // add columns to lvUpdateFields
      lvUpdateFields.Columns.Add("Update Valbeno Field");
      // Column 1 holds the BOM field, which GetUpdateFields reads back through SubItems[1].
      lvUpdateFields.Columns.Add("To BOM Field");
    }

    public void LoadFields(ref System.Collections.ArrayList alBOMFields, ref System.Collections.ArrayList alValbenoFields)
    {
      dlAddBOMField.Items.Clear();
      // Each entry is cast to string by foreach, so a non-string item throws InvalidCastException.
      foreach(string strField in alBOMFields)
      {
        dlAddBOMField.Items.Add(strField);
      }
      dlAddValbenoField.Items.Clear();
      foreach(string strField in alValbenoFields)
      {
        dlAddValbenoField.Items.Add(strField);
      }
      // This syncs the Found text box with the checkbox's current state after loading.
      FoundFieldOptionChange();
    }

    // On changing the Valbeno field combo box
    private void OnValbenoFieldChanged(object sender, EventArgs e)
    {
      if(dlAddValbenoField.SelectedIndex > -1)
      {  // we at least have a field selection
        dlAddBOMField.Text = dlAddValbenoField.Items[dlAddValbenoField.SelectedIndex].ToString();
      }
    }
    
    // On adding an update field
    private void OnAddField(object sender, EventArgs e)
    {
      string strFieldBOM = "";
      string strFieldValbeno = "";
      if(dlAddValbenoField.SelectedIndex > -1)
      {
        strFieldValbeno = dlAddValbenoField.Items[dlAddValbenoField.SelectedIndex].ToString();
      }
      strFieldBOM = dlAddBOMField.Text;
      // A Valbeno field is required, but an empty BOM field defaults to the same name. Duplicate
      // pairs are not checked.
      if(strFieldValbeno.Length < 1)
      {  // no Valbeno field selected
        MessageBox.Show("Valbeno field not specified.", "OmniBOM");
        return;
      }
      if(strFieldBOM.Length < 1)
      {  // no BOM field
        strFieldBOM = strFieldValbeno;
      }
      // add field match item
      ListViewItem iNewItem = new ListViewItem();
      iNewItem.Text = strFieldValbeno;
      iNewItem.SubItems.Add(strFieldBOM);
      lvUpdateFields.Items.Add(iNewItem);
      lvUpdateFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
    }

    // On removing an update field
    private void OnRemoveField(object sender, EventArgs e)
    {
      // Walking backwards keeps RemoveAt from shifting rows that have not yet been checked.
      for(int i = (lvUpdateFields.Items.Count - 1); i >= 0; i--)
      {
        if(lvUpdateFields.Items[i].Selected)
        {
          lvUpdateFields.Items.RemoveAt(i);
        }
      }
    }

    // On changing the set for found field option
    private void OnFoundFieldOptionChange(object sender, EventArgs e)
    {
      FoundFieldOptionChange();
    }
    private void FoundFieldOptionChange()
    {
      tbxFoundField.Enabled = cbxFoundField.Checked;
    }

    // function to get update fields
    public void GetUpdateFields(ref System.Collections.ArrayList alUpdateBOMFields, ref System.Collections.ArrayList alUpdateValbenoFields)
    {
      string strBOM = "";
      string strValbeno = "";

      alUpdateBOMFields.Clear();
      alUpdateValbenoFields.Clear();
      // With no rows added, the current combo selection counts as a single pair. For example,
      // selecting "Qty" with the BOM box empty yields ["Qty"] in both lists.
      if(lvUpdateFields.Items.Count < 1)
      {
        if(dlAddValbenoField.SelectedIndex > -1)
        {
          strValbeno = dlAddValbenoField.Items[dlAddValbenoField.SelectedIndex].ToString();
          strBOM = dlAddBOMField.Text;
          if(strBOM.Length < 1)
          {
            strBOM = strValbeno;
          }
          alUpdateValbenoFields.Add(strValbeno);
          alUpdateBOMFields.Add(strBOM);
        }
      }
      else
      {
        for(int i = 0; i < lvUpdateFields.Items.Count; i++)
        {
          alUpdateValbenoFields.Add(lvUpdateFields.Items[i].Text);
          alUpdateBOMFields.Add(lvUpdateFields.Items[i].SubItems[1].Text);
        }
      }
    }
  }
}
