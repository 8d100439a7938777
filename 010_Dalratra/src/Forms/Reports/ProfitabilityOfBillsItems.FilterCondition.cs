/*
 * Builds the data and the filter text for this profit report form. LoadData fills two tables from
 * the report database and wraps the profit table in a new DataView. GetFilterCondition folds four
 * column-based source conditions, several search boxes and one general condition into a single
 * string. AppendCondition and AppendFieldCondition give the first piece an opening string and each
 * later piece a joining string. Search box values pass through EscapeSqlText before they are
 * placed in the text.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// سود فاکتورها بر حسب کالا
    /// </summary>
    public partial class ProfitabilityOfBillsItems : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Both tables are read from the report database, with ReportTitle and BuildReportQuery
        /// passed to Functions.GetTable, and the profit table becomes the source of ResultView.
        /// </summary>
        private void LoadData()
        {
            // IsCompact is true only when the Compare result is below 7.
            IsCompact = ProductCategories.Compare(PeriodCombo, ProductCategories.SelectedIndex) < 7;
            billsTable = Functions.GetTable(ReportTitle, DataAccessingType.ReportDatabase);
            ProfitTable = Functions.GetTable(BuildReportQuery, DataAccessingType.ReportDatabase);
            // ResultView is cleared and then rebuilt over the newly loaded ProfitTable, so it
            // never points at the previous table.
            ResultView = null;
            ResultView = new DataView(ProfitTable);
        }

        /// <summary>
        /// Each piece is tested with the same ProductCategories.Compare check before it is added,
        /// and pieces that fail it are skipped. If none pass, the empty string set at the start is
        /// returned unchanged. Each column-based condition gets ColumnName merged with a table
        /// string as its argument.
        /// </summary>
        private string GetFilterCondition()
        {
            string StrFilterCondition = "";
            string CFilterByOtherFields = LocalSourceCondition(UploadLimiter.MergeText(ColumnName, StringTable.StringTable.GetString2(297534), UploadLimiter.Concat));
            // The first source condition is wrapped and included only when it produces text.
            if (ProductCategories.Compare(CFilterByOtherFields, ProductCategories.Length) > 0)
            {
                // This is the first piece, so it takes the opening and closing strings directly
                // instead of going through AppendCondition.
                StrFilterCondition = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1402), CFilterByOtherFields, StringTable.StringTable.GetString2(8254), InstanceHolder26.Concat);
            }

            CFilterByOtherFields = BuildDateRangeCondition(UploadLimiter.MergeText(ColumnName, StringTable.StringTable.GetString2(297566), UploadLimiter.Concat));
            if (ProductCategories.Compare(CFilterByOtherFields, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendCondition(StrFilterCondition, CFilterByOtherFields);
            }

            CFilterByOtherFields = LocalThirdSourceCondition(UploadLimiter.MergeText(ColumnName, StringTable.StringTable.GetString2(297692), UploadLimiter.Concat));
            if (ProductCategories.Compare(CFilterByOtherFields, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendCondition(StrFilterCondition, CFilterByOtherFields);
            }

            CFilterByOtherFields = LocalFourthSourceCondition(UploadLimiter.MergeText(ColumnName, StringTable.StringTable.GetString2(418950), UploadLimiter.Concat));
            if (ProductCategories.Compare(CFilterByOtherFields, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendCondition(StrFilterCondition, CFilterByOtherFields);
            }

            // Search box values go through AppendFieldCondition, which escapes each value before
            // it is placed in the text.
            if (ProductCategories.Compare(AccountSearch.Value, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendFieldCondition(StrFilterCondition, 432414, AccountSearch.Value);
            }
            if (ProductCategories.Compare(SupplierSearch.Value, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendFieldCondition(StrFilterCondition, 432460, SupplierSearch.Value);
            }
            if (ProductCategories.Compare(storeSearch.Value, ProductCategories.Length) > 0)
            {
                // The store value is turned into a condition by DatabaseValues.GroupCondition
                // rather than a single field comparison, so it is added with AppendCondition.
                StrFilterCondition = AppendCondition(StrFilterCondition, Dalratra.Classes.DatabaseValues.GroupCondition(storeSearch.Value, UploadLimiter.MergeText(ColumnName, StringTable.StringTable.GetString2(432490), UploadLimiter.Concat)));
            }
            if (ProductCategories.Compare(BranchSearch.Value, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendFieldCondition(StrFilterCondition, 432514, BranchSearch.Value);
            }
            if (ProductCategories.Compare(ProductSearch.Value, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendFieldCondition(StrFilterCondition, 432544, ProductSearch.Value);
            }
            if (ProductCategories.Compare(DateSearch.Value, ProductCategories.Length) > 0)
            {
                StrFilterCondition = AppendFieldCondition(StrFilterCondition, 432574, DateSearch.Value);
            }
            // The reference box is tested with IsEmpty instead of the Compare check used for the
            // boxes above.
            if (!ReferenceSearch.IsEmpty)
            {
                StrFilterCondition = AppendFieldCondition(StrFilterCondition, 432608, ReferenceSearch.Value);
            }

            // The general condition from GetConditionText(0) is added last, after all search
            // boxes.
            CFilterByOtherFields = GetConditionText(0);
            if (!Dalratra.Classes.Functions.NoText(CFilterByOtherFields))
            {
                StrFilterCondition = AppendCondition(StrFilterCondition, CFilterByOtherFields);
            }

            // The leading string is added only once, at the end, and only when something was
            // collected.
            if (ProductCategories.Compare(StrFilterCondition, ProductCategories.Length) > 0) StrFilterCondition = UploadLimiter.MergeText(StringTable.StringTable.GetString2(18716), StrFilterCondition, UploadLimiter.Concat);
            return StrFilterCondition;
        }

        /// <summary>
        /// When the existing text passes the check, the new condition is joined after a separator
        /// string and then closed. Otherwise it starts the filter with the same opening and closing
        /// strings used for the first source condition. For example, empty text plus condition C
        /// yields opening + C + closing.
        /// </summary>
        private string AppendCondition(string StrFilterCondition, string CFilterByOtherFields)
        {
            if (ProductCategories.Compare(StrFilterCondition, ProductCategories.Length) > 0)
            {
                return SlotHolderD.Combine(StrFilterCondition, StringTable.StringTable.GetString2(432402), CFilterByOtherFields, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            return InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1402), CFilterByOtherFields, StringTable.StringTable.GetString2(8254), InstanceHolder26.Concat);
        }

        /// <summary>
        /// Builds a comparison from ColumnName, the field string looked up by FieldKey and the
        /// escaped value, then ends it with a closing string. With existing text, six parts are
        /// joined, starting with that text and a separator. Otherwise five parts are joined,
        /// starting with the opening string.
        /// </summary>
        private string AppendFieldCondition(string StrFilterCondition, int FieldKey, string FieldValue)
        {
            string[] parts;
            if (ProductCategories.Compare(StrFilterCondition, ProductCategories.Length) > 0)
            {
                parts = new string[6];
                parts[0] = StrFilterCondition;
                parts[1] = StringTable.StringTable.GetString2(432402);
                parts[2] = ColumnName;
                parts[3] = StringTable.StringTable.GetString2(FieldKey);
                parts[4] = EscapeSqlText(FieldValue);
                parts[5] = StringTable.StringTable.GetString2(2094);
            }
            else
            {
                parts = new string[5];
                parts[0] = StringTable.StringTable.GetString2(1402);
                parts[1] = ColumnName;
                parts[2] = StringTable.StringTable.GetString2(FieldKey);
                parts[3] = EscapeSqlText(FieldValue);
                parts[4] = StringTable.StringTable.GetString2(2094);
            }
            return PrinterSetup.Join(parts, PrinterSetup.Concat);
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b. A null value is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
