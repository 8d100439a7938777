using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    /// <summary>
    /// class for adding extra functionality to TenTec.Windows.iGridLib
    /// </summary>    
    public static partial class XtrGridTools
    {
        /// <summary>
        /// sets text alignment, trim formatting for column
        /// </summary>
        /// <param name="Gw">grid column</param>        
        public static void SetLatinField(iGCol Gw)
        {
            Gw.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            Gw.CellStyle.Trimming = iGStringTrimming.None;
            Gw.CellStyle.FormatFlags = 0;
            Gw.ColHdrStyle.Disposed += IgnoreEvent;
        }
        private static void IgnoreEvent(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// gets a value, indicating whether supplied row is the last, empty row in grid
        /// </summary>
        /// <param name="Tv">grid instance</param>      
        /// <param name="Rw">row index</param>
        public static bool IsNewRow(XtrEditableGrid Tv, int Rw)
        {
            // Only the last row can count as the new row. An empty row anywhere else does not.
            if (Rw == Tv.Rows.Count - 1)
            {
                bool rslt = !IsNotEmptyRow(Rw, Tv);
                return rslt;
            }
            return false;
        }
        /// <summary>
        /// add new row if needed
        /// </summary>
        /// <param name="Tv">grid instance where need to add new row</param>
        public static void CheckNewRow(XtrEditableGrid Tv)
        {
            if (Tv.BreakAddRow) return;
            if (Tv.Rows.Count > 0)
            {
                // The last row is already empty, so no second empty row is added. The marker and
                // the event are applied only if its first cell has no value yet.
                if (IsNewRow(Tv, Tv.Rows.Count - 1))
                {
                    if (Tv.ActiveNewRowEvent && Tv.Cells[Tv.Rows.Count - 1, 0].Value == null)
                    {
                        Tv.Cells[Tv.Rows.Count - 1, 0].Value =
                            GridSteady.Forms.RiddlesDictionaryForm.Empty;
                        Tv.SetNewRowAdded(Tv.Rows.Count - 1, "");
                    }
                    return;
                }
            }
            if (Tv.AllowAddRows)
            {
                if (Tv.Rows.Count == 0)
                {
                    if (Tv.ShowNumbers)
                    {
                        Tv.Rows.Add().Sortable = false;
                        if (Tv.ShowNumbers)
                        {
                            Tv.Cols[0].Cells[Tv.Rows.Count - 1].BackColor =
                                Dalratra.Classes.ProgramProperties.StyleFormColor;
                        }
                        Tv.Cells[Tv.Rows.Count - 1, 0].Value = GridSteady.Forms.RiddlesDictionaryForm.Empty;
                        // The bottom empty row stays unsortable until it is filled.
                        Tv.Rows[Tv.Rows.Count - 1].Sortable = false;
                        // The former marker row is now a filled row. It gets its 1-based number
                        // and becomes sortable again. For example, with 4 rows after the add, the
                        // row at index 2 shows "3".
                        if (Tv.Rows.Count > 1)
                        {
                            iGCell cell = Tv.Cells[Tv.Rows.Count - 2, 0];
                            int rowNumber = Tv.Rows.Count - 1;
                            cell.Value = rowNumber.ToString();
                            Tv.Rows[Tv.Rows.Count - 2].Sortable = true;
                        }
                    }
                }
                else
                {
                    // A MaxRowsCount of zero or less means no cap. At the cap, no row is added and
                    // no new-row event is raised.
                    if (Tv.MaxRowsCount > 0)
                        if (Tv.Rows.Count >= Tv.MaxRowsCount) return;
                    if (!IsNewRow(Tv, Tv.Rows.Count - 1))
                    {
                        Tv.Rows.Add().Sortable = false;
                        if (Tv.ShowNumbers)
                            Tv.Cols[0].Cells[Tv.Rows.Count - 1].BackColor =
                                Dalratra.Classes.ProgramProperties.StyleFormColor;
                    }
                    if (Tv.ShowNumbers)
                    {
                        if (Tv.Rows.Count > 1)
                        {
                            iGCell cell = Tv.Cells[Tv.Rows.Count - 2, 0];
                            int rowNumber = Tv.Rows.Count - 1;
                            cell.Value = rowNumber.ToString();
                            Tv.Rows[Tv.Rows.Count - 2].Sortable = true;
                        }
                        Tv.Cells[Tv.Rows.Count - 1, 0].Value =
                            GridSteady.Forms.RiddlesDictionaryForm.Empty;
                    }
                }
                if (Tv.ActiveNewRowEvent)
                    Tv.SetNewRowAdded(Tv.Rows.Count - 1, "");
            }
        }
        static void CheckRowAfterEdit(XtrEditableGrid grid, int rowIndex)
        {                        
            // Editing the still-empty new row adds nothing. Any other edit may fill the last row,
            // so a fresh empty row is ensured.
            if (!IsNewRow(grid, rowIndex))
            {
                CheckNewRow(grid);                                                                                                            
            }                                            
        }
        /// <summary>
        /// checks grid for new row and select next cell
        /// </summary>
        /// <param name="sender">grid instance</param>
        /// <param name="e">cell event arguments</param>
        public static void CellValueChanged(XtrEditableGrid sender, CellEventArgs e)
        {            
            // The empty row is ensured before the selection moves.
            CheckRowAfterEdit(sender, e.RowIndex);
            SelectNextCell(sender);            
        }        
        private static int FindColumnIndex(XtrEditableGrid grid)
        {
            int position = grid.Cols[grid.CurCell.ColIndex].Position;
            int result = -1;
            string caption = grid.Cols[grid.CurCell.ColIndex].Text;
            for (int i = 0; i < grid.ColumnsSort.Length; i++)
            {
                // Entries that name the current column are skipped, so the search moves past it.
                if (!ContainsToken(grid.ColumnsSort[i], caption))
				{
                    if (grid.ColumnsSort[i].IndexOf('&') > -1)
					{
                        string[] us = grid.ColumnsSort[i].Split('&');
						foreach (string j in us)
						{
							if (grid.Cols.ContainsKey(j) && grid.Cols[j].Visible)
							{
								if (grid.Cols[j].Position > position)
								{
									// Columns are tried in ColumnsSort order, not by position, so
									// the result is the first listed visible column to the right
									// of the current one, not necessarily the nearest.
									result = grid.Cols[j].Index;
									return result;
								}
							}
						}
					}
					else
					{
						if (grid.Cols.ContainsKey(grid.ColumnsSort[i]) && grid.Cols[grid.ColumnsSort[i]].Visible)
						{
                            if (grid.Cols[grid.ColumnsSort[i]].Position > position)
                            {
    							result = grid.Cols[grid.ColumnsSort[i]].Index;
    							break;
                            }
						}
					}
				}
            }
            // Stays -1 when no listed column is visible to the right of the current column.
            return result;
        }
        private static bool ContainsToken(string columns, string key)
        {
            // Both sides are uppercased so case is ignored. The caption is matched as
            // literal text, so a partial match within a token also counts.
            key = key.ToUpper();
            columns = columns.ToUpper();
            string token;
            string[] us = columns.Split('&');
			foreach (string i in us)
			{
                token = i;
                if(System.Text.RegularExpressions.Regex.IsMatch(token, System.Text.RegularExpressions.Regex.Escape(key))) return true;
			}
            return false;
        }
        private static IntAndInt GetNumberingInfo(XtrEditableGrid grid)
        {
            IntAndInt info;
            info = default(IntAndInt);
            info.IntKey = grid.ShowNumbers ? 1 : 0;
            // The wrap happens when no column is found or the found column sits left of the first data position,
            // which is 1 with row numbers and 0 without. For example, with ShowNumbers on and the
            // cursor on row 3 of 5 rows, the result is position 1, row 4. On the last row, the row
            // wraps back to 0.
            int colIndex = FindColumnIndex(grid);
            int position = colIndex < 0 ? -1 : grid.Cols[colIndex].Position;
            if (position < info.IntKey)
            {
                if (grid.CurCell.RowIndex < grid.Rows.Count - 1)
                    info.IntValue = grid.CurCell.RowIndex + 1;
                else
                    info.IntValue = 0;
                position = info.IntKey;
            }
            else
            {
                info.IntValue = grid.CurCell.RowIndex;
            }
            info.IntKey = position;
            return info;
        }
        /// <summary>
        /// reading returns the flag and clears it; assigning any value raises the flag
        /// </summary>
        // Whether the grid has a column with this key (FormBlockRule asks before it reads the column).
        public static bool FieldExistsInGrid(iGColCollection cols, string key) { return cols.KeyExists(key); }
        private static bool cancelNextCell; // its declaration was not in the tree: the flag CancelNextCell keeps
        public static bool CancelNextCell
        {
            get { bool t = cancelNextCell; cancelNextCell = false; return t; }
            set { cancelNextCell = true; }
        }

    }
}
