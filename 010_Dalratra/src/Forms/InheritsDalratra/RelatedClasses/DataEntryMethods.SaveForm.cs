/*
 * Saves a data-entry form's current record and then applies follow-up updates. SaveForm validates
 * the form, asks for confirmation and runs before-insert events. It then either hands the record
 * to the offline store or builds a "replace into" statement from the security, guide, key, object
 * and extra values. After an online insert it reads back the new ID and guide, saves extra
 * controls and fires after-insert events. UpdatePendingEntries then runs one statement per queued
 * pending entry and refreshes matching number controls. The static pendingEntries list and
 * isOfflineSaving flag are shared state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry.Tools;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// this routine is used to save data to data base
        /// </summary>
        private static bool SaveForm(DataForm c, bool ask)
        {
            #region preparers
            c.SetSaveButtonClicked();
            XtrEnterDataGrid g = (XtrEnterDataGrid) c.Controls["dgn"];

            // isResave marks the second pass of the loop, where the cancel check and the
            // confirmation prompt are skipped.
            bool isResave = false;
            if (!CheckInsertSecurity(c)) 
                return false; 

            // Clearing pendingEntries here means UpdatePendingEntries later sees only entries
            // gathered during this save; the list is created on the first save.
            if (pendingEntries != null) pendingEntries.Clear();
            else pendingEntries = new List<ThreeStringsValues>();

            // repeat the checks when the data will be saved again
            while (true)
            {
                if (!ValidateForm(c)) return false;
                if (!isResave && c.CancelDataInsert()) return false;

                // With no entered data but an existing guide, the user is shown a message, and
                // saving stops only if the answer is no.
                if (!c.DataIsEntered()
                    && c.CurrentGuide.Length > 0)
                {
                    if (!Functions.BooleanMessege("This is a record from another table, you can only view it. Saving is cancelled")) return false;
                }

                // The prompt appears only when the caller passed ask, the form's AskBeforeInsert
                // is set and this is the first pass.
                if (ask && !isResave)
                {
                    if (c.AskBeforeInsert)
                    {
                        if (!Functions.BooleanMessege("do you really want to save ?")) return false;
                    }
                }

                //just in case we need to prevent save when there is an event
                if (c.WithEvents && !CheckForEvent(c.MyEvents[EventType.BeforeInsert], new List<TowStringsValue>(), c,
                    (c.MyEvents[EventType.BeforeInsert].MessageType > 0 ? SpBoolean.True : SpBoolean.False)))
                    return false;

                // The loop runs at most twice: if SetDataWillBeInsert returns true on the first
                // pass, validation and the before-insert event run again; the second pass always
                // breaks here.
                if (isResave || !c.SetDataWillBeInsert())
                    break;

                isResave = true;
            }
            #endregion

            c.SetCardDate();

            //a generated guide field gets a new guide
            if (string.Equals(c.GuideField, "GuideField", StringComparison.OrdinalIgnoreCase))
                c.CurrentGuide = Guid.NewGuid().ToString();

            // When offline saving is enabled and the offline tools are ready, the record goes only
            // to the offline store and the whole online insert block is skipped; if they are not
            // ready, the online save runs instead.
            bool savedOffline = false;
            //this is when we save data to the offline DB
            if (OfflineStaticTools.EnableForSave)
            {
                isOfflineSaving = true;
                if (OfflineTools.ReadyForWork)
                {
                    if (!OfflineTools.DataRecordInsert(c, "", true))
                    {
                        // The flag is reset before returning so a failed offline insert does not
                        // leave it set.
                        isOfflineSaving = false;
                        return false;
                    }

                    savedOffline = true;
                }
                else isOfflineSaving = false;
            }

            if (!savedOffline)
            {
                // main collects column names and all collects the matching values, both joined by
                // "&"; text values are wrapped in "*" markers that are replaced when the statement
                // is built.
                string main = "";
                string all = "";
                //we get the security value
                switch (c.SecurityType)
                {
                    // Only ByLevel security adds columns. For example, security field Lvl, level
                    // 3, posted field Pst and IsPosted true gives main "Lvl&Pst" and all "3&1".
                    case SecurityType.ByLevel:
                        //since security build before field add , we must add field
                        main = c.SecurityField;
                        all = c.CurrentSecurity.ToString();
                        if (c.PostedField.Length > 0)
                        {
                            main = main + "&" + c.PostedField;
                            all = all + "&" + Convert.ToByte(c.IsPosted).ToString();
                        }

                        break;
                }

                // A generated guide is appended as a "*"-wrapped value after the security columns.
                if (string.Equals(c.GuideField, "GuideField", StringComparison.OrdinalIgnoreCase))
                {
                    if (main.Length > 0)
                        if (!main.EndsWith("&")) main = main + "&";

                    if (all.Length > 0)
                        if (!all.EndsWith("&")) all = all + "&";

                    main = main + c.GuideField;
                    all = all + "*" + c.CurrentGuide + "*";
                }

                //data from the database
                for (int i = 0; i < c.KeysToSave.Items.Count; i++)
                {
                    // If main so far equals this key name, all is replaced by only this key's
                    // value and main is left unchanged; otherwise the key is appended like any
                    // other column.
                    if (string.Equals(main, c.KeysToSave.Items[i].Value1, StringComparison.OrdinalIgnoreCase))
                        all = "*" + c.KeysToSave.Items[i].Value2 + "*";
                    else
                    {
                        if (main.Length > 0)
                            if (!main.EndsWith("&")) main = main + "&";
                        if (all.Length > 0)
                            if (!all.EndsWith("&")) all = all + "&";
                        main = main + c.KeysToSave.Items[i].Value1;
                        all = all + "*" + c.KeysToSave.Items[i].Value2 + "*";
                    }
                }

                //then with all values
                foreach (ObjectValue c2 in c.ObjectsToSave)
                {
                    // The separator is added before the type is checked, so a Table value adds "&"
                    // and is then skipped; the EndsWith checks keep the next item from doubling
                    // it.
                    if (main.Length > 0)
                        if (!main.EndsWith("&")) main = main + "&";
                    if (all.Length > 0)
                        if (!all.EndsWith("&")) all = all + "&";
                    switch (c2.ValueType)
                    {
                        // Numbers go in unquoted, dates through GetDateValue, and every other type
                        // wrapped in "*".
                        case ValueType.Number:
                            main = main + c2.Name;
                            all = all + c2.Value.ToString();
                            break;
                        case ValueType.Date:
                            main = main + c2.Name;
                            all = all + Functions.GetDateValue(Functions.CDate(c2.Value));
                            break;
                        case ValueType.Table:
                            continue;
                        default:
                            main = main + c2.Name;
                            all = all + "*" + c2.Value.ToString() + "*";
                            break;
                    }
                }

                for (int i = 0; i < c.ExtraToSave.Items.Count; i++)
                {
                    if (main.Length > 0)
                        if (!main.EndsWith("&")) main = main + "&";
                    if (all.Length > 0)
                        if (!all.EndsWith("&")) all = all + "&";
                    main = main + c.ExtraToSave.Items[i].Value1;
                    // Extra values open with a string-table marker but close with "*".
                    all = all + StringTable.StringTable.GetString2(4964) + c.ExtraToSave.Items[i].Value2 + "*";
                }

                // CollectInsertParameters can change both strings further before the statement is
                // built.
                CollectInsertParameters(ref main, ref all, c);

                // Every "*" marker is replaced by a string-table value; a negative result from
                // AddEventToData stops the save.
                if (DatabaseVoids.AddEventToData("", string.Concat(new string[]
                { "replace into ", c.SaveInTable, " (", main, ") values ( ",
                    all.Replace("*", StringTable.StringTable.GetString2(8178)),
                    " )"}), 0, c.MyTable, c.MyType, c.Name) < 0)  return false;

                c.RecordShownTime = Functions.NowValue();

                //prepare some values
                c.CurrentID = (int)Functions.GetNumber(string.Concat(
                    StringTable.StringTable.GetString2(19404), c.IDField,
                    StringTable.StringTable.GetString2(205892), c.SaveInTable), DataAccessingType.MainTableOnly);

                // Extra controls are saved only when the form has a guide field; a generated guide
                // is first re-read from the row with the new ID.
                if (c.GuideField.Length > 0)
                {
                    if (string.Equals(c.GuideField, "GuideField", StringComparison.OrdinalIgnoreCase))
                        c.CurrentGuide = Functions.GetString(
                            string.Concat(new object[]{"select ", c.GuideField, " from ",
                                c.SaveInTable, " where ", c.IDField, StringTable.StringTable.GetString2(8420), c.CurrentID}),
                            DataAccessingType.MainTableOnly);

                    if (!SaveDataFormExtraControls(c, c.CurrentGuide)) return false;
                }

                // The after-insert event's result is ignored.
                if (c.WithEvents) CheckForEvent(c.MyEvents[EventType.AfterInsert], c.CurrentGuide, c);
            }

            // Pending entries are applied after either the offline or the online path.
            UpdatePendingEntries(c);

            c.SetDataInserted();
            // Extra offline locations apply only to data-entry forms; a failure at any location
            // returns false even though the record is already saved.
            if (OfflineStaticTools.OfflineTools.WithExtraSaving && IsDataEntryForm(c))
            {
                isOfflineSaving = true;
                foreach (StringAndObjectCollection ces in OfflineStaticTools.OfflineTools.ExtraSavingLocations)
                {
                    if (OfflineStaticTools.OfflineTools.AllowOfflineCommand(c, ces))
                        if (!OfflineTools.DataRecordInsert(c, ces.GetString("PathUiName"), false))
                        {
                            isOfflineSaving = false;
                            return false;
                        }
                }

                isOfflineSaving = false;
            }

            // ForceNotRecalcNonSaved is set only for the duration of SetPendingChange(false).
            c.ForceNotRecalcNonSaved = true;
            c.SetPendingChange(false);
            c.ForceNotRecalcNonSaved = false;
            return true;
        }

        /// <summary>
        /// for report builder
        /// </summary>
        private static bool IsDataEntryForm(DataForm c)
        {
            // ReportBuilder is tested first, so it is excluded even if it derives from
            // FormDataEntryDalratra.
            if (c is ReportBuilder) return false;
            if (!(c is FormDataEntryDalratra)) return false;

            return true;
        }

        private static void UpdatePendingEntries(DataForm c)
        {
            // Without a guide field no pending entry is processed.
            if (c.GuideField.NoText() == false)
            {
                string main;
                string all;
                string lower;

                // Each entry holds a column name in Value1, an extra condition in Value2 and a
                // further condition in Value3.
                foreach (ThreeStringsValues child in pendingEntries)
                {
                    main = "";
                    all = "";
                    if (c.GuideField.NoText() == false)
                    {
                        // The first condition ties the row to the current guide, and Value2 is
                        // joined to it when present.
                        main = c.GuideField + StringTable.StringTable.GetString2(209642) + c.CurrentGuide + StringTable.StringTable.GetString2(13018);
                    }

                    if (child.Value2.NoText() == false)
                    {
                        if (main.Length > 0) main = main + StringTable.StringTable.GetString2(8702);
                        main = main + child.Value2;
                    }

                    if (main.NoText() == false) main = " where " + main;

                    // When the lower-cased Value3 starts with either of two string-table prefixes,
                    // its first four or three characters are dropped before " where " is
                    // prepended.
                    all = child.Value3.Trim();
                    if (all.NoText() == false)
                    {
                        lower = all.ToLower().Trim();
                        if (lower.StartsWith(StringTable.StringTable.GetString2(208600)))
                            all = " where " + all.Substring(4);
                        else if (lower.StartsWith(StringTable.StringTable.GetString2(208592)))
                            all = " where " + all.Substring(3);
                        else
                            all = " where " + all;
                    }

                    // The statement is assembled from string-table fragments around the table,
                    // column and both conditions; the control is refreshed only when the result is
                    // positive.
                    if (Functions.ExcuteThis(string.Concat(new string[]
                        {
                            StringTable.StringTable.GetString2(209652), c.SaveInTable, main,
                            StringTable.StringTable.GetString2(209706), c.SaveInTable,
                            StringTable.StringTable.GetString2(209766), c.SaveInTable,
                            StringTable.StringTable.GetString2(209832), child.Value1,
                            StringTable.StringTable.GetString2(209846), child.Value1,
                            StringTable.StringTable.GetString2(19430), c.SaveInTable,
                            StringTable.StringTable.GetString2(8186), all,
                            StringTable.StringTable.GetString2(209892), c.GuideField, " = ", c.CurrentGuide,
                            StringTable.StringTable.GetString2(209922), c.SaveInTable,
                            StringTable.StringTable.GetString2(209960)
                        })) > 0)
                    {
                        // Only an XtrDataNumber bound to the entry's column is refreshed, by
                        // reading that column back for the current guide.
                        Control d = Functions.FindControlBySaveInField(child.Value1, c);
                        if (d is XtrDataNumber)
                            ((XtrDataNumber) d).Value = Functions.GetNumber(string.Concat(new string[]
                                {
                                    "select ", child.Value1, " from ", c.SaveInTable, " where ", c.GuideField, " = ",
                                    c.CurrentGuide, "*"
                                }), DataAccessingType.MainTableOnly);
                    }
                }
            }
        }
    }
}
