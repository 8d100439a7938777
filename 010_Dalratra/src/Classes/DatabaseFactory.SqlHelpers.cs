/*
 * Runs SQL Server work for the factory by building T-SQL strings, quoting names and literals
 * through two small helpers, and sending them over the shared DatabaseConnection field.
 * ExecuteCommand and ExecuteScalarValue retry once after reopening a closed connection; other
 * failures go to DatabaseVoids.ShowError and return -1 or null. The text and number scalar
 * wrappers, the Settings helpers and the existence checks all build on those two methods.
 * BuildNewDatabaseFile creates a database through master and then calls ConnectToDatabase, which
 * sets the connection and ServerVersion that the other helpers use.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        #region Helpers

        /// <summary>
        /// Wraps a name in brackets and doubles any closing bracket, so "a]b" becomes [a]]b]; null
        /// gives [].
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Doubles single quotes inside the quotes, so O'Neil becomes 'O''Neil'; null gives ''.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Delete-then-insert keeps at most one row per name from this method, and a null date
        /// leaves the name removed; the positional VALUES relies on Settings listing the name
        /// column before the value.
        /// </summary>
        private void ExecuteUpdate(DateTime? updateDate, string tableName)
        {
            ExecuteCommand("DELETE FROM Settings WHERE Name = " + QuoteLiteral(tableName));
            if (updateDate != null)
                ExecuteCommand("INSERT INTO Settings VALUES (" + QuoteLiteral(tableName) + ", " + Functions.GetDateValue(updateDate.Value) + ");");
        }

        /// <summary>
        /// Format "0" writes the code as a plain integer, so 5 targets [Company5] before switching
        /// back to [Company]; values is pasted in as raw SQL.
        /// </summary>
        private int InsertRecord(int companyCode, string tableName, string values)
        {
            return ExecuteCommand("USE [Company" + companyCode.ToString("0") + "];INSERT INTO " + tableName + " VALUES (" + values + ");USE [Company];");
        }

        /// <summary>
        /// True is stored as 1 via Convert.ToByte, updating an existing row or inserting one; false
        /// deletes the row, so a missing row means false.
        /// </summary>
        private void SaveBooleanSetting(string Name, bool Value)
        {
            if (Value)
            {
                if (ExecuteScalarNumber("SELECT COUNT(*) FROM Settings WHERE Name = " + QuoteLiteral(Name)) > 0)
                    ExecuteCommand("UPDATE Settings SET Value = " + Convert.ToByte(Value).ToString() + " WHERE Name = " + QuoteLiteral(Name));
                else
                    ExecuteCommand("INSERT INTO Settings (Value, Name) VALUES (" + Convert.ToByte(Value).ToString() + ", " + QuoteLiteral(Name) + ")");
            }
            else
                ExecuteCommand("DELETE FROM Settings WHERE Name = " + QuoteLiteral(Name));
        }

        /// <summary>
        /// The 600-second timeout allows long statements. The result is ExecuteNonQuery's row
        /// count, which is also -1 for statements that report none, so -1 does not always mean
        /// failure.
        /// </summary>
        private int ExecuteCommand(string SQLStatement)
        {
            bool RetrieveUsersdata = true;
            while (true)
            {
                try
                {
                    SqlCommand dCmd = new SqlCommand(SQLStatement, DatabaseConnection);
                    dCmd.CommandTimeout = 600;

                    return dCmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // Reopens only on the first failure of a closed connection; a second failure
                    // falls through to the error path, and an exception from Open itself leaves
                    // the catch block.
                    if (DatabaseConnection.State != System.Data.ConnectionState.Open && RetrieveUsersdata)
                    {
                        DatabaseConnection.Open();
                        RetrieveUsersdata = false;
                        continue;
                    }

                    DatabaseVoids.ShowError(e, SQLStatement);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Both null (no rows) and DBNull (whose ToString is empty) come back as "".
        /// </summary>
        private string ExecuteScalarText(string SQLStatement)
        {
            object dObject = ExecuteScalarValue(SQLStatement);
            if (dObject == null) return "";
            else return dObject.ToString();
        }

        private string GetDatabaseInfoValue()
        {
            string dVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            return "V" + dVersion.Replace(".", "");
        }

        private bool ColumnExists(string TableName, string ColumnName)
        {
            // Both arguments go in as raw SQL, so callers pass them already quoted, e.g.
            // 'Settings'.
            return ExecuteScalarNumber("SELECT COUNT(*) FROM sys.columns WHERE object_id = OBJECT_ID(" + TableName + ") AND name = " + ColumnName) > 0;
        }

        private bool TableExists(string TableName)
        {
            return ExecuteScalarNumber("SELECT COUNT(*) FROM sys.tables WHERE Name = " + QuoteLiteral(TableName)) > 0;
        }

        private void ClearTableRelationsById(int CompanyCode)
        {
            // Code 3 clears table Company3.
            ClearTableRelations("Company" + CompanyCode.ToString("0"));
        }

        private void ClearTableRelations(string TableName)
        {
            // Deletes rows from each table returned by the relations query, using its TableName
            // and WhereClause columns, before emptying the table itself; nothing runs when the
            // table is missing.
            if (TableExists(TableName))
            {
                System.Data.DataTable dRelations = FillDataTable(Functions.GetRelationsStatement(TableName));
                foreach (System.Data.DataRow Row in dRelations.Rows)
                    ExecuteCommand("DELETE FROM " + Functions.CString(Row["TableName"]) + " WHERE " + Functions.CString(Row["WhereClause"]) + "");
                ExecuteCommand("DELETE FROM " + TableName + "");
            }
        }

        /// <summary>
        /// Same one-retry pattern as ExecuteCommand, but with the default command timeout; null
        /// means an error or an empty result set.
        /// </summary>
        private object ExecuteScalarValue(string SQlStatement)
        {
            bool RetrieveUsersdata = true;

            while (true)
            {
                try
                {
                    SqlCommand dCmd = new SqlCommand(SQlStatement, DatabaseConnection);

                    return dCmd.ExecuteScalar();
                }
                catch (Exception e)
                {
                    if (DatabaseConnection.State != System.Data.ConnectionState.Open && RetrieveUsersdata)
                    {
                        DatabaseConnection.Open();
                        RetrieveUsersdata = false;
                        continue;
                    }

                    DatabaseVoids.ShowError(e, SQlStatement);

                    return null;
                }
            }
        }

        /// <summary>
        /// No retry or error handling, so exceptions reach the caller; Fill opens a closed
        /// connection and closes it again.
        /// </summary>
        private System.Data.DataTable FillDataTable(string SQLStatement)
        {
            SqlDataAdapter dAdapt = new SqlDataAdapter(SQLStatement, DatabaseConnection);
            System.Data.DataTable Data = new System.Data.DataTable();
            dAdapt.SelectCommand.CommandTimeout = 600;
            dAdapt.Fill(Data);
            return Data;
        }

        /// <summary>
        /// Row[0] of each row as text, in result order.
        /// </summary>
        private List<string> GetFirstColumnValues(string SQLStatement)
        {
            List<string> ColumnNames = new List<string>();

            System.Data.DataTable Data = FillDataTable(SQLStatement);

            foreach (System.Data.DataRow Row in Data.Rows)
            {
                ColumnNames.Add(Functions.CString(Row[0]));
            }

            return ColumnNames;
        }

        /// <summary>
        /// Fills the reader's Data table with the default timeout and no error handling.
        /// </summary>
        private TBReader GetDataReader(string SQLStatement)
        {
            SqlDataAdapter dAdapt = new SqlDataAdapter(SQLStatement, DatabaseConnection);
            TBReader dRet = new TBReader();
            dAdapt.Fill(dRet.Data);
            return dRet;
        }

        /// <summary>
        /// Null, including after a reported error, gives 0, so a failed COUNT(*) reads like an
        /// empty result.
        /// </summary>
        private double ExecuteScalarNumber(string SQLStatement)
        {
            object dObject = ExecuteScalarValue(SQLStatement);
            if (dObject != null)
                return EnCoding.Val(((object)dObject).ToString());
            else return 0;
        }

        /// <summary>
        /// Clears the info table first; the table is created with a single row holding the current
        /// version only when it does not exist.
        /// </summary>
        private void EnsureDbInfoTable()
        {
            ClearTableRelations(Statics.DBInfoTableName);
            if (!TableExists(Statics.DBInfoTableName))
            {
                string SQLStatement = "CREATE TABLE " + Statics.DBInfoTableName + " (Version NVARCHAR(50) DEFAULT '" + GetDatabaseInfoValue() + "'); INSERT INTO " + Statics.DBInfoTableName + " (Version) VALUES ('" + GetDatabaseInfoValue() + "');";
                ExecuteCommand(SQLStatement);
            }
        }
        #endregion

        #region Database

        private void ConnectToDatabase(string DBName)
        {
            DatabaseConnection = new SqlConnection(Functions.GetConnectionString(DBName));
            DatabaseConnection.Open();
            // Keeps the major part of ProductVersion, e.g. "15.0.2000.5" gives 15, stored as a
            // byte.
            ServerVersion = (byte)EnCoding.Val(ExecuteScalarText("SELECT SERVERPROPERTY('ProductVersion')").Split('.')[0]);
        }
        #endregion

        #region Single Calls

        public void BuildNewDatabaseFile(string DBName, string Location, string DBCollation)
        {
            string UnicodeString = "";
            // Accepts only letters, digits and underscores, throwing before any SQL runs, because
            // the collation is spliced in unquoted.
            if (!Functions.NoText(DBCollation))
            {
                foreach (char c in DBCollation)
                {
                    if (!(char.IsLetterOrDigit(c) || c == '_'))
                        throw new ArgumentException("Invalid collation name.", "DBCollation");
                }
                UnicodeString = " COLLATE " + DBCollation + "";
            }

            // Convert.ToString turns a null Location into "", so null uses the server's default
            // file placement; otherwise the primary file is Location\DBName.mdf.
            if (Convert.ToString(Location) == "")
                Functions.ExcuteThis("CREATE DATABASE " + QuoteIdentifier(DBName) + "" + UnicodeString, "master");
            else
                Functions.ExcuteThis("CREATE DATABASE " + QuoteIdentifier(DBName) + " ON PRIMARY " + "(NAME = " + QuoteIdentifier(DBName) + ", FILENAME = " + QuoteLiteral(Location + "\\" + DBName + ".mdf") + ")" + UnicodeString, "master");

            ConnectToDatabase(DBName);
        }
        #endregion
    }
}
