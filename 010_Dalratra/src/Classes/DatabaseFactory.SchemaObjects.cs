/*
 * Builds the database's schema objects (views, functions and procedures) by running statements
 * whose text comes from StringTable entries. CreateViews walks every view index through
 * ExecuteView and refreshes progress after each one. ExecuteView runs a count query against
 * SafetyDB and executes the view's statement only when that count is positive. Failures go to
 * per-index recovery, then to ProbelmDatabaseCreationMessage. CreateFunctions runs 26 fixed named
 * queries before the indexed ones, and CreateProcedures handles each procedure index on its own so
 * that one failure does not stop the rest.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dalratra.Forms.Tools;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Any exception from the lookup, the statement or ReportError is caught below, so one
        /// failing view does not end the CreateViews loop.
        /// </summary>
        private void ExecuteView(int index)
        {
            try
            {
                // The object name is a fixed prefix followed by the index, rendered with a format
                // string from the table.
                string tmp = string.Concat(StringTable.StringTable.GetString2(143412),
                    index.ToString(StringTable.StringTable.GetString2(3008)));
                switch (index)
                {
                    // Index -1 swaps the numbered name for a single fixed name from the table.
                    case -1:
                        tmp = StringTable.StringTable.GetString2(2169124);
                        break;
                }

                // The follow-up statement runs only when the count query returns a number above
                // zero; a result of zero or less skips straight to ReportError.
                if (Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(2169150), tmp,
                    StringTable.StringTable.GetString2(1378)), DataAccessingType.SafetyDB) > 0)
                    Functions.ExcuteThis(string.Concat(StringTable.StringTable.GetString2(2169270), tmp,
                        StringTable.StringTable.GetString2(485798)));

                // This is reached only when both database calls above succeed.
                ReportError(index);
            }
            catch (Exception) //If Problem
            {
                // Only indices 125, 130 and 151 get recovery steps; every other index falls
                // through to the message alone.
                switch (index)
                {
                    case 125:
                        // The DB call runs only if InstallOrUpdateSafetyDB returns true.
                        if (InstallOrUpdateSafetyDB(StringTable.StringTable.GetString2(2148220)))
                            DB(StringTable.StringTable.GetString2(2162734));
                        break;
                    case 130:
                        if (InstallOrUpdateSafetyDB(StringTable.StringTable.GetString2(750266)))
                        {
                            // For index 130 the first DB call depends on a scalar result above
                            // zero, while the second DB call always runs once the install or
                            // update succeeds.
                            if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2169308)) > 0)
                                DB(StringTable.StringTable.GetString2(2169434));
                            DB(StringTable.StringTable.GetString2(2169560));
                        }
                        break;
                    case 151:
                        // Index 151 runs these two commands in this order with no prior check.
                        ExecuteCommand(StringTable.StringTable.GetString2(542096));
                        ExecuteCommand(StringTable.StringTable.GetString2(1617964));
                        break;
                }
                // The message follows any recovery steps, but if a recovery call throws, that
                // exception leaves the method before the message is shown.
                ProbelmDatabaseCreationMessage();
            }
        }

        private void CreateViews()
        {
            // After each view the update form is refreshed through ControlInitializer and
            // ProviderHolder is invoked with 50, so progress advances once per index.
            for (int i = 0; i < ViewsCount; i++)
            {
                ExecuteView(i);
                ControlInitializer.Invoke(updateDatabaseForm, ControlInitializer.Handler);
                ProviderHolder.Invoke(50, ProviderHolder.Default);
            }
        }

        private void CreateFunctions()
        {
            // These fixed queries run in order before any of the numbered ones.
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664170)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664226));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664202)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664236));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664260)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664286));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664314)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664338));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(150778)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664366));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(34266)); ExecuteNamedQuery(StringTable.StringTable.GetString2(448362));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664376)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664416));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664448)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664470));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664522)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664552));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664584)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664602));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664628)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664668));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664694)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664718));
            ExecuteNamedQuery(StringTable.StringTable.GetString2(1664748)); ExecuteNamedQuery(StringTable.StringTable.GetString2(1664774));
            int i = 0;
            // Each name is built the same way as the view names: the table prefix followed by the
            // formatted index.
            for (; i < FunctionsCount; i++)
            {
                string Func = string.Concat(StringTable.StringTable.GetString2(826274),
                    i.ToString(StringTable.StringTable.GetString2(3008)));
                switch (i)
                {
                    // Indices 81 and 159 are skipped when HasMatchingRecords reports a match;
                    // every other index always runs.
                    case 81:
                    case 159:
                        if (!HasMatchingRecords(Func)) ExecuteNamedQuery(Func);
                        break;
                    default:
                        ExecuteNamedQuery(Func);
                        break;
                }
            }
        }

        #region Functions

        private void OnUpdateFormClosed(object sender, EventArgs e)
        {
            // Closing the update form restarts the progress timer.
            StartProgressTimer();
        }

        #endregion

        /// <summary>
        /// Each procedure index is tried on its own: a failure shows the message, then attempts
        /// SlotHolderAS with DatabaseConnection, ignoring any error from that attempt, and the loop
        /// moves on to the next index.
        /// </summary>
        private void CreateProcedures()
        {
            for (int i = 0; i < ProceduresCount; i++)
            {
                try
                {
                    RunTableStatement(i);
                }
                catch (Exception) //If Problem
                {
                    ProbelmDatabaseCreationMessage();
                    try
                    {
                        SlotHolderAS.Invoke(DatabaseConnection, SlotHolderAS.Slot06);
                    }
                    catch { }
                }
            }
        }
    }
}
