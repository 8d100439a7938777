/*
 * Builds the text condition for the general-ledger totals report by joining filter parts into one
 * string in a fixed order. BuildFilter starts from an empty string and adds the cost-center
 * filter, an optional date-range part, and the texts of three helper methods. It then adds each
 * search box that passes its check, and a group clause for users outside the admin group. Each
 * part after the first picks between two string-table prefixes, depending on forAccCondition and
 * on what has been built so far, so the order of steps shapes the result. When forAccCondition is
 * set, a leading entry is placed in front unless the text already passes a starts-with test.
 */
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using iGrid = TenTec.Windows.iGridLib.iGrid;
using System.Windows.Forms;
namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : FinalReport
    {
        #region Methods

        /// <summary>
        /// forAccCondition forces the first prefix of each pair for every part after the
        /// cost-center filter, and it also enables the leading-entry step at the end; withComment
        /// only decides whether the date-range part is added.
        /// </summary>
        private string BuildFilter(bool forAccCondition, bool withComment)
        {
            // Every later step reads this accumulated text to choose its prefix, so it has to
            // start out empty.
            string cond = "";
            // lb is reused as a scratch holder for each helper-built part in turn; here it holds
            // the cost-center filter.
            string lb = CostCenterFilter;
            if (ProductCategories.Compare(lb, ProductCategories.Length) > 0)
            {
                // Entry 8702 is merged into cond before the cost-center part when the level search
                // passes the stricter check above 5, or when the checkbox keyed by entry 631904 is
                // reported checked through WorkbookHolder.MoveNext.
                if (ProductCategories.Compare(LevelSearch.Value, ProductCategories.Length) > 5 || WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(631904)], WorkbookHolder.Checked)) cond = UploadLimiter.MergeText(cond, StringTable.StringTable.GetString2(8702), UploadLimiter.StringConcat);
                // Unlike every later part, this one always uses entry 129678 and never looks at
                // forAccCondition.
                cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(129678), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            if (withComment)
            {
                // The date-range part is built from entry 12650 and joins only when withComment is
                // true; the helper parts after this block are added whatever withComment is.
                lb = BuildDateRangeCondition(StringTable.StringTable.GetString2(12650));
                if (ProductCategories.Compare(lb, ProductCategories.Length) > 0)
                {
                    // Each later part takes the first entry of its pair when forAccCondition is
                    // true or cond already passes the check above 1, and the second entry
                    // otherwise, so moving a block can change which entry the blocks after it
                    // receive.
                    if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(19388), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                    else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(129678), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                }
            }
            // This result goes through the same check and prefix rule as the other helper parts,
            // so any text the helper returns is joined here.
            lb = getCommaSeparatedSearchBoxComments();
            if (ProductCategories.Compare(lb, ProductCategories.Length) > 0)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(19388), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(129678), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // The condition built from entry 36914 follows the same rule.
            lb = BuildCondition(StringTable.StringTable.GetString2(36914));
            if (ProductCategories.Compare(lb, ProductCategories.Length) > 0)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(19388), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(129678), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // The condition text at index 0 is the last helper-built part before the search boxes.
            lb = GetConditionText(0);
            if (ProductCategories.Compare(lb, ProductCategories.Length) > 0)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(19388), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(129678), lb, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // Search boxes are tested with the check above 5 rather than above 0; project and
            // branch values pass through DatabaseValues helpers together with a column entry, and
            // their fallback prefix is entry 1402 instead of 129678.
            if (ProductCategories.Compare(ProjectSearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(19388),
                DatabaseValues.ProjectsCondition(ProjectSearch.Value, StringTable.StringTable.GetString2(36596))
                    , StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(1402),
                DatabaseValues.ProjectsCondition(ProjectSearch.Value, StringTable.StringTable.GetString2(36596))
                    , StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // The branch part mirrors the project part, with the BranchsCondition helper and entry
            // 36484.
            if (ProductCategories.Compare(BranchSearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(19388),
            DatabaseValues.BranchsCondition(BranchSearch.Value, StringTable.StringTable.GetString2(36484))
                , StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(1402),
                DatabaseValues.BranchsCondition(BranchSearch.Value, StringTable.StringTable.GetString2(36484))
                    , StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            // From here each search box value is inserted as it stands, between its own pair of
            // prefix entries and a closing entry, which is 2094 here and 1378 for the boxes after
            // it.
            if (ProductCategories.Compare(IW997DaargY.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(699582), IW997DaargY.Value, StringTable.StringTable.GetString2(2094), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(663884), IW997DaargY.Value, StringTable.StringTable.GetString2(2094), SlotHolderD.ConcatOperation);
            }
            // The cost-centre search box is separate from the CostCenterFilter part added at the
            // start, so both can end up in the result.
            if (ProductCategories.Compare(CostCentreSearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778632), CostCentreSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778670), CostCentreSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
            }
            if (ProductCategories.Compare(ReferenceSearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778698), ReferenceSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778736), ReferenceSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
            }
            if (ProductCategories.Compare(CurrencySearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778764), CurrencySearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778802), CurrencySearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
            }
            if (ProductCategories.Compare(SupplierSearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778830), SupplierSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778868), SupplierSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
            }
            // The customer box is the last search box, so its prefix choice sees every part added
            // before it.
            if (ProductCategories.Compare(CustomerSearch.Value, ProductCategories.Length) > 5)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778896), CustomerSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
                else cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778934), CustomerSearch.Value, StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation);
            }
            // Users outside the admin group always get a clause built from the current user's
            // GroupID; only the 8702 merge before it depends on forAccCondition or the check on
            // cond.
            if (!DatabaseValues.IsAdminGroup)
            {
                if (forAccCondition || ProductCategories.Compare(cond, ProductCategories.Length) > 1) cond = UploadLimiter.MergeText(cond, StringTable.StringTable.GetString2(8702), UploadLimiter.StringConcat);
                cond = SlotHolderD.Invoke(cond, StringTable.StringTable.GetString2(778962), DatabaseProperties.CurrentUser.GroupID, StringTable.StringTable.GetString2(2094), SlotHolderD.ConcatOperation);
            }
            // The upper-cased, trimmed form is built only for this starts-with test against entry
            // 208600, and cond itself keeps its case and spacing; when the test fails, entry 8702
            // is merged in front of cond rather than after it.
            if (forAccCondition && !ShapeLibrary.HasFlag(StringConversions.ToUpperText(StringConversions.ToUpperText(cond, StringConversions.ToUpper), StringConversions.Trim), StringTable.StringTable.GetString2(208600)
                , ShapeLibrary.StartsWith))
                cond = UploadLimiter.MergeText(StringTable.StringTable.GetString2(8702), cond, UploadLimiter.StringConcat);
            // The result is the accumulated text as built above; it gets the leading entry only on
            // the forAccCondition path.
            return cond;
        }

        // Nothing on the form or at its call site shows what this limits (GeneralLadgerXtr's
        // GetExportCondition stands at the same place): no condition.
        private string getCommaSeparatedSearchBoxComments()
        {
            // BuildFilter calls this every time, between the date-range part and BuildCondition.
            return "";
        }

        #endregion
    }
}
