/*
 * A data-entry grid that writes an edited row to its database table when a cell value changes, if
 * AutoSave is on, and otherwise only reports whether the row's required columns are filled.
 * PrepareMe wires the cell, current-cell, delete and value-change handlers, and a value change
 * flows through ProcessChangedRow to SaveRow or CheckDataReady. SaveRow builds a statement with
 * XtrGridTools and lets RowReadyToSave subscribers cancel or rerun the save. It then runs the
 * statement directly or through AddEventToData, recovers the row key and raises the inserted or
 * updated event. Row deletes go through HandleBeforeRowDeleted, which may hand the delete to the
 * offline tools before deleting by key. Rows[i].Key and the column-0 image index are the state
 * shared by saving, deleting, tips and SaveAll.
 */
using TALNEVAN.EmployeeController;
namespace Dalratra.Controls.EnterDataXtra
{



    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;

    #endregion
    public partial class XtrAutoSaveGrid : XtrEnterDataGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object TextBuilder { get; set; }
        public object TextFilter { get; set; }
        public bool GridUseFont { get; set; }
        public int HeaderMaxHeight { get; set; }
        public bool NewVersionStyle { get; set; }
        public bool OnlySelect { get; set; }
        public bool PreExpandedGroup { get; set; }
        public bool ResetDataOnLoad { get; set; }
        public bool ResetDataOnSave { get; set; }
        public bool ShowDeletingWindow { get; set; }
        public bool ShowDetailsRows { get; set; }
        public bool ShowGetDocType { get; set; }
        public bool StaticSaveEvent { get; set; }
        public System.Drawing.Color TextFilterColor { get; set; }


        #region Class Variables

        /// <summary>
        /// Filled in the constructor with two images and set as the grid's ImageList, so a column-0
        /// ImageIndex of 0 or 1 points into it. ShowRowTip and SaveAll branch on that index.
        /// </summary>
        private ImageList errorImages;
        /// <summary>
        /// Backing delegate for RowReadyToSave, invoked directly by SaveRow and
        /// HandleBeforeRowDeleted. A handler can set CancelMessage to stop the save with that
        /// message, or set ResetSave to run the save loop again.
        /// </summary>
        private Dalratra.Controls.EnterData.CancelRowEventHandler rowReadyToSave;

        /// <summary>
        /// Explicit accessors keep the delegate in a field that this class can invoke and that
        /// PrepareMe can extend with its own handler.
        /// </summary>
        public event Dalratra.Controls.EnterData.CancelRowEventHandler RowReadyToSave
        {
            add
            {
                rowReadyToSave = (Dalratra.Controls.EnterData.CancelRowEventHandler)System.Delegate.Combine(rowReadyToSave, value);
            }
            remove
            {
                rowReadyToSave = (Dalratra.Controls.EnterData.CancelRowEventHandler)System.Delegate.Remove(rowReadyToSave, value);
            }
        }

        /// <summary>
        /// Invoked by HandleCurrentCellChange without a null check. PrepareMe adds an internal
        /// handler first, and it also wires CurCellChanged, so the delegate is non-null by the time
        /// it is invoked.
        /// </summary>
        private EventHandler selectedRowsChanged;

        public event EventHandler SelectedRowsChanged
        {
            add
            {
                selectedRowsChanged = (EventHandler)System.Delegate.Combine(selectedRowsChanged, value);
            }
            remove
            {
                selectedRowsChanged = (EventHandler)System.Delegate.Remove(selectedRowsChanged, value);
            }
        }

        /// <summary>
        /// True from the constructor. ProcessChangedRow reads it on every value change to choose
        /// between saving the row and only checking it.
        /// </summary>
        private bool autoSave;

        [CategoryAttribute("XtraGrid")]
        [DefaultValueAttribute(true), Description("On exit from a/new added or pasted a row")]
        public bool AutoSave
        {
            get
            {
                return autoSave;
            }
            set
            {
                autoSave = value;
            }
        }

        /// <summary>
        /// Starts at -1, so the first current-cell change onto any real row raises
        /// SelectedRowsChanged.
        /// </summary>
        private int lastSelectedRow;
        /// <summary>
        /// A public field rather than a property. When it is true, PrepareMe skips SetEvents, and
        /// value changes trigger no saving until the caller calls SetEvents itself.
        /// </summary>
        [System.ComponentModel.Category("XtraGrid"), System.ComponentModel.Description("If True, Events SetEvent will run manualy by 'SetEvents' method")]
        public bool ManualSetEvents;

        #endregion

        /// <summary>
        /// Subscribes the value-change handler that drives auto-saving. Each call adds another
        /// subscription, so calling it twice makes every value change run the handler twice.
        /// </summary>
        public void SetEvents()
        {

            AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(HandleAfterCellValueChanged);
        }
        /// <summary>
        /// True only while HandleAfterCellValueChanged runs. A value-change event raised during
        /// that time returns at once instead of saving again. It is reset in a finally block, so a
        /// thrown exception cannot leave it set.
        /// </summary>
        private bool isHandlingValueChange;
        /// <summary>
        /// Must run once after construction and before editing, because it attaches every handler
        /// except BeforeNewRow. It calls the base preparation first and moves to column 0. The
        /// internal RowReadyToSave handler is added only if AfectRowSaveEvent is already true at
        /// this point, so that property must be set before the call. SetEvents is called last
        /// unless ManualSetEvents is true.
        /// </summary>
        public void PrepareMe()
        {

            base.PrepareMe();
            CurrentCol = 0;

            CellMouseEnter += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(HandleCellMouseEnter);
            CellMouseLeave += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(HandleCellMouseLeave);
            CellMouseMove += new TenTec.Windows.iGridLib.iGCellMouseMoveEventHandler(HandleCellMouseMove);
            CurCellChanged += new EventHandler(HandleCurrentCellChange);
            selectedRowsChanged = (EventHandler)System.Delegate.Combine(selectedRowsChanged, new EventHandler(HandleSelectedRowsChanged));

            BeforeRowDeleted += new Dalratra.Controls.EnterData.CancelRowEventHandler(HandleBeforeRowDeleted);

            if (AfectRowSaveEvent) rowReadyToSave = (Dalratra.Controls.EnterData.CancelRowEventHandler)System.Delegate.Combine(rowReadyToSave, new Dalratra.Controls.EnterData.CancelRowEventHandler(HandleRowReadyToSave));

            if (!ManualSetEvents) SetEvents();
        }

        /// <summary>
        /// Saves or checks the edited row, then keeps a blank row at the end. For example, with 5
        /// rows and an edit in row 4, the row is processed and row 5 is appended; an edit in row 2
        /// appends nothing.
        /// </summary>
        private void HandleAfterCellValueChanged(XtrEnterDataGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            if (isHandlingValueChange) return;
            isHandlingValueChange = true;
            try
            {
            ProcessChangedRow(e.RowIndex);


            if (Rows.Count - 1 == e.RowIndex && AllowAddRows)
            {
                Rows.Add();
                RefreshGrid();
            }
            }
            finally
            {
            isHandlingValueChange = false;
            }

        }

        /// <summary>
        /// Handles a delete that no earlier handler has cancelled. Every extra-saving location is
        /// tried first, and a failure there shows an error and returns without deleting or
        /// cancelling. When offline saving is enabled and ready, the delete is recorded offline and
        /// the method returns without touching the table. The exception is ResetSave from a
        /// RowReadyToSave handler, which repeats the whole loop. Otherwise the row is deleted by
        /// key, and the event is logged with type 2 when WithEvents is set.
        /// </summary>
        private void HandleBeforeRowDeleted(object sender, Dalratra.Controls.EnterData.CancelRowEventArgs e)
        {
            if (e.Cancel) return;

            // The key is read before any step that can change the row, so the delete and the
            // logged event use the key the row had on entry.
            string recordKey = Dalratra.Classes.Functions.CString(Rows[e.RowIndex].Key);

            while (true)
            {
                if (Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.WithExtraSaving)
                {
                    foreach (Dalratra.Classes.StringAndObjectCollection location in Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.ExtraSavingLocations)
                    {
                        if (Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.AllowOfflineCommand(this, location))
                        {
                            if (!Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.OfflineTools.DataRecordSave(this, e.RowIndex, Dalratra.Classes.Database.OfflineEventType.RecordDelete, location.GetString("FormName"), false))
                            {
                                ShowError("ناموفق به ذخیره سازی", e.RowIndex, 0);
                                return;
                            }
                        }
                    }
                }

                if (Dalratra.Classes.Database.OfflineStaticTools.EnableForSave)
                {
                    if (Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.OfflineTools.ReadyForWork)
                    {
                        if (Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.OfflineTools.DataRecordSave(this, e.RowIndex, Dalratra.Classes.Database.OfflineEventType.RecordDelete, "", true))
                        {
                            Dalratra.Controls.EnterData.CancelRowEventArgs readyArgs = new Dalratra.Controls.EnterData.CancelRowEventArgs(e.RowIndex,
                                Dalratra.Classes.Functions.CString(Rows[e.RowIndex].Key));
                            // Subscribers get a chance to veto the recorded delete. A non-empty
                            // CancelMessage is shown on the row and stops here.
                            if (rowReadyToSave != null) rowReadyToSave(null, readyArgs);

                            if (!Dalratra.Classes.Functions.NoText(readyArgs.CancelMessage))
                            {
                                ShowError(readyArgs.CancelMessage, e.RowIndex);
                                return;
                            }
                            else if (readyArgs.ResetSave)
                            {
                                // ResetSave restarts the loop from the extra-saving step. The
                                // insert request is set only when the current auto-save event ID
                                // is below 1.
                                forceInsertRequested = XtrGridTools.AutoSaveEventID < 1;
                                continue;

                            }

                            return;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                break;
            }

            // A row without a key, such as a new unsaved row, skips the database delete, so
            // e.Cancel stays false and the row is removed from the grid only.
            if (recordKey.Length > 0)
            {
                string tableName = SaveinTable;
                // Deletes for this form's table name go to a different table.
                if (tableName == "ClaimData") tableName = "RealClaims";

                // The delete is cancelled when DeleteThis reports fewer than 1 affected record,
                // for example 0 when the key is no longer in the table.
                e.Cancel = Dalratra.Classes.Functions.DeleteThis(tableName, recordKey, true, RecordGuideField) < 1;
            }

            // Also runs for an empty key, so a row that was never saved still logs a delete event
            // with an empty key.
            if (!e.Cancel && withEvents) Dalratra.Classes.DatabaseVoids.AddEventToData(recordKey, "", 2,
                MyTable, GetFormName(), GetFormName());

        }
        private void HandleRowReadyToSave(object sender, Dalratra.Controls.EnterData.CancelRowEventArgs e)
        { }

        /// <summary>
        /// Raises SelectedRowsChanged only when the current row index changes. Moving from cell
        /// (3,1) to (3,2) raises nothing, while moving to (4,0) raises it once. A null current cell
        /// leaves lastSelectedRow unchanged.
        /// </summary>
        private void HandleCurrentCellChange(object sender, EventArgs e)
        {
            if (CurrentCell != null)
            {
                if (!(lastSelectedRow == lstCurrentRow)) selectedRowsChanged(null, null);
                lastSelectedRow = lstCurrentRow;
            }
        }

        private void HandleSelectedRowsChanged(object sender, EventArgs e)
        {

        }

        private void HandleCellMouseMove(object sender, TenTec.Windows.iGridLib.iGCellMouseMoveEventArgs e)
        {
        }


        private void HandleCellMouseLeave(object sender, TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs e)
        {
        }

        /// <summary>
        /// Hovering any cell asks ShowRowTip for a tip; only column 0 produces one.
        /// </summary>
        private void HandleCellMouseEnter(object sender, TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs e)
        {
            ShowRowTip(e.RowIndex, e.ColIndex);
        }

        /// <summary>
        /// Uses the row's column-0 image to pick how to show the text stored in Rows[rowIndex].Tag.
        /// Index 1 sends the text to the host form's ShowTip, which requires the form to be an
        /// XtrForm. Index 0 shows a ToolTip at the cell's top-left corner for 3000 ms. Index -1
        /// means no image, and nothing is shown.
        /// </summary>
        private void ShowRowTip(int rowIndex, int colIndex)
        {
            if (colIndex < 1)
            {
                ToolTip toolTip = new System.Windows.Forms.ToolTip();
                if ((Cells[rowIndex, 0].ImageIndex + 1) > 1)
                {
                    string tipText = Dalratra.Classes.Functions.CString(Rows[rowIndex].Tag);
                    ((Dalratra.Controls.Forms.XtrForm)this.FindForm()).ShowTip(this, tipText);
                }
                else if ((Cells[rowIndex, 0].ImageIndex + 1) > 0)
                {
                    Rectangle cellBounds = Cells[rowIndex, colIndex].Bounds;
                    Point location = cellBounds.Location;
                    toolTip.Show(Dalratra.Classes.Functions.CString(Rows[rowIndex].Tag), this, location.X, location.Y, 3000);
                }
            }

        }

        /// <summary>
        /// Extra values are included in the save only when ExtraValuesToSave has at least one
        /// entry.
        /// </summary>
        private void ProcessChangedRow(int rowIndex)
        {
            if (autoSave) SaveRow(rowIndex, ExtraValuesToSave.Count > 0);
            else
            {
                CheckDataReady(rowIndex);
            }
        }

        /// <summary>
        /// When IsRowComplete returns true, the row state is set to 1, a message is shown with
        /// image argument 1 and the grid is refreshed. When it returns false, a different message
        /// goes through the two-argument ShowError.
        /// </summary>
        public void CheckDataReady(int Rw)
        {
            bool Er = IsRowComplete(Rw);
            if (Er)
            {

                SetRowState(Rw, 1);
                ShowError(Translator.Term("فورم به مقدار‌دهی نهایی نرسیده است"), Rw, 1);
                RefreshGrid();

            }
            else ShowError(Translator.Term("تکمیل نیست"), Rw);

        }

        /// <summary>
        /// Saves only rows whose column-0 ImageIndex is 0 or more, which are the rows carrying
        /// either image. Rows at -1 are skipped. Whether to include extra values is computed once
        /// for the whole pass.
        /// </summary>
        public void SaveAll()
        {

            bool Zr = ExtraValuesToSave.Count > 0;

            for (int Rw = 0; Rw < Rows.Count; Rw++)
            {
                if ((Cells[Rw, 0].ImageIndex + 1) > 0) SaveRow(Rw, Zr);
            }



        }
        /// <summary>
        /// Returns false for an index past the last row or for any required column left empty. Only
        /// columns whose Tag is set and marked IsNeeded count. Number, ItemUnit and Date columns
        /// are tested on Value as a number, SearshData on Value as text, and every other type on
        /// the displayed Text. A grid with no required columns returns true for any existing row.
        /// </summary>
        private bool IsRowComplete(int rowIndex)
        {
            if (rowIndex > Rows.Count - 1) return false;
            else
            {
                XtrColInformations colInfo;
                for (int col = 0; col < Cols.Count; col++)
                {
                    if (!Dalratra.Classes.Functions.NoText(Cols[col].Tag))
                    {
                        colInfo = (XtrColInformations)Cols[col].Tag;
                        if (colInfo.IsNeeded)
                        {
                            switch (colInfo.ColType)
                            {
                                case XtrColType.Number:
                                case XtrColType.ItemUnit:
                                case XtrColType.Date:
                                    if (Dalratra.Classes.Functions.NoNumber(Cells[rowIndex, col].Value)) return false;
                                    break;

                                case XtrColType.SearshData:
                                    if (Dalratra.Classes.Functions.NoText(Cells[rowIndex, col].Value))
                                        return false;
                                    break;

                                default: if (Dalratra.Classes.Functions.NoText(Cells[rowIndex, col].Text))
                                        return false; break;

                            }
                        }
                    }
                }
                return true;

            }
        }

        /// <summary>
        /// Starts at -1 in the constructor. MyTable looks the number up from saveinTable until it
        /// is positive, so a lookup that returns 0 or less is repeated on every read.
        /// </summary>
        internal int cachedTableNumber;


        public int MyTable
        {
            get
            {
                if (!(cachedTableNumber > 0)) cachedTableNumber = Dalratra.Classes.Functions.GetTableNumber(saveinTable);
                return cachedTableNumber;
            }
        }
        /// <summary>
        /// Raised by SaveRow before the write for every save, both new rows and updates.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler rowWillBeInsertedToData;

        public event Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler RowWillBeInsertedToData
        {
            add
            {
                rowWillBeInsertedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowWillBeInsertedToData, value);
            }
            remove
            {
                rowWillBeInsertedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Remove(rowWillBeInsertedToData, value);
            }
        }
        /// <summary>
        /// Raised after a successful write when XtrGridTools.AutoSaveEventID is below 1; otherwise
        /// rowUpdatedToData is raised instead.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler rowInsertedToData;

        public event Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler RowInsertedToData
        {
            add
            {
                rowInsertedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowInsertedToData, value);
            }
            remove
            {
                rowInsertedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Remove(rowInsertedToData, value);
            }
        }
        private Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler rowUpdatedToData;

        public event Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler RowUpdatedToData
        {
            add
            {
                rowUpdatedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowUpdatedToData, value);
            }
            remove
            {
                rowUpdatedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Remove(rowUpdatedToData, value);
            }
        }
        private Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler rowDeletedFromData;

        public event Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler RowDeletedFromData
        {
            add
            {
                rowDeletedFromData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowDeletedFromData, value);
            }
            remove
            {
                rowDeletedFromData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Remove(rowDeletedFromData, value);
            }
        }
        /// <summary>
        /// True from the constructor. It chooses whether SaveRow sends the statement through
        /// AddEventToData or runs it with ExcuteThis. It also decides whether
        /// HandleBeforeRowDeleted logs a delete event.
        /// </summary>
        private bool withEvents;


        [System.ComponentModel.Category("XtraGrid")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("Manage,With Remote Event")]
        public bool WithEvents
        {
            get
            {
                return withEvents;
            }
            set
            {
                withEvents = value;
            }
        }
        /// <summary>
        /// Cleared at the start of each SaveRow and checked right after SetRowWillBeSaved. If it is
        /// true at that point, the row is not written.
        /// </summary>
        public bool CancelSaveCurrentRow;
        /// <summary>
        /// Writes one row and normally runs the loop body once. A continue happens only on
        /// ResetSave from RowReadyToSave, and it repeats everything from SetRowWillBeSaved with
        /// raiseReadyEvent off. That skips the first ready-event check but not the one in the
        /// offline branch. A true result from SetRowWillBeSaved ends the save before any statement
        /// is built.
        /// </summary>
        private void SaveRow(int rowIndex, bool withExtraValues)
        {
            // Reset on every save; it becomes true only through ResetSave while AutoSaveEventID is
            // below 1.
            forceInsertRequested = false;
            // The key on entry is kept so the empty-statement branch can restore it and the
            // no-new-ID check can tell an update from a failed insert.
            string previousKey = Rows[rowIndex].Key;

            CancelSaveCurrentRow = false;

            bool raiseReadyEvent = true;
            while (true)
            {
                if (SetRowWillBeSaved(rowIndex, previousKey)) return;
                if (CancelSaveCurrentRow) return;

                // An empty statement means nothing can be saved, and the else branch near the end
                // handles it.
                string statement = XtrGridTools.SaveGridRowStatement(this, rowIndex, withExtraValues);

                if (statement.Length > 0)
                {
                    int newMaxId = 0;
                    int oldMaxId = 0;
                    // Without stored record IDs, insert success is judged by MAX(ID) before and
                    // after the write. For example, 120 before and 121 after gives the row key
                    // "121".
                    if (!SaveRecordID) oldMaxId = (int)Dalratra.Classes.Functions.GetNumber("SELECT MAX(ID) FROM " + SaveinTable);

                    if (raiseReadyEvent && AfectRowSaveEvent)
                    {

                        Dalratra.Controls.EnterData.CancelRowEventArgs readyArgs = new Dalratra.Controls.EnterData.CancelRowEventArgs(rowIndex,
                          Dalratra.Classes.Functions.CString(Rows[rowIndex].Key));
                        rowReadyToSave(null, readyArgs);

                        if (!Dalratra.Classes.Functions.NoText(readyArgs.CancelMessage))
                        {
                            ShowError(readyArgs.CancelMessage, rowIndex);

                            return;
                        }
                        else if (readyArgs.ResetSave)
                        {
                            raiseReadyEvent = false;
                            forceInsertRequested = XtrGridTools.AutoSaveEventID < 1;
                            continue;
                        }
                    }



                    try
                    {



                        if (rowWillBeInsertedToData != null) rowWillBeInsertedToData(this, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.
                            RowEventArgs(rowIndex, Dalratra.Classes.Functions.CString(Rows[rowIndex].Key)));




                        // With offline saving enabled and ready, the update is recorded offline
                        // and the method returns without running the statement. The only exception
                        // is ResetSave from a subscriber, which loops again.
                        if (Dalratra.Classes.Database.OfflineStaticTools.EnableForSave)
                        {
                            if (Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.OfflineTools.ReadyForWork)
                            {
                                if (Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.OfflineTools.DataRecordSave(this, rowIndex, Dalratra.Classes.Database.OfflineEventType.RecordUpdate, "", true))
                                {
                                    Dalratra.Controls.EnterData.CancelRowEventArgs offlineArgs = new Dalratra.Controls.EnterData.CancelRowEventArgs(rowIndex,
                                          Dalratra.Classes.Functions.CString(Rows[rowIndex].Key));
                                    if (rowReadyToSave != null) rowReadyToSave(null, offlineArgs);

                                    if (!Dalratra.Classes.Functions.NoText(offlineArgs.CancelMessage))
                                    {
                                        ShowError(offlineArgs.CancelMessage, rowIndex);

                                        return;
                                    }
                                    else if (offlineArgs.ResetSave)
                                    {
                                        raiseReadyEvent = false;
                                        forceInsertRequested = XtrGridTools.AutoSaveEventID < 1;
                                        continue;
                                    }

                                    return;
                                }
                                else
                                {
                                    return;
                                }
                            }
                        }



                        // Through the event path, each single quote in the statement is doubled
                        // before it is passed on; the direct path runs it unchanged.
                        if (withEvents) Dalratra.Classes.DatabaseVoids.AddEventToData(Dalratra.Classes.Functions.CString(Rows[rowIndex].Key), statement.Replace("'", "''"),
                            XtrGridTools.AutoSaveEventID, MyTable, GetFormName(),
                                    GetFormName()); else Dalratra.Classes.Functions.ExcuteThis(statement);

                        // A row still without a key takes the key of the highest-ID record. That
                        // key is RecordGuideField when its name is longer than one character, and
                        // ID otherwise.
                        if (Dalratra.Classes.Functions.NoText(Rows[rowIndex].Key))
                            Rows[rowIndex].Key = Dalratra.Classes.Functions.GetString("SELECT TOP 1 " + (RecordGuideField.Length > 1 ? RecordGuideField : "ID") + " FROM " + SaveinTable
                                + " WHERE ID=(SELECT MAX(ID) FROM " + SaveinTable + ")");

                        if (SaveRecordID)
                        {

                            // With SaveRecordID, success means a LogID of 1 or more for the row's
                            // key. Otherwise the key is cleared, an error is shown and no events
                            // are raised.
                            if (Dalratra.Classes.Functions.GetNumber("SELECT LogID FROM " + saveinTable + " WHERE " +
                                RecordGuideField + "='" + Dalratra.Classes.Functions.CString(Rows[rowIndex].Key).Replace("'", "''") + "'") < 1)
                            {
                                Rows[rowIndex].Key = null;
                                ShowError("ناموفق به ذخیره سازی", rowIndex, 0);
                                return;

                            }
                        }
                        else
                        {
                            newMaxId = (int)Dalratra.Classes.Functions.GetNumber("SELECT MAX(ID) FROM " + SaveinTable);

                            // No new ID is what happens when an existing row is updated. A row
                            // that had a key, such as "57" with MAX(ID) staying at 120, goes on to
                            // the events, while a row with no earlier key returns here.
                            if (!(newMaxId > oldMaxId))
                            {
                                if (Dalratra.Classes.Functions.NoText(Rows[rowIndex].Key))
                                {
                                    Rows[rowIndex].Key = null;
                                    ShowError("ناموفق به ذخیره سازی", rowIndex, 0);
                                }
                                if (Dalratra.Classes.Functions.NoText(previousKey)) return;
                            }
                            else Rows[rowIndex].Key = Dalratra.Classes.Functions.CString(newMaxId);
                        }

                        // Runs only after a confirmed write, so the checks above decide whether
                        // XtrGridTools may add or adjust the trailing new row.
                        Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.CheckNewRow(this);
                        if (SaveRecordID) Dalratra.Classes.DatabaseVoids.AddEventToData(Dalratra.Classes.Functions.CString(Rows[rowIndex].Key), XtrGridTools.AutoSaveEventID, MyTable,
                               GetFormName());
                        // The same AutoSaveEventID value that XtrGridTools uses decides whether
                        // subscribers hear insert or update.
                        if (XtrGridTools.AutoSaveEventID < 1)
                        {
                            if (rowInsertedToData != null) rowInsertedToData(this, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.
                                RowEventArgs(rowIndex, Dalratra.Classes.Functions.CString(Rows[rowIndex].Key)));
                        }
                        else
                        {
                            if (rowUpdatedToData != null) rowUpdatedToData(this, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.
                                RowEventArgs(rowIndex, Dalratra.Classes.Functions.CString(Rows[rowIndex].Key)));
                        }

                        ShowError("", rowIndex, 0);
                        // SetRowSaved receives the final key, which is the recovered or new-ID key
                        // for a new row.
                        if (AfectRowSaveEvent) SetRowSaved(rowIndex, Rows[rowIndex].Key);

                        // Copies to the extra locations happen after the main write and events, so
                        // a failure here shows an error while the main record stays saved.
                        if (Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.WithExtraSaving)
                        {
                            foreach (Dalratra.Classes.StringAndObjectCollection location in Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.ExtraSavingLocations)
                            {
                                if (Dalratra.Classes.Database.OfflineStaticTools.OfflineTools.AllowOfflineCommand(this, location))
                                {
                                    if (!Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.OfflineTools.DataRecordSave(this, rowIndex, Dalratra.Classes.Database.OfflineEventType.RecordUpdate, location.GetString("FormName"), false))
                                    {
                                        ShowError("ناموفق به ذخیره سازی", rowIndex, 0);

                                        return;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                        // Any exception from the write steps is shown on the row and not rethrown;
                        // the loop then exits through the break.
                        ShowError(ex.Message, rowIndex);
                    }
                }
                else
                {
                    // A message is shown only when the row's Tag is empty, and the key is put back
                    // to its value from the start of the save.
                    if (Dalratra.Classes.Functions.NoText(Rows[rowIndex].Tag))
                        ShowError(Translator.Term("تکمیل نیست"), rowIndex);
                    Rows[rowIndex].Key = previousKey;
                }
                break;
            }



        }

        /// <summary>
        /// Caches the host form's name after the first lookup, and looks it up again while the
        /// cached name is shorter than 2 characters. It needs the grid to be on a form.
        /// </summary>
        private string GetFormName()
        {
            if ((formName).Length < 2) formName = this.FindForm().Name;
            return formName;
        }
        private string formName;

        /// <summary>
        /// Sets the defaults, with AutoSave and WithEvents on and MinRowsCount at 0, and installs
        /// the error images. Only BeforeNewRow is wired here; every other handler waits for
        /// PrepareMe.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public XtrAutoSaveGrid() : base()
        {


            #region "ارتقاء یافته از فرم قبلی" 

            this.errorImages = new System.Windows.Forms.ImageList();







            this.autoSave = true;

            this.lastSelectedRow = -1;
            ManualSetEvents = false;
            this.isHandlingValueChange = false;
            this.cachedTableNumber = -1;


            CancelSaveCurrentRow = false;

            this.withEvents = true;

            this.formName = "";
            this.MinRowsCount = 0;
            // The order fixes image index 0 and index 1, which ShowRowTip and SaveAll branch on.
            this.errorImages.Images.Add(Dalratra.Classes.ProgramResource.Err2);
            this.errorImages.Images.Add(Dalratra.Classes.ProgramResource.Err1);
            this.ImageList = this.errorImages;

            BeforeNewRow += new System.ComponentModel.CancelEventHandler(HandleBeforeNewRow);

            #endregion





        }

        /// <summary>
        /// Each BeforeNewRow adds the internal handlers to the inserted, updated, deleted and
        /// will-be-inserted delegates again.
        /// </summary>
        private void HandleBeforeNewRow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            rowInsertedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowInsertedToData, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(HandleRowDataChanged));
            rowUpdatedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowUpdatedToData, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(HandleRowDataChanged));
            rowDeletedFromData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowDeletedFromData, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(HandleRowDataChanged));
            rowWillBeInsertedToData = (Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler)System.Delegate.Combine(rowWillBeInsertedToData, new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(HandleRowWillBeInserted));
        }
        private void HandleRowWillBeInserted(XtrEnterDataGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)

        {
        }

        private void HandleRowDataChanged(XtrEnterDataGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
        {
        }
    }

}
