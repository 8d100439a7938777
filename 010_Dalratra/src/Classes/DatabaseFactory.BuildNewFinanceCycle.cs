/*
 * Builds a new finance cycle database from a modal dialog that DatabaseFactory creates and keeps
 * in financeCycle. BuildNewFinanceCycle must run first, because the other methods read that
 * dialog's flags, text boxes and the TGS and PGS progress bars. ProcessAllTables sets objectType
 * to Table and loads cachedTable, a list of objects with row counts. It then walks indexes up to
 * TablesCount, dropping matching cached rows and running extra steps for some indexes, and ends
 * with ProcessRows. SyncTableData copies SP_HELP output for one table into a DataTable, stepping
 * TGS once per row and PGS once per call.
 */
namespace Dalratra.Classes {
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using Dalratra.Forms.Tools;
    using System.Linq;
    using System.Threading;
    using ComponentFactory.Krypton.Toolkit;
    using Dalratra.Controls.Ribbon;
    
    
    public partial class DatabaseFactory {
        
        /// <summary>
        /// Sets baseQuery to the table name, then takes one of two paths: copy the schema rows into
        /// data when SP_HELP returns any, or otherwise load SELECT * data when the dialog's
        /// btnCopyDataTables flag is set.
        /// </summary>
        private void SyncTableData(string tableName, string filter) {
            this.baseQuery = tableName;
            // For tableName Orders the query becomes EXEC SP_HELP "Orders".
            string query = string.Format(@"EXEC SP_HELP ""{0}""", tableName);
            // filter must not be null, since its Length is read; a non-empty filter is appended
            // after the fixed WHERE text.
            if ((filter.Length > 0)) {
                query = string.Concat(query, " WHERE xtype in (\'N\', \'C\')", filter);
            }
            System.Data.DataTable schemaTable = Functions.GetTable(query, DataAccessingType.None);
            this.financeCycle.TGS.Value = 0;
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.SqlClient.SqlDataAdapter adapter = null;
            System.Data.SqlClient.SqlCommandBuilder builder = new System.Data.SqlClient.SqlCommandBuilder(adapter);
            if ((schemaTable.Rows.Count > 0)) {
                // One progress step per schema row fills TGS exactly.
                this.financeCycle.TGS.Maximum = schemaTable.Rows.Count;
                adapter = new System.Data.SqlClient.SqlDataAdapter(query, this.DatabaseConnection);
                adapter.Fill(dataTable);
                for (int rowIndex = 0; (rowIndex < schemaTable.Rows.Count); rowIndex = (rowIndex + 1)) {
                    System.Data.DataRow newRow = dataTable.NewRow();
                    for (int columnIndex = 0; (columnIndex < schemaTable.Columns.Count); columnIndex = (columnIndex + 1)) {
                        // Copies the value only when the data table already has a column with this
                        // schema column's name.
                        if ((dataTable.Columns.IndexOf(schemaTable.Columns[columnIndex].ToString()) > -1)) {
                            newRow[schemaTable.Columns[columnIndex].ToString()] = schemaTable.Rows[rowIndex][columnIndex];
                        }
                        else if (this.LoadRelations(schemaTable.Columns[columnIndex].ToString())) {
                            dataTable.Columns.Add(schemaTable.Columns[columnIndex].ToString(), typeof(object));
                            // After LoadRelations returns true the column is added and the index
                            // reset to -1, so the loop restarts at 0 for this row. The added
                            // column is then found by IndexOf, so each name is added at most once
                            // and the restart ends. A false result skips the column.
                            columnIndex = -1;
                        }
                    }
                    // The row is added even when no column matched.
                    dataTable.Rows.Add(newRow);
                    Dalratra.Controls.Ribbon.ObdavoProgressBar progressBar = this.financeCycle.TGS;
                    progressBar.Value = (progressBar.Value + 1);
                    // Refresh and the short sleep let the dialog repaint the bar for every row.
                    this.financeCycle.Refresh();
                    System.Threading.Thread.Sleep(1);
                }
                try {
                    adapter.Update(dataTable);
                }
                catch (System.Exception) {
                    adapter.Fill(dataTable);
                }
            }
            else if (this.financeCycle["btnCopyDataTables"]) {
                adapter = new System.Data.SqlClient.SqlDataAdapter(string.Format("SELECT * FROM {0}", tableName), this.DatabaseConnection);
                adapter.Fill(dataTable);
                // No schema rows exist here, but the schema columns are still walked, and
                // LoadRelations runs for each name the loaded data lacks; its result is not used.
                for (int columnIndex = 0; (columnIndex < schemaTable.Columns.Count); columnIndex = (columnIndex + 1)) {
                    if ((dataTable.Columns.IndexOf(schemaTable.Columns[columnIndex].ToString()) < 0)) {
                        this.LoadRelations(schemaTable.Columns[columnIndex].ToString());
                    }
                }
            }
            // Advances PGS by one for every call, whichever branch ran.
            this.AdvanceProgress3();
        }
        
        public void BuildNewFinanceCycle() {
            // Each call replaces financeCycle with a fresh dialog, and StartBuild is wired before
            // the dialog is shown modally.
            this.financeCycle = new BuildNewFinanceCycle();
            this.financeCycle.StartBuild += new System.EventHandler(this.OnSetupShown);
            this.financeCycle.ShowMeAsDialog();
        }
        
        private void AdvanceProgress3() {
            Dalratra.Controls.Ribbon.ObdavoProgressBar progressBar = this.financeCycle.PGS;
            progressBar.Value = (progressBar.Value + 1);
        }
        
        /// <summary>
        /// Reads the stored create command for the current DatabaseName, with the name quoted by
        /// QuoteText. It passes that command with the dialog's chosen name and location to
        /// BuildNewDatabaseFile.
        /// </summary>
        private void CreateDatabaseFromDialog() {
            string createCommand = Functions.GetString(string.Concat("SELECT Create_Command FROM CreatedDatabase WHERE Database_Name=\'", QuoteText(DatabaseProperties.DatabaseName), "\'"), DataAccessingType.None);
            if ((this.financeCycle.TxLoc.Text != "")) {
                this.BuildNewDatabaseFile(this.financeCycle.CmbDBName.ValueText, this.financeCycle.TxLoc.Text, createCommand);
            }
            else {
                this.BuildNewDatabaseFile(this.financeCycle.CmbDBName.ValueText, "", createCommand);
            }
        }
        
        /// <summary>
        /// Builds a lookup key, not a command to run: objectType Table with index 5 gives "EXEC
        /// SP_SpaceUsed '5". Other listed types use the sp_helptext prefix, and an unlisted type
        /// leaves just "5".
        /// </summary>
        private void ProcessObjectByIndex(int index) {
            string command = "";
            switch (this.objectType) {
                case SQLxType.Table:
                    command = "EXEC SP_SpaceUsed \'";
                    break;
                case SQLxType.View:
                    command = "sp_helptext \'";
                    break;
                case SQLxType.Procedure:
                    command = "sp_helptext \'";
                    break;
                case SQLxType.TableFunction:
                case SQLxType.Function:
                    command = "sp_helptext \'";
                    break;
            }
            command = string.Concat(command, index.ToString("0"));
            this.SelectObjectByName(command);
        }
        
        private void SelectObjectByName(string name) {
            // Matching ignores case and outer spaces, and only the first matching row is removed;
            // no match leaves cachedTable unchanged.
            name = name.Trim().ToUpper();
            for (int rowIndex = 0; (rowIndex < this.cachedTable.Rows.Count); rowIndex = (rowIndex + 1)) {
                if ((Functions.CString(this.cachedTable.Rows[rowIndex]["Table_Code"]).Trim().ToUpper() == name)) {
                    this.cachedTable.Rows.RemoveAt(rowIndex);
                    return;
                }
            }
        }
        
        private void LoadObjectList() {
            string typeFilter = "";
            string objectKind = "";
            // Maps objectType to a sys.objects type code; only Table and Procedure add an extra
            // type condition, and an unlisted type leaves the code empty.
            switch (this.objectType) {
                case SQLxType.Table:
                    objectKind = "U";
                    typeFilter = " And type ='U' ";
                    break;
                case SQLxType.View:
                    objectKind = "V";
                    break;
                case SQLxType.Function:
                    objectKind = "FN";
                    break;
                case SQLxType.TableFunction:
                    objectKind = "TF";
                    break;
                case SQLxType.Procedure:
                    objectKind = "P";
                    typeFilter = " AND type='P' ";
                    break;
            }
            // sysIndexes rows with indid below 2 are the heap or clustered index row, so each
            // object gets one row count; name and Table_Code both hold the object name.
            string query = @"
SELECT  
    OBJECT_NAME(Majortable.[object_id]) AS name , 
    OBJECT_NAME(Majortable.[object_id]) AS Table_Code , 
    i.rowcnt 'Row_Count' 
FROM sys.object_next_identity_column AS Majortable  
    INNER JOIN sys.objects AS o ON Majortable.object_id = o.object_id 
    INNER JOIN sysIndexes AS i ON i.id = o.object_id AND i.indid < 2 
WHERE o.type = '" + objectKind + "'" + typeFilter + "";
            this.cachedTable = Functions.GetTable(query, DataAccessingType.None);
        }
        
        private void ProcessRows() {
            // Nothing runs for ServerVersion below 9, and cachedTable must have rows.
            if ((this.ServerVersion < 9)) {
                return;
            }
            if ((this.cachedTable.Rows.Count > 0)) {
                if ((this.ShowProgress || this.financeCycle["btnCopyDataTables"])) {
                    string command = "";
                    // Once entered, ShowProgress stays true for later calls.
                    this.ShowProgress = true;
                    foreach (System.Data.DataRow row in this.cachedTable.Rows) {
                        try {
                            string systemName = Functions.CString(row["Table_Code"]);
                            if (systemName.Equals("no")) {
                                continue;
                            }
                            // Only objects whose FinanceCycleData Row_Count is below 1 are
                            // processed; an exception on any row is swallowed and the loop moves
                            // on.
                            if ((this.ExecuteScalarNumber(string.Concat("SELECT Row_Count FROM FinanceCycleData WHERE System_Name=\'", QuoteText(systemName), "\'")) < 1d)) {
                                if ((this.objectType == SQLxType.Table)) {
                                    // For tables, the Column_Order text read from
                                    // SysColumnIntegrity is itself executed as a command.
                                    this.ExecuteCommand(Functions.GetString(string.Concat("SELECT Column_Order FROM SysColumnIntegrity WHERE Table_Code=\'", QuoteText(systemName), "\'"), DataAccessingType.None));
                                }
                                else {
                                    // Row_Location 2 gives "SELECT TOP 1 2 FROM FinanceCycleData";
                                    // the result runs only when longer than 5 characters.
                                    command = Functions.GetString(string.Format("SELECT TOP 1 {0} FROM {1}", Functions.CInt(row["Row_Location"]), "FinanceCycleData"), DataAccessingType.None);
                                    if ((command.Length > 5)) {
                                        this.ExecuteCommand(command);
                                    }
                                }
                            }
                        }
                        catch {
                        }
                    }
                }
            }
        }
        
        private void ProcessAllTables() {
            this.objectType = SQLxType.Table;
            this.LoadObjectList();
            for (int index = 0; (index < this.TablesCount); index = (index + 1)) {
                this.ExecuteStatement(index, false);
                this.ProcessObjectByIndex(index);
                // baseQuery takes the same key that ProcessObjectByIndex built, so
                // RemoveMissingEntries sees it for this index.
                this.baseQuery = string.Concat("EXEC SP_SpaceUsed \'", index.ToString("0"));
                this.RemoveMissingEntries();
                // Only these fixed indexes get RunDiagnosticStep.
                switch (index) {
                    case 3:
                    case 17:
                    case 18:
                    case 19:
                    case 21:
                    case 26:
                    case 40:
                    case 41:
                    case 43:
                    case 46:
                    case 59:
                        this.RunDiagnosticStep(index);
                        break;
                }
            }
            // baseQuery is cleared before ProcessRows uses the trimmed cachedTable.
            this.baseQuery = "";
            this.ProcessRows();
        }
        
        /// <summary>
        /// Doubles single quotes for use inside SQL literals, so it's becomes it''s; null stays
        /// null.
        /// </summary>
        private static string QuoteText(string value) {
            return (value == null) ? null : value.Replace("\'", "\'\'");
        }
    }
}
