/*
 * Builds text from statements that contain bracketed column names. GetDescriptionForText gives a
 * readable description by swapping each name for its column caption. GetCalcStatement gives a
 * calculable statement by swapping each name for the row's value, written as a literal. Ampersands
 * are stripped from the statement and from each name before matching.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.SpControls
{
    public static class DataListDetailsViewTools
    {
        public static string GetDescriptionForText(SpDetailText Txt)
        {
            return GetDescriptionForText(Txt.CalcStatement, Txt.MyCollection.MyDetailsView);
        }

        public static string GetDescriptionForText(string Txt, DataListDetailsView Dv)
        {
            string st = Txt.Replace("&", "");
            // Example: a column named "Qty" with caption "Quantity" turns "[Qty]*2" into
            // "[Quantity]*2".
            foreach (SpDetailsCol f in Dv.Cols.DataCols) st = st.Replace("[" + f.Name.Replace("&", "") + "]", "[" + f.Text + "]");
            return st;
        }

        public static string GetCalcStatement(string Stmnt, List<SpDetailsCol> DataCols, Dalratra.Classes.yDataRow myData)
        {
            Stmnt = Stmnt.Replace("&", "");
            foreach (SpDetailsCol Fw in DataCols)
            {
                // Each column's bracketed name is replaced by the text GetValue returns for that
                // column in the given row.
                Stmnt = Stmnt.Replace("[" + Fw.Name.Replace("&", "") + "]", GetValue(Fw, myData));
            }
            return Stmnt;
        }

        public static string GetValue(SpDetailsCol Fw, Dalratra.Classes.yDataRow myData)
        {
            switch (Fw.ColType)
            {
                case XtrColType.Number:
                case XtrColType.NumberView:
                    // The invariant culture keeps the decimal separator a dot whatever the locale,
                    // so 2.5 becomes "2.5".
                    double dz = Classes.Functions.CNumber(myData[Fw.Name]);
                    return dz.ToString("", CultureInfo.InvariantCulture);
                // Search columns give the raw value without quotes, or an empty string when the
                // cell has no text.
                case XtrColType.SearshData:
                    if (!Classes.Functions.NoText(myData[Fw.Name]))
                    {
                        ThreeStringsValues Str3 = Dalratra.Classes.Functions.GetSearchInformation((ICardType)Fw.Properties.GetInt("SearchType"));
                        if (Classes.Functions.NoText(myData[Fw.Name])) return "0";
                        else return Classes.Functions.CString(myData[Fw.Name]);
                    }
                    else return "";
                default:
                    // Any other type becomes a single-quoted literal with embedded quotes doubled,
                    // so O'Neil becomes 'O''Neil'. An empty cell yields 0.
                    if (Classes.Functions.NoText(myData[Fw.Name])) return "0"; else return "'" + Classes.Functions.CString(myData[Fw.Name]).Replace("'", "''") + "'";
            }
        }
    }
}
