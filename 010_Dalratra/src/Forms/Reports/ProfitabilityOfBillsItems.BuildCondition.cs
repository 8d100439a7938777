/*
 * Builds the WHERE clause for the profitability report by checking filter sources in a fixed order
 * and appending each non-empty piece to one growing string. Those sources are the source-centre
 * and date conditions, the third and fourth source conditions, the ticked bill entries, a series
 * of search controls, and finally GetConditionText(0). A piece is joined with " And " when text
 * already precedes it; otherwise it starts the string with its own leading form. The result is
 * either an empty string or text beginning with " Where ". LocalThirdSourceCondition and
 * LocalFourthSourceCondition return empty strings, so their blocks never add anything.
 */
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfBillsItems : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Every block follows the same pattern: test whether its input has text, then choose
        /// between the joined form and the leading form by checking whether SQL is still empty. The
        /// order of the blocks therefore fixes the order of the terms in the final clause.
        /// </summary>
        private string BuildCondition()
        {
            // Starting from an empty string is what lets the first contributing filter take its
            // leading-form branch instead of being prefixed with " And ".
            string SQL = "";

            // LocalSourceCondition's result is only used when it has at least one character.
            string TempSQL = LocalSourceCondition("SourcesCenters");
            if (TempSQL.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
                else
                    SQL = "SourcesCenters In" + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
            }
            // TempSQL is reused for each condition, so each block reads only the value assigned
            // just above it.
            TempSQL = DateCondition;
            if (TempSQL.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
                else
                    SQL = "SourcesCenters In" + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
            }
            // LocalThirdSourceCondition returns "", so Length is 0 and this block adds nothing;
            // the empty field argument makes no difference.
            TempSQL = LocalThirdSourceCondition("");
            if (TempSQL.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";

                else
                    SQL = "SourcesCenters In" + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
            }
            TempSQL = LocalFourthSourceCondition("");
            if (TempSQL.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
                else
                    SQL = "SourcesCenters In" + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
            }
            // Clearing TempSQL means the entry list is built fresh, with no leftover text from the
            // fourth source condition.
            TempSQL = "";
            // Each entry whose flag this[CurrentArticle.Txt] is true contributes its Value. For
            // example, if the entries with values 3 and 7 are ticked, TempSQL becomes "3, 7".
            foreach (var CurrentArticle in billEntries)
                if (this[CurrentArticle.Txt])
                {
                    // The comma is added only before the second and later values, so the list
                    // never starts with a separator.
                    if (TempSQL.Length > 0)
                        TempSQL += ", ";
                    TempSQL += CurrentArticle.Value.ToString();
                }
            // The list is added only if at least one entry was ticked.
            if (TempSQL.Length > 0)
            {
                // Unlike the other blocks, this one appends " And " first and then always adds the
                // same prefixed text, whether or not SQL already had content.
                if (SQL.Length > 0)
                    SQL += " And ";
                SQL = SQL + "SourcesCenters In" + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
            }

            // AccountSearch.Value goes into the SQL text exactly as entered, followed by ") ".
            if (AccountSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + AccountSearch.Value + ") ";
                else
                    SQL = "BillRow" + AccountSearch.Value + ") ";
            }
            if (SupplierSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + SupplierSearch.Value + ") ";
                else
                    SQL = "BillsItemsRow" + SupplierSearch.Value + ") ";
            }
            // The agent term is built from the text returned by
            // DatabaseValues.AgentsGroupCondition, which is given the control's value and the two
            // source columns.
            if (agentSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + Dalratra.Classes.DatabaseValues.
                        AgentsGroupCondition(agentSearch.Value, "T1.[FirstSource], T1.[SecondSource]") +
                        " In (T1.[FirstSource], T1.[SecondSource])";
                else
                    SQL = "SourcesCenters In" + Dalratra.Classes.DatabaseValues.
                        AgentsGroupCondition(agentSearch.Value, "T1.[FirstSource], T1.[SecondSource]") +
                        " In (T1.[FirstSource], T1.[SecondSource])";
            }
            // Same shape as the agent block, except the text comes from
            // DatabaseValues.GroupCondition.
            if (storeSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + Dalratra.Classes.DatabaseValues.
                        GroupCondition(storeSearch.Value, "T1.[FirstSource], T1.[SecondSource]") +
                        " In (T1.[FirstSource], T1.[SecondSource])";
                else
                    SQL = "SourcesCenters In" + Dalratra.Classes.DatabaseValues.
                        GroupCondition(storeSearch.Value, "T1.[FirstSource], T1.[SecondSource]") +
                        " In (T1.[FirstSource], T1.[SecondSource])";
            }
            // The branch value is matched against either of the two centre columns. For example, a
            // value of 5 gives " (T1.FirstSourcesCenters = 5 OR T1.SecondSourcesCenters = 5) ".
            if (BranchSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And (T1.FirstSourcesCenters = " + BranchSearch.Value +
                        " OR T1.SecondSourcesCenters = " + BranchSearch.Value + ") ";
                else
                    SQL = " (T1.FirstSourcesCenters = " + BranchSearch.Value +
                        " OR T1.SecondSourcesCenters = " + BranchSearch.Value + ") ";
            }
            // From here through currencySearch, each control compares one column with its value.
            // Values are pasted in verbatim, so each Value must already be valid SQL literal text.
            if (vendorSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.FirstSourcesCenter = " + vendorSearch.Value + ") ";
                else
                    SQL = "T1.FirstSourcesCenter = " + vendorSearch.Value + ") ";
            }
            if (itemSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.SecondSourcesCenter = " + itemSearch.Value + ") ";
                else
                    SQL = "T1.SecondSourcesCenter = " + itemSearch.Value + ") ";
            }
            if (projectSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.FirstSourcesCenter = " + projectSearch.Value + ") ";
                else
                    SQL = "T1.FirstSourcesCenter = " + projectSearch.Value + ") ";
            }
            if (departmentSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.SecondSourcesCenter = " + departmentSearch.Value + ") ";
                else
                    SQL = "T1.SecondSourcesCenter = " + departmentSearch.Value + ") ";
            }
            if (productSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.FirstSourcesCenter" + " = " + productSearch.Value + ") ";
                else
                    SQL = "T1.FirstSourcesCenter" + " = " + productSearch.Value + ") ";
            }
            if (regionSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.SecondSourcesCenter" + " = " + regionSearch.Value + ") ";
                else
                    SQL = "T1.SecondSourcesCenter" + " = " + regionSearch.Value + ") ";
            }
            if (currencySearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And T1.FirstSourcesCenter" + " = " + currencySearch.Value + ") ";
                else
                    SQL = "T1.FirstSourcesCenter" + " = " + currencySearch.Value + ") ";
            }
            // ProductSearch is a separate member from productSearch, because C# names are
            // case-sensitive. This one matches its value against either column.
            if (ProductSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And (T1.SecondSourcesCenter = " + ProductSearch.Value +
                        " OR T1.FirstSourcesCenter = " + ProductSearch.Value + ") ";
                else
                    SQL = " (T1.SecondSourcesCenter = " + ProductSearch.Value +
                        " OR T1.FirstSourcesCenter = " + ProductSearch.Value + ") ";
            }
            // Emptiness here is tested with ReferenceSearch.IsEmpty, not with the length of Value.
            if (!ReferenceSearch.IsEmpty)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + ReferenceSearch.Value + ") ";
                else
                    SQL = ReferenceSearch.Value + ") ";
            }
            // DateSearch.Value is inserted as is. When it is the first term, it follows the
            // literal "BillNumber".
            if (DateSearch.Value.Length > 0)
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + DateSearch.Value + ") ";
                else
                    SQL = "BillNumber" + DateSearch.Value + ") ";
            }
            // This condition is checked with Functions.NoText rather than Length, and is added
            // only when NoText returns false.
            TempSQL = GetConditionText(0);
            if (!Dalratra.Classes.Functions.NoText(TempSQL))
            {
                if (SQL.Length > 0)
                    SQL = SQL + " And " + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
                else
                    SQL = "SourcesCenters In" + TempSQL + " In (T1.[FirstSource], T1.[SecondSource])";
            }
            // " Where " is prefixed only when at least one term was added, so an empty result lets
            // callers use the string with no filtering. The leading space lets it be appended
            // directly after other SQL text.
            if (SQL.Length > 0)
                SQL = " Where " + SQL;
            return SQL;
        }

        // ProfitabilityOfBillsItems' third and fourth source conditions, which GetFilterCondition (.FilterCondition) and BuildCondition (.BuildCondition) add after the date range and no piece declares.
        // The third source condition on the field; nothing on the form shows which choice it reads, so it gives no condition.
        private string LocalThirdSourceCondition(string field)
        {
            // The field parameter is not read, and both call sites pass an empty string.
            return "";
        }

        // The fourth source condition on the field; nothing on the form shows which choice it reads, so it gives no condition.
        private string LocalFourthSourceCondition(string field)
        {
            // The field parameter is not read here either.
            return "";
        }
    }
}
