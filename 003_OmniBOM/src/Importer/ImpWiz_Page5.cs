/*
 * Shows the rows chosen on the previous wizard page in an editable grid and offers column tools
 * before the import is finished. LoadImportData copies page 4's list view into one string-typed
 * DataTable. It can fold wrapped rows and turn marker characters into a level column, then drops
 * unchecked columns and binds the grid. Find/replace, split, merge, rename and row deletion all
 * edit that same table in place, and column changes end in ResetSortMode so the grid follows the
 * table and stays unsortable. LoadImportData must run first because it sets pImporterParent, which
 * the split, merge and rename paths use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using OmniBOM.CommonDlgs;

namespace OmniBOM.Importer
{
    public class ImpWiz_Page5 : UserControl
    {
        /// <summary>
        /// Working table behind the grid; every tool on this page edits it, and the wizard form
        /// merges it into the current sheet on Finish.
        /// </summary>
        public DataTable dtImportSource;
        /// <summary>
        /// Set by LoadImportData and null until then, so split, merge and rename need that call
        /// first.
        /// </summary>
        public ImporterForm pImporterParent;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to dtImportSource; OnDeleteRows maps its row indexes straight onto table rows.
        /// </summary>
        public System.Windows.Forms.DataGridView dgImportSource;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonReplace;
        private System.Windows.Forms.ToolStripButton toolStripSplit;
        private System.Windows.Forms.ToolStripButton toolStripMerge;
        private System.Windows.Forms.ToolStripButton toolStripDelete;

        //-----------------------
        public ImpWiz_Page5()
        {
            InitializeComponent();
            // Created once; LoadImportData clears and refills this same object on each visit to
            // the page.
            dtImportSource = new DataTable();
        }

        //-------------------------
        public void LoadImportData(ImporterForm pImporter)
        {
            pImporterParent = pImporter;
            // Column and row counts come from page 4's list view, the only data source used here.
            int nSourceCols = pImporter.ucPage4.lvImportDataSource.Columns.Count;
            int nSourceRows = pImporter.ucPage4.lvImportDataSource.Items.Count;

            // Rows are cleared before columns, so no schema from an earlier visit is left over.
            dtImportSource.Rows.Clear();
            dtImportSource.Columns.Clear();
            for (int n = 0; n < nSourceCols; n++)
            {
                // One column per list-view header, named by its text and typed string; two headers
                // with the same text would make Add throw a DuplicateNameException.
                dtImportSource.Columns.Add(pImporter.ucPage4.lvImportDataSource.Columns[n].Text, typeof(string));
            }

            DataRow oRow;
            for(int nRow=0;nRow<nSourceRows;nRow++)
            {
                oRow = dtImportSource.NewRow();
                for (int n = 0; n < nSourceCols; n++)
                {
                    // Each item must carry at least nSourceCols subitems, or SubItems[n] throws.
                    oRow[n] = pImporter.ucPage4.lvImportDataSource.Items[nRow].SubItems[n].Text;
                }
                
                dtImportSource.Rows.Add(oRow);
            }

            // Wrapped data
            if (pImporter.ucPage4.cbxCheckForWrap.Checked && pImporter.ucPage4.dlWrappedCol.SelectedItem != null)
            {
                // The wrap column is passed by name, taken as the text of the selected list entry.
                CheckForWrappedData(pImporter.ucPage4.dlWrappedCol.Items[pImporter.ucPage4.dlWrappedCol.SelectedIndex].ToString(),
                    pImporter.ucPage4.cbxCreateNew.Checked, pImporter.ucPage4.tbxWrappedColNewName.Text.Trim());
            }

            // Hier Data
            if (pImporter.ucPage4.cbxCheckHier.Checked && pImporter.ucPage4.dlHierCol.SelectedItem != null)
            {
                // Runs after wrap folding, so level counting sees the folded rows; the marker text
                // is read from the Text of dlHierChars.
                CheckForHierarchyColumn(pImporter.ucPage4.dlHierCol.Items[pImporter.ucPage4.dlHierCol.SelectedIndex].ToString(),
                    pImporter.ucPage4.dlHierChars.Text, pImporter.ucPage4.tbxHierNew.Text.Trim());
            }

            // Remove excluded columns
            string sCol;
            // Exclusion runs last so the wrap and hierarchy steps can still read columns the user
            // left out; Remove by name throws if an unchecked entry names no column in the table.
            for (int i = 0; i < pImporter.ucPage4.lvIncludeColumns.Items.Count; i++)
            {
                if (!pImporter.ucPage4.lvIncludeColumns.Items[i].Checked)
                {
                    sCol = pImporter.ucPage4.lvIncludeColumns.Items[i].Text;
                    dtImportSource.Columns.Remove(sCol);
                }
            }

            
            // Binding happens only after all shaping steps, and AutoResizeColumns fits widths to
            // the final content.
            dgImportSource.DataSource = dtImportSource;
            dgImportSource.AutoResizeColumns();
            ResetSortMode();
        }

        //--------------------------
        private void ResetSortMode()
        {
            // Mono's grid does not follow columns added to or removed from its bound table, so it
            // is bound again when the two differ.
            if (dgImportSource.Columns.Count != dtImportSource.Columns.Count)
            {
                dgImportSource.DataSource = null;
                dgImportSource.DataSource = dtImportSource;
            }
            // Blocking sorting keeps grid row n equal to table row n, which OnDeleteRows depends
            // on.
            foreach (DataGridViewColumn oCol in dgImportSource.Columns)
            {
                oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }
        //-------------------------
        private void CheckForWrappedData(string strCheckColumn, bool bCreateNew, string strNewColName)
        {
            if (strCheckColumn.Length > -1)
            {
                // A blank name falls back to "Wrap Data".
                if (strNewColName.Length < 1)
                {
                    strNewColName = "Wrap Data";
                }
                // The name actually used is whatever GetNextDataTableColumnName returns for this
                // table.
                strNewColName = pImporterParent.pBOMParent.GetNextDataTableColumnName(ref dtImportSource, strNewColName);
                if (bCreateNew)
                {
                    dtImportSource.Columns.Add(strNewColName);
                }

                string strThis, strPrev;
                // Counted after the optional new column is added, so the concatenations below
                // include it.
                int nCols = dtImportSource.Columns.Count; 
                // Walks bottom-up and stops at row 1: each row is compared with the one above, row
                // 0 has nothing above it, and removing row nIndex leaves the rows still to be
                // visited at their indexes.
                for (int nIndex = dtImportSource.Rows.Count - 1; nIndex > 0; nIndex--)
                {
                    DataRow oThis = dtImportSource.Rows[nIndex];
                    DataRow oPrev = dtImportSource.Rows[nIndex - 1];

                    strThis = oThis[strCheckColumn].ToString();
                    strPrev = oPrev[strCheckColumn].ToString();
                    // A row counts as a continuation when its key cell is blank or equals the key
                    // above it, ignoring case.
                    if (strThis.Length < 1 || strThis.ToLower() == strPrev.ToLower())
                    {
                        // The key is blanked before joining, so it never appears in the joined
                        // text.
                        oThis[strCheckColumn] = "";
                        if (bCreateNew)
                        {
                            // Trace with rows A, B, C where B and C continue A: at C, B's new cell
                            // gets C's text; at B, A's new cell gets B's cells, which now include
                            // C's text, so a chain collects into its first row. Pieces are joined
                            // with no separator, and the row above's new cell is overwritten
                            // rather than appended.
                            strThis = "";
                            for (int n = 0; n < nCols; n++)
                            {
                                strThis += oThis[n].ToString();
                            }
                            oPrev[strNewColName] = strThis;
                        }
                        else
                        {
                            // Without a new column, each cell of the row above gets this row's
                            // cell in the same column appended, again with no separator.
                            for (int n = 0; n < nCols; n++)
                            {
                                strThis = oPrev[n].ToString();
                                strThis += oThis[n].ToString();
                                oPrev[n] = strThis;
                            }
                        }
                        // The folded row is dropped once its content has moved up.
                        dtImportSource.Rows.RemoveAt(nIndex);
                    }
                }
            }
        }

        //---------------------------
        private void CheckForHierarchyColumn(string strCheckColumn, string strHierChars, string strHierColumnName)
        {
            // With no marker text the method does nothing; String.Replace would throw on an empty
            // old value.
            if (strCheckColumn.Length > -1 && strHierChars.Length>0)
            {
                if (strHierColumnName.Length < 1)
                {
                    strHierColumnName = "Level";
                }
                // A blank name falls back to "Level" and then passes through
                // GetNextDataTableColumnName like the wrap column.
                strHierColumnName = pImporterParent.pBOMParent.GetNextDataTableColumnName(ref dtImportSource, strHierColumnName);
                dtImportSource.Columns.Add(strHierColumnName);

                string strLevelData;
                foreach (DataRow oRow in dtImportSource.Rows)
                {
                    // Rows with a blank cell get level 1.
                    int nLevel = 1;
                    strLevelData = oRow[strCheckColumn].ToString();
                    if (strLevelData.Length > 0)
                    {
                        // The level is the number of characters Replace removes, plus one. With
                        // marker "." and "..Bolt": 6 - 4 = 2, so level 3, and the cell becomes
                        // "Bolt". A two-character marker counts twice per occurrence, and markers
                        // anywhere in the cell are counted and stripped.
                        nLevel = strLevelData.Length - strLevelData.Replace(strHierChars, "").Length;
                        nLevel++;
                    }
                    // The added column has the default string type, so the level is stored as
                    // text.
                    oRow[strHierColumnName] = nLevel.ToString();
                    oRow[strCheckColumn] = strLevelData.Replace(strHierChars, "");
                }
            }
        }

        //-------------------------
        private void OnDoubleClickHeaderCell(object sender, DataGridViewCellMouseEventArgs e)
        {
            ShowColumnRename(e.ColumnIndex);
        }

        //---------------------------
        public void ShowColumnRename(int nColIndex)
        {
            // Column indexes outside the table are ignored.
            if (nColIndex > -1 && nColIndex < dtImportSource.Columns.Count)
            {
                string strOldColName = dtImportSource.Columns[nColIndex].ColumnName;
                InputFormText oDlg = new InputFormText("Column Name", "Specify new name:", strOldColName, false, true);
                if (oDlg.ShowDialog() == DialogResult.OK)
                {
                    string strNewColName = oDlg.strNewValue;
                    // A name held by another column is refused; the check is skipped when the name
                    // only changes letter case.
                    if(strNewColName.ToLower()!=strOldColName.ToLower() && 
                        pImporterParent.pBOMParent.GetDataTableColumnIndex(ref dtImportSource,strNewColName)!=-1)
                    {
                        strNewColName = "";
                    }

                    // An empty entry also ends here, with the same message.
                    if (strNewColName.Length < 1)
                    {
                        MessageBox.Show("Column name: " + oDlg.strNewValue + " is already used", "OmniBOM");
                        return;
                    }
                    // The column passes through a temporary name before taking the new one, so the
                    // table sees two separate renames.
                    strOldColName = strOldColName + "~~int!!~~";
                    dtImportSource.Columns[nColIndex].ColumnName = strOldColName;
                    dtImportSource.Columns[nColIndex].ColumnName = strNewColName;
                    ResetSortMode();
                }
            }
        }

        //----------------------------
        private void OnReplaceCharacters(object sender, EventArgs e)
        {
            ShowReplace();
        }

        //-------------------------
        private void OnFindReplaceClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowReplace();
        }

        //--------------------------
        private void ShowReplace()
        {
            // The dialog receives this page, and its result is ignored here.
            ReplaceChars oDlg = new ReplaceChars(this);
            oDlg.ShowDialog();
        }

        //--------------------------
        public void ReplaceColumnCharacters(string strColumnName, string strFindChars, string strReplaceChars)
        {
            // An empty find string makes the method do nothing.
            if (strFindChars.Length > 0)
            {
                bool bApplyToAllCols = false;
                // Four pseudo-names, compared ignoring case, select every column; any other value
                // must name an existing column.
                if(strColumnName.ToLower()=="[all columns]" || strColumnName.ToLower()=="<all columns>" ||
                    strColumnName.ToLower()=="[all fields]" || strColumnName.ToLower()=="<all fields>")
                {
                    bApplyToAllCols=true;
                }
                int nCols = dtImportSource.Columns.Count; 

                string strValue;
                foreach (DataRow oRow in dtImportSource.Rows)
                {
                    if(bApplyToAllCols)
                    {
                        for(int nCol=0;nCol<nCols;nCol++)
                        {
                            strValue=oRow[nCol].ToString();
                            // String.Replace matches ordinally and case-sensitively, unlike the
                            // pseudo-name check above.
                            oRow[nCol] = strValue.Replace(strFindChars, strReplaceChars);
                        }
                    }
                    else
                    {
                        strValue = oRow[strColumnName].ToString();
                        oRow[strColumnName] = strValue.Replace(strFindChars, strReplaceChars);
                    }
                }
            }
        }



        //-----------------------
        private void OnSplitColClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowSplitColumn("");
        }

        //------------------------------
        private void OnSplitColumns(object sender, EventArgs e)
        {
            ShowSplitColumn("");
        }

        //------------------------------
        public void ShowSplitColumn(string strDefaultCol)
        {
            // Both handlers pass an empty default column; the dialog starts with a comma
            // delimiter.
            string strDefaultDelim = ",";
            CommonDlgs.SplitColumn oDlg = new SplitColumn(GetColumnNames(), strDefaultCol, strDefaultDelim);
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result applies the split.
                SplitColumn(oDlg.strSplitOnColumn, oDlg.strSplitOnCharacter, oDlg.strColumnPrefix);
            }

        }

        //--------------------------
        public ArrayList GetColumnNames()
        {
            // Names in table order; they fill the split and merge dialogs.
            ArrayList alCols = new ArrayList();
            foreach (DataColumn oCol in dtImportSource.Columns)
            {
                alCols.Add(oCol.ColumnName);
            }
            return alCols;
        }

        //---------------------------
        public int GetColumnIndex(string strColumnName)
        {
            int nReturn = -1;
            int nIndex = 0;
            // Matching ignores case; if several names differ only in case the last one wins, and
            // -1 means no match.
            strColumnName = strColumnName.ToLower();

            foreach(DataColumn oCol in dtImportSource.Columns)
            {
                if (oCol.ColumnName.ToLower() == strColumnName)
                {
                    nReturn = nIndex;
                }
                nIndex++;
            }

            return nReturn;
        }

        //------------------------------
        public void SplitColumn(string strSplitColumn, string strSplitOnChar, string strNewColPrefix)
        {
            // Placeholders in three bracket styles stand for delimiters: "none" becomes a comma
            // here, while MergeColumns turns it into no separator.
            if (strSplitOnChar.ToLower() == "{none}" || strSplitOnChar.ToLower() == "[none]" ||
                strSplitOnChar.ToLower() == "<none>")
            {
                strSplitOnChar = ",";
            }

            if (strSplitOnChar.ToLower() == "{tab}" || strSplitOnChar.ToLower() == "[tab]" ||
                strSplitOnChar.ToLower() == "<tab>")
            {
                strSplitOnChar = "\t";
            }

            if (strSplitOnChar.ToLower() == "{space}" || strSplitOnChar.ToLower() == "[space]" ||
                strSplitOnChar.ToLower() == "<space>")
            {
                strSplitOnChar = " ";
            }


            // An unknown column name makes the whole split do nothing.
            if (GetColumnIndex(strSplitColumn) > -1)
            {
                strNewColPrefix = strNewColPrefix.Trim();
                if (strNewColPrefix.Length < 1)
                {
                    // A blank prefix falls back to the source column's name, so columns come out
                    // as that name plus 1, 2, and so on.
                    strNewColPrefix = strSplitColumn;
                }
                
                // Highest numbered column created so far; columns are added only as a longer row
                // needs them.
                int nCreateColsC = 0;
                int nSplitColCount;
                ArrayList alSplitResult = new ArrayList();
                string strSplitData;
                foreach (DataRow oRow in dtImportSource.Rows)
                {
                    strSplitData = pImporterParent.pBOMParent.GetDataRowData(oRow, strSplitColumn, "");
                    // Rows whose cell is empty get no values in the new columns.
                    if (strSplitData.Length > 0)
                    {
                        alSplitResult = pImporterParent.pBOMParent.ExpandDelimitedString(strSplitData, strSplitOnChar, true);
                        nSplitColCount = alSplitResult.Count;
                        // With prefix "Ref": row "R1,R2" creates Ref1 and Ref2; a later row
                        // "R3,R4,R5" adds Ref3, and the first row's Ref3 stays empty. If a "Ref1"
                        // column already exists, AddColumn keeps it and its values are
                        // overwritten.
                        while (nCreateColsC < nSplitColCount)
                        {
                            nCreateColsC++;
                            AddColumn(strNewColPrefix + nCreateColsC.ToString());
                        }
                        for (int n = 0; n < nSplitColCount; n++)
                        {
                            oRow[strNewColPrefix + (n + 1).ToString()] = alSplitResult[n];
                        }
                    }
                }
                // The source column is kept; the grid is rebound if its column count changed, then
                // resized to the new content.
                ResetSortMode();
                dgImportSource.AutoResizeColumns();
            }
        }

        //-----------------------------
        public void AddColumn(string strColumnName)
        {
            // An existing name is left alone, and callers then write into that column.
            if (!dtImportSource.Columns.Contains(strColumnName))
            {
                dtImportSource.Columns.Add(strColumnName);
                // Rebinding here lets the grid show the new column right away.
                ResetSortMode();
            }
        }

        //------------------------------
        private void OnMergeColClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowMergeColumns();
        }

        //------------------------------
        private void OnMergeColumns(object sender, EventArgs e)
        {
            ShowMergeColumns();
        }

        //---------------------------------
        public void ShowMergeColumns()
        {
            CommonDlgs.MergeColumns oDlg = new MergeColumns(GetColumnNames());
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                ArrayList alMergeCols = new ArrayList();
                // The dialog's selection is copied into a fresh list of strings before the merge.
                foreach (string sCol in oDlg.alMergeCols)
                {
                    alMergeCols.Add(sCol);
                }
                MergeColumns(ref alMergeCols, oDlg.strNewColumnName, oDlg.strDelimChar, oDlg.bRemoveMergedColumns);
            }
        }

        //-------------------------------
        public void MergeColumns(ref ArrayList alMergeColumns, string strNewFieldName, string strDelimChar, bool bRemoveOld)
        {
            // Same placeholder scheme as SplitColumn, except "none" joins with no separator.
            if (strDelimChar.ToLower() == "{none}" || strDelimChar.ToLower() == "[none]" ||
                strDelimChar.ToLower() == "<none>")
            {
                strDelimChar = "";
            }

            if (strDelimChar.ToLower() == "{tab}" || strDelimChar.ToLower() == "[tab]" ||
                strDelimChar.ToLower() == "<tab>")
            {
                strDelimChar = "\t";
            }

            if (strDelimChar.ToLower() == "{space}" || strDelimChar.ToLower() == "[space]" ||
                strDelimChar.ToLower() == "<space>")
            {
                strDelimChar = " ";
            }

            // Nothing happens without at least one source column and a name for the result.
            if (alMergeColumns.Count > 0 && strNewFieldName.Length > 0)
            {
                AddColumn(strNewFieldName);
                string strData, strFinalData;
                foreach (DataRow oRow in dtImportSource.Rows)
                {
                    strFinalData = "";
                    foreach (string strCol in alMergeColumns)
                    {
                        strData = pImporterParent.pBOMParent.GetDataRowData(oRow, strCol, "");
                        // Empty values are skipped so no doubled delimiters appear: with delimiter
                        // " " and values "10", "", "uF" the result is "10 uF".
                        if (strData.Length > 0)
                        {
                            if (strFinalData.Length > 0)
                            {
                                strFinalData += strDelimChar;
                            }
                            strFinalData += strData;
                        }
                    }

                    // Every row gets the new cell, an empty string when all sources are blank.
                    oRow[strNewFieldName] = strFinalData;
                }

                // Source columns are removed only after every row has been filled from them.
                if (bRemoveOld)
                {
                    foreach (string strCol in alMergeColumns)
                    {
                        dtImportSource.Columns.Remove(strCol);
                    }
                }
                ResetSortMode();
                dgImportSource.AutoResizeColumns();
            }
        }

        //----------------------------------
        private void OnDeleteRows(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (dgImportSource.SelectedRows.Count > 0)
            {
                // Runs bottom-up so that removing a row does not shift the indexes still to be
                // checked. Grid index n equals table index n because sorting is disabled; the
                // grid's new row has no table row.
                for (int n = dgImportSource.Rows.Count - 1; n >= 0; n--)
                {
                    if (dgImportSource.Rows[n].Selected && !dgImportSource.Rows[n].IsNewRow)
                    {
                        dtImportSource.Rows.RemoveAt(n);
                    }
                }
            }
        }

        //----------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //----------------------------------
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgImportSource = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonReplace = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplit = new System.Windows.Forms.ToolStripButton();
            this.toolStripMerge = new System.Windows.Forms.ToolStripButton();
            this.toolStripDelete = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgImportSource)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgImportSource
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(226, 236, 245);
            this.dgImportSource.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgImportSource.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgImportSource.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgImportSource.Location = new System.Drawing.Point(3, 25);
            this.dgImportSource.Name = "dgImportSource";
            this.dgImportSource.RowHeadersWidth = 25;
            this.dgImportSource.Size = new System.Drawing.Size(564, 291);
            this.dgImportSource.TabIndex = 3;
            this.dgImportSource.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnDoubleClickHeaderCell);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripButtonReplace,
            this.toolStripSplit,
            this.toolStripMerge,
            this.toolStripDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(570, 25);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(87, 22);
            this.toolStripLabel1.Text = "Data to import:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonReplace
            // 
            this.toolStripButtonReplace.Image = global::OmniBOM.Properties.Resources.rename;
            this.toolStripButtonReplace.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReplace.Name = "toolStripButtonReplace";
            this.toolStripButtonReplace.Size = new System.Drawing.Size(96, 22);
            this.toolStripButtonReplace.Text = "Find/Replace";
            this.toolStripButtonReplace.ToolTipText = "Replace text in cells";
            this.toolStripButtonReplace.Click += new System.EventHandler(this.OnReplaceCharacters);
            // 
            // toolStripSplit
            // 
            this.toolStripSplit.Image = global::OmniBOM.Properties.Resources.splitcols;
            this.toolStripSplit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplit.Name = "toolStripSplit";
            this.toolStripSplit.Size = new System.Drawing.Size(50, 22);
            this.toolStripSplit.Text = "Split";
            this.toolStripSplit.ToolTipText = "Split Columns";
            this.toolStripSplit.Click += new System.EventHandler(this.OnSplitColumns);
            // 
            // toolStripMerge
            // 
            this.toolStripMerge.Image = global::OmniBOM.Properties.Resources.mergecols;
            this.toolStripMerge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMerge.Name = "toolStripMerge";
            this.toolStripMerge.Size = new System.Drawing.Size(61, 22);
            this.toolStripMerge.Text = "Merge";
            this.toolStripMerge.ToolTipText = "Merge Columns";
            this.toolStripMerge.Click += new System.EventHandler(this.OnMergeColumns);
            // 
            // toolStripDelete
            // 
            this.toolStripDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDelete.Image = global::OmniBOM.Properties.Resources.deleterow;
            this.toolStripDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDelete.Name = "toolStripDelete";
            this.toolStripDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripDelete.Text = "Delete";
            this.toolStripDelete.ToolTipText = "Delete Selected Rows";
            this.toolStripDelete.Click += new System.EventHandler(this.OnDeleteRows);
            // 
            // ImpWiz_Page5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.dgImportSource);
            this.Name = "ImpWiz_Page5";
            this.Size = new System.Drawing.Size(570, 319);
            ((System.ComponentModel.ISupportInitialize)(this.dgImportSource)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
