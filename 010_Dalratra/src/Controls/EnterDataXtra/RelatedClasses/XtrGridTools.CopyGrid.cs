/*
 * Turns grid contents into tab-separated text and hands it to StoreTransferValue. With two or more
 * rows selected, it writes each non-empty selected row across the columns from SelectionCols, then
 * appends any selected cells grouped by row. With nothing selected, it writes every non-empty row
 * the same way. Check cells holding a value are written as one of two translated terms.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using FastReport;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        public static void CopyGrid(xGrid Tv)
        {
            // A non-null check cell becomes prevCell when its value converts to true and
            // FormulaText when it converts to false.
            string prevCell = Translator.Term("#PREV!");
            string FormulaText = Translator.Term("(Formula: @ ) #PREV!");
            string Exc = "";
            int Row = 0;
            // SelectionCols receives 1 instead of 0 while the grid is in editable mode.
            if (Tv.EditableMode)
                Row = 1;

            List<IntAndInt> ColList = SelectionCols(Tv, Row);
            List<iGCell> CellList = GetSelectedCells(Tv);


            if (Tv.SelectedRows.Count > 0 || Tv.SelectedCells.Count > 0)
            {
                iGSelectedRowsCollection gsr = Tv.SelectedRows;
                // This block runs only for two or more selected rows. Every value gets a trailing
                // tab and every row a newline.
                if (Tv.SelectedRows.Count > 1)
                {
                    for (int i = 0; i < gsr.Count; i++)
                    {

                        if (IsNotEmptyRow(gsr[i].Index, Tv))
                        {

                            for (int j = 0; j < ColList.Count; j++)
                            {
                                if (Tv.Cells[gsr[i].Index, ColList[j].IntKey].Type == iGCellType.Check && Tv.Cells[gsr[i].Index, ColList[j].IntKey].Value != null)
                                    Exc = Exc + (Convert.ToBoolean(Tv.Cells[gsr[i].Index, ColList[j].IntKey].Value) ? prevCell : FormulaText) + "\t";
                                else
                                    Exc = Exc + Functions.CString(Tv.Cells[gsr[i].Index, ColList[j].IntKey].Value) + "\t";

                            }
                            Exc = Exc + "\n";
                        }
                    }
                }

                if (CellList.Count > 0)
                {
                    // l holds the current output line's row index (-1 before any cell), and m
                    // marks whether that line has a value yet, so tabs go only between values. For
                    // example, cells at rows 2, 2, 5 with values a, b, c give "a\tb\nc".
                    int l = -1;
                    bool m = false;
                    for (int i = 0; i < CellList.Count; i++)
                    {
                        // A cell whose row index is not greater than l joins the current line.
                        if (l < CellList[i].RowIndex)
                        {
                            if (l > -1)
                                Exc = Exc + "\n";
                            l = CellList[i].RowIndex;
                            m = false;
                        }
                        if (m)
                            Exc = Exc + "\t";
                        else
                            m = true;

                        Exc = Exc + Functions.CString(CellList[i].Value);

                    }

                }

            }
            else
            {
                for (int i = 0; i < Tv.Rows.Count; i++)
                {
                    if (IsNotEmptyRow(i, Tv))
                    {

                        for (int j = 0; j < ColList.Count; j++)
                        {
                            if (Tv.Cells[i, ColList[j].IntKey].Type == iGCellType.Check && Tv.Cells[i, ColList[j].IntKey].Value != null)
                                Exc = Exc + (Convert.ToBoolean(Tv.Cells[i, ColList[j].IntKey].Value) ? prevCell : FormulaText) + "\t";
                            else
                                Exc = Exc + Functions.CString(Tv.Cells[i, ColList[j].IntKey].Value) + "\t";

                        }
                        Exc = Exc + "\n";
                    }
                }


            }

            // If nothing was written, StoreTransferValue is not called.
            if (Exc.Length > 0)
                StoreTransferValue(Exc);
        }


    }
}
