/*
 * Static grid helpers that add formatted columns, load query results into a new grid, and build
 * column or cell lists from a grid's layout and selection. LoadTmpGrd resolves a command, copies
 * the source grid's column set through CloneGrid, and then fills each cell according to the
 * XtrColInformations stored in the column's Tag. SelectionCols, SelectionColsForPast and
 * GetSelectedCells return lists sorted by each column's display Order (and by row for cells)
 * rather than by column index. The class also holds static fields; being static, each one has a
 * single copy shared by every grid and caller in the process.
 */
using TALNEVAN.EmployeeController;
namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    using System.Data;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Classes;
    using Dalratra.Controls.XtraControls.XtrGrid;
    using Dalratra.Forms;
    using System;
    using System.Collections.Generic;
    using Dalratra.Forms.DataEntry.Custumize.Tools;
    using XtraControls;

    public static partial class XtrGridTools
    {
        /// <summary>
        /// LastEndPastRow and LastRowIndex start at -1; the other integer fields start at 0 and the
        /// reference fields at null.
        /// </summary>
        private static string PendingText = "";

        public static XtrEnterDataGrid LastActiveGrid = null;

        private static iGSelectedCellsCollection selectedCells;
        public static int LastTopPastRow;
        public static int LastEndPastRow = -1;

        private static XtrEnterDataGrid PrevOperandLocation;

        public static int AutoSaveEventID = 0;
        private static int LastRowIndex = -1;

        public static DataTable CurrentLoadData = null;
        private static int LastEditedRow = 0;
        private static bool CurrentEnd = false;

        /// <summary>
        /// Adds a column to Tv and returns it so the caller can adjust it further. Frmt is wrapped
        /// into a composite format string: "N2" becomes "{0:N2}" and the column is left-aligned in
        /// the middle.
        /// </summary>
        public static iGCol AddColumn(xGrid Tv, string ClKey, string ClTRerm, int Wdth, string Frmt)
        {
            iGCol nc = Tv.Cols.Add(ClKey, ClTRerm, Wdth);
            // An empty format string leaves the column's default cell style untouched.
            if (Frmt.Length > 0)
            {
                nc.CellStyle.FormatString = "{0:" + Frmt + "}";
                nc.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
            }
            return nc;
        }

        /// <summary>
        /// Asks RowIsreadyForSave about each row in turn and returns false at the first row it
        /// accepts. A grid with zero rows, or with no accepted row, counts as empty.
        /// </summary>
        public static bool GridIsEmpty(XtrEnterDataGrid Cr)
        {
            for (int v = 0; v < Cr.Rows.Count; v++)
            {
                if (RowIsreadyForSave(v, Cr)) return false;
            }
            return true;
        }

        /// <summary>
        /// Fills a new grid with the column set of Tv, one row per record read. Values come from
        /// the resolved Src command, converted by column type. Tv's own rows are not filled by this
        /// method.
        /// </summary>
        public static XtrEnterDataGrid LoadTmpGrd(XtrEnterDataGrid Tv, string Src, Control MainCr)
        {
            Src = StatementsTools.GetCommand(Src, MainCr);
            TBReader RD = Functions.GetTBReader(Src, Tv.InDataType);
            XtrEnterDataGrid tmpGrid = CloneGrid(Tv);
            // Rows are allocated up front so that RD.CurrentRowIndex can address a cell in each
            // record's row.
            tmpGrid.Rows.Count = RD.Count;
            while (RD.Read())
            {
                foreach (iGCol xcl in tmpGrid.Cols)
                {
                    // Only columns with a non-blank key and an XtrColInformations Tag are filled.
                    // Any other column stays empty in every row.
                    if (!Functions.NoText(xcl.Key))
                    {
                        if (xcl.Tag is XtrColInformations)
                        {
                            XtrColInformations ColInf = (XtrColInformations)xcl.Tag;
                            if (RD.Columns.IndexOf(xcl.Key) > -1)
                            {
                                // A blank source value leaves the cell empty, whatever the column
                                // type.
                                if (!Functions.NoText(RD[xcl.Key]))
                                {
                                    switch (ColInf.ColType)
                                    {
                                        // Date cells display the date formatted with
                                        // StringParametr1, while AuxValue keeps the raw field
                                        // value.
                                        case XtrColType.Date:
                                            iGCell egCell1 = tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key];
                                            DateTime vAL = RD.GetDate(xcl.Key);
                                            egCell1.Value = vAL.ToString(ColInf.StringParametr1);
                                            tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].AuxValue = RD[xcl.Key];
                                            break;
                                        case XtrColType.ItemUnit:
                                            iGCell egCell2 = tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key];
                                            // This lookup reads the record's "Unit" and "Item"
                                            // fields rather than the field named by the column
                                            // key. The cell shows the unit name that the query
                                            // returns.
                                            egCell2.Value = Functions.GetString("select (select Nom_Unit from Ait_Itm_Unt where RowInd = " + RD.GetString("Unit") + ") from Ait_Itm where Ind = " + RD.GetString("Item") + "", DataAccessingType.EnterDataGridLoad);
                                            tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].AuxValue = RD[xcl.Key];
                                            break;
                                        case XtrColType.SearshData:
                                            ThreeStringsValues strv = Functions.GetSearchInformation(ColInf.CardType);
                                            // The search description for the card type supplies
                                            // the select list (with " as [Show]," replaced by ",
                                            // "), the source and the key field. The cell shows the
                                            // first returned field and keeps the key as AuxValue.
                                            // If no row comes back, the cell stays empty.
                                            TBReader RD2 = Functions.GetTBReader("select " + strv.Value1.Replace(" as [Show],", ", ") + " from " + strv.Value3 + " where " + strv.Value2 + " = " + RD.GetString(xcl.Key) + "", DataAccessingType.EnterDataGridLoad);
                                            if (RD2.Read())
                                            {
                                                tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].Value = RD2[0];
                                                tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].AuxValue = RD.GetString(xcl.Key);
                                            }
                                            break;
                                        case XtrColType.Text:
                                            tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].Value = RD[xcl.Key];
                                            break;
                                        // Number and NumberView cells show the double formatted
                                        // with StringParametr2 and keep the raw field value in
                                        // AuxValue.
                                        case XtrColType.Number:
                                        case XtrColType.NumberView:
                                            iGCell egCell = tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key];
                                            double VAL = RD.GetDouble(xcl.Key);
                                            egCell.Value = VAL.ToString(ColInf.StringParametr2);
                                            tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].AuxValue = RD[xcl.Key];
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // A NumberView column with no matching source field is computed
                                // per record. StringParametr1 is evaluated over the current row,
                                // the result is shown with StringParametr2, and the double is
                                // stored as AuxValue.
                                switch (ColInf.ColType)
                                {
                                    case XtrColType.NumberView:
                                        {
                                            double dval = Functions.Calculate(RD.CurrentRow, ColInf.StringParametr1);
                                            tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].Value = dval.ToString(ColInf.StringParametr2);
                                            tmpGrid.Cells[RD.CurrentRowIndex, xcl.Key].AuxValue = dval;
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
            return tmpGrid;
        }

        /// <summary>
        /// Builds a new grid with the same Tag and Name and, for each column, the same key, caption
        /// text and Tag. Widths, styles, visibility and rows are not set from the source here.
        /// </summary>
        public static XtrEnterDataGrid CloneGrid(XtrEnterDataGrid STv)
        {
            XtrEnterDataGrid List = new XtrEnterDataGrid();
            List.Tag = STv.Tag;
            List.Name = STv.Name;
            for (int Cmm = 0; Cmm < STv.Cols.Count; Cmm++)
            {
                iGCol Cl = STv.Cols[Cmm];
                iGCol NCl = List.Cols.Add(Cl.Key, (string)Cl.Text);
                NCl.Tag = Cl.Tag;
            }
            return List;
        }

        /// <summary>
        /// Shorthand for SelectionCols starting from column index 0.
        /// </summary>
        public static List<IntAndInt> SelectionCols(xGrid Tv)
        {
            return SelectionCols(Tv, 0);
        }

        /// <summary>
        /// Lists the visible columns from index 1 onward as pairs of column index and display
        /// Order, sorted by Order. Column 0 is never included.
        /// </summary>
        public static List<IntAndInt> SelectionColsForPast(XtrEnterDataGrid Tv)
        {
            List<IntAndInt> Li = new List<IntAndInt>();
            for (int ar = 1; ar < Tv.Cols.Count; ar++)
            {
                if (Tv.Cols[ar].Visible)
                {
                    IntAndInt il = new IntAndInt();
                    il.IntKey = ar;
                    il.IntValue = Tv.Cols[ar].Order;
                    Li.Add(il);
                }
            }
            IntAndInt ml = new IntAndInt();
            // Exchange sort on IntValue: whenever an earlier entry has a larger Order than a later
            // one, the two swap, with ml holding the entry taken out of position p.
            for (int p = 0; p < Li.Count; p++)
            {
                for (int o = p + 1; o < Li.Count; o++)
                {
                    if (Li[p].IntValue > Li[o].IntValue)
                    {
                        ml.IntKey = Li[p].IntKey;
                        ml.IntValue = Li[p].IntValue;
                        Li[p] = Li[o];
                        Li[o] = ml;
                    }
                }
            }
            // Leading columns that are displayed before the current cell's column are dropped.
            // Sorted orders [1,2,3,4] with the current column at order 3 leave [3,4], so the list
            // starts at the current column.
            if ((object)Tv.CurCell != null)
            {
                while (Li.Count > 0 && Li[0].IntValue < Tv.CurCell.Col.Order)
                {
                    Li.RemoveAt(0);
                }
            }
            return Li;
        }

        /// <summary>
        /// Returns column index and display Order pairs sorted by Order. The pairs come either from
        /// the selection or from every visible column from FCol on.
        /// </summary>
        public static List<IntAndInt> SelectionCols(xGrid Tv, int FCol)
        {
            List<IntAndInt> Li = new List<IntAndInt>();
            // Selection columns are used only when more than one cell is selected within fewer
            // than two selected rows. A single selected cell, or a selection of two or more whole
            // rows, falls through to all visible columns. A column is added only when
            // Functions.IndexOf gives a negative result for its index.
            if (Tv.SelectedCells.Count > 1 && Tv.SelectedRows.Count < 2)
            {
                foreach (iGCell sl in Tv.SelectedCells)
                {
                    if (Functions.IndexOf(sl.ColIndex, Li) < 0)
                    {
                        IntAndInt il = new IntAndInt();
                        il.IntKey = sl.ColIndex;
                        il.IntValue = sl.Col.Order;
                        Li.Add(il);
                    }
                }
            }
            else
            {
                for (int ar = FCol; ar < Tv.Cols.Count; ar++)
                {
                    if (Tv.Cols[ar].Visible)
                    {
                        IntAndInt il = new IntAndInt();
                        il.IntKey = ar;
                        il.IntValue = Tv.Cols[ar].Order;
                        Li.Add(il);
                    }
                }
            }
            IntAndInt ml = new IntAndInt();
            for (int p = 0; p < Li.Count; p++)
            {
                for (int o = p + 1; o < Li.Count; o++)
                {
                    if (Li[p].IntValue > Li[o].IntValue)
                    {
                        ml.IntKey = Li[p].IntKey;
                        ml.IntValue = Li[p].IntValue;
                        Li[p] = Li[o];
                        Li[o] = ml;
                    }
                }
            }
            return Li;
        }

        /// <summary>
        /// Collects the selected cells in visible columns and orders them row by row, then by
        /// display Order within a row. For example, cells (row 2, order 1), (row 1, order 3) and
        /// (row 1, order 0) come out as (1,0), (1,3), (2,1).
        /// </summary>
        private static List<iGCell> GetSelectedCells(xGrid c)
        {
            List<iGCell> Li = new List<iGCell>();
            foreach (iGCell sl in c.SelectedCells)
            {
                if (sl.Col.Visible) Li.Add(sl);
            }
            for (int v = 0; v < Li.Count; v++)
            {
                for (int l = v + 1; l < Li.Count; l++)
                {
                    // Swaps when the earlier cell is on a later row, or is on the same row but
                    // displayed further right.
                    if (Li[v].RowIndex > Li[l].RowIndex || Li[v].Col.Order > Li[l].Col.Order && Li[v].RowIndex == Li[l].RowIndex)
                    {
                        iGCell xb = Li[v]; Li[v] = Li[l]; Li[l] = xb;
                    }
                }
            }
            return Li;
        }
    }
}
