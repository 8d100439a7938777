/*
 * Runs insert, update and delete statements against the TBL### tables and dispatches numbered form
 * commands. Every write goes through ExcuteStatement, which can disable the table's triggers
 * around the command, runs it through ExecuteThis, and on success logs it to TBL091. Errors come
 * back as message strings instead of exceptions, and an empty string means success. RunCommand
 * checks permissions for non-admin users, opens forms for codes below 1000, and maps codes 1000 to
 * 1014 to data-entry and search operations.
 */
using System;
using System.Linq;
using DataShareLibrary.Data.Forms;
using DataShareLibrary.Data.General;
using DataShareLibrary.Components;
using DataShareLibrary.Tools;

namespace DataShareLibrary.Public
{
    static class DataVoids
    {
        /// <summary>
        /// Returns CID on success, or the error message prefixed with "~". Example: ObID 5 targets
        /// table TBL005.
        /// </summary>
        public static string InsertRecord(UserRoles Usr, string CID, int ObID, string Flds, string Vls, bool LocEvents)
        {
            string Rt = "",CardName="";
            CardName = DataValues.GetRecordName(CID, ObID);
            Rt = Rt + "Insert Into TBL" + ObID.ToString("000") + "(" + Flds + ")Values(" + Vls + ")";
            Rt = ExcuteStatement(Usr,CID, CardName, Rt, ObID, 0, LocEvents);
            if (Rt.Length <= 0)
                Rt = CID;
            else
                Rt = "~" + Rt;
            return Rt;
        }

        public static string UpdateRecord(UserRoles Usr, string CID, int CurID, string Vls, int ObID, bool LocEvents)
        {
            string CardName = DataValues.GetRecordName(CID, ObID);
            // Vls is appended right after "Set" with no space, so it must bring its own leading
            // space; the row is chosen by its numeric ID.
            string Rt = "Update TBL" + ObID.ToString("000") + " Set" + Vls + " Where ID=" + CurID.ToString();
            return ExcuteStatement(Usr, CID, CardName, Rt, ObID, 1, LocEvents);
        }

        /// <summary>
        /// Cmd is the complete delete statement and is run as given.
        /// </summary>
        public static string DeleteRecord(UserRoles Usr, string CID, string Cmd, int ObID,bool LocEvents)
        {
            string CardName = DataValues.GetRecordName(CID, ObID);
            string Rt = ExcuteStatement(Usr,CID,CardName, Cmd, ObID, 2, LocEvents);
            return Rt;
        }

        /// <summary>
        /// EvID is 0, 1 or 2 for insert, update or delete and is passed on to the log. When
        /// LocEvents is false, the disable-trigger statement is prepended to the same batch, and
        /// triggers are re-enabled afterwards on both failure and success. Logging happens only on
        /// success, and only when ObID is positive or LocEvents is true.
        /// </summary>
        public static string ExcuteStatement(UserRoles Usr, string CID, string CardName, string Cmd, int ObID, int EvID, bool LocEvents)//0=Insert,1=Update,2=Delete
        {
            if (!LocEvents)
                Cmd = "Alter Table TBL" + ObID.ToString("000") + " Disable Trigger All \n\r " + Cmd;
            string Rt=ExecuteThis(Cmd);
            if (Rt.Length>0)
            {
                if (!LocEvents)
                    ExecuteThis("Alter Table TBL" + ObID.ToString("000") + " Enable Trigger All");
                return Rt;
            }
            if (ObID > 0 || LocEvents)
                AddToLog(Usr, CID, ObID, EvID, CardName);
            if (!LocEvents)
                ExecuteThis("Alter Table TBL" + ObID.ToString("000") + " Enable Trigger All");
            return "";
        }

        /// <summary>
        /// Uses the shared Statics.LocalCommand. Returns the exception message on failure and an
        /// empty string otherwise.
        /// </summary>
        private static string ExecuteThis(string Cmd)
        {
            try
            {
                if (!Statics.CheckConnection())
                    return "Failed To Cinnect To Database";
                Statics.LocalCommand.CommandText = Cmd;
                Statics.LocalCommand.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                return Ex.Message;
            }              
            return "";
        }

        /// <summary>
        /// An empty CID or card name is written as SQL Null; otherwise the value is quoted with
        /// inner quotes doubled. Failures are ignored, so logging never changes the caller's
        /// result.
        /// </summary>
        private static void AddToLog(UserRoles Usr, string CID, int ObID, int EvID,string CrdName)
        {
            try
            {
                if (CID.Length > 0)
                    CID = "'" + CID.Replace("'", "''") + "'";
                else
                    CID = "Null";
                if (CrdName.Length > 0)
                    CrdName = "'" + CrdName.Replace("'", "''") + "'";
                else
                    CrdName = "Null";
                ExecuteThis("Insert Into TBL091(EventID,ObjectID,UserGuide,CardGuide,PCID,CardName)Values(" + EvID+","+ObID+",'" + Convert.ToString(Usr.MyUser).Replace("'", "''") + "'," + CID + ",'Web Application'," + CrdName + ")");
            }
            catch { }
        }

        public static string RunCommand(UserRoles Usr, int Cmd, string CID, int OnID, int nFormType, string RtlQry)
        {
            string Rt = "";
            // Members of the admin group skip the permission check.
            if (!Usr.IsAdminGroup)
            {
                if (!DataValues.AllowCommand(Usr, Cmd, CID, OnID, CardCommands.Browse))
                    return "MsgBox('You Do Not Have Enough Permissions');";
            }
            if (Cmd < 1000)
            {
                Rt = FormsLibraries.OpenForm(Cmd, CID);
                // For codes below 200, the form also moves to a new record after it opens.
                if (Cmd < 200)
                    Rt = Rt + "\r\n" + DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.New, nFormType, CID, OnID);
                return Rt;
            }

            // Any unlisted code of 1000 or above returns an empty string.
            switch (Cmd)
            {
                case 1000:
                    Rt = DataEntryMethods.FormDataEntryInsertRecord(Usr, nFormType, CID, OnID, RtlQry);
                    break;
                case 1001:
                    Rt = DataEntryMethods.FormDataEntryUpdateRecord(Usr, nFormType, CID, OnID, RtlQry);
                    break;
                case 1002:
                    Rt = DataEntryMethods.FormDataEntryDeleteRecord(Usr, nFormType, CID, OnID);
                    break;
                case 1003:
                    Rt = DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.New, nFormType, CID, OnID);
                    break;
                case 1004:
                    Rt = DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.Next, nFormType, CID, OnID);
                    break;
                case 1005:
                    Rt = DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.Previous, nFormType, CID, OnID);
                    break;
                case 1006:
                    Rt = DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.First, nFormType, CID, OnID);
                    break;
                case 1007:
                    Rt = DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.Last, nFormType, CID, OnID);
                    break;
                    
                case 1008:
                    Rt = DataEntryMethods.AskForFormDataEntryInsertRecord(Usr, nFormType,CID, OnID);
                    break;
                case 1009:
                    Rt = DataEntryMethods.AskForFormDataEntryUpdateRecord(Usr, nFormType, CID, OnID);
                    break;
                case 1010:
                    Rt = DataEntryMethods.AskForFormDataEntryDeleteRecord(Usr, nFormType, CID, OnID);
                    break;
                case 1011:
                    // OnID > 0 is passed as a boolean flag.
                    Rt = DataValues.SearchInDataForText(Usr, CID, nFormType, RtlQry,OnID>0);
                    break;
                case 1012:
                    Rt = DataValues.SetSearchValue(Usr, CID, nFormType, RtlQry,OnID);
                    break;
				case 1013:
					Rt = DataEntryMethods.ViewAllDataForCard( Usr,CID, nFormType, RtlQry);
					break;
                case 1014:
                    Rt = DataEntryMethods.FormDataEntryGotoRecord(Usr, GotoRecordTypes.Current, nFormType, CID, OnID);
                    break;
            }        
            return Rt;
        }
    }
}
