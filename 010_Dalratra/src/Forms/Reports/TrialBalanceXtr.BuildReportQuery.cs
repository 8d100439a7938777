/*
 * Builds the SQL text for a trial balance report and handles two item-checked events on the form's
 * lists. BuildReportQuery sets the shared fields reportLabel and cardSecurityLevel, then joins
 * string-table fragments with the text from the column, filter and access helpers into one query.
 * BuildAccessCondition and BuildFilterCondition both grow their conditions through
 * AppendCondition, which skips empty additions. BuildAccessCondition reads the fields that
 * BuildReportQuery sets, so it is only correct when called after them, as it is at the end of each
 * array. The two event handlers keep check states in step between the check boxes and the details
 * grid.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Elegant.Ui;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Office.Interop.Excel;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Returns the whole query as one string. One of two layouts is chosen by a check box. Each
        /// helper call inside an array initializer runs in the order written, so the helpers run
        /// left to right on every call.
        /// </summary>
        private string BuildReportQuery()
        {
            // Runs before any query text is built, so the entry-date check happens ahead of every
            // query.
            Classes.DatabaseVoids.CheckEntriesDates();
            // reportLabel is a field, not a local, because the fragments in both branches use it
            // and so do BuildAccessCondition and BuildFilterCondition. Its value depends only on
            // the current user's LockAccounts flag.
            reportLabel = DatabaseProperties.CurrentUser.LockAccounts ? StringTable.StringTable.GetString2(1263284) : StringTable.StringTable.GetString2(180058);
            // When LockAccounts is false this is empty, so the fragments on either side of it join
            // directly.
            string descriptionField = DatabaseProperties.CurrentUser.LockAccounts ? StringTable.StringTable.GetString2(1263292) : "";
            // Stored in a field because BuildAccessCondition reads it later for users outside the
            // admin group. It must be set before that call.
            cardSecurityLevel = DatabaseValues.CardSecurityLevel(ICardType.AllAccounts);
            string[] parts;
            // The checked state of this check box decides the layout. The first branch uses one
            // pass over the columns and filters, and the second adds currency handling.
            if (WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(631904)], WorkbookHolder.Checked))
            {
                // BuildFilterCondition(false) and BuildAccessCondition(false) pick the starting
                // fragment and the zero-balance fragment used by this layout. PrintRows changes
                // whether a label-based fragment or a fixed one appears in the fifth slot.
                parts = new string[]
                {
                    ViewFilterText(), StringTable.StringTable.GetString2(90890), extraFieldsStatement, StringTable.StringTable.GetString2(1263310),
                    PrintRows ? InstanceHolder26.Concatenate("", reportLabel, StringTable.StringTable.GetString2(1263736), InstanceHolder26.Concat) : StringTable.StringTable.GetString2(4992),
                    StringTable.StringTable.GetString2(1263764), reportLabel, StringTable.StringTable.GetString2(1263842), reportLabel,
                    StringTable.StringTable.GetString2(1263874), reportLabel, StringTable.StringTable.GetString2(267316), descriptionField, reportLabel,
                    StringTable.StringTable.GetString2(1264516), BuildSelectedColumns(true, StringTable.StringTable.GetString2(651638)),
                    StringTable.StringTable.GetString2(1264602), BuildFieldFilter(StringTable.StringTable.GetString2(651638), StringTable.StringTable.GetString2(659446)),
                    BuildFilterCondition(false), StringTable.StringTable.GetString2(1265322), BuildSelectedColumns(false, StringTable.StringTable.GetString2(651638)),
                    StringTable.StringTable.GetString2(1265430), reportLabel, StringTable.StringTable.GetString2(1265450), reportLabel,
                    StringTable.StringTable.GetString2(1265552), descriptionField, reportLabel, StringTable.StringTable.GetString2(1265750), reportLabel,
                    StringTable.StringTable.GetString2(1265808), BuildAccessCondition(false), StringTable.StringTable.GetString2(1265974)
                };
                // The array order is the order of the final text, so moving an entry changes the
                // query structure.
                return PrinterSetup.Join(parts, PrinterSetup.Concat);
            }
            else
            {
                // Holds the currency restriction. It is inserted four times in the second layout,
                // so each use sees the same value.
                string currencyCondition;
                // The indexer flag chooses the form. When it is not set, the currency value is
                // wrapped between two copies of one fragment. When it is set, the text is built
                // around reportLabel and a different fragment.
                if (!this[StringTable.StringTable.GetString2(700588)])
                    currencyCondition = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), CurrencySearch2.Value, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
                else
                    currencyCondition = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(129142), reportLabel, StringTable.StringTable.GetString2(1266026), CurrencySearch2.Value, StringTable.StringTable.GetString2(2094) }, PrinterSetup.Concat);
                // Empty unless the same indexer flag is set, so the extra join text appears only
                // in the label-based currency form.
                string branchJoin = !this[StringTable.StringTable.GetString2(700588)] ? ""
                    : PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(552054), reportLabel, StringTable.StringTable.GetString2(1266026), CurrencySearch2.Value, StringTable.StringTable.GetString2(2094) }, PrinterSetup.Concat);
                // Here BuildSelectedColumns(true, …), BuildFieldFilter, BuildFilterCondition(true)
                // and FormatCriteria("") each appear twice. Every occurrence is a separate call
                // that rebuilds its text, so a helper with side effects would run twice.
                parts = new string[]
                {
                    ViewFilterText(), StringTable.StringTable.GetString2(90890), extraFieldsStatement, StringTable.StringTable.GetString2(1266066),
                    PrintRows ? InstanceHolder26.Concatenate("", reportLabel, StringTable.StringTable.GetString2(1263736), InstanceHolder26.Concat) : StringTable.StringTable.GetString2(4992),
                    StringTable.StringTable.GetString2(1268504), currencyCondition, StringTable.StringTable.GetString2(1268590), reportLabel,
                    StringTable.StringTable.GetString2(1263842), reportLabel, StringTable.StringTable.GetString2(1268630), reportLabel,
                    StringTable.StringTable.GetString2(267316), descriptionField, reportLabel, StringTable.StringTable.GetString2(1269408), currencyCondition,
                    StringTable.StringTable.GetString2(1269454), BuildSelectedColumns(true, StringTable.StringTable.GetString2(651638)),
                    StringTable.StringTable.GetString2(1269492), descriptionField, reportLabel, StringTable.StringTable.GetString2(1270104), reportLabel,
                    StringTable.StringTable.GetString2(1270156), BuildFieldFilter(StringTable.StringTable.GetString2(651638), StringTable.StringTable.GetString2(659446)),
                    StringTable.StringTable.GetString2(1270182), currencyCondition, StringTable.StringTable.GetString2(8186), BuildFilterCondition(true),
                    StringTable.StringTable.GetString2(1270246), BuildSelectedColumns(false, StringTable.StringTable.GetString2(651638)), branchJoin,
                    StringTable.StringTable.GetString2(1265430), reportLabel, StringTable.StringTable.GetString2(1270312), FormatCriteria(""),
                    StringTable.StringTable.GetString2(1270436), BuildSelectedColumns(true, StringTable.StringTable.GetString2(651638)), ReportTitle(),
                    StringTable.StringTable.GetString2(1271122), descriptionField, reportLabel, StringTable.StringTable.GetString2(1270104), reportLabel,
                    StringTable.StringTable.GetString2(1270156), BuildFieldFilter(StringTable.StringTable.GetString2(651638), StringTable.StringTable.GetString2(659446)),
                    StringTable.StringTable.GetString2(1271628), currencyCondition, StringTable.StringTable.GetString2(8186), BuildFilterCondition(true),
                    StringTable.StringTable.GetString2(1271694), FormatCriteria(""), StringTable.StringTable.GetString2(1271752), reportLabel,
                    StringTable.StringTable.GetString2(1272060), BuildAllFilters(), StringTable.StringTable.GetString2(1272116), reportLabel,
                    StringTable.StringTable.GetString2(1265552), descriptionField, reportLabel, StringTable.StringTable.GetString2(1265750), reportLabel,
                    StringTable.StringTable.GetString2(1265808), BuildAccessCondition(true), StringTable.StringTable.GetString2(1265974)
                };
                // The array is joined the same way as in the first branch. The order of the
                // entries decides the query text.
                return PrinterSetup.Join(parts, PrinterSetup.Concat);
            }
        }

        /// <summary>
        /// Builds the trailing restriction from up to three parts: a fragment used when rows are
        /// not printed, a zero-balance clause and a security-level clause. The grouped argument
        /// picks the zero-balance fragment that matches the calling layout.
        /// </summary>
        private string BuildAccessCondition(bool grouped)
        {
            string condition = "";
            // Starts empty when PrintRows is true, so the later parts decide whether anything is
            // added.
            if (!PrintRows) condition = StringTable.StringTable.GetString2(1272166);
            if (!ShowZeroBalances)
            {
                // The two arms differ only in their last fragment. In both arms PrintRows adds an
                // extra middle fragment, and otherwise an empty string takes its place.
                if (grouped) condition = AppendCondition(condition, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1402), PrintRows ? StringTable.StringTable.GetString2(1272224) : "", StringTable.StringTable.GetString2(1272270), InstanceHolder26.Concat)); else condition = AppendCondition(condition, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1402), PrintRows ? StringTable.StringTable.GetString2(1272224) : "", StringTable.StringTable.GetString2(1272440), InstanceHolder26.Concat));
            }
            // Admin-group users skip this clause, so they are not limited by cardSecurityLevel.
            if (!Dalratra.Classes.Statics.IsAdminGroup)
            {
                condition = AppendCondition(condition, InstanceHolder26.Concatenate(reportLabel, StringTable.StringTable.GetString2(145626), FileScanner.Invoke(ref cardSecurityLevel, FileScanner.ToStringCall), InstanceHolder26.Concat));
            }
            // The prefix fragment is added only when the measured value of the condition exceeds
            // 1. The helpers above add nothing for empty input.
            if (ProductCategories.Compare(condition, ProductCategories.Length) > 1) condition = UploadLimiter.MergeText(StringTable.StringTable.GetString2(18716), condition, UploadLimiter.StringConcat);
            return condition;
        }

        /// <summary>
        /// Joins a new clause onto an existing condition. The connector fragment depends on whether
        /// the condition already has content, and a closing fragment follows the addition. An
        /// addition that fails the check leaves the condition unchanged, so callers can pass "" for
        /// optional filters. For example, an empty condition plus clause X gives the condition, the
        /// second connector fragment, X and the closing fragment.
        /// </summary>
        private string AppendCondition(string condition, string addition)
        {
            // The addition is trimmed and uppercased only for this check. The text that is
            // appended is the original addition.
            if (ProductCategories.Compare(StringConversions.ToUpperText(addition, StringConversions.Trim), ProductCategories.Length) > 1)
            {
                if (ProductCategories.Compare(StringConversions.ToUpperText(condition, StringConversions.Trim), ProductCategories.Length) > 1)
                    return SlotHolderD.Invoke(condition, StringTable.StringTable.GetString2(395838), addition, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                else
                    return SlotHolderD.Invoke(condition, StringTable.StringTable.GetString2(828414), addition, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            return condition;
        }

        /// <summary>
        /// The appended argument picks the opening fragment. The method then adds the local-source,
        /// LDxg4Fuepc, cost-center, project, branch and BuildCondition clauses, an amount range and
        /// an optional main-account clause, in that order.
        /// </summary>
        private string BuildFilterCondition(bool appended)
        {
            string condition = appended ? StringTable.StringTable.GetString2(8702) : StringTable.StringTable.GetString2(18716);
            // This clause is concatenated directly instead of through AppendCondition, so it is
            // always present.
            condition = SlotHolderD.Invoke(condition, StringTable.StringTable.GetString2(129678), LocalSourceCondition(StringTable.StringTable.GetString2(1272528)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            condition = AppendCondition(condition, LDxg4Fuepc(StringTable.StringTable.GetString2(1272714)));
            // Search values must exceed the threshold of 5 to produce a clause. Otherwise "" is
            // passed, and AppendCondition ignores it. The same rule applies to the next two lines.
            condition = AppendCondition(condition, ProductCategories.Compare(CostCenterSearch.Value, ProductCategories.Length) > 5 ? Dalratra.Classes.DatabaseValues.CostCenterCondition(CostCenterSearch.Value, StringTable.StringTable.GetString2(311828)) : "");
            condition = AppendCondition(condition, ProductCategories.Compare(CategorySearch.Value, ProductCategories.Length) > 5 ? Dalratra.Classes.DatabaseValues.ProjectsCondition(CategorySearch.Value, StringTable.StringTable.GetString2(311918)) : "");
            condition = AppendCondition(condition, ProductCategories.Compare(BranchSearch.Value, ProductCategories.Length) > 5 ? Dalratra.Classes.DatabaseValues.BranchsCondition(BranchSearch.Value, StringTable.StringTable.GetString2(311996)) : "");
            condition = AppendCondition(condition, BuildCondition(StringTable.StringTable.GetString2(311664)));
            // Collects up to two bounds from AmountNumeric and MaxLevelNumeric. Each bound is
            // added only when StockLookup.Check passes against zero.
            string range = "";
            if (StockLookup.Check(ControlValueReader.Read(AmountNumeric, ControlValueReader.flRMthqy5B), new decimal(0), StockLookup.Primary))
                range = MessageFormatter.Format(StringTable.StringTable.GetString2(1272748), (object)ControlValueReader.Read(AmountNumeric, ControlValueReader.flRMthqy5B), MessageFormatter.Concat);
            if (StockLookup.Check(ControlValueReader.Read(MaxLevelNumeric, ControlValueReader.flRMthqy5B), new decimal(0), StockLookup.Primary))
            {
                // A joining fragment goes between the bounds only when the first bound already
                // produced text past the threshold of 10.
                if (ProductCategories.Compare(range, ProductCategories.Length) > 10) range = UploadLimiter.MergeText(range, StringTable.StringTable.GetString2(8702), UploadLimiter.StringConcat);
                range = DateFormat2.Invoke(range, StringTable.StringTable.GetString2(1272792), (object)ControlValueReader.Read(MaxLevelNumeric, ControlValueReader.flRMthqy5B), DateFormat2.Default);
            }
            // When neither numeric passes its check, the range stays empty and no clause is
            // appended.
            if (ProductCategories.Compare(range, ProductCategories.Length) > 10) condition = AppendCondition(condition, range);
            // Added only when the check box flag is off and FirstSearch has text. The same key
            // also drives OnDetailsItemChecked.
            if (!this[StringTable.StringTable.GetString2(899908)] && !Dalratra.Classes.Functions.NoText(FirstSearch.Value))
            {
                condition = AppendCondition(condition, PrinterSetup.Join(new string[]
                {
                    StringTable.StringTable.GetString2(1402),
                    Dalratra.Classes.DatabaseValues.MainAccountCondition(FirstSearch.Value, InstanceHolder26.Concatenate("", reportLabel, StringTable.StringTable.GetString2(1263736), InstanceHolder26.Concat)),
                    StringTable.StringTable.GetString2(1272836), reportLabel, StringTable.StringTable.GetString2(532468), FirstSearch.Value, StringTable.StringTable.GetString2(1378)
                }, PrinterSetup.Concat));
            }
            return condition;
        }

        /// <summary>
        /// Passes the inverse of the check box's checked state to the details grid through
        /// InstanceHolder67.
        /// </summary>
        private void OnDetailsItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            InstanceHolder67.Invoke(ValidatorHolder.Invoke(ReportGrid.Details, ValidatorHolder.Primary), !WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(899908)], WorkbookHolder.Checked), InstanceHolder67.Slot01);
        }

        /// <summary>
        /// If setting the other check box raises this handler again, isUpdating makes the nested
        /// call return at once.
        /// </summary>
        private void OnAccountItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            if (isUpdating) return;
            isUpdating = true;
            // Only the item whose uppercased text matches this fragment copies its checked state
            // to the second check box. Other items only toggle the flag.
            if (StringMatcher.MatchesText(StringConversions.ToUpperText(ItemReader.Invoke(e, ItemReader.Item), StringConversions.Slot06), StringTable.StringTable.GetString2(381302), StringMatcher.EqualsOperation))
            {
                MenuItems.Invoke(CheckBoxes[StringTable.StringTable.GetString2(381342)], WorkbookHolder.MoveNext(ItemReader.Invoke(e, ItemReader.Item), WorkbookHolder.Checked), MenuItems.Checked);
            }
            // Clears the flag so the next user click is handled.
            isUpdating = false;
        }
    }
}
