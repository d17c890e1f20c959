/*
 * Reads the compare settings that an OmniBOM compare file stores before its BOM data. Each getter
 * opens its own XmlTextReader on the file and reads from the top. ReadCompareElement walks
 * elements until it reaches BOMData or the end of the file, and the getters pick values from the
 * attributes of the elements they know. The two getters can therefore be called in either order,
 * and the Source and Compare sheets are left to the base reader.
 */
using System;
using System.Collections;
using System.Xml;

namespace OmniBOM
{
    // Reads an OmniBOM compare file (.obcx) as BOMCompare.SaveToOmniBOMCompare writes it: the
    // compare settings under CompareData, and the Source and Compare sheets under BOMData, which
    // the base reader loads.
    public class ValbenoCompareXMLFileReader : ValbenoXMLFileReader
    {

        /// <summary>
        /// The base reader also gets the path; this copy serves the compare readers opened here.
        /// </summary>
        private string strOBCXFile;

        public ValbenoCompareXMLFileReader(string strFileName) : base(strFileName)
        {
            strOBCXFile = strFileName;
        }

        // type "Valbeno BOM" gives 1, any other type 0 (file); src is the file or part number, cfg
        // the sheet or revision
        public void GetCompareData(ref int nSourceType, ref string strSourceItem, ref string strSourceSheet, ref int nCompareType, ref string strCompareItem, ref string strCompareSheet)
        {
            // Starts null so that the finally block closes only a reader that was actually opened.
            XmlTextReader reader = null;
            // Errors opening or reading the file are swallowed, so each ref value keeps what was
            // read before the failure, or else what the caller passed in.
            try
            {
                reader = OpenCompareData();
                while (ReadCompareElement(ref reader))
                {
                    string strNodeName = reader.Name.ToLower();
                    // If an element appears more than once, its last occurrence sets the values.
                    if (strNodeName == "sourceitem")
                    {
                        // The type compares lower-cased: "Valbeno BOM" or "valbeno bom" gives 1,
                        // while "File" or a missing attribute ("") gives 0.
                        nSourceType = GetXMLNodeAttribute(ref reader, "type", "").ToLower() == "valbeno bom" ? 1 : 0;
                        strSourceItem = GetXMLNodeAttribute(ref reader, "src", "");
                        strSourceSheet = GetXMLNodeAttribute(ref reader, "cfg", "");
                    }
                    if (strNodeName == "compareitem")
                    {
                        nCompareType = GetXMLNodeAttribute(ref reader, "type", "").ToLower() == "valbeno bom" ? 1 : 0;
                        strCompareItem = GetXMLNodeAttribute(ref reader, "src", "");
                        strCompareSheet = GetXMLNodeAttribute(ref reader, "cfg", "");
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

        // the field lists are parallel; a "seq" compare type leaves the match field empty
        public void GetCompareFields(ref ArrayList alSourceFields, ref ArrayList alCompareFields, ref ArrayList alViewOnly, ref string strMatchField, ref string strRefdesField)
        {
            // Outputs are reset first, so an element missing from the file leaves its value empty
            // rather than stale.
            alSourceFields.Clear();
            alCompareFields.Clear();
            alViewOnly.Clear();
            strMatchField = "";
            strRefdesField = "";

            XmlTextReader reader = OpenCompareData();
            // Unlike GetCompareData, exceptions here reach the caller; the finally block still
            // closes the reader.
            try
            {
                while (ReadCompareElement(ref reader))
                {
                    string strNodeName = reader.Name.ToLower();
                    if (strNodeName == "comparefield")
                    {
                        // All three lists get one entry per CompareField element, so index i
                        // describes the same field pair in each.
                        alSourceFields.Add(GetXMLNodeAttribute(ref reader, "src", ""));
                        alCompareFields.Add(GetXMLNodeAttribute(ref reader, "cmp", ""));
                        // A missing view attribute is stored as "0".
                        alViewOnly.Add(GetXMLNodeAttribute(ref reader, "view", "0"));
                    }
                    if (strNodeName == "comparetype" && GetXMLNodeAttribute(ref reader, "type", "").ToLower() == "match")
                        strMatchField = GetXMLNodeAttribute(ref reader, "src", "");
                    if (strNodeName == "refdesfield")
                        strRefdesField = GetXMLNodeAttribute(ref reader, "src", "");
                }
            }
            finally
            {
                reader.Close();
            }
        }

        private XmlTextReader OpenCompareData()
        {
            XmlTextReader reader = new XmlTextReader(strOBCXFile);
            // With no resolver, external resources such as DTDs referenced by the file are not
            // fetched.
            reader.XmlResolver = null;
            // Whitespace nodes are skipped, so Read lands on markup nodes.
            reader.WhitespaceHandling = WhitespaceHandling.None;
            return reader;
        }

        // moves to the next element; the compare data ends where the BOM data begins
        private bool ReadCompareElement(ref XmlTextReader reader)
        {
            // End tags and text are skipped. The name check is case-insensitive, so BOMData and
            // bomdata both stop the walk before any sheet data.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                    return reader.Name.ToLower() != "bomdata";
            }
            // End of file without a BOMData element.
            return false;
        }
    }
}
