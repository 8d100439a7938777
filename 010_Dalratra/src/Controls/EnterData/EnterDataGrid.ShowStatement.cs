/*
 * Builds SQL SELECT text for this grid from its column definitions. BuildColumns walks the grid
 * columns, skipping the one whose key matches a string-table entry, and grows two strings passed
 * by ref: the select list and the join text. BuildStatement and MyShowStatement each default
 * currentTable to RowTagName when it is empty, seed the select list, call BuildColumns, then join
 * the pieces with string-table fragments and an optional SecurityLevel condition. BuildColumns may
 * set fallbackText, a field that persists between calls and feeds the default ORDER BY in
 * BuildStatement.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

using System.Data.SqlClient;
using System.Windows;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;
using System.Linq;


namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : EGridAutoNumber
    {
        /// <summary>
        /// Setting this overrides the ordering. BuildStatement fills orderByColumnValue with
        /// currentTable + "." + fallbackText only while it is empty.
        /// </summary>
        public string OrderByColumn
        {
            set { orderByColumnValue = value; }
            get { return orderByColumnValue; }
        }
        /// <summary>
        /// Only appends to r (select list) and j (join text) and never clears them, so callers seed
        /// both before calling.
        /// </summary>
        void BuildColumns(ref string r, ref string j)
        {
            ColInfo w;
            iGCol g;
            string l;
            foreach (object item in this.Cols)
            {
                g = (iGCol)item;
                if (g.Key != StringTable.StringTable.GetString2(5704))
                {
                    // A separator goes in only when r already has text not ending in a comma, so a
                    // seed ending with a comma gets no second one.
                    if (r.Length > 0 && !r.TrimEnd().EndsWith(",")) r = r + ", ";
                    // انواع عمودة الجدول
                    w = (ColInfo)g.Tag;
                    switch (w.ColType)
                    {
                        case ColType.SearchOnly:
                            r = r + g.Key + " " + w.ViewStatement;
                            break;
                        case ColType.BySearch:
                            l = w.TableKey;
                            // The alias l is the first of TableKey, ViewStatement and SearchSource
                            // that Functions.NoText accepts.
                            if (Functions.NoText(l)) l = w.ViewStatement;
                            if (Functions.NoText(l)) l = w.SearchSource;
                            // With Parameters, each return field adds ", l." plus the
                            // currentTable-qualified parameter columns, then " = " key+field. For
                            // example, ReturnFields "A,B" and key "K" give two segments, ending "=
                            // KA" and "= KB".
                            if (w.Parameters.Length > 0)
                            {
                                string[] myPrm = w.ReturnFields.Split(',');
                                r += currentTable + "." + g.Key + " ";
                                for (int o = 0; o < myPrm.Length; o++)
                                {
                                    if (o > 0) r = r + " ";
                                    r += ", " + l + ".";
                                    string[] myC = w.Parameters.Split(',');
                                    for (int u = 0; u < myC.Length; u++)
                                    {
                                        if (u > 0) r = r + " ";
                                        if (currentTable.Length > 0) r += currentTable + "." + myC[u];
                                        else r = r + myC[u];
                                    }
                                    r += " = " + g.Key + myPrm[o];
                                }
                            }
                            else
                            {
                                if (currentTable.Length > 0) r = r + currentTable + "." + g.Key + " ";
                                else r = r + g.Key + " ";
                                // Without Parameters, the qualified key is followed by whatever
                                // BuildFieldFilter builds from ReturnFields, the alias and the
                                // key.
                                r += BuildFieldFilter(w.ReturnFields, l, g.Key);
                            }

                            // Join text is added only when there is no ViewStatement. A non-empty
                            // TableKey gives an explicit LEFT OUTER JOIN on IDField, a null
                            // TableKey gives the string-table form, and an empty TableKey adds
                            // none.
                            if (w.ViewStatement.Length == 0)
                            {
                                if (w.TableKey != null)
                                {
                                    if (w.TableKey.Length > 0)
                                    {
                                        j += " LEFT OUTER JOIN " + w.SearchSource + " AS " + l + " ON " + currentTable + "." + g.Key + " = " + l + "." + w.IDField;
                                    }
                                }
                                else j += StringTable.StringTable.GetString2(663964) + l + " ON " + currentTable + "." + g.Key + StringTable.StringTable.GetString2(663990) + l + "." + w.IDField;
                                // Each column reaching this branch overwrites fallbackText, so the
                                // last such column wins.
                                fallbackText = ", " + currentTable + StringTable.StringTable.GetString2(18758);
                            }
                            break;
                        case ColType.NumberViewOnly:
                            if (w.Parameters.Length > 0)
                            {
                                r = r + ", " + w.ViewStatement + ".";
                                string[] myFi = w.Parameters.Split(',');
                                for (int o = 0; o < myFi.Length; o++)
                                {
                                    if (o > 0) r = r + " ";
                                    r = r + currentTable + "." + myFi[o];
                                }
                                r = r + " = " + g.Key;
                            }
                            else if (w.CalculateString.Length > 0) r = r + g.Key + ". " + w.CalculateString;
                            break;
                        case ColType.BalanceCol:
                            // Only editable balance columns contribute, as the key with "Bal"
                            // appended.
                            if (g.CanEdit) r = r + g.Key + "Bal";
                            break;
                        case ColType.None:
                            break;
                        case ColType.TowValues:
                            // Emits the key followed by IDField, both qualified when currentTable
                            // is set.
                            if (currentTable.Length > 0) r = r + currentTable + "." + g.Key + " " + currentTable + "." + w.IDField;
                            else r = r + g.Key + " " + w.IDField;
                            break;
                        default:
                            if (currentTable.Length > 0) r = r + currentTable + "." + g.Key;
                            else r = r + g.Key;
                            break;
                    }// endswich  
                }
            }   // end foreach
            // A space is ensured in r before fallbackText is appended.
            if (!r.Contains(" ")) r = r + " ";
            r = r + fallbackText;
            // The key field is added unless KeyFieldName is empty or equals fallbackText.
            if (fallbackText != KeyFieldName && KeyFieldName.Length > 0)
            {
                if (!r.Contains(" ")) r = r + " ";
                r = r + currentTable + "." + KeyFieldName;
            }
        }
        /// <summary>
        /// A non-empty inBalCol picks the form that compares NameColumn with inBalCol and then
        /// appends ORDER BY. Otherwise only the table, joins and optional security text come before
        /// ORDER BY.
        /// </summary>
        private string BuildStatement(string inBalCol)
        {
            string myFields = "",
                   myTables = "",
                   myOther = "";
            // The defaulted currentTable stays in place for later calls.
            if (currentTable.Length == 0) currentTable = RowTagName;
            if (SecurityLevel > -1) myOther = currentTable + StringTable.StringTable.GetString2(145626) + SecurityLevel.ToString();
            // This runs before BuildColumns, so it uses fallbackText as set by an earlier call or
            // its initial value.
            if (orderByColumnValue.Length == 0) orderByColumnValue = currentTable + "." + fallbackText;
            if (InitializePremations) myFields = currentTable + StringTable.StringTable.GetString2(664004);
            // DetailTableName follows straight after any InitializePremations fragment in the
            // seed.
            if (DetailTableName.Length > 0) myFields = myFields + currentTable + "." + DetailTableName;

            BuildColumns(ref myFields, ref myTables);
            if (inBalCol.Length > 0)
            {
                // The security condition gets a different string-table prefix in each branch.
                if (myOther.Length > 0)
                    myOther = StringTable.StringTable.GetString2(8702) +
                        myOther;
                return " SELECT " + myFields + StringTable.StringTable.GetString2(157600) +
                        currentTable + myTables + StringTable.StringTable.GetString2(18716) +
                        currentTable + "." + NameColumn + StringTable.StringTable.GetString2(18708) +
                        inBalCol + StringTable.StringTable.GetString2(1378) +
                        myOther + " ORDER BY " + orderByColumnValue;
            }
            else
            {
                if (myOther.Length > 0)
                    myOther = StringTable.StringTable.GetString2(664026) + myOther;
                return " SELECT " + myFields + StringTable.StringTable.GetString2(157600) +
                        currentTable + myTables + myOther + " ORDER BY " + orderByColumnValue;
            }
        }

        /// <summary>
        /// Builds the same select list, but without a detail-table column, a balance filter or
        /// ORDER BY. A SecurityLevel above -1 adds the security condition directly after the joins.
        /// </summary>
        public string MyShowStatement()
        {

            if (currentTable.Length == 0) currentTable = RowTagName;

            string w = "", r = "";
            if (InitializePremations) w = currentTable + StringTable.StringTable.GetString2(664004);
            BuildColumns(ref w, ref r);
            if (SecurityLevel > -1) return " SELECT " + w + StringTable.StringTable.GetString2(157600) + currentTable + r + StringTable.StringTable.GetString2(18716) + currentTable + StringTable.StringTable.GetString2(145626) + SecurityLevel.ToString();
            else return " SELECT " + w + StringTable.StringTable.GetString2(157600) + currentTable + r;
        }
    }
}
