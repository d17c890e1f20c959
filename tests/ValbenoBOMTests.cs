/*
 * Runs OmniBOM's Valbeno features in-process against the server that the shared fixture starts,
 * with its sample data. The features are login and user lookup, loading a BOM from Valbeno, the
 * search wizard that updates or adds rows, and the upload of a BOM import data set. Views are
 * hidden views made by the frame, and NewSheet loads a given table into one. Wizards are driven by
 * clicking their buttons in order. Header clicks are simulated by invoking private grid handlers
 * with row index -1. The upload test reads the import tables back from the server's database with
 * SqlClient to check what was written.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using OmniBOM;
using OmniBOM.UpdateWizard;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// OmniBOM's Valbeno jobs against the server stand-in: login, open a Valbeno BOM, update and add
	/// BOM rows from Valbeno, upload a BOM import data set.
	/// </summary>
	[Collection("Valbeno server")]
	public class ValbenoBOMTests : IDisposable
	{
		private readonly ValbenoServerFixture pServer;
		private readonly OmniBOMFrame pFrame = new OmniBOMFrame();

		public ValbenoBOMTests(ValbenoServerFixture pFixture)
		{
			pServer = pFixture;
			// The connection string has to be set before any test logs in or queries Valbeno.
			pFrame.strDBConnectString = pServer.ConnectionString;
		}

		public void Dispose()
		{
			foreach (Form pChild in pFrame.MdiChildren)
				((OmniBOMView)pChild).bEdited = false;
			pFrame.Dispose();
		}

		private OmniBOMView NewSheet(string[] astrColumns, params string[][] aastrRows)
		{
			// Callers read the loaded sheet back through the view's dtCurrentSheet.
			OmniBOMView pView = pFrame.NewHiddenBOM();
			DataTable dtSheet = new DataTable("Sheet1");
			foreach (string strColumn in astrColumns)
				dtSheet.Columns.Add(strColumn);
			foreach (string[] astrRow in aastrRows)
				dtSheet.Rows.Add(astrRow);
			pView.LoadSheet(dtSheet, "");
			return pView;
		}

		/// <summary>
		/// Find with false searches only the form's direct controls. An unknown name gives an empty
		/// array, so the [0] index throws.
		/// </summary>
		private static void Click(Form pForm, string strButton)
		{
			((Button)pForm.Controls.Find(strButton, false)[0]).PerformClick();
		}

		[Fact]
		public void LoginFindsTheUserIDAndAnUnknownUserHasNone()
		{
			// Login uses the connection string set in the constructor and stores the user ID
			// found, which is 7 in the sample data.
			pFrame.Login();

			Assert.Equal("7", pFrame.strUserID);
			// An unknown user name yields an empty string.
			Assert.Equal("", pFrame.GetUserID("nobody"));
		}

		[Fact]
		public void ValbenoBOMLoadsTheCurrentRevisionsPartsListIntoTheView()
		{
			OmniBOMView pView = pFrame.NewHiddenBOM();

			// The sheet gets the four parts of the current revision and is named after the item
			// and that revision.
			pView.GetValbenoItemBOM("ASY-9001", "", false);

			DataTable dtSheet = pView.dtCurrentSheet;
			Assert.Equal(4, dtSheet.Rows.Count);
			Assert.Equal("RES-1001", dtSheet.Rows[0]["Part Number"]);
			Assert.Equal("R1-R3", dtSheet.Rows[0]["Refdes"]);
			Assert.Equal("IC-3001", dtSheet.Rows[3]["Part Number"]);
			Assert.Equal("ASY-9001 Rev B", dtSheet.TableName);
		}

		/// <summary>
		/// Calls the grid's cell click handler of pOwner as .NET's grid calls it for a click on a
		/// column header, with row index -1 (Mono's grid raises no cell event for a header).
		/// </summary>
		private static void ClickHeader(object pOwner, string strHandler, DataGridView dgGrid, int nColumn)
		{
			// The private handler is looked up by name. Column nColumn with row -1 marks a header
			// cell.
			pOwner.GetType().GetMethod(strHandler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(pOwner, new object[] { dgGrid, new DataGridViewCellEventArgs(nColumn, -1) });
		}

		[Fact]
		public void HeaderDoubleClickInTheOpenDialogPicksNoItem()
		{
			OpenValbenoBOM pDlg = new OpenValbenoBOM(pFrame.NewHiddenBOM(), 0);
			pDlg.Show();
			DataGridView dgItems = (DataGridView)pDlg.Controls.Find("dgBOMItems", false)[0];
			// A row is selected first, so the header double-click is tested with a selection in
			// place that it must ignore.
			dgItems.Rows[0].Selected = true;

			ClickHeader(pDlg, "OnCellDoubleClick", dgItems, 0);

			Assert.Equal(DialogResult.None, pDlg.DialogResult);
			Assert.Equal("", pDlg.strPartNumber);
			pDlg.Close();
		}

		[Fact]
		public void UpdateFromValbenoFillsDescriptionsAndMarksRowsNotFound()
		{
			OmniBOMView pView = NewSheet(new string[] { "Part Number", "Description" },
				new string[] { "CAP-2001", "" }, new string[] { "XX-404", "" });
			// Mode 0 is the update path; the add test below passes 1.
			SearchValbeno pWizard = new SearchValbeno(pView, 0);
			pWizard.Show();

			// Next, Next and Finish accept the wizard's default choices. The run fills Description
			// for the part it finds and fills a Found column for every row.
			Click(pWizard, "btnNext");
			Click(pWizard, "btnNext");
			Click(pWizard, "btnFinish");

			DataTable dtSheet = pView.dtCurrentSheet;
			Assert.Equal("Capacitor 100nF 10% 0402", dtSheet.Rows[0]["Description"]);
			Assert.Equal("Found", dtSheet.Rows[0]["Found"]);
			// The part that is not in Valbeno keeps its empty description and is marked Not Found.
			Assert.Equal("", dtSheet.Rows[1]["Description"]);
			Assert.Equal("Not Found", dtSheet.Rows[1]["Found"]);
		}

		[Fact]
		public void AddFromValbenoAddsTheChosenItemAsARow()
		{
			OmniBOMView pView = NewSheet(new string[] { "Part Number", "Value" }, new string[] { "RES-1001", "10k" });
			SearchValbeno pWizard = new SearchValbeno(pView, 1);
			pWizard.Show();
			Click(pWizard, "btnNext");
			Click(pWizard, "btnNext");

			// Column 2 of the first criteria row holds the value to match, and column 1 holds the
			// operator.
			pWizard.ucPage3.dgCriteria[2, 0].Value = "IC-3001";
			pWizard.ucPage3.RunSearch();
			pWizard.ucPage3.dgResults.Rows[0].Selected = true;
			// The selected result is appended as a new row, and its Value column is filled from
			// Valbeno.
			pWizard.ucPage3.AddUpdateSelectedRow();
			pWizard.Close();

			Assert.Equal(2, pView.dtCurrentSheet.Rows.Count);
			Assert.Equal("IC-3001", pView.dtCurrentSheet.Rows[1]["Part Number"]);
			Assert.Equal("STM32", pView.dtCurrentSheet.Rows[1]["Value"]);
		}

		[Fact]
		public void HeaderClicksOnTheSearchPageChangeNeitherCriteriaNorBOM()
		{
			OmniBOMView pView = NewSheet(new string[] { "Part Number", "Value" }, new string[] { "RES-1001", "10k" });
			SearchValbeno pWizard = new SearchValbeno(pView, 1);
			pWizard.Show();
			Click(pWizard, "btnNext");
			Click(pWizard, "btnNext");

			// A single and a double click on the operator column's header must leave the first
			// row's "=" as it is.
			ClickHeader(pWizard.ucPage3, "OnCriteriaCellClick", pWizard.ucPage3.dgCriteria, 1);
			ClickHeader(pWizard.ucPage3, "OnCriteriaCellDoubleClick", pWizard.ucPage3.dgCriteria, 1);
			Assert.Equal("=", pWizard.ucPage3.dgCriteria[1, 0].Value);

			pWizard.ucPage3.dgCriteria[2, 0].Value = "IC-3001";
			pWizard.ucPage3.RunSearch();
			pWizard.ucPage3.dgResults.Rows[0].Selected = true;
			// A header double-click in the results must not add the selected row, so the sheet
			// still has one row.
			ClickHeader(pWizard.ucPage3, "OnResultsCellDoubleClick", pWizard.ucPage3.dgResults, 0);
			Assert.Equal(1, pView.dtCurrentSheet.Rows.Count);
			pWizard.Close();
		}

		[Fact]
		public void UploadCreatesTheBOMImportDataSet()
		{
			// Logging in first gives the upload session a user ID to record.
			pFrame.Login();
			OmniBOMView pView = NewSheet(new string[] { "PartNumber", "Qty", "Refdes" },
				new string[] { "RES-1001", "3", "R1-R3" }, new string[] { "NEW-1", "1", "U9" });
			// The second argument becomes the data set name, which the query below matches against
			// SessionID in BOMManagerImport.
			OmniBOM.ValbenoUpload.ValbenoUpload pUpload = new OmniBOM.ValbenoUpload.ValbenoUpload(pView, "omnidb upload");
			pUpload.Show();
			OmniBOM.ValbenoUpload.Upload_Page1 pPage1 = pUpload.ucPage1;
			Assert.Equal(2, pPage1.GetNextPage());

			// The view is called directly with the columns page 1 mapped, and the remaining
			// arguments are passed empty.
			string strSessionID = pView.CreateBOMImportDataSet(pPage1.tbxDataSetName.Text, pPage1.GetMappedBOMField("Part Number"),
				pPage1.GetMappedBOMField("Qty"), pPage1.GetMappedBOMField("Refdes"), "", "", "", "", "", "", "", "", "", "", "", "");
			pUpload.Close();

			Assert.NotEqual("", strSessionID);
			DataTable dtRows = new DataTable();
			using (SqlConnection pCon = new SqlConnection(pServer.ConnectionString))
			{
				// Rows are ordered by newItem so the sheet's row order can be checked.
				SqlCommand pCmd = new SqlCommand("SELECT newPN, newQty, newRef, newItem FROM BOMManagerImport WHERE SessionID=@Name ORDER BY newItem", pCon);
				pCmd.Parameters.AddWithValue("@Name", "omnidb upload");
				new SqlDataAdapter(pCmd).Fill(dtRows);
				pCmd = new SqlCommand("SELECT UserID FROM BOMManagerImportSession WHERE ID=@ID", pCon);
				pCmd.Parameters.AddWithValue("@ID", strSessionID);
				// Fill opens and closes the connection itself, so Open is needed only for
				// ExecuteScalar.
				pCon.Open();
				// The session belongs to user 7, the user that Login found.
				Assert.Equal("7", pCmd.ExecuteScalar().ToString());
			}
			Assert.Equal(2, dtRows.Rows.Count);
			Assert.Equal("RES-1001", dtRows.Rows[0]["newPN"]);
			Assert.Equal("R1-R3", dtRows.Rows[0]["newRef"]);
			Assert.Equal("NEW-1", dtRows.Rows[1]["newPN"]);
			// newItem numbers rows from 1, so the second sheet row is item 2.
			Assert.Equal("2", dtRows.Rows[1]["newItem"].ToString());
		}

		[Fact]
		public void UploadReportsADataSetItCouldNotCreate()
		{
			pFrame.Login();
			OmniBOMView pView = NewSheet(new string[] { "PartNumber", "Qty" }, new string[] { "RES-1001", "3" });
			OmniBOM.ValbenoUpload.ValbenoUpload pUpload = new OmniBOM.ValbenoUpload.ValbenoUpload(pView, "broken upload");
			pUpload.Show();
			// Qty mapped to a column that the sheet does not have
			pUpload.ucPage1.lvFields.Items.Cast<ListViewItem>().First(i => i.Text == "Qty").SubItems[1].Text = "Weight";
			Click(pUpload, "btnNext");
			// This returns the message box texts shown while the Finish click runs.
			ArrayList alTexts = BOMWindowTests.AnswerMessageBoxes(() => Click(pUpload, "btnFinish"));

			// Exactly one message is shown, and it names the column that the sheet lacks.
			Assert.Contains("Weight", Assert.Single(alTexts).ToString());
			Assert.NotEqual(DialogResult.OK, pUpload.DialogResult);
			pUpload.Close();
		}

		[Fact]
		public void UploadPage2RefusesAnUnknownECO()
		{
			OmniBOMView pView = NewSheet(new string[] { "Part Number" }, new string[] { "RES-1001" });
			// Page 2 is built on its own and given the view through LoadFields, without the wizard
			// around it.
			OmniBOM.ValbenoUpload.Upload_Page2 pPage2 = new OmniBOM.ValbenoUpload.Upload_Page2();
			pPage2.LoadFields(pView);
			pPage2.rbImportMode2.Checked = true;
			pPage2.tbxECO_2.Text = "ECO-9999";
			string strChangeID = "", strItemID = "", strRevID = "";

			// An unknown ECO returns the error text. An empty string means the page is ready to
			// upload.
			Assert.Equal("Specified Change/ECO Number could not be found.", pPage2.CheckForUpload(ref strChangeID, ref strItemID, ref strRevID));
			pPage2.tbxECO_2.Text = "ECO-0002";
			Assert.Equal("", pPage2.CheckForUpload(ref strChangeID, ref strItemID, ref strRevID));
			// For a known ECO the change ID comes back through the ref argument.
			Assert.Equal("2", strChangeID);
		}
	}
}
