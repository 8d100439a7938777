/*
 * Handles key presses on the data-entry grid. Down moves to the next row. F7 copies the cell
 * above, and F9 fills the cell from the one above with a step up. Insert adds a row, Ctrl+Delete
 * removes one, and Delete clears cells. Each edit follows the same order: write the value, mark
 * the cell as changed, apply its effects with AffectAfterValueChanged, recalculate the row, then
 * call CustomizeRows. Recalculation is done with InRecalcRow turned off and CalcedFields emptied,
 * and the old InRecalcRow value is put back afterwards.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// The sender is cast straight to XtrEnterDataGrid, so this handler may only be attached to
        /// that grid type. Any other sender throws an InvalidCastException.
        /// </summary>
        private static void HandleGridKeyDown(object grid, KeyEventArgs e)
        {
            
            XtrEnterDataGrid XtrGrid = (XtrEnterDataGrid)grid;

            switch (e.KeyCode)
            {
                case Keys.Down:

                    XtrGrid.MoveToNextRow();

                    break;
                // F7 copies the value and the image index of the cell directly above into the
                // current cell. The first row is skipped because it has no row above it.
                case Keys.F7:
                    if (XtrGrid.CurCell != null)
                    {
                        if (XtrGrid.CurCell.RowIndex > 0)
                        {
                            // Copying is refused only for rows whose Tag describes a SearshData
                            // column with CardType VariableUnits. Any other Tag, or no Tag at all,
                            // leaves Right true.
                            bool Right = true;
                            if (XtrGrid.CurCell.Row.Tag is XtrColInformations)
                            {
                                if (((XtrColInformations)(XtrGrid.CurCell.Row.Tag)).ColType == XtrColType.SearshData)
                                {
                                    if (((XtrColInformations)(XtrGrid.CurCell.Row.Tag)).CardType == ICardType.VariableUnits)
                                        Right=false;
                                }
                            }
                            if (!Right) return;
                            // PauseEvents is held only around the two assignments, so the grid's
                            // own change events stay quiet while the value and image are written.
                            // The change handling is then run explicitly in the steps below.
                            XtrGrid.PauseEvents = true;
                            XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex] = XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex - 1];
                            XtrGrid.Cells[XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex].ImageIndex = XtrGrid.Cells[XtrGrid.CurCell.RowIndex - 1, XtrGrid.CurCell.ColIndex].ImageIndex;
                            XtrGrid.PauseEvents = false;
                            if (XtrGrid.CurCell != null)
                            {
                                if (XtrGrid.CurCell.Row.Tag is XtrColInformations)
                                    RecalcRow(XtrGrid.CurCell.RowIndex, (XtrColInformations)XtrGrid.CurCell.Row.Tag, XtrGrid);

                                XtrGrid.SetCellValueChanged(XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex);
                                XtrGrid.AffectAfterValueChanged(XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex);
                                // The row is recalculated a second time after
                                // AffectAfterValueChanged. InRecalcRow is forced off and
                                // CalcedFields is emptied first, so fields that were already
                                // calculated in the first pass are worked out again.
                                bool OldIn = XtrGrid.InRecalcRow;
                                XtrGrid.InRecalcRow = false;
                                XtrGrid.CalcedFields.Clear();
                                if (XtrGrid.CurCell.Row.Tag is XtrColInformations)
                                    RecalcRow(XtrGrid.CurCell.RowIndex, (XtrColInformations)XtrGrid.CurCell.Row.Tag, XtrGrid);

                                // A row counts as a sale unless the grid sits on an FrmBill whose
                                // MySide is zero or above. Any other form is treated as a sale.
                                Boolean isSale = true;
                                if (XtrGrid.MyForm is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
                                {
                                    isSale = ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)XtrGrid.MyForm).MyBillsTools.MySide < 0;
                                }
                                // The purchase-price step needs four things: an InvLookUp column,
                                // a sale, the Show_Price_Buy_Last extra property being true, and
                                // an item in this row's InvLookUp cell.
                                if (XtrGrid.Cols.KeyExists("InvLookUp") && isSale && Functions.CBoolean(XtrGrid.GetExtraProperties("Show_Price_Buy_Last")) && !Functions.NoText(XtrGrid["InvLookUp", XtrGrid.CurCell.RowIndex]))
                                {
                                    double PurchasePrice = Classes.DatabaseValues.GetPatchLastPrice(Functions.CString(XtrGrid["InvLookUp", XtrGrid.CurCell.RowIndex]));
                                    // The looked-up last price only decides whether anything
                                    // happens. If it is zero or less, Real_Cost is left untouched.
                                    // If it is positive, Real_Cost is set from the RowCost extra
                                    // property and recalculated using the Real_Cost column's own
                                    // Tag.
                                    if (PurchasePrice > 0)
                                    {
                                        XtrGrid["Real_Cost", XtrGrid.CurCell.RowIndex] = XtrGrid.GetExtraProperties("RowCost");
                                        RecalcRow(XtrGrid.CurCell.RowIndex, (XtrColInformations)XtrGrid.Cols["Real_Cost"].Tag, XtrGrid);
                                    }
                                }
                            
                                XtrGrid.InRecalcRow = OldIn;
                                CustomizeRows(XtrGrid);
                            }
                        }
                    }

                    break;
                // F9 fills the current cell from the cell above, stepping the value up by type.
                // For example, 41 above gives 42, and a date above gives the next day. Other types
                // pass through Functions.CopyAndNewValue.
                case Keys.F9:
                    if (XtrGrid.CurCell != null)
                    {
                        // Nothing happens in the first row, in a disabled cell, or when the cell
                        // above is empty.
                        if (XtrGrid.CurCell.RowIndex < 1) return;
                        if (XtrGrid.CurCell.Enabled == iGBool.False) return;
                        if (Functions.NoText(XtrGrid.Cells[XtrGrid.CurCell.RowIndex - 1, XtrGrid.CurCell.ColIndex].Value))
                            return;
                        if (XtrGrid.CurCell.Row.Tag is XtrColInformations)
                        {
                            XtrColInformations ColClass = (XtrColInformations)XtrGrid.CurCell.Row.Tag;
                            // Search, check-box and search-number columns return before anything
                            // is written, so no change marking or recalculation runs for them.
                            switch (ColClass.ColType) {
                                case XtrColType.SearshData:
                                case XtrColType.CheckBox:
                                case XtrColType.SearchOnly:
                                case XtrColType.SearchNumber:
                        return;
                                case XtrColType.Date:
                                    XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex] = Functions.CDate(XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex - 1]).AddDays(1);
                                    break;
                                case XtrColType.Number:
                                case XtrColType.NumberView:
                                    XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex] = Functions.CNumber(XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex - 1]) + 1;
                                    break;
                                default:
                                    XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex] = Functions.CopyAndNewValue(Functions.CString(XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex - 1]));
                                    break;
                            }

                            XtrGrid.SetCellValueChanged(XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex);

                        }
                        else if (XtrGrid.CurCell.Row.Tag is PropertiesCollection)
                        {

                            XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex] = Functions.CopyAndNewValue(Functions.CString(XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex - 1]));
                             

                        }
                        // This step runs even when the row Tag matches neither type and nothing
                        // was written.
                        XtrGrid.AffectAfterValueChanged(XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex);
                        bool InReCalced = XtrGrid.InRecalcRow;
                            XtrGrid.InRecalcRow = false;
                            XtrGrid.CalcedFields.Clear();
                            if (XtrGrid.CurCell.Row.Tag is XtrColInformations)
                                RecalcRow(XtrGrid.CurCell.RowIndex, (XtrColInformations)XtrGrid.CurCell.Row.Tag, XtrGrid);
                            XtrGrid.InRecalcRow = InReCalced;
                            CustomizeRows(XtrGrid);
                        
                    }

                    break;
                case Keys.Insert:

                    // With no current cell, the new row goes in at index 0 and the cursor lands in
                    // column 0.
                    int EndRow = 0;
                    int CurrentCol = 0;
                    if (XtrGrid.CurCell != null)
                    {
                        EndRow = XtrGrid.CurCell.RowIndex;
                        CurrentCol = XtrGrid.CurCell.ColIndex;
                    }
                    if (EndRow < XtrGrid.Rows.Count)
                    {
                        // The new row is inserted at the current index, which pushes the current
                        // row down by one. The cursor then stays on the same index, which is now
                        // the new empty row.
                        XtrGrid.Rows.Insert(EndRow);
                        XtrGrid.CurCell = XtrGrid.Cells[EndRow, CurrentCol];
                        XtrGrid.RefreshGrid();
                        while (XtrGrid.SelectedCells.Count > 0) XtrGrid.SelectedCells[0].Selected = false;
                    }
                    break;
                case Keys.Delete:
                    // Ctrl+Delete removes the whole current row, but only if that row is not
                    // disabled.
                    if (e.Control)
                    {
                        EndRow = 0;
                        CurrentCol = 0;
                        if (XtrGrid.CurCell != null)
                        {
                            EndRow = XtrGrid.CurCell.RowIndex;
                            CurrentCol = XtrGrid.CurCell.ColIndex;
                        }
                        if (EndRow < XtrGrid.Rows.Count && XtrGrid.Rows[EndRow].Enabled != iGBool.False)
                        {
                            // DeActiveCurCellEvents is held while the row is removed, so
                            // current-cell events do not fire on a row that is disappearing.
                            XtrGrid.DeActiveCurCellEvents = true;
                            XtrGrid.RemoveRow(EndRow);
                            XtrGrid.DeActiveCurCellEvents = false;
                            // After removal the same index points at the row that followed. If the
                            // removed row was the last one, the index is past the end and the
                            // current cell is left as it is.
                            if (EndRow < XtrGrid.Rows.Count && XtrGrid.Rows.Count > 0)
                                XtrGrid.CurCell = XtrGrid.Cells[EndRow, CurrentCol];
                            
                        }
                    }
                    else
                    {
                        // A plain Delete with a selection clears every selected cell that is
                        // enabled, whose row style and row are enabled, and whose row is visible.
                        if (XtrGrid.SelectedCells.Count > 0)
                        {
                            foreach (iGCell G in XtrGrid.SelectedCells)
                            {
                                if (G.Enabled != iGBool.False && G.Row.CellStyle.Enabled != iGBool.False && XtrGrid.Rows[G.RowIndex].Enabled != iGBool.False && XtrGrid.Rows[G.RowIndex].Visible)
                                {
                                    XtrGrid[G.ColIndex, G.RowIndex] = null;
                                    if (G.Row.Tag is XtrColInformations)
                                    {
                                        // A row is recalculated only when its Tag names
                                        // RecalcCols. CalcedFields is emptied before each such
                                        // recalculation.
                                        XtrGrid.CalcedFields.Clear();
                                        if (!Functions.NoText(((XtrColInformations)G.Row.Tag).RecalcCols))
                                            RecalcRow(G.RowIndex, (XtrColInformations)G.Row.Tag, XtrGrid);
                                    }
                                }
                                // Change marking, AffectAfterValueChanged and the sound run for
                                // every selected cell, including cells that were skipped and not
                                // cleared.
                                XtrGrid.SetCellValueChanged(G.RowIndex, G.ColIndex);
                                XtrGrid.AffectAfterValueChanged(G.RowIndex, G.ColIndex);
                                Voids.PlaySound();
                            }
                        }
                        else
                        {
                            // With no selection, only the current cell is handled, and only if its
                            // row carries a Tag.
                            if (XtrGrid.CurCell != null && XtrGrid.CurCell.Row.Tag != null)
                            {
                                if (XtrGrid.CurCell.Enabled != iGBool.False && XtrGrid.Rows[XtrGrid.CurCell.RowIndex].Enabled != iGBool.False)
                                {
                                    XtrGrid[XtrGrid.CurCell.ColIndex, XtrGrid.CurCell.RowIndex] = null;
                                    XtrColInformations? ColClass = XtrGrid.CurCell.Row.Tag as XtrColInformations?;
                                    if (ColClass != null && !Functions.NoText(ColClass.Value.RecalcCols))
                                    {
                                        // Instead of recalculating, the columns listed in
                                        // RecalcCols are cleared as well. For example,
                                        // "Total,,Tax" clears Total and Tax, and the empty entry
                                        // between the commas is skipped.
                                        string[] Cols = ColClass.Value.RecalcCols.Split(new char[] { ',' });
                                        foreach (string Col in Cols)
                                        {
                                            if (Col.Length > 0) XtrGrid[Col, XtrGrid.CurCell.RowIndex] = null;
                                        }
                                    }
                                }
                                XtrGrid.SetCellValueChanged(XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex);
                                XtrGrid.AffectAfterValueChanged(XtrGrid.CurCell.RowIndex, XtrGrid.CurCell.ColIndex);
                                Voids.PlaySound();
                            }
                        }
                    }
                    break;
                // F8 is caught but does nothing, as does any key not listed here.
                case Keys.F8:
                    break;
            }
            
        }
    }
}
