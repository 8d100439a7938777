/*
 * Handles keyboard editing in a data-entry grid and moves the current cell after each entry.
 * HandleGridKeyDown deletes rows, copies from the row above, clears cells with their dependent
 * fields, or advances on Return. Advancing follows the entersColumns order when set, otherwise the
 * next visible column. A committed edit runs RecalcAll under the shared isRecalculating flag, then
 * advances.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Data.SqlClient;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : EGridAutoNumber
    {
        /// <summary>
        /// Reads and writes SourceName directly, so both always hold the same value.
        /// </summary>
        public string CurrentID
        {
            get { return SourceName; }
            set { SourceName = value; }
        }
        private void HandleGridKeyDown(object c, KeyEventArgs e)
        {
            // Only the first selected row is deleted. With numbering off, Ctrl+Delete falls
            // through to the plain Delete branch and clears the current cell instead.
            if (e.KeyCode == Keys.Delete && SelectedRows.Count > 0 && e.Control && numberingEnabled)
            {
                DeleteRow(SelectedRows[0].Index);
                RecalcCompleted.Invoke(c, e);
            }
            else if (e.KeyCode == Keys.F7)
            {
                if (CurCell != null)
                {
                    if (CurCell.RowIndex > 0)
                    {
                        // Copies the value from the row directly above, so F7 does nothing on the
                        // first row. cellCopied then gets the target row and column as if an edit
                        // had been committed.
                        this[CurCell.ColIndex, CurCell.RowIndex] = this[CurCell.ColIndex, CurCell.RowIndex - 1];
                        cellCopied.Invoke(null, new iGAfterCommitEditEventArgs(CurCell.RowIndex, CurCell.ColIndex));
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (CurCell != null)
                {
                    ColInfo cl;
                    // Read-only rows are left untouched and raise no recalculation event.
                    if (!(Rows[CurCell.RowIndex].ReadOnly == iGBool.True))
                    {
                        Cells[CurCell.RowIndex, CurCell.ColIndex].Value = null;
                        Cells[CurCell.RowIndex, CurCell.ColIndex].AuxValue = null;
                        if (Cols[CurCell.ColIndex].Tag != null)
                        {
                            cl = (ColInfo)Cols[CurCell.ColIndex].Tag;
                            if (!cl.ReCalcFields.NoText())
                            {
                                string s;
                                // ReCalcFields lists comma-separated column keys cleared along
                                // with this cell; "Sum,,Tax" clears Sum and Tax and skips the
                                // empty entry.
                                string[] flds = cl.ReCalcFields.Split(',');
                                for (int x = 0; x < flds.Length; x++)
                                {
                                    s = flds[x];
                                    if (s.Length > 0)
                                    {
                                        Cells[CurCell.RowIndex, s].Value = null;
                                        Cells[CurCell.RowIndex, s].AuxValue = null;
                                    }
                                }
                            }
                        }
                        RecalcCompleted.Invoke(c, e);
                    }
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                AdvanceEditCell();
            }

        }

        private void AdvanceEditCell()
        {
            // The first call after acceptsInput is false only sets the flag and leaves the cell in
            // place.
            if (!acceptsInput)
            {
                acceptsInput = true;
            }
            else if (entersColumns.Length > 0)
            {
                if (entersColumns[0].Length == 0) SkipToNextEditable();
                else
                {

                    if (CurCell == null) return;

                    // Each entersColumns entry is a group of keys joined by '&'. If the current
                    // key is in a group other than the last, the cell moves to the next group's
                    // first key in the same row. Otherwise it drops one row, unless already on the
                    // last, to column index 1. For {"A&B","C"}, leaving B goes to C, and leaving C
                    // goes to column 1 of the next row.
                    int NextCol = 1, NextRow = CurCell.RowIndex;
                    bool Found = false;
                    for (int i = 0; i < entersColumns.Length; i++)
                    {
                        string[] a = entersColumns[i].Split('&');
                        string s;
                        foreach (string s2 in a)
                        {
                            s = s2;
                            if (s.Length > 0)
                            {
                                if (s == CurCell.ColKey)
                                {
                                    if (i < entersColumns.Length - 1) NextCol = Cols[entersColumns[i + 1].Split('&')[0]].Index;
                                    else
                                    {
                                        if (NextRow < Rows.Count - 1) NextRow++;
                                    }
                                    Found = true;
                                    break;
                                }
                            }
                        }
                        if (Found) break;
                    }
                    if (!Found)
                    {
                        if (NextRow < Rows.Count - 1) NextRow++;
                    }

                    CurCell = Cells[NextRow, NextCol];
                }
            }
            else
            {
                SkipToNextEditable();
            }
        }

        /// <summary>
        /// Searches right for the next visible column. Past the end it wraps to column 0 of the
        /// next row, or stays put on the last row. Column 1 is used instead when column 0's header
        /// is empty or "*", without checking visibility.
        /// </summary>
        private void SkipToNextEditable()
        {
            if (CurCell != null)
            {
                int Rw = CurCell.RowIndex;
                int Cl = CurCell.ColIndex + 1;
                while (Cl < Cols.Count)
                {
                    if (Cols[Cl].Visible) break;
                    Cl++;
                }
                if (Cl >= Cols.Count)
                {
                    Cl = 0;
                    if (Rw < Rows.Count - 1) Rw++;
                    else return;

                    string s = Functions.CString(Cols[Cl].Text);
                    if (s != null)
                    {
                        if (s.Length == 0 || s == "*") Cl++;
                    }
                }

                if (Cl < Cols.Count) CurCell = Cells[Rw, Cl];
            }
        }

        private int CurrentRowIndex
        {
            get
            {
                // Returns -1 without a current cell; otherwise the getter gives its column index
                // and the setter moves within the current row.
                if (CurCell == null) return -1;

                return CurCell.ColIndex;
            }
            set
            {
                if (CurCell == null) return;

                CurCell = Cells[CurCell.RowIndex, value];
            }
        }

        public void EnterDataGrid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // !Если идёт пересчёт колонок, выходим без обработки
            if (isRecalculating) return;
            else isRecalculating = true;

            // The flag is cleared before advancing so the next commit is processed again.
            RecalcAll(e.ColIndex, e.RowIndex, false, false);

            isRecalculating = false;
            AdvanceEditCell();
        }

        public bool AutoRecalc
        {
            get { return autoRecalcEnabled; }
            set { autoRecalcEnabled = value; }
        }


        public void RecalcAll(string Clw, int Rw, bool SearshAll, bool JustIfExist)
        {
            // Resolves the column key to its index and passes the other arguments unchanged.
            RecalcAll(Cols[Clw].Index, Rw, SearshAll, JustIfExist);
        }
    }
}
