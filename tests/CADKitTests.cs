/*
 * Drives CADKitFrame and its Preferences dialog against the Valbeno SQL Server that the "Valbeno
 * server" collection fixture provides. The constructor points the process-wide application
 * settings at that server, and each frame from NewFrame gets this instance's temporary toolkit
 * options file, which Dispose deletes. Each test stores options, filters or a login through the
 * frame or the dialog's controls, then reads them back through the frame's getters or lookups.
 * Settings.Default is shared by every test, so tests that change it put the old value back in a
 * finally block.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CADKit;
using CADKit.Prefs;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// CADKit's start (login), its Options dialog, the toolkit options and PADS filters, and the
	/// Valbeno lookups the adapters and the BOM window use.
	/// </summary>
	[Collection("Valbeno server")]
	public class CADKitTests : IDisposable
	{
		private readonly ValbenoServerFixture pServer;
		/// <summary>
		/// A new GUID-named file per test instance means each test starts with no stored toolkit
		/// options from another test.
		/// </summary>
		private readonly string strToolkitFile = Path.Combine(Path.GetTempPath(), "cadkit-" + Guid.NewGuid().ToString("N") + ".xml");

		public CADKitTests(ValbenoServerFixture pFixture)
		{
			pServer = pFixture;
			// Set before any NewFrame call, so frames built afterwards connect to the fixture's
			// data source and the Valbeno database.
			CADKit.Properties.Settings.Default["ValbenoServer"] = pServer.DataSource;
			CADKit.Properties.Settings.Default["ValbenoDatabase"] = "Valbeno";
		}

		public void Dispose()
		{
			// File.Delete does not throw when the file is missing, so tests that never save
			// options still dispose cleanly.
			File.Delete(strToolkitFile);
		}

		private CADKitFrame NewFrame()
		{
			CADKitFrame pFrame = new CADKitFrame();
			pFrame.strToolkitFile = strToolkitFile;
			return pFrame;
		}

		private static T FindControl<T>(Control pParent, string strName) where T : Control
		{
			// Searching all children reaches controls inside nested option pages; if no control
			// has the name, the [0] index throws and the test fails there.
			return (T)pParent.Controls.Find(strName, true)[0];
		}

		[Fact]
		public void LoginFindsTheValbenoUserAndRefusesAnUnknownOne()
		{
			CADKitFrame pFrame = NewFrame();
			// An empty return means the login succeeded, and the user's ID is then kept on the
			// frame.
			Assert.Equal("", pFrame.CheckLogin("Admin", ""));
			Assert.Equal("7", pFrame.strUserID);

			// A failed login returns a message naming the user and clears strUserID, so the
			// previous user's ID does not linger.
			Assert.Contains("nobody", pFrame.CheckLogin("nobody", ""));
			Assert.Equal("", pFrame.strUserID);
		}

		[Fact]
		public void HomePageLaunchesAnAdapterAndClosesWhenSetTo()
		{
			CADKitFrame pFrame = NewFrame();
			// Stored as the string "1"; the finally block sets it back to "0" so other tests see
			// the home page stay open.
			CADKit.Properties.Settings.Default["CloseHomePageOnAdapterLaunch"] = "1";
			try
			{
				pFrame.Show();
				HomePage pHome = pFrame.ShowHomePage();
				pHome.LaunchSolidEdgeAdapter();
				Assert.True(pHome.IsDisposed);
				Assert.Contains(pFrame.GetSolidEdgeForm(false), pFrame.MdiChildren);
			}
			finally
			{
				CADKit.Properties.Settings.Default["CloseHomePageOnAdapterLaunch"] = "0";
				pFrame.Close();
			}
		}

		[Fact]
		public void OptionsSavesOnlyTheShownPagesAndTheFrameReadsThemBack()
		{
			CADKitFrame pFrame = NewFrame();
			ArrayList alNames = new ArrayList { "IgnoreHardware" };
			ArrayList alValues = new ArrayList { "1" };
			// Seeded before the dialog opens, to show that saving leaves options on pages that
			// were never displayed untouched.
			pFrame.SetToolkitUserOptions("CADKit", "Solid Edge", ref alNames, ref alValues);

			// The second argument picks the page the dialog opens on; page 2 holds the part number
			// field box.
			Preferences dlgPrefs = new Preferences(pFrame, 2);
			dlgPrefs.Show();
			// DoEvents lets the shown dialog finish loading its page controls before they are
			// searched for.
			Application.DoEvents();
			FindControl<TextBox>(dlgPrefs, "tbxPNField").Text = "Item Number";
			dlgPrefs.ShowPage(6);
			Application.DoEvents();
			FindControl<TextBox>(dlgPrefs, "tbxUploadFolder").Text = "/srv/upload";
			// Index 1 is stored as "Linked", which the DefaultDocType assertion below reads back.
			FindControl<ComboBox>(dlgPrefs, "dlDocType").SelectedIndex = 1;
			dlgPrefs.SaveSettings();
			dlgPrefs.Close();

			alNames = new ArrayList { "PartNumberProperty", "DescriptionProperty" };
			alValues = new ArrayList { "", "" };
			// The part number field typed on page 2 is stored under the SolidWorks section, while
			// DescriptionProperty, passed in empty, comes back as "Description".
			Assert.Equal(new ArrayList { "Item Number", "Description" }, pFrame.GetToolkitUserOptions("CADKit", "SolidWorks", ref alNames, ref alValues, true));
			Assert.Equal("/srv/upload", pFrame.GetToolkitUserOption("CADKit", "DocumentCheckIn", "DocumentCheckin-UploadFolder", "", true));
			Assert.Equal("Linked", pFrame.GetToolkitUserOption("CADKit", "DocumentCheckIn", "DefaultDocType", "", true));
			// the Solid Edge pages were never shown, so their stored option stays
			Assert.Equal("1", pFrame.GetToolkitUserOption("CADKit", "Solid Edge", "IgnoreHardware", "0", true));
		}

		[Fact]
		public void OptionsKeepTheAutoLoginPasswordEncryptedInTheUserSettingsFile()
		{
			Preferences dlgPrefs = new Preferences(NewFrame(), 0);
			dlgPrefs.Show();
			Application.DoEvents();
			// The PropertyGrid sits directly on the settings page, so its Parent gives the page
			// whose appSettings object the grid edits.
			Prefs_Settings pPage = (Prefs_Settings)FindControl<PropertyGrid>(dlgPrefs, "pGridSettings").Parent;
			pPage.appSettings.AutoLogin = true;
			pPage.appSettings.Password = "secret1";
			try
			{
				dlgPrefs.SaveSettings();
				dlgPrefs.Close();
				// Mono's settings provider keeps user.config in a folder below the local application data
				string[] astrFiles = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories);
				Assert.Contains(astrFiles, strFile => File.ReadAllText(strFile).Contains("CADKit.Properties.Settings"));
				Assert.DoesNotContain(astrFiles, strFile => File.ReadAllText(strFile).Contains("secret1"));

				// Reload drops the in-memory values and re-reads user.config, so the connection
				// string shows that the stored encrypted password decrypts back to "secret1".
				CADKit.Properties.Settings.Default.Reload();
				Assert.EndsWith(";Password=secret1", NewFrame().strDBConnectString);
			}
			finally
			{
				// Clears and saves the stored password so later tests and runs do not log in
				// automatically with it.
				CADKit.Properties.Settings.Default["LoginPwd"] = "";
				CADKit.Properties.Settings.Default.Save();
			}
		}

		[Fact]
		public void PADSFieldsPageSavesThePublicFieldSet()
		{
			CADKitFrame pFrame = NewFrame();
			pFrame.strUserID = "7";
			Preferences dlgPrefs = new Preferences(pFrame, 1);
			dlgPrefs.Show();
			Application.DoEvents();
			ListView lvFields = FindControl<ListView>(dlgPrefs, "lvFields");
			Assert.Contains(lvFields.Items.Cast<ListViewItem>(), item => item.Text == "Attribute: Package");
			// The first row is Part Number, which becomes the first row of the saved field set
			// read below.
			lvFields.Items[0].Checked = true;
			dlgPrefs.SaveSettings();
			dlgPrefs.Close();

			DataTable dtFields = pFrame.GetPADSLogicToolkitFields(true, "");
			Assert.Equal("Part Number", dtFields.Rows[0]["Field"]);
			Assert.Equal("Part Number", dtFields.Rows[0]["FieldType"]);
		}

		[Fact]
		public void PADSFieldsPageKeepsTheRowShownBeforeAFilterChangeOutOfTheNewFilter()
		{
			CADKitFrame pFrame = NewFrame();
			pFrame.strUserID = "7";
			ArrayList alNames = new ArrayList { "Description" };
			ArrayList alValues = new ArrayList { "Resistor%" };
			// Saved for user 7 so that "Resistors" is offered in the dialog's filter list.
			pFrame.SetPADSLogicToolkitFilter("Resistors", ref alNames, ref alValues, "7");
			Preferences dlgPrefs = new Preferences(pFrame, 1);
			dlgPrefs.Show();
			Application.DoEvents();
			ListView lvFields = FindControl<ListView>(dlgPrefs, "lvFields");
			lvFields.Items[0].Checked = true;
			lvFields.Items[0].Selected = true;

			// Switching filters while the first row is checked and selected must not carry that
			// check into the new filter's field list.
			FindControl<ComboBox>(dlgPrefs, "dlFilter").SelectedItem = "Resistors";
			lvFields.Items[0].Selected = false;
			lvFields.Items[1].Selected = true;
			Assert.False(lvFields.Items[0].Checked);
			dlgPrefs.Close();
		}

		[Fact]
		public void PADSFiltersAreSavedLoadedAndDeletedByOwner()
		{
			CADKitFrame pFrame = NewFrame();
			ArrayList alNames = new ArrayList { "Description", "Rev" };
			ArrayList alValues = new ArrayList { "Resistor%", "B" };
			ArrayList alEmpty = new ArrayList();
			pFrame.SetPADSLogicToolkitFilter("Mine", ref alNames, ref alValues, "7");
			// Owner "-3" shares the filter: user 8 sees only "Shared", while user 7 sees its own
			// filter plus the shared one, sorted by name.
			pFrame.SetPADSLogicToolkitFilter("Shared", ref alNames, ref alValues, "-3");

			pFrame.strUserID = "8";
			Assert.Equal(new ArrayList { "Shared" }, pFrame.GetPADSLogicToolkitFilters());
			pFrame.strUserID = "7";
			Assert.Equal(new ArrayList { "Mine", "Shared" }, pFrame.GetPADSLogicToolkitFilters());

			ArrayList alLoadedNames = new ArrayList();
			ArrayList alLoadedValues = new ArrayList();
			// Looked up as "mine", so the filter name matches without regard to case.
			pFrame.GetPADSLogicToolkitFilterFields("mine", ref alLoadedNames, ref alLoadedValues);
			Assert.Equal(alNames, alLoadedNames);
			Assert.Equal(alValues, alLoadedValues);

			// the PADS adapter deletes a filter by saving it empty under the user's ID
			pFrame.SetPADSLogicToolkitFilter("Mine", ref alEmpty, ref alEmpty, "7");
			// Saving "Shared" empty under user 7 does not delete it, because it belongs to owner
			// -3; only "Mine" is gone afterwards.
			pFrame.SetPADSLogicToolkitFilter("Shared", ref alEmpty, ref alEmpty, "7");
			Assert.Equal(new ArrayList { "Shared" }, pFrame.GetPADSLogicToolkitFilters());
		}

		[Fact]
		public void LookupsFindItemsRevisionsAndChanges()
		{
			CADKitFrame pFrame = NewFrame();
			Assert.Equal("", pFrame.CheckLogin("admin", ""));
			// Item numbers match without regard to case ("res-1001"), and an unknown item gives
			// "".
			Assert.Equal("1", pFrame.GetItemID("res-1001"));
			Assert.Equal("", pFrame.GetItemID("RES-9999"));
			Assert.Equal("2", pFrame.GetChangeItemID("ECO-0002"));

			string strItemID = "", strRevID = "", strCurrRev = "";
			// GetItemVerifyData uses a connection the caller opens and owns; the using block
			// closes it.
			using (SqlConnection pCon = new SqlConnection(pFrame.strDBConnectString))
			{
				pCon.Open();
				pFrame.GetItemVerifyData(pCon, "ASY-9001", ref strItemID, ref strRevID, ref strCurrRev);
			}
			// Gives the item ID, the ID of its current revision and that revision's letter.
			Assert.Equal(new[] { "4", "7", "B" }, new[] { strItemID, strRevID, strCurrRev });
			Assert.Equal(new ArrayList { "Value", "Tolerance", "Package" }, pFrame.GetAvailableAttributes());
		}
	}
}
