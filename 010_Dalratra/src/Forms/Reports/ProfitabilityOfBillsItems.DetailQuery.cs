/*
 * Builds the report's text for the chosen price method by fetching numbered fragments from the
 * string table and joining them with PrinterSetup.Concat. ColumnName, the formatted AmountField
 * rate or PeriodCombo.Value are spliced in between the fragments. BuildSqlQuery picks a fragment
 * layout from priceMethod and UseDetailPriceByInfo, and hands the detailed layouts to
 * BuildDetailQuery with a header id chosen per case. It also sets IsCompact, so IsCompact reflects
 * the layout chosen by the most recent BuildSqlQuery call.
 */
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfBillsItems : FinalReport
    {
        /// <summary>
        /// Each fragment is selected by its numeric id alone through StringTable.GetString2.
        /// </summary>
        private static string Sql(int id)
        {
            return StringTable.StringTable.GetString2(id);
        }

        /// <summary>
        /// AmountField.Value is copied into a local because Format takes it by ref. It is formatted
        /// with the pattern in fragment 31042 and the default mode.
        /// </summary>
        private string FormattedRate()
        {
            double rate = AmountField.Value;
            return NumberFormatter2.Format(ref rate, Sql(31042), NumberFormatter2.DefaultMode);
        }

        /// <summary>
        /// headerId changes only the leading fragment. The rest is shared: ColumnName three times,
        /// then nine conditional filters separated by fragment 5004 with none after the last, then
        /// the rate. So BuildDetailQuery(431176) and BuildDetailQuery(432006) differ only in their
        /// first piece.
        /// </summary>
        private string BuildDetailQuery(int headerId)
        {
            return PrinterSetup.Join(new[]
            {
                Sql(headerId), ColumnName, Sql(431212), ColumnName, Sql(431244), ColumnName, Sql(431268),
                BuildConditionalFilter(Sql(30210), Sql(211624)), Sql(5004),
                BuildConditionalFilter(Sql(36596), Sql(211716)), Sql(5004),
                BuildConditionalFilter(Sql(36484), Sql(211674)), Sql(5004),
                BuildConditionalFilter(Sql(31776), Sql(211584)), Sql(5004),
                BuildConditionalFilter(Sql(11760), Sql(354360)), Sql(5004),
                BuildConditionalFilter(Sql(30010), Sql(354476)), Sql(5004),
                BuildConditionalFilter(Sql(30060), Sql(354592)), Sql(5004),
                BuildConditionalFilter(Sql(30110), Sql(354708)), Sql(5004),
                BuildConditionalFilter(Sql(30160), Sql(354824)),
                Sql(431302), ColumnName, Sql(431324), FormattedRate(), Sql(431146)
            }, PrinterSetup.Concat);
        }

        private string BuildSqlQuery()
        {
            // IsCompact starts as true, and each branch that produces a detailed layout clears it.
            // The None case, the default case and the non-detail layouts for LastPurchasePrice and
            // CostAverage leave it true.
            IsCompact = true;
            var sMessage = "";

            switch (priceMethod)
            {
                case PriceType.SavedCostPrice:
                    IsCompact = false;
                    sMessage = PrinterSetup.Join(new[]
                    {
                        Sql(5004), ColumnName, Sql(431110), FormattedRate(), Sql(431146)
                    }, PrinterSetup.Concat);
                    break;

                case PriceType.LastPurchasePrice:
                    // Without the detail flag, the compact layout repeats ColumnName plus the rate
                    // three times, closed by fragment 431622.
                    if (UseDetailPriceByInfo)
                    {
                        IsCompact = false;
                        sMessage = BuildDetailQuery(431176);
                    }
                    else
                    {
                        sMessage = PrinterSetup.Join(new[]
                        {
                            Sql(431340), ColumnName, Sql(431324), FormattedRate(),
                            Sql(431390), ColumnName, Sql(431324), FormattedRate(),
                            Sql(431506), ColumnName, Sql(431324), FormattedRate(),
                            Sql(431622)
                        }, PrinterSetup.Concat);
                    }
                    break;

                case PriceType.CostAverage:
                    if (UseDetailPriceByInfo)
                    {
                        IsCompact = false;
                        sMessage = BuildDetailQuery(431656);
                    }
                    else
                    {
                        sMessage = PrinterSetup.Join(new[]
                        {
                            Sql(431692), ColumnName, Sql(431324), FormattedRate(),
                            Sql(431742), ColumnName, Sql(431324), FormattedRate(),
                            Sql(431858), ColumnName, Sql(431324), FormattedRate(),
                            Sql(431974)
                        }, PrinterSetup.Concat);
                    }
                    break;

                // CostByDate uses the detail layout whatever UseDetailPriceByInfo holds.
                case PriceType.CostByDate:
                    sMessage = BuildDetailQuery(432006);
                    IsCompact = false;
                    break;

                case PriceType.FIFO:
                    if (UseDetailPriceByInfo)
                    {
                        IsCompact = false;
                        sMessage = BuildDetailQuery(432044);
                    }
                    else
                    {
                        sMessage = PrinterSetup.Join(new[]
                        {
                            Sql(432082), ColumnName, Sql(432144), ColumnName, Sql(431324), FormattedRate(), Sql(431146)
                        }, PrinterSetup.Concat);
                    }

                    // FIFO always ends with IsCompact false, including its compact two-column
                    // layout.
                    IsCompact = false;
                    break;

                case PriceType.None:
                    // A single fixed fragment, with no column and no rate.
                    sMessage = Sql(432170);
                    break;

                default:
                    // Any other priceMethod value inserts PeriodCombo.Value three times and uses
                    // neither ColumnName nor the rate.
                    sMessage = PrinterSetup.Join(new[]
                    {
                        Sql(412422), PeriodCombo.Value, Sql(432270), PeriodCombo.Value,
                        Sql(432318), PeriodCombo.Value, Sql(432368)
                    }, PrinterSetup.Concat);
                    break;
            }

            return sMessage;
        }
    }
}
