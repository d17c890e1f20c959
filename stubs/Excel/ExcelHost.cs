//*****************************************************************************
// STAND-IN for the Excel host program (ProgID "Excel.Application").
// Not the real program: it answers the members CADKit's BOM export invokes by
// name (Visible, Workbooks.Add, Worksheets.Item, Cells, Value, SaveAs), keeps
// the cells in memory and writes a real .xlsx workbook on SaveAs through the
// MiniExcel package.
//*****************************************************************************
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ExcelHost
{
	/// <summary>
	/// The application object that CADKit creates by its ProgID.
	/// </summary>
	[ProgId("Excel.Application")]
	public class Application
	{
		private Workbooks pWorkbooks = new Workbooks();

		public bool Visible { get; set; }

		public Workbooks Workbooks
		{
			get { return pWorkbooks; }
		}
	}

	public class Workbooks
	{
		public Workbook Add()
		{
			return new Workbook();
		}
	}

	public class Workbook
	{
		private Worksheets pWorksheets = new Worksheets();

		public Worksheets Worksheets
		{
			get { return pWorksheets; }
		}

		/// <summary>
		/// Writes the first sheet's cells as a workbook, row 1 first; empty cells stay empty.
		/// </summary>
		public void SaveAs(string Filename)
		{
			Worksheet pSheet = pWorksheets[1];
			List<Dictionary<string, object>> alRows = new List<Dictionary<string, object>>();
			for (int nRow = 1; nRow <= pSheet.nLastRow; nRow++)
			{
				Dictionary<string, object> pRow = new Dictionary<string, object>();
				for (int nColumn = 1; nColumn <= pSheet.nLastColumn; nColumn++)
				{
					Range pCell;
					pSheet.dCells.TryGetValue(nRow + "," + nColumn, out pCell);
					pRow[GetColumnName(nColumn)] = pCell == null ? null : pCell.Value;
				}
				alRows.Add(pRow);
			}
			MiniExcelLibs.MiniExcel.SaveAs(Filename, alRows, false, "Sheet1", MiniExcelLibs.ExcelType.XLSX, null, true);
		}

		/// <summary>
		/// Column letters: 1 = A, 27 = AA.
		/// </summary>
		private static string GetColumnName(int nColumn)
		{
			string strName = "";
			for (; nColumn > 0; nColumn = (nColumn - 1) / 26)
			{
				strName = (char)('A' + (nColumn - 1) % 26) + strName;
			}
			return strName;
		}
	}

	public class Worksheets
	{
		private List<Worksheet> alSheets = new List<Worksheet> { new Worksheet() };

		/// <summary>
		/// Worksheets are numbered from 1.
		/// </summary>
		public Worksheet this[int Index]
		{
			get { return alSheets[Index - 1]; }
		}
	}

	public class Worksheet
	{
		public Dictionary<string, Range> dCells = new Dictionary<string, Range>();
		public int nLastRow = 0;
		public int nLastColumn = 0;

		/// <summary>
		/// The cell at (row, column), both numbered from 1.
		/// </summary>
		[IndexerName("Cells")]
		public Range this[int RowIndex, int ColumnIndex]
		{
			get
			{
				Range pCell;
				if (!dCells.TryGetValue(RowIndex + "," + ColumnIndex, out pCell))
				{
					pCell = new Range();
					dCells[RowIndex + "," + ColumnIndex] = pCell;
					nLastRow = Math.Max(nLastRow, RowIndex);
					nLastColumn = Math.Max(nLastColumn, ColumnIndex);
				}
				return pCell;
			}
		}
	}

	public class Range
	{
		public object Value { get; set; }
	}
}
