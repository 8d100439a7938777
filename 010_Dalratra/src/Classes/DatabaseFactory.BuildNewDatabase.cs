/*
 * Drives two step-by-step database jobs from Windows Forms timers: building a new database from
 * FormNewDatabase, and a finance-cycle setup run through RunCurrentStep. Each timer tick runs one
 * numbered step chosen by RetryCount, then moves RetryCount on, so the UI thread can repaint
 * between steps. Verbose serves both jobs as a re-entrancy flag that keeps a tick from starting
 * while the previous step is still running. Because RetryCount and Verbose are shared, only one of
 * the two sequences should be running at a time; each start method resets RetryCount to 0 before
 * its timer starts.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.RelatedForms;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        #region Timer part
        /// <summary>
        /// Runs the finance-cycle step numbered by RetryCount, which OnStepTimerTick increases
        /// after each step. Steps 0 to 20 create and fill the database, and several are skipped by
        /// checkbox or flag settings. Any higher count falls to the default case, which stops the
        /// timer and opens the result.
        /// </summary>
        private void RunCurrentStep()
        {
            switch (RetryCount)
            {
                case 0:
                    CreateDatabaseFromDialog();
                    AdvanceProgress3();
                    break;
                case 1:
                    ProcessAllTables();
                    AdvanceProgress3();
                    break;
                case 2:
                    BuildTypes();
                    break;
                case 3:
                    ReportError(-1);
                    break;
                case 4:
                    financeCycle.TotalProgress.Visible = true;
                    StartRefreshTimer();
                    break;
                case 5:
                    // The financeCycle indexer is used here as a yes/no option keyed by a resource
                    // string; the ledger step runs only when that option is set.
                    if (financeCycle[Resources2.ResourceLookup.GetString2(631812)]) BuildLedgerStatement();
                    break;
                case 6:
                    AdvanceProgress3();
                    break;
                case 7:
                    if (financeCycle[Resources2.ResourceLookup.GetString2(632330)]) PrintStockValuation();
                    AdvanceProgress3();
                    break;
                case 8:
                    if (financeCycle.ChkCopyTrans.Checked) ProcessFinanceCycle();
                    break;
                case 9:
                    if (financeCycle.ChkCopyTrans.Checked) AdvanceProgress3();
                    break;
                case 10:
                    if (financeCycle.ChkCopyTrans.Checked) AdvanceProgress3();
                    // Only the progress advance depends on ChkCopyTrans; ImportFinanceCycleData
                    // runs every time this step is reached.
                    ImportFinanceCycleData();
                    break;
                case 11:
                    if (financeCycle.ChkCopyTrans.Checked) LoadCycleRecords();
                    AdvanceProgress3();
                    break;
                case 12:
                    if (financeCycle.ChkCopyTrans.Checked) LoadCycleRecordsWithCounter();
                    AdvanceProgress3();
                    break;
                case 13:
                    // These five commands run only when transactions are both copied and deleted
                    // after copying. Each command gets the numeric date value of eDDate plus one
                    // appended, with a 3600 timeout. For example, if GetDateValue returns N, each
                    // command text ends in N+1.
                    if (financeCycle.ChkCopyTrans.Checked && financeCycle.ChkDeleteAfterCopy.Checked)
                    {
                        string comm = Resources2.ResourceLookup.GetString2(1662094);
                        var p = Functions.GetDateValue(financeCycle.eDDate.Value.Date) + 1;
                        Functions.ExcuteThis(comm + p.ToString(), 3600);
                        string comm2 = Resources2.ResourceLookup.GetString2(1662478);
                        p = Functions.GetDateValue(financeCycle.eDDate.Value.Date) + 1;
                        Functions.ExcuteThis(comm2 + p.ToString(), 3600);
                        string comm3 = Resources2.ResourceLookup.GetString2(1662864);
                        p = Functions.GetDateValue(financeCycle.eDDate.Value.Date) + 1;
                        Functions.ExcuteThis(comm3 + p.ToString(), 3600);
                        string comm4 = Resources2.ResourceLookup.GetString2(1663252);
                        p = Functions.GetDateValue(financeCycle.eDDate.Value.Date) + 1;
                        Functions.ExcuteThis(comm4 + p.ToString(), 3600);
                        string comm5 = Resources2.ResourceLookup.GetString2(1663640);
                        p = Functions.GetDateValue(financeCycle.eDDate.Value.Date) + 1;
                        Functions.ExcuteThis(comm5 + p.ToString(), 3600);
                    }
                    break;
                case 14:
                    // objectType is set before LoadObjectList and ProcessRows run in this step,
                    // and each of steps 14 to 17 sets its own kind first.
                    objectType = SQLxType.Procedure;
                    LoadObjectList();
                    CreateProcedures();
                    AdvanceProgress3();
                    ProcessRows();
                    break;
                case 15:
                    objectType = SQLxType.Function;
                    LoadObjectList();
                    BuildFunctions();
                    AdvanceProgress3();
                    ProcessRows();
                    break;
                case 16:
                    objectType = SQLxType.TableFunction;
                    LoadObjectList();
                    ProcessRows();
                    AdvanceProgress3();
                    break;
                case 17:
                    objectType = SQLxType.View;
                    LoadObjectList();
                    BuildViews();
                    AdvanceProgress3();
                    ProcessRows();
                    break;
                case 18:
                    BuildTrigers();
                    AdvanceProgress3();
                    break;
                case 19:
                    LoadTransactionsGuide();
                    AdvanceProgress3();
                    break;
                case 20:
                    EnsureDbInfoTable();
                    AdvanceProgress3();
                    break;
                default:
                    // The timer is stopped first so no further tick re-enters this default case
                    // while the closing work runs.
                    connectionTimer.Stop();
                    // The database name is read and lowercased before financeCycle.Close(),
                    // because the form is closed before OpenDatabase uses the name.
                    var path = financeCycle.CmbDBName.Text.ToLower();
                    RunBuildQueries(false);
                    ExecuteCommand(Resources2.ResourceLookup.GetString2(1664030));
                    financeCycle.Close();
                    DatabaseOperations.OpenDatabase(path, Statics.CurrentUser);
                    DatabaseValues.GroupOperations.PrepareGroupsViews();
                    // The monitoring tools update starts only when MonitoringLevel is above zero.
                    if (DatabaseProperties.MonitoringLevel > 0)
                        new FrmUpdateMonitoringTools().Start();
                    break;
            }
        }

        /// <summary>
        /// Runs when the setup form is shown. It picks the schema name from an option flag, sizes
        /// the item progress bar and starts the step timer.
        /// </summary>
        private void OnSetupShown(object sender, EventArgs e)
        {
            SchemaName = financeCycle[Resources2.ResourceLookup.GetString2(632850)] ? Resources2.ResourceLookup.GetString2(1633508) : Resources2.ResourceLookup.GetString2(1664054);
            financeCycle.ItemProgress.Value = 0;
            // With TablesCount = 40, Maximum is 10 + (40 - 25) = 25.
            financeCycle.ItemProgress.Maximum = 10 + (TablesCount - 25);
            StartStepTimer();
        }
        /// <summary>
        /// Creates a fresh 100 ms timer and starts the sequence at step 0. InShowError is cleared
        /// first because OnStepTimerTick skips every tick while it is true.
        /// </summary>
        private void StartStepTimer()
        {
            DatabaseVoids.InShowError = false;
            connectionTimer = new Timer();
            connectionTimer.Interval = 100;
            connectionTimer.Tick += OnStepTimerTick;
            RetryCount = 0;
            connectionTimer.Start();
        }
        /// <summary>
        /// Ticks are skipped while a step, a tick, a refresh or an error display is in progress, so
        /// steps never overlap.
        /// </summary>
        private void OnStepTimerTick(object sender, EventArgs e)
        {
            if (Verbose || tickInProgress || isRefreshRunning || DatabaseVoids.InShowError) return;
            Verbose = true;
            try
            {
                RunCurrentStep();
                // RetryCount is advanced only when RunCurrentStep returns normally. If it throws,
                // the finally block still clears Verbose so later ticks are not blocked forever.
                RetryCount++;
            }
            finally
            {
                Verbose = false;
            }
        }

        /// <summary>
        /// Opens the new-database dialog. The actual build begins only when the form raises
        /// BuildStarted, which OnBuildStarted handles.
        /// </summary>
        public void BuildNewDatabase()
        {
            newDatabaseForm = new FormNewDatabase();
            newDatabaseForm.BuildStarted += OnBuildStarted;
            newDatabaseForm.ShowMeAsDialog();
        }

        private void ResetBuildProgress()
        {
            newDatabaseForm.progressBar.Visible = true;
            newDatabaseForm.progressBar.Value = 0;
            // The bar's maximum is BatchSize, and OnBuildTimerTick adds one for each completed
            // step 0 to 9.
            newDatabaseForm.progressBar.Maximum = BatchSize;
        }

        private void AdvanceProgress2()
        {
            var pgs = newDatabaseForm.progressBar;
            pgs.Value = pgs.Value + 1;
        }

        /// <summary>
        /// Closes the connection and shows two status messages before closing the form. Update() is
        /// called after each message because Thread.Sleep blocks the UI thread, so the text would
        /// otherwise not repaint. Together the pauses take about two seconds.
        /// </summary>
        private void FinishBuild()
        {
            // AllowClosing is set before Close() so the dialog lets itself be closed here.
            newDatabaseForm.AllowClosing = true;
            DatabaseConnection.Close();
            newDatabaseForm.LbFinish.Text = Translator.Term("Processing: Databasing");
            newDatabaseForm.Update();
            System.Threading.Thread.Sleep(1000);
            newDatabaseForm.LbFinish.Text = Translator.Term("Processing: Triggering");
            newDatabaseForm.Update();
            System.Threading.Thread.Sleep(1000);
            newDatabaseForm.Close();
        }
        /// <summary>
        /// Runs 26 fixed named queries in order, then one numbered query per function. Each
        /// numbered query name is a base resource string followed by the index, formatted with a
        /// resource format string. When FunctionsCount is zero or less, the loop adds nothing.
        /// </summary>
        private void BuildFunctions()
        {
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664170));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664202));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664226));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664236));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664260));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664286));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664314));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664338));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(150778));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664366));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(34266));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(448362));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664376));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664416));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664448));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664470));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664522));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664552));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664584));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664602));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664628));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664668));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664694));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664718));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664748));
            ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(1664774));
            for (var i = 0; i < FunctionsCount; i++)
            {
                ExecuteNamedQuery(Resources2.ResourceLookup.GetString2(826274) + i.ToString(Resources2.ResourceLookup.GetString2(3008)));
            }
        }
        /// <summary>
        /// Deliberately does nothing; step 0 of the build calls it before resetting the progress
        /// bar.
        /// </summary>
        private void EmptyStep()
        {

        }

        /// <summary>
        /// Picks the schema name from the multi-language checkbox, then starts a 50 ms build timer
        /// at step 0.
        /// </summary>
        private void OnBuildStarted(object sender, EventArgs e)
        {
            SchemaName = newDatabaseForm.ChkMltLng.Checked
                               ? Resources2.ResourceLookup.GetString2(1633508)
                               : Resources2.ResourceLookup.GetString2(1664054);
            ProgressTimer = new Timer();
            ProgressTimer.Tick += OnBuildTimerTick;
            ProgressTimer.Interval = 50;
            RetryCount = 0;
            ProgressTimer.Start();
        }

        /// <summary>
        /// Runs one build step per tick, chosen by RetryCount. After steps 0 to 9 it advances the
        /// progress bar and RetryCount, and any later count stops the timer.
        /// </summary>
        private void OnBuildTimerTick(object sender, EventArgs e)
        {
            // Verbose is set for the length of the step, so a tick that fires while a step is
            // still running returns at once.
            if (Verbose) return;

            Verbose = true;
            switch (RetryCount)
            {
                case 0:
                    EmptyStep();
                    ResetBuildProgress();
                    break;
                case 1:
                    // With overwrite checked, the existing database named in the combo is
                    // connected to. Otherwise a new database file is built, and the location text
                    // is passed only when it contains the resource marker; otherwise an empty
                    // location is passed.
                    if (newDatabaseForm.ChkOverWrite.Checked)
                    {
                        ConnectToDatabase(newDatabaseForm.CmbDBName.ValueText);
                    }
                    else
                    {
                        if (newDatabaseForm.TxLoc.Text.Contains(Resources2.ResourceLookup.GetString2(624848)))
                            BuildNewDatabaseFile(newDatabaseForm.CmbDBName.ValueText, newDatabaseForm.TxLoc.Text, "");

                        else BuildNewDatabaseFile(newDatabaseForm.CmbDBName.ValueText, "", "");
                    }
                    // Here ErrorCount and WarningCount hold the values of the two language combos.
                    // A negative value falls back to the program's current language ID.
                    ErrorCount = (int)EnCoding.Val(newDatabaseForm.CmbLng0.Value);
                    if (ErrorCount < 0)
                        ErrorCount = ProgramLanguage.CurrentLanguageID;
                    WarningCount = (int)EnCoding.Val(newDatabaseForm.CmbLng1.Value);
                    if (WarningCount < 0)
                        WarningCount = ProgramLanguage.CurrentLanguageID;
                    break;
                case 2:
                    EnsureDbInfoTable();
                    break;
                case 3:
                    RebuildTables(false);
                    break;
                case 4:
                    // The relation command text ends with the first language value stored in
                    // ErrorCount during step 1, so step 1 must run before this step.
                    ExecuteRelationCommand(53, Resources2.ResourceLookup.GetString2(159650), Resources2.ResourceLookup.GetString2(1664812) + ErrorCount.ToString());
                    BuildTypes();
                    ReportError(-1);
                    CreateProcedures();
                    break;
                case 5:
                    BuildFunctions();
                    break;
                case 6:
                    BuildViews();
                    break;
                case 7:
                    BuildTrigers();
                    break;
                case 8:
                    FinishBuild();
                    DatabaseOperations.OpenDatabase(newDatabaseForm.CmbDBName.ValueText, userName);
                    // DefaultStyle is set to -1 only after the new database has been opened.
                    DatabaseProperties.DefaultStyle = -1;
                    break;
                case 9:
                    DatabaseValues.GroupOperations.PrepareGroupsViews();
                    break;
                default:
                    // Verbose is cleared before the early return, and progress and RetryCount are
                    // not advanced, so later ticks stop here too until the timer halts.
                    ProgressTimer.Stop();
                    Verbose = false;
                    return;
            }

            AdvanceProgress2();
            RetryCount++;
            Verbose = false;
        }

        /// <summary>
        /// Calls ReportError for each index from 0 to ViewsCount - 1; with ViewsCount zero it does
        /// nothing. The two step sequences also call ReportError(-1) separately.
        /// </summary>
        private void BuildViews()
        {
            for (var i = 0; i < ViewsCount; i++)
            {
                ReportError(i);
            }
        }
        #endregion
    }
}
