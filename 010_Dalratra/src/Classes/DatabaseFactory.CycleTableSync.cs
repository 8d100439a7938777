/*
 * Makes sure a table exists, builds relation columns, exports stored content rows in batches and
 * copies rows between two tables while a progress bar advances. LoadRelations may create a missing
 * table from a stored script and collects its relations into ExtraRelations. SaveExtraRelations
 * later reads that shared list. SynchronizeTables calls AdvanceProgress for every copied row,
 * which drives financeCycle.TGS, and it calls FinishSynchronization at the end even when there
 * were no source rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Dalratra.Forms;
using Dalratra.Forms.Tools;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using System.Threading;
namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Returns true when the table already exists or has just been created from its newest
        /// stored script. Returns false when creation is switched off or no script text is found.
        /// </summary>
        private bool LoadRelations(string tableName)
        {
            // The enabled flag is read only while it is still NotSet, so later calls reuse the
            // cached True or False.
            if (this.financeCycleEnabled == SpBoolean.NotSet)
            {
                if (this.financeCycle["625"])
                    this.financeCycleEnabled = SpBoolean.True;
                else
                    this.financeCycleEnabled = SpBoolean.False;
            }
            string Text;
            TBReader Br;
            // Single quotes are doubled so the name can sit inside the N'...' literals below; a
            // null name stays null.
            string safeName = tableName == null ? null : tableName.Replace("'", "''");
            // A positive result means the table is already present, so nothing is created and no
            // relations are loaded.
            if (this.ExecuteScalarNumber("select case when exists (select 1 from sys.objects where type = 'u' and lower([name]) = lower(N'" + safeName + "') ) then 1 else 0 end " + this.baseQuery + "') order by [Id] desc") > 0d)
                return true;
            // Unless the cached flag is True, a missing table is reported as false instead of
            // being created.
            if (this.financeCycleEnabled != SpBoolean.True)
                return false;
            // Only the script of the highest-Id _Tables row for the name is used, and empty text
            // stops creation.
            Text = Functions.GetString("select top 1 [ScriptCreateTable] from [" + this.baseQuery + "].[dbo].[_Tables] where lower([Name]) = lower(N'" + safeName + "') order by [Id] desc", DataAccessingType.CurrentSystemDatabase);
            if (Functions.NoText(Text))
                return false;
            this.ExecuteCommand(Text);
            // Relations are read for the same newest _Tables row that supplied the script.
            Br = Functions.GetTBReader("select [RelatedTableName], [Role], [PkFieldName], [FkFieldName] from [" + this.baseQuery + "].[dbo].[_Relations] where fk_Table_Id = ( select top 1 [Id] from [" + this.baseQuery + "].[dbo].[_Tables] where lower([Name]) = lower(N'" + safeName + "') order by [Id] desc ) ", DataAccessingType.CurrentSystemDatabase);
            while (Br.Read())
            {
                // The list is created only when the first relation row is read, so null means
                // nothing was collected, which SaveExtraRelations checks.
                if (this.ExtraRelations == null)
                {
                    this.ExtraRelations = new List<Strings6Int3>();
                }

                // Entries are only appended, so loading the same table twice adds its relations
                // twice. The two required flags become Number1 and Number2, which later decide the
                // cascade clauses.
                this.ExtraRelations.Add(new Strings6Int3(Br.GetString("RelatedTableName"), Br.GetString("PkFieldName"), Br.GetString("FkFieldName"), Br.GetString("Role-fkField"), Br.GetString("Role-pkField"), "", Br.GetInt("Role-fkTableRequired"), Br.GetInt("Role-pkTableRequired"), 0));
            }

            return true;
        }

        private void SaveExtraRelations()
        {
            if (this.ExtraRelations == null)
                return;
            string Sql;
            foreach (Strings6Int3 Extra in this.ExtraRelations)
            {
                // An exception for one entry is swallowed, so the remaining entries are still
                // attempted.
                try
                {
                    // The ALTER runs only when the check yields less than 1, meaning
                    // sys.all_columns shows no columns for that object.
                    if (this.ExecuteScalarNumber("select case when exists (select 1 from sys.all_columns clmns where clmns.object_id = object_id(N'[dbo]." + Extra.Value2 + "')) then 1 else 0 end ") < 1d)
                    {
                        // Builds the statement from the entry, Value2 as table, Value1 as column,
                        // Value4 as type, then Value3 and Value5, ending in NULL.
                        Sql = "ALTER TABLE [dbo]." + Extra.Value2 + " ADD [" + Extra.Value1 + "] [" + Extra.Value4 + "] " + Extra.Value3 + " " + Extra.Value5 + " NULL";
                        // Number1 above 0 adds ON UPDATE CASCADE and Number2 above 0 adds ON
                        // DELETE CASCADE, and both can apply.
                        if (Extra.Number1 > 0)
                            Sql = Sql + " ON UPDATE CASCADE";
                        if (Extra.Number2 > 0)
                            Sql = Sql + " ON DELETE CASCADE";
                        this.ExecuteCommand(Sql);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void PrepareCycle(int tableId, string text)
        {
            ProcessRecordsInBatches(tableId);
        }

        /// <summary>
        /// Walks _Contents by RowIndex from 0 in windows that start at 500 rows and shrink after
        /// failures.
        /// </summary>
        private void ProcessRecordsInBatches(int tableId)
        {
            string tableQuery = "select top 1 [QueryValue] from [dbo].[_Tables] where [Id] = " + tableId.ToString();
            string Empty = "";
            int TableLength;
            int Value2;
            int Value3;
            TableLength = 0;
            Value2 = 0;
            Value3 = 500;
            while (true)
            {
                try
                {
                    // Repeats while any row remains at or above the current start index.
                    while (Functions.GetNumber("select count(*) from [dbo].[_Contents] where [_Contents].[Table_Id] = (" + tableQuery + ") and [_Contents].[RowIndex] >= " + TableLength.ToString(), DataAccessingType.CurrentSystemDatabase) > 0d)
                    {
                        // Value2 is the exclusive end of the window: start 500 with size 500
                        // covers rows 500 to 999.
                        Value2 = TableLength + Value3;
                        // Errors are not caught inside the export, so they reach the catch below.
                        // After a failure the flag goes back to true only when an export succeeds.
                        DatabaseVoids.CatchAllErrors = false;
                        this.ExportTable(Functions.GetTable("select top 1 [RowKeyValue] from [dbo].[_Tables] where lower([Name]) = lower(N'" + tableId.ToString() + "') and [RowIndex] >= " + TableLength.ToString() + " and [RowIndex] < " + Value2.ToString() + " order by [Id] desc" + Empty, DataAccessingType.CurrentSystemDatabase), tableId, "", "");
                        DatabaseVoids.CatchAllErrors = true;
                        // The start moves on by the size used for this pass.
                        TableLength += Value3;
                    }
                }
                catch (Exception)
                {
                    // On failure the same start is retried with a smaller size. From 500 it drops
                    // by 100 down to 100, then by 10 down to 10, then by 1.
                    if (Value3 > 1000)
                    {
                        Value3 -= 1000;
                        continue;
                    }

                    if (Value3 > 100)
                    {
                        Value3 -= 100;
                        continue;
                    }

                    if (Value3 > 10)
                    {
                        Value3 -= 10;
                        continue;
                    }

                    if (Value3 > 1)
                    {
                        Value3--;
                        continue;
                    }

                    // Once the size is 1, the error is passed on to the caller.
                    throw;
                }

                // Reached only after the inner loop finds no more rows, which ends the processing.
                break;
            }
        }

        private void SynchronizeTables(int sourceTableId, int targetTableId, string Key)
        {
            string sTable = "select top 1 [RowKeyValue] from [dbo].[_Tables] where lower([Name]) = lower(N'" + sourceTableId + "') order by [Id] desc";
            DataTable sDt = Functions.GetTable(sTable, DataAccessingType.CurrentSystemDatabase);
            DataTable dDt = Functions.GetTable("select top 1 [RowKeyValue] from [dbo].[_Tables] where lower([Name]) = lower(N'" + targetTableId + "') order by [Id] desc", DataAccessingType.CurrentSystemDatabase);
            DataView DtV = new DataView(dDt);
            // The bar is reset to 0, and its maximum becomes the source count plus the target
            // count.
            this.financeCycle.TGS.Value = 0;
            if (sDt.Rows.Count > 0)
            {
                this.financeCycle.TGS.MaxValue = sDt.Rows.Count + dDt.Rows.Count;
                SqlDataAdapter sCmd = new SqlDataAdapter(sTable, this.DatabaseConnection);
                SqlDataAdapter dCmd = new SqlDataAdapter("select top 1 [RowKeyValue] from [dbo].[_Tables] where lower([Name]) = lower(N'" + targetTableId + "') order by [Id] desc", this.DatabaseConnection);
                SqlCommandBuilder sCb = new SqlCommandBuilder(sCmd);
                SqlCommandBuilder dCb = new SqlCommandBuilder(dCmd);
                DataTable sTblSchema = new DataTable();
                DataTable dTblSchema = new DataTable();
                // Filling gives tables that carry the database column layout, so NewRow matches it
                // and source columns missing there are skipped.
                sCmd.Fill(sTblSchema);
                dCmd.Fill(dTblSchema);
                for (int i = 0; i < sDt.Rows.Count; i++)
                {
                    DataRow RowToAdd = sTblSchema.NewRow();
                    int x1 = 0;
                    for (; x1 < sDt.Columns.Count; x1++)
                    {
                        if (sTblSchema.Columns.IndexOf(sDt.Columns[x1].ColumnName) > -1)
                            RowToAdd[sDt.Columns[x1].ColumnName] = sDt.Rows[i][x1];
                    }

                    sTblSchema.Rows.Add(RowToAdd);
                    this.AdvanceProgress();
                    // Picks the target rows whose Key equals the current source row's value, which
                    // is read before any renumbering.
                    DtV.RowFilter = Key + " = " + Functions.CString(sDt.Rows[i][""]);
                    DataTable Safe_dDt = DtV.ToTable();
                    // Update runs once per source row and sends only the rows added since the
                    // previous call.
                    sCmd.Update(sTblSchema);
                    if (Safe_dDt.Rows.Count > 0)
                    {
                        for (int i1 = 0; i1 < Safe_dDt.Rows.Count; i1++)
                        {
                            DataRow RowToAdd2 = dTblSchema.NewRow();
                            x1 = 0;
                            for (; x1 < Safe_dDt.Columns.Count; x1++)
                            {
                                if (dTblSchema.Columns.IndexOf(Safe_dDt.Columns[x1].ColumnName) > -1)
                                    RowToAdd2[Safe_dDt.Columns[x1].ColumnName] = Safe_dDt.Rows[i1][x1];
                            }

                            // Each copied target row gets the 1-based position of its source row
                            // as Key: the third source row gives 3.
                            RowToAdd2[Key] = i + 1;
                            dTblSchema.Rows.Add(RowToAdd2);
                            this.AdvanceProgress();
                        }

                        // A failed target update is ignored, and the loop goes on with the next
                        // source row.
                        try
                        {
                            dCmd.Update(dTblSchema);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            this.FinishSynchronization();
        }

        /// <summary>
        /// Each call advances the bar by one, repaints the form and waits 10 ms, so 300 calls add
        /// at least three seconds.
        /// </summary>
        private void AdvanceProgress()
        {
            ObdavoProgressBar TGS = this.financeCycle.TGS;
            TGS.Value = TGS.Value + 1;
            this.financeCycle.Refresh();
            Thread.Sleep(10);
        }
    }
}
