// The open database's name, the state that the upgrade steps hand on, the two languages whose texts the factory writes side by side into new rows (the first loaded language, which every term
// falls back to, and the second one), and DropTable.
namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>Position in ProgramLanguage.Items of the first loaded language.</summary>
        private int PrimaryLanguageIndex
        {
            get { return 0; }
        }

        /// <summary>Position in ProgramLanguage.Items of the second loaded language; the first when only one is loaded.</summary>
        private int SecondaryLanguageIndex
        {
            get { return ProgramLanguage.Items.Count > 1 ? 1 : 0; }
        }

        /// <summary>The open database's name, which ReportError and the scripts put into their texts.</summary>
        private string DatabaseName
        {
            get { return DatabaseProperties.DatabaseName; }
        }

        private string GetDatabaseName()
        {
            return DatabaseName;
        }

        /// <summary>Set by RunDiagnosticStep's step 1 (accountCondition), step 13 (userCode) and step 42 (the three syntax
        /// flags) for the later steps.</summary>
        private string accountCondition;
        private string userCode;
        private bool useFirstSyntax, useSecondSyntax, useThirdSyntax;

        /// <summary>Flags that the pieces set and test (DatabaseFactory.UpdateDatabase, .TableStatements, .TypesAndConstructors).</summary>
        private bool pendingNotice, dPj1mOrmtes;

        /// <summary>The status written into each row of DatabaseFactory.SendStatusReport's statements; the code does not show it, so it holds
        /// its own name.</summary>
        private string StatusValue = "StatusValue";

        /// <summary>Drops the table when it exists.</summary>
        private void DropTable(string TableName)
        {
            if (TableExists(TableName)) ExecuteCommand("DROP TABLE " + QuoteIdentifier(TableName));
        }

        /// <summary>Step 0 of the refresh (RunNextStep): creates each table by its statement, refreshing the update form and
        /// the progress after every table as CreateViews does for the views.</summary>
        private void CreateTables()
        {
            for (int i = 0; i < TablesCount; i++)
            {
                RunTableStatement(i);
                ControlInitializer.Invoke(updateDatabaseForm, ControlInitializer.Handler);
                ProviderHolder.Invoke(50, ProviderHolder.Default);
            }
        }

        /// <summary>The upgrade's progress over the tables (ApplyDatabaseUpgrades passes its loop counter), shown as a
        /// percentage in the update dialog's progress label.</summary>
        private void PercentUp(int Counter)
        {
            if (updateDatabaseForm == null || TablesCount <= 0) return;
            updateDatabaseForm.LbProgress.Text = (Counter * 100 / TablesCount).ToString() + "%";
        }

        /// <summary>True when the table has no column of that name (the negation of ColumnExists).</summary>
        private bool NotHasProp(string TableName, string ColumnName)
        {
            return !ColumnExists(TableName, ColumnName);
        }

        /// <summary>Runs the stored install/update script of the safety database object of that name
        /// (ExecuteNamedQuery); true when it ran, false when it failed.</summary>
        private bool InstallOrUpdateSafetyDB(string Name)
        {
            try
            {
                ExecuteNamedQuery(Name);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>Runs a statement for the safety database the way ExecuteView runs its drop (Functions.ExcuteThis).</summary>
        private void DB(string Statement)
        {
            Functions.ExcuteThis(Statement);
        }

        /// <summary>The failure message of a creation step: the factory's general error text (ReportError's code -1).</summary>
        private void ProbelmDatabaseCreationMessage()
        {
            ReportError(-1);
        }

        /// <summary>ApplyVersionUpdate's "the table already exists": reported through ReportError with the table's code.</summary>
        private void ReportExistingTable(int TableID)
        {
            ReportError(TableID);
        }

        /// <summary>The error of an upgrade step that failed: the factory's general error text (ReportError's code -1).</summary>
        private void ReportUpgradeError()
        {
            ReportError(-1);
        }

        /// <summary>A relation command whose failure does not stop the step (RunDiagnosticStep's "optional" inserts).</summary>
        private void ExecuteOptionalCommand(int Step, string Table, string Values)
        {
            try
            {
                ExecuteRelationCommand(Step, Table, Values);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>The update run that StartProgressTimer starts when the update dialog's OK is clicked: on its first tick
        /// the timer stops, the session is read, the upgrades run and then the tasks the dialog's check boxes ask for.</summary>
        private void RetryTimer_Tick(object sender, System.EventArgs e)
        {
            if (Verbose) return;
            Verbose = true;
            RetryTimer.Enabled = false;
            Attempts++;
            InitializeSession();
            if (ApplyDatabaseUpgrades()) RunPostUpdateTasks();
            Verbose = false;
        }

        // RebuildTables' closing call (with 36) and SynchronizeTables' closing call: nothing shows what they do, so they do
        // nothing.
        private void CaJ1k1nOj2B(int TableID) { }
        private void FinishSynchronization() { }

        /// <summary>Runs the creation statement of a table by its number (RunTableStatement): ApplyVersionUpdate calls it
        /// (as ActivateRelation) for a table that does not exist yet, RebuildTables and ProcessAllTables for every table.
        /// What the flag changes is not shown, so it changes nothing.</summary>
        private void ExecuteStatement(int TableID, bool Activate)
        {
            RunTableStatement(TableID);
        }

        // RegisterRelation's work for each table at the end of a copy run: nothing shows what it writes, so it does nothing.
        private void AddRelation(int TableID, bool Activate) { }
    }
}
