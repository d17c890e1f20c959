/*
 * Opens sample files through OmniBOMFrame.OpenFile, which shows the modal ImporterForm wizard, and
 * checks the sheet each reader produces. RunWizard answers the wizard with a UI-thread timer: on
 * each tick it runs an optional per-page hook, then presses Next, or Finish on page 5. Open walks
 * up from the test assembly to the folder holding Valbeno.slnx and reads files from
 * tests/data/import. The hooks use the wizard's page controls and tools to set the sheet, format,
 * delimiter, start row and column edits before the page is left. Assertions read the resulting
 * view's column names and cells.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using OmniBOM;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// Opening files through the import wizard: each reader the wizard uses, and the column tools
	/// of its last page.
	/// </summary>
	public class ImportTests : IDisposable
	{
		private readonly OmniBOMFrame pFrame = new OmniBOMFrame();

		public void Dispose()
		{
			// Each view's edited flag is cleared before the frame is disposed, so the views are
			// not treated as edited while they close.
			foreach (Form pChild in pFrame.MdiChildren)
				((OmniBOMView)pChild).bEdited = false;
			pFrame.Dispose();
		}

		/// <summary>
		/// Runs pOpen while a timer answers the modal import wizard as a user would: on each page
		/// pOnPage may set the page up, then Next is clicked, and Finish on the last page.
		/// </summary>
		public static void RunWizard(Action pOpen, Action<ImporterForm> pOnPage)
		{
			Timer pTimer = new Timer();
			pTimer.Interval = 50;
			pTimer.Tick += delegate
			{
				foreach (Form pForm in Application.OpenForms)
				{
					ImporterForm pWizard = pForm as ImporterForm;
					// A wizard that is not yet visible is left for a later tick.
					if (pWizard == null || !pWizard.Visible)
						continue;
					// The hook runs before the button click, so its changes are what Next or
					// Finish takes from the page.
					if (pOnPage != null)
						pOnPage(pWizard);
					string strButton = pWizard.nCurrentPage == 5 ? "btnFinish" : "btnNext";
					((Button)pWizard.Controls.Find(strButton, false)[0]).PerformClick();
					// One click per tick; the next page is handled on a later tick, after the
					// wizard has moved on.
					return;
				}
			};
			pTimer.Start();
			try
			{
				pOpen();
			}
			finally
			{
				// Disposed even when OpenFile throws, so the timer cannot go on clicking in later
				// tests.
				pTimer.Dispose();
			}
		}

		private OmniBOMView Open(string strName, Action<ImporterForm> pOnPage)
		{
			string strRoot = Path.GetDirectoryName(new Uri(typeof(ImportTests).Assembly.CodeBase).LocalPath);
			// If no folder above holds Valbeno.slnx, the walk reaches the root, GetDirectoryName
			// returns null and Path.Combine throws.
			while (!File.Exists(Path.Combine(strRoot, "Valbeno.slnx")))
				strRoot = Path.GetDirectoryName(strRoot);
			OmniBOMView pView = null;
			// The view is set inside the lambda because OpenFile returns only after the wizard has
			// closed.
			RunWizard(() => pView = pFrame.OpenFile(Path.Combine(strRoot, "tests", "data", "import", strName)), pOnPage);
			Assert.NotNull(pView);
			return pView;
		}

		private static string Cell(OmniBOMView pView, int nRow, string strColumn)
		{
			return pView.GetDataRowData(pView.dtCurrentSheet.Rows[nRow], strColumn, "");
		}

		[Fact]
		public void OXFFileOpensTheSheetChosenOnPageOne()
		{
			OmniBOMView pView = Open("bom.oxf", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 1)
					pWizard.ucPage1.dlImpSheet.SelectedIndex = 1;
			});

			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes" }, pView.GetColumnNames());
			Assert.Equal(2, pView.dtCurrentSheet.Rows.Count);
			Assert.Equal("R1,R2", Cell(pView, 0, "Refdes"));
			Assert.True(pView.strFileName.EndsWith("bom.oxf"));
			// An .oxf file keeps its own name and opens unedited, unlike the imported sheets
			// below.
			Assert.False(pView.bEdited);
		}

		[Theory]
		[InlineData("bom.xlsx", "600-001", "4")]
		[InlineData("bom.xls", "700-001", "2")]
		public void ExcelSheetOpensWithItsFirstRowAsNames(string strFile, string strPartNumber, string strQty)
		{
			OmniBOMView pView = Open(strFile, null);

			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes" }, pView.GetColumnNames());
			Assert.Equal(2, pView.dtCurrentSheet.Rows.Count);
			Assert.Equal(strPartNumber, Cell(pView, 0, "Part Number"));
			Assert.Equal(strQty, Cell(pView, 0, "Qty"));
			// An imported sheet is not the file it came from: saving asks for a name.
			Assert.Equal("", pView.strFileName);
		}

		[Fact]
		public void CSVFieldsInQualifiersKeepTheirDelimiters()
		{
			OmniBOMView pView = Open("bom.csv", null);

			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes", "Description" }, pView.GetColumnNames());
			Assert.Equal("R1,R2", Cell(pView, 0, "Refdes"));
			// Doubled quotes inside a qualified field become one quote, and the comma inside
			// "R1,R2" stays part of the field.
			Assert.Equal("Resistor \"10k\"", Cell(pView, 0, "Description"));
			Assert.Equal("Capacitor", Cell(pView, 1, "Description"));
		}

		[Fact]
		public void TabDelimitedTextIsSplitOnTheTabToken()
		{
			string strDelimiter = "";
			OmniBOMView pView = Open("bom.txt", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 2)
					strDelimiter = pWizard.ucPage2.dlDelimiter.Text;
			});

			// The delimiter list shows the tab as the "{Tab}" token, not as a literal tab
			// character.
			Assert.Equal("{Tab}", strDelimiter);
			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes" }, pView.GetColumnNames());
			Assert.Equal("U1 U2 U3", Cell(pView, 0, "Refdes"));
			Assert.Equal("J1", Cell(pView, 1, "Refdes"));
		}

		[Fact]
		public void ColumnarTextGivesOneRowPerBlock()
		{
			OmniBOMView pView = Open("columnar.txt", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 2)
					pWizard.ucPage2.dlFormat.SelectedIndex = 1;
			});

			Assert.Equal(new ArrayList { "Qty", "Part Number", "Refdes", "Value" }, pView.GetColumnNames());
			Assert.Equal(2, pView.dtCurrentSheet.Rows.Count);
			Assert.Equal("500-001", Cell(pView, 0, "Part Number"));
			Assert.Equal("", Cell(pView, 0, "Value"));
			Assert.Equal("22UF", Cell(pView, 1, "Value"));
		}

		[Fact]
		public void AccessTableOpensThroughODBC()
		{
			OmniBOMView pView = Open("bom.mdb", null);

			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes" }, pView.GetColumnNames());
			Assert.Equal(2, pView.dtCurrentSheet.Rows.Count);
			Assert.Equal("R1,R2", Cell(pView, 0, "Refdes"));
			Assert.Equal("1", Cell(pView, 1, "Qty"));
		}

		[Fact]
		public void FileWithNoDataRowsOpensAsAnEmptySheetWithItsColumns()
		{
			OmniBOMView pView = Open("empty.csv", null);

			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes" }, pView.GetColumnNames());
			// A file with only a header row still gives its columns, with zero rows.
			Assert.Empty(pView.dtCurrentSheet.Rows);
		}

		[Fact]
		public void ReplaceOnPageFiveChangesEveryColumn()
		{
			OmniBOMView pView = Open("bom.csv", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 5)
					pWizard.ucPage5.ReplaceColumnCharacters("[All Columns]", "1", "#");
			});

			Assert.Equal("300-00#", Cell(pView, 0, "Part Number"));
			Assert.Equal("#", Cell(pView, 1, "Qty"));
			Assert.Equal("C#", Cell(pView, 1, "Refdes"));
		}

		[Fact]
		public void SplitOnPageFiveAddsNumberedColumns()
		{
			OmniBOMView pView = Open("bom.txt", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 5)
					pWizard.ucPage5.SplitColumn("Refdes", "{Space}", "Ref");
			});

			Assert.Equal(new ArrayList { "Part Number", "Qty", "Refdes", "Ref1", "Ref2", "Ref3" }, pView.GetColumnNames());
			Assert.Equal("U3", Cell(pView, 0, "Ref3"));
			Assert.Equal("J1", Cell(pView, 1, "Ref1"));
			Assert.Equal("", Cell(pView, 1, "Ref2"));
		}

		[Fact]
		public void MergeOnPageFiveJoinsAndRemovesTheColumns()
		{
			OmniBOMView pView = Open("bom.csv", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 5)
				{
					ArrayList alColumns = new ArrayList { "Part Number", "Description" };
					// The last argument removes the merged columns, and the new Item column is
					// added at the end.
					pWizard.ucPage5.MergeColumns(ref alColumns, "Item", " - ", true);
				}
			});

			Assert.Equal(new ArrayList { "Qty", "Refdes", "Item" }, pView.GetColumnNames());
			Assert.Equal("300-002 - Capacitor", Cell(pView, 1, "Item"));
		}

		[Fact]
		public void MergeWithTheNoneTokenJoinsWithoutADelimiter()
		{
			OmniBOMView pView = Open("bom.csv", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage == 5)
				{
					ArrayList alColumns = new ArrayList { "Part Number", "Description" };
					// The "{None}" token joins the values with nothing between them.
					pWizard.ucPage5.MergeColumns(ref alColumns, "Item", "{None}", true);
				}
			});

			Assert.Equal("300-002Capacitor", Cell(pView, 1, "Item"));
		}

		[Fact]
		public void DeleteOnPageFiveWithTheNewRowSelectedDeletesTheOtherRows()
		{
			Exception pError = null;
			OmniBOMView pView = Open("bom.csv", delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage != 5)
					return;
				DataGridView dgRows = pWizard.ucPage5.dgImportSource;
				dgRows.Rows[0].Selected = true;
				// The selection includes the grid's empty new row; the delete must remove only
				// data row 0 without throwing.
				dgRows.Rows[dgRows.NewRowIndex].Selected = true;
				ToolStrip pTools = (ToolStrip)pWizard.ucPage5.Controls.Find("toolStrip1", false)[0];
				// Record.Exception captures any throw, so it is reported by the assertion after
				// the wizard has finished.
				pError = Record.Exception(() => pTools.Items["toolStripDelete"].PerformClick());
			});

			Assert.Null(pError);
			Assert.Equal(1, pView.dtCurrentSheet.Rows.Count);
			Assert.Equal("Capacitor", Cell(pView, 0, "Description"));
		}

		[Fact]
		public void RowPastTheHundredthCanBeSetAsTheDataStartRow()
		{
			string strFile = Path.Combine(Path.GetTempPath(), "long-" + Guid.NewGuid().ToString("N") + ".csv");
			string strText = "Part Number,Qty\n";
			// Writes a header and 150 data rows, P2 to P151, so row Pn is list item n - 1 and item
			// 149 is P150.
			for (int i = 2; i <= 151; i++)
				strText += "P" + i + ",1\n";
			File.WriteAllText(strFile, strText);
			Exception pError = null;
			OmniBOMView pView = null;
			RunWizard(() => pView = pFrame.OpenFile(strFile), delegate (ImporterForm pWizard)
			{
				if (pWizard.nCurrentPage != 3)
					return;
				pWizard.ucPage3.lvImportFile.Items[149].Selected = true;
				// The start-row menu item is a private field of the page, reached by reflection.
				ToolStripItem pItem = (ToolStripItem)typeof(OmniBOM.Importer.ImpWiz_Page3).GetField("startrowToolStripMenuItem",
					System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pWizard.ucPage3);
				pError = Record.Exception(() => pItem.PerformClick());
			});
			File.Delete(strFile);

			Assert.Null(pError);
			Assert.Equal(new[] { "P150", "P151" }, new[] { Cell(pView, 0, "Part Number"), Cell(pView, 1, "Part Number") });
			Assert.Equal(2, pView.dtCurrentSheet.Rows.Count);
		}
	}
}
