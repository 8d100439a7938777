/*
 * Builds the footer and header of the POS report from database totals. FillFooter clears the
 * footer and then adds term/value rows. Each block is switched on by a flag read through the
 * form's string indexer, and each value comes from a query assembled from string-table fragments,
 * AccountFilter and a filter clause, run against DataCore or PosCore. The method sets the period
 * through SetPeriod and changes CurrentSection before some queries, restoring the section in one
 * place. GetFormattedFilter and GetFormattedBranch wrap BuildWhereClause so that those queries
 * pick up the current filter.
 */
using ProgramLanguage = Dalratra.Classes.ProgramLanguage;
using Functions = Dalratra.Classes.Functions;
using DatabaseProperties = Dalratra.DatabaseProperties;
using DatabaseValues = Dalratra.Classes.DatabaseValues;
using EFunctions=Dalratra.Classes.Functions;
using Dalratra.Classes;
namespace Dalratra.Forms.Reports
{
    public partial class POSReports : Dalratra.Forms.Inherits.FinalReport
    {

        #region Methods
        private void FillFooter()
        {
            // Holds a running sum of the amounts from the first two flagged blocks. Sales is
            // reused for each block's own amount.
            double Value = 0;
            // Both the footer rows and the footer columns are cleared first, so the rows added
            // below start from an empty footer.
            ControlInitializer.Apply(InstanceHolder59.GetRows(ReportGrid.Footer, InstanceHolder59.Rows), ControlInitializer.ClearCall);
            ControlInitializer.Apply(UpsilonStateHolder.GetColumns(ReportGrid.Footer, UpsilonStateHolder.ColsProperty), ControlInitializer.ClearCall);
            // Each footer row then holds a term in column 0 and its value in column 1, matching
            // the AddFooterValue(term, value, format) calls.
            ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
            double Sales = 0;
            string savedSection;
            TBReader tb, itb, tb2;
            if (this[StringTable.StringTable.GetString2(1169298)])
            {
                SetPeriod(StringTable.StringTable.GetString2(36930));
                CurrentSection = StringTable.StringTable.GetString2(13880);
                // Sales is the sum of two queries that share AccountFilter and the branch
                // fragment. Only this first query also ends with an extra trailing fragment.
                Sales = Functions.GetNumber(StringTable.StringTable.GetString2(1186460) + AccountFilter + StringTable.StringTable.GetString2(13018) + GetFormattedBranch() + StringTable.StringTable.GetString2(8254), DataAccessingType.DataCore);
                Sales += Functions.GetNumber(StringTable.StringTable.GetString2(1186776) + AccountFilter + StringTable.StringTable.GetString2(13018) + GetFormattedBranch(), DataAccessingType.DataCore);
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(34864), Sales, DatabaseProperties.ValuesFormat);
                Value += Sales;
            }
            if (this[StringTable.StringTable.GetString2(1169336)])
            {
                Sales = Functions.GetNumber(StringTable.StringTable.GetString2(1186906) + AccountFilter + StringTable.StringTable.GetString2(13018) + GetFormattedBranch() + StringTable.StringTable.GetString2(8254), DataAccessingType.DataCore);
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(164718), Sales, DatabaseProperties.ValuesFormat);
                // Value is written before this block's Sales is added to it, so this row shows
                // only the first block's amount. For example, with 100 from the first block and 40
                // here, the row shows 100 and Value becomes 140.
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1187162), Value, DatabaseProperties.ValuesFormat);
                Value += Sales;
            }
            if (this[StringTable.StringTable.GetString2(534450)])
            {
                // A query returns an account string, which BillCachAccount maps before
                // AccountBalance computes its balance with the false option.
                Sales = DatabaseValues.AccountBalance(DatabaseValues.BillCachAccount(Functions.GetString(StringTable.StringTable.GetString2(1187184) + AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.DataCore)), false);
                ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1187278), Sales, DatabaseProperties.ValuesFormat);
            }
            // The opening-balance row needs SecondSearch text longer than five characters. Shorter
            // text skips the whole block.
            if (this[StringTable.StringTable.GetString2(1169492)] && SecondSearch.Value.Length > 5)
            {
                OpeningBalance2 = 0;
                // Single quotes are doubled so the search text stays inside the SQL string literal
                // it is inserted into.
                OpeningBalance2 = Functions.GetNumber(StringTable.StringTable.GetString2(1187306) + SecondSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.DataCore);
                // Only a positive opening balance adds a row. Zero or negative results add
                // nothing.
                if (OpeningBalance2 > 0)
                {
                    // Uses the same account lookup as the earlier balance row, but calls the
                    // AccountBalance overload with the default currency, its rate, 0 and
                    // OpeningBalance2.
                    ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(1169522), DatabaseValues.AccountBalance(DatabaseValues.BillCachAccount(Functions.GetString(StringTable.StringTable.GetString2(1187184) + AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.DataCore)), DatabaseProperties.DefaultCurrency, DatabaseValues.CurrencyRate(DatabaseProperties.DefaultCurrency), 0, OpeningBalance2), DatabaseProperties.ValuesFormat);
                }
            }
            SetPeriod(StringTable.StringTable.GetString2(292434));
            // This is the only row formatted as a quantity, and it shows FirstColumnTotal.
            if (this[StringTable.StringTable.GetString2(22378)]) ReportGrid.AddFooterValue(Translator.Term(StringTable.StringTable.GetString2(22378)), FirstColumnTotal, DatabaseProperties.QuantityFormat);
            // CurrentSection is changed only while the query string is built and is restored right
            // after.
            savedSection = CurrentSection;
            CurrentSection = StringTable.StringTable.GetString2(380092);
            tb = Functions.GetTBReader(StringTable.StringTable.GetString2(1187414) + GetFormattedFilter() + StringTable.StringTable.GetString2(1188554) + GetFormattedFilter() + StringTable.StringTable.GetString2(1189146), DataAccessingType.DataCore);
            CurrentSection = savedSection;
            GrandTotal = 0;
            // Each row adds its raw amount to GrandTotal and shows that amount divided by
            // AmountField.Value. For example, 500 with AmountField at 100 shows 5.
            while (tb.Read())
            {
                GrandTotal += tb.GetDouble(StringTable.StringTable.GetString2(1189406));
                ReportGrid.AddFooterValue(Term(tb.GetString(StringTable.StringTable.GetString2(24382))), tb.GetDouble(StringTable.StringTable.GetString2(1189406)) / AmountField.Value, DatabaseProperties.ValuesFormat);
            }
            // The header rows are cleared before the search descriptions are written into them.
            ControlInitializer.Apply(InstanceHolder59.GetRows(ReportGrid.Header, InstanceHolder59.Rows), ControlInitializer.ClearCall);
            // When Compare gives a positive result for the header columns, the tag of the header's
            // item 0 is set to null.
            if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), ProductCategories.Count) > 0) CellValueSetter.SetCellValue2(CalendarView.GetItem(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), 0, CalendarView.Item), null, CellValueSetter.Tag);
            // A header line is added only when the search has label text. It reads as search text,
            // then a separator fragment, then the label.
            if (SearchTextReader.ToUpperText(FirstSearch, SearchTextReader.LabelText).Length > 0) AddHeaderText2(0, SearchTextReader.ToUpperText(FirstSearch, SearchTextReader.SearchText) + StringTable.StringTable.GetString2(12032) + SearchTextReader.ToUpperText(FirstSearch, SearchTextReader.LabelText));
            if (SearchTextReader.ToUpperText(SecondSearch, SearchTextReader.LabelText).Length > 0) AddHeaderText2(0, SearchTextReader.ToUpperText(SecondSearch, SearchTextReader.SearchText) + StringTable.StringTable.GetString2(12032) + SearchTextReader.ToUpperText(SecondSearch, SearchTextReader.LabelText));
            CurrentSection = StringTable.StringTable.GetString2(380092);
            // For each PosCore row matching ExtraSearch, an account condition built from two of
            // its columns filters a DataCore query. Each row of that query becomes a footer row
            // whose term joins two columns with a separator.
            if (!ExtraSearch.IsEmpty)
            {
                SetPeriod(StringTable.StringTable.GetString2(178546));
                itb = Functions.GetTBReader(StringTable.StringTable.GetString2(778530) + ExtraSearch.Value + StringTable.StringTable.GetString2(1378), DataAccessingType.PosCore);
                while (itb.Read())
                {
                    tb2 = Functions.GetTBReader(StringTable.StringTable.GetString2(1189442) + DatabaseValues.AccountCondition(itb.GetString(StringTable.StringTable.GetString2(83526)), itb.GetString(StringTable.StringTable.GetString2(311786))) + StringTable.StringTable.GetString2(1190616) + GetFormattedFilter() + StringTable.StringTable.GetString2(1190630), DataAccessingType.DataCore);
                    GrandTotal = 0;
                    while (tb2.Read())
                    {
                        ReportGrid.AddFooterValue(ProgramLanguage.Term(tb2.GetString(StringTable.StringTable.GetString2(24382))) + StringTable.StringTable.GetString2(129494) + tb2.GetString(StringTable.StringTable.GetString2(32436)), tb2.GetDouble(StringTable.StringTable.GetString2(22416)), DatabaseProperties.ValuesFormat);
                    }
                }
            }
            // This is double division, so an AmountField.Value of zero yields infinity or NaN
            // rather than an exception.
            ReportGrid.AddFooterValue(Translator.Term(StringTable.StringTable.GetString2(12134)), GrandTotal / AmountField.Value, DatabaseProperties.ValuesFormat);
            SlotHolderBB.Apply(MapMarker.GetItem(ReportGrid.Details, MapMarker.Primary), 1, SlotHolderBB.Slot11);
        }

        /// <summary>
        /// Converts the first value returned by a query filtered on AccountFilter into a DateTime
        /// through Functions.CDate.
        /// </summary>
        private System.DateTime GetReportDate()
        {
            return Functions.CDate(Functions.GetObject(StringTable.StringTable.GetString2(1190812) + AccountFilter + StringTable.StringTable.GetString2(1378), DataAccessingType.DataCore));
        }

        private string GetFormattedFilter()
        {
            string S = BuildWhereClause();
            // The connecting fragment is prepended only to a non-empty clause, so an empty filter
            // adds nothing to the query.
            if (S.Length > 0) S = StringTable.StringTable.GetString2(18716) + S;
            return S;
        }

        private string GetFormattedBranch()
        {
            string S = BuildWhereClause();
            // Takes the same clause as GetFormattedFilter but with a different leading fragment.
            // It is used in the sales queries.
            if (S.Length > 0) S = StringTable.StringTable.GetString2(8702) + S;
            return S;
        }

        private string ReadPeriod()
        {
            // Seeds PeriodCache from PeriodText when the cache has no text, but the method returns
            // PeriodText itself.
            if (Functions.NoText(PeriodCache)) PeriodCache = PeriodText;
            return PeriodText;
        }

        /// <summary>
        /// Keeps PeriodText and PeriodCache equal after every explicit period change.
        /// </summary>
        private void SetPeriod(string value) { PeriodText = PeriodCache = value; }
        #endregion
    }
}
