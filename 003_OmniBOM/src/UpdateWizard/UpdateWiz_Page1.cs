/*
 * Collects pairs of fields whose data is to be matched. The user picks a BOM field and a Valbeno
 * field from two drop-lists and adds them as a row of lvMatchFields. LoadFields fills both lists,
 * and choosing a BOM field preselects a Valbeno field with the same or a canonical name.
 * GetMatchFields returns the rows as two parallel lists. GetNextPage decides whether the wizard
 * may leave this page and first adds a pending pair if none was added.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OmniBOM.UpdateWizard
{
    public class UpdateWiz_Page1 : UserControl
    {
        private IContainer components = null;
        private GroupBox gbStat1;
        private Label label2;
        private Label lblStat1;
        private Button btnAdd;
        private ComboBox dlAddValbenoField;
        private ComboBox dlAddBOMField;
        private GroupBox gbStat2;
        private Button btnRemove;
        /// <summary>
        /// Each row is one pair, where Text is the BOM field and SubItems[1] is the Valbeno field.
        /// AddField keeps BOM names unique, ignoring case.
        /// </summary>
        public ListView lvMatchFields;

        public UpdateWiz_Page1()
        {
            InitializeComponent();
            // Column order matches how AddField fills each row.
            lvMatchFields.Columns.Add("Match BOM Field");
            lvMatchFields.Columns.Add("To Valbeno Field");
        }
        public void LoadFields(ref ArrayList alBOMFields, ref ArrayList alValbenoFields)
        {
            dlAddBOMField.Items.Clear();
            foreach (string s in alBOMFields)
            {
                dlAddBOMField.Items.Add(s);
            }
            dlAddValbenoField.Items.Clear();
            foreach (string s in alValbenoFields)
            {
                dlAddValbenoField.Items.Add(s);
            } 
        }
        /// <summary>
        /// Maps common BOM column aliases to a canonical name, then preselects the Valbeno field
        /// with that name. When no Valbeno item matches, the previous Valbeno selection stays.
        /// </summary>
        private void OnBOMFieldChanged(object sender, EventArgs e)
        {
            if (dlAddBOMField.SelectedIndex > -1)
            {
                string strColName = dlAddBOMField.Items[dlAddBOMField.SelectedIndex].ToString();
                // Example: choosing PN becomes Part Number, then FindComboBoxItem looks for a
                // Valbeno item spelled part number in any case. Each later alias check sees the
                // renamed value, but no canonical name equals a later alias.
                if (strColName.ToLower() == "partnumber" || strColName.ToLower() == "pn" || strColName.ToLower()=="part num")
                {
                    strColName = "Part Number";
                }
                if (strColName.ToLower() == "vendor" || strColName.ToLower() == "vendorname" || strColName.ToLower() == "vend")
                {
                    strColName = "Vendor Name";
                }
                if (strColName.ToLower() == "vendorpn" || strColName.ToLower() == "vendor part number" || strColName.ToLower() == "vendor pn")
                {
                    strColName = "Vendor Part Number";
                }

                int nIndex = FindComboBoxItem(ref dlAddValbenoField,strColName);
                if (nIndex > -1)
                {
                    dlAddValbenoField.SelectedIndex = nIndex;
                }
            }
        }
        /// <summary>
        /// Returns the last item whose text equals strText ignoring case, because the loop doesn't
        /// stop on a hit, or -1 if none matches.
        /// </summary>
        public int FindComboBoxItem(ref ComboBox cbx, string strText)
        {
            strText = strText.ToLower();
            int nIndex = -1;

            for (int i=0;i< cbx.Items.Count; i++)
            {
                if (cbx.Items[i].ToString().ToLower()== strText)
                {
                    nIndex=i;
                }
            }
            return nIndex;
        }
        private void OnAddField(object sender, EventArgs e)
        {
            AddField();
        }
        /// <summary>
        /// Only the BOM column must be unique, compared case-insensitively. The same Valbeno field
        /// may be the target of several BOM fields.
        /// </summary>
        private void AddField()
        {
            // Both start empty, so a missing selection reads as an empty name and gets its own
            // message.
            string strColName = "";
            string strDestCol = "";
            if (dlAddBOMField.SelectedIndex > -1)
            {
                strColName = dlAddBOMField.Items[dlAddBOMField.SelectedIndex].ToString();
            }
            if (dlAddValbenoField.SelectedIndex > -1)
            {
                strDestCol = dlAddValbenoField.Items[dlAddValbenoField.SelectedIndex].ToString();
            }
            if (strColName.Length < 1)
            {
                MessageBox.Show("BOM field not specified.", "OmniBOM");
                return;
            }
            if (strDestCol.Length < 1)
            {
                MessageBox.Show("Valbeno field not specified.", "OmniBOM");
                return;
            }
            int nRow = -1;
            int i = 0;

            for (i = 0; i < lvMatchFields.Items.Count; i++)
            {
                string strItmName = lvMatchFields.Items[i].Text;
                if (strItmName.ToLower() == strColName.ToLower())
                {
                    nRow = i;
                }
            }
            // Example: adding pn when a PN row already exists is refused.
            if (nRow > -1)
            {
                MessageBox.Show("Specified BOM field is already mapped.", "OmniBOM");
                return;
            }

            ListViewItem lvi = new ListViewItem();
            nRow = lvMatchFields.Items.Count;

            lvi.Text = strColName;
            lvi.SubItems.Add(strDestCol);
            lvMatchFields.Items.Add(lvi);
            lvMatchFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        private void OnRemoveField(object sender, EventArgs e)
        {
            // Walks backwards so RemoveAt doesn't shift rows not yet visited. This list doesn't
            // turn off multi-select, so all selected rows go at once.
            for (int i = lvMatchFields.Items.Count - 1; i >= 0; i--)
            {
                if (lvMatchFields.Items[i].Selected == true)
                {
                    lvMatchFields.Items.RemoveAt(i);
                }
            }
        }
        public void GetMatchFields(ref ArrayList alMatchBOMFields,ref ArrayList alMatchValbenoFields)
        {
            // Both lists are cleared, then every row is added in display order, so index i of each
            // list forms one pair.
            alMatchBOMFields.Clear();
            alMatchValbenoFields.Clear();
            for (int i = 0; i < lvMatchFields.Items.Count; i++)
            {
                alMatchBOMFields.Add(lvMatchFields.Items[i].Text);
                alMatchValbenoFields.Add(lvMatchFields.Items[i].SubItems[1].Text);
            }
        }
        public int GetNextPage()
        {
            // Returns 2 to move on, or 1 to stay on this page.
            int nNextPage = 2;
            string strMsg = "";
            // Check to see if we forgot to press the add button
            if (lvMatchFields.Items.Count < 1)
            {
                // To fix if they forget to press the Add button
                if (dlAddBOMField.SelectedIndex > -1 && dlAddValbenoField.SelectedIndex > -1)
                {
                    // A pending pair is added only when the list is empty, so with rows present an
                    // unadded selection is ignored. If AddField refuses with its own message, the
                    // list stays empty and the second message follows.
                    AddField();
                }
                if (lvMatchFields.Items.Count < 1)
                {
                    strMsg = "No match fields specified.";
                }
            }
            if (strMsg.Length > 0)
            {
                nNextPage = 1;
                MessageBox.Show(strMsg, "OmniBOM");
            }
            return nNextPage;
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
        /// Designer layout. Only the BOM drop-list's SelectedIndexChanged and the Add and Remove
        /// buttons are wired to handlers. Both drop-lists are DropDownList, so their text always
        /// comes from an item.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbStat1 = new GroupBox();
            this.label2 = new Label();
            this.lblStat1 = new Label();
            this.btnAdd = new Button();
            this.dlAddValbenoField = new ComboBox();
            this.dlAddBOMField = new ComboBox();
            this.gbStat2 = new GroupBox();
            this.btnRemove = new Button();
            this.lvMatchFields = new ListView();
            this.gbStat1.SuspendLayout();
            this.gbStat2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbStat1
            // 
            this.gbStat1.Controls.Add(this.label2);
            this.gbStat1.Controls.Add(this.lblStat1);
            this.gbStat1.Controls.Add(this.btnAdd);
            this.gbStat1.Controls.Add(this.dlAddValbenoField);
            this.gbStat1.Controls.Add(this.dlAddBOMField);
            this.gbStat1.Location = new Point(3, 3);
            this.gbStat1.Name = "gbStat1";
            this.gbStat1.Size = new Size(375, 74);
            this.gbStat1.TabIndex = 1;
            this.gbStat1.TabStop = false;
            this.gbStat1.Text = "Add Match Field";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 47);
            this.label2.Name = "label2";
            this.label2.Size = new Size(130, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Find match in Valbeno field:";
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new Point(6, 22);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new Size(124, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Match data in BOM field:";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new Point(320, 42);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(45, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.OnAddField);
            // 
            // dlAddValbenoField
            // 
            this.dlAddValbenoField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dlAddValbenoField.FormattingEnabled = true;
            this.dlAddValbenoField.Location = new Point(142, 44);
            this.dlAddValbenoField.Name = "dlAddValbenoField";
            this.dlAddValbenoField.Size = new Size(172, 21);
            this.dlAddValbenoField.TabIndex = 3;
            // 
            // dlAddBOMField
            // 
            this.dlAddBOMField.DropDownStyle = ComboBoxStyle.DropDownList;
            this.dlAddBOMField.FormattingEnabled = true;
            this.dlAddBOMField.Location = new Point(142, 19);
            this.dlAddBOMField.Name = "dlAddBOMField";
            this.dlAddBOMField.Size = new Size(172, 21);
            this.dlAddBOMField.TabIndex = 1;
            this.dlAddBOMField.SelectedIndexChanged += new EventHandler(this.OnBOMFieldChanged);
            // 
            // gbStat2
            // 
            this.gbStat2.Controls.Add(this.btnRemove);
            this.gbStat2.Controls.Add(this.lvMatchFields);
            this.gbStat2.Location = new Point(3, 83);
            this.gbStat2.Name = "gbStat2";
            this.gbStat2.Size = new Size(375, 124);
            this.gbStat2.TabIndex = 2;
            this.gbStat2.TabStop = false;
            this.gbStat2.Text = "Find/Match Fields";
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new Point(300, 19);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(65, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new EventHandler(this.OnRemoveField);
            // 
            // lvMatchFields
            // 
            this.lvMatchFields.FullRowSelect = true;
            this.lvMatchFields.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvMatchFields.HideSelection = false;
            this.lvMatchFields.Location = new Point(7, 19);
            this.lvMatchFields.Name = "lvMatchFields";
            this.lvMatchFields.Size = new Size(287, 99);
            this.lvMatchFields.TabIndex = 0;
            this.lvMatchFields.UseCompatibleStateImageBehavior = false;
            this.lvMatchFields.View = View.Details;
            // 
            // UpdateWiz_Page1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbStat2);
            this.Controls.Add(this.gbStat1);
            this.Name = "UpdateWiz_Page1";
            this.Size = new Size(386, 210);
            this.gbStat1.ResumeLayout(false);
            this.gbStat1.PerformLayout();
            this.gbStat2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
