/*
 * Three private helpers of DatabaseFactory build statement text by joining string-table entries
 * with a caller-supplied value j, then run it through ExecuteScalarNumber, ExecuteScalarText and
 * ExecuteCommand. AppendMatchedValues extends two caller strings only when a count for j is
 * positive. ProcessBillRecords either hands j to DatabaseVoids.BuildNewBillsQry or works out a
 * text from two counts, runs a command on that text when a check is positive, and then runs a
 * final command that uses both the text and j.
 */
using System.Windows.Forms;
using Elegant.Ui;
using Microsoft.Office.Interop.Excel;
using TenTec.Windows.iGridLib;
using Microsoft.Office.Interop;
using Application = Microsoft.Office.Interop.Excel.Application;


namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Changes zcall and zstring1 only when the count is above zero; otherwise the caller's
        /// strings come back unchanged.
        /// </summary>
        private void AppendMatchedValues(string j, string zcount, ref string zcall, ref string zstring1)
        {
            double count;

            count = ExecuteScalarNumber(StringTable.StringTable.GetString2(3512404) + j + StringTable.StringTable.GetString2(1378));

            if (count > 0)
            {
                zstring1 = zstring1 + StringTable.StringTable.GetString2(5004) + zcount;


                zcall = zcall + StringTable.StringTable.GetString2(5020) + j + StringTable.StringTable.GetString2(1378);
            }
        }
        /// <summary>
        /// When callvisible is true, the whole job goes to DatabaseVoids.BuildNewBillsQry and none
        /// of the counts below are run.
        /// </summary>
        private void ProcessBillRecords(string j, bool callvisible)
        {
            if (callvisible == true)
            {
                DatabaseVoids.BuildNewBillsQry(j);
            }
            else
            {

                // The cast to int drops any fractional part of the returned count.
                var countOld = (int)ExecuteScalarNumber(StringTable.StringTable.GetString2(205742) + j + StringTable.StringTable.GetString2(1378));

                var countCompanies = (int)ExecuteScalarNumber(StringTable.StringTable.GetString2(1430502) + j + StringTable.StringTable.GetString2(1378));

                // Only a count of exactly 3 selects the first prefix; any other value, including
                // 0, selects the second. Both append countOld formatted with the same format
                // entry.
                var companies = countCompanies == 3
                    ? StringTable.StringTable.GetString2(25708) + countOld.ToString(StringTable.StringTable.GetString2(3008))
                    : StringTable.StringTable.GetString2(46540) + countOld.ToString(StringTable.StringTable.GetString2(3008));


                // The conditional command runs before query5.
                if (ExecuteScalarNumber(StringTable.StringTable.GetString2(3512498) + companies + StringTable.StringTable.GetString2(1378)) > 0)
                {
                    ExecuteCommand(StringTable.StringTable.GetString2(1427092) + companies + StringTable.StringTable.GetString2(485798));
                }

                ExecuteScalarText(StringTable.StringTable.GetString2(1430596) + j + StringTable.StringTable.GetString2(1378));

                // j is placed into the statement twice.
                var query5 = StringTable.StringTable.GetString2(1411048) + companies +
                    StringTable.StringTable.GetString2(3512590) + j +
                    StringTable.StringTable.GetString2(3514636) + j +
                    StringTable.StringTable.GetString2(3514766);


                ExecuteCommand(query5);
            }
        }
        /// <summary>
        /// Same steps as the non-visible branch of ProcessBillRecords, but the prefix is always the
        /// one chosen there for a count of 3, the check uses a different entry, and there is no
        /// ExecuteScalarText step.
        /// </summary>
        private void RefreshBillRecord(string j)
        {
            var countOld = (int)ExecuteScalarNumber(StringTable.StringTable.GetString2(205742) + j + StringTable.StringTable.GetString2(1378));

            var companies = StringTable.StringTable.GetString2(25708) + countOld.ToString(StringTable.StringTable.GetString2(3008));

            if (ExecuteScalarNumber(StringTable.StringTable.GetString2(1201460) + companies + StringTable.StringTable.GetString2(1378)) > 0)
            {
                ExecuteCommand(StringTable.StringTable.GetString2(1427092) + companies + StringTable.StringTable.GetString2(485798));
            }

            ExecuteCommand(StringTable.StringTable.GetString2(1411048) + companies +
                StringTable.StringTable.GetString2(3514820) + j +
                StringTable.StringTable.GetString2(3515444));
        }
    }
}
