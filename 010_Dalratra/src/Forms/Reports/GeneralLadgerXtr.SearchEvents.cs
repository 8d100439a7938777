/*
 * Sets up and runs the report from its search panel. The change and refresh handlers call
 * UpdateSearchNeeded, which clears AccountSearch.IsNeeded whenever any search field passes the
 * ProductCategories.Compare threshold of 5. CheckCurrency fills the currency and cost-level fields
 * from the chosen account. PrepareReport sets the currency, closing-balance and conversion-rate
 * fields, then writes the filter headers through ApplyReportFilters, then calls FillReportGrid.
 * RegisterReportFields declares the fields the report offers, each keyed by a pair of string-table
 * entries.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralLadgerXtr : Inherits.FinalReport
    {
        /// <summary>
        /// Adds the date headers first. It then adds a row-0 header line for each of the five
        /// filters whose value passes the Compare test with a result above 0. Each line is joined
        /// from the field's label text, one shared string-table entry and the field's text. The
        /// account and main-cost lines read their labels from separate label controls, while the
        /// other lines use the search control's own LabelText.
        /// </summary>
        private void ApplyReportFilters()
        {
            AddDateHeaders(true);
            if (ProductCategories.Compare(AccountSearch.Value, ProductCategories.Length) > 0)
                AddHeaderText2(0, InstanceHolder26.Concatenate(StringConversions.ToUpperText(accountLabel, StringConversions.Text), StringTable.StringTable.GetString2(236232), StringConversions.ToUpperText(AccountSearch, StringConversions.Text), InstanceHolder26.Concat));
            if (ProductCategories.Compare(SrhMainCost.Value, ProductCategories.Length) > 0)
                AddHeaderText2(0, InstanceHolder26.Concatenate(StringConversions.ToUpperText(mainCostLabel, StringConversions.Text), StringTable.StringTable.GetString2(236232), StringConversions.ToUpperText(SrhMainCost, StringConversions.Text), InstanceHolder26.Concat));
            if (ProductCategories.Compare(SrhProject.Value, ProductCategories.Length) > 0)
                AddHeaderText2(0, InstanceHolder26.Concatenate(StringConversions.ToUpperText(SrhProject, StringConversions.LabelText), StringTable.StringTable.GetString2(236232), StringConversions.ToUpperText(SrhProject, StringConversions.Text), InstanceHolder26.Concat));
            if (ProductCategories.Compare(SrhBranch.Value, ProductCategories.Length) > 0)
                AddHeaderText2(0, InstanceHolder26.Concatenate(StringConversions.ToUpperText(SrhBranch, StringConversions.LabelText), StringTable.StringTable.GetString2(236232), StringConversions.ToUpperText(SrhBranch, StringConversions.Text), InstanceHolder26.Concat));
            if (ProductCategories.Compare(searchCustomer.Value, ProductCategories.Length) > 0)
                AddHeaderText2(0, InstanceHolder26.Concatenate(StringConversions.ToUpperText(searchCustomer, StringConversions.LabelText), StringTable.StringTable.GetString2(236232), StringConversions.ToUpperText(searchCustomer, StringConversions.Text), InstanceHolder26.Concat));
            // The currency line goes on header row 1 and is added on every run, even when nothing
            // else was filtered.
            AddHeaderText2(1, InstanceHolder26.Concatenate(StringConversions.ToUpperText(CurrencySearch2, StringConversions.LabelText), StringTable.StringTable.GetString2(236232), StringConversions.ToUpperText(CurrencySearch2, StringConversions.Text), InstanceHolder26.Concat));
        }
        /// <summary>
        /// The order of steps matters. The four state fields are assigned before FillReportGrid is
        /// called, so anything FillReportGrid reads from them holds this run's values. The headers
        /// are written before the grid is filled.
        /// </summary>
        private void PrepareReport(Dalratra.Controls.ViewData.ObdavoReportGrid dataGrid)
        {
            // This is true only when the selected currency text matches the database default
            // currency under StringMatcher.EqualsOperation.
            isDefaultCurrency = StringMatcher.MatchesText(StringConversions.ToUpperText(CurrencySearch2.Value, StringConversions.ToUpper), StringConversions.ToUpperText(DatabaseProperties.DefaultCurrency, StringConversions.ToUpper), StringMatcher.EqualsOperation);
            IncludeClosingBalance = WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(129522)], WorkbookHolder.Checked);
            ApplyReportFilters();
            // The conversion rate is taken from AmountField's text through EnCoding.Val.
            ConversionRate = Dalratra.Classes.EnCoding.Val(StringConversions.ToUpperText(AmountField, StringConversions.Text));
            FillReportGrid(dataGrid);
        }
        private void HandleEmptyClick(object sc, EventArgs e)
        {
        }
        private void OnFieldsRefreshed(object sc, EventArgs e)
        {
            UpdateSearchNeeded();
        }
        /// <summary>
        /// It acts only when AccountSearch passes the Compare test with a result above 0. The
        /// account's default currency replaces CurrencySearch2 only when the lookup returns a value
        /// that also passes that test, so an empty lookup leaves the current currency as it is.
        /// </summary>
        private void CheckCurrency(object sc, EventArgs e)
        {
            if (ProductCategories.Compare(AccountSearch.Value, ProductCategories.Length) > 0)
            {
                string Cur = Dalratra.Classes.DatabaseValues.AccountDefaultCurrency(AccountSearch.Value);
                if (ProductCategories.Compare(Cur, ProductCategories.Length) > 0) CurrencySearch2.Value = Cur;
                // This uses a stricter threshold of 5. For example, an account value whose
                // comparison gives 3 updates the currency but leaves CostLevelSearch unchanged.
                if (ProductCategories.Compare(AccountSearch.Value, ProductCategories.Length) > 5) CostLevelSearch.Value = StringTable.StringTable.GetString2(646586);
            }
        }
        /// <summary>
        /// The flag is recomputed from the current field values on every call, so the handlers can
        /// call it in any order. AccountSearch is in the list too, so a filled account also makes
        /// itself not required. For example, a project comparison of 7 with all other fields at 5
        /// or below gives otherFilterUsed = true and IsNeeded = false. When all eleven fields are
        /// at 5 or below, the account becomes required.
        /// </summary>
        private void UpdateSearchNeeded()
        {
            bool otherFilterUsed =
                ProductCategories.Compare(AccountSearch.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(SrhMainCost.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(SrhProject.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(SrhBranch.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(searchCustomer.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(CostLevelSearch.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(searchAccount.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(searchDescription.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(searchVoucher.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(searchCurrency.Value, ProductCategories.Length) > 5
                || ProductCategories.Compare(searchCostCenter.Value, ProductCategories.Length) > 5;
            AccountSearch.IsNeeded = !otherFilterUsed;
        }
        private void OnSearchChanged(object sc, EventArgs e)
        {
            UpdateSearchNeeded();
        }
        private void OnProjectChanged(object sc, EventArgs e)
        {
            UpdateSearchNeeded();
        }
        /// <summary>
        /// Each field is registered with a pair of string-table entries and a value type.
        /// Search-type fields are also bound to an ICardType, which decides which card list backs
        /// them: currency, accounts, projects, cost centers, branches or categories. The five
        /// Category fields all share that card type.
        /// </summary>
        private void RegisterReportFields(object sc, EventArgs e)
        {
            AddField2(StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(31606), ValueType.Date);
            AddField2(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12478), ValueType.Number);
            AddField2(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(12514), ValueType.Number);

            AddFieldWithCardType(StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(30860), ValueType.Search, 0, ICardType.Currency);
            AddField2(StringTable.StringTable.GetString2(777784), StringTable.StringTable.GetString2(502740), ValueType.Text);
            AddField2(StringTable.StringTable.GetString2(12624), StringTable.StringTable.GetString2(12624), ValueType.Text);

            AddField2(StringTable.StringTable.GetString2(659824), StringTable.StringTable.GetString2(648134), ValueType.Text);

            AddField2(StringTable.StringTable.GetString2(659864), StringTable.StringTable.GetString2(648216), ValueType.Text);
            AddField2(StringTable.StringTable.GetString2(659904), StringTable.StringTable.GetString2(648298), ValueType.Text);
            AddField2(StringTable.StringTable.GetString2(659944), StringTable.StringTable.GetString2(648380), ValueType.Text);
            AddFieldWithCardType(StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(12554), ValueType.Search, 0, ICardType.AllAccounts);

            AddField2(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(176228), ValueType.Number);
            AddField2(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(176284), ValueType.Number);
            AddField2(StringTable.StringTable.GetString2(235582), StringTable.StringTable.GetString2(766628), ValueType.Number);
            AddField2(StringTable.StringTable.GetString2(284362), StringTable.StringTable.GetString2(252842), ValueType.Number);

            AddFieldWithCardType(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), ValueType.Search, 0, ICardType.Projects);
            AddFieldWithCardType(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), ValueType.Search, 0, ICardType.CostCenters);
            AddFieldWithCardType(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), ValueType.Search, 0, ICardType.Branches);
            AddFieldWithCardType(StringTable.StringTable.GetString2(778352), StringTable.StringTable.GetString2(65976), ValueType.Search, 0, ICardType.AllAccounts);
            AddFieldWithCardType(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(302998), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(303046), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(303126), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(303206), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(303286), ValueType.Search, 0, ICardType.Category);
        }
        /// <summary>
        /// When CostLevelSearch passes the threshold of 5, the account is cleared before the
        /// recalculation. UpdateSearchNeeded therefore no longer counts the account among the
        /// filled fields.
        /// </summary>
        private void OnCurrencyChanged(object c, EventArgs e)
        {
            if (ProductCategories.Compare(CostLevelSearch.Value, ProductCategories.Length) > 5)
                AccountSearch.Value = "";

            UpdateSearchNeeded();
        }
        private void OnFormClosing(object c, System.ComponentModel.CancelEventArgs e)
        {
            UpdateSearchNeeded();
        }
        /// <summary>
        /// The designer components are released through CloseDisposer only when disposing is true
        /// and components exists. base.Dispose runs in every case, so the inherited report form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                CloseDisposer.Apply(components, CloseDisposer.Dispose);
            }
            base.Dispose(disposing);
        }
    }
}
