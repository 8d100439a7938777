/*
 * Builds the stock-valuation join text that is spliced into the inventory check list query.
 * BuildValuationText returns a join on a per-article stock sum from Artikel_Lager, limited to the
 * closing date. It also sets the shared stockFigureColumn field. FormatReportLine calls it and
 * wraps the given query with string-table fragments, that join and BuildHeaderText, so
 * stockFigureColumn only holds a current value once FormatReportLine has run.
 */
using System.Data;
using System.Linq;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    using StringTable = global::StringTable.StringTable;
    public partial class InventoryCheckListXtra : FinalReport
    {
        private string BuildValuationText()
        {
            // Reset on every call so a column chosen by an earlier call does not carry over when
            // no valuation applies.
            stockFigureColumn = "";
            string c =  "";

            // Valuation needs cost pricing plus one of these: ForceValuation, the general property
            // being false, or the saved cost price type.
            if (IsCostPriced() && (ForceValuation || !DatabaseProperties.GeneralProperties.GetBoolean("NOTINCLUDESTOCKBALANCEIDVALUE")
                || currentPriceType == PriceType.SavedCostPrice))
            {
                switch (currentPriceType)
                {
                    case PriceType.CostAverage:
                    case PriceType.LastPurchasePrice:
                    case PriceType.CostByDate:
                    case PriceType.FIFO:
                        double lgTo = ClosingDate.DateValue;
                        // Dates above 5 get 0.9999 added so the bound covers the whole closing
                        // day, e.g. 45000 becomes 45000.9999 and entries with a time of day on
                        // that date still match.
                        if (lgTo > 5) lgTo += 0.9999;

                        // The alias carries the numeric price type, and the invariant culture
                        // keeps a dot as the decimal separator in the date bound.
                        c = "join (select Artikel_Lager.Idartikel, sum(Artikel_Lager.Istbestand) as stockbalance" + ((byte)currentPriceType).ToString() + " " +
                            "from Artikel_Lager where CSNG(Artikel_Lager.Bilanzdatum)<=" + lgTo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                            StringTable.GetString2(5004) + GetSearchValue(1) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(297830), StringTable.GetString2(211624)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(297858), StringTable.GetString2(211716)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(297880), StringTable.GetString2(211674)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(380590), StringTable.GetString2(211584)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(385202), StringTable.GetString2(354360)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(385230), StringTable.GetString2(354476)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(385258), StringTable.GetString2(354592)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(385286), StringTable.GetString2(354708)) +
                            StringTable.GetString2(5004) + GetValueIfEnabled(StringTable.GetString2(385314), StringTable.GetString2(354824)) +
                            " group by Artikel_Lager.Idartikel) as stocktodate on stocktodate.Idartikel=Artikel.Idartikel";

                        stockFigureColumn = "Lagerbestand";
                        break;
                    case PriceType.SavedCostPrice:
                        // The saved cost price type needs no join, so c stays empty and only the
                        // column is set.
                        stockFigureColumn = "[CSTR([Artikel.Aktpreis])]";
                        break;
                    default:
                        c =  "";
                        break;
                }
            }

            // The trailing space keeps the join apart from the fragment that follows it in
            // FormatReportLine.
            if (!Functions.NoText(c))
                c = string.Concat(c, " "/* For a space between the queries join, if cost by date or average, etc. */);

            return c;
        }

        private string FormatReportLine(string qry)
        {
            string j = "";
            // This call also updates stockFigureColumn as a side effect.
            j = BuildValuationText();

            qry = string.Concat(new string[] { StringTable.GetString2(6482), j, StringTable.GetString2(385428), qry, StringTable.GetString2(385452), BuildHeaderText });

            return qry;
        }
    }//CLS
}//Namespace
