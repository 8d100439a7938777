/*
 * Builds the SQL fragments and caption text for the inventory check list report. BuildHeaderText
 * yields a condition suffix that can hide locations with uLoc.off set and limit location codes to
 * a subquery picked by groupCombo through GetSortLabel. BuildSelectionSummary yields a HAVING
 * clause comparing FilterValue with the entered quantity, and BuildFooterLine describes that same
 * filter for printing. ReadAmount picks how a row amount is read from the reader's currencyCode
 * column.
 */
#region

using System;
using System.Data.SqlClient;
using System.Globalization;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : FinalReport
    {
        #region Query Parts

        private string BuildHeaderText
        {
            get
            {
                var sql = "";
                // When isEnabled is false, locations with off set are excluded.
                if (!isEnabled)
                    sql = " And uLoc.off=0";

                var ss = GetSortLabel;
                // GetSortLabel returns an empty string for unmapped group values, so the location
                // filter is skipped then.
                if (ss.Length > 1)
                {
                    if (sql.Length > 3)
                        sql = sql + " ";
                    sql = sql + " And uLoc.locCode IN (" + ss + ")";
                }

                // Prepending a space keeps the fragment separated when it is appended directly to
                // the caller's query text.
                if (sql.Length > 3)
                    sql = " " + sql;
                return sql;
            }
        }

        private string GetSortLabel
        {
            get
            {
                var sql = "";
                // Values 1 to 3 select one location type each, and 4 selects all three types
                // together.
                switch ((int)Dalratra.Classes.EnCoding.Val(groupCombo.Value))
                {
                    case 1:
                        return
                            "Select locCode from Inv0007 where locType IN(1)";
                    case 2:
                        return
                            "Select locCode from Inv0007 where locType IN(2)";
                    case 3:
                        return
                            "Select locCode from Inv0007 where locType IN(3)";
                    case 4:
                        return
                            "Select locCode from Inv0007 where locType IN(1,2,3)";
                }
                return sql;
            }
        }

        private string BuildSelectionSummary
        {
            get
            {
                var sql = "";
                // Both conditions must hold, or no HAVING clause is produced; the same test gates
                // BuildFooterLine so the printed caption matches the query.
                if (hasSelection && quantityEntry.Value.Length > 0)
                {
                    string[] parts;
                    if (CheckBoxes["QtyAbove"].Checked)
                    {
                        parts = new string[5];
                        parts[0] = " Having ";
                        parts[1] = FilterValue;
                        parts[2] = " >= ";
                        parts[3] = QuantityThreshold;
                        parts[4] = " ";
                        sql = string.Concat(parts);
                    }
                    else
                    {
                        parts = new string[5];
                        parts[0] = " Having ";
                        parts[1] = FilterValue;
                        parts[2] = " <= ";
                        parts[3] = QuantityThreshold;
                        parts[4] = "";
                        sql = string.Concat(parts);
                    }
                }

                return sql;
            }
        }

        private string QuantityThreshold
        {
            get
            {
                var number = (double)Functions.CNumber(quantityEntry.Value.Trim());
                // The round-trip format with the invariant culture always writes a dot as the
                // decimal separator, so 2.5 becomes "2.5" even under a comma-decimal UI culture.
                return number.ToString("R", CultureInfo.InvariantCulture);
            }
        }

        private string BuildFooterLine
        {
            get
            {
                var text = "";
                if (hasSelection && quantityEntry.Value.Length > 0)
                {
                    // Shows the raw entered text, not the normalized QuantityThreshold value.
                    if (CheckBoxes["QtyAbove"].Checked)
                        text = "Quantity above: " + quantityEntry.Value + " ";
                    else
                        text = "Quantity below: " + quantityEntry.Value + "";
                }

                return text;
            }
        }

        #endregion

        private double ReadAmount(object value, SqlDataReader reader)
        {
            // When currencyCode has text, the value is converted directly; otherwise
            // Functions.Ratio is applied with AmountField.Value.
            if (!Functions.NoText(reader["currencyCode"]))
                return Functions.CNumber(value);
            return Functions.Ratio(value, (object)AmountField.Value);
        }
    }
}
