/*
 * Lets the user choose which Valbeno fields update which BOM fields. Each Valbeno field is a
 * checkable row, and its second column holds the target BOM field. LoadFields fills the rows and
 * the BOM list, then checks rows whose name matches a BOM field. Checking a row runs
 * OnItemCheckChanged, which fills the BOM column by auto-assignment or through a drop-list dialog,
 * and unchecking empties it. The bAssignHit flag is set only while the Assign button runs and
 * turns on the dialog for that one check. GetUpdateFields and HasMappedFields read back only
 * checked rows that have a non-empty BOM column.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OmniBOM.CommonDlgs;

namespace OmniBOM.UpdateWizard
{
    public class SearchValbeno_Update : UserControl
    {
        private IContainer components = null;
        private Button btnAssign;
        private Button btnClear;
        public ListView lvUpdateFields;
        private Label lblStat1;
        public TextBox tbxFoundField;
        public CheckBox cbxFoundField;
        private Label lblStat3;
        private LinkLabel lnkNone;
        private LinkLabel lnkAll;

        /// <summary>
        /// True only while btnAssign_Click runs. OnItemCheckChanged passes its inverse as the
        /// auto-assign flag, so a row checked by the Assign button asks through the dialog instead
        /// of guessing.
        /// </summary>
        public bool bAssignHit=false;
        /// <summary>
        /// Copy of the BOM field names made by LoadFields. The auto-match, the auto-assign lookup
        /// and both dialogs read this list.
        /// </summary>
        public ArrayList alBOMFields = new ArrayList();

        public SearchValbeno_Update()
        {
            InitializeComponent();
            // Column 0 shows the Valbeno field name. SubItems[1] holds the assigned BOM field, and
            // empty means unassigned.
            lvUpdateFields.Columns.Add("Assign Valbeno Field");
            lvUpdateFields.Columns.Add("To BOM Field");
        }
        public void LoadFields(ref ArrayList alBOMFlds, ref ArrayList alValbeno)
        {
            // The names are copied into this page's own list, so later adds or removes on
            // alBOMFlds don't reach it.
            alBOMFields.Clear();
            foreach (string s in alBOMFlds)
            {
                alBOMFields.Add(s);
            }

            lvUpdateFields.Items.Clear();
            for (int i = 0; i < alValbeno.Count; i++)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = alValbeno[i].ToString();
                // Every row starts with an empty BOM column, and this second subitem must exist
                // because the rest of the class reads SubItems[1].
                lvi.SubItems.Add("");

                lvUpdateFields.Items.Add(lvi);
            }
            // Auto-match runs after all rows exist because FindValbenoField searches the list
            // itself. Example: BOM fields Color and Qty with Valbeno rows Part Number and
            // Attribute: color check only the second row.
            CheckForAutoAssign();
            lvUpdateFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Rows were just cleared and re-added unselected, so this disables Assign and Clear.
            SelectionChanged();
        }
        public void CheckForAutoAssign()
        {
            // Auto match fields
            for (int i=0;i<alBOMFields.Count;i++)
            {
                int nFieldRow = FindValbenoField((string)alBOMFields[i]);
                if (nFieldRow > -1)
                {
                    // When ItemChecked is raised, its handler fills the BOM column with bAssignHit
                    // false, so Attribute: color becomes Color without a dialog.
                    lvUpdateFields.Items[nFieldRow].Checked = true;
                }
            }
        }
        /// <summary>
        /// Returns the first row whose Valbeno name equals strFieldName, or "attribute: " plus it,
        /// ignoring case, or -1 if none does. The prefix must have exactly one space after the
        /// colon, whereas GetAutoAssignField trims.
        /// </summary>
        public int FindValbenoField(string strFieldName)
        {
            int nFieldRow = -1;
            // Check the intial field name first.
            strFieldName = strFieldName.ToLower();
            for (int i = 0; i < lvUpdateFields.Items.Count; i++)
            {
                string strOmniField = lvUpdateFields.Items[i].Text;

                if (strOmniField.ToLower() == strFieldName)
                {
                    nFieldRow = i;
                    // Setting i to Count ends the loop, so the first matching row wins.
                    i = lvUpdateFields.Items.Count;
                }
                else if (strOmniField.ToLower() == "attribute: " + strFieldName)
                {
                    nFieldRow = i;
                    i = lvUpdateFields.Items.Count;
                }
            }

            return nFieldRow;
        }

        /// <summary>
        /// Case-insensitive lookup that returns the index of the first equal entry, or -1 if none
        /// matches.
        /// </summary>
        public int FindInStringArrayList(string strValue, ref ArrayList alData)
        {
            int nRow = -1;
            strValue = strValue.ToLower();
            for (int i = 0; i < alData.Count; i++)
            {
                string strAL = (string)alData[i];
                if (strValue == strAL.ToLower())
                {
                    nRow = i;
                    i=alData.Count;
                }
            }
            return nRow;
        }
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            SelectionChanged();
        }
        /// <summary>
        /// MultiSelect is off, so at most one row is selected, and the button handlers only look at
        /// SelectedItems[0].
        /// </summary>
        private void SelectionChanged()
        {
            bool bActive = false;
            if (lvUpdateFields.SelectedItems.Count > 0)
            {
                bActive = true;
            }
            btnAssign.Enabled = bActive;
            btnClear.Enabled = bActive;
        }
        /// <summary>
        /// Returns the name to put in the BOM column. "Attribute: Color" becomes the BOM list's own
        /// spelling, such as "COLOR", and the last matching entry wins. Any other name, or an
        /// attribute with no matching BOM field, comes back unchanged. The result is therefore
        /// empty only for an empty Valbeno name.
        /// </summary>
        public string GetAutoAssignField(string strValbenoField)
        {
            string strField = strValbenoField;

            string strOff = strValbenoField.ToLower();
            if (strOff.Contains("attribute:"))
            {
                // The prefix is removed anywhere in the lowercased name before trimming, so
                // "Attribute:  Color " still yields color.
                strOff = strOff.Replace("attribute:", "").Trim();
                for (int i = 0; i < alBOMFields.Count; i++)
                {
                    if (alBOMFields[i].ToString().ToLower() == strOff)
                    {
                        strField = alBOMFields[i].ToString();
                    }
                }
            }

            return strField;
        }
        /// <summary>
        /// Fills the BOM column of one row. The guess from GetAutoAssignField is non-empty for any
        /// non-empty name, so the dialog opens only when bTryAutoAssign is false or the name is
        /// empty. The dialog starts on the row's current value, and a cancelled or empty answer
        /// leaves the column as it was.
        /// </summary>
        public void ShowAssignColumn(int nRowIndex, bool bTryAutoAssign, bool bResizeCols)
        {
            string strRes = "";
            string strValbeno = lvUpdateFields.Items[nRowIndex].Text;
            if (bTryAutoAssign)
            {
                strRes = GetAutoAssignField(strValbeno);
            }
            if (strRes.Length < 1)
            {
                // Ask for field to assign to
                string strText = "Update " + strValbeno + " to BOM field:";
                using (InputFormDropList ipt = new InputFormDropList("Update BOM Field", strText, ref alBOMFields,lvUpdateFields.Items[nRowIndex ].SubItems[1].Text,false,false))
                {
                    if (ipt.ShowDialog() == DialogResult.OK)
                    {
                        strRes = ipt.strNewValue;
                    }
                }
            }
            if (strRes.Length > 0)
            {
                lvUpdateFields.Items[nRowIndex].SubItems[1].Text = strRes;
                if (bResizeCols)
                {
                    lvUpdateFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }
        private void OnCheckNone(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Unchecking each row empties its BOM column through the ItemChecked handler.
            for (int i = 0; i < lvUpdateFields.Items.Count; i++)
            {
                if (lvUpdateFields.Items[i].Checked == true)
                {
                    lvUpdateFields.Items[i].Checked = false;
                }
            }
            lvUpdateFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void OnCheckAll(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each newly checked row is auto-assigned because bAssignHit is false here. Rows that
            // were already checked keep their mapping.
            for (int i = 0; i < lvUpdateFields.Items.Count; i++)
            {
                if (lvUpdateFields.Items[i].Checked == false)
                {
                    lvUpdateFields.Items[i].Checked = true;
                }
            }
            lvUpdateFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void OnItemCheckChanged(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
            {
                // Auto-assign only when the check did not come from the Assign button.
                ShowAssignColumn(e.Item.Index, !bAssignHit, false);
            }
            else
            {
                // Unchecking always drops the mapping, so an unchecked row never reaches
                // GetUpdateFields.
                e.Item.SubItems[1].Text = "";
            }
        }

        private void btnAssign_Click(object sender, EventArgs e)
        {
            if (lvUpdateFields.SelectedItems.Count > 0)
            {
                bAssignHit = true;
                // An already checked row opens the dialog directly. An unchecked row is checked
                // instead, and the ItemChecked handler then opens the dialog because bAssignHit is
                // true.
                if (lvUpdateFields.Items[lvUpdateFields.SelectedItems[0].Index].Checked)
                {
                    string strText = "Update " + lvUpdateFields.Items[lvUpdateFields.SelectedItems[0].Index].Text + " to BOM field:";
                    using (InputFormDropList ipt = new InputFormDropList("Update BOM Field", strText, ref alBOMFields, lvUpdateFields.Items[lvUpdateFields.SelectedItems[0].Index].SubItems[1].Text, false, false))
                    {
                        if (ipt.ShowDialog() == DialogResult.OK)
                        {
                            lvUpdateFields.Items[lvUpdateFields.SelectedItems[0].Index].SubItems[1].Text = ipt.strNewValue;
                            lvUpdateFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        }
                    }
                }
                else
                {
                    lvUpdateFields.Items[lvUpdateFields.SelectedItems[0].Index].Checked = true;
                }
                // Reset so that checks from the All link or the mouse auto-assign again.
                bAssignHit = false;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (lvUpdateFields.SelectedItems.Count > 0)
            {
                // Unchecking clears the BOM column through OnItemCheckChanged.
                lvUpdateFields.SelectedItems[0].Checked = false;
            }
        }
        /// <summary>
        /// Fills two parallel lists, one pair per index, from checked rows with a non-empty BOM
        /// column. A row left checked but unassigned after a cancelled dialog is skipped. Both
        /// lists are cleared first, so an empty result means nothing is mapped.
        /// </summary>
        public void GetUpdateFields(ref ArrayList alUpdateBOMFields, ref ArrayList alUpdateValbenoFields)
        {
            alUpdateBOMFields.Clear();
            alUpdateValbenoFields.Clear();
            for (int i = 0; i < lvUpdateFields.Items.Count; i++)
            {
                if (lvUpdateFields.Items[i].Checked)
                {
                    if (lvUpdateFields.Items[i].SubItems[1].Text.Length > 0)
                    {
                        alUpdateValbenoFields.Add(lvUpdateFields.Items[i].Text);
                        alUpdateBOMFields.Add(lvUpdateFields.Items[i].SubItems[1].Text);
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same test as GetUpdateFields and stops at the first hit, so it is true exactly
        /// when that method would return at least one pair.
        /// </summary>
        public bool HasMappedFields()
        {
            bool bMapped = false;
            for (int i = 0; i < lvUpdateFields.Items.Count; i++)
            {
                if (lvUpdateFields.Items[i].Checked)
                {
                    if (lvUpdateFields.Items[i].SubItems[1].Text.Length > 0)
                    {
                        bMapped = true;
                        i=lvUpdateFields.Items.Count;
                    }
                }
            }
            return bMapped;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The field list has check boxes and full-row, single selection. Its
        /// ItemChecked and SelectedIndexChanged events drive the mapping logic above, and the All
        /// and None links and both buttons are wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAssign = new Button();
            this.btnClear = new Button();
            this.lvUpdateFields = new ListView();
            this.lblStat1 = new Label();
            this.tbxFoundField = new TextBox();
            this.cbxFoundField = new CheckBox();
            this.lblStat3 = new Label();
            this.lnkNone = new LinkLabel();
            this.lnkAll = new LinkLabel();
            this.SuspendLayout();
            // 
            // btnAssign
            // 
            this.btnAssign.Location = new Point(323, 19);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new Size(60, 23);
            this.btnAssign.TabIndex = 4;
            this.btnAssign.Text = "Assign";
            this.btnAssign.UseVisualStyleBackColor = true;
            this.btnAssign.Click += new EventHandler(this.btnAssign_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new Point(323, 43);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(60, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // lvUpdateFields
            // 
            this.lvUpdateFields.CheckBoxes = true;
            this.lvUpdateFields.FullRowSelect = true;
            this.lvUpdateFields.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvUpdateFields.HideSelection = false;
            this.lvUpdateFields.Location = new Point(3, 19);
            this.lvUpdateFields.MultiSelect = false;
            this.lvUpdateFields.Name = "lvUpdateFields";
            this.lvUpdateFields.Size = new Size(314, 162);
            this.lvUpdateFields.TabIndex = 1;
            this.lvUpdateFields.UseCompatibleStateImageBehavior = false;
            this.lvUpdateFields.View = View.Details;
            this.lvUpdateFields.ItemChecked += new ItemCheckedEventHandler(this.OnItemCheckChanged);
            this.lvUpdateFields.SelectedIndexChanged += new EventHandler(this.OnSelectionChanged);
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new Point(3, 3);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new Size(126, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Add/Update BOM Fields:";
            // 
            // tbxFoundField
            // 
            this.tbxFoundField.Location = new Point(203, 187);
            this.tbxFoundField.Name = "tbxFoundField";
            this.tbxFoundField.Size = new Size(159, 20);
            this.tbxFoundField.TabIndex = 7;
            this.tbxFoundField.Text = "Found";
            // 
            // cbxFoundField
            // 
            this.cbxFoundField.AutoSize = true;
            this.cbxFoundField.Checked = true;
            this.cbxFoundField.CheckState = CheckState.Checked;
            this.cbxFoundField.Location = new Point(6, 190);
            this.cbxFoundField.Name = "cbxFoundField";
            this.cbxFoundField.Size = new Size(194, 17);
            this.cbxFoundField.TabIndex = 6;
            this.cbxFoundField.Text = "Add Found/Not Found data to field:";
            this.cbxFoundField.UseVisualStyleBackColor = true;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new Point(276, 3);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new Size(9, 13);
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "|";
            // 
            // lnkNone
            // 
            this.lnkNone.AutoSize = true;
            this.lnkNone.Location = new Point(284, 3);
            this.lnkNone.Name = "lnkNone";
            this.lnkNone.Size = new Size(33, 13);
            this.lnkNone.TabIndex = 3;
            this.lnkNone.TabStop = true;
            this.lnkNone.Text = "None";
            this.lnkNone.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnCheckNone);
            // 
            // lnkAll
            // 
            this.lnkAll.AutoSize = true;
            this.lnkAll.Location = new Point(260, 3);
            this.lnkAll.Name = "lnkAll";
            this.lnkAll.Size = new Size(18, 13);
            this.lnkAll.TabIndex = 2;
            this.lnkAll.TabStop = true;
            this.lnkAll.Text = "All";
            this.lnkAll.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnCheckAll);
            // 
            // SearchValbeno_Update
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lnkAll);
            this.Controls.Add(this.lnkNone);
            this.Controls.Add(this.tbxFoundField);
            this.Controls.Add(this.cbxFoundField);
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lvUpdateFields);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.lblStat1);
            this.Name = "SearchValbeno_Update";
            this.Size = new Size(386, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
