/*
 * Builds the filter text for the POS report from the form's search, date, amount, cost-center,
 * flag and bill-type controls. Most pieces start with the text from ReadPeriod() followed by a
 * fixed string from StringTable. Each piece after the first is joined to the earlier ones with the
 * separator string 8702, which is added only when the measure of the existing text from
 * ProductCategories.Compare exceeds 1. The same file also has the expand-button handler, the
 * form's Dispose override and three members that return empty text or do nothing.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dalratra.Forms.Reports
{
    public partial class POSReports : FinalReport
    {
        /// <summary>
        /// Sets DataSourceField first, then returns the filter text, or empty text when
        /// IsFilterEnabled is false.
        /// </summary>
        private string BuildWhereClause()
        {
            // Runs before the filter check, so DataSourceField is set on every call, even when the
            // filter is skipped.
            DataSourceField = InstanceHolder26.Concatenate(ReadPeriod(), StringTable.StringTable.GetString2(8414), CurrentSection, InstanceHolder26.Concat);
            // Stays empty when the filter branch is skipped, so the caller gets empty text.
            string where = "";
            string condition = "";
            if (IsFilterEnabled())
            {
                double dateValue;
                decimal amount;
                where = PrinterSetup.Join(new[] { ReadPeriod(), StringTable.StringTable.GetString2(1190962), AccountFilter, StringTable.StringTable.GetString2(130204), BuildCheckedColumnsList(), StringTable.StringTable.GetString2(8254) }, PrinterSetup.Concat);
                // When the text from the previous line measures above 5, it is wrapped between
                // strings 1402 and 1190988 and followed by a second period and account part.
                // Otherwise it is replaced by the shorter period and account part alone, and the
                // previous line's result is dropped.
                if (ProductCategories.Compare(where, ProductCategories.Length) > 5) where = PrinterSetup.Join(new[] { StringTable.StringTable.GetString2(1402), where, StringTable.StringTable.GetString2(1190988), ReadPeriod(), StringTable.StringTable.GetString2(1190962), AccountFilter, StringTable.StringTable.GetString2(13018) }, PrinterSetup.Concat);
                else where = SlotHolderD.Concatenate(ReadPeriod(), StringTable.StringTable.GetString2(1190962), AccountFilter, StringTable.StringTable.GetString2(13018), SlotHolderD.ConcatOperation);
                // The search value is added only when its measure is above 3.
                if (ProductCategories.Compare(FirstSearch.Value, ProductCategories.Length) > 3)
                {
                    // Every block below opens with this same separator step, so pieces are joined
                    // in a fixed order.
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    where = SlotHolderD.Concatenate(where, PeriodCache, StringTable.StringTable.GetString2(1191004), FormatAmount(Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1187306), FirstSearch.Value.Replace("'", "''"), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.WP_ByType)), SlotHolderD.ConcatOperation);
                }
                // BuildCondition receives a column name made of the period prefix and string
                // 297692. Its result is added only when it measures above 3.
                condition = BuildCondition(UploadLimiter.MergeText(ReadPeriod(), StringTable.StringTable.GetString2(297692), UploadLimiter.Concat));
                if (ProductCategories.Compare(condition, ProductCategories.Length) > 3)
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    where = UploadLimiter.MergeText(where, condition, UploadLimiter.Concat);
                }
                // Works like the first search, but with a different comparison string (1191034).
                // The quotes in the value are again doubled before it is passed to GetNumber.
                if (ProductCategories.Compare(SecondSearch.Value, ProductCategories.Length) > 3)
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    where = SlotHolderD.Concatenate(where, PeriodCache, StringTable.StringTable.GetString2(1191034), FormatAmount(Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1187306), SecondSearch.Value.Replace("'", "''"), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.WP_ByType)), SlotHolderD.ConcatOperation);
                }
                // A From date is used only when its value is above 3.
                if (FromDate2.DateValue > 3)
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    dateValue = FromDate2.DateValue;
                    where = PrinterSetup.Join(new[] { where, StringTable.StringTable.GetString2(8186), ReadPeriod(), StringTable.StringTable.GetString2(8414), StringMatcher.MatchesText(TextConverter.ToUpperText(ReadPeriod(), TextConverter.ToUpper), StringTable.StringTable.GetString2(1127782), StringMatcher.EqualsOperation) ? StringTable.StringTable.GetString2(31634) : StringTable.StringTable.GetString2(551938), StringTable.StringTable.GetString2(130190), SessionToken.Format(ref dateValue, SessionToken.ToStringCall) }, PrinterSetup.Concat);
                }
                if (ClosingDate.DateValue > 3)
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    // Adds 1 to the chosen closing value before formatting, so the bound sits one
                    // step past the date the user picked.
                    dateValue = ClosingDate.DateValue + 1d;
                    where = PrinterSetup.Join(new[] { where, StringTable.StringTable.GetString2(8186), ReadPeriod(), StringTable.StringTable.GetString2(8414), StringMatcher.MatchesText(TextConverter.ToUpperText(ReadPeriod(), TextConverter.ToUpper), StringTable.StringTable.GetString2(1127782), StringMatcher.EqualsOperation) ? StringTable.StringTable.GetString2(31634) : StringTable.StringTable.GetString2(551938), StringTable.StringTable.GetString2(130198), SessionToken.Format(ref dateValue, SessionToken.ToStringCall) }, PrinterSetup.Concat);
                }
                // Reads MinAmount and checks it against zero. The amount is read again on the next
                // lines for formatting.
                if (StockLookup.Check(ControlValueReader.Read(MinAmount, ControlValueReader.Default), new decimal(0), StockLookup.Primary))
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    amount = ControlValueReader.Read(MinAmount, ControlValueReader.Default);
                    where = SlotHolderD.Concatenate(where, ReadPeriod(), StringTable.StringTable.GetString2(1191064), DecimalFormatter.Format(ref amount, DecimalFormatter.ToStringCall), SlotHolderD.ConcatOperation);
                }
                // Follows the same steps as the minimum amount, with comparison string 1191094.
                if (StockLookup.Check(ControlValueReader.Read(MaxAmount, ControlValueReader.Default), new decimal(0), StockLookup.Primary))
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    amount = ControlValueReader.Read(MaxAmount, ControlValueReader.Default);
                    where = SlotHolderD.Concatenate(where, ReadPeriod(), StringTable.StringTable.GetString2(1191094), DecimalFormatter.Format(ref amount, DecimalFormatter.ToStringCall), SlotHolderD.ConcatOperation);
                }
                // DatabaseValues.CostCenterCondition builds this piece from the search value and a
                // column name made of the period prefix and string 297588.
                if (!CostCenterSearch.IsEmpty)
                {
                    if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                    where = UploadLimiter.MergeText(where, Dalratra.Classes.DatabaseValues.CostCenterCondition(CostCenterSearch.Value, UploadLimiter.MergeText(ReadPeriod(), StringTable.StringTable.GetString2(297588), UploadLimiter.Concat)), UploadLimiter.Concat);
                }
                // The upper-cased period text decides whether the flag filter below applies.
                string section = TextConverter.ToUpperText(ReadPeriod(), TextConverter.ToUpper);
                // The flag filter applies only when the period text is null or matches neither
                // 1127782 nor 1127798.
                if (section == null || !StringMatcher.MatchesText(section, StringTable.StringTable.GetString2(1127782), StringMatcher.EqualsOperation) && !StringMatcher.MatchesText(section, StringTable.StringTable.GetString2(1127798), StringMatcher.EqualsOperation))
                {
                    // A piece is added only when exactly one of the two indexed flags is set. When
                    // both or neither are set, the filter is left as it is.
                    if (this[StringTable.StringTable.GetString2(130946)] != this[StringTable.StringTable.GetString2(130980)])
                    {
                        if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                        // The flag that is set picks the comparison string: 1191124 for the first
                        // flag, 1191158 for the second.
                        if (this[StringTable.StringTable.GetString2(130946)]) where = InstanceHolder26.Concatenate(where, ReadPeriod(), StringTable.StringTable.GetString2(1191124), InstanceHolder26.Concat);
                        else where = InstanceHolder26.Concatenate(where, ReadPeriod(), StringTable.StringTable.GetString2(1191158), InstanceHolder26.Concat);
                    }
                }
                // The bills condition is built only when WithBillType measures above 1.
                if (ProductCategories.Compare(WithBillType, ProductCategories.Length) > 1)
                {
                    // This reuses the condition variable, so the value from BuildCondition is
                    // overwritten here.
                    condition = BuildBillsCondition();
                    if (ProductCategories.Compare(condition, ProductCategories.Length) > 1)
                    {
                        // The bills condition is wrapped in the same pair of strings (1402 and
                        // 8254) used for the wrap on the account line.
                        if (ProductCategories.Compare(where, ProductCategories.Length) > 1) where = UploadLimiter.MergeText(where, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                        where = SlotHolderD.Concatenate(where, StringTable.StringTable.GetString2(1402), condition, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
                    }
                }
            }
            // Returns the joined text. With the filter on and no control filled, it holds only the
            // period and account part.
            return where;
        }

        /// <summary>
        /// Returns a constant, so the filter branch in BuildWhereClause runs on every call.
        /// </summary>
        private bool IsFilterEnabled()
        {
            return true;
        }

        /// <summary>
        /// Enables AmountField first, then sets the tab panel to its expanded state.
        /// </summary>
        private void OnExpandClicked(object sender, EventArgs e)
        {
            ProductFields.Apply(AmountField, true, ProductFields.Enabled);
            TabPanel.IsExpand = true;
        }

        /// <summary>
        /// The components container is disposed only when disposing is true and it exists. The base
        /// Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeHelper.Apply(components, DisposeHelper.Dispose);
            }
            base.Dispose(disposing);
        }

        // The condition on a column that the bill and summary reports add after the period; nothing shows which choice it reads, so it gives no condition.
        private string GetColumnFilter(string column)
        {
            return "";
        }

        // Runs on the details grid once the columns of the POS report are defined; nothing shows what it changes, so it does nothing.
        private void HPromCom(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid)
        {
        }

        // Run with the pressed button's name before the account report loads; nothing shows which controls it loads, so it does nothing.
        private void LoadChildControls(string name)
        {
        }
    }
}
