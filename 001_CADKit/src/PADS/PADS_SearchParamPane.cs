/*
 * Hosts the search-parameter grid: one row per field with its alias, type, load and apply settings
 * and an editable Value/Filter cell, bound to a DataTable. Edits, clearing, row removal and
 * reordering all write into that table and then call RunSearch, which asks the parent PADSForm to
 * rerun its search. Saved filters are read and written through pPADSForm.pKitFrame and listed in
 * the parent's dlFilter dropdown, whose first item is always the "[No Filter]" placeholder.
 * LoadSettings must run before anything that reads the grid, because it creates the columns and
 * binds the table.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using CADKit.Properties;

namespace CADKit.PADS
{
    public partial class PADS_SearchParamPane : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Parent form; every search, SQL-prefix rebuild and filter-store call goes through it.
        /// </summary>
        public PADSForm pPADSForm;
        /// <summary>
        /// Backing store for dgSearchParams; grid rows are read back through DataBoundItem, so grid
        /// order and table order are treated as the same.
        /// </summary>
        public DataTable dtSearchParams = new DataTable();


        public PADS_SearchParamPane(PADSForm pRent)
        {
            // Stored before InitializeComponent so the parent is set before any event handler
            // wired there can run.
            pPADSForm = pRent;
            InitializeComponent();
            // Handle made first: Mono's grid makes its columns again when it gets its handle
            IntPtr hGrid = dgSearchParams.Handle;
        }

        /// <summary>
        /// Adds the six columns and binds the grid. Meant to run once: a second call would try to
        /// add columns with names the table already has, which DataTable rejects.
        /// </summary>
        public void LoadSettings()
        {
            this.dtSearchParams.Columns.Add("Field");
            this.dtSearchParams.Columns.Add("Alias");
            this.dtSearchParams.Columns.Add("Type");
            this.dtSearchParams.Columns.Add("Load");
            this.dtSearchParams.Columns.Add("Apply");
            this.dtSearchParams.Columns.Add("Value/Filter");

            // The grid generates its columns from the table, so grid column indices 0 to 5 follow
            // the order the columns were added above.
            dgSearchParams.DataSource = dtSearchParams;

            // Columns 0 to 4 are read-only, which leaves Value/Filter as the only editable cell.
            dgSearchParams.Columns[0].ReadOnly = true;
            dgSearchParams.Columns[1].ReadOnly = true;
            dgSearchParams.Columns[2].ReadOnly = true;
            dgSearchParams.Columns[3].ReadOnly = true;
            dgSearchParams.Columns[4].ReadOnly = true;

            // Alias, Type, Load and Apply stay in the table for saving and reordering, but only
            // Field and Value/Filter are shown.
            dgSearchParams.Columns[1].Visible = false;
            dgSearchParams.Columns[2].Visible = false;
            dgSearchParams.Columns[3].Visible = false;
            dgSearchParams.Columns[4].Visible = false;
            // Next to Field: Mono's grid scrolls Field away when a cell past the hidden columns is clicked
            dgSearchParams.Columns[5].DisplayIndex = 1;
        }

        /// <summary>
        /// Rebuilds the filter dropdown and then selects strSelectFilter through the parent.
        /// </summary>
        public void LoadFilters(string strSelectFilter)
        {
            pPADSForm.dlFilter.Items.Clear();
            // Index 0 is always this placeholder; OnSaveAsFilter skips it by starting its loop at
            // 1.
            pPADSForm.dlFilter.Items.Add("[No Filter]");  // Add this as an option to the dropdown list
            
            ArrayList alFilters = pPADSForm.pKitFrame.GetPADSLogicToolkitFilters();
            foreach (string strFilter in alFilters)
            {
                pPADSForm.dlFilter.Items.Add(strFilter);
            }
            
            pPADSForm.SelectFilter(strSelectFilter);
        }

        void OnFormResize(object sender, EventArgs e)
        {
            this.ResizeWindow();
        }

        /// <summary>
        /// Fills the pane's width and the height below the grid's top edge.
        /// </summary>
        public void ResizeWindow()
        {
            dgSearchParams.Width = this.ClientSize.Width;

            // The height is only changed while more than 2 pixels are left, so a very small pane
            // keeps the grid's previous height.
            if ((this.ClientSize.Height - dgSearchParams.Top) > 2)
            {
                dgSearchParams.Height = this.ClientSize.Height - dgSearchParams.Top;
            }
        }

        /// <summary>
        /// Each committed cell edit starts a new search.
        /// </summary>
        void OnEndEditParamGrid(object sender, DataGridViewCellEventArgs e)
        {
            RunSearch();
        }
        void OnClear_Button(object sender, EventArgs e)
        {
            pPADSForm.ClearSearchParams();
            RunSearch();
        }

        /// <summary>
        /// Searches only when dlOperation is on its first or second entry; any other selection
        /// leaves the results as they are.
        /// </summary>
        public void RunSearch()
        {
            if (pPADSForm.dlOperation.SelectedIndex == 0 || pPADSForm.dlOperation.SelectedIndex == 1) 
            {
                pPADSForm.RunAddSearch(true);
            }
        }

        /// <summary>
        /// Delete empties the Value/Filter cell of each selected row rather than removing the row,
        /// since the grid does not allow row deletion, and then searches once.
        /// </summary>
        private void OnKeyUpParamGrid(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                foreach (DataGridViewRow dr in dgSearchParams.Rows)
                {
                    if (dr.Selected)
                    {
                        DataRowView drv = (DataRowView)dr.DataBoundItem;
                        DataRow row = drv.Row;
                        row["Value/Filter"] = "";
                    }
                }
                this.RunSearch();
            }
        }

        /// <summary>
        /// nIndex is a grid row index; an index outside the grid's rows makes the Rows indexer
        /// throw.
        /// </summary>
        public void GetSearchFieldAndFilterValue(int nIndex, ref string strFieldName, ref string strFilterValue)
        {
            DataGridViewRow dr = this.dgSearchParams.Rows[nIndex];
            DataRowView drv = (DataRowView)dr.DataBoundItem;
            DataRow row = drv.Row;

            strFieldName = row["Field"].ToString();
            strFilterValue = row["Value/Filter"].ToString();
        }

        /// <summary>
        /// Compares field names without regard to case and returns "" when no row matches; if
        /// several rows match, the last one's value is returned.
        /// </summary>
        public string GetSearchFieldFilterValue(string strFieldName)
        {
            string strFilterValue = "";
            strFieldName = strFieldName.ToLower();
            foreach (DataGridViewRow dr in this.dgSearchParams.Rows)
            {
                DataRowView drv = (DataRowView)dr.DataBoundItem;
                DataRow row = drv.Row;

                if (row["Field"].ToString().ToLower() == strFieldName)
                {
                    strFilterValue = row["Value/Filter"].ToString();
                }
            }
            return strFilterValue;
        }
        /// <summary>
        /// Sets the value on every row whose field matches regardless of case, then always runs a
        /// search.
        /// </summary>
        public void SetSearchFieldFilterValue(string strFieldName, string strFilterValue)
        {
            strFieldName = strFieldName.ToLower();
            foreach (DataGridViewRow dr in this.dgSearchParams.Rows)
            {
                DataRowView drv = (DataRowView)dr.DataBoundItem;
                DataRow row = drv.Row;

                if (row["Field"].ToString().ToLower() == strFieldName)
                {
                    row["Value/Filter"] = strFilterValue;
                }
            }
            this.RunSearch();
        }

        /// <summary>
        /// For each grid row, the position of its field in alFieldNames selects the value from
        /// alFieldValues, so the two lists must be parallel. A result of -1 leaves that row
        /// unchanged, and names that match no row are ignored.
        /// </summary>
        public void SetSearchFieldFilterValues(ref ArrayList alFieldNames, ref ArrayList alFieldValues, bool bRunSearch)
        {
            int nResult;
            foreach (DataGridViewRow dr in this.dgSearchParams.Rows)
            {
                DataRowView drv = (DataRowView)dr.DataBoundItem;
                DataRow row = drv.Row;

                nResult = pPADSForm.pKitFrame.FindInStringArrayList(row["Field"].ToString(), ref alFieldNames);
                if (nResult > -1)
                {
                    row["Value/Filter"] = alFieldValues[nResult].ToString();
                }
            }
            if (bRunSearch)
            {
                RunSearch();
            }
        }
        
        /// <summary>
        /// Reloads the parent's settings for the filter and clears all values before applying the
        /// saved ones; an empty name leaves the parameters cleared.
        /// </summary>
        public void LoadFilter(string strFilterName)
        {
            pPADSForm.LoadSettings(strFilterName);

            pPADSForm.ClearSearchParams();

            if (strFilterName.Length > 0)
            {
                ArrayList alFieldNames = new ArrayList();
                ArrayList alFieldValues = new ArrayList();

                pPADSForm.pKitFrame.GetPADSLogicToolkitFilterFields(strFilterName, ref alFieldNames, ref alFieldValues);
                // The search is held back here so that it runs only once, after PrepareSQLPrefix
                // below.
                SetSearchFieldFilterValues(ref alFieldNames, ref alFieldValues, false);
            }
            pPADSForm.PrepareSQLPrefix();
            RunSearch();
        }

        /// <summary>
        /// Gathers the grid into two sets of parallel lists: field names and values as they are,
        /// for the filter itself, and trimmed names plus alias, type, load and apply for the field
        /// settings.
        /// </summary>
        private void OnSaveAsFilter(object sender, EventArgs e)
        {
            ArrayList alFieldNames = new ArrayList();
            ArrayList alFieldValues = new ArrayList();
            ArrayList alFieldNamesNew = new ArrayList();
            ArrayList alFieldAlias = new ArrayList();
            ArrayList alFieldTypes = new ArrayList();
            ArrayList alFieldLoad = new ArrayList();
            ArrayList alFieldApply = new ArrayList();

            foreach (DataGridViewRow dr in this.dgSearchParams.Rows)
            {
                DataRowView drv = (DataRowView)dr.DataBoundItem;
                DataRow row = drv.Row;
                alFieldNames.Add(row["Field"].ToString());
                alFieldValues.Add(row["Value/Filter"].ToString());

                alFieldNamesNew.Add(row["Field"].ToString().Trim());
                alFieldAlias.Add(row["Alias"].ToString().Trim());
                alFieldTypes.Add(row["Type"].ToString().Trim());
                alFieldLoad.Add(row["Load"].ToString().Trim());
                alFieldApply.Add(row["Apply"].ToString().Trim());
            }
            ArrayList alFilters = new ArrayList();
            // Existing filter names handed to the dialog, starting at 1 to skip the placeholder.
            for (int i = 1; i < pPADSForm.dlFilter.Items.Count; i++)
            {
                alFilters.Add(pPADSForm.dlFilter.Items[i].ToString());
            }
            string strCurFilter = "";
            if (pPADSForm.dlFilter.SelectedIndex > -1)
            {
                strCurFilter = pPADSForm.dlFilter.Items[pPADSForm.dlFilter.SelectedIndex].ToString();
            }
            // The placeholder is matched without regard to case and replaced by an empty suggested
            // name.
            if (strCurFilter.ToLower() == "[no filter]")
            {
                strCurFilter = "";
            }
            SaveFilter sf = new SaveFilter("Save Filter", "Filter name:", ref alFilters, strCurFilter, false, false);
            if (sf.ShowDialog() == DialogResult.OK)
            {
                // Saved under the current user's ID unless the dialog marked the filter public.
                string strType = pPADSForm.pKitFrame.strUserID;
                if (sf.bPublicFilter)
                {
                    strType = "-3";  // set this to public
                }

                pPADSForm.pKitFrame.SetPADSLogicToolkitFilter(sf.strNewValue, ref alFieldNames, ref alFieldValues, strType);
                pPADSForm.pKitFrame.SetPADSLogicToolkitFields(false, sf.strNewValue, ref alFieldNamesNew, ref alFieldAlias, ref alFieldTypes, ref alFieldLoad, ref alFieldApply, strType);
                // Reloads the dropdown so it includes the new name and selects it.
                LoadFilters(sf.strNewValue);
            }
        }

        /// <summary>
        /// Walks from the last row down, so deleting a row does not shift the indices still to be
        /// visited; grid index i is used as the table index for the same row.
        /// </summary>
        private void OnRemoveSelected(object sender, EventArgs e)
        {
            for (int i = dgSearchParams.Rows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow dr = this.dgSearchParams.Rows[i];
                if (dr.Selected)
                {
                    dtSearchParams.Rows[i].Delete();
                }
            }
            // The field list has changed, so the SQL prefix is rebuilt before searching.
            pPADSForm.PrepareSQLPrefix();
            RunSearch();
        }
        private void OnMoveUpSelected(object sender, EventArgs e)
        {
            this.MoveSelectedRows(-1);
        }

        private void OnMoveDownSelected(object sender, EventArgs e)
        {
            this.MoveSelectedRows(1);
        }

        /// <summary>
        /// Moves the selected rows one place up (-1) or down (1). All rows are copied into parallel
        /// lists, the lists are rearranged, the table is rebuilt from them, and the selection is
        /// set on the moved rows.
        /// </summary>
        void MoveSelectedRows(int nMoveDirection)
        {
            ArrayList alFieldNames = new ArrayList();
            ArrayList alFieldValues = new ArrayList();
            ArrayList alFieldAlias = new ArrayList();
            ArrayList alFieldTypes = new ArrayList();
            ArrayList alFieldLoad = new ArrayList();
            ArrayList alFieldApply = new ArrayList();
            ArrayList alFieldSelected = new ArrayList();

            foreach (DataGridViewRow dr in this.dgSearchParams.Rows)
            {
                DataRowView drv = (DataRowView)dr.DataBoundItem;
                DataRow row = drv.Row;
                alFieldNames.Add(row["Field"].ToString());
                alFieldValues.Add(row["Value/Filter"].ToString());
                alFieldAlias.Add(row["Alias"].ToString().Trim());
                alFieldTypes.Add(row["Type"].ToString().Trim());
                alFieldLoad.Add(row["Load"].ToString().Trim());
                alFieldApply.Add(row["Apply"].ToString().Trim());
                if (dr.Selected)
                {
                    // Collected in grid order, so the indices are in ascending order before any
                    // reversal.
                    alFieldSelected.Add(dr.Index);
                }
            }
            // Taken before any RemoveAt, so it stays the original row count used by the
            // bottom-edge test.
            int nFieldNameCount = alFieldApply.Count;
            if (alFieldSelected.Count > 0)
            {
                // These indices are the positions before the move. A move down takes them bottom
                // up, so each row moves before the selected rows above it, as a move up takes them
                // top down.
                if (nMoveDirection == 1)
                {
                    alFieldSelected.Reverse();
                }
                for (int i = 0; i < alFieldSelected.Count; i++)
                {
                    // Example moving up with rows A,B,C,D and B and C selected: B (1) is removed
                    // and inserted at 0, giving B,A,C,D; C (2) is removed and inserted at 1,
                    // giving B,C,A,D.
                    int nIndex = (int)alFieldSelected[i];
                    string strFieldName = alFieldNames[nIndex].ToString();
                    string strFieldValue = alFieldValues[nIndex].ToString();
                    string strFieldAlias = alFieldAlias[nIndex].ToString();
                    string strFieldType = alFieldTypes[nIndex].ToString();
                    string strFieldLoad = alFieldLoad[nIndex].ToString();
                    string strFieldApply = alFieldApply[nIndex].ToString();

                    // The row is removed first, so the insert index below counts positions without
                    // it.
                    alFieldNames.RemoveAt(nIndex);
                    alFieldValues.RemoveAt(nIndex);
                    alFieldAlias.RemoveAt(nIndex);
                    alFieldTypes.RemoveAt(nIndex);
                    alFieldLoad.RemoveAt(nIndex);
                    alFieldApply.RemoveAt(nIndex);

                    if (nMoveDirection == -1)
                    {
                        // The i-th selected row at index i has only selected rows above it and
                        // cannot go higher: nIndex becomes i + 1 so it is reinserted where it was.
                        if (nIndex == i)
                        {
                            nIndex = i + 1;
                        }
                        // Example with A (0) and C (2) selected: A is at index i = 0, so it is put
                        // back at 0; C then goes to 1, giving A,C,B,D.
                        alFieldNames.Insert(nIndex - 1, strFieldName);
                        alFieldValues.Insert(nIndex - 1, strFieldValue);
                        alFieldAlias.Insert(nIndex - 1, strFieldAlias);
                        alFieldTypes.Insert(nIndex - 1, strFieldType);
                        alFieldLoad.Insert(nIndex - 1, strFieldLoad);
                        alFieldApply.Insert(nIndex - 1, strFieldApply);
                    }
                    else
                    {
                        // Likewise at the bottom, where the selected rows below it stay.
                        if (nIndex == nFieldNameCount - 1 - i)
                        {
                            nIndex = nFieldNameCount - 2 - i;
                        }

                        // Example moving down with rows A,B,C,D and C and D selected: after
                        // reversal D (3) matches 4-1-0, so it is put back at 3, then C (2) matches
                        // 4-1-1 and is put back at 2.
                        alFieldNames.Insert(nIndex + 1, strFieldName);
                        alFieldValues.Insert(nIndex + 1, strFieldValue);
                        alFieldAlias.Insert(nIndex + 1, strFieldAlias);
                        alFieldTypes.Insert(nIndex + 1, strFieldType);
                        alFieldLoad.Insert(nIndex + 1, strFieldLoad);
                        alFieldApply.Insert(nIndex + 1, strFieldApply);
                    }
                }
                // Rows.Clear removes the rows outright; the table is then refilled in the new list
                // order, and the grid shows the new order through its binding.
                this.dtSearchParams.Rows.Clear();
                for (int i = 0; i < alFieldNames.Count; i++)
                {
                    DataRow drNew = this.dtSearchParams.NewRow();
                    drNew["Field"] = alFieldNames[i].ToString();
                    drNew["Alias"] = alFieldAlias[i].ToString();
                    drNew["Type"] = alFieldTypes[i].ToString();
                    drNew["Load"] = alFieldLoad[i].ToString();
                    drNew["Apply"] = alFieldApply[i].ToString();
                    drNew["Value/Filter"] = alFieldValues[i].ToString();
                    this.dtSearchParams.Rows.Add(drNew);
                }
                // Clears the selection left by the rebuild before reselecting.
                for (int i = 0; i < dgSearchParams.Rows.Count; i++)
                {
                    DataGridViewRow dr = this.dgSearchParams.Rows[i];
                    dr.Selected = false;
                }
                // Each originally selected index is reselected one step in the move direction;
                // indices that would fall outside the grid are skipped.
                for (int i = 0; i < alFieldSelected.Count; i++)
                {
                    int nIndex = (int)alFieldSelected[i];
                    if (nMoveDirection == -1)
                    {
                        if ((nIndex - 1) >= 0)
                        {
                            DataGridViewRow dr = this.dgSearchParams.Rows[nIndex - 1];
                            dr.Selected = true;
                        }
                    }
                    else if ((nIndex + 1) < this.dgSearchParams.Rows.Count)
                    {
                        DataGridViewRow dr = this.dgSearchParams.Rows[nIndex + 1];
                        dr.Selected = true;
                    }
                }
            }
            // Runs even when no row was selected, so the SQL prefix is rebuilt and the search
            // reruns on every click.
            pPADSForm.PrepareSQLPrefix();
            RunSearch();
        }
    }
}
