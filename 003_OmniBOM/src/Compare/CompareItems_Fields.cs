/*
 * Lets the user pair source fields with compare to fields for the compare wizard and hands the
 * pairs back as lists. LoadFields fills both combo boxes from the caller's name lists and pairs
 * every source field that has a compare field of the same name. The user then adds pairs through
 * the combo boxes and the Add button, or deletes selected rows with Remove. The list view is the
 * only store of the pairs: column one holds the source field, column two the compare to field, and
 * column three the view only flag. GetNextPage refuses to move on while the list is empty, and
 * GetMappedFields reads the rows back out.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OmniBOM.Compare
{
    /// <summary>
    /// Compare items dialog: Fields page. Pairs each source field with a compare to field; a view
    /// only pair is shown in the results but never compared.
    /// </summary>
    public class CompareItems_Fields : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox gbStat1;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Label lblStat2;
        public System.Windows.Forms.ComboBox dlSourceField;
        public System.Windows.Forms.ComboBox dlCompareField;
        public System.Windows.Forms.CheckBox cbxViewOnly;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox gbStat2;
        public System.Windows.Forms.ListView lvFields;
        private System.Windows.Forms.Button btnRemove;

        public CompareItems_Fields()
        {
            // InitializeComponent creates lvFields, so it must run before the columns are added.
            InitializeComponent();
            lvFields.Columns.Add("Source Field");
            lvFields.Columns.Add("CompareTo Field");
            lvFields.Columns.Add("View Only");
        }

        /// <summary>
        /// Fills both combo boxes, replacing earlier items, and pairs every source field with the
        /// compare to field of the same name (ignoring case).
        /// </summary>
        public void LoadFields(ref ArrayList alSourceFields, ref ArrayList alCompareFields)
        {
            dlSourceField.Items.Clear();
            dlCompareField.Items.Clear();
            lvFields.Items.Clear();
            // The compare combo box is filled before the source loop, because each source field is
            // looked up in it.
            foreach (string strField in alCompareFields)
            {
                dlCompareField.Items.Add(strField);
            }
            foreach (string strField in alSourceFields)
            {
                dlSourceField.Items.Add(strField);
                // FindStringExact matches the whole text ignoring case, so source "Qty" finds
                // compare "QTY". The pair then stores the compare combo box's own spelling, "QTY".
                int nCompare = dlCompareField.FindStringExact(strField);
                if (nCompare > -1)
                {
                    // Pairs made automatically are never view only.
                    AddField(strField, dlCompareField.Items[nCompare].ToString(), false);
                }
            }
        }

        // On changing the source field combo box, preselect the compare to field of the same name
        private void OnSourceFieldChanged(object sender, EventArgs e)
        {
            if (dlSourceField.SelectedIndex > -1)
            {
                // If no compare field has the same name, FindStringExact returns -1 and the
                // compare selection is cleared.
                dlCompareField.SelectedIndex = dlCompareField.FindStringExact(dlSourceField.Text);
            }
        }

        // On adding a compare field
        private void OnAddField(object sender, EventArgs e)
        {
            if (dlSourceField.SelectedIndex < 0 || dlCompareField.SelectedIndex < 0)
            {
                MessageBox.Show("Source and compare to fields must both be selected.", "OmniBOM");
                return;
            }
            AddField(dlSourceField.Text, dlCompareField.Text, cbxViewOnly.Checked);
        }

        private void AddField(string strSourceField, string strCompareField, bool bViewOnly)
        {
            ListViewItem iNewItem = new ListViewItem();
            iNewItem.Text = strSourceField;
            iNewItem.SubItems.Add(strCompareField);
            // The flag is stored as the text "1" or "0", and GetMappedFields returns it unchanged.
            iNewItem.SubItems.Add(bViewOnly ? "1" : "0");
            lvFields.Items.Add(iNewItem);
            // HeaderSize fits each column to the wider of its header and its contents.
            lvFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        // On removing the selected compare fields
        private void OnRemoveField(object sender, EventArgs e)
        {
            // The loop walks backwards so that a removal does not shift rows it has not yet
            // checked. With rows 0 to 2 and rows 1 and 2 selected, it removes row 2 and then row
            // 1.
            for (int i = (lvFields.Items.Count - 1); i >= 0; i--)
            {
                if (lvFields.Items[i].Selected)
                {
                    lvFields.Items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// 2 keeps the wizard on this page and 3 moves it on; at least one pair is needed.
        /// </summary>
        public int GetNextPage()
        {
            if (lvFields.Items.Count < 1)
            {
                MessageBox.Show("No compare fields specified.", "OmniBOM");
                return 2;
            }
            return 3;
        }

        /// <summary>
        /// The three lists come back parallel by index; the view only flag is "1" or "0".
        /// </summary>
        public void GetMappedFields(ref ArrayList alSourceFields, ref ArrayList alCompareFields, ref ArrayList alViewOnly)
        {
            // The caller's lists are cleared first, so afterwards they hold exactly the rows in
            // list view order. All three must be non-null.
            alSourceFields.Clear();
            alCompareFields.Clear();
            alViewOnly.Clear();
            foreach (ListViewItem lvItem in lvFields.Items)
            {
                alSourceFields.Add(lvItem.Text);
                // AddField always adds two subitems, so indexes 1 and 2 exist on every row it
                // created.
                alCompareFields.Add(lvItem.SubItems[1].Text);
                alViewOnly.Add(lvItem.SubItems[2].Text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbStat1 = new System.Windows.Forms.GroupBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.dlSourceField = new System.Windows.Forms.ComboBox();
            this.dlCompareField = new System.Windows.Forms.ComboBox();
            this.cbxViewOnly = new System.Windows.Forms.CheckBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbStat2 = new System.Windows.Forms.GroupBox();
            this.lvFields = new System.Windows.Forms.ListView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.gbStat1.SuspendLayout();
            this.gbStat2.SuspendLayout();
            this.SuspendLayout();

            this.gbStat1.Controls.Add(this.lblStat1);
            this.gbStat1.Controls.Add(this.lblStat2);
            this.gbStat1.Controls.Add(this.dlSourceField);
            this.gbStat1.Controls.Add(this.dlCompareField);
            this.gbStat1.Controls.Add(this.cbxViewOnly);
            this.gbStat1.Controls.Add(this.btnAdd);
            this.gbStat1.Location = new System.Drawing.Point(5, 0);
            this.gbStat1.Name = "gbStat1";
            this.gbStat1.Size = new System.Drawing.Size(378, 74);
            this.gbStat1.TabIndex = 0;
            this.gbStat1.TabStop = false;
            this.gbStat1.Text = "Add Compare Field";

            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(6, 22);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Text = "Source field:";

            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(6, 47);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Text = "Compare to field:";

            this.dlSourceField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlSourceField.Location = new System.Drawing.Point(100, 19);
            this.dlSourceField.Name = "dlSourceField";
            this.dlSourceField.Size = new System.Drawing.Size(190, 21);
            this.dlSourceField.TabIndex = 1;
            this.dlSourceField.SelectedIndexChanged += new System.EventHandler(this.OnSourceFieldChanged);

            this.dlCompareField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlCompareField.Location = new System.Drawing.Point(100, 44);
            this.dlCompareField.Name = "dlCompareField";
            this.dlCompareField.Size = new System.Drawing.Size(190, 21);
            this.dlCompareField.TabIndex = 2;

            this.cbxViewOnly.AutoSize = true;
            this.cbxViewOnly.Location = new System.Drawing.Point(297, 21);
            this.cbxViewOnly.Name = "cbxViewOnly";
            this.cbxViewOnly.TabIndex = 3;
            this.cbxViewOnly.Text = "View only";

            this.btnAdd.Location = new System.Drawing.Point(297, 43);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.OnAddField);

            this.gbStat2.Controls.Add(this.lvFields);
            this.gbStat2.Controls.Add(this.btnRemove);
            this.gbStat2.Location = new System.Drawing.Point(5, 80);
            this.gbStat2.Name = "gbStat2";
            this.gbStat2.Size = new System.Drawing.Size(378, 127);
            this.gbStat2.TabIndex = 1;
            this.gbStat2.TabStop = false;
            this.gbStat2.Text = "Compare Fields";

            this.lvFields.FullRowSelect = true;
            this.lvFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvFields.HideSelection = false;
            this.lvFields.Location = new System.Drawing.Point(6, 19);
            this.lvFields.Name = "lvFields";
            this.lvFields.Size = new System.Drawing.Size(285, 102);
            this.lvFields.TabIndex = 0;
            this.lvFields.UseCompatibleStateImageBehavior = false;
            this.lvFields.View = System.Windows.Forms.View.Details;

            this.btnRemove.Location = new System.Drawing.Point(297, 19);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 1;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.OnRemoveField);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbStat2);
            this.Controls.Add(this.gbStat1);
            this.Name = "CompareItems_Fields";
            this.Size = new System.Drawing.Size(386, 210);
            this.gbStat1.ResumeLayout(false);
            this.gbStat1.PerformLayout();
            this.gbStat2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
