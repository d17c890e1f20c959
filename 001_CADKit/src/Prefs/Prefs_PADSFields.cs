/*
 * Edits which fields, from a fixed list plus the available attributes, are mapped for a chosen
 * filter, and saves the checked rows. LoadAll fills the list and the filter combo through
 * LoadValbenoFields, then lays the stored mappings for the current filter over the rows through
 * LoadSettings. Selecting a row copies its cells into the single opField object shown in the
 * PropertyGrid (LoadRowData). Grid item changes, row changes and saving copy opField back into the
 * row named by nSelectedRow (SetRowData). bIsLoading is the shared guard that turns the handlers
 * off while code changes the list, combo or grid, and SaveSettings writes only after LoadAll has
 * set bLoaded.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace CADKit.Prefs
{
    public partial class Prefs_PADSFields : UserControl
    {
        /// <summary>
        /// pRent is stored before InitializeComponent; Load and Apply are zero-width columns that
        /// hide per-row storage read by LoadRowData and SaveSettings.
        /// </summary>
        public Prefs_PADSFields(Preferences pRent)
        {
            this.pDlgParent = pRent;
            InitializeComponent();
            // Build the list columns
            this.lvFields.Columns.Add("Valbeno Field");
            this.lvFields.Columns.Add("Alias");
            this.lvFields.Columns.Add("Type");
            this.lvFields.Columns.Add("Load");
            this.lvFields.Columns.Add("Apply");
            this.lvFields.Columns[3].Width = 0;
            this.lvFields.Columns[4].Width = 0;
            return;
        }
        /// <summary>
        /// Runs when the control first loads: binds opField to the grid, widens the description
        /// pane to eight lines and clears bLoaded so the next LoadAll fills the list.
        /// </summary>
        private void Prefs_PADSFields_Load(object sender, System.EventArgs e)
        {
            this.pgFields.SelectedObject = this.opField;
            ResizeDescriptionArea(ref this.pgFields, 8);
            this.bLoaded = false;

        }
        /// <summary>
        /// Finds the grid's child control whose type is named DocComment by reflection, sets its
        /// Lines, and sets userSized on its base type so the grid keeps that height; if userSized
        /// is absent only Lines is set, and any reflection error is swallowed, leaving the default
        /// size.
        /// </summary>
        void ResizeDescriptionArea(ref PropertyGrid grid, int nNumLines)
        {
            // Now using reflection to get our expanded text box
            try
            {
                PropertyInfo propertyInfo = grid.GetType().GetProperty("Controls");
                Control.ControlCollection coll = (Control.ControlCollection)propertyInfo.GetValue(grid, null);
                foreach (Control ctrl in coll)
                {
                    Type type = ctrl.GetType();

                    if (type.Name == "DocComment")
                    {
                        propertyInfo = type.GetProperty("Lines");
                        propertyInfo.SetValue(ctrl, nNumLines, null);
                        FieldInfo field = type.BaseType.GetField("userSized", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (field != null)
                            field.SetValue(ctrl, true);
                    }

                }

            }
            catch
            {
            }
            return;
        }
        /// <summary>
        /// Fills the list once per bLoaded; LoadValbenoFields must run first because LoadSettings
        /// finds rows by their text and reads the filter combo, both filled there, and each callee
        /// sets and clears bIsLoading itself.
        /// </summary>
        public void LoadAll()
        {
            if (this.bLoaded == false)
            {
                this.bIsLoading = true;
                LoadValbenoFields();
                LoadSettings();
                this.bIsLoading = false;
                this.bLoaded = true;
            }
            return;
        }
        /// <summary>
        /// Row order is six fixed names, one "Attribute: name" row per available attribute, then
        /// Vendor and Vendor Part Number; row indexes follow this order, e.g. two attributes A and
        /// B give ten rows with "Attribute: A" at index 6.
        /// </summary>
        public void LoadValbenoFields()
        {
            this.bIsLoading = true;
            ArrayList arrFields = new ArrayList();
            arrFields.Add("Part Number");
            arrFields.Add("Description");
            arrFields.Add("Rev");
            arrFields.Add("Type");
            arrFields.Add("Category");
            arrFields.Add("Status");
            ArrayList arrAtts = this.pDlgParent.pKitFrame.GetAvailableAttributes();
            foreach (string strAtt in arrAtts)
            {
                arrFields.Add("Attribute: " + strAtt);
            }
            arrFields.Add("Vendor");
            arrFields.Add("Vendor Part Number");

            this.lvFields.Items.Clear();
            // Four empty subitems are added so that SubItems[1] to SubItems[4] always exist for
            // LoadSettings, LoadRowData and SetRowData.
            for (int i = 0; i < arrFields.Count; i++)
            {
                ListViewItem item = new ListViewItem(arrFields[i].ToString());
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.SubItems.Add("");
                lvFields.Items.Add(item);
            }
            this.lvFields.SelectedItems.Clear();
            this.lvFields.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvFields.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvFields.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvFields.Columns[3].Width = 0;
            this.lvFields.Columns[4].Width = 0;


            // Now load the filter list
            this.dlFilter.Items.Clear();
            // "[No Filter]" comes first; LoadSettings and SaveSettings turn it, in any case, into
            // an empty filter string.
            this.dlFilter.Items.Add("[No Filter]");
            ArrayList arrFilters = this.pDlgParent.pKitFrame.GetPADSLogicToolkitFilters();
            foreach (string strFilter in arrFilters)
            {
                this.dlFilter.Items.Add(strFilter);
            }
            // bIsLoading is still true here, so the resulting selection change does not trigger
            // LoadSettings through OnSelectedFilterChanged.
            this.pDlgParent.pKitFrame.SelectComboBoxItem(ref this.dlFilter, "[No Filter]");
            this.bIsLoading = false;
            return;
        }
        /// <summary>
        /// Resets only the check marks, then checks each row that matches a stored record for the
        /// filter and copies the record's Alias, FieldType, LoadField and ApplyField into subitems
        /// 1 to 4; rows without a record keep the cell text they already held.
        /// </summary>
        public void LoadSettings()
        {
            this.bIsLoading = true;
            // No row stays selected, so the next selection does not write the mapping shown before
            // this load into a row of the newly loaded filter.
            this.nSelectedRow = -1;
            foreach (ListViewItem item in lvFields.Items)
            {
                item.Checked = false;
            }
            string strFilter = "";
            // With nothing selected in the combo, the empty filter string is used.
            if (this.dlFilter.SelectedIndex > -1)
            {
                strFilter = dlFilter.Items[dlFilter.SelectedIndex].ToString();
            }
            if (strFilter.ToLower() == "[no filter]")
                strFilter = "";
            DataTable tblFields = this.pDlgParent.pKitFrame.GetPADSLogicToolkitFields(true, strFilter);
            foreach (DataRow drIter in tblFields.Rows)
            {
                string strField = this.pDlgParent.pKitFrame.GetDataRowData(drIter, "Field", "");
                int nField = GetValbenoField(strField);
                // Records whose Field matches no row text are skipped.
                if (nField > -1)
                {
                    ListViewItem item = this.lvFields.Items[nField];
                    item.Checked = true;
                    item.SubItems[1].Text = this.pDlgParent.pKitFrame.GetDataRowData(drIter, "Alias", "");
                    item.SubItems[2].Text = this.pDlgParent.pKitFrame.GetDataRowData(drIter, "FieldType", "");
                    item.SubItems[3].Text = this.pDlgParent.pKitFrame.GetDataRowData(drIter, "LoadField", "");
                    item.SubItems[4].Text = this.pDlgParent.pKitFrame.GetDataRowData(drIter, "ApplyField", "");
                }
            }
            this.lvFields.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvFields.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvFields.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
            this.lvFields.Columns[3].Width = 0;
            this.lvFields.Columns[4].Width = 0;
            this.lvFields.Columns[3].Width = 0;
            this.lvFields.Columns[4].Width = 0;
            this.bIsLoading = false;
            return;
        }
        /// <summary>
        /// Case-insensitive linear search of row text; setting nIter to Count ends the loop, so the
        /// first match wins, and -1 means no row matches, e.g. "vendor" finds the "Vendor" row.
        /// </summary>
        public int GetValbenoField(string strFieldName)
        {
            int nRow = -1;
            strFieldName = strFieldName.ToLower();
            for (int nIter = 0; nIter < lvFields.Items.Count; nIter++)
            {
                if (lvFields.Items[nIter].Text.ToLower() == strFieldName)
                {
                    nRow = nIter;
                    nIter = lvFields.Items.Count;
                }
            }
            return nRow;
        }
        /// <summary>
        /// Selecting the checked row makes it the current row, then LoadRowData copies its new
        /// check state into opField and SetRowData writes the normalized values back, so an empty
        /// Load cell of a just-checked row becomes "Yes".
        /// </summary>
        private void OnFieldListItemChecked(object sender, ItemCheckedEventArgs e)
        {
            e.Item.Selected = true;
            LoadRowData();
            SetRowData();
        }
        private void OnFieldListSelectedItemChanged(object sender, System.EventArgs e)
        {
            FieldListItemSelected();
        }

        private bool bIsLoading;
        public bool bLoaded = false;
        public Preferences pDlgParent;
        public ValbenoPADSField opField = new ValbenoPADSField();
        public int nSelectedRow = -1;
        /// <summary>
        /// SetRowData must run first, while nSelectedRow still names the previous row, so pending
        /// grid values land there; only then does nSelectedRow move and opField get refilled, and
        /// with no selection it stays -1 so grid values go nowhere.
        /// </summary>
        public void FieldListItemSelected()
        {
            if (this.bIsLoading == false)
            {
                SetRowData();
                this.nSelectedRow = -1;
                if (lvFields.SelectedItems.Count > 0)
                {
                    nSelectedRow = lvFields.SelectedItems[0].Index;
                    LoadRowData();
                }
            }
            return;
        }
        /// <summary>
        /// Fills opField from the current row, setting bIsLoading meanwhile so grid events raised
        /// by the reassignment do not write half-filled values back.
        /// </summary>
        public void LoadRowData()
        {
            if (this.nSelectedRow > -1 && this.bIsLoading == false)
            {
                this.bIsLoading = true;
                ListViewItem item = this.lvFields.Items[nSelectedRow];
                this.opField.Field = item.Text;
                this.opField.Include = item.Checked;
                string strAlias = item.SubItems[1].Text;
                // An empty alias falls back to the row text without the prefix, e.g. "Attribute:
                // Value" gives "Value".
                if (strAlias.Length < 1)
                {
                    strAlias = item.Text;
                    strAlias = strAlias.Replace("Attribute:", "").Trim();
                }
                this.opField.Alias = strAlias;
                string strType = item.SubItems[2].Text;
                // An empty type is guessed from the row text; later tests win, so "Attribute: Pkg
                // Symbol" contains both "symbol" and "pkg " and ends as Decal.
                if (strType.Length < 1)
                {
                    strType = "Attribute";
                    if (item.Text.ToLower() == "part number")
                    {
                        strType = "Part Number";
                    }
                    if (item.Text.ToLower().Contains("symbol") || item.Text.ToLower().Contains("part type"))
                    {
                        strType = "Symbol";
                    }
                    if (item.Text.ToLower().Contains("decal") || item.Text.ToLower().Contains("package") || item.Text.ToLower().Contains("package") || item.Text.ToLower().Contains("pkg "))
                    {
                        strType = "Decal";
                    }
                }
                this.opField.Type = strType;
                string strLoad = item.SubItems[3].Text;
                // An empty Load cell follows the check mark; "0", "no" and "false" (the last two
                // in any case) read as false, any other text such as "Yes" or "1" as true.
                if (strLoad.Length < 1)
                {
                    strLoad = "0";
                    if (item.Checked)
                        strLoad = "1";
                }
                if (strLoad == "0" || strLoad.ToLower() == "no" || strLoad.ToLower() == "false")
                {
                    this.opField.Load = false;
                }
                else
                {
                    this.opField.Load = true;
                }
                string strApply = item.SubItems[4].Text;
                // Apply is read by the same rules as Load.
                if (strApply.Length < 1)
                {
                    strApply = "0";
                    if (item.Checked)
                        strApply = "1";
                }
                if (strApply == "0" || strApply.ToLower() == "no" || strApply.ToLower() == "false")
                {
                    this.opField.Apply = false;
                }
                else
                {
                    this.opField.Apply = true;
                }
                this.pgFields.SelectedObject = this.opField;
                // The same object is set again, and Mono's grid redraws its values only on Refresh.
                this.pgFields.Refresh();
                this.bIsLoading = false;
            }
            return;
        }
        private void OnSelectedObjectChanged(object sender, System.EventArgs e)
        {
            SetRowData();
        }
        /// <summary>
        /// Moving between grid properties is the point where grid edits are copied into the current
        /// row.
        /// </summary>
        private void OnSelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            SetRowData();
        }
        /// <summary>
        /// Copies opField into row nSelectedRow unless no row is current or a load is running; an
        /// empty alias is replaced by the field name, and Load and Apply are written as "Yes" or
        /// "No", which LoadRowData reads back as true and false.
        /// </summary>
        public void SetRowData()
        {
            if (this.nSelectedRow > -1 && this.bIsLoading == false)
            {
                ListViewItem item = this.lvFields.Items[nSelectedRow];
                item.Text = this.opField.Field;
                item.Checked = this.opField.Include;
                string strAlias = this.opField.Alias;
                if (strAlias.Length < 1)
                {
                    strAlias = this.opField.Field;
                }
                item.SubItems[1].Text = strAlias;
                item.SubItems[2].Text = this.opField.Type;
                if (this.opField.Load)
                    item.SubItems[3].Text = "Yes";
                else
                    item.SubItems[3].Text = "No";
                if (this.opField.Apply)
                    item.SubItems[4].Text = "Yes";
                else
                    item.SubItems[4].Text = "No";
                this.lvFields.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.HeaderSize);
                this.lvFields.AutoResizeColumn(1, ColumnHeaderAutoResizeStyle.HeaderSize);
                this.lvFields.AutoResizeColumn(2, ColumnHeaderAutoResizeStyle.HeaderSize);
                this.lvFields.Columns[3].Width = 0;
                this.lvFields.Columns[4].Width = 0;
                this.lvFields.Columns[3].Width = 0;
                this.lvFields.Columns[4].Width = 0;
            }
            return;
        }
        /// <summary>
        /// Returns true in every case, also when bLoaded is false and nothing is written.
        /// </summary>
        public bool SaveSettings()
        {
            bool bIgnoreFilters = false;

            if (this.bLoaded)
            {
                // Writes a pending grid edit into its row first so the save includes it.
                SetRowData();
                bool bSymbol = false;
                bool bPartNumber = false;
                string strType = "";

                ArrayList arrOmni = new ArrayList();
                ArrayList arrAlias = new ArrayList();
                ArrayList arrType = new ArrayList();
                ArrayList arrLoad = new ArrayList();
                ArrayList arrApply = new ArrayList();

                // The five lists are parallel: one entry per checked row, all at the same index,
                // in row order; unchecked rows are not passed.
                foreach (ListViewItem item in this.lvFields.Items)
                {
                    if (item.Checked)
                    {
                        strType = item.SubItems[2].Text;
                        if (strType.ToLower() == "symbol")
                            bSymbol = true;
                        if (strType.ToLower() == "part number")
                            bPartNumber = true;

                        arrOmni.Add(item.Text);
                        arrAlias.Add(item.SubItems[1].Text);
                        arrType.Add(item.SubItems[2].Text);
                        arrLoad.Add(item.SubItems[3].Text);
                        arrApply.Add(item.SubItems[4].Text);
                    }
                }
                string strSelection = "";
                if (this.dlFilter.SelectedIndex > -1)
                {
                    strSelection = this.dlFilter.Items[this.dlFilter.SelectedIndex].ToString();
                }
                if (strSelection.ToLower() == "[no filter]")
                    strSelection = "";
                strType = "";
                if (bSymbol == false)
                {
                    strType = "Symbol field is not defined";
                }
                if (bPartNumber == false)
                {
                    strType = "Part Number field is not defined";
                }

                // The mappings are saved under the selected filter, with "[No Filter]" passed as
                // the empty string.
                this.pDlgParent.pKitFrame.SetPADSLogicToolkitFields(bIgnoreFilters, strSelection, ref arrOmni, ref arrAlias, ref arrType, ref arrLoad, ref arrApply, "-3");
            }
          
            bool bRet = true;

            return bRet;
        }

        /// <summary>
        /// The single object the grid edits for whichever row is current; Field is read-only so the
        /// row name cannot change, Type gets its dropdown from FieldTypeConverter, and the starting
        /// values come from the field initializers, not from the DefaultValue attributes, which
        /// only drive the grid's bold display and reset.
        /// </summary>
        [DefaultProperty("IncludeField")]
        public class ValbenoPADSField
        {
            private string strValbenoField = "";
            private string strAlias = "";
            private string strType = "Attribute";

            private bool bLoadField = true;
            private bool bApplyField = true;
            private bool bIncludeField;

            [ReadOnly(true)]
            [Description("Valbeno field to include/exclude from search/update operations")]
            [Category("General")]
            public string Field
            {
                get { return this.strValbenoField; }
                set { this.strValbenoField = value; }
            }

            [Category("General")]
            [Description("Include or exclude the field as a search or update field")]
            [DefaultValue(true)]
            public bool Include
            {
                get { return bIncludeField; }
                set { bIncludeField = value; }
            }

            [Description("Name to be used as the attribute name")]
            [Category("General")]
            public string Alias
            {
                get { return this.strAlias; }
                set { this.strAlias = value; }
            }
            [Category("Operational")]
            [TypeConverterAttribute(typeof(FieldTypeConverter))]
            [DefaultValue("Attribute")]
            [Description("How the field will be mapped")]
            public string Type
            {
                get { return this.strType; }
                set { this.strType = value; }
            }

            [Description("Indicates that the field will be loaded as a search parameter during update and validate operations")]
            [Category("Operational")]
            [DefaultValue(false)]
            public bool Load
            {
                get { return this.bLoadField; }
                set { this.bLoadField = value; }
            }
            [DefaultValue(false)]
            [Category("Operational")]
            [Description("Indicates that the field will be applied as an attribute during add and update operations")]
            public bool Apply
            {
                get { return this.bApplyField; }
                set { this.bApplyField = value; }
            }
        }

        /// <summary>
        /// Offers the four type names that LoadRowData guesses as a dropdown;
        /// GetStandardValuesExclusive returns false, so the grid also accepts any other typed
        /// string.
        /// </summary>
        public class FieldTypeConverter : StringConverter
        {
            public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) 
            {
                string[] arr = new string[] { "Attribute", "Part Number", "Symbol", "Decal" };
                return new StandardValuesCollection(arr);
            }
            public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return false; }
        }

        /// <summary>
        /// Reloads the mappings for the newly chosen filter without calling SaveSettings, so
        /// unsaved edits shown for the old filter are replaced; skipped while code fills the combo.
        /// </summary>
        private void OnSelectedFilterChanged(object sender, System.EventArgs e)
        {
            if (!this.bIsLoading)
                LoadSettings();
        }

        /// <summary>
        /// The return value of SaveSettings is ignored here.
        /// </summary>
        private void OnSaveSettings(object sender, System.EventArgs e)
        {
            SaveSettings();
        }

    }
}
