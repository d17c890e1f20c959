/*
 * Tests the CADKit BOM window on a BOM built the way an adapter builds one. The constructor logs
 * in, gets the frame's BOM window, merges a four-row assembly table into dtCurrentBOM and shows
 * the parent column. Each test then saves, verifies, uploads, checks in or sorts that BOM. It
 * checks the written files, the grid, or rows read back from the Valbeno database through
 * GetValbenoData. AnswerMessageBoxes keeps message boxes raised by the code under test from
 * blocking the run.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CADKit;
using CADKit.BOM;
using CADKit.CommonDlgs;
using OmniBOM;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// CADKit's BOM window on a BOM as the adapters hand it over: save/export, verify, upload as a
	/// BOM import data set, document check-in, header-click sorting.
	/// </summary>
	[Collection("Valbeno server")]
	public class BOMWindowTests : IDisposable
	{
		private readonly ValbenoServerFixture pServer;
		/// <summary>
		/// A random name under the temp path, created fresh for each test and deleted in Dispose.
		/// </summary>
		private readonly string strTempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly string strDataDir;
		private readonly CADKitFrame pFrame = new CADKitFrame();
		private readonly BOMForm pBOM;

		public BOMWindowTests(ValbenoServerFixture pFixture)
		{
			pServer = pFixture;
			Directory.CreateDirectory(strTempDir);
			strDataDir = Path.GetDirectoryName(new Uri(typeof(BOMWindowTests).Assembly.CodeBase).LocalPath);
			// Climbs from the assembly folder to the first ancestor holding tests/data/bom, where
			// the part files and spec.txt live.
			while (!Directory.Exists(Path.Combine(strDataDir, "tests", "data", "bom")))
				strDataDir = Path.GetDirectoryName(strDataDir);
			strDataDir = Path.Combine(strDataDir, "tests", "data", "bom");
			CADKit.Properties.Settings.Default["ValbenoServer"] = pServer.DataSource;
			CADKit.Properties.Settings.Default["ValbenoDatabase"] = "Valbeno";
			// The service URL is set alongside the database settings, before any upload or
			// check-in runs.
			CADKit.Properties.Settings.Default["ValbenoServerURL"] = pServer.ServiceUrl;
			pFrame.strToolkitFile = Path.Combine(strTempDir, "toolkit.xml");
			// An empty string means the login succeeded; the upload test later expects user ID 7
			// on the import session.
			Assert.Equal("", pFrame.CheckLogin("admin", ""));

			// as an adapter does: get the window, merge its assembly table, show the parent column
			pBOM = pFrame.GetBOMForm(true);
			DataTable dtAssembly = new DataTable();
			foreach (string strColumn in new string[] { "Part Number", "Rev", "Desc", "Parent", "Part File", "Parent Part File" })
				dtAssembly.Columns.Add(strColumn);
			dtAssembly.Columns.Add("Item", typeof(int));
			dtAssembly.Columns.Add("Level", typeof(int));
			dtAssembly.Columns.Add("Qty", typeof(int));
			// Four cases: RES-1001 rev B and CAP-2001 rev A with part files, XYZ-9999 without one,
			// and a level-2 row with no part number under ASY-9001.
			dtAssembly.Rows.Add("RES-1001", "B", "Resistor", "", Path.Combine(strDataDir, "RES-1001.sldprt"), "", 1, 1, 2);
			dtAssembly.Rows.Add("CAP-2001", "A", "Capacitor", "", Path.Combine(strDataDir, "CAP-2001.sldprt"), "", 2, 1, 1);
			dtAssembly.Rows.Add("XYZ-9999", "A", "Bracket", "", "", "", 3, 1, 1);
			dtAssembly.Rows.Add("", "", "Unnamed", "ASY-9001", "", "", 4, 2, 1);
			pBOM.dtCurrentBOM.Merge(dtAssembly);
			// Shows the Parent column, headed Parent Part Number, which the export and sort tests
			// look for.
			pBOM.CheckForLevelParentDisplay();
			Application.DoEvents();
		}

		public void Dispose()
		{
			// The window is closed before the frame is disposed, then the temp folder and any
			// exports are removed.
			pBOM.Close();
			pFrame.Dispose();
			Directory.Delete(strTempDir, true);
		}

		/// <summary>
		/// Runs the action and answers No/OK to each message box it shows (they would wait for a
		/// user); returns their texts (Mono's message box form keeps it in msgbox_text).
		/// </summary>
		internal static ArrayList AnswerMessageBoxes(Action pAction)
		{
			// Each tick answers at most one box, matched by type name because its class is not
			// public. Setting DialogResult to No closes it. The finally stops the timer even if
			// the action throws, so it cannot answer boxes in later tests.
			ArrayList alTexts = new ArrayList();
			Timer pTimer = new Timer();
			pTimer.Interval = 100;
			pTimer.Tick += (s, e) =>
			{
				foreach (Form pForm in Application.OpenForms)
				{
					if (pForm.GetType().Name == "MessageBoxForm")
					{
						alTexts.Add(pForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pForm));
						pForm.DialogResult = DialogResult.No;
						break;
					}
				}
			};
			pTimer.Start();
			try
			{
				pAction();
			}
			finally
			{
				pTimer.Stop();
			}
			return alTexts;
		}

		private static void Click(Control pParent, string strButton)
		{
			((Button)pParent.Controls.Find(strButton, true)[0]).PerformClick();
		}

		/// <summary>
		/// Runs raw SQL against the fixture's database; Fill opens and closes the connection
		/// itself.
		/// </summary>
		private DataTable GetValbenoData(string strSQL)
		{
			DataTable dtData = new DataTable();
			using (SqlConnection pCon = new SqlConnection(pServer.ConnectionString))
				new SqlDataAdapter(strSQL, pCon).Fill(dtData);
			return dtData;
		}

		[Fact]
		public void SavedOBXOpensInOmniBOMWithTheVisibleColumns()
		{
			string strFile = Path.Combine(strTempDir, "bom.obx");
			pBOM.SaveToOmniBOM(strFile);

			// Model Name is hidden in the grid and so is not written. Rows keep the BOM order, so
			// CAP-2001 is row 1.
			DataTable dtSheet = new ValbenoXMLFileReader(strFile).GetBOMSheetData(0);
			Assert.Contains("Parent Part Number", dtSheet.Columns.Cast<DataColumn>().Select(dc => dc.ColumnName));
			Assert.DoesNotContain("Model Name", dtSheet.Columns.Cast<DataColumn>().Select(dc => dc.ColumnName));
			Assert.Equal("CAP-2001", dtSheet.Rows[1]["Part Number"]);
			Assert.Equal("ASY-9001", dtSheet.Rows[3]["Parent Part Number"]);
		}

		[Fact]
		public void TextExportsUseTheChosenQualifierAndDelimiter()
		{
			string strCSV = Path.Combine(strTempDir, "bom.csv");
			// The header lists the visible columns in grid order, each wrapped in the chosen
			// qualifier.
			pBOM.SaveTextFile(strCSV, "\"", ",");
			Assert.Equal("\"Level\",\"Qty\",\"Part Number\",\"Notes\",\"Alternate\",\"Special\",\"Rev\",\"Desc\",\"Parent Part Number\"", File.ReadAllLines(strCSV)[0]);

			SaveTextFormat pDlg = new SaveTextFormat();
			pDlg.Show();
			// {none} and {tab} are the dialog's choices for no qualifier and a tab; after OK, its
			// fields hold the values SaveTextFile takes.
			pDlg.Controls.Find("cbxTextQual", true)[0].Text = "{none}";
			pDlg.Controls.Find("cbxDelimChar", true)[0].Text = "{tab}";
			Click(pDlg, "btnOK");
			Assert.Equal(DialogResult.OK, pDlg.DialogResult);
			string strTxt = Path.Combine(strTempDir, "bom.txt");
			pBOM.SaveTextFile(strTxt, pDlg.strTextQual, pDlg.strDelimChar);
			// Level 1, Qty 2, part number, empty Notes, Alternate and Special, Rev B, Desc, then
			// an empty Parent after the last tab.
			Assert.Equal("1\t2\tRES-1001\t\t\t\tB\tResistor\t", File.ReadAllLines(strTxt)[1]);
		}

		[Fact]
		public void ExcelExportWritesAWorkbookOfTheVisibleColumns()
		{
			string strFile = Path.Combine(strTempDir, "bom.xlsx");
			// The export must show no message box; the xlsx is a zip, and the first sheet's XML is
			// searched for cell text.
			Assert.Empty(AnswerMessageBoxes(() => pBOM.SaveToExcel(strFile)));

			string strSheet;
			using (ZipArchive pZip = ZipFile.OpenRead(strFile))
			using (StreamReader pReader = new StreamReader(pZip.GetEntry("xl/worksheets/sheet1.xml").Open()))
				strSheet = pReader.ReadToEnd();
			Assert.Contains(">Parent Part Number<", strSheet);
			Assert.Contains(">XYZ-9999<", strSheet);
			Assert.DoesNotContain(">Model Name<", strSheet);
		}

		[Fact]
		public void VerifyMarksFoundMissingAndMismatchedRows()
		{
			// With bVerifyRev the Rev column is compared too. RES-1001 rev B is found, while
			// CAP-2001 rev A differs from the current rev B.
			pBOM.bVerifyRev = true;
			pBOM.RunVerifier();

			DataTable dt = pBOM.dtCurrentBOM;
			Assert.Equal("Item found", dt.Rows[0]["Results"]);
			Assert.Equal("2", dt.Rows[0]["RevID"]);
			Assert.Equal("Revision mismatch", dt.Rows[1]["Results"]);
			Assert.Equal("B", dt.Rows[1]["Current Rev"]);
			Assert.Equal("Part number not found", dt.Rows[2]["Results"]);
			Assert.Equal("Part number not specified", dt.Rows[3]["Results"]);
			// Found rows stay white, a revision mismatch turns yellow and an unknown part number
			// red.
			Assert.Equal(Color.White, pBOM.dgBOM.Rows[0].DefaultCellStyle.BackColor);
			Assert.Equal(Color.Yellow, pBOM.dgBOM.Rows[1].DefaultCellStyle.BackColor);
			Assert.Equal(Color.Red, pBOM.dgBOM.Rows[2].DefaultCellStyle.BackColor);
		}

		[Fact]
		public void UploadWizardCreatesAnImportDataSetForTheItemUnderTheChange()
		{
			CADKit.ValbenoUpload.ValbenoUpload pDlg = new CADKit.ValbenoUpload.ValbenoUpload(pBOM);
			pDlg.Show();
			Application.DoEvents();
			// Page 1 names the data set with the default field mapping; page 2 uses mode 1 with
			// parent ASY-9001 and change ECO-0002.
			pDlg.ucPage1.tbxDataSetName.Text = "Board upload";
			Click(pDlg, "btnNext");
			pDlg.ucPage2.rbImportMode1.Checked = true;
			pDlg.ucPage2.tbxPN_1.Text = "ASY-9001";
			pDlg.ucPage2.tbxECO_1.Text = "ECO-0002";
			AnswerMessageBoxes(() => Click(pDlg, "btnFinish"));

			Assert.Equal(DialogResult.OK, pDlg.DialogResult);
			DataTable dtRows = GetValbenoData("SELECT BOMManagerImport.newPN, BOMManagerImport.newQty, BOMManagerImport.ParentPN, BOMManagerImportSession.UserID " +
				"FROM BOMManagerImport INNER JOIN BOMManagerImportSession ON BOMManagerImport.SessionID = BOMManagerImportSession.SessionID " +
				"WHERE BOMManagerImportSession.SessionName = 'Board upload' ORDER BY BOMManagerImport.newItem");
			// All four BOM rows are imported in item order, including the row without a part
			// number; Qty is stored as text.
			Assert.Equal(4, dtRows.Rows.Count);
			Assert.Equal("RES-1001", dtRows.Rows[0]["newPN"]);
			Assert.Equal("2", dtRows.Rows[0]["newQty"]);
			Assert.Equal("ASY-9001", dtRows.Rows[3]["ParentPN"]);
			Assert.Equal("7", dtRows.Rows[0]["UserID"].ToString());
		}

		[Fact]
		public void UploadWizardReportsADataSetItCouldNotCreate()
		{
			CADKit.ValbenoUpload.ValbenoUpload pDlg = new CADKit.ValbenoUpload.ValbenoUpload(pBOM);
			pDlg.Show();
			Application.DoEvents();
			pDlg.ucPage1.tbxDataSetName.Text = "Broken upload";
			// Qty mapped to a column that the BOM does not have
			pDlg.ucPage1.lvFields.Items.Cast<ListViewItem>().First(i => i.Text == "Qty").SubItems[1].Text = "Weight";
			Click(pDlg, "btnNext");
			pDlg.ucPage2.rbImportMode1.Checked = true;
			pDlg.ucPage2.tbxPN_1.Text = "ASY-9001";
			pDlg.ucPage2.tbxECO_1.Text = "ECO-0002";
			ArrayList alTexts = AnswerMessageBoxes(() => Click(pDlg, "btnFinish"));

			Assert.Contains("Weight", Assert.Single(alTexts).ToString());
			Assert.NotEqual(DialogResult.OK, pDlg.DialogResult);
			pDlg.Close();
		}

		[Fact]
		public void UploadWizardRefusesAReleasedChange()
		{
			CADKit.ValbenoUpload.ValbenoUpload pDlg = new CADKit.ValbenoUpload.ValbenoUpload(pBOM);
			pDlg.Show();
			Application.DoEvents();
			Click(pDlg, "btnNext");
			// Mode 2 takes only a change number; CheckForUpload returns the refusal text instead
			// of filling the IDs.
			pDlg.ucPage2.rbImportMode2.Checked = true;
			pDlg.ucPage2.tbxECO_2.Text = "ECO-0001";
			string strChangeID = "", strItemID = "", strRevID = "";

			Assert.Equal("Specified Change/ECO Number is already released.", pDlg.ucPage2.CheckForUpload(ref strChangeID, ref strItemID, ref strRevID));
			pDlg.Close();
		}

		[Fact]
		public void CheckinUploadsTheChosenDocumentsAndTheNextVersionFollows()
		{
			ArrayList alNames = new ArrayList { "DefaultDocType", "DefaultImportObject", "DocumentCheckin-UploadFolder" };
			ArrayList alValues = new ArrayList { "Vaulted", "0", strTempDir };
			// Vaulted documents, import object 0 and the temp folder for uploads, set before the
			// dialog reads them.
			pFrame.SetToolkitUserOptions("CADKit", "DocumentCheckIn", ref alNames, ref alValues);
			DocumentCheckin pDlg = new DocumentCheckin(pBOM, false);
			pDlg.Show();
			Application.DoEvents();
			// Before any check-in, RES-1001's part file is offered at version 1.
			Assert.Equal("1", pDlg.dtDocumentList.Rows[0]["Version"]);

			// a document added through its properties dialog, as the Add button does
			DocumentProps pProps = new DocumentProps(pDlg, 0, "", Path.Combine(strDataDir, "spec.txt"), "", "Datasheet", "", "1", true);
			pProps.Show();
			pProps.Controls.Find("tbxPartNumber", true)[0].Text = "CAP-2001";
			Click(pProps, "btnOK");
			Assert.Equal("spec", pProps.strTitle);
			pDlg.AddDocument(0, pProps.strPartNumber, pProps.strFileURL, pProps.strTitle, pProps.strType, pProps.strVault, pProps.strVersion, pProps.bIsVaulted);
			// Unticking cell 3 of row 1 makes the upload skip it with its own result, while rows 0
			// and 2 are uploaded.
			pDlg.dgDocuments.Rows[1].Cells[3].Value = false;
			AnswerMessageBoxes(() => ((ToolStrip)pDlg.Controls["toolStrip1"]).Items["btnUpload"].PerformClick());

			Assert.Equal("File uploaded", pDlg.dtDocumentList.Rows[0]["Results"]);
			Assert.Equal("File not selected for upload", pDlg.dtDocumentList.Rows[1]["Results"]);
			Assert.Equal("File uploaded", pDlg.dtDocumentList.Rows[2]["Results"]);
			// Exactly one attachment is recorded for RES-1001.sldprt, and its FileURL names a file
			// that exists.
			DataTable dtDocs = GetValbenoData("SELECT FileURL FROM Attachment WHERE Tool='Valbeno CADKit' AND FileName='RES-1001.sldprt'");
			Assert.Equal(1, dtDocs.Rows.Count);
			Assert.True(File.Exists(dtDocs.Rows[0]["FileURL"].ToString()));
			pDlg.Close();

			// A new dialog on the same BOM offers version 2 for row 0, now checked in, while row 1
			// stays at 1.
			DocumentCheckin pNext = new DocumentCheckin(pBOM, false);
			Assert.Equal("2", pNext.dtDocumentList.Rows[0]["Version"]);
			Assert.Equal("1", pNext.dtDocumentList.Rows[1]["Version"]);
			pNext.Close();
		}

		[Fact]
		public void CheckinToAnUnknownChangeSaysSoAndUploadsNothing()
		{
			ArrayList alNames = new ArrayList { "DefaultImportObject", "DocumentCheckin-UploadFolder" };
			ArrayList alValues = new ArrayList { "1", strTempDir };
			pFrame.SetToolkitUserOptions("CADKit", "DocumentCheckIn", ref alNames, ref alValues);
			DocumentCheckin pDlg = new DocumentCheckin(pBOM, false);
			pDlg.Show();
			pDlg.Controls["tbxECONumber"].Text = "ECO-9999";

			// The unknown ECO-9999 stops the upload with a single message, and no attachment is
			// written for the tool.
			ArrayList alTexts = AnswerMessageBoxes(() => ((ToolStrip)pDlg.Controls["toolStrip1"]).Items["btnUpload"].PerformClick());

			Assert.Equal(new ArrayList { "Specified Change/ECO number was not found." }, alTexts);
			Assert.Equal(0, GetValbenoData("SELECT ID FROM Attachment WHERE Tool='Valbeno CADKit'").Rows.Count);
			pDlg.Close();
		}

		[Fact]
		public void HeaderClickSortsAndKeepsTheColumnLayout()
		{
			// Invoking the grid's protected OnColumnHeaderMouseClick takes the same path as a real
			// header click, so the window's sort handler runs.
			MethodInfo pHeaderClick = typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
			int nColumn = pBOM.dgBOM.Columns["Part Number"].Index;
			DataGridViewCellMouseEventArgs pArgs = new DataGridViewCellMouseEventArgs(nColumn, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

			pHeaderClick.Invoke(pBOM.dgBOM, new object[] { pArgs });
			// Ascending, the row with an empty part number sorts first and XYZ-9999 last; the
			// second click reverses this.
			Assert.Equal("", pBOM.dgBOM.Rows[0].Cells[nColumn].Value.ToString());
			Assert.Equal("XYZ-9999", pBOM.dgBOM.Rows[3].Cells[nColumn].Value);
			pHeaderClick.Invoke(pBOM.dgBOM, new object[] { pArgs });
			Assert.Equal("XYZ-9999", pBOM.dgBOM.Rows[0].Cells[nColumn].Value);
			// After sorting, Model Name is still hidden and Parent keeps its Parent Part Number
			// header.
			Assert.False(pBOM.dgBOM.Columns["Model Name"].Visible);
			Assert.Equal("Parent Part Number", pBOM.dgBOM.Columns["Parent"].HeaderText);
		}
	}
}
