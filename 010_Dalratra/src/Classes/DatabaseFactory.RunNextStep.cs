/*
 * Runs a multi-step SQLite refresh, where each call to RunNextStep performs the one step selected
 * by currentStep. The steps create tables, set a journal mode, attach a second database file,
 * rekey or alter tables, and run numbered batch jobs and table exports, with many steps gated by
 * flags read from financeCycle. Some steps hand state to later calls through fields:
 * financeTableFound carries step 6 into step 7, and hasFailed carries step 5 into step 8. Steps 59
 * and 63 delegate to ExportTableRows and ApplyFinanceDates, and ExportTableRows builds its filters
 * with FormatCell. Any step number outside 0 to 63 runs the closing work, which registers
 * relations, clears isRefreshRunning and stops refreshTimer.
 */
using System;
using System.Data;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Holds step 6's finding that a Finance table existed. Step 7 runs on a later call and
        /// reads it to decide whether to create its relation.
        /// </summary>
        private Boolean financeTableFound;
        private void RunNextStep()
        {
            Boolean TableOk = false;
            DateTime CycleDate;
            Double DateValue;
            // Each call runs exactly one case and returns; nothing in this method changes
            // currentStep.
            switch (currentStep)
            {
                case 0:
                    // Set before any work begins and cleared only by the closing default case, so
                    // it stays true for the whole run across calls.
                    isRefreshRunning = true;
                    CreateTables();
                    break;
                case 1:
                    ProcessRecordsInBatches(0);
                    ProcessRecordsInBatches(134);
                    break;
                case 2:
                    // DELETE is SQLite's rollback-journal mode, where the journal file is removed
                    // when each transaction ends.
                    ExecuteCommand("PRAGMA journal_mode = DELETE ");
                    break;
                case 3:
                    // Doubling single quotes keeps a path that contains an apostrophe inside the
                    // SQL string literal. A file named it's.db is sent as 'it''s.db'.
                    ExecuteCommand("ATTACH DATABASE '" + financeCycle.TxFileName.Text.Replace("'", "''") + "' AS ks ");
                    break;
                case 4:
                    ExportTable(Functions.GetTable("Select * From [006]", DataAccessingType.UseExistingConnection), 1, ".", "");
                    break;
                case 5:
                    // The Simple Recovery statement always runs. The rekey runs only when the
                    // DBEncrypted flag is set.
                    PrepareCycle(2, "Use Simple Recovery Model ");
                    try
                    {
                        if (financeCycle["DBEncrypted"]) PrepareCycle(49, "Alter Database ?Table? with ReKey = '?Pass?'");
                    }
                    catch
                    {
                        // An exception from the flag lookup or the rekey is swallowed here, and
                        // step 8 then repeats the rekey on a later call.
                        hasFailed = true;
                    }
                    break;
                case 6:
                    // TableOk is a local, so it is true only within this call. Its value is kept
                    // in financeTableFound for step 7, which runs on a later call.
                    TableOk = Functions.GetNumber("Select Count(*) From sqlite_master WHERE name='Finance'", DataAccessingType.UseExistingConnection) > 0;
                    financeTableFound = TableOk;
                    // Checking that the table exists first keeps the select from running against a
                    // missing table. The drop happens only when HasMatchingRecords also reports
                    // matches.
                    if (TableOk && HasMatchingRecords("Select * From Finance")) ExecuteCommand("Drop Table Finance");
                    if (financeCycle["AccPartner"]) PrepareCycle(50, "Alter Table ?Table? add ImportMethod Character(17);");
                    break;
                case 7:
                    // Both alterations are attempted on every pass. When a pass throws, one more
                    // pass is made, and the loop then exits whether or not that pass succeeded.
                    Boolean Retried = false;
                    while (true)
                    {
                        try
                        {
                            if (financeCycle["AdvArr"]) PrepareCycle(5, "PRAGMA schema.auto_vacuum = 0;");
                        }
                        catch
                        {
                            retryRequested = true;
                        }
                        try
                        {
                            if (financeCycle["Ac"]) PrepareCycle(4, "Alter Table ?Table? add UserAdded Character(1);");
                        }
                        catch
                        {
                            retryRequested = true;
                        }
                        if (!retryRequested) break;
                        // Cleared before any possible second pass, so retryRequested is always
                        // false when the loop exits.
                        retryRequested = false;
                        if (Retried) break;
                        Retried = true;
                    }
                    // Reads the field rather than TableOk, because TableOk is reset to false on
                    // this call.
                    if (financeTableFound) CreateRelation(4, 50, ".", StringTable.StringTable.GetString2(250918), ErrorLevel.SecurityNumber);
                    break;
                case 8:
                    // Runs the same rekey as step 5 a second time, and only when step 5 recorded a
                    // failure.
                    if (hasFailed) PrepareCycle(49, "Alter Database ?Table? with ReKey = '?Pass?'");
                    break;
                case 9:
                    if (financeCycle["BankPartner"])
                    {
                        PrepareCycle(6, StringTable.StringTable.GetString2(13880));
                    }
                    break;
                case 10:
                    if (financeCycle["IntArr"])
                    {
                        ProcessRecordsInBatches(7);
                        ProcessRecordsInBatches(128);
                    }
                    break;
                case 11:
                    PrepareCycle(8, "CommitAction Float");
                    PrepareCycle(30, StringTable.StringTable.GetString2(13880));
                    break;
                case 12:
                    ProcessRecordsInBatches(67);
                    break;
                case 13:
                    ProcessRecordsInBatches(9);
                    break;
                case 14:
                    ProcessRecordsInBatches(13);
                    ProcessRecordsInBatches(125);
                    break;
                case 15:
                    ProcessRecordsInBatches(42);
                    break;
                case 16:
                    PrepareCycle(15, StringTable.StringTable.GetString2(13880));
                    ProcessRecordsInBatches(71);
                    break;
                case 17:
                    ProcessRecordsInBatches(81);
                    ProcessRecordsInBatches(104);
                    break;
                case 18:
                    if (financeCycle["Cash"])
                    {
                        ProcessRecordsInBatches(16);
                        ProcessRecordsInBatches(92);
                        ProcessRecordsInBatches(105);
                    }
                    break;
                case 19:
                    if (financeCycle["Cash"] && financeCycle["IntArr"]) ProcessRecordsInBatches(74);
                    break;
                case 20:
                    ProcessRecordsInBatches(101);
                    ProcessRecordsInBatches(102);
                    break;
                case 21:
                    ProcessRecordsInBatches(25);
                    break;
                case 22:
                    ProcessRecordsInBatches(14);
                    ProcessRecordsInBatches(114);
                    ProcessRecordsInBatches(110);
                    ProcessRecordsInBatches(111);
                    ProcessRecordsInBatches(119);
                    ProcessRecordsInBatches(120);
                    ProcessRecordsInBatches(121);
                    ExecuteCommand(StringTable.StringTable.GetString2(1658776));
                    ExecuteCommand(StringTable.StringTable.GetString2(1658844));
                    ProcessRecordsInBatches(124);
                    break;
                case 23:
                    ExportTable(Functions.GetTable(StringTable.StringTable.GetString2(1659026), DataAccessingType.UseExistingConnection), 20, "", "");
                    if (financeCycle["BankPartner"])
                    {
                        ProcessRecordsInBatches(77);
                    }
                    break;
                case 24:
                    ExportTable(Functions.GetTable(StringTable.StringTable.GetString2(534062), DataAccessingType.UseExistingConnection), 26, ".", "");
                    break;
                case 25:
                    ExportTable(Functions.GetTable(StringTable.StringTable.GetString2(1659234), DataAccessingType.UseExistingConnection), 20, "", "");
                    ProcessRecordsInBatches(118);
                    break;
                case 26:
                    ImportControlRows();
                    break;
                case 27:
                    ProcessRecordsInBatches(138);
                    ProcessRecordsInBatches(36);
                    break;
                case 28:
                    ProcessRecordsInBatches(37);
                    break;
                case 29:
                    ProcessRecordsInBatches(39);
                    break;
                case 30:
                    ProcessRecordsInBatches(44);
                    break;
                case 31:
                    ProcessRecordsInBatches(45);
                    break;
                case 32:
                    ProcessRecordsInBatches(47);
                    break;
                case 33:
                    ProcessRecordsInBatches(48);
                    break;
                case 34:
                    ProcessRecordsInBatches(51);
                    break;
                case 35:
                    ProcessRecordsInBatches(52);
                    break;
                case 36:
                    ProcessRecordsInBatches(53);
                    break;
                case 37:
                    ProcessRecordsInBatches(54);
                    break;
                case 38:
                    ProcessRecordsInBatches(55);
                    break;
                case 39:
                    if (financeCycle["IntArr"]) ProcessRecordsInBatches(56);
                    break;
                case 40:
                    ProcessRecordsInBatches(57);
                    break;
                case 41:
                    ProcessRecordsInBatches(58);
                    break;
                case 42:
                    ProcessRecordsInBatches(61);
                    break;
                case 43:
                    ProcessRecordsInBatches(62);
                    break;
                case 44:
                    if (financeCycle["IntArr"]) ExportTable(Functions.GetTable(StringTable.StringTable.GetString2(1659450), DataAccessingType.UseExistingConnection), 63, "", "");
                    break;
                case 45:
                    ProcessRecordsInBatches(65);
                    break;
                case 46:
                    ProcessRecordsInBatches(69);
                    break;
                case 47:
                    ProcessRecordsInBatches(70);
                    break;
                case 48:
                    if (financeCycle[StringTable.StringTable.GetString2(631640)]) ProcessRecordsInBatches(78);
                    break;
                case 49:
                    ProcessRecordsInBatches(79);
                    break;
                case 50:
                    ProcessRecordsInBatches(80);
                    break;
                case 51:
                    ProcessRecordsInBatches(83);
                    break;
                case 52:
                    ProcessRecordsInBatches(86);
                    break;
                case 53:
                    ProcessRecordsInBatches(72);
                    break;
                case 54:
                    ProcessRecordsInBatches(94);
                    ProcessRecordsInBatches(96);
                    ProcessRecordsInBatches(97);
                    break;
                case 55:
                    String FirstQuery = StringTable.StringTable.GetString2(1659518);
                    // Only the date part is kept before one day is added, so an end date at 15:30
                    // yields midnight at the start of the following day. GetDateValue turns that
                    // into a number, which is spliced as text between the two query fragments.
                    CycleDate = financeCycle.eDDate.Value.Date;
                    DateValue = Functions.GetDateValue(CycleDate.AddDays(1));
                    ExportTable(Functions.GetTable(FirstQuery + DateValue.ToString() + StringTable.StringTable.GetString2(1659596), DataAccessingType.UseExistingConnection), 98, "", "");
                    String SecondQuery = StringTable.StringTable.GetString2(1659624);
                    // Recomputed from the same eDDate value, so SecondQuery receives the same
                    // number as FirstQuery.
                    CycleDate = financeCycle.eDDate.Value.Date;
                    DateValue = Functions.GetDateValue(CycleDate.AddDays(1));
                    ExportTable(Functions.GetTable(SecondQuery + DateValue.ToString() + StringTable.StringTable.GetString2(1659810), DataAccessingType.UseExistingConnection), 99, "", "");
                    ProcessRecordsInBatches(86);
                    break;
                case 56:
                    ProcessRecordsInBatches(84);
                    // When the flag is set, two batch jobs run. Otherwise table 85 is filled by an
                    // export built with the same day-after-end-date number used in step 55.
                    if (financeCycle[StringTable.StringTable.GetString2(631558)])
                    {
                        ProcessRecordsInBatches(85);
                        ProcessRecordsInBatches(93);
                    }
                    else
                    {
                        String OpeningQuery = StringTable.StringTable.GetString2(1659846);
                        CycleDate = financeCycle.eDDate.Value.Date;
                        DateValue = Functions.GetDateValue(CycleDate.AddDays(1));
                        ExportTable(Functions.GetTable(OpeningQuery + DateValue.ToString() + StringTable.StringTable.GetString2(1659596), DataAccessingType.UseExistingConnection), 85, "", "");
                    }
                    break;
                case 57:
                    ProcessRecordsInBatches(107);
                    break;
                case 58:
                    break;
                case 59:
                    ExportTableRows();
                    break;
                case 60:
                    ProcessRecordsInBatches(88);
                    break;
                case 61:
                    ProcessRecordsInBatches(150);
                    break;
                case 62:
                    ProcessRecordsInBatches(122);
                    ProcessRecordsInBatches(123);
                    ProcessRecordsInBatches(133);
                    break;
                case 63:
                    ApplyFinanceDates();
                    break;
                default:
                    // The default case closes the run. Every table index from 0 to TablesCount-1
                    // gets a RegisterRelation attempt.
                    for (Int32 TableLoop = 0; TableLoop < TablesCount; TableLoop++)
                    {
                        try
                        {
                            RegisterRelation(TableLoop);
                        }
                        catch (Exception)
                        {
                            // A failure is reported with the table index and the loop moves on, so
                            // one bad table does not stop relations for the rest.
                            Functions.MsgBox("A Problem in Database" + Environment.NewLine + TableLoop.ToString(StringTable.StringTable.GetString2(3008)));
                        }
                    }
                    // Runs after all per-table registrations have been attempted, whether or not
                    // any of them failed.
                    SaveExtraRelations();
                    // Clearing the running flag, unchecking TGS and stopping refreshTimer together
                    // end the refresh. No further step runs once the timer stops.
                    isRefreshRunning = false;
                    financeCycle.TGS.Checked = false;
                    refreshTimer.Stop();
                    break;
            }
        }
        /// <summary>
        /// Used by step 63. The first statement gets the end date plus one day, keeping the time of
        /// day because it is not truncated to .Date the way step 55 does.
        /// </summary>
        private void ApplyFinanceDates()
        {
            DateTime EndDate = financeCycle.eDDate.Value;
            ExecuteUpdate(EndDate.AddDays(1), StringTable.StringTable.GetString2(1659984));
            // In year mode the second statement gets the end date plus one year. Otherwise the
            // same statement is sent null.
            if (DatabaseProperties.FinanceisYear)
            {
                EndDate = financeCycle.eDDate.Value;
                ExecuteUpdate(EndDate.AddYears(1), StringTable.StringTable.GetString2(1660006));
            }
            else ExecuteUpdate(null, StringTable.StringTable.GetString2(1660006));
        }
        /// <summary>
        /// Attaches each database file listed by the transactions guide. Nothing is attached when
        /// FinancialTransactionsGuide returns no text.
        /// </summary>
        private void LoadTransactionsGuide()
        {
            String SFileName = Forms.DataEntry.Assets.AssetsTools.FinancialTransactionsGuide();
            if (!Functions.NoText(SFileName))
            {
                Dalratra.Classes.TBReader Rdr = Functions.GetTBReader("Select * From " + SFileName + StringTable.StringTable.GetString2(13414), DataAccessingType.UseExistingConnection);
                while (Rdr.Read())
                {
                    // Column 0 of each row is taken as a file path, with single quotes doubled so
                    // it can sit inside the literal.
                    ExecuteCommand("ATTACH DATABASE '" + Rdr.GetString(0).Replace("'", "''") + "'");
                }
            }
        }
        /// <summary>
        /// Builds the right-hand side of a WHERE comparison for a text value. An empty value
        /// becomes " Is Null ", and the text it's becomes " ='it''s'".
        /// </summary>
        private String FormatCell(Object Val)
        {
            if (Functions.NoText(Val)) return " Is Null ";
            else return " ='" + Functions.CString(Val).Replace("'", "''") + "'";
        }
        /// <summary>
        /// Step 59 runs batch job 112 first, then reads the distinct rows of dms_1 and updates them
        /// one by one.
        /// </summary>
        private void ExportTableRows()
        {
            ProcessRecordsInBatches(112);
            // Distinct drops exact duplicate rows, so each unique row is handled once.
            DataTable dtbl = Functions.GetTable("Select Distinct * From dms_1", DataAccessingType.UseExistingConnection);
            Int32 AlwaysSyncLastSyncTime = 0;
            for (Int32 i = 0; i < dtbl.Rows.Count; i++)
            {
                DataRow dr = dtbl.Rows[i];
                // The filter concatenates one condition per column, with separators from the
                // string table. The first value is quoted with its apostrophes doubled. Numeric
                // columns go in bare, or as " Is Null " when NoNumber is true, and text columns go
                // through FormatCell.
                ExecuteRelationCommand(113, "Select ?Fields? From [dms_1] Where ?Wheres?", String.Concat(new String[] {
                    "'",
                    Functions.CString(dr[StringTable.StringTable.GetString2(13880)]).Replace("'", "''"),
                    StringTable.StringTable.GetString2(4984),
                    Functions.NoNumber(dr[StringTable.StringTable.GetString2(8296)]) ? " Is Null " : Functions.CString(dr[StringTable.StringTable.GetString2(8296)]),
                    StringTable.StringTable.GetString2(5004),
                    FormatCell(dr[StringTable.StringTable.GetString2(7278)]),
                    StringTable.StringTable.GetString2(5004),
                    FormatCell(dr[StringTable.StringTable.GetString2(14244)]),
                    StringTable.StringTable.GetString2(5004),
                    FormatCell(dr[StringTable.StringTable.GetString2(8426)]),
                    StringTable.StringTable.GetString2(5004),
                    Functions.NoNumber(dr[StringTable.StringTable.GetString2(87406)]) ? " Is Null " : Functions.CString(dr[StringTable.StringTable.GetString2(87406)]),
                    StringTable.StringTable.GetString2(5004),
                    Functions.NoNumber(dr[StringTable.StringTable.GetString2(328920)]) ? " Is Null " : Functions.CString(dr[StringTable.StringTable.GetString2(328920)])
                }));
                // SQLite's %s reads a local-time value as if it were UTC. The result is therefore
                // Unix time plus the current UTC offset minus the offset at the 1970 epoch, which
                // equals plain Unix seconds when the two offsets match. The value is then cast to
                // Int32.
                AlwaysSyncLastSyncTime = (Int32)ExecuteScalarNumber("Select Cast((strftime('%s','now','localtime') - strftime('%s','1970-01-01', 'localtime')) as real)");
                // dtbl is passed by ref, and the loop reads dtbl.Rows again on every pass after
                // this call.
                SetValueWhereEqual(Functions.CInt(dr[StringTable.StringTable.GetString2(5704)]), AlwaysSyncLastSyncTime, ref dtbl, StringTable.StringTable.GetString2(8296), i);
            }
        }
    }
}
