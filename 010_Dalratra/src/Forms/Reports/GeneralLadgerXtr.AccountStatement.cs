/*
 * Builds the SQL text for an account statement in the general ledger report, from the form's
 * search controls, currency settings and the caller's group. BuildAccountStatement picks a
 * balance-column or plain query shape and adds group and filter conditions. It then wraps the
 * result in a currency clause. AppendPreviousYears wraps a statement the same way and can append
 * one copy per previous year. LedgerCurrency must be set before a balance-column build, because
 * rows whose currency differs from it are skipped.
 */
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralLadgerXtr : FinalReport
    {
        // The currency of the ledger being built, so previous-year statements take the same currency.
        private string LedgerCurrency;
        /// <summary>
        /// Returns an empty query wrapped in the currency clause when the account check at the
        /// security gate fails.
        /// </summary>
        private string BuildAccountStatement(string AccParCode)
        {
            // The debit shape is used when either the account or the cost level search value is
            // above 5.
            bool debit = AccountSearch.Value.ToNumber() > 5 || CostLevelSearch.Value.ToNumber() > 5;
            string innerSQLStatement = "";
            // Sets shared state, not just a local: HasExtraFields reflects whether any extra
            // fields are configured when this runs.
            HasExtraFields = ExtraFields.Length > 0;
            string ExtraColumns = GetExtraFielsStatement(PreviousYearsOptions);
            string accStatement;
            // Proceeds when there is no account code (it parses to zero), when the looked-up level
            // for the account is at or below the caller's account security level, or when the
            // caller is in the admin group.
            if (AccParCode.ToNumber() == 0 || Classes.Functions.GetNumber(StringTable.StringTable.GetString2(779456) + AccParCode + StringTable.StringTable.GetString2(1378), (DataAccessingType) 2) <= Classes.DatabaseValues.SecurityLevel(SearchControlType.Accounts) || Classes.DatabaseValues.IsAdminGroup)
            {
                // With a balance column, a fixed column fragment is used. Otherwise, a non-default
                // currency with a closing balance inserts CurrencySearch2 twice. Any other case
                // inserts the currency and ConversionRate.
                accStatement = !ShowBalanceColumn ? (!isDefaultCurrency && IncludeClosingBalance ? StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298542) + CurrencySearch2.Value + StringTable.StringTable.GetString2(503140) : StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298504) + ConversionRate.ToString() + StringTable.StringTable.GetString2(15814)) : StringTable.StringTable.GetString2(778992);
                if (ShowBalanceColumn)
                {
                    // Each matching row overwrites innerSQLStatement, so the last row in the
                    // ledger currency decides the result. If no row matches, the statement stays
                    // empty.
                    foreach (DataRow row2 in GetLedgerTable(AccParCode).Rows)
                    {
                        // Only ledger rows in LedgerCurrency contribute, so statements for
                        // previous years keep the same currency.
                        if (row2[StringTable.StringTable.GetString2(30860)].ToText() != LedgerCurrency) continue;
                        // A debit query for a real account code starts from that account.
                        // Otherwise the query starts from the row currency alone.
                        if (debit && AccParCode.ToNumber() > 0)
                        {
                            innerSQLStatement = StringTable.StringTable.GetString2(779550) + AccParCode + StringTable.StringTable.GetString2(13018);
                            // Admin callers get only the currency and filter condition. Other
                            // callers are also limited to Statics.CurrentGroup.
                            if (Classes.DatabaseValues.IsAdminGroup)
                                innerSQLStatement = innerSQLStatement + StringTable.StringTable.GetString2(763680) + row2[StringTable.StringTable.GetString2(30860)].ToText() + StringTable.StringTable.GetString2(1378) + GetFilterCondition(true);
                            else
                                innerSQLStatement = innerSQLStatement + StringTable.StringTable.GetString2(277788) + Statics.CurrentGroup + StringTable.StringTable.GetString2(764276) + row2[StringTable.StringTable.GetString2(30860)].ToText() + StringTable.StringTable.GetString2(1378) + GetFilterCondition(true);
                        }
                        else
                        {
                            if (Classes.DatabaseValues.IsAdminGroup)
                                innerSQLStatement = StringTable.StringTable.GetString2(779582) + row2[StringTable.StringTable.GetString2(30860)].ToText() + StringTable.StringTable.GetString2(1378) + GetFilterCondition(true);
                            else 
                            {
                                innerSQLStatement = StringTable.StringTable.GetString2(779618) + Statics.CurrentGroup + StringTable.StringTable.GetString2(764276) + row2[StringTable.StringTable.GetString2(30860)].ToText() + StringTable.StringTable.GetString2(1378) + GetFilterCondition(true);

                            }

                        }
                        // Wraps the condition with the column fragment, the extra columns, a
                        // translated term and FilterText. Because FilterText appears in the text,
                        // AppendPreviousYears can later substitute it per year.
                        innerSQLStatement = StringTable.StringTable.GetString2(779648) + accStatement + ExtraColumns + StringTable.StringTable.GetString2(779670) + Translator.Term(StringTable.StringTable.GetString2(592436)) + StringTable.StringTable.GetString2(779754) + FilterText + StringTable.StringTable.GetString2(779972) + innerSQLStatement;
                    }
                }
                else
                {
                    if (debit && AccParCode.ToNumber() > 0)
                    {
                        innerSQLStatement = StringTable.StringTable.GetString2(779550) + AccParCode + StringTable.StringTable.GetString2(13018);
                        if (Classes.DatabaseValues.IsAdminGroup)
                            innerSQLStatement = innerSQLStatement + GetFilterCondition(true);
                        else
                            innerSQLStatement = innerSQLStatement + StringTable.StringTable.GetString2(277788) + Statics.CurrentGroup + StringTable.StringTable.GetString2(1378) + GetFilterCondition(true);
                    }
                    else
                    {
                        if (Classes.DatabaseValues.IsAdminGroup)
                            innerSQLStatement = GetFilterCondition(false);
                        else
                        {
                            innerSQLStatement = GetFilterCondition(true);
                            // The keyword check is trimmed and case-insensitive. When the filter
                            // does not begin with the keyword, a joining fragment is prepended so
                            // the group clause can be put in front of it.
                            if (!innerSQLStatement.Trim().ToUpper().StartsWith(StringTable.StringTable.GetString2(208600)))
                                innerSQLStatement = StringTable.StringTable.GetString2(419010) + innerSQLStatement;
                            innerSQLStatement = StringTable.StringTable.GetString2(779618) + Statics.CurrentGroup + StringTable.StringTable.GetString2(13018) + innerSQLStatement;
                        }
                    }
                    innerSQLStatement = StringTable.StringTable.GetString2(90890) + accStatement + ExtraColumns + StringTable.StringTable.GetString2(779994) + Translator.Term(StringTable.StringTable.GetString2(592436)) + StringTable.StringTable.GetString2(780160) + FilterText + StringTable.StringTable.GetString2(779972) + innerSQLStatement;
                }
            }
            // The currency wrapper is applied on every path, including the empty one.
            innerSQLStatement = StringTable.StringTable.GetString2(286414) + CurrencySearch2.Value + StringTable.StringTable.GetString2(286484) + CurrencySearch2.Value + StringTable.StringTable.GetString2(286684) + innerSQLStatement + StringTable.StringTable.GetString2(286848);
            return innerSQLStatement;
        }
        private string AppendPreviousYears(string statement, string accParCode)
        {
            // Applies the same currency wrapper used by BuildAccountStatement before any years are
            // appended.
            statement = StringTable.StringTable.GetString2(286414) + CurrencySearch2.Value + StringTable.StringTable.GetString2(286484) + CurrencySearch2.Value + StringTable.StringTable.GetString2(286684) + statement + StringTable.StringTable.GetString2(286848);
            if(LoadPreviusYears)
            {
                string replacedStatement = "";
                string yearStatement = "";
                bool notFirst = false;

                // notFirst is false only on the first pass. With three previous years it takes the
                // values false, true, true.
                foreach (StringAndObject year in PreviusYears)
                {
                    yearStatement = BuildAccountStatement(accParCode, notFirst);
                    notFirst = true;
                    // Rewrites every FilterText occurrence as the year name, a separator and
                    // FilterText, pointing that copy at the year's data.
                    replacedStatement = Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(yearStatement, FilterText, year.Name + StringTable.StringTable.GetString2(135730) + FilterText);
                    yearStatement = StringTable.StringTable.GetString2(135738) + replacedStatement;
                    statement = statement + yearStatement;
                }
                // The two closing fragments end the statement differently depending on whether
                // previous years were appended.
                statement = statement + StringTable.StringTable.GetString2(780296);
            }
            else
                statement = statement + StringTable.StringTable.GetString2(780368);
            return statement;
        }
    }
}
