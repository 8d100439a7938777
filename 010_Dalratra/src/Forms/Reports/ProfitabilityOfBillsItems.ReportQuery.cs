/*
 * Assembles the title and query text for the profitability report on this form, entirely by
 * concatenating string-table fragments with values from the form's controls and database
 * properties. BuildReportQuery is the main path. It reads the price type chosen in PeriodCombo and
 * stores it and the matching security level in fields. It then joins a fixed prefix, the column
 * list from BuildSelectColumns, field statements from reportFields, the inner text from
 * BuildSqlQuery and the filter from GetFilterCondition. Every property here rebuilds its string on
 * each read, so each read of BuildReportQuery also resets priceMethod and securityLevel.
 */
using System.Linq;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Inherits;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfBillsItems : FinalReport
    {
        /// <summary>
        /// Rebuilt on each read from fragment 421110, the current BuildCondition() text and
        /// fragment 425046, so it follows whatever condition the form holds at that moment.
        /// </summary>
        private string ReportTitle
        {
            get
            {
                string str = (InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(421110),
                    BuildCondition(), StringTable.StringTable.GetString2(425046), InstanceHolder26.Concat
                    ));

                return str;
            }
        }

        /// <summary>
        /// Produces the column list by walking a fixed set of 35 field names in array order and
        /// appending each one prefixed by ColumnName and fragment 8414.
        /// </summary>
        private string BuildSelectColumns()
        {
            string columns = "";

            // Array order is the column order of the result, so inserting or removing an entry
            // shifts every later column.
            string[] fields = new string[]
            {
                StringTable.StringTable.GetString2(230218), StringTable.StringTable.GetString2(427368),
                StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(427400),
                StringTable.StringTable.GetString2(299524), StringTable.StringTable.GetString2(427446),
                StringTable.StringTable.GetString2(299562), StringTable.StringTable.GetString2(427478),
                StringTable.StringTable.GetString2(427506), StringTable.StringTable.GetString2(25046),
                StringTable.StringTable.GetString2(427552), StringTable.StringTable.GetString2(427578),
                StringTable.StringTable.GetString2(427608), StringTable.StringTable.GetString2(427660),
                StringTable.StringTable.GetString2(427692), StringTable.StringTable.GetString2(27520),
                StringTable.StringTable.GetString2(427740), StringTable.StringTable.GetString2(427764),
                StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(180686),
                StringTable.StringTable.GetString2(180900), StringTable.StringTable.GetString2(21854),
                StringTable.StringTable.GetString2(25644), StringTable.StringTable.GetString2(427792),
                StringTable.StringTable.GetString2(49440), StringTable.StringTable.GetString2(381056),
                StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(414824),
                StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31742),
                StringTable.StringTable.GetString2(190856), StringTable.StringTable.GetString2(190878),
                StringTable.StringTable.GetString2(414852), StringTable.StringTable.GetString2(380986),
                StringTable.StringTable.GetString2(45230)
            };

            foreach (string field in fields)
            {
                // Separator fragment 5004 goes in front of a field only when the Compare test on
                // the text built so far returns more than 1. On the first pass columns is still
                // the empty starting value.
                if (ProductCategories.Compare(columns, ProductCategories.Length) > 1)
                    columns = UploadLimiter.MergeText(columns, StringTable.StringTable.GetString2(5004), UploadLimiter.Concat);

                columns = SlotHolderD.Combine(columns, ColumnName, StringTable.StringTable.GetString2(8414),
                    field, SlotHolderD.ConcatOperation);
            }

            return columns;
        }

        private string BuildReportQuery
        {
            get
            {
                // Field statement 0 takes the currency, amount and rate-by-date inputs, while
                // statement 1 below takes only ColumnName. Both are built once and reused by every
                // price-type branch.
                string str = (reportFields.GetFieldStatament(0, ColumnName,
                    CurrencySearch2.Value, GetAmount(), RateByDate
                    ));

                string end = (InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(5004),
                    reportFields.GetFieldStatament(1, ColumnName),
                    StringTable.StringTable.GetString2(427818), InstanceHolder26.Concat
                    ));

                string r = "";

                // The price type comes from the upper-cased PeriodCombo value. It must be assigned
                // before securityLevel, which is looked up from it.
                priceMethod = DatabaseValues.GetPriceType(ConversionHolder.ToUpperText(PeriodCombo.Value, ConversionHolder.Slot05));

                securityLevel = DatabaseValues.SecurityLevelForPrice(priceMethod);

                // All non-default branches open with the same segments: the prefix, the columns,
                // str, BuildSqlQuery, end and fragment 428162. They differ only in the fragments
                // placed around the ColumnName inserts before the final GetFilterCondition.
                switch (priceMethod)
                {
                    case PriceType.SavedCostPrice:
                        // Saved cost prices are checked through DatabaseVoids before the text is
                        // built. The LastPurchasePrice and CostAverage branches make their own
                        // check calls, while FIFO and CostByDate make none.
                        DatabaseVoids.CheckSavedCostPrices();
                        r = (PrinterSetup.Join(new string[]
                            {
                                StringTable.StringTable.GetString2(427866), BuildSelectColumns(), str,
                                StringTable.StringTable.GetString2(427898), BuildSqlQuery(),
                                StringTable.StringTable.GetString2(427946), end,
                                StringTable.StringTable.GetString2(428162), ColumnName,
                                StringTable.StringTable.GetString2(428196), ColumnName,
                                StringTable.StringTable.GetString2(428310), GetFilterCondition()
                            }, PrinterSetup.Concat));
                        break;
                    // Inserts ColumnName three times, using fragments 428388 and 428502 between
                    // them.
                    case PriceType.LastPurchasePrice:
                        DatabaseVoids.CheckLastCostPrices();
                        r = (PrinterSetup.Join(new string[]
                            {
                                StringTable.StringTable.GetString2(427866), BuildSelectColumns(), str,
                                StringTable.StringTable.GetString2(427898), BuildSqlQuery(),
                                StringTable.StringTable.GetString2(427946), end,
                                StringTable.StringTable.GetString2(428162), ColumnName,
                                StringTable.StringTable.GetString2(428388), ColumnName,
                                StringTable.StringTable.GetString2(428502), ColumnName,
                                StringTable.StringTable.GetString2(428310), GetFilterCondition()
                            }, PrinterSetup.Concat));
                        break;
                    // Same shape as LastPurchasePrice, with fragments 428688 and 428802 in place
                    // of that branch's pair.
                    case PriceType.CostAverage:
                        DatabaseVoids.CheckCostAvrgPrices();
                        r = (PrinterSetup.Join(new string[]
                            {
                                StringTable.StringTable.GetString2(427866), BuildSelectColumns(), str,
                                StringTable.StringTable.GetString2(427898), BuildSqlQuery(),
                                StringTable.StringTable.GetString2(427946), end,
                                StringTable.StringTable.GetString2(428162), ColumnName,
                                StringTable.StringTable.GetString2(428688), ColumnName,
                                StringTable.StringTable.GetString2(428802), ColumnName,
                                StringTable.StringTable.GetString2(428310), GetFilterCondition()
                            }, PrinterSetup.Concat));
                        break;
                    // Yields exactly the same fragment sequence as SavedCostPrice, but without the
                    // preceding check call.
                    case PriceType.FIFO:
                        r = (PrinterSetup.Join(new string[]
                            {
                                StringTable.StringTable.GetString2(427866), BuildSelectColumns(), str,
                                StringTable.StringTable.GetString2(427898), BuildSqlQuery(),
                                StringTable.StringTable.GetString2(427946), end,
                                StringTable.StringTable.GetString2(428162), ColumnName,
                                StringTable.StringTable.GetString2(428196), ColumnName,
                                StringTable.StringTable.GetString2(428310), GetFilterCondition()
                            }, PrinterSetup.Concat));
                        break;
                    // Also inserts ColumnName three times, here around fragments 428988 and
                    // 429102.
                    case PriceType.CostByDate:
                        r = (PrinterSetup.Join(new string[]
                            {
                                StringTable.StringTable.GetString2(427866), BuildSelectColumns(), str,
                                StringTable.StringTable.GetString2(427898), BuildSqlQuery(),
                                StringTable.StringTable.GetString2(427946), end,
                                StringTable.StringTable.GetString2(428162), ColumnName,
                                StringTable.StringTable.GetString2(428988), ColumnName,
                                StringTable.StringTable.GetString2(429102), ColumnName,
                                StringTable.StringTable.GetString2(428310), GetFilterCondition()
                            }, PrinterSetup.Concat));
                        break;
                    // Any price type not listed above lands here. It replaces fragment 428162 with
                    // 429288 and inserts ColumnName only twice, using its own closing fragment
                    // 429440 before the filter.
                    default:
                        r = (PrinterSetup.Join(new string[]
                            {
                                StringTable.StringTable.GetString2(427866), BuildSelectColumns(), str,
                                StringTable.StringTable.GetString2(427898), BuildSqlQuery(),
                                StringTable.StringTable.GetString2(427946), end,
                                StringTable.StringTable.GetString2(429288), ColumnName,
                                StringTable.StringTable.GetString2(429328), ColumnName,
                                StringTable.StringTable.GetString2(429440), GetFilterCondition()
                            }, PrinterSetup.Concat));
                        break;
                }

                // Whatever branch ran, its text is wrapped between fragments 429510 and 431058.
                r = (InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(429510), r,
                    StringTable.StringTable.GetString2(431058), InstanceHolder26.Concat));

                return r;
            }
        }

        /// <summary>
        /// Returns ColumnName, fragment 8414 and t joined together when the general database
        /// property keyed by query is true, and fragment 4992 otherwise. The query argument serves
        /// only as that key and never appears in the output.
        /// </summary>
        string BuildConditionalFilter(string t, string query)
        {
            if (DatabaseProperties.GeneralProperties.GetBoolean(query))
            {
                return (InstanceHolder26.Concatenate(ColumnName, StringTable.StringTable.GetString2(8414), t,
                    InstanceHolder26.Concat));
            }
            else return (StringTable.StringTable.GetString2(4992));
        }

        /// <summary>
        /// Reads DatabaseProperties.DetailPriceByInfo on every access, with nothing cached in this
        /// class.
        /// </summary>
        private bool UseDetailPriceByInfo
        {
            get { return DatabaseProperties.DetailPriceByInfo; }
        }
    }
}
