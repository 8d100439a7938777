/*
 * Records form events in the database and imports card designs from XML files. The AddEventToData
 * overloads fill missing arguments with empty strings and pass them to the full overload. That
 * overload turns each value into a SQL literal. It then either calls sp_AddEventToData or hands
 * off to InsertEventRecord, which runs FormButtonEvent. The remaining private helpers set an
 * XtrDataCombo or XtrSearchData control from an HtmlElement's "Value" attribute.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Xml = System.Xml;
using System.Data;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {

        public static int AddEventToData(int EventID, int ObjectID, string FormName)
        {
            return AddEventToData("", "", EventID, ObjectID, FormName, "");
        }
        public static int AddEventToData(string CID, int EventID, int ObjectID, string FormName)
        {

            return AddEventToData(CID, "", EventID, ObjectID, FormName, "");

        }
        public static int AddEventToData(string CID, string Qry, int EventID, int ObjectID, string FormName, string FormKey)
        {
            // A 36-character FormKey (GUID text length) is quoted with its single quotes doubled.
            // Otherwise FormName stands in when it parses as a GUID. For example, an empty FormKey
            // with a GUID FormName becomes 'that-guid'. Anything else becomes the unquoted SQL
            // NULL.
            if (FormKey.Length != 36)
            {
                if (Functions.IsGuid(FormName))
                    FormKey = "'" + FormName + "'";
                else
                    FormKey = "NULL";
            }
            else
                FormKey = "'" + FormKey.Replace("'", "''") + "'";

            // An empty CID becomes NULL rather than an empty string literal.
            if (CID.Length > 0)
                CID = "'" + CID.Replace("'", "''") + "'";
            else
                CID = "NULL";

            // Queries of 4000 characters or more go to InsertEventRecord. Shorter ones go through
            // sp_AddEventToData, with 600 passed as the second argument to ExcuteThis.
            if (Qry.Length > 3999)
                return InsertEventRecord(CID, Qry, EventID, ObjectID, FormName, FormKey);
            else
                return Functions.ExcuteThis("sp_AddEventToData " + CID + ",'" + Qry.Replace("'", "''") + "'," + EventID + "," + ObjectID + ",'" + FormName.Replace("'", "''") + "'," + FormKey, 600);
        }

        /// <summary>
        /// The design is imported only when the file's properties mark it as a CardDesign and its
        /// Guide equals FrmTypeID. Any other file type is ignored without a message.
        /// </summary>
        public static void ImportFromFile(string FileLoc, string FrmTypeID) 
        {
            Xml.XmlDocument d = new Xml.XmlDocument();
            d.Load(FileLoc);
            XMLFileProperties p = XMLFileProperties.LoadFrom(d);
            if (p.FileType == XMLFileType.CardDesign) 
            {
                if (p.Guide == FrmTypeID) 
                {
                    try
                    {
                        // Three node paths are tried in turn, each used only when the previous one
                        // found nothing. The import reads the children of the second child of the
                        // first match. Any exception in this lookup or import is caught and
                        // discarded.
                        Xml.XmlNodeList nl = d.SelectNodes("/CardToPrint");
                        if (Functions.NoText(nl[0]))
                            nl = d.SelectNodes("//print/one/sections/item");
                        if (Functions.NoText(nl[0]))
                            nl = d.SelectNodes("/print/Item/sections/item");
                        ImportXmlTable(nl[0].ChildNodes[1].ChildNodes, FrmTypeID);
                    }
                    catch { }
                }
                else 
                {
                    Functions.MsgBox("This Design is not applicable for this Module");
                }
            }
        }

        /// <summary>
        /// Text-valued combos take the attribute as their text. Otherwise the upper-cased attribute
        /// is compared with each item, in order, and the first match sets CurrentRow. DataRow and
        /// DataRowView items are compared on their ValueMember column, XtrComboboxItem items on
        /// their ToString text. Items of any other type are skipped.
        /// </summary>
        private static bool MatchComboEntry(XtrDataCombo combo, HtmlElement element)
            {
            if (combo.ValueType == XtrComboValueType.Text)
                combo.Text = Functions.CString(element.GetAttribute("Value"));
            else
            {
                string val = Functions.CString(element.GetAttribute("Value")).ToUpper();
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    object itm = combo.Items[i];
                    string t = itm.ToString().ToUpper();
                    if (t != null)
                    {
                        if (itm is DataRow)
                        {
                            if (GetRowText((DataRow)itm, combo.ValueMember).ToUpper() == val)
                            {
                                combo.CurrentRow = i;
                                return true;
                            }
                        }
                        else if (itm is DataRowView)
                        {
                            if (GetRowViewText((DataRowView)itm, combo.ValueMember).ToUpper() == val)
                            {
                                combo.CurrentRow = i;
                                return true;
                            }
                        }
                        else if (itm is XtrComboboxItem)
                        {
                            if (t == val)
                            {
                                combo.CurrentRow = i;
                                return true;
                            }
                        }
                    }
                }
            }
            return true;
        }

        private static string GetRowText(DataRow row, string column)
            {
            return Functions.CString(row[column]);
            }

        private static string GetRowViewText(DataRowView row, string column)
            {
            return Functions.CString(row[column]);
            }

        private static bool QuickFindSearch(XtrSearchData search, HtmlElement element)
            {
            ThreeStringsValues src = search.GetInfo();
            // GetInfo's values are passed in the order Value2, Value3, Value1, followed by the
            // element's Value attribute.
            string d = DatabaseValues.QuickFindData(src.Value2, src.Value3, src.Value1,
                 Functions.CString( element.GetAttribute("Value")));
            search.Value = d;
            return true;
            }


        private static int InsertEventRecord(string childId, string query, int eventId, int objectId, string formName, string formKey)
            {
            string sql = "";
            // childId and formKey are inserted as-is, so callers must pass them already quoted or
            // as NULL, as AddEventToData does. The form name argument is left out when empty. ",
            // NULL, 1" is appended only when ServerVersion is 9 or higher.
            sql = "exec FormButtonEvent " + eventId + ", " + objectId + ", " + childId + ", " + childId + ", '" + query.Replace("'", "''") + "'" + (formName.Length > 0 ? ", '" + formName.Replace("'", "''") + "'" : "") + ", " + formKey + 
                (DatabaseProperties.ServerVersion >= 9 ? ", NULL, 1" : "");
            return Functions.ExcuteThis(sql);
            }

    }
}
