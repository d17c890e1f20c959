/*
 * A preferences panel that loads a group of toolkit user options through the parent dialog's
 * pKitFrame when the control loads, and writes them back when SaveSettings is called. Three flags
 * and a stop level are stored as key/value pairs. The ignore rules are stored as a multi-value
 * list of "name=value" strings, shown as two-column rows. The parent Preferences is given in the
 * constructor and must carry a usable pKitFrame, since loading and saving both go through it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

namespace CADKit.Prefs
{
	public class Prefs_SEOptions : UserControl
	{
		private System.ComponentModel.Container components = null;
		private CheckBox cbxIgnoreHardware;
		private CheckBox cbxIgnoreHidden;
		private CheckBox cbxStopAtLevel;
		private GroupBox groupBox1;
		private Button btnAdd;
		private TextBox tbxIgnorePropValue;
		private TextBox tbxIgnorePropName;
		private Label lblStat1;
		private Button btnRemove;
		private ListView lvIgnoreFields;
		private Label lblStat2;
		private TextBox tbxStopLevel;
		/// <summary>
		/// Set by the constructor; Load and SaveSettings both dereference pDlgParent.pKitFrame.
		/// </summary>
		public  Preferences  pDlgParent = null;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbxIgnoreHardware = new System.Windows.Forms.CheckBox();
			this.cbxIgnoreHidden = new System.Windows.Forms.CheckBox();
			this.cbxStopAtLevel = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblStat1 = new System.Windows.Forms.Label();
			this.tbxIgnorePropName = new System.Windows.Forms.TextBox();
			this.tbxIgnorePropValue = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lvIgnoreFields = new System.Windows.Forms.ListView();
			this.lblStat2 = new System.Windows.Forms.Label();
			this.tbxStopLevel = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbxIgnoreHardware
			// 
			this.cbxIgnoreHardware.AutoSize = true;
			this.cbxIgnoreHardware.Location = new System.Drawing.Point(4, 4);
			this.cbxIgnoreHardware.Name = "cbxIgnoreHardware";
			this.cbxIgnoreHardware.Size = new System.Drawing.Size(132, 17);
			this.cbxIgnoreHardware.TabIndex = 0;
			this.cbxIgnoreHardware.Text = "Ignore Hardware items";
			this.cbxIgnoreHardware.UseVisualStyleBackColor = true;
			// 
			// cbxIgnoreHidden
			// 
			this.cbxIgnoreHidden.AutoSize = true;
			this.cbxIgnoreHidden.Location = new System.Drawing.Point(4, 28);
			this.cbxIgnoreHidden.Name = "cbxIgnoreHidden";
			this.cbxIgnoreHidden.Size = new System.Drawing.Size(120, 17);
			this.cbxIgnoreHidden.TabIndex = 1;
			this.cbxIgnoreHidden.Text = "Ignore Hidden items";
			this.cbxIgnoreHidden.UseVisualStyleBackColor = true;
			// 
			// cbxStopAtLevel
			// 
			this.cbxStopAtLevel.AutoSize = true;
			this.cbxStopAtLevel.Location = new System.Drawing.Point(4, 261);
			this.cbxStopAtLevel.Name = "cbxStopAtLevel";
			this.cbxStopAtLevel.Size = new System.Drawing.Size(153, 17);
			this.cbxStopAtLevel.TabIndex = 3;
			this.cbxStopAtLevel.Text = "Stop reading items at level:";
			this.cbxStopAtLevel.UseVisualStyleBackColor = true;
			this.cbxStopAtLevel.CheckedChanged += new System.EventHandler(this.cbxStopAtLevel_CheckedChanged);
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
			this.groupBox1.Location = new System.Drawing.Point(4, 52);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(380, 189);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Ignore Item Properties";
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
			// tbxIgnorePropName
			// 
			this.tbxIgnorePropName.Location = new System.Drawing.Point(96, 20);
			this.tbxIgnorePropName.Name = "tbxIgnorePropName";
			this.tbxIgnorePropName.Size = new System.Drawing.Size(278, 20);
			this.tbxIgnorePropName.TabIndex = 1;
			// 
			// tbxIgnorePropValue
			// 
			this.tbxIgnorePropValue.Location = new System.Drawing.Point(96, 47);
			this.tbxIgnorePropValue.Name = "tbxIgnorePropValue";
			this.tbxIgnorePropValue.Size = new System.Drawing.Size(197, 20);
			this.tbxIgnorePropValue.TabIndex = 3;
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
			// lblStat2
			// 
			this.lblStat2.AutoSize = true;
			this.lblStat2.Location = new System.Drawing.Point(7, 49);
			this.lblStat2.Name = "lblStat2";
			this.lblStat2.Size = new System.Drawing.Size(69, 13);
			this.lblStat2.TabIndex = 2;
			this.lblStat2.Text = "Has value(s):";
			// 
			// tbxStopLevel
			// 
			this.tbxStopLevel.Location = new System.Drawing.Point(163, 259);
			this.tbxStopLevel.Name = "tbxStopLevel";
			this.tbxStopLevel.Size = new System.Drawing.Size(61, 20);
			this.tbxStopLevel.TabIndex = 4;
			// 
			// Prefs_SEOptions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbxStopLevel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.cbxStopAtLevel);
			this.Controls.Add(this.cbxIgnoreHidden);
			this.Controls.Add(this.cbxIgnoreHardware);
			this.Name = "Prefs_SEOptions";
			this.Size = new System.Drawing.Size(400, 320);
			this.Load += new System.EventHandler(this.Prefs_SEOptions_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		public Prefs_SEOptions(Preferences pRent)
		{
			pDlgParent = pRent;
			InitializeComponent();
			// Columns are added here because InitializeComponent creates none. Column 0 holds the
			// property name and column 1 the values, which SaveSettings reads as SubItems[1].
			lvIgnoreFields.Columns.Add("Ignore where property");
			lvIgnoreFields.Columns.Add("has value(s)");
		}

		private void Prefs_SEOptions_Load(object sender, EventArgs e)
		{
			// iKeys and iVals pair each of the four keys with a default string. The returned list
			// is read by position, so ioKeys[0] to ioKeys[3] follow the order of these Add calls.
			ArrayList  ioKeys = new ArrayList( ); ArrayList  iKeys = new ArrayList( );
			ArrayList  ioVals = new ArrayList( ); ArrayList  iVals = new ArrayList( );
			iKeys.Add("IgnoreHardware"); iVals.Add("0");
			iKeys.Add("IgnoreHidden"); iVals.Add("0");
			iKeys.Add("StopReadAtLevel"); iVals.Add("0");
			iKeys.Add("StopReadLevel"); iVals.Add("");
			ioKeys = pDlgParent.pKitFrame.GetToolkitUserOptions("CADKit", "Solid Edge", ref iKeys, ref iVals, true);
			cbxIgnoreHardware.Checked = false;
			// Only the exact string "1" checks a box; any other stored value leaves it unchecked.
			if(ioKeys[0].ToString() == "1")
				cbxIgnoreHardware.Checked = true;
			cbxIgnoreHidden.Checked = false;
			if(ioKeys[1].ToString() == "1")
				cbxIgnoreHidden.Checked = true;
			cbxStopAtLevel.Checked = false;
			if(ioKeys[2].ToString() == "1")
				cbxStopAtLevel.Checked = true;
			tbxStopLevel.Text = ioKeys[3].ToString();
			// Setting Checked to the value it already had raises no CheckedChanged, so this call
			// keeps the text box's enabled state in step.
			StopAtLevelChanged();
			ioKeys.Clear();
			ioKeys = pDlgParent.pKitFrame.GetToolkitUserOptionMulti("CADKit", "Solid Edge", "IgnoreFields", true);
			ListViewItem  lvItem;
			foreach(string sTemp in ioKeys)
            {
				ioVals.Clear();
				// Each stored entry is split on "=". For example, "Material=Steel" gives the row
				// name Material and the value Steel.
				ioVals = pDlgParent.pKitFrame.ExpandDelimitedString(sTemp, "=", true);
				lvItem = new ListViewItem(ioVals[0].ToString());
				lvItem.SubItems.Add(ioVals[1].ToString());
				lvIgnoreFields.Items.Add(lvItem);
            }
			lvIgnoreFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string sName = tbxIgnorePropName.Text.Trim();
			string sValue = tbxIgnorePropValue.Text.Trim();
			if(sName.Length < 1)
            {
				MessageBox.Show("Field name not specified", "CADKit");
				return;
            }
			if (sValue.Length < 1)
			{
				MessageBox.Show("Field value not specified", "CADKit");
				return;
			}
			// Duplicates are checked by name in column 0 only, so a name already listed is refused
			// even with a different value.
			if (pDlgParent.pKitFrame.FindInListView(ref lvIgnoreFields, 0, sName) > -1)
			{
				MessageBox.Show("Field name: " + sName + " is already on list", "CADKit");
				return;
			}
			ListViewItem lvItem = new ListViewItem(sName);
			lvItem.SubItems.Add(sValue);
			lvIgnoreFields.Items.Add(lvItem);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// Walking from the last index down means RemoveAt never shifts an item that is still
			// to be checked.
			for(int x = lvIgnoreFields.Items.Count-1; x >= 0; x--)
            {
				if(lvIgnoreFields.Items[x].Selected)
					lvIgnoreFields.Items.RemoveAt(x);
            }
		}

		private void cbxStopAtLevel_CheckedChanged(object sender, EventArgs e)
		{
			StopAtLevelChanged();
		}

		private void StopAtLevelChanged()
        {
			tbxStopLevel.Enabled = cbxStopAtLevel.Checked;
        }

		public void SaveSettings()
        {
			ArrayList ioKeys = new ArrayList();
			ArrayList ioVals = new ArrayList();
			// Keys are written in the same order and form that Load reads: "1" for checked, "0"
			// otherwise.
			ioKeys.Add("IgnoreHardware"); ioVals.Add("0");
			if(cbxIgnoreHardware.Checked)
				ioVals[ioVals.Count-1] = "1";
			ioKeys.Add("IgnoreHidden"); ioVals.Add("0");
			if (cbxIgnoreHidden.Checked)
				ioVals[ioVals.Count - 1] = "1";
			ioKeys.Add("StopReadAtLevel"); ioVals.Add("0");
			if (cbxStopAtLevel.Checked)
				ioVals[ioVals.Count - 1] = "1";
			ioKeys.Add("StopReadLevel"); ioVals.Add(pDlgParent.pKitFrame.StripNonNumericCharacters(tbxStopLevel.Text.Trim()));
			pDlgParent.pKitFrame.SetToolkitUserOptions("CADKit", "Solid Edge", ref ioKeys, ref ioVals);
			ioVals.Clear();
			// Each row is joined back as name=value, the form Load splits apart on "=".
			for (int x = 0; x < lvIgnoreFields.Items.Count; x++)
				ioVals.Add(lvIgnoreFields.Items[x].Text + "=" + lvIgnoreFields.Items[x].SubItems[1].Text);
			pDlgParent.pKitFrame.SetToolkitUserOptionMulti("CADKit", "Solid Edge", "IgnoreFields", ref ioVals);
		}
	}
}
