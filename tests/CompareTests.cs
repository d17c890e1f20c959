/*
 * Runs OmniBOM's BOM compare end to end from the frame's Tools menu against the shared Valbeno
 * server. Each test gets a shown OmniBOMFrame connected to the fixture and a temporary directory,
 * and Dispose removes both. CompareFromMenu clicks the menu item, which opens the CompareItems
 * wizard modally. WhileModal's UI-thread timer finds that dialog while the modal loop runs and
 * steps it to Finish. Results are read from the BOMCompare window that the wizard leaves active,
 * at fixed column offsets into its result list.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using OmniBOM;
using OmniBOM.Compare;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// OmniBOM's BOM compare, started from the frame's menu: files and Valbeno BOMs through the
	/// compare wizard, the saved compare file and the refdes compare of a result row.
	/// </summary>
	[Collection("Valbeno server")]
	public class CompareTests : IDisposable
	{
		private readonly OmniBOMFrame pFrame;
		private readonly string strTempDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		/// <summary>
		/// CodeBase is a URI, so LocalPath turns it into a file path; the sample BOMs sit three
		/// folders above the assembly, in data/compare.
		/// </summary>
		private readonly string strData = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(CompareTests).Assembly.CodeBase).LocalPath), "../../../data/compare"));

		public CompareTests(ValbenoServerFixture pServer)
		{
			Directory.CreateDirectory(strTempDir);
			pFrame = new OmniBOMFrame();
			pFrame.strDBConnectString = pServer.ConnectionString;
			pFrame.Show();
		}

		public void Dispose()
		{
			pFrame.Dispose();
			Directory.Delete(strTempDir, true);
		}

		/// <summary>
		/// Runs pOpen, which shows a modal dialog of type T, and hands the dialog to pUse while it is open.
		/// </summary>
		private static void WhileModal<T>(Action pOpen, Action<T> pUse) where T : Form
		{
			Exception pError = null;
			// A Windows Forms timer ticks through the message loop, so it still fires while pOpen
			// is blocked inside the modal dialog's loop.
			Timer pTimer = new Timer();
			pTimer.Interval = 50;
			pTimer.Tick += (s, e) =>
			{
				foreach (Form pForm in Application.OpenForms)
				{
					if (pForm is T)
					{
						// Stopped before pUse runs, so the dialog is handled once even if pUse
						// takes longer than the interval or opens another modal form.
						pTimer.Stop();
						try
						{
							pUse((T)pForm);
						}
						catch (Exception pException)
						{
							// Closing the dialog lets the modal call in pOpen return instead of
							// waiting forever; the exception is thrown again after it does.
							pError = pException;
							pForm.Close();
						}
						return;
					}
				}
			};
			pTimer.Start();
			pOpen();
			pTimer.Dispose();
			if (pError != null)
				throw pError;
		}

		private static void Click(Form pForm, string strButton)
		{
			((Button)pForm.Controls.Find(strButton, true)[0]).PerformClick();
		}

		/// <summary>
		/// Tools > Compare BOMs, then the wizard's three pages with the given BOMs and their proposed
		/// fields and options.
		/// </summary>
		private BOMCompare CompareFromMenu(int nSourceType, string strSourceItem, string strSourceSheet, int nCompareType, string strCompareItem, string strCompareSheet)
		{
			WhileModal<CompareItems>(() => ((ToolStripMenuItem)pFrame.MainMenuStrip.Items["toolsToolStripMenuItem"]).DropDownItems["compareToolStripMenuItem"].PerformClick(), pWizard =>
			{
				// In these tests type 0 takes a file path, while type 1 takes a Valbeno item
				// number with its revision in the sheet argument.
				pWizard.ucPage1.LoadSettings(nSourceType, strSourceItem, strSourceSheet, nCompareType, strCompareItem, strCompareSheet);
				Click(pWizard, "btnNext");
				// Checking the page number makes a Next that the wizard refused fail here, rather
				// than at Finish.
				Assert.Equal(2, pWizard.nCurrentPage);
				Click(pWizard, "btnNext");
				Assert.Equal(3, pWizard.nCurrentPage);
				Click(pWizard, "btnFinish");
			});
			return (BOMCompare)pFrame.ActiveMdiChild;
		}

		/// <summary>
		/// Each result row as "part number: result", the part number taken from whichever side has it.
		/// </summary>
		private static ArrayList GetResults(BOMCompare pCompare)
		{
			ArrayList alResults = new ArrayList();
			// Result rows put the source fields from sub-item 2 and the compare fields four
			// columns after the last source field; with four fields, source part number is 2 and
			// compare part number is 8.
			int nCompareCol = pCompare.ucPage2.lvFields.Items.Count + 4;
			foreach (ListViewItem lvItem in pCompare.ucPage1.lvResults.Items)
			{
				// An Added row has no source side, so its part number comes from the compare
				// columns.
				string strPN = lvItem.SubItems[2].Text.Length > 0 ? lvItem.SubItems[2].Text : lvItem.SubItems[nCompareCol].Text;
				alResults.Add(strPN + ": " + lvItem.SubItems[1].Text);
			}
			return alResults;
		}

		[Fact]
		public void FileCompareShowsChangedRemovedAndAddedParts()
		{
			BOMCompare pCompare = CompareFromMenu(0, Path.Combine(strData, "was.oxf"), "", 0, Path.Combine(strData, "is.oxf"), "");

			Assert.Equal("Part Number  ->  Part Number", pCompare.strMatchField);
			// Rows that match on both sides have an empty result.
			Assert.Equal(new ArrayList { "100-001: Changed", "100-002: ", "100-003: Removed", "100-004: ", "100-005: Added" }, GetResults(pCompare));
			// Qty is the third of four fields: source at column 2 + 2, compare to at 2 + 4 + 4
			Assert.Equal("3", pCompare.ucPage1.lvResults.Items[0].SubItems[4].Text);
			Assert.Equal("4", pCompare.ucPage1.lvResults.Items[0].SubItems[10].Text);
		}

		[Fact]
		public void FileComparesAgainstTheValbenoBOM()
		{
			// Compares the file against revision B of ASY-9001 in Valbeno.
			BOMCompare pCompare = CompareFromMenu(0, Path.Combine(strData, "asy-9001.oxf"), "", 1, "ASY-9001", "B");

			Assert.Equal(new ArrayList { "RES-1001: Changed", "CAP-2001: ", "IC-3001: ", "LED-4001: Removed", "RES-1002: Added" }, GetResults(pCompare));
		}

		[Fact]
		public void SavedCompareReopensWithTheSameResults()
		{
			BOMCompare pCompare = CompareFromMenu(0, Path.Combine(strData, "was.oxf"), "", 0, Path.Combine(strData, "is.oxf"), "");
			string strOBCX = Path.Combine(strTempDir, "was-is.obcx");
			string strHTML = Path.Combine(strTempDir, "was-is.html");
			pCompare.SaveFile(strOBCX);
			pCompare.SaveToHTML(strHTML);

			string strReport = File.ReadAllText(strHTML);
			Assert.Contains("Items removed", strReport);
			Assert.Contains("100-005", strReport);

			// Opening the saved .obcx builds a new compare window instead of reusing the one that
			// was saved.
			pFrame.OpenFile(strOBCX);
			BOMCompare pReopened = (BOMCompare)pFrame.ActiveMdiChild;
			Assert.NotSame(pCompare, pReopened);
			Assert.Equal(GetResults(pCompare), GetResults(pReopened));
			// The refdes field chosen in the wizard is restored from the saved file, not only the
			// result rows.
			Assert.Equal("Refdes  ->  Refdes", pReopened.strRefdesField);
		}

		[Fact]
		public void RefdesCompareShowsTheRefdesOnlyInEachSide()
		{
			BOMCompare pCompare = CompareFromMenu(0, Path.Combine(strData, "was.oxf"), "", 0, Path.Combine(strData, "is.oxf"), "");
			// The refdes compare uses the selected row, here 100-001, the Changed part.
			pCompare.ucPage1.lvResults.Items[0].Selected = true;

			ArrayList alSourceOnly = new ArrayList();
			ArrayList alCompareOnly = new ArrayList();
			WhileModal<RefdesCompare>(() => pCompare.btnRefdesCompare.PerformClick(), pRefdes =>
			{
				alSourceOnly.AddRange(pRefdes.lbSourceOnly.Items);
				alCompareOnly.AddRange(pRefdes.lbCompareOnly.Items);
				// Closing the dialog ends its modal loop so PerformClick, and with it WhileModal,
				// can return.
				pRefdes.Close();
			});

			Assert.Equal(new ArrayList { "R1" }, alSourceOnly);
			Assert.Equal(new ArrayList { "R4", "R5" }, alCompareOnly);
		}
	}
}
