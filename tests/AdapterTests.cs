/*
 * Runs the PADS Logic, SolidWorks and Solid Edge adapter forms end to end. Each test builds a form
 * on one shared CADKitFrame and drives it through public methods, or through private fields and
 * handlers reached by reflection. It then checks the design XML on disk, the forms' tables or the
 * frame's BOM window. The constructor copies the adapter data files into a fresh temp folder,
 * points the toolkit file and environment variables at those copies, and aims the CADKit settings
 * at the fixture's server. Dispose undoes all of that, so each test starts from untouched files.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CADKit;
using CADKit.PADS;
using CADKit.SolidEdge;
using CADKit.SolidWorks;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// CADKit's three CAD adapters against the host stand-ins (stubs/PowerLogic, SolidWorks, SolidEdge)
	/// and the Valbeno server stand-in, with the design and assembly files in tests/data/adapters.
	/// </summary>
	[Collection("Valbeno server")]
	public class AdapterTests : IDisposable
	{
		/// <summary>
		/// The GUID makes this folder new for each class instance, so each test edits its own
		/// copies of design.xml, gearbox.xml, pump.xml and toolkit.xml.
		/// </summary>
		private readonly string strFolder = Path.Combine(Path.GetTempPath(), "adapters-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Every form in a test is built on this frame, and CreateBOM calls leave their result in
		/// the frame's BOM window, read back through GetBOMForm(false).
		/// </summary>
		private readonly CADKitFrame pFrame = new CADKitFrame();
		/// <summary>
		/// Forms opened through Shown, kept only so Dispose can dispose them; the BOM window is not
		/// in this list and is disposed on its own.
		/// </summary>
		private readonly ArrayList alForms = new ArrayList();

		public AdapterTests(ValbenoServerFixture pServer)
		{
			// Settings.Default is process-wide, so the server and database names must be set
			// before any form connects.
			CADKit.Properties.Settings.Default["ValbenoServer"] = pServer.DataSource;
			CADKit.Properties.Settings.Default["ValbenoDatabase"] = "Valbeno";
			// Climbs from the test assembly's folder to the first ancestor holding Valbeno.slnx;
			// if none has it, GetDirectoryName finally returns null and Path.Combine throws.
			string strData = Path.GetDirectoryName(new Uri(typeof(AdapterTests).Assembly.CodeBase).LocalPath);
			while (!File.Exists(Path.Combine(strData, "Valbeno.slnx")))
				strData = Path.GetDirectoryName(strData);
			strData = Path.Combine(strData, "tests", "data", "adapters");
			// File.Copy without overwrite works because the folder was just created empty.
			Directory.CreateDirectory(strFolder);
			foreach (string strFile in Directory.GetFiles(strData))
				File.Copy(strFile, Path.Combine(strFolder, Path.GetFileName(strFile)));
			// The frame reads and writes toolkit settings in this copy, so SetToolkitUserOptions
			// calls and the toolkit edit in the vendor attribute test stay inside this test.
			pFrame.strToolkitFile = Path.Combine(strFolder, "toolkit.xml");
			pFrame.strUserID = "7";
			// The PADS and SolidWorks forms take their current design or assembly from these
			// variables; SOLIDEDGE_ASSEMBLY stays unset unless a test sets it.
			Environment.SetEnvironmentVariable("POWERLOGIC_DESIGN", Path.Combine(strFolder, "design.xml"));
			Environment.SetEnvironmentVariable("SLDWORKS_ASSEMBLY", Path.Combine(strFolder, "gearbox.xml"));
		}

		public void Dispose()
		{
			// Forms are disposed before their folder is deleted; the BOM window is checked for
			// null because tests that never build a BOM have none.
			foreach (Form pForm in alForms)
				pForm.Dispose();
			if (pFrame.GetBOMForm(false) != null)
				pFrame.GetBOMForm(false).Dispose();
			Directory.Delete(strFolder, true);
			// Environment variables are process-wide, so all three are cleared, including the one
			// only some tests set.
			foreach (string strVariable in new[] { "POWERLOGIC_DESIGN", "SLDWORKS_ASSEMBLY", "SOLIDEDGE_ASSEMBLY" })
				Environment.SetEnvironmentVariable(strVariable, null);
		}

		/// <summary>
		/// Registers the form for disposal, shows it and pumps the message queue once, so work
		/// queued by showing the form has run before the test reads it.
		/// </summary>
		private T Shown<T>(T pForm) where T : Form
		{
			alForms.Add(pForm);
			pForm.Show();
			Application.DoEvents();
			return pForm;
		}

		/// <summary>
		/// Reads an instance field of any visibility by exact name, used for controls the forms
		/// keep private; a wrong name makes GetField return null and the call throw.
		/// </summary>
		private static T Member<T>(object pObject, string strName)
		{
			return (T)pObject.GetType().GetField(strName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(pObject);
		}

		/// <summary>
		/// Finds a non-public instance method from the runtime types of the arguments. The default
		/// binder also accepts base-type parameters, so a PADSForm sender matches an object
		/// parameter. A null argument would throw in GetType.
		/// </summary>
		private static void Call(object pObject, string strName, params object[] aArgs)
		{
			pObject.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic, null, aArgs.Select(a => a.GetType()).ToArray(), null).Invoke(pObject, aArgs);
		}

		/// <summary>
		/// Runs pAction while a timer answers the first modal window that it opens.
		/// </summary>
		private static void AnswerModal(Action pAction, Action<Form> pAnswer)
		{
			// The timer ticks inside the message loop that ShowDialog runs, so pAnswer executes
			// while pAction is still blocked. The timer stops on its first hit, so only one modal
			// window is answered; if none opens, it is stopped after pAction returns.
			Timer pTimer = new Timer { Interval = 200 };
			pTimer.Tick += (s, e) =>
			{
				Form pModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (pModal != null)
				{
					pTimer.Stop();
					pAnswer(pModal);
				}
			};
			pTimer.Start();
			pAction();
			pTimer.Stop();
		}

		/// <summary>
		/// Reloads design.xml on each call, so the checks see what the adapter saved. The refdes
		/// goes into the XPath inside apostrophes, and a component that is not found gives null.
		/// </summary>
		private XmlElement DesignComponent(string strRefdes)
		{
			XmlDocument xmlDesign = new XmlDocument();
			xmlDesign.Load(Path.Combine(strFolder, "design.xml"));
			// The element's OwnerDocument can be edited and saved back, as the reload test does.
			return (XmlElement)xmlDesign.SelectSingleNode("//Component[@Name='" + strRefdes + "']");
		}

		/// <summary>
		/// Returns the Value of the named Attribute child, or null when there is none; tests use
		/// null to show that an attribute was never written.
		/// </summary>
		private static string Attribute(XmlElement xmlComp, string strName)
		{
			XmlElement xmlAttr = (XmlElement)xmlComp.SelectSingleNode("Attribute[@Name='" + strName + "']");
			return xmlAttr == null ? null : xmlAttr.GetAttribute("Value");
		}

		/// <summary>
		/// Converts each cell with ToString, so DBNull becomes an empty string; values come in the
		/// table's current row order.
		/// </summary>
		private static string[] Column(DataTable dtTable, string strColumn)
		{
			return dtTable.Rows.Cast<DataRow>().Select(r => r[strColumn].ToString()).ToArray();
		}

		/// <summary>
		/// Assigns Selected on every row, so only rows whose ObjectPN matches stay selected for
		/// AddSelectedPart or UpdateComponents.
		/// </summary>
		private static void SelectResult(PADSForm pForm, string strPartNumber)
		{
			foreach (DataGridViewRow pRow in pForm.paneSearchResults.dgSearchResults.Rows)
				pRow.Selected = ((DataRowView)pRow.DataBoundItem).Row["ObjectPN"].ToString() == strPartNumber;
		}

		/// <summary>
		/// Hands the pane one field/value pair; the value may hold a wildcard such as "Acme*", and
		/// the tests read dtSearchResults right after the call.
		/// </summary>
		private static void SearchFor(PADSForm pForm, string strField, string strValue)
		{
			ArrayList alNames = new ArrayList { strField };
			ArrayList alValues = new ArrayList { strValue };
			pForm.paneSearchParams.SetSearchFieldFilterValues(ref alNames, ref alValues, true);
		}

		/// <summary>
		/// Entries read like "R1; RES-1001", so matching the refdes plus ";" keeps R1 from matching
		/// R10; with no match FindIndex gives -1, which clears the selection.
		/// </summary>
		private static void PickUpdateComponent(PADSForm pForm, string strRefdes)
		{
			ToolStripComboBox tsbUpdateList = Member<ToolStripComboBox>(pForm, "tsbUpdateList");
			tsbUpdateList.SelectedIndex = tsbUpdateList.Items.Cast<object>().ToList().FindIndex(o => o.ToString().StartsWith(strRefdes + ";"));
		}

		//*****************************************************************************
		// PADS Logic
		//*****************************************************************************
		[Fact]
		public void PADSConnectsToTheDesignAndSearchesValbenoParts()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			Assert.True(pForm.bAppConnected);
			Assert.Equal(Path.Combine(strFolder, "design.xml"), pForm.strCurrentDesign);
			// Right after showing, the results hold all four parts in no fixed order, so they are
			// sorted before the comparison.
			Assert.Equal(new[] { "CAP-2001", "IC-3001", "RES-1001", "RES-1002" }, Column(pForm.paneSearchResults.dtSearchResults, "ObjectPN").OrderBy(s => s));

			// Searching the Value attribute for 10k leaves only RES-1001.
			SearchFor(pForm, "Attribute: Value", "10k");
			Assert.Equal(new[] { "RES-1001" }, Column(pForm.paneSearchResults.dtSearchResults, "ObjectPN"));
		}

		[Fact]
		public void PADSSearchShowsTheNamedVendorAttribute()
		{
			XmlDocument xmlToolkit = new XmlDocument();
			xmlToolkit.Load(pFrame.strToolkitFile);
			// Cloning the Description entry keeps all its child elements; only Field and Alias are
			// changed, and the file is saved before the form is built from it.
			XmlElement xmlField = (XmlElement)xmlToolkit.DocumentElement.AppendChild(xmlToolkit.SelectSingleNode("//PADSField[Field='Description']").CloneNode(true));
			xmlField["Field"].InnerText = "Vendor Attribute: Name";
			xmlField["Alias"].InnerText = "Maker";
			xmlToolkit.Save(pFrame.strToolkitFile);
			PADSForm pForm = Shown(new PADSForm(pFrame));

			SearchFor(pForm, "Vendor Attribute: Name", "Acme*");
			// Both Acme parts show their vendor name under the alias Maker.
			Assert.Equal(new[] { "Acme Components", "Acme Components" }, Column(pForm.paneSearchResults.dtSearchResults, "Maker"));
		}

		[Fact]
		public void PADSSearchParametersMoveAsABlockThatStopsAtTheEnds()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			// The starting order of the fields, used to build the expected orders; the test needs
			// at least four fields.
			string[] astrFields = Column(pForm.paneSearchParams.dtSearchParams, "Field");
			// Selects the given rows, then calls the pane's private handler directly with the form
			// as sender.
			Action<string, int[]> pMove = (strHandler, anRows) =>
			{
				pForm.paneSearchParams.dgSearchParams.ClearSelection();
				foreach (int nRow in anRows)
					pForm.paneSearchParams.dgSearchParams.Rows[nRow].Selected = true;
				Call(pForm.paneSearchParams, strHandler, pForm, EventArgs.Empty);
			};

			// Moving rows 1 and 2 down as a block swaps them with row 3: fields [0,1,2,3] become
			// [0,3,1,2].
			pMove("OnMoveDownSelected", new[] { 1, 2 });
			string[] astrMoved = { astrFields[0], astrFields[3], astrFields[1], astrFields[2] };
			Assert.Equal(astrMoved, Column(pForm.paneSearchParams.dtSearchParams, "Field"));
			// Rows 2 and 3 are now the last two, so moving them down changes nothing; rows 0 and 1
			// moved up also stay put.
			pMove("OnMoveDownSelected", new[] { 2, 3 });
			Assert.Equal(astrMoved, Column(pForm.paneSearchParams.dtSearchParams, "Field"));
			pMove("OnMoveUpSelected", new[] { 0, 1 });
			Assert.Equal(astrMoved, Column(pForm.paneSearchParams.dtSearchParams, "Field"));
		}

		[Fact]
		public void PADSAddsTheSelectedPartToTheDesign()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			SelectResult(pForm, "CAP-2001");
			pForm.AddSelectedPart();

			// The new capacitor is expected under refdes U2, with part type, decal and Value and
			// Description taken from the Valbeno part.
			XmlElement xmlComp = DesignComponent("U2");
			Assert.Equal("CAP-2001", xmlComp.GetAttribute("PartType"));
			Assert.Equal("0402", xmlComp.GetAttribute("PCBDecal"));
			Assert.Equal("100nF", Attribute(xmlComp, "Value"));
			Assert.Equal("Capacitor 100nF 10% 0402", Attribute(xmlComp, "Description"));
		}

		[Fact]
		public void PADSLoadsAllOrOnlySelectedComponents()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			ToolStripComboBox tsbUpdateList = Member<ToolStripComboBox>(pForm, "tsbUpdateList");
			// Argument 1 lists every component in design order as "refdes; part type"; argument 0
			// lists only R1, the one selected in design.xml.
			pForm.LoadDesignComponents(1);
			Assert.Equal(new[] { "R1; RES-1001", "R2; RES-1001", "C1; CAP-2001", "U1; IC-9999" }, tsbUpdateList.Items.Cast<object>().Select(o => o.ToString()));
			pForm.LoadDesignComponents(0);
			Assert.Equal(new[] { "R1; RES-1001" }, tsbUpdateList.Items.Cast<object>().Select(o => o.ToString()));
		}

		[Fact]
		public void PADSReloadListsTheDesignsCurrentComponents()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			// Operation 1 is the one whose update list the update tests read.
			pForm.dlOperation.SelectedIndex = 1;
			// the selected R1 gets another part type and R3 is added, selected too
			XmlElement xmlComp = DesignComponent("R1");
			xmlComp.SetAttribute("PartType", "RES-1002");
			((XmlElement)xmlComp.ParentNode.AppendChild(xmlComp.CloneNode(true))).SetAttribute("Name", "R3");
			xmlComp.OwnerDocument.Save(Path.Combine(strFolder, "design.xml"));
			// ReloadAll rereads the saved design; as with the selected-only list, R2, C1 and U1 do
			// not appear.
			pForm.ReloadAll();
			Assert.Equal(new[] { "R1; RES-1002", "R3; RES-1002" }, Member<ToolStripComboBox>(pForm, "tsbUpdateList").Items.Cast<object>().Select(o => o.ToString()));
		}

		[Fact]
		public void PADSUpdatesAComponentFromASearchRow()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			pForm.dlOperation.SelectedIndex = 1;
			pForm.LoadDesignComponents(1);
			PickUpdateComponent(pForm, "C1");
			// the component's loadable attributes became the search: its part type and value
			Assert.Equal(new[] { "CAP-2001" }, Column(pForm.paneSearchResults.dtSearchResults, "ObjectPN"));

			SelectResult(pForm, "CAP-2001");
			// Mode 0 writes the selected row only to the picked C1, so R1 still has no
			// Description.
			pForm.UpdateComponents(0);
			Assert.Equal("Capacitor 100nF 10% 0402", Attribute(DesignComponent("C1"), "Description"));
			Assert.Null(Attribute(DesignComponent("R1"), "Description"));
		}

		[Fact]
		public void PADSUpdateAllOfTypeUpdatesTheChosenComponentsPartType()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			pForm.dlOperation.SelectedIndex = 1;
			PickUpdateComponent(pForm, "R1");
			// Clears the search that picking R1 filled in, so the Part Number search alone finds
			// RES-1002.
			pForm.ClearSearchParams();
			SearchFor(pForm, "Part Number", "RES-1002");
			SelectResult(pForm, "RES-1002");
			// Mode 2 updates every component sharing R1's part type: R1 and R2, both RES-1001, get
			// 1k from RES-1002, while C1 keeps 100nF.
			pForm.UpdateComponents(2);

			Assert.Equal("1k", Attribute(DesignComponent("R1"), "Value"));
			Assert.Equal("1k", Attribute(DesignComponent("R2"), "Value"));
			Assert.Equal("100nF", Attribute(DesignComponent("C1"), "Value"));
		}

		[Fact]
		public void PADSValidatesEachComponentAgainstValbeno()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			// Operation 2 fills lvValidate. Subitem 2 holds the refdes and the item text holds the
			// result, so U1 with IC-9999 has no match.
			pForm.dlOperation.SelectedIndex = 2;
			ListView lvValidate = Member<ListView>(pForm, "lvValidate");
			Assert.Equal(new[] { "R1 1 unique match found", "R2 1 unique match found", "C1 1 unique match found", "U1 No matches found" },
				lvValidate.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text + " " + i.Text));
		}

		[Fact]
		public void PADSSavesSelectsAndDeletesAFilter()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			SearchFor(pForm, "Description", "Resistor*");
			// The private Save button opens a modal naming dialog; the answer types the name into
			// its first combo box and clicks OK.
			AnswerModal(() => Member<ToolStripButton>(pForm.paneSearchParams, "tbSave").PerformClick(), pDialog =>
			{
				pDialog.Controls.OfType<ComboBox>().First().Text = "Resistors";
				pDialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
			});
			// Moving to index 0 and then to the saved name applies the filter, which lists only
			// the two resistors.
			pForm.dlFilter.SelectedIndex = 0;
			pForm.dlFilter.SelectedItem = "Resistors";
			Assert.Equal(new[] { "RES-1001", "RES-1002" }, Column(pForm.paneSearchResults.dtSearchResults, "ObjectPN").OrderBy(s => s));

			// OnDeleteFilter asks for confirmation, answered OK; afterwards only [No Filter] is
			// left and all four parts are listed again.
			AnswerModal(() => Call(pForm, "OnDeleteFilter", pForm, EventArgs.Empty), pDialog => pDialog.DialogResult = DialogResult.OK);
			Assert.Equal(new[] { "[No Filter]" }, pForm.dlFilter.Items.Cast<object>().Select(o => o.ToString()));
			Assert.Equal(4, pForm.paneSearchResults.dtSearchResults.Rows.Count);
		}

		[Fact]
		public void PADSCreatesABOMWithTheDesignParts()
		{
			PADSForm pForm = Shown(new PADSForm(pFrame));
			// Equal part types merge into one row with summed Qty and joined refdes, so R1 and R2
			// give "RES-1001 2 R1,R2".
			pForm.CreateBOM(0);
			DataTable dtBOM = pFrame.GetBOMForm(false).dtCurrentBOM;
			Assert.Equal(new[] { "CAP-2001 1 C1", "IC-9999 1 U1", "RES-1001 2 R1,R2" },
				dtBOM.Rows.Cast<DataRow>().Select(r => r["Part Number"] + " " + r["Qty"] + " " + r["Refdes"]).OrderBy(s => s));
		}

		//*****************************************************************************
		// SolidWorks
		//*****************************************************************************
		private static string[] AssemblyRows(DataTable dtAssembly)
		{
			// Joins Level, Part Number, Qty, Parent and Desc with spaces; an empty Parent leaves a
			// double space, as in "1 HSG-100 1  Gearbox housing".
			return dtAssembly.Rows.Cast<DataRow>().Select(r => r["Level"] + " " + r["Part Number"] + " " + r["Qty"] + " " + r["Parent"] + " " + r["Desc"]).ToArray();
		}

		[Fact]
		public void SolidWorksLoadsTheActiveAssemblyConsolidatedWithoutIgnoredParts()
		{
			SolidWorksForm pForm = Shown(new SolidWorksForm(pFrame));
			// Rows are merged per level and parent, so BLT-300 counts 2 at level 1 and has its own
			// row of 1 under CVR-400.
			Assert.Equal(new[] { "1 HSG-100 1  Gearbox housing", "1 SHF-200 1  Shaft, short", "1 BLT-300 2  Bolt M6", "1 CVR-400 1  Cover assembly",
				"2 GSK-500 1 CVR-400 Gasket", "2 BLT-300 1 CVR-400 Bolt M6" }, AssemblyRows(pForm.dtCurrentAssembly));
		}

		[Fact]
		public void SolidWorksOpensAnAssemblyAndSwitchesConfiguration()
		{
			// Clears the variable so the form has no active assembly and the rows come only from
			// OpenAssemblyFile.
			Environment.SetEnvironmentVariable("SLDWORKS_ASSEMBLY", null);
			SolidWorksForm pForm = Shown(new SolidWorksForm(pFrame));
			pForm.OpenAssemblyFile(Path.Combine(strFolder, "gearbox.xml"), true);
			Assert.Equal(6, pForm.dtCurrentAssembly.Rows.Count);

			// Choosing Long in the private configuration box reloads that configuration: long
			// shaft, four bolts and no cover rows.
			Member<ComboBox>(pForm, "dlConfig").SelectedItem = "Long";
			Assert.Equal(new[] { "1 HSG-100 1  Gearbox housing", "1 SHF-200 1  Shaft, long", "1 BLT-300 4  Bolt M6" }, AssemblyRows(pForm.dtCurrentAssembly));
		}

		[Fact]
		public void SolidWorksHeaderClickSortsAndAgainReverses()
		{
			SolidWorksForm pForm = Shown(new SolidWorksForm(pFrame));
			// Row index -1 marks a header click on the Part Number column; the same arguments
			// serve for both clicks.
			DataGridViewCellMouseEventArgs pClick = new DataGridViewCellMouseEventArgs(pForm.dtCurrentAssembly.Columns.IndexOf("Part Number"), -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Call(pForm, "OnColumnHeaderClick", pForm.dgAssemblyItems, pClick);
			Assert.Equal("BLT-300", pForm.dtCurrentAssembly.Rows[0]["Part Number"]);
			// A second click on the same header reverses the order, so SHF-200, the last part
			// number, comes first.
			Call(pForm, "OnColumnHeaderClick", pForm.dgAssemblyItems, pClick);
			Assert.Equal("SHF-200", pForm.dtCurrentAssembly.Rows[0]["Part Number"]);
		}

		[Fact]
		public void SolidWorksCreatesABOMFromTheAssembly()
		{
			SolidWorksForm pForm = Shown(new SolidWorksForm(pFrame));
			pForm.CreateBOM(0);
			// The BOM window receives the assembly rows unchanged and in the same order.
			Assert.Equal(AssemblyRows(pForm.dtCurrentAssembly), AssemblyRows(pFrame.GetBOMForm(false).dtCurrentBOM));
		}

		[Fact]
		public void SolidWorksCheckInClosesTheBOMWindowWithItsDialog()
		{
			ArrayList alNames = new ArrayList { "DocumentCheckin-UploadFolder" };
			ArrayList alValues = new ArrayList { strFolder };
			// The upload folder is set in the toolkit before the form is created.
			pFrame.SetToolkitUserOptions("CADKit", "DocumentCheckIn", ref alNames, ref alValues);
			SolidWorksForm pForm = Shown(new SolidWorksForm(pFrame));
			// CreateBOM(3) opens the check-in dialog modally; closing that dialog must also leave
			// the BOM window disposed.
			AnswerModal(() => pForm.CreateBOM(3), pDialog => pDialog.Close());
			Assert.True(pFrame.GetBOMForm(false).IsDisposed);
		}

		//*****************************************************************************
		// Solid Edge
		//*****************************************************************************
		[Fact]
		public void SolidEdgeOpensAnAssemblyWithSubAssemblyPartNumbersAsParent()
		{
			ArrayList alNames = new ArrayList { "IgnoreHardware", "IgnoreHidden" };
			ArrayList alValues = new ArrayList { "0", "1" };
			// Hardware stays in and hidden parts are dropped, so both screw rows appear.
			pFrame.SetToolkitUserOptions("CADKit", "Solid Edge", ref alNames, ref alValues);
			SolidEdgeForm pForm = Shown(new SolidEdgeForm(pFrame));
			pForm.OpenAssemblyFile(Path.Combine(strFolder, "pump.xml"), true);
			// IMP-300 has no row of its own; its children carry its part number as Parent.
			Assert.Equal(new[] { "1 BDY-100 1  Pump body", "1 SCR-200 2  Screw M4", "2 BLD-400 2 IMP-300 Blade", "2 SCR-200 1 IMP-300 Screw M4" }, AssemblyRows(pForm.dtCurrentAssembly));

			// a header click sorts the rows and keeps the grid's hidden columns and headers
			string strCustomHeader = pForm.dgAssemblyItems.Columns[11].HeaderText;
			Call(pForm, "OnColumnHeaderClick", pForm.dgAssemblyItems, new DataGridViewCellMouseEventArgs(pForm.dtCurrentAssembly.Columns.IndexOf("Part Number"), -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
			// After an ascending Part Number sort, BLD-400 follows BDY-100 in row 1.
			Assert.Equal("BLD-400", pForm.dgAssemblyItems.Rows[1].Cells["Part Number"].Value);
			Assert.False(pForm.dgAssemblyItems.Columns[0].Visible);
			Assert.Equal(strCustomHeader, pForm.dgAssemblyItems.Columns[11].HeaderText);
		}

		[Fact]
		public void SolidEdgeCreatesABOMFromTheActiveAssemblyWithoutHardware()
		{
			ArrayList alNames = new ArrayList { "IgnoreHardware" };
			ArrayList alValues = new ArrayList { "1" };
			// With IgnoreHardware 1, the screw rows from the previous test are left out.
			pFrame.SetToolkitUserOptions("CADKit", "Solid Edge", ref alNames, ref alValues);
			Environment.SetEnvironmentVariable("SOLIDEDGE_ASSEMBLY", Path.Combine(strFolder, "pump.xml"));
			SolidEdgeForm pForm = Shown(new SolidEdgeForm(pFrame));
			// CreateBOM(0) reads pump.xml through SOLIDEDGE_ASSEMBLY without any OpenAssemblyFile
			// call.
			pForm.CreateBOM(0);
			Assert.Equal(new[] { "1 BDY-100 1  Pump body", "2 BLD-400 2 IMP-300 Blade" }, AssemblyRows(pFrame.GetBOMForm(false).dtCurrentBOM));
		}
	}
}
