/*
 * Runs a database update session around a dialog form, using helpers that build SQL text by
 * joining looked-up resource strings with arguments and running it through ExecuteCommand,
 * ExecuteScalarNumber, GetDataReader and FillDataTable. UpdateDatabase creates the form that the
 * progress and post-update helpers read. InitializeSession sets the connection that
 * TryOpenConnection and ExecuteWithRetry rely on. Fields such as updateDatabaseForm,
 * DatabaseConnection, RetryTimer, Attempts and pendingNotice carry state between these methods.
 * Failures in ExecuteWithRetry are swallowed after at most one retry, while most other helpers let
 * exceptions propagate to their caller.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Threading;
using Dalratra.Forms;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Tools;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Forms.DataEntry.Tools;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        #region Update Database
        /// <summary>
        /// The OK handler is attached before the form is shown, so a click on BTOK reaches
        /// OnUpdateFormClosed. The version check runs only after ShowMeAsDialog returns.
        /// </summary>
        public void UpdateDatabase()
        {

            updateDatabaseForm = new FrmUpdateDatabase();
            updateDatabaseForm.BTOK.Click += new System.EventHandler(this.OnUpdateFormClosed);
            updateDatabaseForm.ShowMeAsDialog();
            DatabaseOperations.CheckVersion();//Important
        }

        /// <summary>
        /// Returns true only when this call opened the connection itself. A null connection, an
        /// already open one, or an Open that throws all give false, so callers treat false as
        /// "nothing new to retry with".
        /// </summary>
        private bool TryOpenConnection()
        {
            if (DatabaseConnection == null) return false;
            if (DatabaseConnection.State == ConnectionState.Open) return false;
            try
            {
                DatabaseConnection.Open();//To Open
                return true;
            }
            catch (Exception) { return false; }
        }


        /// <summary>
        /// First runs a count query built around cmdtxt, and if it is positive runs a preparatory
        /// command built from cmdtxt. It then runs ExecuteNamedQuery(cmdtxt). Any exception is
        /// caught here and never rethrown, so callers cannot tell whether the update succeeded.
        /// </summary>
        void ExecuteWithRetry(string cmdtxt)
        {
            // Caps the loop at two passes: the first attempt and at most one retry.
            bool Retry = false;
            while (true)
            {
                try
                {
                    if (ExecuteScalarNumber(Resources2.ResourceLookup.GetString2(2016924) + cmdtxt + Resources2.ResourceLookup.GetString2(1378)) > 0)
                        ExecuteCommand(Resources2.ResourceLookup.GetString2(2017020) + cmdtxt);
                    // The flag is set false before the named query and is not restored afterwards,
                    // on success or failure.
                    DatabaseVoids.CatchAllErrors = false;
                    ExecuteNamedQuery(cmdtxt);
                }
                catch (System.Exception)
                {
                    ShowPendingNotice();
                    string UpdateQry = cmdtxt.ToUpper();
                    if (UpdateQry != null)
                        if (StringMatcher.MatchesText(UpdateQry, Resources2.ResourceLookup.GetString2(2017052), StringMatcher.EqualsOperation))
                        {
                            // Only when the uppercased command text matches the resource pattern
                            // are the table relations for id 91 cleared, before any retry.
                            ClearTableRelationsById(91);
                        }

                    // Retries only if the connection was closed and reopens now. For example, if
                    // the first failure finds the connection closed and Open succeeds, the loop
                    // runs again; a second failure sees Retry already true and stops. If the
                    // connection was open, there is no retry.
                    if (TryOpenConnection() && !Retry)
                    {
                        Retry = true;
                        continue;
                    }
                }
                // Reached after a success or after a failure that is not retried.
                break;
            }
        }

        /// <summary>
        /// Shows the message at most once until something sets pendingNotice back to true.
        /// </summary>
        private void ShowPendingNotice()
        {
            if (pendingNotice)
            {
                Functions.MsgBox(Resources2.ResourceLookup.GetString2(2017068));
                pendingNotice = false;
            }
        }

        /// <summary>
        /// Creates the timer and attaches the Tick handler only on the first call, so repeated
        /// calls do not stack handlers. Later calls disable the timer, reset Attempts to zero, and
        /// re-enable it, which restarts the 100 ms interval.
        /// </summary>
        private void StartProgressTimer()
        {
            if (RetryTimer == null)
            {
                RetryTimer = new System.Windows.Forms.Timer();
                RetryTimer.Interval = 100; //100milliseconds
                RetryTimer.Tick += new System.EventHandler(this.RetryTimer_Tick);
            }
            else
                RetryTimer.Enabled = false;
            Attempts = 0;
            RetryTimer.Enabled = true;
        }

        /// <summary>
        /// Returns early if the first count over Source and Target is positive or the second count
        /// is zero. Otherwise it builds a key from Source and Target, runs one command per row read
        /// for that key, and finally runs one command combining Source, Key, Value and Target. The
        /// per-row commands always run before that last command.
        /// </summary>
        private void SyncRecord(string Source, string Target, string Value)
        {
            if (ExecuteScalarNumber(Resources2.ResourceLookup.GetString2(2030160) + Source + Resources2.ResourceLookup.GetString2(2030254) + Target + Resources2.ResourceLookup.GetString2(1378)) > 0) return;
            if (ExecuteScalarNumber(Resources2.ResourceLookup.GetString2(1660880) + Target + Resources2.ResourceLookup.GetString2(2030292) + Source + Resources2.ResourceLookup.GetString2(2094)) == 0) return;
            string Key = Resources2.ResourceLookup.GetString2(2030392) + Source + Resources2.ResourceLookup.GetString2(8192) + Target;
            TBReader Read = GetDataReader(Resources2.ResourceLookup.GetString2(2030402) + Key + Resources2.ResourceLookup.GetString2(1378));
            while (Read.Read())
                ExecuteCommand(Resources2.ResourceLookup.GetString2(212086) + Read.GetString(Resources2.ResourceLookup.GetString2(751928)) + Resources2.ResourceLookup.GetString2(2030496) + Key + Resources2.ResourceLookup.GetString2(485798));
            ExecuteCommand(Resources2.ResourceLookup.GetString2(212086) + Source + Resources2.ResourceLookup.GetString2(2030538) + Key + Resources2.ResourceLookup.GetString2(2030580) + Value +
                Resources2.ResourceLookup.GetString2(2030608) + Target + Resources2.ResourceLookup.GetString2(485798));
        }

        #endregion




        /// <summary>
        /// Opens the reader before running the separate command. The Yes and No terms are
        /// translated once, then joined with each row's first column into one command per row.
        /// </summary>
        void WriteTermReport()
        {
            TBReader Read = GetDataReader(Resources2.ResourceLookup.GetString2(2030626));
            ExecuteCommand(Resources2.ResourceLookup.GetString2(2031084));
            string Yes = Translator.Term(Resources2.ResourceLookup.GetString2(34644));
            string No = Translator.Term(Resources2.ResourceLookup.GetString2(519146));
            while (Read.Read())
                ExecuteCommand(Resources2.ResourceLookup.GetString2(1489642) + Read.GetString(0) + Resources2.ResourceLookup.GetString2(3056) + Yes + Resources2.ResourceLookup.GetString2(3056) + No + Resources2.ResourceLookup.GetString2(93262));
        }

        #region New Database Builder!!!



        private void PrepareEmployeeCard()
        {
            Dalratra.Forms.DataEntry.HR.HRStaticsTools.PrepareEmployeeCardForView();
        }

        /// <summary>
        /// Each pass takes the first column of every row from its lookup query. Only the first pass
        /// passes RecreateQry on; the manufacture and operation-bill queries are rebuilt for every
        /// row returned, whatever its value.
        /// </summary>
        private void RunBuildQueries(bool RecreateQry)
        {
            foreach (DataRow dr in FillDataTable(Resources2.ResourceLookup.GetString2(2031526)).Rows)
            {
                ProcessBillRecords(dr.ItemArray[0].ToString(), RecreateQry);
            }
            foreach (DataRow dr in FillDataTable(Resources2.ResourceLookup.GetString2(2031610)).Rows)
            {
                DatabaseVoids.BuildManufactureQry(dr.ItemArray[0].ToString());
            }
            foreach (DataRow dr in FillDataTable(Resources2.ResourceLookup.GetString2(2031694)).Rows)
            {
                DatabaseVoids.BuildOperationBillsQry(dr.ItemArray[0].ToString());
            }
        }


        /// <summary>
        /// The two checkboxes on the form gate the costs block and the entries block. The view-87
        /// account check, the deleted-units check, the record removals and the final currency
        /// command run on every call, so updateDatabaseForm must already exist.
        /// </summary>
        private void RunPostUpdateTasks()
        {

            if (updateDatabaseForm.ChkUpdateCosts.Checked)
            {
                ExecuteCommand(Resources2.ResourceLookup.GetString2(1357004));
            }
            if (updateDatabaseForm.ChkUpdateEntries.Checked)
            {
                ExecuteCommand(Resources2.ResourceLookup.GetString2(2031778));
                ExecuteCommand(Resources2.ResourceLookup.GetString2(2032156));

                ExecuteCommand(Resources2.ResourceLookup.GetString2(2032290));

                ExecuteCommand(
                    Resources2.ResourceLookup.GetString2(2032914) +
                    Translator.Term(Resources2.ResourceLookup.GetString2(34644)) +
                    Resources2.ResourceLookup.GetString2(3056) +
                    Translator.Term(Resources2.ResourceLookup.GetString2(519146)) +
                    Resources2.ResourceLookup.GetString2(2038450));
                ExecuteCommand(Resources2.ResourceLookup.GetString2(2038604));
                string cmdtext = Resources2.ResourceLookup.GetString2(2039996);
                // Only this command in the block is wrapped. An error in it is shown and the
                // remaining commands still run, while errors in the other commands propagate out
                // of the method.
                try
                {
                    ExecuteCommand(cmdtext);
                }
                catch (System.Exception mex)
                {
                    // The flag is raised only around ShowError and always ends false, whatever its
                    // value was before.
                    DatabaseVoids.CatchAllErrors = true;
                    DatabaseVoids.ShowError(mex, cmdtext);
                    DatabaseVoids.CatchAllErrors = false;
                }

                ExecuteCommand(Resources2.ResourceLookup.GetString2(2047730));


                ExecuteCommand(Resources2.ResourceLookup.GetString2(2048324));
                ExecuteCommand(Resources2.ResourceLookup.GetString2(2048922));

                ExecuteCommand(Resources2.ResourceLookup.GetString2(2049884));

                ExecuteCommand(Resources2.ResourceLookup.GetString2(2050250));
                ExecuteCommand(Resources2.ResourceLookup.GetString2(2050434));
                HRStaticsTools.UpdateEmployeeProperty();
            }



            // The form listing used accounts is shown only when HasMatchingRecords is true for the
            // view and the select on it returns at least one row.
            string MainLst1 = DatabaseValues.GroupOperations.GetViewName(87);

            if (HasMatchingRecords(MainLst1))
            {
                DataTable Ac = FillDataTable(Resources2.ResourceLookup.GetString2(19278) + MainLst1);
                if (Ac.Rows.Count > 0)
                {
                    FrmUsedMainAccounts frm = new FrmUsedMainAccounts();
                    frm.ShowMe(Ac);
                }
            }

            FrmDeletedUnits FrmDel = new FrmDeletedUnits();
            FrmDel.CheckDeletedUnits();

            DataTable Dt = FillDataTable(Resources2.ResourceLookup.GetString2(2050618));
            if (Dt != null && Dt.Rows.Count > 0)
            {
                foreach (DataRow Row in Dt.Rows)
                    RemoveExistingRecord(Functions.CString(Row[Resources2.ResourceLookup.GetString2(2050674)]),
                        Functions.CString(Row[Resources2.ResourceLookup.GetString2(909796)]));
            }


            // The default currency is spliced directly into the SQL text, so its value becomes
            // part of the statement.
            ExecuteCommand(Resources2.ResourceLookup.GetString2(2050684) + DatabaseProperties.DefaultCurrency +
                Resources2.ResourceLookup.GetString2(2050768));
        }
        /// <summary>
        /// Runs only for databases whose version number is below 1043. Rows whose text column is
        /// empty are skipped. For each other row it runs a command keyed by the row id, then the
        /// command built below, then CheckBill on that id, in that order.
        /// </summary>
        void UpgradeLegacyBills()
        {
            if (DatabaseProperties.DatabaseVersionNumber < 1043)
            {
                DataTable Dt = Functions.GetTable(
                    Resources2.ResourceLookup.GetString2(2054838), DataAccessingType.MSSQL);

                foreach (DataRow Row in Dt.Rows)
                {
                    if (!Functions.NoText(Row[Resources2.ResourceLookup.GetString2(24620)]))
                    {
                        ExecuteCommand(Resources2.ResourceLookup.GetString2(25436) + Functions.CString(Row[Resources2.ResourceLookup.GetString2(6330)]) +
                            Resources2.ResourceLookup.GetString2(1378));
                        // The second number is the product of two columns, so 3 and 2.5 give 7.5.
                        // Both numbers are written with the invariant culture, so the decimal
                        // separator is always a dot.
                        ExecuteCommand(Resources2.ResourceLookup.GetString2(1490956) + Row[Resources2.ResourceLookup.GetString2(6330)].ToString() +
                            Resources2.ResourceLookup.GetString2(3056) + Row[Resources2.ResourceLookup.GetString2(24620)].ToString() +
                            Resources2.ResourceLookup.GetString2(4984) + Convert.ToDouble(Row[Resources2.ResourceLookup.GetString2(29788)]).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                            Resources2.ResourceLookup.GetString2(5004) + (Convert.ToDouble(Row[Resources2.ResourceLookup.GetString2(29788)]) * Convert.ToDouble(Row[Resources2.ResourceLookup.GetString2(31012)])).ToString(System.Globalization.CultureInfo.InvariantCulture) +
                            Resources2.ResourceLookup.GetString2(5020) + Row[Resources2.ResourceLookup.GetString2(11784)].ToString() +
                            Resources2.ResourceLookup.GetString2(2094));
                        DatabaseValues.CheckBill(Row[Resources2.ResourceLookup.GetString2(6330)].ToString(), false, true, 0);
                    }
                }
            }
        }


        #endregion


        /// <summary>
        /// Stops at Maximum, so calls past it leave the bar full. With Maximum set to 30 by
        /// InitializeSession, a full bar costs at least 30 × 50 ms = 1.5 s of sleep on the calling
        /// thread. Update repaints the form during that time.
        /// </summary>
        private void AdvanceProgress4()
        {
            if (updateDatabaseForm.ProgressBar.Value < updateDatabaseForm.ProgressBar.Maximum)
                updateDatabaseForm.ProgressBar.Value = updateDatabaseForm.ProgressBar.Value + 1;
            updateDatabaseForm.Update();
            Thread.Sleep(50);
        }

        /// <summary>
        /// Resets the progress bar to a 0–30 range before any steps run. DatabaseConnection set
        /// here is the connection that TryOpenConnection and the query helpers use afterwards.
        /// </summary>
        private void InitializeSession()
        {
            updateDatabaseForm.ProgressBar.Value = 0;
            updateDatabaseForm.ProgressBar.Maximum = 30;
            updateDatabaseForm.ProgressBar.Visible = true;
            updateDatabaseForm.LbProgress.Visible = true;

            OutputFolder = DatabaseProperties.DefaultCurrency;
            userName = Statics.CurrentUser;
            DatabaseConnection = Statics.DataConnection;
            // Keeps only the text before the first dot; for example, "15.0.2000" gives 15. The
            // cast to byte wraps any value above 255.
            ServerVersion = (byte)EnCoding.Val(ExecuteScalarText(Resources2.ResourceLookup.GetString2(627762)).Split('.')[0]);
        }

        /// <summary>
        /// The table name is a resource prefix plus the number formatted with a resource format
        /// string. If that table exists, it is only reported. Otherwise the three steps run in
        /// order: relation, diagnostic step, then POS code check.
        /// </summary>
        private void ApplyVersionUpdate(int AccountTypeReport)
        {
            string DefaultAccount = Resources2.ResourceLookup.GetString2(281030) + AccountTypeReport.ToString(Resources2.ResourceLookup.GetString2(3008));
            if (TableExists(DefaultAccount))
            {
                ReportExistingTable(AccountTypeReport);
            }
            else
            {
                ActivateRelation(AccountTypeReport);
                RunDiagnosticStep(AccountTypeReport);
                ValidatePosCode(AccountTypeReport);
            }
        }
        /// <summary>
        /// True when the count query is above zero. TableName and Condition are spliced into the
        /// SQL exactly as given, so Condition must already be valid SQL.
        /// </summary>
        private bool HasRecord(string TableName, string Condition)
        {
            return ExecuteScalarNumber(Resources2.ResourceLookup.GetString2(2055496) + TableName + Resources2.ResourceLookup.GetString2(2055660) + Condition + Resources2.ResourceLookup.GetString2(1378)) > 0;
        }
    }
}
