/*
 * Builds SQL text and sends it through Functions to refresh cached POS and bill-group data, run
 * server-side cost-price and date procedures, check command permissions, reopen the shared
 * connection, and open bills, entries and reports through RunCommand overloads. Most
 * caller-supplied text passes through EscapeSqlText before it is placed inside quoted SQL
 * literals. Two methods first look up BG_BillID in BillGroups by guide. They use that number to
 * build a cache name, delete any MyProceduresCACHE row with that name, and then regenerate the
 * data. The shorter RunCommand overloads fill in default arguments and forward to longer
 * overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.Tools;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.Reports;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>
        /// Rebuilds the cached POS query rows for one POS id. The bill number found for the id
        /// becomes part of the table name, for example 17 gives "POSData17". Any cache row with
        /// that name is removed, then the POSData rows for the id are copied into POSQueries,
        /// tagged with that name.
        /// </summary>
        public static void ReSavePOSQry(string POSID)
        {
            string POSTablePrefix = "POSData";
            string TableName;
            string Qry;
            double LastNum = Functions.GetNumber("SELECT BG_BillID FROM BillGroups WHERE BG_Guide='" + EscapeSqlText(POSID) + "'", DataAccessingType.ExecuteCommand);
            // The "G" format prints a whole-number double with no decimals, so 17.0 becomes "17".
            TableName = POSTablePrefix + LastNum.ToString("G");

            if (Functions.GetNumber("SELECT COUNT(ID) FROM MyProceduresCACHE WHERE MyProcCACHE_Name='" + TableName + "'", DataAccessingType.ExecuteScalar) > 0)
            {
                Functions.ExcuteThis("Delete From MyProceduresCACHE Where MyProcCACHE_Name='" + TableName + "'");
            }
            // Qry holds only the column list without SELECT, because the INSERT below adds "SELECT
            // '<TableName>', " in front of it. That makes the table name the first selected value,
            // which lines up with POSQry_Table.
            Qry = "POS_POSOrdID, POS_ItemID, POS_Nots, POS_OrderTyp, POS_Qty, POS_ID, POS_Subscription FROM POSData Where POS_ID='" + EscapeSqlText(POSID) + "';";
            Functions.ExcuteThis("INSERT INTO POSQueries (POSQry_Table, POSQry_TOID, POSQry_Item, POSQry_Note, POSQry_Type, POSQry_Qty, " +
                "POSQry_POSID, POSQry_Subscription) SELECT '" + TableName + "', " + Qry);
        }

        public static void SetBillGroupsAndItems(string BGuide)
        {
            // Guides shorter than 15 characters are ignored and nothing is executed.
            if (BGuide.Length < 15) return;
            int BillID = (int)Functions.GetNumber("SELECT BG_BillID FROM BillGroups WHERE BG_Guide='" + EscapeSqlText(BGuide) + "'", DataAccessingType.ExecuteCommand);
            // exStr serves both as the cache key and as the first argument passed to the
            // procedure. For example, bill 42 gives "CALL SetBillGroupsAndItems_42".
            string exStr = "CALL SetBillGroupsAndItems_" + BillID.ToString("G");
            if (Functions.GetNumber("SELECT COUNT(ID) FROM MyProceduresCACHE WHERE MyProcCACHE_Name='" + exStr + "'", DataAccessingType.FillIt) > 0)
            {
                Functions.ExcuteThis("Delete From MyProceduresCACHE Where MyProcCACHE_Name='" + exStr + "'");
            }
            Functions.ExcuteThis("CALL SetBillGroupsAndItems('" + exStr + "','" + EscapeSqlText(BGuide) + "')");
        }

        public static void ShowTabView()
        {
            new FrmTabView().ShowDialog();
        }

        /// <summary>
        /// Adds a TabViewMenu item with the Ctrl+Tab shortcut to the form's main menu strip. A form
        /// without a main menu strip is left unchanged. The IndexOfKey check stops repeated calls
        /// from adding a second item.
        /// </summary>
        public static void AddTabViewItem(Form Frm)
        {
            if (Frm.MainMenuStrip != null)
            {
                if (Frm.MainMenuStrip.Items.IndexOfKey("TabViewMenu") == -1)
                {
                    ToolStripMenuItem menu = new ToolStripMenuItem();
                    menu.Name = "TabViewMenu";
                    menu.Checked = false;
                    menu.ShortcutKeys = Keys.Control | Keys.Tab;
                    // Clicking the item, or pressing its shortcut, opens FrmTabView modally
                    // through ShowTabView.
                    menu.Click += OnTabViewClick;
                    Frm.MainMenuStrip.Items.Add(menu);
                }
            }
        }

        private static void OnTabViewClick(object sender, EventArgs e)
        {
            ShowTabView();
        }

        /// <summary>
        /// Returns true only when the connection was not open, a current user is set, and the open
        /// and the ActiveUsers update both succeed. An open connection, a blank user, or any
        /// exception returns false.
        /// </summary>
        public static bool ResetConnection()
        {
            if (Statics.DataConnection.State != ConnectionState.Open)
            {
                if (Functions.NoText(Statics.CurrentUser)) return false;
                try
                {
                    Statics.DataConnection.Open();
                    // connection_id() returns the server's id for this session. It is stored in
                    // CurrentSPID and also written to the user's ActiveUsers row.
                    Statics.CurrentSPID = (int)Functions.GetNumber("Select connection_id()", DataAccessingType.FillIt);
                    Functions.ExcuteThis("UPDATE ActiveUsers SET ActUser_LoginAt=Now(), ActUser_SPID=connection_id(), ActUser_ConDatTim='Connection_Reset' WHERE ActUser_ID='" +
                        EscapeSqlText(Statics.CurrentUser) + "'", 600);
                    // DatabaseProperties is cleared only after the reconnect and the user-row
                    // update succeed. If an earlier step throws, this is skipped.
                    DatabaseProperties.ClearProperties();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else return false;
        }

        public static bool AllowCommand(string CommandName, ICommandType Tp)
        {
            switch (Tp)
            {
                case ICommandType.Command:
                    if (Statics.IsAdminGroup) return true;
                    // After a failed execute, any command name that starts with "RE" in any letter
                    // case, such as "ReSave", is allowed without looking up the group.
                    if (ErrorInLastExecute && CommandName.ToUpper().StartsWith("RE")) return true;
                    // In all other cases, the answer comes from the UserGroupsOptions row for the
                    // current group and this command name.
                    return Functions.GetBoolean("SELECT UGO_IsAllowed FROM UserGroupsOptions WHERE UGO_UGName='" + EscapeSqlText(Statics.CurrentGroup) + "' AND UGO_Command='" + EscapeSqlText(CommandName) + "'", DataAccessingType.ExecuteReader);
                // Every command type other than Command is allowed.
                default:
                    return true;
            }
        }

        /// <summary>
        /// A blank group or item id becomes SQL NULL; any other value is escaped and quoted. A bill
        /// id of 5 characters or fewer is replaced by ''. For example, ("", "", "X1") gives CALL
        /// FixCostByDatePrices('', NULL, 'X1').
        /// </summary>
        public static void CheckCostByDatePrices(string BillID, string GrID, string ImID)
        {
            GrID = Functions.NoText(GrID) ? "NULL" : "'" + EscapeSqlText(GrID) + "'";
            ImID = Functions.NoText(ImID) ? "NULL" : "'" + EscapeSqlText(ImID) + "'";
            if (BillID.Length > 5)
                Functions.ExcuteThis("CALL FixCostByDatePrices('" + EscapeSqlText(BillID) + "', " + GrID + ", " + ImID + ")", 600);
            else
                Functions.ExcuteThis("CALL FixCostByDatePrices('', " + GrID + ", " + ImID + ")", 600);
        }

        /// <summary>
        /// Uses the same length rule for the bill id as CheckCostByDatePrices. The timeout is 300
        /// when a bill id is passed and 600 when '' is passed.
        /// </summary>
        public static void CheckFIFOPrices(string BillID)
        {
            if (BillID.Length > 5)
                Functions.ExcuteThis("CALL FixFIFOPricesSet('" + EscapeSqlText(BillID) + "')", 300);
            else
                Functions.ExcuteThis("CALL FixFIFOPricesSet('')", 600);
        }

        /// <summary>
        /// Runs CheckAllCacheCostPrices through Functions.ThreadExcute. Each TowStringsValue pairs
        /// a statement with the progress text looked up by ProgramLanguage.Term.
        /// </summary>
        public static void CheckSavedCostPrices()
        {
            List<TowStringsValue> Qry = new List<TowStringsValue>();
            Qry.Add(new TowStringsValue("CALL CheckAllCacheCostPrices()", ProgramLanguage.Term("جارى ضبط تكلفة الحركات :12")));
            Functions.ThreadExcute(Qry, ProgramLanguage.Term("جارى ضبط تكلفة الحركات :12"));
        }

        public static void CheckLastCostPrices()
        {
            // The procedure is skipped when CostPrLinesSetQry holds fewer than 2 rows.
            if (Functions.GetNumber("SELECT COUNT(ID) FROM CostPrLinesSetQry", DataAccessingType.FillIt) < 2) return;
            string Qry = "CALL CheckLastCostPrices()";
            Functions.ExcuteThis(Qry, 600);
        }

        /// <summary>
        /// Applies a fixed set of name and code values to PaperKinds rows, identified by their ids.
        /// </summary>
        public static void CheckNewLineNamesAndCodes()
        {
            SaveNewLineNameAndCode(1, "م-5399-2013", "", "");
            SaveNewLineNameAndCode(2, "م-0971-2016", "DB5A-P5199145883250623", "3AF966CE-4EB6-47EF-8B12-727BDF172BEE");
            SaveNewLineNameAndCode(4, "م-0971-2016", "040000000000", "3AF966CE-4EB6-47EF-8B12-727BDF172BEE");
            SaveNewLineNameAndCode(5, "م-0971-2016", "041083993788", "3AF966CE-4EB6-47EF-8B12-727BDF172BEE");
            SaveNewLineNameAndCode(6, "م-0971-2016", "041340293029", "3AF966CE-4EB6-47EF-8B12-727BDF172BEE");
            SaveNewLineNameAndCode(7, "م-0971-2016", "041395247439", "3AF966CE-4EB6-47EF-8B12-727BDF172BEE");
            SaveNewLineNameAndCode(8, "م-0971-2016", "8475669162343", "");
            SaveNewLineNameAndCode(9, "م-6273-2017", "6959606428755", "");
            SaveNewLineNameAndCode(15, "041340293029", "", "");
            SaveNewLineNameAndCode(16, "م-0021-01-2020", "", "");
            SaveNewLineNameAndCode(20, "م-0971-2016", "3AF966CE-4EB6-47EF-8B12-727BDF172BEE", "");
            SaveNewLineNameAndCode(26, "م-4217-2020", "0030008203585", "");
            SaveNewLineNameAndCode(49, "م-0971-2016", "6281101914622", "");
            SaveNewLineNameAndCode(50, "م-0971-2016", "6281101914806", "");
        }

        /// <summary>
        /// Builds one multi-statement batch for a single PaperKinds id. Each UPDATE carries a
        /// '&lt;value&gt;'&lt;&gt;'' guard, so an empty value never overwrites its column. The code
        /// UPDATEs are added only when their argument has text. The values are inserted without
        /// EscapeSqlText.
        /// </summary>
        private static void SaveNewLineNameAndCode(int ID, string Arname, string Brcode, string ManID)
        {
            string Qry;
            Qry = "SET SQL_SAFE_UPDATES = 0; SET @LineID=" + ID.ToString("G") + "; SET @OldLineID=" + ID.ToString("G") +
                "; UPDATE PaperKinds SET pk_arName='" + Arname + "' WHERE pk_id=@LineID AND '" + Arname + "'<>'';";
            if (!Functions.NoText(Brcode))
            {
                Qry = Qry + " UPDATE PaperKinds SET pk_brcode='" + Brcode + "' WHERE pk_id=@LineID AND '" + Brcode + "'<>'';";
            }
            if (!Functions.NoText(ManID))
            {
                Qry = Qry + " UPDATE PaperKinds SET pk_brcode='" + ManID + "' WHERE pk_id=@LineID AND '" + ManID + "'<>'';";
            }
            // The batch turns SQL_SAFE_UPDATES off at the start and back on at the end. All
            // statements run in a single call with a 600 timeout.
            Qry = Qry + "SET SQL_SAFE_UPDATES = 0; SET @LineID=" + ID.ToString("G") + "; SET SQL_SAFE_UPDATES = 1;";
            Functions.ExcuteThis(Qry, 600);
        }

        public static void CheckCustomCostPrices()
        {
            Functions.ExcuteThis("CALL SetCustomCostPrice()");
        }

        public static void ResitCostPrices()
        {
            Functions.ExcuteThis("CALL OwnerCostPricesResit()", 600);
        }

        public static void CheckEntriesDates()
        {
            Functions.ExcuteThis("CALL CheckEntriesDates()");
        }

        public static void CheckCostAvrgPrices()
        {
            // The procedure is skipped when CostPrAvrgLinesSetQry holds fewer than 2 rows.
            // Otherwise it runs with a 6000 timeout.
            if (Functions.GetNumber("SELECT COUNT(ID) FROM CostPrAvrgLinesSetQry", DataAccessingType.FillIt) < 2) return;
            string Qry = "CALL FixBillsPeriodCostAvrgPrices()";
            Functions.ExcuteThis(Qry, 6000);
        }

        /// <summary>
        /// An empty bill id returns null without running anything. Otherwise the id is passed as
        /// Key2 to "OpenBillEntries".
        /// </summary>
        public static object OpenBill(string BillID)
        {
            if (BillID.Length > 0)
            {
                return RunCommand("OpenBillEntries", 0, "", BillID);
            }
            return null;
        }

        public static void SetEntryContraAccount(string EntryID)
        {
            Functions.ExcuteThis("CALL SetBillEntryContraAccount('" + EscapeSqlText(EntryID) + "')");
        }

        public static object RunCommand(string CommandName)
        {
            return RunCommand(CommandName, 0, "", "");
        }

        public static object RunCommand(string CommandName, int ID, string Key1, string Key2)
        {
            return RunCommand(CommandName, ID, Key1, Key2, DateTime.Now, false);
        }

        /// <summary>
        /// First treats Srt as a BillGroups group id and opens that bill's entries. If that finds
        /// nothing, it treats Srt as a TransactsID id, finds its bill and entry, and runs
        /// "OpenDocument" with the entry id as Key1 and the bill id as Key2. When neither lookup
        /// finds a bill, nothing opens.
        /// </summary>
        public static void OpenEntryMain(string Srt)
        {
            string BillID = "";
            if (Srt.Length > 0)
            {
                BillID = Functions.GetString("SELECT BG_BillID FROM BillGroups WHERE BG_GroupID='" + EscapeSqlText(Srt) + "'", DataAccessingType.FillIt);
                if (BillID.Length > 0) RunCommand("OpenBillEntries", 0, "", BillID);
                else
                {
                    BillID = Functions.GetString("SELECT TR_BillID FROM TransactsID WHERE TR_ID='" + EscapeSqlText(Srt) + "'", DataAccessingType.FillIt);
                    if (BillID.Length > 0)
                    {
                        string EntryID = Functions.GetString("SELECT EN_ID FROM entries WHERE EN_BillID='" + EscapeSqlText(BillID) + "'", DataAccessingType.FillIt);
                        if (Srt.Length > 0) RunCommand("OpenDocument", 0, EntryID, BillID);
                        else RunCommand("OpenNewDocument", 0, Srt, "");
                    }
                }
            }
        }


        public static object RunCommand(Dalratra.Controls.Ribbon.CommandType _mtp, string _mCommand, object RelatedObject)
        {
            return RunCommand(_mtp, _mCommand, RelatedObject, "");
        }

        /// <summary>
        /// Reads the CUSTOMREPORTS row with this id. Only report type 2 is shown, through
        /// ShowReportLoader; a missing row or any other type does nothing. The method always
        /// returns null.
        /// </summary>
        private static object ReadAndOpenReport(string ID, object elf)
        {
            TBReader RepIDrd = Functions.GetTBReader("SELECT * FROM CUSTOMREPORTS WHERE CustRp_ID='" + EscapeSqlText(ID) + "'", DataAccessingType.ExecuteCommand);
            if (RepIDrd.Read())
            {
                int TypeI = RepIDrd.GetInt("CustRp_ReportType");
                switch (TypeI)
                {
                    case 2:
                        ShowReportLoader(RepIDrd);
                        break;
                    default:
                        break;
                }
            }
            return null;
        }

        private static void ShowReportLoader(TBReader RepIDrd)
        {
            // The mini version returns before any report loader is created.
            if (Statics.IsMiniVersion) return;
            FrmReportLoader ReportDialog = new FrmReportLoader();
            ReportDialog.ShowMe(RepIDrd);
        }

        public static object RunCommand(Dalratra.Controls.Ribbon.CommandType _mtp, string _mCommand, object RelatedObject, string CmdStr)
        {
            return RunCommand(_mtp, _mCommand, RelatedObject, CmdStr, "");
        }

        /// <summary>
        /// Doubles each backslash and then each single quote, so O'Ne\ becomes O''Ne\\. A null
        /// input returns null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
