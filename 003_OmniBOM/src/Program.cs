using System;
using System.Windows.Forms;
using OmniBOM;
using System.Data;
using DialogResult = System.Windows.Forms.DialogResult;
using System.Collections;
using System.Xml;
using System.Runtime.Serialization.Json;

namespace OmniBOM
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Under Mono, SOAP calls made on the UI thread hang once its synchronization context
            // is installed; nothing here posts to that context.
            WindowsFormsSynchronizationContext.AutoInstall = false;

            // Each command-line argument is queued on the main window before Application.Run
            // starts its message loop, so the list is filled before the window loads.
            OmniBOMFrame ompgui = new OmniBOMFrame();
            foreach (string s in args)
                ompgui.alCmdLineArgs.Add(s);
            Application.Run(ompgui);
        }
    }

    public class ValbenoXMLFileReader
    {

        private string strOXFFile;

        public ValbenoXMLFileReader(string strFileName)
        {
            strOXFFile = strFileName;
        }

        // use XmlReader, its faster than XElement or XmlDocument (less overhead)
        public void GetBOMSheets(ref ArrayList alSheetNames)
        {
            alSheetNames.Clear();
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(strOXFFile);
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                reader.MoveToContent();

                bool bDataElementFound = false;
                if (reader.NodeType == XmlNodeType.Element)
                    if (reader.Name.ToLower() == "bomdata")
                        bDataElementFound = true;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        string strNodeName = reader.Name.ToLower();
                        if (strNodeName == "bomdata")
                            bDataElementFound = true;

                        // Any element whose lower-cased name contains "sheet" counts as a sheet,
                        // once a bomdata element has been seen. The order of this list must match
                        // the sheet counting in GetBOMSheetData so that an index picked from it
                        // loads the same sheet.
                        if (bDataElementFound && strNodeName.Contains("sheet"))
                        {
                            // get sheet name by attribute
                            string strName = GetXMLNodeAttribute(ref reader, "name", "");
                            // if NWK version of OXF, get name by subelement
                            if (strName.Length < 1)
                            {
                                // Only the very next node is checked for text, so the name must be
                                // the first text right after the sheet's begin tag. An empty
                                // <Sheet /> has no such node, and the next sheet must not be read.
                                if (!reader.IsEmptyElement)
                                    reader.Read(); // read name element begin tag
                                if (reader.NodeType == XmlNodeType.Text)
                                    strName = reader.Value;
                            }

                            strName = strName.Replace("\r", "").Replace("\n", " ").Trim();
                            if (strName.Length < 1)
                                strName = "Sheet" + (alSheetNames.Count + 1).ToString();
                            alSheetNames.Add(strName);
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }
        }

        // xml file format may change and require recoding of these functions
        public DataTable GetBOMSheetData(int nSheetIndex)
        {
            DataTable dt = new DataTable();

            XmlTextReader reader = new XmlTextReader(strOXFFile);
            try
            {
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                reader.MoveToContent();

                // list of all tables
                ArrayList alSheetTables = new ArrayList();
                // list of columns
                ArrayList alSheetColumns = new ArrayList();

                // Starts at -1 so the first sheet element found becomes index 0.
                int nSheetCount = -1;
                bool bDataElementFound = false;
                bool bLoadSheetData = false;
                if (reader.NodeType == XmlNodeType.Element)
                    if (reader.Name.ToLower() == "bomdata")
                        bDataElementFound = true;

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        string strNodeName = reader.Name.ToLower();
                        if (strNodeName == "bomdata")
                            bDataElementFound = true;

                        // if the element name contains sheet, we know we are in a new sheet
                        if (bDataElementFound && strNodeName.Contains("sheet"))
                        {
                            nSheetCount++;
                            if (nSheetCount == nSheetIndex)
                            {
                                // Clearing here means that if more than one sheet element reaches the
                                // requested index, the table is reset each time.
                                dt.Rows.Clear();
                                dt.Columns.Clear();
                                bLoadSheetData = true;
                            }
                            else
                                bLoadSheetData = false;
                        }
                        else
                        {
                            // load column
                            if (bDataElementFound)
                                if (bLoadSheetData && strNodeName.Contains("column"))
                                {
                                    string strName = "";
                                    if (!reader.IsEmptyElement)
                                        reader.Read(); // read the cell element we are in
                                    if (reader.NodeType == XmlNodeType.Text)
                                        strName = reader.Value;
                                    // An empty column header adds a column with an empty name. The
                                    // DataTable then gives it a default name.
                                    dt.Columns.Add(strName);
                                }

                            // go through the row data if necessary
                            if (bDataElementFound)
                                if (bLoadSheetData && strNodeName.Contains("row"))
                                {
                                    // The new row's index is taken before Add, so it points at the row
                                    // being filled.
                                    int nRowIndex = dt.Rows.Count;
                                    dt.Rows.Add(dt.NewRow());
                                    LoadBOMRowData(ref reader, dt.Columns.Count, ref dt, nRowIndex, strNodeName);
                                }
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
            }

            return dt;
        }

        // use while loop so as to not re-parse the same data as in recursive method
        public void LoadBOMRowData(ref XmlTextReader reader, int nNumCols, ref DataTable dt, int nRowIndex, string strElementName)
        {
            // An empty <Row /> has no cells and no end tag to read up to.
            bool bContinue = !reader.IsEmptyElement;
            int nCellIndex = 0;
            while (bContinue)
            {
                // Read past the row's begin tag one node at a time. The loop ends at the matching
                // end tag (compared ignoring case) or at end of file, so a row that is never
                // closed cannot loop forever.
                reader.Read();
                // stop at end of row element
                if ((reader.NodeType == XmlNodeType.EndElement && reader.Name.ToLower() == strElementName.ToLower()) || reader.EOF)
                    bContinue = false;
                else
                    if (reader.NodeType == XmlNodeType.Element && reader.Name.ToLower().Contains("cell"))
                    {
                        // Step onto the cell's text node. An empty cell yields its end tag
                        // instead, and an empty <Cell /> is not read past; the value is left as
                        // it was.
                        if (!reader.IsEmptyElement)
                            reader.Read(); // read the cell element we are in
                        if (reader.NodeType == XmlNodeType.Text && nNumCols > 0)
                            dt.Rows[nRowIndex][nCellIndex] = reader.Value;
                        // The cell index stops at the last column, so a row with more cells than
                        // columns overwrites the last column instead of going out of range. With 3
                        // columns and 5 cells, cells 3, 4 and 5 all land in column index 2. A
                        // sheet without columns keeps no cell text.
                        if (nCellIndex < (nNumCols - 1))
                            nCellIndex++;
                    }
            }
        }

        public string GetXMLNodeAttribute(ref XmlTextReader reader, string strAttributeName, string strDefaultValue)
        {
            string strValue = reader.GetAttribute(strAttributeName);
            if (strValue == null)
                strValue = strDefaultValue;
            return strValue;
        }

        // search list for string, if found return index else return -1
        public int FindInStringArrayList(string strValue, ref ArrayList alData)
        {
            int nIndex = -1;

            // Both sides are lower-cased, so matching ignores case. Every item in the list must be
            // a non-null string, or the cast or ToLower throws.
            strValue = strValue.ToLower();

            for (int i = 0; i < alData.Count; i++)
            {
                string strCurrent = (string)alData[i];
                if (strValue == strCurrent.ToLower())
                {
                    nIndex = i;
                    // Setting i to Count ends the loop, so the first match wins when there are
                    // duplicates.
                    i = alData.Count;
                }
            }

            return nIndex;
        }
    }
}
