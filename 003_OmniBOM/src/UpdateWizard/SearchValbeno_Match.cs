/*
 * Update wizard page where the user pairs BOM fields with Valbeno fields. Checking a row runs
 * ShowAssignColumn, which fills the second column either by alias lookup through
 * GetAutoAssignField or from a drop-list dialog. Unchecking a row clears its pairing. bAssignHit
 * is raised during the Assign button's work, so a check made from there skips the lookup and opens
 * the dialog. GetMatchFields gathers the checked, paired rows into two parallel lists, and
 * GetNextPage uses it to stay on page 1 while there are none.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OmniBOM;

namespace OmniBOM.UpdateWizard
{
    /// <summary>
    /// Lists the BOM fields with check boxes. A row counts as a match only when it is checked and
    /// its second column holds a Valbeno field name.
    /// </summary>
    public class SearchValbeno_Match : UserControl
    {
        /// <summary>
        /// Choices offered in the dialog and searched by GetAutoAssignField; filled by LoadFields.
        /// </summary>
        public ArrayList alValbenoFields = new ArrayList();
        /// <summary>
        /// True only while btnAssign_Click runs, so ShowAssignColumn skips the alias lookup.
        /// </summary>
        public bool bAssignHit = false;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Button btnClear;
        public System.Windows.Forms.ListView lvMatchFields;
        private System.Windows.Forms.Button btnAssign;

        public SearchValbeno_Match()
        {
            InitializeComponent();
            this.lvMatchFields.Columns.Add("Match BOM Field");
            this.lvMatchFields.Columns.Add("To Valbeno Field");
        }

        /// <summary>
        /// Copies the Valbeno list, so later changes to the caller's list do not alter the dialog
        /// choices. Every element of alValbeno must be a string, or the foreach cast throws.
        /// </summary>
        public void LoadFields(ref ArrayList alBOMFields, ref ArrayList alValbeno)
        {
            alValbenoFields.Clear();
            foreach(string strItem in alValbeno)
                alValbenoFields.Add((object)strItem);

            lvMatchFields.Items.Clear();
            for (int i=0; i<alBOMFields.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = alBOMFields[i].ToString();
                lvItem.SubItems.Add("");

                lvMatchFields.Items.Add(lvItem);
            }
            lvMatchFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // The list was just cleared, so no row is selected and Assign and Clear become
            // disabled.
            SelectionChanged();
        }

        /// <summary>
        /// Checks the row whose text equals strDefaultField, ignoring case, but only when an alias
        /// lookup finds a Valbeno field. If several rows match, the last one is checked. Checking
        /// fires ItemChecked only when the state changes, so an already checked row is not
        /// reassigned.
        /// </summary>
        public bool AutoCheckField(string strDefaultField)
        {
            bool bHit = false;
            if (strDefaultField.Length > 0)
            {
                string strValbeno = GetAutoAssignField(strDefaultField);
                if (strValbeno.Length > 0)
                {
                    int index = -1;
                    for (int i = 0; i<lvMatchFields.Items.Count; i++)
                        if (lvMatchFields.Items[i].Text.ToLower() == strDefaultField.ToLower())
                            index = i;

                    if (index > -1)
                    {
                        bHit = true;
                        lvMatchFields.Items[index].Checked = true;
                    }
                }
            }
            return bHit;
        }

        /// <summary>
        /// Compares case-insensitively, then returns IndexOf of the stored string, which is the
        /// first element equal to it. An empty list gives -1, and every element must be a string.
        /// </summary>
        public int FindInStringArrayList(string strValue, ref ArrayList alData)
        {
            int index = -1;
            strValue = strValue.ToLower();
            foreach(string strItem in alData)
                if (strValue == strItem.ToLower())
                {
                    index = alData.IndexOf(strItem);
                    break;
                }
            return index;
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            SelectionChanged();
        }

        private void SelectionChanged()
        {
            bool bEnable = false;
            if (lvMatchFields.SelectedItems.Count > 0) bEnable = true;
            btnAssign.Enabled = bEnable;
            btnClear.Enabled = bEnable;
        }

        /// <summary>
        /// Maps aliases, then searches for the name as given and, failing that, with an "Attribute:
        /// " prefix. For example, "desc" becomes "Description". If only "Attribute: Description"
        /// exists, that entry is returned in its stored spelling. It returns "" when neither is
        /// found.
        /// </summary>
        public string GetAutoAssignField(string strBOMField)
        {
            string strFindItem = "";

            string strFind = strBOMField;
            // Aliases are compared in lower case, so "PartNumber" and "PN" both map to "Part
            // Number".
            if (strBOMField.ToLower() == "partnumber" || strBOMField.ToLower() == "pn" || strBOMField.ToLower() == "part num") strFind = "Part Number";
            if (strBOMField.ToLower() == "description" || strBOMField.ToLower() == "desc") strFind = "Description";
            if (strBOMField.ToLower() == "vendor" || strBOMField.ToLower() == "vendorname" || strBOMField.ToLower() == "vend") strFind = "Vendor Name";
            if (strBOMField.ToLower() == "vendorpn" || strBOMField.ToLower() == "vendor part number" || strBOMField.ToLower() == "vendor pn") strFind = "Vendor Part Number";

            int nHitPoint = FindInStringArrayList(strFind, ref alValbenoFields);
            if (nHitPoint > -1) strFindItem = alValbenoFields[nHitPoint].ToString();
            else
            {
                nHitPoint = FindInStringArrayList("Attribute: " + strFind, ref alValbenoFields);
                if (nHitPoint > -1) strFindItem = alValbenoFields[nHitPoint].ToString();
            }

            return strFindItem;
        }

        /// <summary>
        /// The dialog opens when the lookup is off or finds nothing, preset to the row's current
        /// pairing. A cancel or an empty answer leaves the column unchanged. A checked row can
        /// therefore stay unpaired, and GetMatchFields ignores it.
        /// </summary>
        public void ShowAssignColumn(int nRowIndex, bool bTryAutoAssign)
        {
            string strMatch = "";
            string strBOMField = lvMatchFields.Items[nRowIndex].Text;
            if (bTryAutoAssign) strMatch = GetAutoAssignField(strBOMField);

            if (strMatch.Length < 1)
            {
                CommonDlgs.InputFormDropList dlgField = new CommonDlgs.InputFormDropList("Match Valbeno Field", "Match " + strBOMField + " to Valbeno field:", ref alValbenoFields, lvMatchFields.Items[nRowIndex].SubItems[1].Text, false, true);
                if (dlgField.ShowDialog() == DialogResult.OK)
                    strMatch = dlgField.strNewValue;
            }

            if (strMatch.Length > 0)
            {
                lvMatchFields.Items[nRowIndex].SubItems[1].Text = strMatch;
                lvMatchFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Unchecking blanks the pairing, so a row that is checked again starts fresh.
        /// </summary>
        private void OnItemCheckChanged(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Checked)
                ShowAssignColumn(e.Item.Index, ! bAssignHit);
            else e.Item.SubItems[1].Text = "";
        }

        /// <summary>
        /// On a checked row this reopens the dialog to change the pairing. On an unchecked row it
        /// only checks it. That fires ItemChecked, which calls ShowAssignColumn with the lookup
        /// off, because bAssignHit is true, so the dialog always opens.
        /// </summary>
        private void btnAssign_Click(object sender, EventArgs e)
        {
            if (lvMatchFields.SelectedItems.Count > 0)
            {
                bAssignHit = true;
                if (lvMatchFields.Items[lvMatchFields.SelectedItems[0].Index].Checked)
                {
                    CommonDlgs.InputFormDropList dlgField = new CommonDlgs.InputFormDropList("Match Valbeno Field", "Match " + lvMatchFields.Items[lvMatchFields.SelectedItems[0].Index].Text + " to Valbeno field:", ref alValbenoFields, lvMatchFields.Items[lvMatchFields.SelectedItems[0].Index].SubItems[1].Text, false, true);
                    if (dlgField.ShowDialog() == DialogResult.OK)
                    {
                        lvMatchFields.Items[lvMatchFields.SelectedItems[0].Index].SubItems[1].Text = dlgField.strNewValue;
                        lvMatchFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                    }
                }
                else lvMatchFields.Items[lvMatchFields.SelectedItems[0].Index].Checked = true;
                bAssignHit = false;
            }
        }

        /// <summary>
        /// Unchecking also blanks the pairing through OnItemCheckChanged.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (lvMatchFields.SelectedItems.Count > 0)
                lvMatchFields.SelectedItems[0].Checked = false;
        }

        /// <summary>
        /// Both lists are cleared first, and matching entries share an index.
        /// </summary>
        public void GetMatchFields(ref ArrayList alMatchBOMFields, ref ArrayList alMatchValbenoFields)
        {
            alMatchBOMFields.Clear();
            alMatchValbenoFields.Clear();
            for (int i = 0; i < lvMatchFields.Items.Count; i++)
            {
                if (lvMatchFields.Items[i].Checked && lvMatchFields.Items[i].SubItems[1].Text.Length > 0)
                {
                    alMatchBOMFields.Add(lvMatchFields.Items[i].Text);
                    alMatchValbenoFields.Add(lvMatchFields.Items[i].SubItems[1].Text);
                }
            }
        }

        /// <summary>
        /// Returns 2 to advance, or 1 to stay after a message when no checked row has a pairing.
        /// </summary>
        public int GetNextPage()
        {
            int nNextPage = 2;
            ArrayList alMatchBOMFields = new ArrayList();
            ArrayList alMatchValbenoFields = new ArrayList();
            GetMatchFields(ref alMatchBOMFields, ref alMatchValbenoFields);

            string strMsg = "";
            if (alMatchBOMFields.Count < 1) strMsg = "No match fields specified.";

            if (strMsg.Length > 0)
            {
                nNextPage = 1;
                System.Windows.Forms.MessageBox.Show(strMsg, "OmniBOM");
            }
            return nNextPage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStat1 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.lvMatchFields = new System.Windows.Forms.ListView();
            this.btnAssign = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(3, 3);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(129, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Check Find/Match Fields:";

            this.btnClear.Location = new System.Drawing.Point(323, 43);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);

            this.lvMatchFields.CheckBoxes = true;
            this.lvMatchFields.FullRowSelect = true;
            this.lvMatchFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMatchFields.HideSelection = false;
            this.lvMatchFields.Location = new System.Drawing.Point(3, 19);
            this.lvMatchFields.MultiSelect = false;
            this.lvMatchFields.Name = "lvMatchFields";
            this.lvMatchFields.Size = new System.Drawing.Size(314, 188);
            this.lvMatchFields.TabIndex = 1;
            this.lvMatchFields.UseCompatibleStateImageBehavior = false;
            this.lvMatchFields.View = System.Windows.Forms.View.Details;
            this.lvMatchFields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.OnItemCheckChanged);
            this.lvMatchFields.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);

            this.btnAssign.Location = new System.Drawing.Point(323, 19);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(60, 23);
            this.btnAssign.TabIndex = 2;
            this.btnAssign.Text = "Assign";
            this.btnAssign.UseVisualStyleBackColor = true;
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAssign);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lvMatchFields);
            this.Controls.Add(this.lblStat1);
            this.Name = "SearchValbeno_Match";
            this.Size = new System.Drawing.Size(386, 210);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
