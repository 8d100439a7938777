/*
 * Carries a data-entry form's current record through update and delete, plus the printing
 * permission check. The checks run in a fixed order before anything is written: permission,
 * recursive control validation, a concurrent-change warning, the form's cancel hook, an optional
 * confirmation, and a before-event. The record is then written to any allowed extra locations, and
 * after that either to the offline tools or through DatabaseVoids.AddEventToData. DataRecordUpdate
 * and DeleteRecord set RunningCommand around the internal routines and reset it to None
 * afterwards. The shared static isOfflineSaving flag is raised while extra and offline locations
 * are written and lowered once those writes return.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    using Dalratra.Classes;
    using Dalratra.Classes.Database;
    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataXtra;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Warns when another user changed the record after it was shown. The check applies only
        /// when RecordShownTime is above 100 and a guide exists. GetLastChangeUser receives the
        /// guide, with its quotes doubled, and the shown time. If it returns a user name that
        /// differs from CurrentUser, ignoring case, the user gets a Yes/No prompt that shows that
        /// user's full name from Users. Returns true whenever no check applies or no other user is
        /// found, so the save goes on.
        /// </summary>
        private static bool CheckRecordShownTime(DataForm c)
        {
            if ((c.RecordShownTime > 100.0) && !Functions.NoText(c.CurrentGuide))
            {
                string str = Functions.GetString("EXEC GetLastChangeUser '" + c.CurrentGuide.Replace("'", "''") + "', " + c.RecordShownTime.ToString(), DataAccessingType.Normal);
                if (!Functions.NoText(str) && !str.ToUpper().Equals(Statics.CurrentUser.ToUpper()))
                {
                    return Functions.BooleanMessegeYesNo("Warning", ProgramLanguage.Term("SomeOneChangesThisData") + "\r\n" + Functions.GetString("SELECT UserFullName FROM Users WHERE UserName = '" + str.Replace("'", "''") + "'", DataAccessingType.ReturnedData) + "\r\n" + ProgramLanguage.Term("ContinueAnyWay") + "?");
                }
            }
            return true;
        }

        /// <summary>
        /// Computes an effective security level and checks the access levels against it; a level is
        /// allowed only when it is &gt;= that value. The admin bypass applies only when
        /// PreventUpdate_Delete is false, SkipRulesForAdmin is true and the user is in the admin
        /// group. Even then, the main-card check at the end still runs.
        /// </summary>
        private static bool CanUpdate(DataForm c, bool WithMsg)
        {
            int currentSecurity = 0;
            bool flag = true;
            if (DatabaseProperties.PreventUpdate_Delete || !c.SkipRulesForAdmin || !Statics.IsAdminGroup)
            {
                // Under ByLevel, the stored record's "Security" column is the base; otherwise, or
                // with no reader, the base is 1. Example: stored 2, CurrentSecurity 3 gives
                // effective 3, so Updating 2 fails because 2 >= 3 is false.
                if (c.MyReader != null)
                {
                    if (c.SecurityType == SecurityType.ByLevel)
                    {
                        currentSecurity = c.MyReader.GetInt("Security");
                    }
                    else
                    {
                        currentSecurity = 1;
                    }
                }
                else
                {
                    currentSecurity = 1;
                }
                if (c.CurrentSecurity > currentSecurity)
                {
                    currentSecurity = c.CurrentSecurity;
                }
                switch (c.SecurityType)
                {
                    case SecurityType.ByLevel:
                    {
                        // A non-empty PostedField selects separate posted and unposted levels;
                        // CardType2 selects the "2" variants of each.
                        if (c.PostedField.Length > 0)
                        {
                            if (c.CardType2)
                            {
                                // For a loaded record, the stored "Posted" column is checked first
                                // and can refuse without any message. The form's IsPosted state is
                                // checked after it, so the stored state and the current state must
                                // both be allowed.
                                if ((c.CurrentGuide.Length > 0) && (c.MyReader != null))
                                {
                                    if (c.MyReader.GetBoolean("Posted") && (currentSecurity > c.AccessLevel.Updating2))
                                    {
                                        return false;
                                    }
                                    if (!c.MyReader.GetBoolean("Posted") && (currentSecurity > c.AccessLevel.UpdatingUnPosted2))
                                    {
                                        return false;
                                    }
                                }
                                if (c.IsPosted)
                                {
                                    flag = c.AccessLevel.Updating2 >= currentSecurity;
                                }
                                else
                                {
                                    flag = c.AccessLevel.UpdatingUnPosted2 >= currentSecurity;
                                }
                            }
                            else
                            {
                                if ((c.CurrentGuide.Length > 0) && (c.MyReader != null))
                                {
                                    if (c.MyReader.GetBoolean("Posted") && (currentSecurity > c.AccessLevel.Updating))
                                    {
                                        return false;
                                    }
                                    if (!c.MyReader.GetBoolean("Posted") && (currentSecurity > c.AccessLevel.UpdatingUnPosted))
                                    {
                                        return false;
                                    }
                                }
                                if (c.IsPosted)
                                {
                                    flag = c.AccessLevel.Updating >= currentSecurity;
                                }
                                else
                                {
                                    flag = c.AccessLevel.UpdatingUnPosted >= currentSecurity;
                                }
                            }
                        }
                        else
                        {
                            flag = c.AccessLevel.Updating >= currentSecurity;
                        }
                        // When any inserting level is granted (Inserting + InsertingUnPosted > 0),
                        // the user is told they can only add instead of getting a plain denial.
                        if (!flag && WithMsg)
                        {
                            if ((c.AccessLevel.Inserting + c.AccessLevel.InsertingUnPosted) > 0)
                            {
                                Functions.MsgBox("YouCanAddOnly");
                            }
                            else
                            {
                                Functions.MsgBox("PermissionDenied");
                            }
                        }
                        break;
                    }
                    // ByAllow ignores the effective security level: any positive Updating level
                    // allows the update.
                    case SecurityType.ByAllow:
                        flag = c.AccessLevel.Updating > 0;
                        if (!flag && WithMsg)
                        {
                            Functions.MsgBox("PermissionDenied");
                        }
                        break;
                }
            }
            // Refuses the save, with a tip on the control, when the current guide equals the main
            // card control's value.
            if (c.MainCardControl != null)
            {
                if (Functions.IsEqualString(c.CurrentGuide, c.MainCardControl.Value))
                {
                    c.ShowTip(c.MainCardControl, ProgramLanguage.Term("YourMainCardIsEmpty"));
                    return false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Starts the recursive validation at the form itself.
        /// </summary>
        private static bool CheckControlsValid(DataForm c) =>
            ValidateControls(c, c);

        /// <summary>
        /// Walks the control tree depth first and stops at the first failure. A control's Tag,
        /// lowercased with "data" removed, picks the validator: "DataNumber" becomes "number" and
        /// goes to ValidateNumberField. A tagged control returns its validator's result without
        /// descending into its children. The casts require the control's type to match its tag,
        /// otherwise an InvalidCastException is thrown.
        /// </summary>
        private static bool ValidateControls(Control c, DataForm frm)
        {
            if (c.Tag != null)
            {
                string key = c.Tag.ToString().ToLower().Replace("data", "");
                switch (key)
                {
                    case "time":
                        return ValidateTimeData((XtrDataTime) c, frm);

                    case "text":
                    case "textfile":
                        return ValidateTextField((XtrDataText) c, frm);

                    case "number":
                        return ValidateNumberField((XtrDataNumber) c, frm);

                    case "search":
                        return ValidateSearchField((XtrSearchData) c, frm);

                    case "combo":
                        return ValidateComboField((XtrDataCombo) c, frm);

                    case "grid":
                        return ValidateGridData((XtrEnterDataGrid) c, frm);

                    // A "sub" related window has its children validated only when AutoSave is set;
                    // otherwise it counts as valid.
                    case "sub":
                        if (((XtrRelatedWindow) c).AutoSave)
                        {
                            for (int i = 0; i < c.Controls.Count; i++)
                            {
                                if (!ValidateControls(c.Controls[i], frm))
                                {
                                    return false;
                                }
                            }
                        }
                        return true;
                }
            }
            // Untagged controls and unrecognised tags fall through to their children.
            for (int j = 0; j < c.Controls.Count; j++)
            {
                if (!ValidateControls(c.Controls[j], frm))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The single-guide overloads wrap the card guide as one "DocumentGUID" pair.
        /// </summary>
        public static bool CheckForEvent(DataFormEvent Evnt, string CardGuide, DataForm _frm) =>
            CheckForEvent(Evnt, CardGuide, _frm, SpBoolean.NotSet);

        public static bool CheckForEvent(DataFormEvent Evnt, string CardGuide, DataForm _frm, SpBoolean ConnitueOnMsg)
        {
            List<TowStringsValue> guides = new List<TowStringsValue> { new TowStringsValue("DocumentGUID", CardGuide) };
            return CheckForEvent(Evnt, guides, _frm, ConnitueOnMsg);
        }

        public static bool CheckForEvent(DataFormEvent Evnt, List<TowStringsValue> Guides, DataForm _frm) =>
            CheckForEvent(Evnt, Guides, _frm, SpBoolean.NotSet);

        /// <summary>
        /// An explicit True or False sets whether the message lets processing continue; NotSet uses
        /// MessageType &gt; 0. The Message and Statement texts are both resolved through
        /// GetNetStatement for this form. If the message check says to stop, the result is false
        /// and Statement is not run. An exception in either step is caught, and the result is true.
        /// </summary>
        public static bool CheckForEvent(DataFormEvent Evnt, List<TowStringsValue> Guides, DataForm _frm, SpBoolean ConnitueOnMsg)
        {
            try
            {
                bool flag = ConnitueOnMsg == SpBoolean.True;
                if (ConnitueOnMsg == SpBoolean.NotSet)
                {
                    flag = Evnt.MessageType > 0;
                }
                if (CheckMsg(Guides, ControlsLibraries.GetNetStatement(Evnt.Message, _frm), flag))
                {
                    return false;
                }
                ExcuteEvent(Guides, ControlsLibraries.GetNetStatement(Evnt.Statement, _frm));
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>
        /// Prefixes the command with the guide lines and runs it, passing 600 along; an empty
        /// result is not run.
        /// </summary>
        public static void ExcuteEvent(List<TowStringsValue> Guides, string Cmd)
        {
            string str = CommandToSQLStatement(Guides, Cmd);
            if (!Functions.NoText(str))
            {
                Functions.ExcuteThis(str, 600);
            }
        }

        public static bool CheckMsg(string CardGuide, string Cmd, bool ContinueOnMsg)
        {
            List<TowStringsValue> guides = new List<TowStringsValue> { new TowStringsValue("DocumentGUID", CardGuide) };
            return CheckMsg(guides, Cmd, ContinueOnMsg);
        }

        /// <summary>
        /// Runs the built statement as a readable query. If it returns text, the text is shown and
        /// the result is !ContinueOnMsg, where true means stop. No text gives false.
        /// </summary>
        public static bool CheckMsg(List<TowStringsValue> Guides, string Cmd, bool ContinueOnMsg)
        {
            string str = CommandToSQLStatement(Guides, Cmd);
            if (!Functions.NoText(str))
            {
                string str2 = Functions.GetString(str, DataAccessingType.Readable);
                if (!Functions.NoText(str2))
                {
                    Functions.MsgBox(str2);
                    return !ContinueOnMsg;
                }
            }
            return false;
        }

        public static string CommandToSQLStatement(string CardGuide, string Cmd)
        {
            List<TowStringsValue> guides = new List<TowStringsValue> { new TowStringsValue("DocumentGUID", CardGuide) };
            return CommandToSQLStatement(guides, Cmd);
        }

        /// <summary>
        /// Prepends guide lines to the command. Example: [("DocumentGUID","ab'c")] with "X" yields
        /// "\tFOR DocumentGUID = '&lt;DocumentGUID&gt;'\r\n\tFOR DocumentGUID='ab''c'X". An entry
        /// with no value adds only the placeholder line, and an empty list returns Cmd unchanged.
        /// </summary>
        public static string CommandToSQLStatement(List<TowStringsValue> Guides, string Cmd)
        {
            string str = "";
            foreach (TowStringsValue value2 in Guides)
            {
                str = str + "\tFOR " + value2.Value1 + " = '<DocumentGUID>'";
                if (!Functions.NoText(value2.Value2))
                {
                    string str2 = str;
                    str = str2 + "\r\n\tFOR " + value2.Value1 + "='" + value2.Value2.Replace("'", "''") + "'";
                }
            }
            return str + Cmd;
        }

        /// <summary>
        /// RecordUpdate is set for the duration of the save, so code that reads RunningCommand
        /// during it sees the update.
        /// </summary>
        public static bool DataRecordUpdate(DataForm Frm, bool WithMsg)
        {
            Frm.RunningCommand = FormCommand.RecordUpdate;
            bool flag = SaveRecordInternal(Frm, WithMsg);
            Frm.RunningCommand = FormCommand.None;
            return flag;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first one that fails. CanUpdate always gets
        /// true, so permission messages always appear; WithMsg controls only the "DoSaveThisData"
        /// confirmation.
        /// </summary>
        private static bool SaveRecordInternal(DataForm c, bool WithMsg)
        {
            // Recorded before any check, so it is set even when the save is refused.
            c.SetSaveButtonClicked();
            if (!CanUpdate(c, true))
            {
                return false;
            }
            if (!CheckControlsValid(c))
            {
                return false;
            }
            if (!CheckRecordShownTime(c))
            {
                return false;
            }
            if (c.CancelDataUpdate())
            {
                return false;
            }
            if (WithMsg && c.AskBeforeInsert)
            {
                if (!Functions.BooleanMessege("DoSaveThisData"))
                {
                    return false;
                }
            }
            if (c.WithEvents)
            {
                // The flag here is the reverse of the NotSet default. With MessageType 1 it is
                // False, so a returned message stops the save. With MessageType 0 the message is
                // shown and the save continues.
                if (!CheckForEvent(c.MyEvents[EventType.BeforeUpdate], c.CurrentGuide, c, c.MyEvents[EventType.BeforeUpdate].MessageType > 0 ? SpBoolean.False : SpBoolean.True))
                {
                    return false;
                }
            }
            // Both run before any write, for the extra locations as well as the main target.
            c.SetDataWillBeUpdate();
            c.SetCardDate();
            isOfflineSaving = true;
            // Every extra location that AllowOfflineCommand accepts is written with its own
            // connection string, in collection order; the first failure aborts the save.
            if (OfflineStaticTools.OfflineTools.WithExtraSaving && IsDataEntryForm(c))
            {
                foreach (StringAndObjectCollection o in OfflineStaticTools.OfflineTools.ExtraSavingLocations)
                {
                    if (OfflineStaticTools.OfflineTools.AllowOfflineCommand(c, o))
                    {
                        if (!OfflineTools.DataRecordUpdate(c, o.GetString("ConnectionString"), false))
                        {
                            isOfflineSaving = false;
                            return false;
                        }
                    }
                }
            }
            // When offline saving is enabled and ready, the record goes only to the offline tools.
            // RecordShownTime, SetDataUpdated and the AfterUpdate event are not applied on this
            // path.
            if (OfflineStaticTools.EnableForSave && OfflineTools.ReadyForWork)
            {
                if (!OfflineTools.DataRecordUpdate(c, "", true))
                {
                    isOfflineSaving = false;
                    return false;
                }
            }
            else
            {
                isOfflineSaving = false;
                try
                {
                    // The save statement has its quotes doubled once more and is handed over with
                    // event kind 1 (delete uses 2). RecordShownTime is then reset to now, so a
                    // later CheckRecordShownTime measures from this save.
                    DatabaseVoids.AddEventToData(c.CurrentGuide, BuildFormSaveStatement(c).Replace("'", "''"), 1, c.MyTable, c.MyType, c.SaveInTable);
                    c.RecordShownTime = Functions.NowValue();
                }
                catch (Exception)
                {
                    return false;
                }
                c.SetDataUpdated();
                if (c.WithEvents)
                {
                    // The AfterUpdate result is ignored; the record is already saved.
                    CheckForEvent(c.MyEvents[EventType.AfterUpdate], c.CurrentGuide, c);
                }
            }
            isOfflineSaving = false;
            // ForceNotRecalcNonSaved is held true only while the pending-change flag is cleared.
            c.ForceNotRecalcNonSaved = true;
            c.SetPendingChange(false);
            c.ForceNotRecalcNonSaved = false;
            return true;
        }

        /// <summary>
        /// Admin group members may always print. ForceAllow skips the level logic and needs only
        /// Printing &gt; 0. Unlike CanUpdate, the levels are compared with CurrentSecurity
        /// directly, with no stored-record lookup.
        /// </summary>
        public static bool AllowPrinting(DataForm Frm, bool WthMsg, bool ForceAllow)
        {
            bool flag = true;
            if (Statics.IsAdminGroup)
            {
                return true;
            }
            if (ForceAllow)
            {
                return (Frm.AccessLevel.Printing > 0);
            }
            switch (Frm.SecurityType)
            {
                case SecurityType.ByLevel:
                {
                    if (Frm.PostedField.Length > 0)
                    {
                        if (Frm.CardType2)
                        {
                            // A guide longer than 5 characters counts as a saved record; shorter
                            // guides need only PrintingUnSaved > 0.
                            if (Frm.CurrentGuide.Length > 5)
                            {
                                if (Frm.IsPosted)
                                {
                                    flag = Frm.AccessLevel.Printing2 >= Frm.CurrentSecurity;
                                }
                                else
                                {
                                    flag = Frm.AccessLevel.PrintingUnPosted2 >= Frm.CurrentSecurity;
                                }
                            }
                            else
                            {
                                flag = Frm.AccessLevel.PrintingUnSaved > 0;
                            }
                        }
                        else if (Frm.CurrentGuide.Length > 5)
                        {
                            if (Frm.IsPosted)
                            {
                                flag = Frm.AccessLevel.Printing >= Frm.CurrentSecurity;
                            }
                            else
                            {
                                flag = Frm.AccessLevel.PrintingUnPosted >= Frm.CurrentSecurity;
                            }
                        }
                        else
                        {
                            flag = Frm.AccessLevel.PrintingUnSaved > 0;
                        }
                    }
                    else if (Frm.Type2Value.Length > 0)
                    {
                        flag = Frm.AccessLevel.Printing2 >= Frm.CurrentSecurity;
                    }
                    else
                    {
                        flag = Frm.AccessLevel.Printing >= Frm.CurrentSecurity;
                    }
                    break;
                }
                case SecurityType.ByAllow:
                    flag = Frm.AccessLevel.Printing > 0;
                    break;
            }
            if (!flag && WthMsg)
            {
                Functions.MsgBox("PermissionDenied");
            }
            return flag;
        }

        /// <summary>
        /// Uses the same admin bypass as CanUpdate. The levels are compared only with
        /// CurrentSecurity, with no stored "Posted" or "Security" lookup, and Type2Value picks
        /// Deleting2 when there is no PostedField.
        /// </summary>
        private static bool CanDelete(DataForm c, bool WithMsg)
        {
            bool flag = true;
            if ((!DatabaseProperties.PreventUpdate_Delete && c.SkipRulesForAdmin) && Statics.IsAdminGroup)
            {
                return true;
            }
            switch (c.SecurityType)
            {
                case SecurityType.ByLevel:
                {
                    if (c.PostedField.Length > 0)
                    {
                        if (c.CardType2)
                        {
                            if (c.IsPosted)
                            {
                                flag = c.AccessLevel.Deleting2 >= c.CurrentSecurity;
                            }
                            else
                            {
                                flag = c.AccessLevel.DeletingUnPosted2 >= c.CurrentSecurity;
                            }
                        }
                        else if (c.IsPosted)
                        {
                            flag = c.AccessLevel.Deleting >= c.CurrentSecurity;
                        }
                        else
                        {
                            flag = c.AccessLevel.DeletingUnPosted >= c.CurrentSecurity;
                        }
                    }
                    else if (c.Type2Value.Length > 0)
                    {
                        flag = c.AccessLevel.Deleting2 >= c.CurrentSecurity;
                    }
                    else
                    {
                        flag = c.AccessLevel.Deleting >= c.CurrentSecurity;
                    }
                    break;
                }
                case SecurityType.ByAllow:
                    flag = c.AccessLevel.Deleting > 0;
                    break;
            }
            if (!flag && WithMsg)
            {
                Functions.MsgBox("PermissionDenied");
            }
            return flag;
        }

        /// <summary>
        /// RecordDelete is set while DeleteRecordInternal runs and is reset to None afterwards.
        /// </summary>
        private static bool DeleteRecord(DataForm c, bool WithMsg)
        {
            c.RunningCommand = FormCommand.RecordDelete;
            bool flag = DeleteRecordInternal(c, WithMsg);
            c.RunningCommand = FormCommand.None;
            return flag;
        }

        /// <summary>
        /// Runs the length, permission, cancel-hook and confirmation checks in that order, then
        /// writes the delete.
        /// </summary>
        private static bool DeleteRecordInternal(DataForm c, bool WithMsg)
        {
            // A guide shorter than 3 characters means there is no record to delete; the result is
            // false with no message.
            if (c.CurrentGuide.Length < 3)
            {
                return false;
            }
            if (!CanDelete(c, true))
            {
                return false;
            }
            if (c.CancelDataDelete())
            {
                return false;
            }
            if (WithMsg && c.AskBeforeDelete)
            {
                if (!Functions.BooleanMessege("DoDeleteThisData"))
                {
                    return false;
                }
            }
            // Called before any write, including the writes to extra locations.
            c.SetDataWillBeDelete();
            try
            {
                // CatchError is false during the writes; it is restored at the end of the try and
                // again in finally.
                Statics.CatchError = false;
                isOfflineSaving = true;
                if (OfflineStaticTools.OfflineTools.WithExtraSaving && IsDataEntryForm(c))
                {
                    foreach (StringAndObjectCollection o in OfflineStaticTools.OfflineTools.ExtraSavingLocations)
                    {
                        if (OfflineStaticTools.OfflineTools.AllowOfflineCommand(c, o))
                        {
                            if (!OfflineTools.DataRecordDelete(c, o.GetString("ConnectionString"), false))
                            {
                                isOfflineSaving = false;
                                return false;
                            }
                        }
                    }
                }
                if (OfflineStaticTools.EnableForSave && OfflineTools.ReadyForWork)
                {
                    if (!OfflineTools.DataRecordDelete(c, "", true))
                    {
                        isOfflineSaving = false;
                        return false;
                    }
                    isOfflineSaving = false;
                }
                else
                {
                    isOfflineSaving = false;
                    // With a GuideField, the BeforeDelete event runs first, after any
                    // extra-location deletes above. It gets an empty guide list, so its statement
                    // has no FOR prefix. Without a GuideField, the row is deleted by ID and no
                    // BeforeDelete event runs.
                    if (c.GuideField.Length > 0)
                    {
                        if (c.WithEvents)
                        {
                            if (!CheckForEvent(c.MyEvents[EventType.BeforeDelete], new List<TowStringsValue>(), c, c.MyEvents[EventType.BeforeDelete].MessageType > 0 ? SpBoolean.False : SpBoolean.True))
                            {
                                return false;
                            }
                        }
                        // The inner Replace doubles quotes in the guide literal, and the outer
                        // Replace doubles every quote again. Guide ab gives DELETE FROM T WHERE
                        // G=''ab''.
                        DatabaseVoids.AddEventToData(c.CurrentGuide, ("DELETE FROM " + c.SaveInTable + " WHERE " + c.GuideField + "='" + c.CurrentGuide.Replace("'", "''") + "'").Replace("'", "''"), 2, c.MyTable, c.MyType, c.SaveInTable);
                    }
                    else
                    {
                        DatabaseVoids.AddEventToData(c.CurrentGuide, ("DELETE FROM " + c.SaveInTable + " WHERE " + c.IDField + "='" + Convert.ToString(c.CurrentID).Replace("'", "''") + "'").Replace("'", "''"), 2, c.MyTable, c.MyType, c.SaveInTable);
                    }
                }
                // On either path, a successful delete resets RecordShownTime and marks the form
                // deleted. The guide is also cleared, so the form no longer refers to the removed
                // record.
                c.RecordShownTime = Functions.NowValue();
                Statics.CatchError = true;
                c.SetDataDeleted();
                c.CurrentGuide = "";
            }
            catch
            {
                // Any exception reports the failure, calls SetDataDeleteFailed and returns false.
                Functions.MsgBox("TheRecordCanNotBeRemoved");
                c.SetDataDeleteFailed();
                return false;
            }
            finally
            {
                Statics.CatchError = true;
            }
            return true;
        }
    }
}
