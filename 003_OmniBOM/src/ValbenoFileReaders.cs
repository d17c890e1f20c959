/*
 * Loads import files into DataTables: Excel workbooks, delimited text, columnar name/value text
 * and Access databases. Each reader keeps the path and any format options from its constructor and
 * opens the file again on every call. The Excel, delimited and Access readers all name columns the
 * same way: a blank or repeated name becomes "Column n", where n is the 1-based position. The
 * Excel and Access readers keep the cell types, while the two text readers build string columns
 * only.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Text;
using ExcelDataReader;

namespace OmniBOM
{
    /// <summary>
    /// Reads the sheets of an Excel workbook (.xls and .xlsx), the first row of a sheet giving
    /// the column names.
    /// </summary>
    public class ValbenoExcelFileReader
    {
        private string strExcelFile;
        /// <summary>
        /// When true, every column is string typed and each value is stored as its ToString text.
        /// </summary>
        public bool bConvertTableColumnsToString = false;

        public ValbenoExcelFileReader(string strFileName)
        {
            strExcelFile = strFileName;
        }

        //----------------------------
        public void GetSheets(ref ArrayList alSheetNames)
        {
            alSheetNames.Clear();
            // FileShare.ReadWrite lets the workbook be read even while another program has it open
            // for writing.
            using (FileStream fs = File.Open(strExcelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                // The reader starts on the first sheet, so its name is added before NextResult
                // moves on.
                do
                {
                    alSheetNames.Add(reader.Name);
                } while (reader.NextResult());
            }
        }

        //----------------------------
        public DataTable GetSheetData(string strSheetName)
        {
            DataTable dt = new DataTable(strSheetName);
            // Rows are buffered because column types can only be chosen after every row has been
            // seen.
            List<object[]> alRows = new List<object[]>();
            using (FileStream fs = File.Open(strExcelFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(fs))
            {
                // Sheets are matched by name ignoring case; an unknown name gives an empty table.
                while (reader.Name.ToLower() != strSheetName.ToLower())
                {
                    if (!reader.NextResult())
                        return dt;
                }
                while (reader.Read())
                {
                    object[] oValues = new object[reader.FieldCount];
                    for (int i = 0; i < oValues.Length; i++)
                        oValues[i] = reader.GetValue(i);
                    alRows.Add(oValues);
                }
            }
            if (alRows.Count < 1)
                return dt;

            // The column count comes from the header row.
            int nColumns = alRows[0].Length;
            for (int i = 0; i < nColumns; i++)
            {
                // A column whose cells all hold one type keeps it, unless strings are asked for.
                Type tColumn = null;
                // Row 0 is the header, so typing starts at row 1. For example, numeric cells plus
                // a null keep the numeric type, a number plus text becomes string, and an all-null
                // column becomes string.
                for (int nRow = 1; nRow < alRows.Count; nRow++)
                {
                    object oValue = alRows[nRow][i];
                    if (oValue == null)
                        continue;
                    if (tColumn == null)
                        tColumn = oValue.GetType();
                    else if (tColumn != oValue.GetType())
                        tColumn = typeof(string);
                }
                if (tColumn == null || bConvertTableColumnsToString)
                    tColumn = typeof(string);

                string strName = alRows[0][i] == null ? "" : alRows[0][i].ToString().Trim();
                // For example, headers "Qty", "" and "Qty" become Qty, Column 2 and Column 3.
                if (strName.Length < 1 || dt.Columns.Contains(strName))
                    strName = "Column " + (i + 1).ToString();
                dt.Columns.Add(strName, tColumn);
            }

            for (int nRow = 1; nRow < alRows.Count; nRow++)
            {
                DataRow oRow = dt.NewRow();
                for (int i = 0; i < nColumns; i++)
                {
                    object oValue = alRows[nRow][i];
                    // Null cells stay DBNull; in a string column the number 5 is stored as "5".
                    if (oValue != null)
                        oRow[i] = dt.Columns[i].DataType == typeof(string) ? oValue.ToString() : oValue;
                }
                dt.Rows.Add(oRow);
            }
            return dt;
        }
    }

    /// <summary>
    /// Reads a delimited text file into a table of string columns, one row for each line.
    /// </summary>
    public class ValbenoDelimFileReader
    {
        private string strDelimFile;
        private string strDelimiter;
        /// <summary>
        /// Compared against each character; '\0' disables qualifying.
        /// </summary>
        private char chQualifier;

        /// <summary>
        /// The delimiter may be "{Tab}" or "{Space}" as the import wizard lists them; a qualifier
        /// of '\0' means fields are not qualified.
        /// </summary>
        public ValbenoDelimFileReader(string strFileName, string strDelimiterText, char chTextQualifier)
        {
            strDelimFile = strFileName;
            strDelimiter = GetDelimiterCharacters(strDelimiterText);
            chQualifier = chTextQualifier;
        }

        //----------------------------
        public static string GetDelimiterCharacters(string strDelimiterText)
        {
            if (strDelimiterText.ToLower() == "{tab}")
                return "\t";
            if (strDelimiterText.ToLower() == "{space}")
                return " ";
            return strDelimiterText;
        }

        //----------------------------
        public DataTable GetFileDataSource(bool bFirstRowHasNames)
        {
            string strText = File.ReadAllText(strDelimFile);
            List<List<string>> alRows = new List<List<string>>();
            List<string> alFields = new List<string>();
            StringBuilder sbField = new StringBuilder();
            bool bQualified = false;
            int nColumns = 0;

            int i = 0;
            // Single-pass state machine. bQualified marks that a qualified field is open, and
            // sbField collects the current field.
            while (i < strText.Length)
            {
                char ch = strText[i];
                // Inside a qualified field, delimiters and line breaks are ordinary text.
                if (bQualified)
                {
                    // Inside a qualified field a doubled qualifier stands for one.
                    if (ch == chQualifier && i + 1 < strText.Length && strText[i + 1] == chQualifier)
                    {
                        sbField.Append(ch);
                        i++;
                    }
                    else if (ch == chQualifier)
                        bQualified = false;
                    else
                        sbField.Append(ch);
                    i++;
                }
                else if (ch == chQualifier && chQualifier != '\0' && sbField.Length == 0)
                {
                    bQualified = true;
                    i++;
                }
                else if (strDelimiter.Length > 0 && string.CompareOrdinal(strText, i, strDelimiter, 0, strDelimiter.Length) == 0)
                {
                    alFields.Add(sbField.ToString());
                    sbField.Length = 0;
                    i += strDelimiter.Length;
                }
                else if (ch == '\r' || ch == '\n')
                {
                    alFields.Add(sbField.ToString());
                    sbField.Length = 0;
                    alRows.Add(alFields);
                    nColumns = Math.Max(nColumns, alFields.Count);
                    alFields = new List<string>();
                    i += (ch == '\r' && i + 1 < strText.Length && strText[i + 1] == '\n') ? 2 : 1;
                }
                else
                {
                    sbField.Append(ch);
                    i++;
                }
            }
            // Keeps a last line that has no trailing line break; a file ending in a break adds
            // nothing more here.
            if (sbField.Length > 0 || alFields.Count > 0)
            {
                alFields.Add(sbField.ToString());
                alRows.Add(alFields);
                nColumns = Math.Max(nColumns, alFields.Count);
            }

            DataTable dt = new DataTable();
            // The column count is the widest row's field count.
            for (int nCol = 0; nCol < nColumns; nCol++)
            {
                string strName = "";
                // Names come from the first row; a column that row lacks falls back to "Column n".
                if (bFirstRowHasNames && alRows.Count > 0 && nCol < alRows[0].Count)
                    strName = alRows[0][nCol].Trim();
                if (strName.Length < 1 || dt.Columns.Contains(strName))
                    strName = "Column " + (nCol + 1).ToString();
                dt.Columns.Add(strName, typeof(string));
            }

            for (int nRow = bFirstRowHasNames ? 1 : 0; nRow < alRows.Count; nRow++)
            {
                DataRow oRow = dt.NewRow();
                for (int nCol = 0; nCol < nColumns; nCol++)
                    oRow[nCol] = nCol < alRows[nRow].Count ? alRows[nRow][nCol] : "";
                dt.Rows.Add(oRow);
            }
            return dt;
        }
    }

    /// <summary>
    /// Reads a columnar text file: each line holds a name, the delimiter and a value, and a blank
    /// line (or any line without the delimiter) ends one row. The names become the columns.
    /// </summary>
    public class ValbenoColumnarFileReader
    {
        private string strColumnarFile;
        private string strDelimiter;

        public ValbenoColumnarFileReader(string strFileName, string strDelimiterText)
        {
            strColumnarFile = strFileName;
            strDelimiter = ValbenoDelimFileReader.GetDelimiterCharacters(strDelimiterText);
        }

        //----------------------------
        public DataTable GetFileDataSource()
        {
            DataTable dt = new DataTable();
            DataRow oRow = null;
            foreach (string strLine in File.ReadAllLines(strColumnarFile))
            {
                // The first delimiter splits name from value, so a value may itself contain the
                // delimiter.
                int nPos = strDelimiter.Length > 0 ? strLine.IndexOf(strDelimiter) : -1;
                // Both a line without the delimiter and one that starts with it end the current
                // row.
                if (nPos < 1)
                {
                    oRow = null;
                    continue;
                }
                string strName = strLine.Substring(0, nPos).Trim();
                // A name first seen in a later row adds a column that earlier rows hold as DBNull.
                if (!dt.Columns.Contains(strName))
                    dt.Columns.Add(strName, typeof(string));
                // A name given twice in one block starts the next row.
                if (oRow == null || !oRow.IsNull(strName))
                {
                    oRow = dt.NewRow();
                    dt.Rows.Add(oRow);
                }
                oRow[strName] = strLine.Substring(nPos + strDelimiter.Length).Trim();
            }
            return dt;
        }
    }

    /// <summary>
    /// Reads the tables of an Access database (.mdb/.accdb) through ODBC, with the MDBTools
    /// driver that Debian's odbc-mdbtools package registers.
    /// </summary>
    public class ValbenoAccessFileReader
    {
        private string strAccessFile;
        /// <summary>
        /// Added to the connection string as PWD only when it is not empty.
        /// </summary>
        public string strDBPwd = "";

        public ValbenoAccessFileReader(string strFileName)
        {
            strAccessFile = strFileName;
        }

        //----------------------------
        private OdbcConnection OpenConnection()
        {
            OdbcConnectionStringBuilder csb = new OdbcConnectionStringBuilder();
            csb.Driver = "MDBTools";
            // A relative path is resolved against the current directory before it is handed to the
            // driver.
            csb["DBQ"] = Path.GetFullPath(strAccessFile);
            if (strDBPwd.Length > 0)
                csb["PWD"] = strDBPwd;
            OdbcConnection oConn = new OdbcConnection(csb.ConnectionString);
            // Returned open; each caller disposes it with using.
            oConn.Open();
            return oConn;
        }

        //----------------------------
        public void GetTables(ref ArrayList alTableNames)
        {
            alTableNames.Clear();
            // Any failure is swallowed, leaving the list empty or holding the names read so far.
            try
            {
                using (OdbcConnection oConn = OpenConnection())
                {
                    // User tables are the catalog's type 1 objects without system flags.
                    OdbcCommand oCmd = new OdbcCommand("SELECT Name FROM MSysObjects WHERE Type = 1 AND Flags = 0", oConn);
                    using (OdbcDataReader reader = oCmd.ExecuteReader())
                    {
                        while (reader.Read())
                            alTableNames.Add(reader.GetValue(0).ToString());
                    }
                }
            }
            catch
            {
            }
        }

        //----------------------------
        public DataTable GetTableData(string strTableName)
        {
            DataTable dt = new DataTable(strTableName);
            ArrayList alColumnNames = new ArrayList();
            using (OdbcConnection oConn = OpenConnection())
            {
                // The driver's column names reach Mono's ODBC layer blank, so they are read as
                // data from the driver's DESCRIBE TABLE, in column order.
                OdbcCommand oCmd = new OdbcCommand("DESCRIBE TABLE [" + strTableName + "]", oConn);
                using (OdbcDataReader reader = oCmd.ExecuteReader())
                {
                    // The first field of each DESCRIBE row is taken as a column name.
                    while (reader.Read())
                        alColumnNames.Add(reader.GetValue(0).ToString());
                }

                oCmd = new OdbcCommand("SELECT * FROM [" + strTableName + "]", oConn);
                using (OdbcDataReader reader = oCmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns beyond the names DESCRIBE gave, or with blank or repeated names,
                        // become "Column n".
                        string strName = i < alColumnNames.Count ? (string)alColumnNames[i] : "";
                        if (strName.Length < 1 || dt.Columns.Contains(strName))
                            strName = "Column " + (i + 1).ToString();
                        // Column types follow the driver's field types rather than being converted
                        // to string.
                        dt.Columns.Add(strName, reader.GetFieldType(i));
                    }
                    while (reader.Read())
                    {
                        object[] oValues = new object[reader.FieldCount];
                        for (int i = 0; i < oValues.Length; i++)
                            oValues[i] = reader.GetValue(i);
                        // Values are added by position, in the same order as the columns created
                        // above.
                        dt.Rows.Add(oValues);
                    }
                }
            }
            return dt;
        }
    }
}
