/*
 * Static helpers for the iGrid-based XtrEditableGrid and xGrid grids. They move the current cell
 * for keyboard entry, rebuild the row count, and add or remove a read-only "Ord." numbering
 * column. They also read and write cell values through a per-grid cell-type table kept in the
 * grid's AllStates property. Every cell-type overload funnels into the six-argument
 * SetCustomCellType. That method and WriteCustomCellValue create a GeneralPropertiesGridTools on
 * AllStates when none is there, while GetCustomCellValue just returns "" in that case. Combo cells
 * go through ReadComboCell and SetComboCellValue, and all other cells use Value and Text.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;
namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        public static void SelectNextCell(XtrEditableGrid Tv)
        {
            // The grid's own CancelNextCell below is a one-shot skip, cleared here so the
            // following call moves normally.
            if (CancelNextCell) return;//When CancelNexCell is true the current cell selection can change but don't select cell by keyboard

            if (Tv.CancelNextCell) { Tv.CancelNextCell = false; }
            else if (Tv.Rows.Count > 0)
            {
                // With no current cell, the walk starts from row 0, column index 1.
                if (Tv.CurCell == null) Tv.CurCell = Tv.Cells[0, 1];
                int iCell;
                if (Tv.CurCell != null)
                {
                    // When a first sort column is named, GetNumberingInfo supplies the target,
                    // with IntKey as a column order and IntValue as a row index, and hidden
                    // columns are skipped by advancing the order.
                    if (Tv.ColumnsSort.Length > 0 && !Functions.NoText(Tv.ColumnsSort[0]))
                    {
                        IntAndInt nextCell = GetNumberingInfo(Tv);
                        while (nextCell.IntKey < Tv.Cols.Count && !Tv.Cols.FromOrder(nextCell.IntKey).Visible) nextCell.IntKey += 1;
                        if (nextCell.IntKey < Tv.Cols.Count && Tv.Cols.FromOrder(nextCell.IntKey).Visible)
                            Tv.CurCell = Tv.Cells[nextCell.IntValue, Tv.Cols.FromOrder(nextCell.IntKey).Index];
                    }
                    else
                    {
                        int lastcol = Tv.CurCell.Col.Order;
                        int rowindex = Tv.CurCell.RowIndex;
                        // Wraps at the last column to the first data column of the next row, and
                        // after the last row back to row 0. For example, with 3 rows and 5
                        // columns, order 4 on row 2 gives row 0, order 1 when numbers are shown.
                        if (lastcol > Tv.Cols.Count - 2)
                        {
                            lastcol = Tv.ShowNumbers ? 1 : 0;
                            if (rowindex > Tv.Rows.Count - 2) rowindex = 0; else rowindex++;
                        }
                        else lastcol += 1;
                        Tv.CurCell = Tv.Cells[rowindex, Tv.Cols.FromOrder(lastcol).Index];
                    }

                }
                else//Select first column
                {
                    // Column 1 is the first data column when the numbering column occupies index
                    // 0.
                    iCell = Tv.ShowNumbers ? 1 : 0;
                    if (Tv.Cols.Count > iCell + 1)
                    {
                        Tv.CurCell = Tv.Cells[0, iCell];
                    }
                }
                while (Tv.SelectedCells.Count > 0) Tv.SelectedCells[0].Selected = false;
                // If the column reached is hidden, the method calls itself to step on to the
                // following cell.
                if (Tv.Cols[Tv.CurCell.ColIndex].Visible) Tv.CurCell.Selected = true;
                else SelectNextCell(Tv);
            }
        }

        public static void SetRowsCount(int Rs, XtrEditableGrid Tv)
        {
            // Rs of zero or less leaves the grid empty after the clear.
            Tv.Rows.Clear();
            if (Rs > 0) Tv.Rows.Count = Rs;
            // The refresh is skipped while ActiveNewRowEvent is on.
            if (!Tv.ActiveNewRowEvent) Tv.RefreshGrid();
        }

        public static void SetNumberCol(XtrEditableGrid Tv)
        {
            if (Tv.ShowNumbers)
            {
                // The column is inserted only when the first column's key is not already "Ord.",
                // so repeated calls add it once.
                if (Tv.Cols.Count == 0 || Functions.CString(Tv.Cols[0].Key) != "Ord.") //Inserts Header
                {
                    iGCol c = Tv.Cols.Insert(0, "Ord.", "", 40);
                    c.CellStyle.BackColor = ProgramProperties.StyleFormColor;
                    c.CellStyle.ReadOnly = iGBool.True;
                    c.SortOrder = iGSortOrder.Ascending;
                    c.CellStyle.Selectable = iGBool.False;
                    c.AllowMoving = false;
                    // Detaching before attaching keeps OnNumberColumnMouseDown from being
                    // registered twice on the same grid.
                    Tv.CellMouseDown -= OnNumberColumnMouseDown;
                    Tv.CellMouseDown += OnNumberColumnMouseDown;
                    // Freezing one column keeps the numbering column in view while scrolling
                    // sideways.
                    Tv.FrozenArea.ColCount = 1;
                }
            }
            else
            {
                // Only a first column keyed "Ord." is removed.
                if (Tv.Cols.Count > 0 && Functions.CString(Tv.Cols[0].Key) == "Ord.")
                    Tv.Cols.RemoveAt(0);
            }
        }

        private static void OnNumberColumnMouseDown(object c, iGCellMouseDownEventArgs e)
        {
            if (e.ColIndex == 0)
            {
                iGrid g = (iGrid)c;
                if (Functions.CString(g.Cols[e.ColIndex].Key) == "Ord.")
                {
                    // Cells in the numbering column are not selectable, so a click there toggles
                    // the whole row's selection instead.
                    g.Rows[e.RowIndex].Selected = !g.Rows[e.RowIndex].Selected;
                }
            }
        }

        internal static void ResetGridState(XtrEditableGrid Tv)
        {
        }

        public static void SetCustomCellType(iGCell IGC, XtrColType Tp)
        {
            SetCustomCellType((xGrid)IGC.Grid, IGC.RowIndex, IGC.ColIndex, Tp, ICardType.None);
        }

        public static void SetCustomCellType(xGrid Tv, int Rw, int Fw, XtrColType Tp)
        {
            SetCustomCellType(Tv, Rw, Fw, Tp, ICardType.None);
        }

        public static void SetCustomCellType(iGCell IGC, XtrColType Tp, ICardType CTp)
        {
            SetCustomCellType((xGrid)IGC.Grid, IGC.RowIndex, IGC.ColIndex, Tp, CTp);
        }

        public static bool CustomRowIsNotEmpty(iGRow IGw)
        {
            // Starts at column 1, leaving out column 0, and returns true at the first cell that is
            // not empty.
            for (int col = 1; col < IGw.Cells.Count; col++)
            {
                if (!CustomCellValueIsEmpty(IGw.Cells[col])) return true;
            }
            return false;
        }

        public static void WriteScriptValue(iGCell IGw, List<TowStringsValue> Prmts)
        {
            WriteScriptValue(IGw, Prmts, "");
        }

        public static void WriteScriptValue(iGCell IGw, List<TowStringsValue> Prmts, string HdrTxt)
        {
            // The editor opens on the cell's current text, with HdrTxt or the "Enter script"
            // fallback passed through ProgramLanguage.Term as both title and prompt.
            StringAndBool RsltVlu
                = new FormScriptEditor(Prmts).ShowMe(ProgramLanguage.Term(Functions.IsEmpty(HdrTxt, "Enter script")), 
                ProgramLanguage.Term(Functions.IsEmpty(HdrTxt, "Enter script")), Functions.CString(IGw.Text), "", "");

            // The cell changes only when the editor reports confirmation in BoolValue, and then
            // Value and Text get the same string.
            if (RsltVlu.BoolValue) IGw.Value = IGw.Text = RsltVlu.StringValue;
        }

        public static bool CustomCellValueIsEmpty(iGCell IGw)
        {
            return Functions.NoText(GetCustomCellValue(IGw));
        }

        public static string GetCustomCellText(iGCell IGw)
        {
            return Functions.CString(GetCustomCellValue(IGw));
        }

        public static object GetCustomCellValue(iGCell IGw)
        {
            // A grid with no cell-type table yields "", which CustomCellValueIsEmpty treats as
            // empty.
            if (!(IGw.Grid.AllStates is GeneralPropertiesGridTools)) return "";
            GeneralPropertiesGridTools lslst = (GeneralPropertiesGridTools)IGw.Grid.AllStates;
            XtrColType Tp =lslst.GetCellType(IGw.RowIndex, IGw.ColIndex);
            switch (Tp)
            {
                case XtrColType.Como:
                    {
                        return ReadComboCell(IGw.Grid, IGw.RowIndex, IGw.ColIndex);
                    }
                // Functions.IsNull chooses between the cell's Value and its Text.
                default: return Functions.IsNull(IGw.Value, IGw.Text);
            }
        }

        public static void WriteCustomCellValue(iGCell IGw, object Vlu)
        {
            if (!(IGw.Grid.AllStates is GeneralPropertiesGridTools))
                IGw.Grid.AllStates = new GeneralPropertiesGridTools((xGrid)IGw.Grid);
            GeneralPropertiesGridTools lslst = (GeneralPropertiesGridTools)IGw.Grid.AllStates;
            XtrColType Tp = lslst.GetCellType(IGw.RowIndex, IGw.ColIndex);
            switch (Tp)
            {
                case XtrColType.Como:
                    {
                        // SetComboCellValue takes the column index before the row index, the
                        // reverse of ReadComboCell.
                        SetComboCellValue((xGrid)IGw.Grid, IGw.ColIndex, IGw.RowIndex, Vlu);
                        return;
                    }
                // Non-combo values are stored as their string form in both Value and Text.
                default: IGw.Value = IGw.Text = System.Convert.ToString(Vlu); return;
            }
        }

        public static void SetCustomCellType(xGrid Tv, int Rw, int Fw, XtrColType Tp, ICardType CTp)
        {
            SetCustomCellType(Tv, Rw, Fw, Tp, CTp, "");
        }

        public static void SetCustomCellType(xGrid Tv, int Rw, int Fw, XtrColType Tp, ICardType CTp, string TextParam1)
        {
            // The cell-type table is created lazily, on the first call that sets a type.
            if (!(Tv.AllStates is GeneralPropertiesGridTools)) Tv.AllStates = new GeneralPropertiesGridTools(Tv);
            ((GeneralPropertiesGridTools)Tv.AllStates).SetCellType(Rw, Fw, Tp, CTp, TextParam1);
        }
    }
}
