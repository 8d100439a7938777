/*
 * Extends the grid so that a blank placeholder row marked "*" can sit at the bottom, while the
 * other rows carry their 1-based position in a frozen number column. Committing an edit in the
 * last row appends a new placeholder through AppendNewRow, and deleting or sorting rows renumbers
 * them through RenumberRows. The placeholder is made unsortable so that sorting leaves it at the
 * bottom. LoadThis must run before rows are added, because it creates the number column and
 * subscribes to NewRow, which AppendNewRow and SetRowsCount invoke with no null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.ForProgram
{
    public class EGridAutoNumber : EGrid
    {
        /// <summary>
        /// A value of zero or less means there is no limit. Otherwise AppendNewRow adds nothing
        /// once Rows.Count reaches this value, and the placeholder counts toward it.
        /// </summary>
        public int MaxRowsCount = 0;
        internal bool numberingEnabled = true;
        public bool ShowNumberCol = true;
        public CancelRowEventHandler BeforeDeleteRow;
        public RowEventHandler RowDeleted;
        public List<string> DeletedRows = new List<string>();
        private RowEventHandler NewRow;

        internal bool allowAddRows = true;

        public EGridAutoNumber()
        {
            AfterCommitEdit += new iGAfterCommitEditEventHandler(IG_AfterCommitEdit);
        }

        /// <summary>
        /// AppendNewRow ignores any index before Rows.Count - 1, so only an edit committed in the
        /// last row adds a row.
        /// </summary>
        void IG_AfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            if (allowAddRows) AppendNewRow(e.RowIndex);
        }

        public void LoadThis()
        {
            ReadOnly = false;
            PrepareMe();
            this.DefaultRow.Height = 21;
            if (ShowNumberCol)
            {
                // Other code reads the number column by index 0. Freezing one column keeps it
                // visible while the grid scrolls sideways.
                Cols.Add("97", "", 35);
                this.CurCellChanged += new EventHandler(SkipNumberCol);
                this.AfterContentsSorted += new EventHandler(OnAfterContentsSorted);
                PrepareFCol(Cols["97"], false);
                this.FrozenArea.ColCount = 1;
            }
            // This subscription makes NewRow non-null, so the unguarded Invoke calls work from
            // here on.
            NewRow = (RowEventHandler)Delegate.Combine(NewRow, new RowEventHandler(OnNewRow));
        }

        internal void DeleteRow(int c)
        {
            if (c > -1 && c < Rows.Count && Rows.Count > 0)
            {
                string rowKey = Functions.CString(Rows[c].Key);
                CancelRowEventArgs f = new CancelRowEventArgs(c, rowKey);
                BeforeDeleteRow?.Invoke(this, f);
                // If a BeforeDeleteRow handler sets Cancel, the row and its numbering are left
                // untouched.
                if (f.Cancel == true) return;

                Rows.RemoveAt(c);
                RowEventArgs g = new RowEventArgs(c, rowKey);
                g.RowIndex = c;
                RowDeleted?.Invoke(this, g);
                // Focus moves to column 1 of the row that slid into the deleted row's place. If
                // the last row was removed, focus is not changed.
                if (c < Rows.Count) CurCell = Cells[c, 1];
                RenumberRows();
            }
        }

        void OnNewRow(object c, RowEventArgs e)
        {
        }

        void OnAfterContentsSorted(object c, EventArgs e)
        {
            RenumberRows();
        }

        public void AddRowIfNeeded()
        {
            AppendNewRow(Rows.Count - 1);
        }

        public event RowEventHandler NewRowAdded
        {
            add { NewRow = (RowEventHandler)Delegate.Combine(NewRow, value); }
            remove { NewRow = (RowEventHandler)Delegate.Remove(NewRow, value); }
        }

        private void AppendNewRow(int c)
        {
            // For example, with MaxRowsCount 5 and 5 rows present, no placeholder is added.
            if (MaxRowsCount > 0) if (!(Rows.Count < MaxRowsCount)) return;
            // The code goes on only when c is the last index or lies past it. On an empty grid, c
            // = -1 equals Rows.Count - 1, so a first row is added. With 3 rows and c = 2, the old
            // last row is numbered 3 and the new index 3 row becomes the "*" placeholder.
            if (!(c < Rows.Count - 1))
            {
                Rows.Add();
                if (c > -1)
                {
                    if (ShowNumberCol) Cells[c, 0].Value = (c + 1);
                    Rows[c].Sortable = true;
                }
                try
                {
                    if (Cols.Count > 0)
                    {
                        if (ShowNumberCol) Cells[Rows.Count - 1, 0].Value = "*";
                        Rows[Rows.Count - 1].Sortable = false;
                        if (Rows.Count > 2) Rows[Rows.Count - 2].Sortable = true;
                        NewRow.Invoke(this, new RowEventArgs(Rows.Count - 1, ""));

                    }
                }
                catch (Exception ex)
                {
                    Functions.MsgBox(ex.Message);
                }
            }
        }

        internal void RefreshAndAddRow()
        {
            RenumberRows();
            AppendNewRow(Rows.Count - 1);
        }

        public bool AllowAddRows
        {
            get
            {
                return allowAddRows;
            }
            set
            {
                allowAddRows = value;
                if (allowAddRows)
                {
                    // Setting this to true adds a placeholder only if none is there. Setting it to
                    // false removes a trailing placeholder.
                    if (!IsNewRow(Rows.Count - 1))
                    {
                        AddRowIfNeeded();
                    }
                }
                else
                {
                    if (IsNewRow(Rows.Count - 1))
                    {
                        Rows.RemoveAt(Rows.Count - 1);
                    }
                }
            }
        }

        public bool IsNewRow(int RwIndex)
        {
            if (RwIndex < 0) return false;
            try
            {
                // A row counts as new only if it is the last row and its number cell reads "*".
                // Any exception, such as one from an out-of-range index, gives false.
                return (Cells[RwIndex, 0].Text == "*") && !(RwIndex < Rows.Count - 1);
            }
            catch
            {
                return false;
            }
        }

        private void SkipNumberCol(object c, EventArgs e)
        {
            if (CurCell != null)
            {
                // Focus that lands on the number column moves to column 1 of the same row. Focus
                // on the column keyed "Btn" moves to column 2.
                if (CurCell.ColIndex == 0 && Cols.Count > 1) CurCell = Cells[CurCell.RowIndex, 1];
                else if (CurCell.ColKey == "Btn" && Cols.Count > 1) CurCell = Cells[CurCell.RowIndex, 2];
                Invalidate();
            }
        }

        /// <summary>
        /// The placeholder is skipped so that it keeps its "*" and stays unsortable.
        /// </summary>
        internal void RenumberRows()
        {
            if (!ShowNumberCol) return;
            for (int x = 0; x < Rows.Count; x++)
                if (!IsNewRow(x))
                {
                    iGCell cll = Cells[x, 0];
                    int n = x + 1;
                    cll.Value = n.ToString();
                    Rows[x].Sortable = true;
                }
        }


        /// <summary>
        /// This does nothing until ProgramLoaded is set. With Cnt = 4 and adding allowed, rows 0 to
        /// 3 are numbered 1 to 4 and row 4 becomes the placeholder.
        /// </summary>
        public void SetRowsCount(int Cnt)
        {
            if (ProgramProperties.ProgramLoaded)
            {
                Rows.Count = Cnt;
                RenumberRows();
                if (allowAddRows)
                {
                    Rows.Add().Sortable = false;
                    Cells[Rows.Count - 1, 0].Value = "*";
                    NewRow.Invoke(this, new RowEventArgs(Rows.Count - 1, ""));
                }
            }
        }
    }
}
