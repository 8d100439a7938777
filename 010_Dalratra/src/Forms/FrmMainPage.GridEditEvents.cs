/*
 * Handles what happens after edits, keys and ellipsis clicks in the main form's entry grid, and
 * sizes the form to the main window. After a committed edit, the handler first reacts to the
 * edited column (Type reloads row state, Acc fills currency and rate). If the row's "Event" cell
 * Tag holds a BillSelection, it then locks or unlocks the Balance and Department cells and moves
 * the current cell. Finally it marks that selection dirty and saves the row. The state shared by
 * these methods is the BillSelection kept in each row's "Event" cell Tag. F3 and the Event
 * column's ellipsis button both route to RunRowAction, and F5 refills the transaction grid for
 * SelectedDate.
 */
using System;
using System.Windows.Forms;
using Launcher;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

#pragma warning disable 162
namespace Dalratra.Forms
{
    public partial class FrmMainPage : ObdavoRibbonForm
    {
        private void OnGridAfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // A change of Type reloads the row's state before the later steps read or save the
            // row.
            if (EntryGrid.Cols[e.ColIndex].Key == DataHeaders.Type) LoadRowState(EntryGrid.Rows[e.RowIndex]);

            if (EntryGrid.Cols[e.ColIndex].Key == DataHeaders.Acc)
            {
                // An empty account skips the lookups entirely, leaving currency, rate and row
                // details untouched.
                if (!Functions.NoText(EntryGrid[DataHeaders.Acc, e.RowIndex]))
                {
                    // The default currency is read before the check below, so it is still applied
                    // to Curr even when the account cell gets cleared.
                    string CurrencyDef = DatabaseValues.AccountDefaultCurrency(EntryGrid[DataHeaders.Acc, e.RowIndex].ToString());
                    // The entered account is compared with ForeignCurrency. On a match the user is
                    // warned, and both Value and Tag are cleared so no stale account key stays
                    // behind.
                    if (EntryGrid[DataHeaders.Acc, e.RowIndex].ToString() == ForeignCurrency)
                    {
                        string Msg = Translator.Term("Account Currency is different from Default Currency! Account:") + " " + DatabaseValues.AccountName(ForeignCurrency);
                        Functions.MsgBox(Msg);
                        EntryGrid.Cells[e.RowIndex, DataHeaders.Acc].Value = "";
                        EntryGrid.Cells[e.RowIndex, DataHeaders.Acc].Tag = "";
                    }
                    // An empty default currency leaves the existing Curr and Curr_Rate values
                    // unchanged.
                    if (CurrencyDef.Length > 0)
                    {
                        EntryGrid[DataHeaders.Curr, e.RowIndex] = CurrencyDef;
                        EntryGrid[DataHeaders.Curr_Rate, e.RowIndex] = DatabaseValues.CurrencyRate(CurrencyDef);
                    }
                    LoadRowDetails(e.RowIndex);
                }
            }

            // Focus and lock handling only runs for rows whose Event Tag carries a selection. It
            // receives the key of the edited column, not the cell value.
            if (EntryGrid.Cells[e.RowIndex, "Event"].Tag != null)
            {
                ApplyRowEditState(e.RowIndex, EntryGrid.Cols[e.ColIndex].Key);
            }
            // This marks the row's selection dirty before SaveRow runs, so the save sees the
            // updated flag.
            CancelRowEdit(e.RowIndex);
            SaveRow(e.RowIndex);
        }

        /// <summary>
        /// Despite its name, this sets IsDirty to true on the row's BillSelection and writes it
        /// back into the Tag. An empty Tag returns early, and any failure, such as a Tag of another
        /// type, is swallowed.
        /// </summary>
        private void CancelRowEdit(int currentrow)
        {
            try
            {
                if (Functions.NoText(EntryGrid.Cells[currentrow, "Event"].Tag)) return;
                BillSelection x = (BillSelection)EntryGrid.Cells[currentrow, "Event"].Tag;
                x.IsDirty = true;
                EntryGrid.Cells[currentrow, "Event"].Tag = x;
            }
            catch { }
        }

        /// <summary>
        /// Balance and Department start locked and unselectable on every call. Each branch then
        /// unlocks cells and chooses the next CurCell from the bill kind and the edited column.
        /// Exceptions, including a bad cast or an out-of-range row, are swallowed.
        /// </summary>
        private void ApplyRowEditState(int currentrow, string eventvalue)
        {
            try
            {
                BillSelection evt = (BillSelection)EntryGrid.Cells[currentrow, "Event"].Tag;
                EntryGrid.Cells[currentrow, DataHeaders.Balance].ReadOnly = iGBool.True;
                EntryGrid.Cells[currentrow, DataHeaders.Department].ReadOnly = iGBool.True;
                EntryGrid.Cells[currentrow, DataHeaders.Balance].Selectable = iGBool.False;
                EntryGrid.Cells[currentrow, DataHeaders.Department].Selectable = iGBool.False;
                switch (evt.Kind)
                {
                    case BillAction.Account:
                    case BillAction.Department:
                    case BillAction.Receipt:
                        {
                            switch (eventvalue)
                            {
                                case DataHeaders.Type:
                                    if (evt.Kind == BillAction.Account)
                                    {
                                        if (EntryGrid.Cols[DataHeaders.Balance].Visible) EntryGrid.CurCell = EntryGrid.Cells[currentrow, DataHeaders.Balance];
                                        else if (EntryGrid.Cols[DataHeaders.Department].Visible) EntryGrid.CurCell = EntryGrid.Cells[currentrow, DataHeaders.Department];
                                    }
                                    else
                                    {
                                        // Reads a comma-separated system setting keyed by the
                                        // event text. For example, the list "Balance" moves focus
                                        // to Department, leaves Department locked and unlocks
                                        // Balance, because Department and Linked are absent.
                                        string[] elem = Functions.GetString("FnDataheadersEventGrid." + evt.Text + ".", DataAccessingType.SystemSetting).Split(new char[] { ',' });
                                        if (Functions.InRange(DataHeaders.Balance, elem) || Functions.InRange(DataHeaders.Poster, elem)) EntryGrid.CurCell = EntryGrid.Cells[currentrow, DataHeaders.Department];
                                        else
                                        {
                                            EntryGrid.Cells[currentrow, DataHeaders.Department].ReadOnly = iGBool.False;
                                            EntryGrid.Cells[currentrow, DataHeaders.Department].Selectable = iGBool.True;
                                        }
                                        if (Functions.InRange(DataHeaders.Department, elem) || Functions.InRange(DataHeaders.Linked, elem)) EntryGrid.CurCell = EntryGrid.Cells[currentrow, DataHeaders.Balance];
                                        else
                                        {
                                            EntryGrid.Cells[currentrow, DataHeaders.Balance].ReadOnly = iGBool.False;
                                            EntryGrid.Cells[currentrow, DataHeaders.Balance].Selectable = iGBool.True;
                                        }
                                    }
                                    break;
                                case DataHeaders.Balance:
                                case DataHeaders.Department:
                                    // Focus moves back to the account only when that column is
                                    // shown; otherwise the current cell stays where it is.
                                    if (EntryGrid.Cols[DataHeaders.Acc].Visible)
                                    {
                                        EntryGrid.CurCell = EntryGrid.Cells[currentrow, DataHeaders.Acc];
                                    }
                                    break;
                                case DataHeaders.Acc:
                                    // After the account, focus moves to Type on the next row. On
                                    // the last row, the resulting exception ends the method
                                    // quietly through the catch.
                                    EntryGrid.CurCell = EntryGrid.Cells[currentrow + 1, DataHeaders.Type];
                                    break;
                            }
                            break;
                        }
                    // A Balance kind unlocks both cells and sends focus straight to the account
                    // column when it is visible.
                    case BillAction.Balance:
                        {
                            EntryGrid.Cells[currentrow, DataHeaders.Balance].ReadOnly = iGBool.False;
                            EntryGrid.Cells[currentrow, DataHeaders.Balance].Selectable = iGBool.True;
                            EntryGrid.Cells[currentrow, DataHeaders.Department].ReadOnly = iGBool.False;
                            EntryGrid.Cells[currentrow, DataHeaders.Department].Selectable = iGBool.True;
                            if (EntryGrid.Cols[DataHeaders.Acc].Visible)
                            {
                                EntryGrid.CurCell = EntryGrid.Cells[currentrow, DataHeaders.Acc];
                            }
                            break;
                        }
                }
            }
            catch { }
        }

        #region KeyDowns
        private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // F3 needs a current row; F5 reloads the grid for the selected date whether or not a
            // row is selected.
            if (e.KeyCode == Keys.F3 && EntryGrid.CurRow != null) RunRowAction(EntryGrid.CurRow.Index);
            else if (e.KeyCode == Keys.F5) FillTransactionGrid(SelectedDate);
        }

        #endregion

        private void OnEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // Only the Event column's ellipsis button starts the row action; buttons in other
            // columns are ignored.
            if (EntryGrid.Cols[e.ColIndex].Key == "Event") RunRowAction(e.RowIndex);
        }

        #region FormAdjust
        /// <summary>
        /// Pins the form to the main form's top-left corner, 20 pixels narrower than it. The height
        /// is 195 pixels less when the main form is maximized and 192 less otherwise.
        /// </summary>
        private void AdjustLayoutToWindowState()
        {
            if (ProgramEntry.MainForm.WindowState == FormWindowState.Maximized)
            {
                Left = 0;
                Width = ProgramEntry.MainForm.Width - 20;
                Top = 0;
                Height = ProgramEntry.MainForm.Height - 195;
            }
            else
            {
                Left = 0;
                Width = ProgramEntry.MainForm.Width - 20;
                Top = 0;
                Height = ProgramEntry.MainForm.Height - 192;
            }
        }
        #endregion
    }
}
