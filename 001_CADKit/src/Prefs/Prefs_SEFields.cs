/*
 * A settings panel for the Solid Edge fields. It sets how part numbers are read, either from a
 * file property or parsed from the model name. It also names the properties that give description
 * and revision, and keeps an ordered list of up to 20 custom field names. Load reads stored
 * values, with defaults, through the parent dialog's pKitFrame and fills the controls, then syncs
 * enabled and visible states. SaveSettings writes the controls back under the same option names.
 * This class never calls it itself.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using CADKit.Interfaces;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.OleDb;

#region Using Directives
#endregion

namespace CADKit.Prefs
{
    public class Prefs_SEFields : UserControl
    {
        /// <summary>
        /// Owning dialog. Every option read and write goes through its pKitFrame, so it must be
        /// non-null before Load runs.
        /// </summary>
        public Preferences pDlgParent;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gb1;
        private TextBox tbxPN_ToChars;
        private TextBox tbxPN_FirstChars;
        private TextBox tbxPNField;
        private ComboBox dlPNModelOption;
        private Label lblPNStat1_2;
        private Label lblPNStat1_1;
        private Label lblPNStat1_0;
        private RadioButton rbPMOption1;
        private RadioButton rbPMOption0;
        private Label lblStat1;
        private TextBox tbxDescription;
        private Label lblStat2;
        private TextBox tbxRevision;
        private GroupBox gb2;
        private Button btnMoveUp;
        private Button btnRemove;
        private ListView lvCustomFields;
        private Button btnAdd;
        private TextBox tbxCustomField;
        private Button btnMoveDown;

        /// <summary>
        /// The parent is stored before InitializeComponent. The one column added here is the only
        /// column the list uses: Add, Load and the move buttons read only item Text.
        /// </summary>
        public Prefs_SEFields(Preferences pRent)
        {
            pDlgParent = pRent;
            InitializeComponent();
            lvCustomFields.Columns.Add("Field name");
        }

        private void Prefs_SEFields_Load(object sender, EventArgs e)
        {
            // These are parallel lists. Entry i of the returned pVals answers name i, so
            // reordering pairs here means changing the pVals indexes below.
            ArrayList pNames1 = new ArrayList();
            ArrayList pDefaults1 = new ArrayList();

            pNames1.Add("PartNumberMethod");			pDefaults1.Add("0");
            pNames1.Add("PartNumberProperty");			pDefaults1.Add("Document Number");
            pNames1.Add("PartNumberModelOptionMode");	pDefaults1.Add("0");
            pNames1.Add("PartNumberModelFirstCharCount");pDefaults1.Add("8");
            pNames1.Add("PartNumberModelReadToChar");	pDefaults1.Add("");
            pNames1.Add("DescriptionProperty");			pDefaults1.Add("Description");
            pNames1.Add("RevisionProperty");			pDefaults1.Add("Revision");

            ArrayList pVals = pDlgParent.pKitFrame.GetToolkitUserOptions("CADKit", 
                                        "Solid Edge", ref pNames1, ref pDefaults1, true);

            // Any stored method other than "1" selects the file-property option.
            if (pVals[0].ToString() == "1")
            {
                rbPMOption0.Checked = false;
                rbPMOption1.Checked = true;
            }
            else
            {
                rbPMOption0.Checked = true;
                rbPMOption1.Checked = false;
            }
            tbxPNField.Text = pVals[1].ToString();
            tbxPN_FirstChars.Text = pVals[3].ToString();
            tbxPN_ToChars.Text = pVals[4].ToString();
            // Stored "1" maps to index 1, "2" to index 2, and anything else, e.g. "5", to index 0
            // (entire model name). The combo box item order must match.
            int vSel = 0;
            if (pVals[2].ToString() == "1")
                vSel = 1;
            if (pVals[2].ToString() == "2")
                vSel = 2;
            dlPNModelOption.SelectedIndex = vSel;
            tbxDescription.Text = pVals[5].ToString();
            tbxRevision.Text = pVals[6].ToString();

            // The custom-field list replaces pVals. Stored names are added as they are: duplicate
            // and 20-item checks exist only in btnAdd_Click.
            pVals.Clear();
            pVals = pDlgParent.pKitFrame.GetToolkitUserOptionMulti("CADKit", "Solid Edge",
                                                            "CustomFields", true);
            foreach (string pV in pVals)
            {
                lvCustomFields.Items.Add(pV);
            }
            lvCustomFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            // Setting Checked or SelectedIndex raises change events only when the value actually
            // changes, so both updates are also run explicitly.
            ModelNameOptionChanged();
            PartNumberModeChange();
        }

        private void OnPartNumberModeChange(object sender, EventArgs e)
        {
            PartNumberModeChange();
        }
        /// <summary>
        /// Handles CheckedChanged from both radio buttons, so it runs twice per switch. It reads
        /// only rbPMOption0, so both runs give the same result.
        /// </summary>
        private void PartNumberModeChange()
        {
            bool vVal = rbPMOption0.Checked;

            tbxPNField.Enabled = vVal;		// use property
            dlPNModelOption.Enabled = !vVal;// model name selection option drop list
            lblPNStat1_0.Enabled = !vVal;   // use model name parse
            lblPNStat1_1.Enabled = !vVal;
            lblPNStat1_2.Enabled = !vVal;
            tbxPN_FirstChars.Enabled = !vVal;
            tbxPN_ToChars.Enabled = !vVal;
        }

        private void OnModelNameOptionChanged(object sender, EventArgs e)
        {
            ModelNameOptionChanged();
        }
        /// <summary>
        /// Everything is hidden first because the two label/box pairs share one spot. Index 1 shows
        /// the first-characters inputs, index 2 the read-to-character inputs, and 0 or -1 shows
        /// neither.
        /// </summary>
        private void ModelNameOptionChanged()
        {
            int pSel = dlPNModelOption.SelectedIndex;
            lblPNStat1_0.Visible = false;
            lblPNStat1_1.Visible = false;
            lblPNStat1_2.Visible = false;
            tbxPN_FirstChars.Visible = false;
            tbxPN_ToChars.Visible = false;
            if (pSel == 1)
            {
                lblPNStat1_0.Visible = true;
                lblPNStat1_1.Visible = true;
                tbxPN_FirstChars.Visible = true;
            }
            if (pSel == 2)
            {
                lblPNStat1_2.Visible = true;
                tbxPN_ToChars.Visible = true;
            }
        }

        /// <summary>
        /// The name is trimmed and rejected if empty, if the list already holds 20 items, or if
        /// column 0 already contains it. The text box is left filled after adding.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string pTxt = tbxCustomField.Text.Trim();
            if (pTxt.Length < 1)
            {
                MessageBox.Show("Field name not specified", "CADKit");
                return;
            }
            int pCnt = lvCustomFields.Items.Count;
            if (pCnt == 20)
            {
                MessageBox.Show("Maximum (20) field limit reached", "CADKit");
                return;
            }
            if (pDlgParent.pKitFrame.FindInListView(ref lvCustomFields, 0, pTxt) > -1)
            {
                MessageBox.Show("Field name: " + pTxt + " is already on list", "CADKit");
                return;
            }
            lvCustomFields.Items.Add(pTxt);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Walking backward keeps indexes not yet visited valid after RemoveAt. With A,B,C and
            // A,C selected, C goes at i=2, then A at i=0.
            for (int i = lvCustomFields.Items.Count -1; i > -1 ; i--)
            {
                if (lvCustomFields.Items[i].Selected)
                    lvCustomFields.Items.RemoveAt(i);
            }
        }

        /// <summary>
        /// Starts at index 1 because the top item cannot move up. A run of selected items moves up
        /// one place as a block, and a run at the top stays. Only Text is carried over, because
        /// items have one column.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            int n = lvCustomFields.Items.Count;
            string pTxt;
            for (int i = 1; i < n; i++)
            {
                // Example: A,B,C with B,C selected. At i=1, B moves up to give B,A,C. At i=2, C is
                // selected and A is not, so C moves to give B,C,A. Re-inserting creates a new
                // item, so selection is set again.
                if (lvCustomFields.Items[i].Selected && !lvCustomFields.Items[i - 1].Selected)
                {
                    pTxt = lvCustomFields.Items[i].Text;
                    lvCustomFields.Items.RemoveAt(i);
                    lvCustomFields.Items.Insert(i - 1, pTxt);
                    lvCustomFields.Items[i - 1].Selected = true;
                }
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            int n = lvCustomFields.Items.Count;
            string pTxt;
            // Mirrors Move Up, starting at the second-last item. Example: A,B,C with A,B selected.
            // At i=1, B moves down to give A,C,B. At i=0, A moves past C to give C,A,B.
            for (int i = n - 2; i > -1; i--)
            {
                if (lvCustomFields.Items[i].Selected && !lvCustomFields.Items[i + 1].Selected)
                {
                    pTxt = lvCustomFields.Items[i].Text;
                    lvCustomFields.Items.RemoveAt(i);
                    lvCustomFields.Items.Insert(i + 1, pTxt);
                    lvCustomFields.Items[i + 1].Selected = true;
                }
            }
        }

        /// <summary>
        /// Uses the same seven names in the same order as Load, so a saved value reloads into the
        /// same control. Text values are trimmed.
        /// </summary>
        public void SaveSettings()
        {
            ArrayList pNames1 = new ArrayList();
            ArrayList pVals = new ArrayList();

            pNames1.Add("PartNumberMethod");
            if (rbPMOption0.Checked)
                pVals.Add("0");
            else
                pVals.Add("1");
            pNames1.Add("PartNumberProperty");
            pVals.Add(tbxPNField.Text.Trim());  
            pNames1.Add("PartNumberModelOptionMode"); 
            // An index of -1, with nothing chosen, is saved as "0".
            if (dlPNModelOption.SelectedIndex == 2)
                pVals.Add("2");
            else if (dlPNModelOption.SelectedIndex == 1)
                pVals.Add("1");
            else
                pVals.Add("0");
            pNames1.Add("PartNumberModelFirstCharCount");
            // Only digits of the count are kept before saving.
            pVals.Add(pDlgParent.pKitFrame.StripNonNumericCharacters(tbxPN_FirstChars.Text.Trim())); 
            pNames1.Add("PartNumberModelReadToChar");
            pVals.Add(tbxPN_ToChars.Text.Trim());  
            pNames1.Add("DescriptionProperty");
            pVals.Add(tbxDescription.Text.Trim()); 
            pNames1.Add("RevisionProperty");
            pVals.Add(tbxRevision.Text.Trim());
            pDlgParent.pKitFrame.SetToolkitUserOptions("CADKit", "Solid Edge", ref pNames1, ref pVals);

            // Names are saved in display order, so reordering with Move Up/Down persists.
            pVals.Clear();
            for(int i = 0; i < lvCustomFields.Items.Count; i++)
            {
                pVals.Add(lvCustomFields.Items[i].Text);
            }
            pDlgParent.pKitFrame.SetToolkitUserOptionMulti("CADKit", "Solid Edge",
                                                            "CustomFields", ref pVals);
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires Load, both radio CheckedChanged events, the combo's
        /// SelectedIndexChanged and the four button clicks. The combo items are listed in the order
        /// that indexes 0, 1 and 2 stand for. HideSelection is false so the list selection stays
        /// visible while a button has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.tbxDescription = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.tbxRevision = new System.Windows.Forms.TextBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.tbxCustomField = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvCustomFields = new System.Windows.Forms.ListView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.rbPMOption0 = new System.Windows.Forms.RadioButton();
            this.rbPMOption1 = new System.Windows.Forms.RadioButton();
            this.lblPNStat1_0 = new System.Windows.Forms.Label();
            this.dlPNModelOption = new System.Windows.Forms.ComboBox();
            this.tbxPNField = new System.Windows.Forms.TextBox();
            this.tbxPN_FirstChars = new System.Windows.Forms.TextBox();
            this.lblPNStat1_1 = new System.Windows.Forms.Label();
            this.lblPNStat1_2 = new System.Windows.Forms.Label();
            this.tbxPN_ToChars = new System.Windows.Forms.TextBox();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.tbxPN_ToChars);
            this.gb1.Controls.Add(this.tbxPN_FirstChars);
            this.gb1.Controls.Add(this.tbxPNField);
            this.gb1.Controls.Add(this.dlPNModelOption);
            this.gb1.Controls.Add(this.lblPNStat1_2);
            this.gb1.Controls.Add(this.lblPNStat1_1);
            this.gb1.Controls.Add(this.lblPNStat1_0);
            this.gb1.Controls.Add(this.rbPMOption1);
            this.gb1.Controls.Add(this.rbPMOption0);
            this.gb1.Location = new System.Drawing.Point(0, 0);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(400, 99);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Part Numbers";
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(4, 108);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(154, 13);
            this.lblStat1.TabIndex = 1;
            this.lblStat1.Text = "Read description from property:";
            // 
            // tbxDescription
            // 
            this.tbxDescription.Location = new System.Drawing.Point(164, 105);
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.Size = new System.Drawing.Size(233, 20);
            this.tbxDescription.TabIndex = 2;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(4, 134);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(139, 13);
            this.lblStat2.TabIndex = 3;
            this.lblStat2.Text = "Read revision from property:";
            // 
            // tbxRevision
            // 
            this.tbxRevision.Location = new System.Drawing.Point(164, 131);
            this.tbxRevision.Name = "tbxRevision";
            this.tbxRevision.Size = new System.Drawing.Size(233, 20);
            this.tbxRevision.TabIndex = 4;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.btnMoveDown);
            this.gb2.Controls.Add(this.btnMoveUp);
            this.gb2.Controls.Add(this.btnRemove);
            this.gb2.Controls.Add(this.lvCustomFields);
            this.gb2.Controls.Add(this.btnAdd);
            this.gb2.Controls.Add(this.tbxCustomField);
            this.gb2.Location = new System.Drawing.Point(0, 157);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(397, 160);
            this.gb2.TabIndex = 5;
            this.gb2.TabStop = false;
            this.gb2.Text = "Custom Fields";
            // 
            // tbxCustomField
            // 
            this.tbxCustomField.Location = new System.Drawing.Point(7, 17);
            this.tbxCustomField.Name = "tbxCustomField";
            this.tbxCustomField.Size = new System.Drawing.Size(301, 20);
            this.tbxCustomField.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(313, 15);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvCustomFields
            // 
            this.lvCustomFields.FullRowSelect = true;
            this.lvCustomFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvCustomFields.HideSelection = false;
            this.lvCustomFields.Location = new System.Drawing.Point(7, 43);
            this.lvCustomFields.Name = "lvCustomFields";
            this.lvCustomFields.Size = new System.Drawing.Size(300, 111);
            this.lvCustomFields.TabIndex = 2;
            this.lvCustomFields.UseCompatibleStateImageBehavior = false;
            this.lvCustomFields.View = System.Windows.Forms.View.Details;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(313, 43);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(313, 67);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // rbPMOption0
            // 
            this.rbPMOption0.AutoSize = true;
            this.rbPMOption0.Location = new System.Drawing.Point(7, 19);
            this.rbPMOption0.Name = "rbPMOption0";
            this.rbPMOption0.Size = new System.Drawing.Size(104, 17);
            this.rbPMOption0.TabIndex = 0;
            this.rbPMOption0.TabStop = true;
            this.rbPMOption0.Text = "Use file property:";
            this.rbPMOption0.UseVisualStyleBackColor = true;
            this.rbPMOption0.CheckedChanged += new System.EventHandler(this.OnPartNumberModeChange);
            // 
            // rbPMOption1
            // 
            this.rbPMOption1.AutoSize = true;
            this.rbPMOption1.Location = new System.Drawing.Point(7, 48);
            this.rbPMOption1.Name = "rbPMOption1";
            this.rbPMOption1.Size = new System.Drawing.Size(107, 17);
            this.rbPMOption1.TabIndex = 2;
            this.rbPMOption1.TabStop = true;
            this.rbPMOption1.Text = "Use model name:";
            this.rbPMOption1.UseVisualStyleBackColor = true;
            this.rbPMOption1.CheckedChanged += new System.EventHandler(this.OnPartNumberModeChange);
            // 
            // lblPNStat1_0
            // 
            this.lblPNStat1_0.AutoSize = true;
            this.lblPNStat1_0.Location = new System.Drawing.Point(117, 74);
            this.lblPNStat1_0.Name = "lblPNStat1_0";
            this.lblPNStat1_0.Size = new System.Drawing.Size(55, 13);
            this.lblPNStat1_0.TabIndex = 4;
            this.lblPNStat1_0.Text = "Read first:";
            // 
            // dlPNModelOption
            // 
            this.dlPNModelOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlPNModelOption.FormattingEnabled = true;
            this.dlPNModelOption.Items.AddRange(new object[] {
            "Use entire model name",
            "Use model name prefix",
            "Read to character"});
            this.dlPNModelOption.Location = new System.Drawing.Point(120, 44);
            this.dlPNModelOption.Name = "dlPNModelOption";
            this.dlPNModelOption.Size = new System.Drawing.Size(274, 21);
            this.dlPNModelOption.TabIndex = 3;
            this.dlPNModelOption.SelectedIndexChanged += new System.EventHandler(this.OnModelNameOptionChanged);
            // 
            // tbxPNField
            // 
            this.tbxPNField.Location = new System.Drawing.Point(120, 18);
            this.tbxPNField.Name = "tbxPNField";
            this.tbxPNField.Size = new System.Drawing.Size(274, 20);
            this.tbxPNField.TabIndex = 1;
            // 
            // tbxPN_FirstChars
            // 
            this.tbxPN_FirstChars.Location = new System.Drawing.Point(178, 71);
            this.tbxPN_FirstChars.Name = "tbxPN_FirstChars";
            this.tbxPN_FirstChars.Size = new System.Drawing.Size(51, 20);
            this.tbxPN_FirstChars.TabIndex = 5;
            // 
            // lblPNStat1_1
            // 
            this.lblPNStat1_1.AutoSize = true;
            this.lblPNStat1_1.Location = new System.Drawing.Point(235, 74);
            this.lblPNStat1_1.Name = "lblPNStat1_1";
            this.lblPNStat1_1.Size = new System.Drawing.Size(57, 13);
            this.lblPNStat1_1.TabIndex = 6;
            this.lblPNStat1_1.Text = "characters";
            // 
            // lblPNStat1_2
            // 
            this.lblPNStat1_2.AutoSize = true;
            this.lblPNStat1_2.Location = new System.Drawing.Point(117, 74);
            this.lblPNStat1_2.Name = "lblPNStat1_2";
            this.lblPNStat1_2.Size = new System.Drawing.Size(96, 13);
            this.lblPNStat1_2.TabIndex = 7;
            this.lblPNStat1_2.Text = "Read to character:";
            // 
            // tbxPN_ToChars
            // 
            this.tbxPN_ToChars.Location = new System.Drawing.Point(219, 71);
            this.tbxPN_ToChars.Name = "tbxPN_ToChars";
            this.tbxPN_ToChars.Size = new System.Drawing.Size(51, 20);
            this.tbxPN_ToChars.TabIndex = 8;
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(313, 91);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // Prefs_SEFields
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.tbxRevision);
            this.Controls.Add(this.lblStat2);
            this.Controls.Add(this.tbxDescription);
            this.Controls.Add(this.lblStat1);
            this.Controls.Add(this.gb1);
            this.Name = "Prefs_SEFields";
            this.Size = new System.Drawing.Size(400, 320);
            this.Load += new System.EventHandler(this.Prefs_SEFields_Load);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
