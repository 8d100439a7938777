/*
 * Builds a text filter for a price type from numbered fragments fetched from StringTable, joined
 * with the price type's byte value, the finance cycle's end date and the default currency.
 * PriceTypeWhereToSql makes one long concatenation in which each optional condition comes from
 * FilterClause. FilterClause chooses between a given clause and a shared fallback fragment by
 * checking a general property flag first, then a finance-cycle flag. Both methods read the shared
 * financeCycle and DatabaseProperties at the time of the call.
 */
using System;
using System.Data;
using Dalratra.Forms.Tools;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {

        private string PriceTypeWhereToSql(PriceType pricetype)
        {
            // Adding 0.99999 stretches the end date almost to the next whole value (45000 becomes
            // 45000.99999), and the invariant culture keeps the decimal separator a period on any
            // locale.
            double dv = financeCycle.eDDate.DateValue + 0.99999;
            // The enum is cast to byte first, so its number rather than its name goes into the
            // text. Each FilterClause call yields either its clause or the shared fallback, and
            // calls passing an empty cycle key or property key depend on the other key alone.
            string ret = StringTable.StringTable.GetString2(1653634)
                + ((byte)pricetype).ToString()
                + StringTable.StringTable.GetString2(634050)
                + dv.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + StringTable.StringTable.GetString2(5020)
                + DatabaseProperties.DefaultCurrency
                + StringTable.StringTable.GetString2(634090)
                + FilterClause(StringTable.StringTable.GetString2(635606), StringTable.StringTable.GetString2(30210),
                    StringTable.StringTable.GetString2(632438), StringTable.StringTable.GetString2(211624))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635676), StringTable.StringTable.GetString2(36596),
                    "", StringTable.StringTable.GetString2(211716))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635698), StringTable.StringTable.GetString2(36484),
                    "", StringTable.StringTable.GetString2(211674))
                + StringTable.StringTable.GetString2(635718)
                + FilterClause(StringTable.StringTable.GetString2(635812), StringTable.StringTable.GetString2(11760),
                    StringTable.StringTable.GetString2(632552), StringTable.StringTable.GetString2(354360))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635840), StringTable.StringTable.GetString2(30010),
                    StringTable.StringTable.GetString2(632602), StringTable.StringTable.GetString2(354476))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635868), StringTable.StringTable.GetString2(30060),
                    StringTable.StringTable.GetString2(632652), StringTable.StringTable.GetString2(354592))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635896), StringTable.StringTable.GetString2(30110),
                    StringTable.StringTable.GetString2(632702), StringTable.StringTable.GetString2(354708))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635924), StringTable.StringTable.GetString2(30160),
                    StringTable.StringTable.GetString2(632752), StringTable.StringTable.GetString2(354824))
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635952), StringTable.StringTable.GetString2(30260),
                    StringTable.StringTable.GetString2(632500), "")
                + StringTable.StringTable.GetString2(5004)
                + FilterClause(StringTable.StringTable.GetString2(635980), StringTable.StringTable.GetString2(284868),
                    StringTable.StringTable.GetString2(632802), "")
                + StringTable.StringTable.GetString2(636010)
                + (financeCycle.eDDate.DateValue + 1d).ToString()
                + StringTable.StringTable.GetString2(1654444);
            return ret;
        }

        /// <summary>
        /// Picks clause when the general property named by propertyKey is true, otherwise when the
        /// finance-cycle flag named by cycleKey is true. A false property still falls through to
        /// the cycle flag. For example, an empty propertyKey with a true cycle flag gives clause,
        /// and if neither flag holds, fragment 4992 is used.
        /// </summary>
        private string FilterClause(string clause, string descriptor, string cycleKey, string propertyKey)
        {
            bool use = false;
            // A key that Functions.NoText rejects is never looked up.
            if (!Functions.NoText(propertyKey) && DatabaseProperties.GeneralProperties.GetBoolean(propertyKey))
                use = true;
            else if (!Functions.NoText(cycleKey) && financeCycle[cycleKey])
                use = true;
            string p = "";
            if (use)
                p = clause;
            else p = StringTable.StringTable.GetString2(4992);

            // The descriptor goes into whichever text was chosen, fallback included, and an empty
            // descriptor leaves that text unchanged.
            if (!Functions.NoText(descriptor))
                p = p.Replace(StringTable.StringTable.GetString2(8656), descriptor);
            return p;
        }
    }
}
