/*
 * Two modal dialogs that collect column choices from a list of column names and pass them to
 * methods on an OmniBOMView. RefdesCheck offers two checks on reference designators: a
 * quantity/refdes mismatch check or a duplicate check. It takes a refdes column, a quantity column
 * and a results field name, then calls CheckQtyRefdesMismatch or CheckDuplicateRefdes. ExpandItems
 * takes a field to split, a separator, an optional quantity field and two flags, then calls the
 * view's ExpandItems. In both dialogs the constructor stores the view in pBOMParent before its
 * combo helpers are used, and OK runs the action, then sets DialogResult to Cancel and closes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;


namespace OmniBOM.CommonDlgs
{
    /// <summary>
    /// Dialog that chooses which reference-designator check to run on the parent view and which
    /// columns it uses.
    /// </summary>
    public class RefdesCheck : System.Windows.Forms.Form
    {
        /// <summary>
        /// View that receives the chosen check; the constructor sets it and later uses it to find
        /// combo items.
        /// </summary>
        public OmniBOMView pBOMParent;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox dlRefdesField;
        private System.Windows.Forms.RadioButton rbDuplicates;
        private System.Windows.Forms.RadioButton rbMismatch;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.ComboBox dlQtyField;
        private System.Windows.Forms.Label lblSep;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxResults;

        /// <summary>
        /// Both combos get the same names in the same order. The refdes combo preselects
        /// strDefaultCol only if it is found; otherwise it has no selection until the user picks
        /// one.
        /// </summary>
        public RefdesCheck(ArrayList alColumnNames,  string strDefaultCol, OmniBOMView pRent)
        {
            InitializeComponent();
            pBOMParent = pRent;

            foreach (String s in alColumnNames)
            {
                dlRefdesField.Items.Add(s);
                dlQtyField.Items.Add(s);
            }

            int ixFound = pBOMParent.FindComboBoxItem(ref dlRefdesField, strDefaultCol);
            if (ixFound > -1)
            {
                dlRefdesField.SelectedIndex = ixFound;
            }

            // Quantity column lookup tries "Qty", then "Quantity", then falls back to index 0. For
            // names {"Part","Quantity"}, the first lookup gives -1 and the second gives 1.
            ixFound = pBOMParent.FindComboBoxItem(ref dlQtyField, "Qty");
            if (ixFound == -1)
                ixFound = pBOMParent.FindComboBoxItem(ref dlQtyField, "Quantity");
            if (ixFound == -1)
                ixFound = 0;
            // Setting SelectedIndex to 0 on an empty combo would throw, so an empty column list
            // leaves it unselected.
            if (dlQtyField.Items.Count > 0)
                dlQtyField.SelectedIndex = ixFound;

            // rbMismatch starts checked in the designer, so this enables the quantity controls at
            // startup.
            ActionChanged();
        }

        /// <summary>
        /// Both radio buttons route CheckedChanged here, so the handler runs for the button being
        /// unchecked as well as the one being checked.
        /// </summary>
        private void OnActionChanged(object sender, System.EventArgs e)
        {
            ActionChanged();
        }

        /// <summary>
        /// The quantity combo and its label only apply to the mismatch check, so they follow
        /// rbMismatch.
        /// </summary>
        private void ActionChanged()
        {
            lblStat3.Enabled = rbMismatch.Checked;
            dlQtyField.Enabled = rbMismatch.Checked;
        }

        private void bntOK_Click(object sender, System.EventArgs e)
        {
            String strError = "";
            String strResultsField = tbxResults.Text.Trim();
            // The first failing check sets the message. The results name is trimmed, so whitespace
            // alone counts as missing. The quantity field is required only for the mismatch check.
            if (strResultsField.Length < 1)
                strError = "Results field not specified.";
            else if (dlRefdesField.SelectedIndex == -1)
                strError = "Refdes field not specified.";
            else if (rbMismatch.Checked && dlQtyField.SelectedIndex == -1)
                strError = "Quantity field not specified.";

            if (strError.Length > 0)
            {
                MessageBox.Show(strError, "OmniBOM");
                return;
            }

            // Selected items are turned into column names with ToString before they are passed to
            // the view.
            if (rbMismatch.Checked == true)
                pBOMParent.CheckQtyRefdesMismatch(dlQtyField.Items[dlQtyField.SelectedIndex].ToString(),
                                                    dlRefdesField.Items[dlRefdesField.SelectedIndex].ToString(),
                                                    strResultsField);
            else
                pBOMParent.CheckDuplicateRefdes(dlRefdesField.Items[dlRefdesField.SelectedIndex].ToString(),
                                                    strResultsField);

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bntOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.dlRefdesField = new System.Windows.Forms.ComboBox();
            this.rbDuplicates = new System.Windows.Forms.RadioButton();
            this.rbMismatch = new System.Windows.Forms.RadioButton();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.dlQtyField = new System.Windows.Forms.ComboBox();
            this.lblSep = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxResults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(182, 145);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 10;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // dlRefdesField
            // 
            this.dlRefdesField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlRefdesField.FormattingEnabled = true;
            this.dlRefdesField.Location = new System.Drawing.Point(86, 54);
            this.dlRefdesField.Name = "dlRefdesField";
            this.dlRefdesField.Size = new System.Drawing.Size(252, 21);
            this.dlRefdesField.TabIndex = 4;
            // 
            // rbDuplicates
            // 
            this.rbDuplicates.AutoSize = true;
            this.rbDuplicates.Location = new System.Drawing.Point(57, 28);
            this.rbDuplicates.Name = "rbDuplicates";
            this.rbDuplicates.Size = new System.Drawing.Size(182, 17);
            this.rbDuplicates.TabIndex = 2;
            this.rbDuplicates.TabStop = true;
            this.rbDuplicates.Text = "Duplicate Reference Designators";
            this.rbDuplicates.UseVisualStyleBackColor = true;
            this.rbDuplicates.CheckedChanged += new System.EventHandler(this.OnActionChanged);
            // 
            // rbMismatch
            // 
            this.rbMismatch.AutoSize = true;
            this.rbMismatch.Checked = true;
            this.rbMismatch.Location = new System.Drawing.Point(57, 5);
            this.rbMismatch.Name = "rbMismatch";
            this.rbMismatch.Size = new System.Drawing.Size(237, 17);
            this.rbMismatch.TabIndex = 1;
            this.rbMismatch.TabStop = true;
            this.rbMismatch.Text = "Quantity/Reference Designators Mismatches";
            this.rbMismatch.UseVisualStyleBackColor = true;
            this.rbMismatch.CheckedChanged += new System.EventHandler(this.OnActionChanged);
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(6, 57);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(69, 13);
            this.lblStat2.TabIndex = 3;
            this.lblStat2.Text = "Refdes Field:";
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(6, 7);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(41, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Check:";
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(6, 84);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(74, 13);
            this.lblStat3.TabIndex = 5;
            this.lblStat3.Text = "Quantity Field:";
            // 
            // dlQtyField
            // 
            this.dlQtyField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlQtyField.FormattingEnabled = true;
            this.dlQtyField.Location = new System.Drawing.Point(86, 81);
            this.dlQtyField.Name = "dlQtyField";
            this.dlQtyField.Size = new System.Drawing.Size(252, 21);
            this.dlQtyField.TabIndex = 6;
            // 
            // lblSep
            // 
            this.lblSep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSep.Location = new System.Drawing.Point(-1, 137);
            this.lblSep.Name = "lblSep";
            this.lblSep.Size = new System.Drawing.Size(352, 2);
            this.lblSep.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Results Field:";
            // 
            // tbxResults
            // 
            this.tbxResults.Location = new System.Drawing.Point(86, 108);
            this.tbxResults.Name = "tbxResults";
            this.tbxResults.Size = new System.Drawing.Size(252, 20);
            this.tbxResults.TabIndex = 8;
            this.tbxResults.Text = "Results";
            // 
            // RefdesCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 174);
            this.Controls.Add(this.tbxResults);
            this.Controls.Add(this.dlQtyField);
            this.Controls.Add(this.dlRefdesField);
            this.Controls.Add(this.rbDuplicates);
            this.Controls.Add(this.lblSep);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.rbMismatch);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RefdesCheck";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reference Designator Check";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }

    /// <summary>
    /// Dialog that gathers options for splitting items by the values in one field and hands them to
    /// the view's ExpandItems.
    /// </summary>
    public class ExpandItems : System.Windows.Forms.Form
    {
        public OmniBOMView pBOMParent;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox dlSearchField;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.TextBox tbxSepChar;
        private System.Windows.Forms.Label lblStat2;
        private System.Windows.Forms.ComboBox dlQtyField;
        private System.Windows.Forms.Label lblStat3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button bntOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox cbxExpandDash;
        private System.Windows.Forms.CheckBox cbxOrigItem;


        /// <summary>
        /// dlQtyField gets a "do not reset" entry at index 0 before the column names, so its
        /// indices run one ahead of dlSearchField's. Each SelectComboBoxItem call receives
        /// ";"-separated candidate names.
        /// </summary>
        public ExpandItems(ArrayList alColumnNames, OmniBOMView pRent)
        {
            InitializeComponent();
            pBOMParent = pRent;
            // Comma is the default separator shown to the user.
            tbxSepChar.Text = ",";
            dlQtyField.Items.Add("<Do not reset quantity to 1>");
            foreach( String s in alColumnNames )
            {
                dlSearchField.Items.Add(s);
                dlQtyField.Items.Add(s);
            }

            pBOMParent.SelectComboBoxItem(ref dlSearchField, "Refdes;Ref des;Reference;Reference Designator", ";");
            pBOMParent.SelectComboBoxItem(ref dlQtyField, "Qty;Quantity;Count;Item Qty", ";");
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void bntOK_Click(object sender, System.EventArgs e)
        {
            String strError = "";
            String strResetQtyField = "";
            // Each failing check overwrites strError, so the last one wins: with no field and an
            // empty separator, the message is about the separator.
            if (dlSearchField.SelectedIndex < 0)
                strError = "Match field not specified.";
            // The separator text is not trimmed, so a single space is accepted and the whole text
            // is passed on.
            if (tbxSepChar.Text.Length < 1)
                strError = "Separation character not specified.";
            if (dlQtyField.SelectedIndex > -1)
                strResetQtyField = dlQtyField.Items[dlQtyField.SelectedIndex].ToString();
            // The lowercase comparison maps the entry added at index 0 to an empty string, the
            // same value used when nothing is selected.
            if (strResetQtyField.ToLower() == "<do not reset quantity to 1>")
                strResetQtyField = "";

            if( strError.Length > 0 )
            {
                    MessageBox.Show(strError, "OmniBOM");
                    return;
            }

            // The two check boxes are passed as they stand; the dash expansion box starts checked
            // in the designer.
            this.pBOMParent.ExpandItems(dlSearchField.Items[dlSearchField.SelectedIndex].ToString(),
                                        tbxSepChar.Text,
                                        strResetQtyField,
                                        this.cbxExpandDash.Checked,
                                        this.cbxOrigItem.Checked);

            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here; the parent view is not disposed.
            if (disposing)
            {
                if (components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dlSearchField = new System.Windows.Forms.ComboBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxSepChar = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.dlQtyField = new System.Windows.Forms.ComboBox();
            this.lblStat3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bntOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbxExpandDash = new System.Windows.Forms.CheckBox();
            this.cbxOrigItem = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // dlSearchField
            // 
            this.dlSearchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlSearchField.FormattingEnabled = true;
            this.dlSearchField.Location = new System.Drawing.Point(13, 21);
            this.dlSearchField.Name = "dlSearchField";
            this.dlSearchField.Size = new System.Drawing.Size(319, 21);
            this.dlSearchField.TabIndex = 1;
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(5, 4);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(150, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Expand based on data in field:";
            // 
            // tbxSepChar
            // 
            this.tbxSepChar.Location = new System.Drawing.Point(130, 48);
            this.tbxSepChar.Name = "tbxSepChar";
            this.tbxSepChar.Size = new System.Drawing.Size(202, 20);
            this.tbxSepChar.TabIndex = 3;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(5, 51);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(109, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Separation character:";
            // 
            // dlQtyField
            // 
            this.dlQtyField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlQtyField.FormattingEnabled = true;
            this.dlQtyField.Location = new System.Drawing.Point(130, 74);
            this.dlQtyField.Name = "dlQtyField";
            this.dlQtyField.Size = new System.Drawing.Size(202, 21);
            this.dlQtyField.TabIndex = 5;
            // 
            // lblStat3
            // 
            this.lblStat3.AutoSize = true;
            this.lblStat3.Location = new System.Drawing.Point(5, 77);
            this.lblStat3.Name = "lblStat3";
            this.lblStat3.Size = new System.Drawing.Size(119, 13);
            this.lblStat3.TabIndex = 4;
            this.lblStat3.Text = "Reset quantities in field:";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-1, 149);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 2);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // bntOK
            // 
            this.bntOK.Location = new System.Drawing.Point(176, 157);
            this.bntOK.Name = "bntOK";
            this.bntOK.Size = new System.Drawing.Size(75, 23);
            this.bntOK.TabIndex = 9;
            this.bntOK.Text = "OK";
            this.bntOK.UseVisualStyleBackColor = true;
            this.bntOK.Click += new System.EventHandler(this.bntOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 157);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbxExpandDash
            // 
            this.cbxExpandDash.AutoSize = true;
            this.cbxExpandDash.Checked = true;
            this.cbxExpandDash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxExpandDash.Location = new System.Drawing.Point(8, 101);
            this.cbxExpandDash.Name = "cbxExpandDash";
            this.cbxExpandDash.Size = new System.Drawing.Size(194, 17);
            this.cbxExpandDash.TabIndex = 6;
            this.cbxExpandDash.Text = "Expand dashes  (U1-3 = U1,U2,U3)";
            this.cbxExpandDash.UseVisualStyleBackColor = true;
            // 
            // cbxOrigItem
            // 
            this.cbxOrigItem.AutoSize = true;
            this.cbxOrigItem.Location = new System.Drawing.Point(8, 124);
            this.cbxOrigItem.Name = "cbxOrigItem";
            this.cbxOrigItem.Size = new System.Drawing.Size(176, 17);
            this.cbxOrigItem.TabIndex = 7;
            this.cbxOrigItem.Text = "Maintain original/expanded item";
            this.cbxOrigItem.UseVisualStyleBackColor = true;
            // 
            // ExpandItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 187);
            this.Controls.Add(this.cbxOrigItem);
            this.Controls.Add(this.cbxExpandDash);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bntOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dlQtyField);
            this.Controls.Add(this.lblStat3);
            this.Controls.Add(this.tbxSepChar);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.dlSearchField);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpandItems";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Expand Items";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }

}
