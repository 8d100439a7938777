/*
 * Assembles report text for the trial balance form by joining string-table entries, looked up by
 * numeric id, with runtime values. The joined values are a criteria string, checkbox and detail
 * state, the currency and exchange rate, and the current user's account lock. FormatCriteria and
 * BuildSelectedColumns produce query pieces. ReportTitle produces the heading. ViewFilter computes
 * a filter pair once, caches it in cachedFilter, and ViewFilterText exposes its first string.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using static Dalratra.Classes.DatabaseValues;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr : Dalratra.Forms.Inherits.FinalReport
    {
        #region Queries
        /// <summary>
        /// The criteria is inserted 18 times, once after each of 18 fixed fragments, and a closing
        /// fragment ends the text, so every slot is filtered the same way.
        /// </summary>
        string FormatCriteria(string criteria)
        {
            // A criteria that NoText accepts as text gets entry 8414 as a prefix. Otherwise it is
            // inserted unchanged, and the slots carry no added filter text.
            if (!Dalratra.Classes.Functions.NoText(criteria))
                criteria = StringTable.StringTable.GetString2(8414) + criteria;
            // The order of the ids fixes where each copy of the criteria lands, so a fragment
            // can't be moved without moving its criteria with it.
            string res = string.Concat(new string[]
            {
                StringTable.StringTable.GetString2(5004), criteria,
                StringTable.StringTable.GetString2(1258440), criteria,
                StringTable.StringTable.GetString2(1258474), criteria,
                StringTable.StringTable.GetString2(1258508), criteria,
                StringTable.StringTable.GetString2(1258542), criteria,
                StringTable.StringTable.GetString2(1258570), criteria,
                StringTable.StringTable.GetString2(1258598), criteria,
                StringTable.StringTable.GetString2(1258626), criteria,
                StringTable.StringTable.GetString2(1258652), criteria,
                StringTable.StringTable.GetString2(1258678), criteria,
                StringTable.StringTable.GetString2(1258704), criteria,
                StringTable.StringTable.GetString2(1258728), criteria,
                StringTable.StringTable.GetString2(1258762), criteria,
                StringTable.StringTable.GetString2(1258796), criteria,
                StringTable.StringTable.GetString2(1258830), criteria,
                StringTable.StringTable.GetString2(1258864), criteria,
                StringTable.StringTable.GetString2(1258898), criteria,
                StringTable.StringTable.GetString2(1258938), criteria,
                StringTable.StringTable.GetString2(169074)
            });
            return res;
        }

        /// <summary>
        /// Walks nine options in a fixed order, eight named checkboxes followed by ShowDetails. A
        /// checked option appends its detailed or summary fragment, depending on detailed. An
        /// unchecked option appends a third fragment only when detailed is true. For example,
        /// detailed is false with nothing checked gives an empty string, while detailed is true
        /// always yields exactly nine fragments.
        /// </summary>
        string BuildSelectedColumns(bool detailed, string prefix)
        {
            string res = "";
            // The first option assigns rather than appends, which is why res starts empty. Each
            // later option adds to what came before.
            if (ChkFields[StringTable.StringTable.GetString2(30210)].Checked)
                res = detailed ? StringTable.StringTable.GetString2(1258978) : StringTable.StringTable.GetString2(1259408);
            else if (detailed)
                res = StringTable.StringTable.GetString2(1259514);

            if (ChkFields[StringTable.StringTable.GetString2(36596)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1259698) : StringTable.StringTable.GetString2(1260108);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1260216);

            if (ChkFields[StringTable.StringTable.GetString2(36484)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1260376) : StringTable.StringTable.GetString2(1260774);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1260880);

            if (ChkFields[StringTable.StringTable.GetString2(33522)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1261032) : StringTable.StringTable.GetString2(1261126);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1261198);

            if (ChkFields[StringTable.StringTable.GetString2(11760)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1261270) : StringTable.StringTable.GetString2(1261392);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1261446);

            if (ChkFields[StringTable.StringTable.GetString2(30010)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1261538) : StringTable.StringTable.GetString2(1261660);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1261714);

            if (ChkFields[StringTable.StringTable.GetString2(30060)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1261806) : StringTable.StringTable.GetString2(1261928);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1261982);

            if (ChkFields[StringTable.StringTable.GetString2(30110)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1262074) : StringTable.StringTable.GetString2(1262196);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1262250);

            if (ChkFields[StringTable.StringTable.GetString2(30160)].Checked)
                res += detailed ? StringTable.StringTable.GetString2(1262342) : StringTable.StringTable.GetString2(1262464);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1262518);

            // ShowDetails is not read from ChkFields, but it follows the same three-way pattern as
            // the checkboxes.
            if (ShowDetails)
                res += detailed ? StringTable.StringTable.GetString2(1262610) : StringTable.StringTable.GetString2(1263000);
            else if (detailed)
                res += StringTable.StringTable.GetString2(1263084);

            return res;
        }
        #endregion

        #region Formatted Values
        /// <summary>
        /// Joins a currency label, a fixed separator and a tail between an opening and a closing
        /// fragment. Entry 5004 also opens the text from FormatCriteria.
        /// </summary>
        string ReportTitle()
        {
            // The indexer returns a bool here. It chooses both how the currency value is wrapped
            // and whether the rate comes from text or from ExchangeRate.
            bool currencyMode = this[StringTable.StringTable.GetString2(700588)];
            string currency = currencyMode
                ? StringTable.StringTable.GetString2(700880) + CurrencySearch2.Value + StringTable.StringTable.GetString2(2094)
                : StringTable.StringTable.GetString2(1378) + CurrencySearch2.Value + StringTable.StringTable.GetString2(1378);
            // In currency mode the rate is built around the wrapped currency text instead of a
            // number.
            string rate = currencyMode
                ? StringTable.StringTable.GetString2(700946) + currency + StringTable.StringTable.GetString2(700972)
                : ExchangeRate.ToString();

            string tail;
            // There are three possible tails. The first carries currency and rate, the second
            // repeats the currency twice without the rate, and the third, used when hasChanges is
            // set, is a fixed entry that uses neither.
            if (!hasChanges)
            {
                // The rate-bearing tail applies when sub-accounts are included or the report is
                // not detailed. It is dropped only for a detailed report that excludes
                // sub-accounts.
                if (includeSubAccounts || !isDetailed)
                    tail = string.Concat(new string[]
                    {
                        StringTable.StringTable.GetString2(701056), currency,
                        StringTable.StringTable.GetString2(701124), rate,
                        StringTable.StringTable.GetString2(701296)
                    });
                else
                    tail = string.Concat(new string[]
                    {
                        StringTable.StringTable.GetString2(701056), currency,
                        StringTable.StringTable.GetString2(701310), currency,
                        StringTable.StringTable.GetString2(701504)
                    });
            }
            else
                tail = StringTable.StringTable.GetString2(701562);

            string res = currency + StringTable.StringTable.GetString2(701022) + tail;
            res = StringTable.StringTable.GetString2(5004) + res + StringTable.StringTable.GetString2(701714);
            return res;
        }

        /// <summary>
        /// Builds the pair only on the first call. Later calls return the cached pair even if the
        /// user's LockAccounts changes afterwards.
        /// </summary>
        TowStringsValue ViewFilter()
        {
            if (!cachedFilter.HasValue)
            {
                string str = "";
                // Only a user with LockAccounts gets a non-empty first string, built around the
                // view name returned for 3. Everyone else gets an empty string.
                if (DatabaseProperties.CurrentUser.LockAccounts)
                    str = StringTable.StringTable.GetString2(1192280) + Dalratra.Classes.DatabaseValues.GroupOperations.GetViewName(3) + StringTable.StringTable.GetString2(754348);
                // The second string of the pair is always empty.
                cachedFilter = new TowStringsValue(str, "");
            }
            return cachedFilter.Value;
        }

        /// <summary>
        /// Returns the cached first string, so it also triggers the one-time build in ViewFilter.
        /// </summary>
        string ViewFilterText()
        {
            return ViewFilter().Value1;
        }
        #endregion
    }
}
