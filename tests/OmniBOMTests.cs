/*
 * Drives OmniBOM's frame, views, XML file reader and options dialog in-process, with the frame's
 * connection string pointed at the Valbeno server that the shared fixture starts. xunit builds a
 * new instance for each test, so every test gets its own frame and its own random temp folder. The
 * constructor resets the program's settings, and Dispose resets them again. Dispose also clears
 * the edited flag of each child view before the frame is disposed, and then deletes the temp
 * folder.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OmniBOM;
using Xunit;

// The programs' settings and Mono's Windows Forms are shared by the whole test process, so test
// classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valbeno.Tests
{
	/// <summary>
	/// OmniBOM's start-up jobs: new BOM, save and reopen, command-line files, options; and a column
	/// added to a shown BOM.
	/// </summary>
	[Collection("Valbeno server")]
	public class OmniBOMTests : IDisposable
	{
		private readonly OmniBOMFrame pFrame = new OmniBOMFrame();
		/// <summary>
		/// A random name under the system temp path. It is created in the constructor and deleted
		/// with its contents in Dispose, and it holds the .obx and .oxf files the tests write.
		/// </summary>
		private readonly string strTempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public OmniBOMTests(ValbenoServerFixture pServer)
		{
			// The frame logs in to Valbeno when it loads.
			pFrame.strDBConnectString = pServer.ConnectionString;
			Directory.CreateDirectory(strTempDir);
			// Reset returns every setting to its default. The tests below rely on those defaults,
			// such as the nine-row count that the options page shows.
			OmniBOM.Properties.Settings.Default.Reset();
		}

		public void Dispose()
		{
			// Each child view is marked unedited before the frame that owns it is disposed.
			foreach (Form pChild in pFrame.MdiChildren)
				((OmniBOMView)pChild).bEdited = false;
			pFrame.Dispose();
			OmniBOM.Properties.Settings.Default.Reset();
			Directory.Delete(strTempDir, true);
		}

		[Fact]
		public void NewBOMIsLaidOutByTheDefaultSheetSettings()
		{
			OmniBOM.Properties.Settings.Default["DefaultSheetName"] = "Main";
			OmniBOM.Properties.Settings.Default["DefaultSheetRowCount"] = "4";
			OmniBOM.Properties.Settings.Default["DefaultSheetColumnMode"] = "1";
			OmniBOM.Properties.Settings.Default["DefaultSheetColumnNames"] = "Part Number;Qty;Refdes";

			// NewBOM reads the sheet settings, so they have to be set before this call. The column
			// names are one string that gives the three names checked below.
			OmniBOMView pView = pFrame.NewBOM();

			Assert.Equal("Main", pView.dtCurrentSheet.TableName);
			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes" }, pView.GetColumnNames());
			Assert.Equal(4, pView.dtCurrentSheet.Rows.Count);
			// A new sheet counts as unedited even though it already has four rows.
			Assert.False(pView.bEdited);
			Assert.Same(pFrame, pView.MdiParent);
		}

		[Fact]
		public void SavedSheetReadsBackWithTheOBXReader()
		{
			OmniBOMView pView = pFrame.NewBOM();
			// The new sheet is cleared before the two columns are added. The reader check expects
			// Part Number as the first column.
			pView.DeleteAll();
			pView.AddColumns(new ArrayList { "Part Number", "Desc" });
			ArrayList alFields = new ArrayList { "Part Number", "Desc" };
			// The description holds XML markup characters and quotes. Reading it back unchanged
			// shows that saving escapes them.
			ArrayList alValues = new ArrayList { "100-2", "Cap <10uF> & \"X7R\"" };
			pView.AddRow3(ref alFields, ref alValues);
			// The second row passes DBNull for Desc. The reader must return DBNull for it, not an
			// empty string.
			alValues = new ArrayList { "100-3", DBNull.Value };
			pView.AddRow3(ref alFields, ref alValues);
			Assert.True(pView.bEdited);

			string strFile = Path.Combine(strTempDir, "saved.obx");
			// Saving clears the edited flag that AddRow3 had set.
			pView.SaveToOmniBOM(strFile);

			Assert.False(pView.bEdited);
			ValbenoXMLFileReader pReader = new ValbenoXMLFileReader(strFile);
			ArrayList alSheets = new ArrayList();
			pReader.GetBOMSheets(ref alSheets);
			Assert.Equal(new ArrayList { "Sheet 1" }, alSheets);
			DataTable dt = pReader.GetBOMSheetData(0);
			Assert.Equal("Part Number", dt.Columns[0].ColumnName);
			Assert.Equal("Cap <10uF> & \"X7R\"", dt.Rows[0]["Desc"]);
			Assert.Equal("100-3", dt.Rows[1]["Part Number"]);
			Assert.Equal(DBNull.Value, dt.Rows[1]["Desc"]);
		}

		/// <summary>
		/// Each case pairs a sheet body with its flattened result: column names joined by '|', then
		/// ';' and the cell values of each row. In the first case the empty &lt;Column /&gt; is
		/// named Column1. In the third case, "Part Number|Qty;|;|2" shows that an empty &lt;Row
		/// /&gt; still yields a row with two empty cells.
		/// </summary>
		[Theory]
		[InlineData("<Column /><Column>Qty</Column><Row><Cell>A</Cell><Cell>2</Cell></Row>", "Column1|Qty;A|2")]
		[InlineData("<Column>Part Number</Column><Column>Qty</Column><Row><Cell>A</Cell><Cell /></Row><Row><Cell>B</Cell><Cell>2</Cell></Row>", "Part Number|Qty;A|;B|2")]
		[InlineData("<Column>Part Number</Column><Column>Qty</Column><Row /><Row><Cell /><Cell>2</Cell></Row>", "Part Number|Qty;|;|2")]
		public void EmptySelfClosingElementsKeepTheColumnsAndRows(string strSheet, string strExpected)
		{
			string strFile = Path.Combine(strTempDir, "empty elements.oxf");
			File.WriteAllText(strFile, "<ValbenoData><BOMData><Sheet name=\"BOM\">" + strSheet + "</Sheet></BOMData></ValbenoData>");

			DataTable dt = new ValbenoXMLFileReader(strFile).GetBOMSheetData(0);

			string strRead = "";
			// Ordinal 0 gets no leading '|', so columns A and B give "A|B". DBNull.ToString() is
			// empty, so a missing cell adds nothing between the bars.
			foreach (DataColumn pColumn in dt.Columns)
				strRead += (pColumn.Ordinal > 0 ? "|" : "") + pColumn.ColumnName;
			foreach (DataRow pRow in dt.Rows)
				strRead += ";" + string.Join("|", Array.ConvertAll(pRow.ItemArray, o => o.ToString()));
			Assert.Equal(strExpected, strRead);
		}

		[Fact]
		public void EmptySelfClosingSheetKeepsTheNextSheetListed()
		{
			string strFile = Path.Combine(strTempDir, "empty sheet.oxf");
			// The first sheet has no name and no content. The reader lists it as "Sheet1" and
			// still finds sheet B after it.
			File.WriteAllText(strFile, "<ValbenoData><BOMData><Sheet /><Sheet name=\"B\"><Column>Qty</Column></Sheet></BOMData></ValbenoData>");
			ArrayList alSheets = new ArrayList();

			new ValbenoXMLFileReader(strFile).GetBOMSheets(ref alSheets);

			Assert.Equal(new ArrayList { "Sheet1", "B" }, alSheets);
		}

		[Fact]
		public void CommandLineFileOpensIntoAView()
		{
			string strFile = Path.Combine(strTempDir, "two rows.obx");
			File.WriteAllText(strFile, "<ValbenoData><BOMData><Sheet name=\"BOM\"><Column>Part Number</Column><Column>Qty</Column>" +
				"<Row><Cell>C1-10</Cell><Cell>2</Cell></Row><Row><Cell>R1-100</Cell><Cell>4</Cell></Row></Sheet></BOMData></ValbenoData>");
			// The path is queued as a command-line argument before the frame is shown. Show
			// followed by DoEvents lets the frame's Load work open it.
			pFrame.alCmdLineArgs.Add(strFile);
			ImportTests.RunWizard(() => { pFrame.Show(); Application.DoEvents(); }, null);

			// Assert.Single checks that exactly one child view opened and returns that view.
			OmniBOMView pView = (OmniBOMView)Assert.Single(pFrame.MdiChildren);
			Assert.Equal(strFile, pView.strFileName);
			Assert.Equal(new ArrayList { "Part Number", "Qty" }, pView.GetColumnNames());
			Assert.Equal("R1-100", pView.dtCurrentSheet.Rows[1]["Part Number"]);
			Assert.False(pView.bEdited);
		}

		[Fact]
		public void ColumnAddedWithTheCurrentCellInTheNewRowIsShown()
		{
			// The frame is shown first so that the view's grid is created and laid out before the
			// column is added.
			pFrame.Show();
			OmniBOMView pView = pFrame.NewBOM();
			DataGridView dgSheet = (DataGridView)pView.Controls.Find("dgSheet", true)[0];
			// NewRowIndex is the grid's trailing blank row. Making its first cell current sets up
			// a column being added while that row holds the focus.
			dgSheet.CurrentCell = dgSheet.Rows[dgSheet.NewRowIndex].Cells[0];
			Exception pError = null;
			// Errors raised in the message loop reach Application.ThreadException rather than this
			// method, so a handler records them for the assertion.
			System.Threading.ThreadExceptionEventHandler pHandler = (o, e) => pError = e.Exception;
			Application.ThreadException += pHandler;
			pView.AddColumns(new ArrayList { "Results" });
			pView.Refresh();
			// Refresh and DoEvents make the grid repaint with the new column, which is where an
			// error would surface.
			Application.DoEvents();
			Application.ThreadException -= pHandler;

			Assert.Null(pError);
			Assert.True(dgSheet.Columns.Contains("Results"));
			// The sheet keeps its rows, and the grid shows them and the new row once each.
			Assert.Equal(9, pView.dtCurrentSheet.Rows.Count);
			// RowCount includes the blank new row, so nine sheet rows give ten grid rows.
			Assert.Equal(10, dgSheet.RowCount);
		}

		[Fact]
		public void OptionsSaveTheirPagesAndShowTheSavedValues()
		{
			OmniBOM.Prefs.Preferences pDlg = new OmniBOM.Prefs.Preferences(pFrame);
			pDlg.Show();
			Application.DoEvents();
			// Nine is the default row count after the reset in the constructor.
			Assert.Equal("9", ((NumericUpDown)pDlg.Controls.Find("tbxRowCounter", true)[0]).Value.ToString());
			// Find searches nested controls, since the fields sit on the dialog's pages.
			pDlg.Controls.Find("tbxServer", true)[0].Text = "localhost,14332";
			pDlg.Controls.Find("tbxSheetName", true)[0].Text = "Parts";
			((CheckBox)pDlg.Controls.Find("cbxAutoLogin", true)[0]).Checked = true;
			pDlg.Controls.Find("tbxPassword", true)[0].Text = "secret1";
			((Button)pDlg.Controls.Find("btnOK", true)[0]).PerformClick();
			// Mono's settings provider keeps user.config in a folder below the local application data
			Assert.DoesNotContain(Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories),
				strFile => File.ReadAllText(strFile).Contains("secret1"));

			// Clicking OK has written the page values into the settings object.
			Assert.Equal("localhost,14332", OmniBOM.Properties.Settings.Default["ValbenoServer"]);
			Assert.Equal("Parts", OmniBOM.Properties.Settings.Default["DefaultSheetName"]);
			// Pages that were not edited keep their values.
			Assert.Equal("Valbeno", OmniBOM.Properties.Settings.Default["ValbenoDatabase"]);
			Assert.Equal("http://localhost:8733/Valbeno/", OmniBOM.Properties.Settings.Default["ValbenoServerURL"]);

			// Reload discards the in-memory values and reads the stored ones. The second dialog
			// therefore shows what was persisted.
			OmniBOM.Properties.Settings.Default.Reload();
			pDlg = new OmniBOM.Prefs.Preferences(pFrame);
			pDlg.Show();
			Application.DoEvents();
			Assert.Equal("localhost,14332", pDlg.Controls.Find("tbxServer", true)[0].Text);
			Assert.Equal("Parts", pDlg.Controls.Find("tbxSheetName", true)[0].Text);
			// The password reads back into its box even though no user.config contains its plain
			// text.
			Assert.Equal("secret1", pDlg.Controls.Find("tbxPassword", true)[0].Text);
			pDlg.Close();
		}
	}
}
