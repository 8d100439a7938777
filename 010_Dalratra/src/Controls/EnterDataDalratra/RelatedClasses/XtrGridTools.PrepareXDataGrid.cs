/*
 * Builds the columns of an XtrEnterDataGrid from column descriptors and wires the grid's events
 * and context-menu commands for data-entry mode. PrepareXDataGrid picks a column factory by each
 * descriptor's ColType. PrepareDataMode attaches the static handlers, which share the static
 * LastActiveGrid field. Mouse handlers set LastActiveGrid, and the menu handlers ignore their
 * sender and act on that grid. CurrentCell resolves the active row and column, and the menu
 * handlers scan rightwards from that column for a column whose Tag carries XtrColInformations of
 * the wanted kind.
 */
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;
using Dalratra.Controls.XtraControls.XtrGrid;
namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    using Classes;
    using Controls.EnterData;
    using Controls.SpControls;
    using Controls.DalratraControls.XtrGrid;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;

    public static partial class XtrGridTools
    {
        /// <summary>
        /// Adds the grid columns for the DataCols of the collection and returns what the list
        /// overload returns.
        /// </summary>
        public static object PrepareXDataGrid(XtrEnterDataGrid Cr, SpDetailsColCollection fCols)
        {
            return PrepareXDataGrid(Cr, fCols.DataCols);
        }

        /// <summary>
        /// Adds one grid column per descriptor, in list order. Returns the GridShortcutField built
        /// for the last KeyShortCut column, or null when the list has no such column. An empty list
        /// adds nothing and returns null.
        /// </summary>
        public static object PrepareXDataGrid(XtrEnterDataGrid Tv, List<SpDetailsCol> Cols)
        {
            object obj2 = null;
            object obj3 = null;
            foreach (SpDetailsCol col in Cols)
            {
                iGCol col2;
                switch (col.ColType)
                {
                    case XtrColType.Font:
                        col2 = AddFontCol(Tv, col.Name, col.Text, 100);
                        break;

                    case XtrColType.Color:
                        col2 = AddColorCol(Tv, col.Name, col.Text, 100);
                        break;

                    case XtrColType.Script:
                        // The property value is used only when it is a List<TowStringsValue>. Any
                        // other value, including a missing one, becomes null before it reaches
                        // AddScriptCol.
                        obj3 = col.Properties[StringTable.StringTable.GetString2(936580)];
                        if (!(obj3 is List<TowStringsValue>))
                        {
                            obj3 = null;
                        }
                        col2 = AddScriptCol(Tv, col.Name, col.Text, "", 150, col.IsNeeded, (List<TowStringsValue>) obj3);
                        break;

                    case XtrColType.Date:
                        col2 = Tv.AddDateColumn(col.Name, col.Text, 100, col.IsNeeded, DatabaseProperties.ShortDateFormat);
                        break;

                    case XtrColType.KeyShortCut:
                        // KeyShortCut columns are created like Number columns, and a
                        // GridShortcutField is also attached to the new column.
                        col2 = Tv.AddNumber(col.Name, col.Text, col.IsNeeded, col.CalcStatement, "", col.Properties.GetString(StringTable.StringTable.GetString2(936596)));
                        obj2 = new GridShortcutField(col2, Tv);
                        break;

                    case XtrColType.Number:
                    case XtrColType.NumberView:
                        col2 = Tv.AddNumber(col.Name, col.Text, col.IsNeeded, col.CalcStatement, "", col.Properties.GetString(StringTable.StringTable.GetString2(936596)));
                        break;

                    case XtrColType.SearshData:
                        // The card type is read from the properties as an int and cast to
                        // ICardType.
                        col2 = Tv.AddSearchColumn(col.Name, col.Text, col.IsNeeded, (ICardType) col.Properties.GetInt(StringTable.StringTable.GetString2(14038)), 100, "", null, "", "", col.Properties.GetString(StringTable.StringTable.GetString2(930284)));
                        break;

                    case XtrColType.CheckBox:
                        col2 = Tv.AddBoolean(col.Name, col.Text);
                        break;

                    case XtrColType.Como:
                    {
                        // The item list stays empty unless the property holds a yDataTable and
                        // both column-name properties have text. Each table row then adds one
                        // pair, built from the values in those two named columns.
                        List<TowStringsValue> list = new List<TowStringsValue>();
                        obj3 = col.Properties[StringTable.StringTable.GetString2(936618)];
                        if (obj3 is yDataTable)
                        {
                            string str = col.Properties.GetString(StringTable.StringTable.GetString2(936642));
                            string str2 = col.Properties.GetString(StringTable.StringTable.GetString2(936666));
                            if (!Functions.NoText(str) && !Functions.NoText(str2))
                            {
                                foreach (yDataRow row in ((yDataTable) obj3).Rows)
                                {
                                    list.Add(new TowStringsValue(Functions.CString(row[str]), Functions.CString(row[str2])));
                                }
                            }
                        }
                        col2 = AddComo(Tv, col.Name, col.Text, 0x7d, list, false);
                        break;
                    }
                    default:
                        col2 = Tv.AddTextColumn(col.Name, col.Text, 150, col.IsNeeded);
                        break;
                }
                // A read-only descriptor makes the column's cells unselectable.
                // ToggleCheckBoxOnMouseDown also checks this style, so read-only check columns are
                // not toggled by clicks.
                if (col2 != null)
                {
                    if (col.ReadOnly)
                    {
                        col2.CellStyle.Selectable = iGBool.False;
                    }
                }
            }
            return obj2;
        }

        /// <summary>
        /// Makes row Rw unselectable and paints every cell from column index 1 onward with
        /// SystemColors.Control. Column 0 keeps its colour. OpenCardFromSearchCell does nothing on
        /// a row marked this way.
        /// </summary>
        public static void SetReadOnly(XtrEnterDataGrid Cr, int Rw)
        {
            Cr.Rows[Rw].Selectable = iGBool.False;
            // The enumerator is walked by hand and disposed in finally if it implements
            // IDisposable, which matches what a foreach loop does.
            IEnumerator enumerator = Cr.Rows[Rw].Cells.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    iGCell cell = (iGCell) enumerator.Current;
                    if (cell.ColIndex > 0)
                    {
                        cell.BackColor = SystemColors.Control;
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Switches a grid into data mode. It computes the show statement, subscribes the static
        /// handlers and adds the optional context-menu items. Calling it twice on the same grid
        /// subscribes every handler twice.
        /// </summary>
        public static void PrepareDataMode(XtrEnterDataGrid Cr)
        {
            new GridViewColInformations(Cr);
            Cr.ShowStatement = GetShowStatement(Cr);
            Cr.CurCellChanged += new EventHandler(HandleCurrentCellChanged);
            Cr.PreviewKeyDown += new PreviewKeyDownEventHandler(HandleGridPreviewKeyDown);
            Cr.KeyDown += new KeyEventHandler(HandleGridKeyDown);
            Cr.CellDoubleClick += new iGCellDoubleClickEventHandler(HandleCellDoubleClick);
            Cr.CellMouseDown += new iGCellMouseDownEventHandler(ToggleCheckBoxOnMouseDown);
            Cr.MouseDown += new MouseEventHandler(TrackActiveGridMouse);
            if (Cr.AddShowCardMenu)
            {
                // An empty ShowCardText falls back to the translated default caption.
                Cr.AddMenuItem(StringTable.StringTable.GetString2(700848), ((Cr.ShowCardText.Length > 0) ? Cr.ShowCardText : Translator.Term(StringTable.StringTable.GetString2(145542)))).Click += new EventHandler(OpenCardFromSearchCell);
            }
            if (Cr.AddShowGeneralLedgerMenu)
            {
                Cr.AddMenuItem(StringTable.StringTable.GetString2(343690), Translator.Term(StringTable.StringTable.GetString2(343724))).Click += new EventHandler(OpenGeneralLedgerForCurrentCell);
            }
            // Only grids with BalanceInfo recheck their show statement when a column's visibility
            // changes.
            if (Cr.BalanceInfo.HasValue)
            {
                Cr.ColVisibleChanged += new ColEventHandler(OnColVisibleChanged);
            }
        }

        /// <summary>
        /// Records the grid the user last clicked, so that the menu handlers know which grid to act
        /// on.
        /// </summary>
        private static void TrackActiveGridMouse(object c, MouseEventArgs e)
        {
            LastActiveGrid = (XtrEnterDataGrid) c;
        }

        private static void HandleGridPreviewKeyDown(object c, PreviewKeyDownEventArgs e)
        {
        }

        private static void OnColVisibleChanged(object c, ColEventArgs e)
        {
            CheckShowStatement((XtrEnterDataGrid) c);
        }

        /// <summary>
        /// Returns the active position with IntKey as the column and IntValue as the row. It tries
        /// the current cell first, then the first selected cell, then the first selected row. The
        /// selected-row case leaves the column at 0. With nothing active the result is (0,0).
        /// </summary>
        public static IntAndInt CurrentCell(xGrid Grd)
        {
            IntAndInt num = new IntAndInt {
                IntKey = 0,
                IntValue = 0
            };
            if (Grd.CurCell != null)
            {
                num.IntKey = Grd.CurCell.ColIndex;
                num.IntValue = Grd.CurCell.RowIndex;
                return num;
            }
            if (Grd.SelectedCells.Count > 0)
            {
                num.IntKey = Grd.SelectedCells[0].ColIndex;
                num.IntValue = Grd.SelectedCells[0].RowIndex;
                return num;
            }
            if (Grd.SelectedRows.Count > 0)
            {
                num.IntValue = Grd.SelectedRows[0].Index;
            }
            return num;
        }

        /// <summary>
        /// Finds an account column and opens the general ledger for that column's value in the
        /// current row. The search starts at the current column and moves right. If nothing
        /// matches, it restarts once at column 0 and then gives up. Example: with five columns,
        /// current column 3 and an account column at 1, columns 3 and 4 fail, the search wraps, and
        /// columns 0 and 1 are checked, so column 1 is used.
        /// </summary>
        private static void OpenGeneralLedgerForCurrentCell(object c, EventArgs e)
        {
            if (LastActiveGrid != null)
            {
                if (LastActiveGrid.Rows.Count > 0)
                {
                    IntAndInt num = CurrentCell(LastActiveGrid);
                    bool found = false;
                    bool wrapped = false;
                    while (!found)
                    {
                        for (int intKey = num.IntKey; intKey < LastActiveGrid.Cols.Count; intKey++)
                        {
                            // Columns whose Tag has no text are skipped. Any other Tag is cast to
                            // XtrColInformations.
                            if (!Functions.NoText(LastActiveGrid.Cols[intKey].Tag))
                            {
                                XtrColInformations informations = (XtrColInformations) LastActiveGrid.Cols[intKey].Tag;
                                if ((informations.CardType == ICardType.MainAccounts) || ((informations.CardType == ICardType.NormalAccounts) || (informations.CardType == ICardType.AllAccounts)))
                                {
                                    num.IntKey = intKey;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        if (!found)
                        {
                            // The second failed pass returns without running any command.
                            if (wrapped)
                            {
                                return;
                            }
                            num.IntKey = 0;
                            wrapped = true;
                        }
                    }
                    // An empty cell in the found column opens nothing.
                    if (!Functions.NoText(LastActiveGrid[num.IntKey, num.IntValue]))
                    {
                        DatabaseVoids.RunCommand(ICardType.GeneralLedger, Functions.CString(LastActiveGrid[num.IntKey, num.IntValue]));
                    }
                }
            }
        }

        /// <summary>
        /// Opens the card referenced by the first search-data column at or to the right of the
        /// current position, in the current row. Unlike the general-ledger command, it does not
        /// wrap back to column 0.
        /// </summary>
        private static void OpenCardFromSearchCell(object c, EventArgs e)
        {
            if (LastActiveGrid == null)
            {
                return;
            }
            IntAndInt num = new IntAndInt {
                IntKey = 0,
                IntValue = 0
            };
            if (LastActiveGrid.CurCell != null)
            {
                num.IntKey = LastActiveGrid.CurCell.ColIndex;
                num.IntValue = LastActiveGrid.CurCell.RowIndex;
            }
            else if (LastActiveGrid.SelectedCells.Count > 0)
            {
                num.IntKey = LastActiveGrid.SelectedCells[0].ColIndex;
                num.IntValue = LastActiveGrid.SelectedCells[0].RowIndex;
            }
            else if (LastActiveGrid.SelectedRows.Count > 0)
            {
                num.IntValue = LastActiveGrid.SelectedRows[0].Index;
            }
            else
            {
                // With no current cell, selected cell or selected row there is no row to act on,
                // so the handler returns. CurrentCell would have returned (0,0) in this case.
                return;
            }
            if (LastActiveGrid.Rows[num.IntValue].Selectable == iGBool.False)
            {
                return;
            }
            // The nullable type separates "no search column found" from a found column, because
            // XtrColInformations is a struct.
            XtrColInformations? informations = null;
            for (int intKey = num.IntKey; intKey < LastActiveGrid.Cols.Count; intKey++)
            {
                if (!Functions.NoText(LastActiveGrid.Cols[intKey].Tag))
                {
                    XtrColInformations current = (XtrColInformations) LastActiveGrid.Cols[intKey].Tag;
                    if (current.ColType == XtrColType.SearshData)
                    {
                        informations = current;
                        num.IntKey = intKey;
                        break;
                    }
                }
            }
            if (informations == null)
            {
                return;
            }
            if (!Functions.NoText(LastActiveGrid[num.IntKey, num.IntValue]))
            {
                // CardType2 takes precedence. CardType is used only when CardType2 is
                // ICardType.None.
                ICardType type = informations.Value.CardType2;
                if (type == ICardType.None)
                {
                    type = informations.Value.CardType;
                }
                DatabaseVoids.RunCommand(type, Convert.ToString(LastActiveGrid[num.IntKey, num.IntValue]));
            }
        }

        /// <summary>
        /// Handles a mouse down on a cell. It records the grid and, for selectable check columns,
        /// computes the inverse of the clicked cell's value. Grids that allow cell selection are
        /// skipped entirely.
        /// </summary>
        private static void ToggleCheckBoxOnMouseDown(object c, iGCellMouseDownEventArgs e)
        {
            LastActiveGrid = (XtrEnterDataGrid) c;
            if (LastActiveGrid.AllowUserToSelectCells)
            {
                return;
            }
            if ((LastActiveGrid.Cols[e.ColIndex].CellStyle.Selectable != iGBool.False) && (LastActiveGrid.Cols[e.ColIndex].CellStyle.Type == iGCellType.Check))
            {
                try
                {
                    bool flag = !Functions.CBoolean(LastActiveGrid[e.ColIndex, e.RowIndex]);
                    // When more than one cell is selected, the inverted value is written to every
                    // selectable selected cell in the clicked column. Selected cells in other
                    // columns keep their values.
                    if (LastActiveGrid.SelectedCells.Count > 1)
                    {
                        IEnumerator enumerator = LastActiveGrid.SelectedCells.GetEnumerator();
                        try
                        {
                            while (enumerator.MoveNext())
                            {
                                iGCell cell = (iGCell) enumerator.Current;
                                selectedCells = LastActiveGrid.SelectedCells;
                                if ((cell.Selectable != iGBool.False) && (cell.ColIndex == e.ColIndex))
                                {
                                    LastActiveGrid[e.ColIndex, cell.RowIndex] = flag;
                                }
                            }
                        }
                        finally
                        {
                            IDisposable disposable = enumerator as IDisposable;
                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        private static void HandleCellDoubleClick(object c, iGCellDoubleClickEventArgs e)
        {
        }

        /// <summary>
        /// Moves the current cell one row down in the same column and then plays a sound. On the
        /// last row the cell stays where it is, but the sound still plays. The code assumes that
        /// CurCell is set.
        /// </summary>
        private static void CheckRowsAndPlaySound(XtrEnterDataGrid c)
        {
            if (c.AllowAddRows)
            {
                // Runs before the row-count comparison, so any change CheckNewRow makes to Rows is
                // already counted when deciding whether a next row exists.
                CheckNewRow(c);
            }
            if (c.CurCell.RowIndex < (c.Rows.Count - 1))
            {
                iGCell currentCell = c.Cells[c.CurCell.RowIndex, c.CurCell.ColIndex];
                // The old cell is deselected before CurCell moves, so only the new cell is left
                // selected.
                currentCell.Selected = false;
                c.CurCell = c.Cells[c.CurCell.RowIndex + 1, c.CurCell.ColIndex];
                c.Cells[c.CurCell.RowIndex, c.CurCell.ColIndex].Selected = true;
            }
            Voids.PlaySound();
        }
    }
}
