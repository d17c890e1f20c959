/*
 * Edits per-user options for reading part numbers, the description and revision property names,
 * and a list of custom field names, all stored through the parent dialog's pKitFrame. On Load,
 * seven named values and a multi-value list are read back and copied into the controls. Two
 * helpers then set which part-number controls are enabled and visible. The Add, Remove and Move
 * buttons change only the list view; nothing is stored until SaveSettings writes the same seven
 * names in the same order, then the list in its displayed order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CADKit.Prefs
{
	public partial class Prefs_SWFields : UserControl
	{
		/// <summary>
		/// Host dialog; its pKitFrame supplies every option read, option write and list-search call
		/// on this tab.
		/// </summary>
		public Preferences pDlgParent;

		#region Class methods

		#region Initialize

		public Prefs_SWFields(Preferences pRent)
		{
			pDlgParent = pRent;

			// The list view exists only after InitializeComponent, so its single column has to be
			// added after this call.
			InitializeComponent();

			//Add custom field list view column
			lvCustomFields.Columns.Add("Field name");
		}

		#endregion

		private void Prefs_SWFields_Load(object sender, EventArgs e)
		{
			// The two lists run in parallel: entry i of the defaults belongs to entry i of the
			// names.
			ArrayList astrSettingNames = new ArrayList();
			ArrayList astrDefaults = new ArrayList();
			ArrayList astrSettings;

			//Load preferences
			astrSettingNames.Add("PartNumberMethod");
			astrDefaults.Add("0");                      //0: Use document, 1: model name

			astrSettingNames.Add("PartNumberProperty");
			astrDefaults.Add("Document Number");        //property where part number is found

			astrSettingNames.Add("PartNumberModelOptionMode");
			astrDefaults.Add("0");                      //0: full name, 1: prefix, 2: read to character

			astrSettingNames.Add("PartNumberModelFirstCharCount");
			astrDefaults.Add("8");                      //Number of leading characters

			astrSettingNames.Add("PartNumberModelReadToChar");
			astrDefaults.Add("");                       //Read to character

			astrSettingNames.Add("DescriptionProperty");
			astrDefaults.Add("Description");            //property where description is stored

			astrSettingNames.Add("RevisionProperty");
			astrDefaults.Add("Revision");               //property where revision is stored

			// The results are read by position below (0 to 6), so the order of the Add calls above
			// must stay the same as the index use here and in SaveSettings.
			astrSettings = pDlgParent.pKitFrame.GetToolkitUserOptions("CADKit", "SolidWorks", ref astrSettingNames, ref astrDefaults, true);

			// Only "1" selects the model-name method; any other stored value falls back to the
			// file-property radio button.
			if (astrSettings[0].ToString() == "1")
			{
				rbPMOption0.Checked = false;
				rbPMOption1.Checked = true;
			}
			else
			{
				rbPMOption0.Checked = true;
				rbPMOption1.Checked = false;
			}

			tbxPNField.Text = astrSettings[1].ToString();
			tbxPN_FirstChars.Text = astrSettings[3].ToString();
			tbxPN_ToChars.Text = astrSettings[4].ToString();

			int nItemIdx = 0;

			// Any mode other than "1" or "2" maps to item 0, so a stored "5" or "" shows "Use
			// entire model name".
			if (astrSettings[2].ToString() == "1")
				nItemIdx = 1;
			if (astrSettings[2].ToString() == "2")
				nItemIdx = 2;

			dlPNModelOption.SelectedIndex = nItemIdx;

			tbxDescription.Text = astrSettings[5].ToString();
			tbxRevision.Text = astrSettings[6].ToString();

			//Populate custom fields list
			astrSettings.Clear();
			// The list is read again in the stored order, so the Move Up/Down order the user saved
			// comes back unchanged.
			astrSettings = pDlgParent.pKitFrame.GetToolkitUserOptionMulti("CADKit", "SolidWorks", "CustomFields", true);

			foreach (string strWord in astrSettings)
			{
				lvCustomFields.Items.Add(strWord);
			}

			//Adjust list view column widths
			lvCustomFields.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

			// Called directly so visibility and enabled state match the loaded values whether or
			// not setting SelectedIndex or Checked raised the change events; visibility and
			// enabled state are set independently, so both calls are needed.
			ModelNameOptionChanged();		//enable, disable controls for part number read method
			PartNumberModeChange();
		}


		#endregion

		#region Event Handlers

		#region Part Number

		private void OnPartNumberModeChange(object sender, EventArgs e)
		{
			PartNumberModeChange();
		}

		private void PartNumberModeChange()
		{
			bool isOn;

			// With the file-property option checked, only the property name box is usable and
			// every model-name control is greyed out, and the reverse.
			isOn = rbPMOption0.Checked;
			tbxPNField.Enabled = isOn;
			dlPNModelOption.Enabled = !isOn;

			lblPNStat1_0.Enabled = !isOn;
			lblPNStat1_1.Enabled = !isOn;
			lblPNStat1_2.Enabled = !isOn;

			tbxPN_FirstChars.Enabled = !isOn;
			tbxPN_ToChars.Enabled = !isOn;
		}

		#endregion

		private void OnModelNameOptionChanged(object sender, EventArgs e)
		{
			ModelNameOptionChanged();
		}

		private void ModelNameOptionChanged()
		{
			int nItemIdx = dlPNModelOption.SelectedIndex;

			// Hides everything first, then shows only the set for the chosen mode: index 1 shows
			// the "Read first: N characters" controls, index 2 shows the "Read to character" box,
			// and index 0 or -1 shows neither.
			lblPNStat1_0.Visible = false;
			lblPNStat1_1.Visible = false;
			lblPNStat1_2.Visible = false;
			tbxPN_FirstChars.Visible = false;
			tbxPN_ToChars.Visible = false;

			if (nItemIdx == 1)
			{
				lblPNStat1_0.Visible = true;
				lblPNStat1_1.Visible = true;
				tbxPN_FirstChars.Visible = true;
			}

			if (nItemIdx == 2)
			{
				lblPNStat1_2.Visible = true;
				tbxPN_ToChars.Visible = true;
			}
		}

		#region Custom fields events

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string strFieldName = tbxCustomField.Text.Trim();

			if (strFieldName.Length < 1)
			{
				MessageBox.Show("Field name not specified", "CADKit");
				return;
			}

			int nItems = lvCustomFields.Items.Count;

			// Add stops once the list holds 20 names.
			if (nItems == 20)
			{
				MessageBox.Show("Maximum (20) field limit reached", "CADKit");
				return;
			}

			//If field name already on list, return
			if (pDlgParent.pKitFrame.FindInListView(ref lvCustomFields, 0, strFieldName) > -1)
			{
				MessageBox.Show("Field name: " + strFieldName + " is already on list", "CADKit");
				return;
			}

			lvCustomFields.Items.Add(strFieldName);
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			int nIdx;

			// Runs from the end so that removing an item does not shift the indices still to be
			// checked.
			for (nIdx = lvCustomFields.Items.Count - 1; nIdx >= 0; nIdx--)
			{
				if (lvCustomFields.Items[nIdx].Selected == true)
				{
					lvCustomFields.Items.RemoveAt(nIdx);
				}
			}
		}

		private void btnMoveUp_Click(object sender, EventArgs e)
		{
			int nIdx;
			string strFieldName;

			//First item is already at the top, so starting from 1; a selected run at the top stays
			for (nIdx = 1; nIdx < lvCustomFields.Items.Count; nIdx++)
			{
				// Only a selected item whose upper neighbour is unselected moves, so a block keeps
				// its order. With A, B, C and B and C selected, B moves to 0 (B, A, C), then C
				// moves past A (B, C, A). A re-inserted item is new, so its selection is set
				// again.
				if (lvCustomFields.Items[nIdx].Selected == true && lvCustomFields.Items[nIdx-1].Selected == false)
				{
					strFieldName = lvCustomFields.Items[nIdx].Text;
					lvCustomFields.Items.RemoveAt(nIdx);
					lvCustomFields.Items.Insert(nIdx - 1, strFieldName);
					lvCustomFields.Items[nIdx-1].Selected = true;
				}
			}
		}

		private void btnMoveDown_Click(object sender, EventArgs e)
		{
			int nIdx;
			string strFieldName;

			//Last index is already displayed at the botton, so starting with the one before; a selected run at the bottom stays
			for (nIdx = lvCustomFields.Items.Count - 2; nIdx >= 0; nIdx--)
			{
				// Mirror of Move Up, scanning upward from the second-to-last item, so a selected
				// block moves down one place as a unit.
				if (lvCustomFields.Items[nIdx].Selected == true && lvCustomFields.Items[nIdx+1].Selected == false)
				{
					strFieldName = lvCustomFields.Items[nIdx].Text;
					lvCustomFields.Items.RemoveAt(nIdx);
					lvCustomFields.Items.Insert(nIdx + 1, strFieldName);
					lvCustomFields.Items[nIdx+1].Selected = true;
				}
			}	
		}

		#endregion

		#endregion

		#region Methods

		public void SaveSettings()
		{
			ArrayList astrSettingNames = new ArrayList();
			ArrayList astrSettings = new ArrayList();

			//Settings done on tab
			astrSettingNames.Add("PartNumberMethod");

			// Values are added in the same order as the names read on Load, because the two lists
			// are paired by position.
			if (rbPMOption0.Checked)
				astrSettings.Add("0");
			else
				astrSettings.Add("1");

			astrSettingNames.Add("PartNumberProperty");
			astrSettings.Add(tbxPNField.Text.Trim());

			astrSettingNames.Add("PartNumberModelOptionMode");

			// Any index other than 1 or 2, including -1 with nothing selected, is stored as "0".
			if (dlPNModelOption.SelectedIndex == 2)
				astrSettings.Add("2");
			else
			{
				if (dlPNModelOption.SelectedIndex == 1)
					astrSettings.Add("1");
				else
					astrSettings.Add("0");
			}	

			astrSettingNames.Add("PartNumberModelFirstCharCount");
			// The first-character count is passed through the frame's StripNonNumericCharacters
			// helper before it is stored.
			astrSettings.Add(pDlgParent.pKitFrame.StripNonNumericCharacters(tbxPN_FirstChars.Text.Trim()));

			astrSettingNames.Add("PartNumberModelReadToChar");
			astrSettings.Add(tbxPN_ToChars.Text.Trim());

			astrSettingNames.Add("DescriptionProperty");
			astrSettings.Add(tbxDescription.Text.Trim());

			astrSettingNames.Add("RevisionProperty");
			astrSettings.Add(tbxRevision.Text.Trim());

			pDlgParent.pKitFrame.SetToolkitUserOptions("CADKit", "SolidWorks", ref astrSettingNames, ref astrSettings);

			//Save custom field names as multi-user options
			astrSettings.Clear();
			// Names are written in list view order, so the order set with Move Up/Down is the
			// order that is saved.
			for (int nIdx = 0; nIdx < lvCustomFields.Items.Count; nIdx++)
			{
				astrSettings.Add(lvCustomFields.Items[nIdx].Text);
			}

			pDlgParent.pKitFrame.SetToolkitUserOptionMulti("CADKit", "SolidWorks", "CustomFields", ref astrSettings);
		}

		#endregion

	}
}
