using System;
using System.Collections;
using System.Windows.Forms;

namespace CADKit.Prefs
{
	/// <summary>
	/// Options dialog. Each page is made when it is first chosen; OK saves only the pages that
	/// were shown, so the options of a page never loaded are not overwritten with blanks.
	/// </summary>
	public partial class Preferences : Form
	{
		public CADKitFrame pKitFrame;
		private UserControl[] aPages = new UserControl[7];
		private ArrayList alShownPages = new ArrayList();
		private int nStartPage;

		#region Initialize

		/// <summary>
		/// Page indexes: 0 General, 1 PADS fields, 2 SolidWorks fields, 3 SolidWorks options,
		/// 4 Solid Edge fields, 5 Solid Edge options, 6 Document Check-in.
		/// </summary>
		public Preferences(CADKitFrame pRent, int nPageIndex)
		{
			pKitFrame = pRent;
			nStartPage = nPageIndex;

			InitializeComponent();

			lbPages.Items.AddRange(new object[] { "General", "PADS Fields", "SolidWorks Fields", "SolidWorks Options", "Solid Edge Fields", "Solid Edge Options", "Document Check-in" });
		}

		#endregion

		private void Preferences_Load(object sender, EventArgs e)
		{
			if (nStartPage < 0 || nStartPage >= lbPages.Items.Count)
				nStartPage = 0;
			lbPages.SelectedIndex = nStartPage;
		}

		private void OnPageSelected(object sender, EventArgs e)
		{
			ShowPage(lbPages.SelectedIndex);
		}

		public void ShowPage(int nPageIndex)
		{
			if (aPages[nPageIndex] == null)
			{
				switch (nPageIndex)
				{
					case 0: aPages[0] = new Prefs_Settings(); break;
					case 1: aPages[1] = new Prefs_PADSFields(this); break;
					case 2: aPages[2] = new Prefs_SWFields(this); break;
					case 3: aPages[3] = new Prefs_SWOptions(this); break;
					case 4: aPages[4] = new Prefs_SEFields(this); break;
					case 5: aPages[5] = new Prefs_SEOptions(this); break;
					default: aPages[6] = new Prefs_DocCheckin(this); break;
				}
				// Added after the page's own Load handler, so it runs once that one is done
				aPages[nPageIndex].Load += new EventHandler(OnPageLoaded);
				pnlPage.Controls.Add(aPages[nPageIndex]);
			}
			for (int i = 0; i < aPages.Length; i++)
			{
				if (aPages[i] != null)
					aPages[i].Visible = (i == nPageIndex);
			}
		}

		/// <summary>
		/// The PADS page fills its list only from LoadAll, after its Load event has reset it.
		/// </summary>
		private void OnPageLoaded(object sender, EventArgs e)
		{
			if (alShownPages.Contains(sender))
				return;
			alShownPages.Add(sender);
			if (sender is Prefs_PADSFields)
				((Prefs_PADSFields)sender).LoadAll();
		}

		public void SaveSettings()
		{
			foreach (UserControl pPage in alShownPages)
			{
				if (pPage is Prefs_Settings) ((Prefs_Settings)pPage).SaveSettings();
				if (pPage is Prefs_PADSFields) ((Prefs_PADSFields)pPage).SaveSettings();
				if (pPage is Prefs_SWFields) ((Prefs_SWFields)pPage).SaveSettings();
				if (pPage is Prefs_SWOptions) ((Prefs_SWOptions)pPage).SaveSettings();
				if (pPage is Prefs_SEFields) ((Prefs_SEFields)pPage).SaveSettings();
				if (pPage is Prefs_SEOptions) ((Prefs_SEOptions)pPage).SaveSettings();
				if (pPage is Prefs_DocCheckin) ((Prefs_DocCheckin)pPage).SaveSettings();
			}
		}

		private void OnOK(object sender, EventArgs e)
		{
			SaveSettings();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void OnCancel(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
