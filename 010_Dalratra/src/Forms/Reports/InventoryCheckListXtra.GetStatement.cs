/*
 * Builds the statement text for the inventory check-list report as one string, assembled from
 * string-table pieces and the form's current settings. GetStatement runs a preliminary statement
 * through Functions.ExcuteThis, then builds a price expression and a main body. The body's shape
 * depends on HasSelectedDetail and ShowPreviousBalance. It then appends an optional condition and
 * wraps everything in an outer layer. The helper methods produce column fragments, filter notes, a
 * search clause and a code list from instance state such as FilterValue, hasSelection and
 * pendingCodes.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : Inherits.FinalReport
    {
        /// <summary>
        /// String-table ids, not values: each one is resolved with GetString2, passed through
        /// WrapCell and appended in array order, so reordering the array reorders the output. The
        /// same 13 ids are used both in the detail branch and in the previous-balance wrapper.
        /// </summary>
        private static readonly int[] CheckColumnIds =
        {
            31776, 30210, 36596, 36484, 11760, 30010, 30060,
            30110, 30160, 29764, 284868, 381302, 61930
        };

        public string GetStatement()
        {
            // The flag is set before any statement is executed or built, so it is already true
            // even if a later step throws.
            isSaved = true;

            // The middle piece is chosen by !(A || !B), which equals !A && B. For example, with
            // the 129650 flag false and the 415212 flag true, the 415242 text is used. Every other
            // combination gives 313854.
            Functions.ExcuteThis(InstanceHolder26.Concatenate(
                StringTable.StringTable.GetString2(415066),
                !(this[StringTable.StringTable.GetString2(129650)] || !this[StringTable.StringTable.GetString2(415212)])
                    ? StringTable.StringTable.GetString2(415242)
                    : StringTable.StringTable.GetString2(313854),
                StringTable.StringTable.GetString2(415428),
                InstanceHolder26.Concat));

            // Computed once and inserted unchanged into whichever branch runs below.
            string extraField = GetExtraFielsStatement(BuildSummaryItems());

            string searchByStock = "";

            string StockStatement = "";

            // Default price text, kept for any price type not listed in the switch.
            string price = StringTable.StringTable.GetString2(10162);
            string condition;
            switch (DatabaseValues.GetPriceType(Functions.CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07))))
            {
                case PriceType.AgentPrice:
                case PriceType.WholePrice:
                case PriceType.EndUserPrice:
                case PriceType.StanderCost:
                case PriceType.Price5:
                case PriceType.Price6:
                case PriceType.Price7:
                    // For the seven listed types, the combo's current value is placed twice
                    // between three fixed pieces.
                    price = PrinterSetup.Join(new[]
                    {
                        StringTable.StringTable.GetString2(415768),
                        Functions.CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07)),
                        StringTable.StringTable.GetString2(415800),
                        Functions.CString(SlotHolderA.ReadCurrent(priceCombo, SlotHolderA.Slot07)),
                        StringTable.StringTable.GetString2(415826)
                    }, PrinterSetup.Concat);
                    break;
            }

            // Whichever price text was chosen is always wrapped together with the default
            // currency, so both branches receive the wrapped form.
            price = PrinterSetup.Join(new[]
            {
                StringTable.StringTable.GetString2(415868),
                DatabaseProperties.DefaultCurrency,
                StringTable.StringTable.GetString2(415934),
                price,
                StringTable.StringTable.GetString2(415976)
            }, PrinterSetup.Concat);

            // Decides between a detail layout, built from two BuildPriceReport calls plus the
            // column cells, and a single-call layout.
            if (HasSelectedDetail())
            {
                searchByStock = BuildPriceReport(1);
                StockStatement = PrinterSetup.Join(new[]
                {
                    StringTable.StringTable.GetString2(416024),
                    BuildCheckListText(),
                    StringTable.StringTable.GetString2(416128),
                    extraField,
                    StringTable.StringTable.GetString2(416232),
                    searchByStock,
                    StringTable.StringTable.GetString2(416250)
                }, PrinterSetup.Concat);

                // searchByStock is reused, so the result of BuildPriceReport(1) is already
                // consumed in StockStatement before it is overwritten here.
                searchByStock = BuildPriceReport(0);
                StockStatement = SlotHolderD.Combine(StockStatement, StringTable.StringTable.GetString2(416262), searchByStock,
                                                     StringTable.StringTable.GetString2(416294), SlotHolderD.ConcatOperation);

                foreach (int columnId in CheckColumnIds)
                    StockStatement = UploadLimiter.MergeText(StockStatement, WrapCell(StringTable.StringTable.GetString2(columnId)), UploadLimiter.Concat);
                // One extra cell follows the 13 array cells; the previous-balance wrapper below
                // does not add it.
                StockStatement = UploadLimiter.MergeText(StockStatement, WrapCell(StringTable.StringTable.GetString2(416358)), UploadLimiter.Concat);

                // Wraps the detail body together with extraField and price. The earlier join also
                // held extraField, but not price.
                StockStatement = PrinterSetup.Join(new[]
                {
                    StringTable.StringTable.GetString2(416398),
                    extraField,
                    price,
                    StringTable.StringTable.GetString2(416232),
                    StockStatement,
                    StringTable.StringTable.GetString2(416562)
                }, PrinterSetup.Concat);
            }
            else
            {
                searchByStock = BuildPriceReport(-1);
                StockStatement = PrinterSetup.Join(new[]
                {
                    StringTable.StringTable.GetString2(416672),
                    ShowPreviousBalance ? "" : StringTable.StringTable.GetString2(416734),
                    StringTable.StringTable.GetString2(416786),
                    extraField,
                    price,
                    StringTable.StringTable.GetString2(416232),
                    searchByStock,
                    StringTable.StringTable.GetString2(416562)
                }, PrinterSetup.Concat);
            }


            if (ShowPreviousBalance)
            {
                // Runs after either branch, so it wraps whichever StockStatement was built, adding
                // a BuildPriceReport(-10) part and the 13 column cells.
                searchByStock = BuildPriceReport(-10);
                StockStatement = PrinterSetup.Join(new[]
                {
                    StringTable.StringTable.GetString2(416870),
                    StockStatement,
                    StringTable.StringTable.GetString2(416968),
                    searchByStock,
                    StringTable.StringTable.GetString2(417002)
                }, PrinterSetup.Concat);

                foreach (int columnId in CheckColumnIds)
                    StockStatement = UploadLimiter.MergeText(StockStatement, WrapCell(StringTable.StringTable.GetString2(columnId)), UploadLimiter.Concat);
            }

            // The condition is appended with the 18716 separator only when Functions.NoText
            // reports text; an empty condition adds nothing.
            condition = GetConditionText(2);
            if (!Functions.NoText(condition))
            {
                StockStatement = InstanceHolder26.Concatenate(StockStatement, StringTable.StringTable.GetString2(18716), condition, InstanceHolder26.Concat);
            }

            // A scalar query result above zero selects a condition built from the currency value
            // and the upper-cased amount field. Zero or a negative result selects the fixed 417598
            // text.
            if (Functions.GetNumber(StringTable.StringTable.GetString2(417064), DataAccessingType.Scalar) > 0d)
            {
                condition = PrinterSetup.Join(new[]
                {
                    StringTable.StringTable.GetString2(417352),
                    CurrencySearch2.Value,
                    StringTable.StringTable.GetString2(417412),
                    TextCaseHolder.ToUpperText(AmountField, TextCaseHolder.Slot07),
                    StringTable.StringTable.GetString2(417538)
                }, PrinterSetup.Concat);
            }
            else condition = StringTable.StringTable.GetString2(417598);

            // The final, outermost wrap, so the result nests as outer layer, then the optional
            // previous-balance layer, then the body.
            StockStatement = PrinterSetup.Join(new[]
            {
                StringTable.StringTable.GetString2(417650),
                condition,
                StringTable.StringTable.GetString2(416232),
                StockStatement,
                StringTable.StringTable.GetString2(417918)
            }, PrinterSetup.Concat);


            return StockStatement;
        }

        private string WrapCell(string x)
        {
            // The input is inserted four times between five fixed pieces. For input "A" the output
            // is piece1 A piece2 A piece3 A piece4 A piece5.
            return PrinterSetup.Join(new[]
            {
                StringTable.StringTable.GetString2(418064), x,
                StringTable.StringTable.GetString2(418084), x,
                StringTable.StringTable.GetString2(418094), x,
                StringTable.StringTable.GetString2(418112), x,
                StringTable.StringTable.GetString2(418146)
            }, PrinterSetup.Concat);
        }

        private string BuildFilterNote(bool x)
        {
            string t = "";
            // An active selection takes precedence whatever x is.
            if (hasSelection) t = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(418170), FilterValue, StringTable.StringTable.GetString2(418184), InstanceHolder26.Concat);
            else if (!x) t = StringTable.StringTable.GetString2(418202);
            return t;
        }

        private string DefaultSubtitle()
        {
            return "";
        }

        private string BuildSearchClause()
        {
            string x = GetConditionText(0);
            // The five replacements run only when this comparison is positive; otherwise the
            // condition text is returned as read.
            if (ProductCategories.Compare(x, ProductCategories.Length) > 0)
            {
                // Each FormatText call receives the previous call's result, so the order of these
                // five replacements is kept. FilterValue is inserted by the first, fourth and
                // fifth.
                x = PublisherHolder.FormatText(x, StringTable.StringTable.GetString2(418236),
                                               PrinterSetup.Join(new[]
                                               {
                                                   StringTable.StringTable.GetString2(129142), FilterValue,
                                                   StringTable.StringTable.GetString2(418254), FilterValue,
                                                   StringTable.StringTable.GetString2(418286)
                                               }, PrinterSetup.Concat),
                                               PublisherHolder.ReplaceCall);
                x = PublisherHolder.FormatText(x, StringTable.StringTable.GetString2(418312),
                                               StringTable.StringTable.GetString2(418330), PublisherHolder.ReplaceCall);
                x = PublisherHolder.FormatText(x, StringTable.StringTable.GetString2(418366),
                                               StringTable.StringTable.GetString2(418382), PublisherHolder.ReplaceCall);
                x = PublisherHolder.FormatText(x, StringTable.StringTable.GetString2(418418),
                                               UploadLimiter.MergeText(FilterValue, StringTable.StringTable.GetString2(418446), UploadLimiter.Concat),
                                               PublisherHolder.ReplaceCall);
                x = PublisherHolder.FormatText(x, StringTable.StringTable.GetString2(418472),
                                               UploadLimiter.MergeText(FilterValue, StringTable.StringTable.GetString2(418498), UploadLimiter.Concat),
                                               PublisherHolder.ReplaceCall);
            }
            return x;
        }

        private string BuildPendingCodesList()
        {
            string q = "";
            foreach (string code in pendingCodes)
            {
                // The separator is added only once q already holds text, so it goes between items
                // and never before the first. An empty pendingCodes yields "".
                if (!Functions.NoText(q)) q = UploadLimiter.MergeText(q, StringTable.StringTable.GetString2(8702), UploadLimiter.Concat);
                // Each code is placed between the 1402 and 8254 pieces. Codes a and b give 1402 a
                // 8254, then 8702, then 1402 b 8254.
                q = SlotHolderD.Combine(q, StringTable.StringTable.GetString2(1402), code, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            }
            return q;
        }
    }
}
