/*
 * Reads application data back from XML into a DataSet and offers small file and dialog helpers.
 * ReadXMLFile loads the document and finds the root element by up to three tag names. It copies
 * the header children into ExtendedProperties and sends each table element to one of two builders.
 * MergeXmlTable fills a copy of a schema table that GetCachedTable fetches once and keeps in
 * DatabaseProperties.GeneralProperties, while AppendXmlTable builds its columns from the element
 * names it meets. The save-dialog and letter-filter helpers stand apart from the XML path.
 */
namespace Dalratra.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Functions
    {
        /// <summary>
        /// Returns null when the file is missing, otherwise the open FileStream behind a
        /// StreamReader; nothing here closes it, so the caller owns the stream and must dispose it.
        /// </summary>
        public static Stream FileToStream(string FlName)
        {
            if (!File.Exists(FlName))
                return null;
            StreamReader source = new StreamReader(FlName);
            return source.BaseStream;
        }

        public static string ReadTextFile(string FlName)
        {
            // A missing file yields an empty string rather than an exception, so callers cannot
            // tell a missing file from an empty one.
            if (!File.Exists(FlName))
            {
                return "";
            }
            StreamReader source = new StreamReader(FlName);
            string str = source.ReadToEnd();
            source.Close();
            return str;
        }

        /// <summary>
        /// Uses AsFile = false, so byte columns are decoded with ConvertStringToBytes instead of
        /// Base64.
        /// </summary>
        public static DataSet ReadXMLFile(string FileLoc)
        {
            return Functions.ReadXMLFile(FileLoc, false);
        }

        public static DataSet ReadXMLFile(string FileLoc, bool AsFile)
        {
            DataSet ds = null;
            string progamName = ProgramProperties.ProgamName;
            XmlDocument xmldocument = new XmlDocument();
            // With a null resolver, external references in the document such as DTDs or entities
            // are not fetched while loading.
            xmldocument.XmlResolver = null;
            try
            {
                // Any load failure, whether a bad path or malformed XML, shows a message and
                // returns null.
                xmldocument.Load(FileLoc);
            }
            catch
            {
                Functions.MsgBox(Resources2.ResourceLookup.GetString2(1627484));
                return ds;
            }
            // The root is searched under the program name first, then under two looked-up fallback
            // names, and only the first match is used; if none is found the method returns null.
            XmlNodeList elementsByTagName = xmldocument.GetElementsByTagName(ProgramProperties.ProgamName);
            if (elementsByTagName.Count == 0)
            {
                elementsByTagName = xmldocument.GetElementsByTagName(Resources2.ResourceLookup.GetString2(7566));
                if (elementsByTagName.Count == 0)
                {
                    elementsByTagName = xmldocument.GetElementsByTagName(Resources2.ResourceLookup.GetString2(7546));
                    if (elementsByTagName.Count == 0)
                    {
                        Functions.MsgBox(Resources2.ResourceLookup.GetString2(1627522));
                        return ds;
                    }
                    progamName = Resources2.ResourceLookup.GetString2(7546);
                }
                else
                    progamName = Resources2.ResourceLookup.GetString2(7566);
            }
            ds = new DataSet();
            // The first child of the root is treated as a header when its lower-cased name
            // matches; each header child becomes an ExtendedProperties entry, keyed by element
            // name, with its inner text as the value.
            if (elementsByTagName[0].ChildNodes[0].Name.ToLower() == Resources2.ResourceLookup.GetString2(1228106))
            {
                foreach (XmlNode xmlNode in elementsByTagName[0].ChildNodes[0].ChildNodes)
                {
                    ds.ExtendedProperties[xmlNode.Name] = xmlNode.InnerText;
                }
            }
            // The second child, if its name matches, holds one element per table, and the
            // element's children are the rows.
            if (elementsByTagName[0].ChildNodes.Count > 1 && elementsByTagName[0].ChildNodes[1].Name.ToLower() == Resources2.ResourceLookup.GetString2(760530))
            {
                foreach (XmlNode xmlNode in elementsByTagName[0].ChildNodes[1].ChildNodes)
                {
                    // A positive GetNumber result for a query built around the table name routes
                    // the table to MergeXmlTable, which uses the stored schema; otherwise
                    // AppendXmlTable infers the columns from the XML.
                    if (Functions.GetNumber(Resources2.ResourceLookup.GetString2(1129218) + xmlNode.Name + Resources2.ResourceLookup.GetString2(1378), default(DataAccessingType)) > 0)
                        Functions.MergeXmlTable(ref ds, xmlNode.Name, xmlNode.ChildNodes, AsFile);
                    else
                        Functions.AppendXmlTable(ref ds, xmlNode.Name, xmlNode.ChildNodes, AsFile);
                }
            }
            return ds;
        }

        private static DataTable GetCachedTable(string tableName)
        {
            // The cache key is a looked-up prefix plus the table name; any entry under that key
            // that is not a DataTable is deleted and replaced.
            object obj = DatabaseProperties.GeneralProperties[Resources2.ResourceLookup.GetString2(1627592) + tableName];
            if (!(obj is DataTable))
            {
                DatabaseProperties.GeneralProperties.DeleteProperty(Resources2.ResourceLookup.GetString2(1627592) + tableName);
                // The table comes from GetTable and is stored with OptionType.Table, so later
                // calls for the same name skip this query.
                obj = Functions.GetTable(Resources2.ResourceLookup.GetString2(932434) + tableName, default(DataAccessingType));
                DatabaseProperties.GeneralProperties.Items.Add(new PropertyValue(Resources2.ResourceLookup.GetString2(1627592) + tableName, "", OptionType.Table, obj));
            }
            // Copy duplicates both schema and rows, so callers can add rows without changing the
            // cached table.
            return ((DataTable)obj).Copy();
        }

        private static void AppendXmlTable(ref DataSet ds, string tableName, XmlNodeList rows, bool asFile)
        {
            if (rows.Count <= 0)
                return;
            DataTable dataTable = new DataTable();
            // Setting Namespace and TableName together gives the table the element's name under
            // both properties.
            dataTable.Namespace = dataTable.TableName = tableName;
            int count = rows.Count;
            for (int index = 0; index < count; ++index)
            {
                DataRow dataRow = dataTable.NewRow();
                foreach (XmlNode xmlNode in rows[index].ChildNodes)
                {
                    // Columns are created the first time an element name appears in any row. For
                    // example, rows <a/><b/> then <b/><c/> give columns a, b and c, with c empty
                    // in row one and a empty in row two.
                    if (dataTable.Columns.IndexOf(xmlNode.Name) < 0)
                        dataTable.Columns.Add(xmlNode.Name);
                    // The branch is chosen by the column's .NET type name. Decimal text goes
                    // through EnCoding.Val, and byte text is Base64-decoded only when asFile is
                    // true.
                    string typeName = dataTable.Columns[xmlNode.Name].DataType.ToString();
                    if (typeName == Resources2.ResourceLookup.GetString2(760454))
                        dataRow[xmlNode.Name] = System.Convert.ToDecimal(EnCoding.Val(xmlNode.InnerText));
                    else if (typeName == Resources2.ResourceLookup.GetString2(760438))
                        dataRow[xmlNode.Name] = asFile ? System.Convert.FromBase64String(xmlNode.InnerText) : Functions.ConvertStringToBytes(xmlNode.InnerText);
                    else
                    {
                        // If the value can't be converted to the column type, the exception is
                        // swallowed and the field keeps its default.
                        try
                        {
                            dataRow[xmlNode.Name] = xmlNode.InnerText;
                        }
                        catch
                        {
                        }
                    }
                }
                // Every row element adds a row, even one with no child elements.
                dataTable.Rows.Add(dataRow);
            }
            if (dataTable.Rows.Count <= 0)
                return;
            ds.Tables.Add(dataTable);
        }

        private static void MergeXmlTable(ref DataSet ds, string tableName, XmlNodeList rows, bool asFile)
        {
            if (rows.Count <= 0)
                return;
            // The returned copy already holds the cached rows, so the XML rows are added after
            // them.
            DataTable table = Functions.GetCachedTable(tableName);
            table.Namespace = table.TableName = tableName;
            int count = rows.Count;
            for (int index = 0; index < count; ++index)
            {
                DataRow dataRow = table.NewRow();
                foreach (XmlNode xmlNode in rows[index].ChildNodes)
                {
                    // Elements whose names match no column of the stored schema are skipped, so
                    // the XML cannot add columns here.
                    if (table.Columns.IndexOf(xmlNode.Name) > -1)
                    {
                        string typeName = table.Columns[xmlNode.Name].DataType.ToString();
                        if (typeName == Resources2.ResourceLookup.GetString2(760454))
                            dataRow[xmlNode.Name] = System.Convert.ToDecimal(EnCoding.Val(xmlNode.InnerText));
                        else if (typeName == Resources2.ResourceLookup.GetString2(760438))
                            dataRow[xmlNode.Name] = asFile ? System.Convert.FromBase64String(xmlNode.InnerText) : Functions.ConvertStringToBytes(xmlNode.InnerText);
                        else
                        {
                            try
                            {
                                dataRow[xmlNode.Name] = xmlNode.InnerText;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // Rows are added after all their fields are set, so column constraints are checked
                // on the filled row.
                table.Rows.Add(dataRow);
            }
            if (table.Rows.Count <= 0)
                return;
            ds.Tables.Add(table);
        }

        public static string GetSaveImageLocation()
        {
            // Each pair gives a looked-up format string (Value1) and a description (Value2) for
            // one of six entries in the dialog's file-type list.
            return Functions.GetSaveLocation(new List<TowStringsValue>()
      {
        new TowStringsValue(Resources2.ResourceLookup.GetString2(1139936), Resources2.ResourceLookup.GetString2(1627616)),
        new TowStringsValue(Resources2.ResourceLookup.GetString2(804992), Resources2.ResourceLookup.GetString2(1627626)),
        new TowStringsValue(Resources2.ResourceLookup.GetString2(1627636), Resources2.ResourceLookup.GetString2(1627650)),
        new TowStringsValue(Resources2.ResourceLookup.GetString2(1627662), Resources2.ResourceLookup.GetString2(1627674)),
        new TowStringsValue(Resources2.ResourceLookup.GetString2(1627684), Resources2.ResourceLookup.GetString2(1627698)),
        new TowStringsValue(Resources2.ResourceLookup.GetString2(1139948), Resources2.ResourceLookup.GetString2(1627710))
      });
        }

        public static string GetSaveLocation(List<TowStringsValue> TypesLst)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = ProgramLanguage.Term(Resources2.ResourceLookup.GetString2(115198));
            foreach (TowStringsValue towStringsValue in TypesLst)
            {
                // Pairs with either part flagged by NoText are skipped, and each description is
                // translated through Translator.Term before it is added.
                if (!Functions.NoText(towStringsValue.Value1) && !Functions.NoText(towStringsValue.Value2))
                    DatabaseVoids.AddFormateToDialogs(saveFileDialog, towStringsValue.Value1, Translator.Term(towStringsValue.Value2));
            }
            // A cancelled or closed dialog yields an empty string.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return "";
            string fileName = saveFileDialog.FileName;
            // If the chosen name lacks a looked-up marker text, the same text used as Value1 in
            // the first pair of GetSaveImageLocation is appended.
            if (fileName.IndexOf(Resources2.ResourceLookup.GetString2(8414)) < 0)
                fileName = fileName + Resources2.ResourceLookup.GetString2(1139936);
            return fileName;
        }

        public static string GetLettersOnly(string Tx)
        {
            string result = "";
            string text = Tx;
            int index = 0;
            while (index < text.Length)
            {
                char letter = text[index];
                // Each character is lower-cased on its own and compared by code point, and 97 to
                // 122 are 'a' to 'z'. The original character is appended, so case is kept: "Ab-1c"
                // gives "Abc", while digits, punctuation and accented letters are dropped.
                switch ((int)letter.ToString().ToLower()[0])
                {
                    case 97:
                    case 98:
                    case 99:
                    case 100:
                    case 101:
                    case 102:
                    case 103:
                    case 104:
                    case 105:
                    case 106:
                    case 107:
                    case 108:
                    case 109:
                    case 110:
                    case 111:
                    case 112:
                    case 113:
                    case 114:
                    case 115:
                    case 116:
                    case 117:
                    case 118:
                    case 119:
                    case 120:
                    case 121:
                    case 122:
                        result = result + letter;
                        break;
                }
                ++index;
            }
            return result;
        }
    }
}
