/*
 * Options page that loads, edits and saves reading options stored under the "CADKit" toolkit key,
 * through the parent dialog's frame object. On load it reads five scalar options by name, each
 * with a default, and a multi-valued "IgnoreFields" list whose entries are stored as "name=value"
 * strings. It shows these as checkboxes, a level box and a two-column list. Adding or removing
 * ignore rules changes only the list view; nothing is written until the owning dialog calls
 * SaveSettings, which writes the scalars and the list back in the same formats.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace CADKit.Prefs
{
	/// <summary>
	/// Summary description for Prefs_SWOptions.
	/// </summary>
	public class Prefs_SWOptions : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Assigned before InitializeComponent. Its pKitFrame performs every settings read and
        /// write and the list lookup used here.
        /// </summary>
        public Preferences pDlgParent;

        private System.ComponentModel.IContainer components;
        private CheckBox cbxIgnoreSuppressed;
        private Button btnRemove;
        private Button btnAdd;
        private GroupBox groupBox1;
        private ListView lvIgnoreFields;
        private TextBox tbxIgnorePropValue;
        private TextBox tbxIgnorePropName;
        private Label lblStat2;
        private Label lblStat1;
        private CheckBox cbxStopAtLevel;
        private CheckBox cbxIgnoreHidden;
        private TextBox tbxStopLevel;
        private CheckBox cbxIgnoreNotLoaded;

        #region Constructor
//---------------------------------------------------------------------------
//                                C O N S T R U C T O R
//---------------------------------------------------------------------------
#region Prefs_SWProps()
        public Prefs_SWOptions(Preferences pRent)
        {
            pDlgParent = pRent;
            InitializeComponent();
            // Columns are added here because InitializeComponent defines none. Column 0 holds the
            // property name and column 1 its values.
            lvIgnoreFields.Columns.Add("Ignore where property");
            lvIgnoreFields.Columns.Add("has value(s)");
        }
#endregion
        #endregion
//###########################################################################
//                            E V E N T S
//
//###########################################################################
        #region EVENTS

        #region private void Prefs_SWOptions_Load(object sender, System.EventArgs e)
        private void Prefs_SWOptions_Load(object sender, System.EventArgs e)
        {
            ArrayList alSettingNames=new System.Collections.ArrayList();
            ArrayList alSettingDefaults=new System.Collections.ArrayList();
            // Names and defaults are paired by position, and the returned values are read back by
            // indices 0 to 4, so the order of these lines must stay fixed.
            alSettingNames.Add("IgnoreSuppressed"); alSettingDefaults.Add("1");
            alSettingNames.Add("IgnoreNotLoaded");  alSettingDefaults.Add("1");
            alSettingNames.Add("IgnoreHidden"); alSettingDefaults.Add("0");
            alSettingNames.Add("StopReadAtLevel"); alSettingDefaults.Add("0");
            alSettingNames.Add("StopReadLevel");    alSettingDefaults.Add("");
            ArrayList alSettingValues=pDlgParent.pKitFrame.GetToolkitUserOptions("CADKit","SolidWorks", ref alSettingNames, ref alSettingDefaults, true);
            // The first two options stay checked unless the stored value is exactly "0", while the
            // next two stay unchecked unless it is exactly "1". A stored "yes" therefore leaves
            // the first two checked and the last two clear.
            cbxIgnoreSuppressed.Checked=true;
            if(alSettingValues[0].ToString()=="0"){cbxIgnoreSuppressed.Checked=false;}
            cbxIgnoreNotLoaded.Checked=true;
            if(alSettingValues[1].ToString()=="0"){cbxIgnoreNotLoaded.Checked=false;}
            cbxIgnoreHidden.Checked=false;
            if(alSettingValues[2].ToString()=="1"){cbxIgnoreHidden.Checked=true;}
            cbxStopAtLevel.Checked=false;
            if(alSettingValues[3].ToString()=="1"){cbxStopAtLevel.Checked=true;}
            tbxStopLevel.Text=alSettingValues[4].ToString();
            // Called directly because setting Checked from code does not raise the Click event
            // that normally drives it.
            StopAtLevelChanged();
            alSettingValues.Clear();
            alSettingValues=pDlgParent.pKitFrame.GetToolkitUserOptionMulti("CADKit","SolidWorks", "IgnoreFields", true);
            foreach(string strSetting in alSettingValues)
            {
                alSettingNames.Clear();
                // Each stored entry is split on "=". Its first two pieces fill the name and value
                // columns, matching the form written by SaveSettings.
                alSettingNames=pDlgParent.pKitFrame.ExpandDelimitedString(strSetting, "=", true);
                ListViewItem lvItem=new ListViewItem(alSettingNames[0].ToString());
                lvItem.SubItems.Add(alSettingNames[1].ToString());
                lvIgnoreFields.Items.Add(lvItem);
            }
            // HeaderSize sizes each column to fit its header text.
            lvIgnoreFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        #endregion

        #region private void btnAdd_Click(object sender, System.EventArgs e)
        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            string strProp=tbxIgnorePropName.Text.Trim();
            string strValues=tbxIgnorePropValue.Text.Trim();
            // Both inputs are trimmed first, so whitespace-only input counts as empty.
            if(strProp.Length<1)
            {
                MessageBox.Show("Field name not specified","CADKit");
                return;
            }
            if(strValues.Length<1)
            {
                MessageBox.Show("Field value not specified","CADKit");
                return;
            }
            // A result above -1 means the name is already in column 0, so each property name is
            // added at most once.
            if(pDlgParent.pKitFrame.FindInListView(ref lvIgnoreFields,0, strProp)>-1)
            {
                MessageBox.Show("Field name: " + strProp +" is already on list","CADKit");
                return;
            }
            ListViewItem lvItem=new ListViewItem(strProp);
            lvItem.SubItems.Add(strValues);
            lvIgnoreFields.Items.Add(lvItem);
        }
        #endregion

        #region private void btnRemove_Click(object sender, System.EventArgs e)
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // Walks from the end so that each removal does not shift the indices still to be
            // visited. Every selected row is removed.
            for(int i=lvIgnoreFields.Items.Count-1;i>=0;i--)
            {
                if(lvIgnoreFields.Items[i].Selected){lvIgnoreFields.Items.RemoveAt(i);}
            }
        }
        #endregion
        /// <summary>
        /// Wired to the checkbox's Click event. It keeps the level box enabled only while the
        /// checkbox is checked.
        /// </summary>
        private void cbxStopAtLevel_CheckedChanged(object sender, System.EventArgs e)
        {
            StopAtLevelChanged();
        }
        #endregion

        #region FUNCTIONS

        #region private void StopAtLevelChanged()
        private void StopAtLevelChanged()
        {
            tbxStopLevel.Enabled=cbxStopAtLevel.Checked;
        }
        #endregion

        #region public void SaveSettings()
        public void SaveSettings()
        {
            ArrayList alSettingNames=new System.Collections.ArrayList();
            ArrayList alSettingValues=new System.Collections.ArrayList();
            alSettingNames.Add("IgnoreSuppressed");
            if(cbxIgnoreSuppressed.Checked){alSettingValues.Add("1");}else{alSettingValues.Add("0");}
            alSettingNames.Add("IgnoreNotLoaded");  
            if(cbxIgnoreNotLoaded.Checked){alSettingValues.Add("1");}else{alSettingValues.Add("0");}
            alSettingNames.Add("IgnoreHidden"); 
            if(cbxIgnoreHidden.Checked){alSettingValues.Add("1");}else{alSettingValues.Add("0");}
            alSettingNames.Add("StopReadAtLevel");
            if(cbxStopAtLevel.Checked){alSettingValues.Add("1");}else{alSettingValues.Add("0");}
            alSettingNames.Add("StopReadLevel");
            // Saved even when stopping at a level is turned off; the trimmed text is first passed
            // through the frame's numeric filter.
            alSettingValues.Add(pDlgParent.pKitFrame.StripNonNumericCharacters(tbxStopLevel.Text.Trim()));
            // Names and values are paired by position, in the same order the load handler uses.
            pDlgParent.pKitFrame.SetToolkitUserOptions("CADKit","SolidWorks",ref alSettingNames, ref alSettingValues);
            alSettingValues.Clear();
            for(int i=0;i<lvIgnoreFields.Items.Count;i++)
            {
                // Rebuilds the "name=value" form that the load handler splits apart.
                alSettingValues.Add(lvIgnoreFields.Items[i].Text + "=" + lvIgnoreFields.Items[i].SubItems[1].Text);
            }
            pDlgParent.pKitFrame.SetToolkitUserOptionMulti("CADKit","SolidWorks", "IgnoreFields", ref alSettingValues);
        }
        #endregion
#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cbxStopAtLevel is hooked to Click rather than CheckedChanged, which is why the load
        /// handler calls StopAtLevelChanged itself.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxIgnoreSuppressed = new System.Windows.Forms.CheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvIgnoreFields = new System.Windows.Forms.ListView();
            this.tbxIgnorePropValue = new System.Windows.Forms.TextBox();
            this.tbxIgnorePropName = new System.Windows.Forms.TextBox();
            this.lblStat2 = new System.Windows.Forms.Label();
            this.lblStat1 = new System.Windows.Forms.Label();
            this.cbxStopAtLevel = new System.Windows.Forms.CheckBox();
            this.cbxIgnoreHidden = new System.Windows.Forms.CheckBox();
            this.tbxStopLevel = new System.Windows.Forms.TextBox();
            this.cbxIgnoreNotLoaded = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxIgnoreSuppressed
            // 
            this.cbxIgnoreSuppressed.AutoSize = true;
            this.cbxIgnoreSuppressed.Location = new System.Drawing.Point(4, 4);
            this.cbxIgnoreSuppressed.Name = "cbxIgnoreSuppressed";
            this.cbxIgnoreSuppressed.Size = new System.Drawing.Size(142, 17);
            this.cbxIgnoreSuppressed.TabIndex = 0;
            this.cbxIgnoreSuppressed.Text = "Ignore Suppressed items";
            this.cbxIgnoreSuppressed.UseVisualStyleBackColor = true;
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(299, 73);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(299, 44);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.lvIgnoreFields);
            this.groupBox1.Controls.Add(this.tbxIgnorePropValue);
            this.groupBox1.Controls.Add(this.tbxIgnorePropName);
            this.groupBox1.Controls.Add(this.lblStat2);
            this.groupBox1.Controls.Add(this.lblStat1);
            this.groupBox1.Location = new System.Drawing.Point(4, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(384, 189);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ignore Item Properties";
            // 
            // lvIgnoreFields
            // 
            this.lvIgnoreFields.FullRowSelect = true;
            this.lvIgnoreFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvIgnoreFields.HideSelection = false;
            this.lvIgnoreFields.Location = new System.Drawing.Point(10, 73);
            this.lvIgnoreFields.Name = "lvIgnoreFields";
            this.lvIgnoreFields.Size = new System.Drawing.Size(283, 110);
            this.lvIgnoreFields.TabIndex = 5;
            this.lvIgnoreFields.UseCompatibleStateImageBehavior = false;
            this.lvIgnoreFields.View = System.Windows.Forms.View.Details;
            // 
            // tbxIgnorePropValue
            // 
            this.tbxIgnorePropValue.Location = new System.Drawing.Point(96, 47);
            this.tbxIgnorePropValue.Name = "tbxIgnorePropValue";
            this.tbxIgnorePropValue.Size = new System.Drawing.Size(197, 20);
            this.tbxIgnorePropValue.TabIndex = 3;
            // 
            // tbxIgnorePropName
            // 
            this.tbxIgnorePropName.Location = new System.Drawing.Point(96, 20);
            this.tbxIgnorePropName.Name = "tbxIgnorePropName";
            this.tbxIgnorePropName.Size = new System.Drawing.Size(278, 20);
            this.tbxIgnorePropName.TabIndex = 1;
            // 
            // lblStat2
            // 
            this.lblStat2.AutoSize = true;
            this.lblStat2.Location = new System.Drawing.Point(7, 49);
            this.lblStat2.Name = "lblStat2";
            this.lblStat2.Size = new System.Drawing.Size(69, 13);
            this.lblStat2.TabIndex = 2;
            this.lblStat2.Text = "Has value(s):";
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(7, 23);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(83, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Where property:";
            // 
            // cbxStopAtLevel
            // 
            this.cbxStopAtLevel.AutoSize = true;
            this.cbxStopAtLevel.Location = new System.Drawing.Point(3, 287);
            this.cbxStopAtLevel.Name = "cbxStopAtLevel";
            this.cbxStopAtLevel.Size = new System.Drawing.Size(153, 17);
            this.cbxStopAtLevel.TabIndex = 4;
            this.cbxStopAtLevel.Text = "Stop reading items at level:";
            this.cbxStopAtLevel.UseVisualStyleBackColor = true;
            this.cbxStopAtLevel.Click += new System.EventHandler(this.cbxStopAtLevel_CheckedChanged);
            // 
            // cbxIgnoreHidden
            // 
            this.cbxIgnoreHidden.AutoSize = true;
            this.cbxIgnoreHidden.Location = new System.Drawing.Point(4, 27);
            this.cbxIgnoreHidden.Name = "cbxIgnoreHidden";
            this.cbxIgnoreHidden.Size = new System.Drawing.Size(120, 17);
            this.cbxIgnoreHidden.TabIndex = 1;
            this.cbxIgnoreHidden.Text = "Ignore Hidden items";
            this.cbxIgnoreHidden.UseVisualStyleBackColor = true;
            // 
            // tbxStopLevel
            // 
            this.tbxStopLevel.Location = new System.Drawing.Point(162, 284);
            this.tbxStopLevel.Name = "tbxStopLevel";
            this.tbxStopLevel.Size = new System.Drawing.Size(61, 20);
            this.tbxStopLevel.TabIndex = 5;
            // 
            // cbxIgnoreNotLoaded
            // 
            this.cbxIgnoreNotLoaded.AutoSize = true;
            this.cbxIgnoreNotLoaded.Location = new System.Drawing.Point(3, 50);
            this.cbxIgnoreNotLoaded.Name = "cbxIgnoreNotLoaded";
            this.cbxIgnoreNotLoaded.Size = new System.Drawing.Size(175, 17);
            this.cbxIgnoreNotLoaded.TabIndex = 2;
            this.cbxIgnoreNotLoaded.Text = "Ignore items that are not loaded";
            this.cbxIgnoreNotLoaded.UseVisualStyleBackColor = true;
            // 
            // Prefs_SWOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbxIgnoreSuppressed);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbxStopAtLevel);
            this.Controls.Add(this.cbxIgnoreNotLoaded);
            this.Controls.Add(this.cbxIgnoreHidden);
            this.Controls.Add(this.tbxStopLevel);
            this.Name = "Prefs_SWOptions";
            this.Size = new System.Drawing.Size(400, 320);
            this.Load += new System.EventHandler(this.Prefs_SWOptions_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
