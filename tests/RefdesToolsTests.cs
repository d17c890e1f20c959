/*
 * Runs the refdes tools of OmniBOMView, and the dialog that edits the script index file, on a
 * hidden view. The refdes tools are expanding and condensing refdes lists, checking them against
 * quantities and for duplicates, splitting items into rows, and deriving a parent column from
 * levels. Each refdes test loads its own DataTable into the view and asserts on that same table,
 * so the view's methods are expected to edit it in place. The script tests point the
 * ScriptsIndexFile setting at a temp file. Field reads private controls by reflection, and
 * AnswerDialog answers a modal dialog from a timer.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OmniBOM;
using Xunit;

namespace Valbeno.Tests
{
	/// <summary>
	/// The OmniBOM refdes tools, expand items and parent column, run through the view's methods as
	/// their dialogs call them, with the refdes web service of the Valbeno stand-in.
	/// </summary>
	[Collection("Valbeno server")]
	public class RefdesToolsTests
	{
		/// <summary>
		/// A hidden view from a new frame, made once per test because xunit builds a new class
		/// instance each time.
		/// </summary>
		private readonly OmniBOMView pView;

		public RefdesToolsTests(ValbenoServerFixture fixture)
		{
			pView = new OmniBOMFrame().NewHiddenBOM();
		}

		/// <summary>
		/// Builds a table named Sheet1 whose columns are all strings, the default for
		/// Columns.Add(name), and adds the given rows. It then loads the table into the view and
		/// returns the same object, so callers can read the view's edits from it.
		/// </summary>
		private DataTable LoadSheet(string[] astrColumns, params string[][] aastrRows)
		{
			DataTable dt = new DataTable("Sheet1");
			foreach (string strColumn in astrColumns)
				dt.Columns.Add(strColumn);
			foreach (string[] astrRow in aastrRows)
				dt.Rows.Add(astrRow);
			pView.LoadSheet(dt, "");
			return dt;
		}

		[Fact]
		public void ExpandRefdesExpandsAndCondensesTheColumn()
		{
			DataTable dt = LoadSheet(new[] { "Part Number", "Refdes" }, new[] { "100-1", "R1-R3,C5" }, new[] { "100-2", "" });

			// Expanding lists each designator: "R1-R3,C5" becomes "R1,R2,R3,C5". An empty cell
			// stays empty.
			pView.ExpandRefdes("Refdes", true);
			Assert.Equal("R1,R2,R3,C5", dt.Rows[0]["Refdes"]);
			Assert.Equal("", dt.Rows[1]["Refdes"]);
			Assert.True(pView.bEdited);

			pView.ExpandRefdes("Refdes", false);
			// Condensing sorts C before R and folds R1, R2, R3 into "R1-R3", giving "C5,R1-R3".
			Assert.Equal("C5,R1-R3", dt.Rows[0]["Refdes"]);
		}

		[Fact]
		public void RefdesCheckMarksQtyMismatchesAndDuplicates()
		{
			DataTable dt = LoadSheet(new[] { "Qty", "Refdes" },
				new[] { "3", "R1-R3" }, new[] { "2", "C1" }, new[] { "4", "" }, new[] { "1", "R2" });

			// Qty 3 against R1-R3 (three refs) matches, so it is blank. Qty 2 against C1 alone is
			// the only Mismatch. The row with no refdes and the row with 1 and R2 stay blank.
			pView.CheckQtyRefdesMismatch("Qty", "Refdes", "Results");
			Assert.Equal(new object[] { "", "Mismatch", "", "" }, Column(dt, "Results"));

			pView.CheckDuplicateRefdes("Refdes", "Dups");
			// R2 lies inside row 1's range R1-R3 and stands alone in row 4. Both rows are marked,
			// so ranges are expanded before the comparison.
			Assert.Equal(new object[] { "Duplicate: R2", "", "", "Duplicate: R2" }, Column(dt, "Dups"));
		}

		[Fact]
		public void ExpandItemsMakesOneRowPerRefdes()
		{
			DataTable dt = LoadSheet(new[] { "Part Number", "Qty", "Refdes" },
				new[] { "100-1", "3", "U1-3" }, new[] { "100-2", "2", "C1, C2" }, new[] { "100-3", "1", "R9" });

			// "U1-3" becomes U1, U2 and U3, with the prefix carried to the end number. "C1, C2"
			// becomes C1 and C2 without the space. Each new row gets Qty 1 and copies the other
			// cells, as the three column checks show.
			pView.ExpandItems("Refdes", ",", "Qty", true, false);

			Assert.Equal(new object[] { "U1", "U2", "U3", "C1", "C2", "R9" }, Column(dt, "Refdes"));
			Assert.Equal(new object[] { "1", "1", "1", "1", "1", "1" }, Column(dt, "Qty"));
			Assert.Equal(new object[] { "100-1", "100-1", "100-1", "100-2", "100-2", "100-3" }, Column(dt, "Part Number"));

			// This splits Part Number at '-' with no quantity column. The first three rows read
			// "100-1", "100" and "1", and the row holding "100" carries Qty 1 from its source row.
			pView.ExpandItems("Part Number", "-", "", false, true);
			Assert.Equal(new object[] { "100-1", "100", "1" }, new[] { dt.Rows[0][0], dt.Rows[1][0], dt.Rows[2][0] });
			Assert.Equal("1", dt.Rows[1]["Qty"]);
		}

		[Fact]
		public void CreateParentColumnFillsParentsFromLevels()
		{
			DataTable dt = LoadSheet(new[] { "Level", "Part Number" },
				new[] { "1", "A" }, new[] { ".2", "B" }, new[] { "..3", "C" }, new[] { ".2", "D" }, new[] { "1", "E" }, new[] { "", "note" });

			// A row's parent is the Part Number of the nearest earlier row one level up, and
			// level-1 rows get "TOP". So C goes under B, D goes back under A and E is at the top.
			// The row with an empty level gets DBNull.
			pView.CreateParentColumn("Level", "Part Number", "Parent", "TOP");

			Assert.Equal(new object[] { "TOP", "A", "B", "A", "TOP", DBNull.Value }, Column(dt, "Parent"));
		}

		[Fact]
		public void ScriptListEditsAreKeptInTheIndexFile()
		{
			string strDir = Path.Combine(Path.GetTempPath(), "refdes-scripts-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strDir);
			string strIndex = Path.Combine(strDir, "scripts.oxf");
			File.WriteAllText(strIndex, "<ValbenoData><ScriptFile name=\"Old\" description=\"gone\" file=\"old.vbs\" /><ScriptFile name=\"Keep\" description=\"d\" file=\"keep.vbs\" /></ValbenoData>");
			// The setting is written before the dialog is made, so the dialog lists this file's
			// two entries.
			OmniBOM.Properties.Settings.Default["ScriptsIndexFile"] = strIndex;
			OmniBOMFrame pFrame = new OmniBOMFrame();

			OmniBOM.Scripting.ScriptingDlg pDlg = new OmniBOM.Scripting.ScriptingDlg(pFrame);
			pDlg.Show();
			ListView lvList = (ListView)Field(pDlg, "lvScriptList");
			Assert.Equal(2, lvList.Items.Count);

			// Add: the properties dialog takes a description; edit: it renames the entry.
			AnswerDialog("ScriptFileProperties", c => c.Name == "tbxDesc", "added", "bntOK");
			// AnswerDialog is armed before this call because opening a modal dialog blocks until
			// that dialog closes. Index -1 is the add case.
			pDlg.ShowEditScript(-1, "New", "", "/tmp/new.vbs");
			lvList.Items[1].Selected = true;
			AnswerDialog("ScriptFileProperties", c => c.Name == "tbxName", "Kept", "bntOK");
			((Button)Field(pDlg, "btnEdit")).PerformClick();
			// Clearing the selection first leaves only "Old" selected when Remove is clicked.
			lvList.SelectedItems.Clear();
			lvList.Items[0].Selected = true;
			((Button)Field(pDlg, "btnRemove")).PerformClick();

			string strNewIndex = Path.Combine(strDir, "saved.oxf");
			// Mono's save dialog: its file name box is the combo box that starts empty.
			AnswerDialog("DialogForm", c => c is ComboBox && c.Text == "", strNewIndex, "Save");
			((Button)Field(pDlg, "btnSave")).PerformClick();
			pDlg.Close();

			// Saving to a new file also moves the setting to that file, so the reopened dialog
			// reads it.
			Assert.Equal(strNewIndex, OmniBOM.Properties.Settings.Default["ScriptsIndexFile"]);
			OmniBOM.Scripting.ScriptingDlg pReopened = new OmniBOM.Scripting.ScriptingDlg(pFrame);
			pReopened.Show();
			lvList = (ListView)Field(pReopened, "lvScriptList");
			// "Old" is removed, "Keep" is renamed "Kept" and "New" is added, which leaves two
			// entries in that order.
			Assert.Equal(2, lvList.Items.Count);
			Assert.Equal(new[] { "Kept", "d", "keep.vbs" }, new[] { lvList.Items[0].Text, lvList.Items[0].SubItems[1].Text, lvList.Items[0].SubItems[2].Text });
			Assert.Equal(new[] { "New", "added", "/tmp/new.vbs" }, new[] { lvList.Items[1].Text, lvList.Items[1].SubItems[1].Text, lvList.Items[1].SubItems[2].Text });
			pReopened.Close();
			Directory.Delete(strDir, true);
		}

		[Theory]
		[InlineData(null)]
		[InlineData("not an index")]
		public void ScriptListIsEmptyWhenTheIndexFileIsMissingOrUnreadable(string strContent)
		{
			string strIndex = Path.Combine(Path.GetTempPath(), "scripts-" + Guid.NewGuid().ToString("N") + ".oxf");
			// With null content no file is written, which gives the missing-file case.
			if (strContent != null)
				File.WriteAllText(strIndex, strContent);
			OmniBOM.Properties.Settings.Default["ScriptsIndexFile"] = strIndex;

			OmniBOM.Scripting.ScriptingDlg pDlg = new OmniBOM.Scripting.ScriptingDlg(new OmniBOMFrame());
			Exception pError = null;
			System.Threading.ThreadExceptionEventHandler pHandler = (o, e) => pError = e.Exception;
			Application.ThreadException += pHandler;
			pDlg.Show();
			Application.ThreadException -= pHandler;
			// The setting is reset and the file deleted before the assertions, so a failed
			// assertion leaves no setting pointing at a file that is gone.
			OmniBOM.Properties.Settings.Default.Reset();
			File.Delete(strIndex);

			// Mono hands an exception of the Load handler to Application.ThreadException.
			Assert.Null(pError);
			Assert.Empty(((ListView)Field(pDlg, "lvScriptList")).Items);
			pDlg.Close();
		}

		private static object Field(object pObject, string strName)
		{
			// GetField returns null for an unknown name, so a renamed control ends here with a
			// NullReferenceException.
			return pObject.GetType().GetField(strName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(pObject);
		}

		/// <summary>
		/// Answers the next modal dialog of type strForm once it is open: writes strText into its
		/// first control that pBox accepts, then clicks its button named or labelled strButton.
		/// </summary>
		private static void AnswerDialog(string strForm, Predicate<Control> pBox, string strText, string strButton)
		{
			// This is a Windows Forms timer, so it ticks on the UI thread, also inside a modal
			// dialog's message loop. Until a match opens it keeps checking every 100 ms.
			Timer pTimer = new Timer();
			pTimer.Interval = 100;
			pTimer.Tick += delegate
			{
				foreach (Form pForm in Application.OpenForms)
				{
					if (!pForm.Modal || pForm.GetType().Name != strForm)
						continue;
					// Stopping before acting keeps a later tick from answering this dialog or the
					// next one.
					pTimer.Stop();
					// Only the form's direct controls are searched, and only the first control the
					// predicate accepts gets the text.
					foreach (Control pControl in pForm.Controls)
					{
						if (pBox(pControl))
						{
							pControl.Text = strText;
							break;
						}
					}
					foreach (Control pControl in pForm.Controls)
					{
						// Every direct button whose name or caption matches is clicked.
						if (pControl is Button && (pControl.Name == strButton || pControl.Text == strButton))
							((Button)pControl).PerformClick();
					}
					return;
				}
			};
			pTimer.Start();
		}

		private static object[] Column(DataTable dt, string strColumn)
		{
			// Values are kept in row order and DBNull stays as is, so the arrays compare directly
			// with DBNull.Value.
			object[] aValues = new object[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
				aValues[i] = dt.Rows[i][strColumn];
			return aValues;
		}
	}
}
