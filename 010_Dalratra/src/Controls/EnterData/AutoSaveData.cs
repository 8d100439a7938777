/*
 * Extends EnterDataGrid so that rows edited, copied or pasted into the grid are checked as soon as
 * they change. With AutoSave on, each valid row is written to the table at once: SaveData raises
 * RowWillBeSave, builds an insert or update statement through GetSaveStatement, runs it and raises
 * RowSaved. With AutoSave off, valid rows are only marked, and keys of deleted rows wait in
 * NonSaveChangeeddData until SaveAllData replays them and saves every valid row. PrepareSelf must
 * run before use, because it connects every handler. The paste range fields carry state from
 * BeforePasteData to DataPasted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData
{
    public partial class AutoSaveData : EnterDataGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool B6198MxPRAO { get; set; }
        public int DefaultRowHeight { get; set; }
        public bool HasChanges { get; set; }
        public bool PermissionStyle { get; set; }
        public bool ReadFromTableOnly { get; set; }
        public bool RowHeaderWidth_Auto { get; set; }
        public bool SearchAsFilter { get; set; }
        public bool ShowRowsInAddingMode { get; set; }

        /// <summary>
        /// Keys of stored rows deleted while AutoSave was off. Duplicates are kept. SaveAllData
        /// empties it only after a run without exceptions, and while it holds anything,
        /// AutoDataChanged reports true.
        /// </summary>
        private List<string> NonSaveChangeeddData = new List<string>();
        /// <summary>
        /// First and last rows touched by a paste. They stay at -1 until the first paste.
        /// </summary>
        int MinRowDataChanged = -1;
        int MaxRowDataChanged = -1;

        /// <summary>
        /// Calls base.Prepare before wiring handlers. RowDeleted and RowWillBeSave are assigned
        /// with = rather than added with +=, so each replaces whatever delegate it held before
        /// instead of adding another.
        /// </summary>
        public void PrepareSelf()
        {
            base.Prepare();
            this.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(AutoSaveData_CellDataChanged);
            this.RowDeleted = new RowEventHandler(RowDeleted_FunctionEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(DataLookupOrCalendar_KeyDown);
            this.Requery += new EventHandler(DataLookupOrCalendar_Requery);
            this.BeforePasteData += new System.ComponentModel.CancelEventHandler(AutoSaveData_BeforePasteData);
            this.DataPasted += new EventHandler(AutoSaveData_DataPasted);
            this.RowWillBeSave = new CancelRowEventHandler(AutoSaveData_RowWillBeSave);
            this.RowWillBeUpdated += new CancelRowEventHandler(AutoSaveData_RowWillBeUpdated);
            this.RowSaved += new RowEventHandler(AutoSaveData_RowSaved);
            this.CellCopied += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(AutoSaveData_CellCopied);

        }

        void AutoSaveData_CellCopied(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            CheckData(e.RowIndex);
        }

        void AutoSaveData_RowSaved(object sender, RowEventArgs e)
        {


        }

        void AutoSaveData_RowWillBeUpdated(object sender, CancelRowEventArgs e)
        {


        }

        void AutoSaveData_RowWillBeSave(object sender, CancelRowEventArgs e)
        {

        }

        /// <summary>
        /// MinRowDataChanged was set in BeforePasteData, and the focused row after the paste marks
        /// the end. Every row in that inclusive range is rechecked. For example, a paste that
        /// starts at row 3 and leaves focus on row 5 checks rows 3, 4 and 5. If focus ends above
        /// the start, no row is checked.
        /// </summary>
        void AutoSaveData_DataPasted(object sender, EventArgs e)
        {
            if (this.FocusedRow != null)
                MaxRowDataChanged = this.FocusedRow.Index;
            else
                MaxRowDataChanged = 0;
            for (int i = MinRowDataChanged; i < MaxRowDataChanged + 1; i++)
            {
                CheckData(i);
            }
        }

        void AutoSaveData_BeforePasteData(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.FocusedRow != null)
                MinRowDataChanged = this.FocusedRow.Index;
            else
                MinRowDataChanged = 0;
        }

        /// <summary>
        /// Selects one of two paths, both in CheckData and in RowDeleted_FunctionEnter: immediate
        /// saving or deletion, or deferred marking and queueing.
        /// </summary>
        private bool _AutoSave = false;
        public bool AutoSave
        {
            get { return _AutoSave; }
            set { _AutoSave = value; }
        }


        void DataLookupOrCalendar_Requery(object sender, EventArgs e)
        {


        }

        public event EventHandler Requery;

        /// <summary>
        /// F5 raises Requery and passes the key event arguments through.
        /// </summary>
        void DataLookupOrCalendar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5)
            {
                Requery(sender, e);
            }
        }

        /// <summary>
        /// Only rows that already have a key, meaning rows loaded from or saved to the table, lead
        /// to any action. With AutoSave, the user is asked to confirm, and a statement built from
        /// SaveInTable, KeyField and the key is run. Any exception becomes a message box. Without
        /// AutoSave, the key is queued for SaveAllData.
        /// </summary>
        void RowDeleted_FunctionEnter(object sender, RowEventArgs e)
        {
            if (!Dalratra.Classes.Functions.NoText(e.Key))
            {
                if (_AutoSave)
                {
                    try
                    {
                        if (Dalratra.Classes.Functions.BooleanMessege(StringTable.StringTable.GetString2(136708)))
                            Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { StringTable.StringTable.GetString2(18768), SaveInTable
                , StringTable.StringTable.GetString2(18716), KeyField, StringTable.StringTable.GetString2(18708), e.Key, StringTable.StringTable.GetString2(1378)}));
                    }
                    catch { Classes.Functions.MsgBox(StringTable.StringTable.GetString2(210860)); }
                }
                else
                {
                    NonSaveChangeeddData.Add(e.Key);
                }
            }
        }

        /// <summary>
        /// A null or empty row key means the row has never been stored, so SaveStatement builds an
        /// insert-style statement using CurrentID. A non-empty key first raises RowWillBeUpdated,
        /// and if a handler cancels, an empty string is returned instead of UpdateStatement.
        /// </summary>
        string GetSaveStatement(int i)
        {
            if (((TenTec.Windows.iGridLib.iGRow)this.Rows[i]).Key == null)
            {
                return SaveStatement(i, this.CurrentID);
            }

            else if (((TenTec.Windows.iGridLib.iGRow)this.Rows[i]).Key.Length > 0)
            {
                CancelRowEventArgs CSEvent = new CancelRowEventArgs(i, Dalratra.Classes.Functions.CString(((TenTec.Windows.iGridLib.iGRow)this.Rows[i]).Key));
                RowWillBeUpdated(this, CSEvent);
                if (CSEvent.Cancel == false) return UpdateStatement(i); else return "";
            }
            else return SaveStatement(i, this.CurrentID);
        }

        /// <summary>
        /// RowWillBeSave is raised with a null sender. If it is cancelled, the row gets the
        /// validation message and nothing runs. For a row without a key, a scalar query built from
        /// KeyField and SaveInTable reads back a key after the statement executes and stores it on
        /// the row, so the row's next save takes the update branch of GetSaveStatement.
        /// </summary>
        void SaveData(int Rw)
        {
            CancelRowEventArgs CSEvent = new CancelRowEventArgs(Rw, Dalratra.Classes.Functions.CString(((TenTec.Windows.iGridLib.iGRow)this.Rows[Rw]).Key));
            RowWillBeSave(null, CSEvent);
            if (CSEvent.Cancel)
            {
                ShowError(StringTable.StringTable.GetString2(937316), Rw);
                return;
            }
            string Statement = GetSaveStatement(Rw);
            Dalratra.Classes.Functions.ExcuteThis(Statement);
            if (Dalratra.Classes.Functions.NoText(((TenTec.Windows.iGridLib.iGRow)this.Rows[Rw]).Key))
                ((TenTec.Windows.iGridLib.iGRow)this.Rows[Rw]).Key = Dalratra.Classes.Functions.GetString(string.Concat(new string[] { StringTable.StringTable.GetString2(6482), KeyField
                , StringTable.StringTable.GetString2(157600), SaveInTable, StringTable.StringTable.GetString2(4388254), SaveInTable, StringTable.StringTable.GetString2(8254)}), DataAccessingType.Scalar);
            RowSaved(this, new RowEventArgs(Rw, Dalratra.Classes.Functions.CString(((TenTec.Windows.iGridLib.iGRow)this.Rows[Rw]).Key)));
        }

        /// <summary>
        /// True while deletes are still queued or any row is listed in ErrorRows.
        /// </summary>
        public bool AutoDataChanged
        {
            get
            {
                if (NonSaveChangeeddData.Count > 0)
                    return true;
                else
                    return ErrorRows.Count > 0;
            }
        }

        /// <summary>
        /// In both modes an invalid row gets the message only if it has no error yet, so an
        /// existing message is kept. With AutoSave, a valid row has its error cleared and is saved,
        /// and RowDataChanged fires with the check result either way. Without AutoSave, a valid row
        /// is marked with a message, red text, the grid's back color and the style color on its
        /// first cell, and RowDataChanged is not raised.
        /// </summary>
        void CheckData(int Index)
        {
            bool rowOK;
            if (_AutoSave)
            {
                rowOK = RowIsOKWithData(Index);
                if (rowOK == false)
                {
                    if (HasErrorOnRow(Index) == false)
                        ShowError(StringTable.StringTable.GetString2(937316), Index);
                }
                else
                {
                    ShowError("", Index);
                    SaveData(Index);
                }
                RowDataChanged(this, new RowDateChangedEventArgs(Index, rowOK));

            }
            else
            {
                rowOK = RowIsOKWithData(Index);
                if (rowOK == false)
                {
                    if (HasErrorOnRow(Index) == false)
                        ShowError(StringTable.StringTable.GetString2(937316), Index);
                }
                else
                {
                    ShowError(StringTable.StringTable.GetString2(1078230), Index);
                    this.Rows[Index].ForeColor = System.Drawing.Color.Red;
                    this.Rows[Index].BackColor = this.BackColor;
                    this.Cells[Index, 0].BackColor = Classes.ProgramProperties.StyleFormColor;
                }
            }


        }

        void AutoSaveData_CellDataChanged(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            CheckData(e.RowIndex);
        }

        /// <summary>
        /// Queued deletes run first, then every row that passes RowIsOKWithData goes through
        /// AutoSaveRow, whether it is new or already stored. On any exception the message is shown
        /// and the method returns before clearing, so the queue and ErrorRows survive. Statements
        /// that ran before the failure are not undone here.
        /// </summary>
        public void SaveAllData()
        {
            try
            {
                foreach (string AData in NonSaveChangeeddData)
                {
                    Dalratra.Classes.Functions.ExcuteThis(string.Concat(new string[] { StringTable.StringTable.GetString2(18768), SaveInTable
                , StringTable.StringTable.GetString2(18716), KeyField, StringTable.StringTable.GetString2(18708), AData, StringTable.StringTable.GetString2(1378)}));
                }
                for (int i = 0; i < this.Rows.Count; i++)
                {
                    if (RowIsOKWithData(i))
                        AutoSaveRow(i);
                }
            }
            catch (Exception ex)
            {
                Classes.Functions.MsgBox(ex.Message);
                return;
            }
            NonSaveChangeeddData.Clear();
            ErrorRows.Clear();
        }

        public event CancelRowEventHandler RowWillBeSave;
        public event CancelRowEventHandler RowWillBeUpdated;

        public event RowEventHandler RowSaved;

        /// <summary>
        /// Resets the row's text color to the grid's own color, which undoes the red marking from
        /// CheckData's deferred branch. This also happens when SaveData was cancelled.
        /// </summary>
        public void AutoSaveRow(int Rw)
        {
            SaveData(Rw);

            ((TenTec.Windows.iGridLib.iGRow)this.Rows[Rw]).ForeColor = this.ForeColor;
        }
    }
}
