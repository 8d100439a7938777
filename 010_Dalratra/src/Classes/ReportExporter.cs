/*
 * Copies a report grid, made of a header grid, a detail grid and a footer grid, into a new Excel
 * worksheet through Office interop and then shows Excel. ExportToExcel drives the whole export. It
 * gets the exportable detail columns in display order from GetColumns, writes the title and header
 * rows, then writes the detail rows. Meanwhile pendingGroups tracks nested rows so GroupClosedRows
 * can turn them into Excel outline groups. Last, it sizes and formats the columns, writes and
 * merges the column headers, and appends the footer.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using Constants = Microsoft.Office.Interop.Excel.Constants;

namespace Dalratra.Classes
{
	public class ReportExporter
	{
		/// <summary>
		/// Parents still waiting for their group to close: IntKey is the parent's detail-row index,
		/// IntValue is the Excel row where its children start.
		/// </summary>
		private List<IntAndInt> pendingGroups;

		private Dalratra.Controls.ViewData.ObdavoReportGrid reportGrid;

		public string ReportText;

		private Elegant.Ui.ProgressBar progressBar;

		public List<Dalratra.Controls.ViewData.ControlInPrint> Headers;

		public System.Drawing.Font ReportTextFont;

		/// <summary>
		/// Number of column-header rows in the detail grid; it stays 1 until GetColumns reads the
		/// real count, and it decides both the space reserved above the data and which header
		/// layout is written.
		/// </summary>
		private int headerRowCount;

		private string formatText;

		/// <summary>
		/// Static, so one Excel instance is created on the first export and reused by every later
		/// export and every instance; each export adds a new workbook to it.
		/// </summary>
		private static Microsoft.Office.Interop.Excel.Application excelApplication;

		/// <summary>
		/// Closes every pending group whose parent level is at least level by outlining the Excel
		/// rows from its first child row to excelRow - 1. For example, a parent on Excel row 10
		/// with children on rows 11 to 13, followed by a level 0 row on row 14, gets rows 11:13
		/// grouped. The loop runs backwards because entries are removed while iterating.
		/// </summary>
		private void GroupClosedRows(int level, int excelRow, Worksheet sheet)
		{
			for (int i = this.pendingGroups.Count - 1; i > -1; i--)
			{
				if (this.reportGrid.Details.Rows[this.pendingGroups[i].IntKey].Level >= level)
				{
					string firstRow = this.pendingGroups[i].IntValue.ToString();
					string lastRow = (excelRow - 1).ToString();
					sheet.get_Range(firstRow + ":" + firstRow, lastRow + ":" + lastRow).Group(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
					this.pendingGroups.RemoveAt(i);
				}
			}
		}

		public ReportExporter(Dalratra.Controls.ViewData.ObdavoReportGrid ForTv, Elegant.Ui.ProgressBar _pgs, string Txt)
		{
			this.pendingGroups = new List<IntAndInt>();
			this.ReportText = "";
			this.headerRowCount = 1;
			this.formatText = "";
			this.reportGrid = ForTv;
			this.progressBar = _pgs;
			this.ReportText = Txt;
		}

		/// <summary>
		/// Builds one record per exportable detail column: visible, wider than 2 and with a
		/// non-empty key. Total holds the grid column index, Sequence the display order, Quantity
		/// the width and Remarks the number format. Header text goes in CustomerCode for a single
		/// header row, or in LineItems for several.
		/// </summary>
		private List<ReceiptModels.ReceiptRecord> GetColumns(GridReportCurrentGrid c)
		{
			List<ReceiptModels.ReceiptRecord> list = new List<ReceiptModels.ReceiptRecord>();
			// Only the detail grid is handled; any other value returns an empty list.
			if (c != GridReportCurrentGrid.Details)
			{
			}
			else
			{
				this.headerRowCount = this.reportGrid.Details.Header.Rows.Count;
				int lastColIndex = 0;
				TenTec.Windows.iGridLib.iGColHdr headerCell = null;
				for (int i = 0; i < this.reportGrid.Details.Cols.Count; i++)
				{
					if (this.reportGrid.Details.Cols[i].Width > 2 && !Functions.NoText(this.reportGrid.Details.Cols[i].Key) && this.reportGrid.Details.Cols[i].Visible)
					{
						ReceiptModels.ReceiptRecord column = default(ReceiptModels.ReceiptRecord);
						column.Reference = Functions.CString((object)this.reportGrid.Details.Cols[i].Key);
						column.Total = i;
						column.Sequence = this.reportGrid.Details.Cols[i].Order;
						column.Quantity = this.reportGrid.Details.Cols[i].Width;
						if (!Functions.NoText(this.reportGrid.Details.Cols[i].CellStyle.FormatString))
						{
							this.formatText = this.reportGrid.Details.Cols[i].CellStyle.FormatString;
							// The number format is the text after the first colon, cut before the
							// marker text that follows it.
							this.formatText = this.formatText.Substring(this.formatText.IndexOf(":") + 1);
							this.formatText = this.formatText.Substring(0, this.formatText.IndexOf("هERTهY"));
							column.Remarks = this.formatText;
						}
						else
						{
							column.Remarks = "";
						}
						if (this.headerRowCount > 1)
						{
							int headerRow = 0;
							column.LineItems = new List<TowIntAndString>();
							while (headerRow < this.headerRowCount)
							{
								headerCell = this.reportGrid.Details.Header.Cells[headerRow, i];
								// An empty cell is treated as covered by a header spanning from
								// the left. The nearest filled cell in that row is used, but only
								// when it differs from the last one taken, so a spanning header's
								// text is recorded once. The columns after it record blank text,
								// which the merge pass in ExportToExcel later joins.
								if (Functions.NoText(this.reportGrid.Details.Header.Cells[headerRow, i].Value))
								{
									TenTec.Windows.iGridLib.iGColHdr filledCell = this.FindFilledHeaderCell(i, headerRow);
									if (filledCell.ColIndex != lastColIndex)
									{
										lastColIndex = filledCell.ColIndex;
										headerCell = filledCell;
									}
								}
								else if (headerRow > 0)
								{
									lastColIndex = headerCell.ColIndex;
								}
								column.LineItems.Add(new TowIntAndString(headerCell.RowIndex, headerCell.SpanRows, Functions.CString(headerCell.Value)));
								// Steps by the cell's row span, so a header cell covering two rows
								// produces one entry, not two.
								headerRow += this.reportGrid.Details.Header.Cells[headerRow, i].SpanRows;
							}
						}
						else
						{
							column.CustomerCode = Functions.CString(this.reportGrid.Details.Cols[i].Text);
						}
						list.Add(column);
						headerCell = null;
					}
				}
			}
			// Exchange sort by Sequence, so the exported column order follows the grid's display
			// order rather than its column index order.
			for (int j = 0; j < list.Count; j++)
			{
				for (int k = j + 1; k < list.Count; k++)
				{
					if (list[j].Sequence > list[k].Sequence)
					{
						ReceiptModels.ReceiptRecord swap = default(ReceiptModels.ReceiptRecord);
						swap.Reference = list[k].Reference;
						swap.Total = list[k].Total;
						swap.Sequence = list[k].Sequence;
						swap.Quantity = list[k].Quantity;
						swap.CustomerCode = list[k].CustomerCode;
						swap.Remarks = list[k].Remarks;
						swap.LineItems = list[k].LineItems;
						list[k] = list[j];
						list[j] = swap;
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Scans leftward from column c in header row e and returns the first cell with text; if
		/// none is found it returns the cell at column c itself.
		/// </summary>
		private TenTec.Windows.iGridLib.iGColHdr FindFilledHeaderCell(int c, int e)
		{
			for (int index = c; index >= 0; index--)
			{
				if (!Functions.NoText(this.reportGrid.Details.Header.Cells[e, index].Value))
				{
					return this.reportGrid.Details.Header.Cells[e, index];
				}
			}
			return this.reportGrid.Details.Header.Cells[e, c];
		}

		/// <summary>
		/// Records detail row c as an open parent whose children begin on Excel row e.
		/// </summary>
		private void AddPendingGroup(int c, int e)
		{
			this.pendingGroups.Add(new IntAndInt
			{
				IntKey = c,
				IntValue = e
			});
		}

		/// <summary>
		/// Exports the grid. The sheet layout is: title on row 1, then the header-grid rows, then
		/// one blank row, then headerRowCount rows reserved for column headers, then the detail
		/// rows, then the footer after a blank row.
		/// </summary>
		public void ExportToExcel()
		{
			// The thread culture is switched before any values are written, so it applies to how
			// the assigned values are converted.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Resources2.ResourceLookup.GetString2(1092758));
			List<ReceiptModels.ReceiptRecord> list = this.GetColumns(GridReportCurrentGrid.Details);
			int excelRow = 1;
			Functions.SetProgressBarMarQuee(this.progressBar, true);
			Functions.SetPrgbarValue(this.progressBar, 0);
			// The maximum is kept at least 1, so an empty grid still gets a valid bar range.
			Functions.SetPrgbarMaximum(this.progressBar, (this.reportGrid.Details.Rows.Count > 0) ? this.reportGrid.Details.Rows.Count : 1);
			this.pendingGroups.Clear();

			if (excelApplication == null) excelApplication = new Microsoft.Office.Interop.Excel.ApplicationClass();
			Workbook workbook = excelApplication.Workbooks.Add(1);
			Worksheet worksheet = (Worksheet)workbook.Worksheets.get_Item(1);
			worksheet.Cells.VerticalAlignment = Constants.xlCenter;
			if (this.reportGrid.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
			{
				worksheet.DisplayRightToLeft = true;
				worksheet.Cells.ReadingOrder = (int)XlReadingOrder.xlRTL;
				worksheet.Cells.HorizontalAlignment = Constants.xlRight;
			}
			else
			{
				worksheet.DisplayRightToLeft = false;
				worksheet.Cells.ReadingOrder = (int)XlReadingOrder.xlLTR;
				worksheet.Cells.HorizontalAlignment = Constants.xlLeft;
			}
			worksheet.Cells[excelRow, 1] = this.ReportText;
			// The title is merged across as many columns as are exported; the header-grid rows
			// below use the header grid's own column count instead.
			worksheet.get_Range(worksheet.Cells[excelRow, 1], worksheet.Cells[excelRow, list.Count]).Merge(true);
			worksheet.get_Range(worksheet.Cells[excelRow, 1], worksheet.Cells[excelRow, list.Count]).HorizontalAlignment = Constants.xlCenter;
			worksheet.get_Range(worksheet.Cells[excelRow, 1], worksheet.Cells[excelRow, list.Count]).Font.Size = 16;
			excelRow++;
			for (int i = 0; i < this.reportGrid.Header.Rows.Count; i++)
			{
				for (int j = 0; j < this.reportGrid.Header.Cols.Count; j++)
				{
					worksheet.Cells[excelRow, j + 1] = this.reportGrid.Header.Cells[i, j].Value;
					worksheet.get_Range(worksheet.Cells[excelRow, j + 1], worksheet.Cells[excelRow, j + 1]).Font.Size = Functions.IfNullFont(this.reportGrid.Header.Cells[i, j].Font, this.reportGrid.Header.Font).Size;
				}
				excelRow++;
			}
			excelRow++;
			int headerStartRow = excelRow;
			// Skips over the column-header rows here; they are filled in after the data, once
			// column widths and formats are known.
			excelRow += this.headerRowCount;
			Color backColor = Color.Empty;
			for (int k = 0; k < this.reportGrid.Details.Rows.Count; k++)
			{
				if (k > 0)
				{
					// A drop in level means one or more nested blocks just ended, so their groups
					// are closed before this row is written.
					if (this.pendingGroups.Count > 0 && this.reportGrid.Details.Rows[k].Level < this.reportGrid.Details.Rows[k - 1].Level)
					{
						this.GroupClosedRows(this.reportGrid.Details.Rows[k].Level, excelRow, worksheet);
					}
					// A row followed by a deeper row becomes a parent; its children start on the
					// next Excel row.
					if (k < this.reportGrid.Details.Rows.Count - 1 && this.reportGrid.Details.Rows[k + 1].Level > this.reportGrid.Details.Rows[k].Level)
					{
						this.AddPendingGroup(k, excelRow + 1);
					}
				}
				else
				{
					if (k < this.reportGrid.Details.Rows.Count - 1 && this.reportGrid.Details.Rows[k + 1].Level > this.reportGrid.Details.Rows[k].Level)
					{
						this.AddPendingGroup(k, excelRow + 1);
					}
				}
				if (this.reportGrid.Details.Rows[k].Type == TenTec.Windows.iGridLib.iGRowType.Normal)
				{
					int cellIndex = 0;
					while (cellIndex < list.Count)
					{
						// A value Excel refuses to take is skipped, leaving that cell empty, and
						// the row continues.
						try
						{
							worksheet.Cells[excelRow, cellIndex + 1] = this.reportGrid.Details.Cells[k, list[cellIndex].Total].Value;
						}
						catch
						{
						}
						backColor = this.reportGrid.Details.Cells[k, list[cellIndex].Total].BackColor;
						// A cell without its own back color falls back to the row's style color;
						// if both are empty no fill is set.
						if (backColor == Color.Empty)
						{
							if (this.reportGrid.Details.Rows[k].CellStyle != null)
							{
								backColor = this.reportGrid.Details.Rows[k].CellStyle.BackColor;
							}
						}
						if (backColor != Color.Empty)
						{
							worksheet.get_Range(worksheet.Cells[excelRow, cellIndex + 1], worksheet.Cells[excelRow, cellIndex + 1]).Interior.Color = Functions.RGB(backColor.R, backColor.G, backColor.B);
						}
						cellIndex++;
					}
				}
				else
				{
					// Rows that are not normal, such as group rows, write only their row text,
					// merged and centred across the full table width.
					worksheet.Cells[excelRow, 1] = this.reportGrid.Details.Rows[k].RowTextCell.Value;
					worksheet.get_Range(worksheet.Cells[excelRow, 1], worksheet.Cells[excelRow, list.Count]).Merge(true);
					worksheet.get_Range(worksheet.Cells[excelRow, 1], worksheet.Cells[excelRow, list.Count]).HorizontalAlignment = Constants.xlCenter;
					this.SetAllBorders(worksheet.get_Range(worksheet.Cells[excelRow, 1], worksheet.Cells[excelRow, list.Count]));
				}
				excelRow++;
				Functions.SetPrgbarValue(this.progressBar, this.progressBar.Value + 1);
				// Pauses 10 ms per row, so a large grid takes at least rows × 10 ms.
				System.Threading.Thread.Sleep(10);
			}
			if (this.reportGrid.Details.Rows.Count > 0)
			{
				// Every group still open is closed here, ending at the last written detail row.
				if (this.reportGrid.Details.Rows[this.reportGrid.Details.Rows.Count - 1].Level > 0 && this.pendingGroups.Count > 0)
				{
					this.GroupClosedRows(0, excelRow, worksheet);
				}
				this.SetAllBorders(worksheet.get_Range(worksheet.Cells[headerStartRow, 1], worksheet.Cells[headerStartRow, list.Count]));
				worksheet.get_Range(worksheet.Cells[headerStartRow, 1], worksheet.Cells[headerStartRow, list.Count]).HorizontalAlignment = Constants.xlCenter;
			}
			for (int l = 0; l < list.Count; l++)
			{
				string columnName = Functions.ExcelColumnName(l + 1);
				// The grid width is divided by 10 with integer division, so a width of 85 gives a
				// column width of 8.
				worksheet.get_Range(columnName + ":" + columnName, Type.Missing).ColumnWidth = list[l].Quantity / 10;
				worksheet.get_Range(columnName + ":" + columnName, Type.Missing).NumberFormat = list[l].Remarks;
				if (this.headerRowCount > 1 && list[l].LineItems != null)
				{
					int offset = 0;
					// LineItems are written from last to first, so the grid's header rows appear
					// in reverse order from headerStartRow down. Each one is merged vertically
					// over the number of rows held in SecondNumber.
					for (int m = list[l].LineItems.Count - 1; m >= 0; m--)
					{
						TowIntAndString headerText = list[l].LineItems[m];
						worksheet.Cells[headerStartRow + offset, l + 1] = headerText.Text;
						if (headerText.SecondNumber > 1)
						{
							worksheet.get_Range(columnName + (headerStartRow + offset).ToString() + ":" + columnName + (headerStartRow + offset + headerText.SecondNumber - 1).ToString(), Type.Missing).Merge(Type.Missing);
						}
						offset += headerText.SecondNumber;
					}
				}
				else
				{
					worksheet.Cells[headerStartRow, l + 1] = list[l].CustomerCode;
				}
				// Each pass borders from this column's header cell to the table's bottom-right
				// corner, so by the last pass the whole header-and-data block is bordered.
				this.SetAllBorders(worksheet.get_Range(worksheet.Cells[headerStartRow, l + 1], worksheet.Cells[excelRow - 1, list.Count]));
			}
			int mergeStart = -1;
			int headerCol = 0;
			// Merges each filled header cell in the first header row with the empty cells to its
			// right. mergeStart is the 1-based column of the last filled cell. For example, with
			// filled columns 1 and 4, reaching column 4 merges columns 1 to 3.
			for (headerCol = 0; headerCol < list.Count; headerCol++)
			{
				if (!Functions.NoText(((Range)worksheet.Cells[headerStartRow, headerCol + 1]).Text))
				{
					if (mergeStart >= 0 && headerCol > mergeStart)
					{
						worksheet.get_Range(Functions.ExcelColumnName(mergeStart) + headerStartRow.ToString() + ":" + Functions.ExcelColumnName(headerCol) + headerStartRow.ToString(), Type.Missing).Merge(Type.Missing);
					}
					mergeStart = headerCol + 1;
				}
			}
			// Handles a run of empty cells at the right end, which the loop leaves unmerged
			// because no later filled cell triggers it; headerCol now equals the column count.
			if (Functions.NoText(((Range)worksheet.Cells[headerStartRow, headerCol]).Text) && mergeStart >= 0 && headerCol > mergeStart)
			{
				worksheet.get_Range(Functions.ExcelColumnName(mergeStart) + headerStartRow.ToString() + ":" + Functions.ExcelColumnName(headerCol) + headerStartRow.ToString(), Type.Missing).Merge(Type.Missing);
			}
			for (int m = 0; m < this.reportGrid.Footer.Rows.Count; m++)
			{
				// Incremented before writing, so one blank row separates the table from the
				// footer.
				excelRow++;
				for (int j = 0; j < this.reportGrid.Footer.Cols.Count; j++)
				{
					worksheet.Cells[excelRow, j + 1] = this.reportGrid.Footer.Cells[m, j].Value;
					worksheet.get_Range(worksheet.Cells[excelRow, j + 1], worksheet.Cells[excelRow, j + 1]).Font.Size = Functions.IfNullFont(this.reportGrid.Footer.Cells[m, j].Font, this.reportGrid.Footer.Font).Size;
				}
			}
			// Excel is only shown at the end; the workbook is left open and unsaved for the user.
			excelApplication.Visible = true;
			Functions.SetProgressBarMarQuee(this.progressBar, false);
		}

		/// <summary>
		/// Gives every outer edge and inner line of the range a thin, continuous, black border.
		/// </summary>
		private void SetAllBorders(Range c)
		{
			c.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
			c.Borders[XlBordersIndex.xlEdgeTop].Color = 0;
			c.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
			c.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
			c.Borders[XlBordersIndex.xlEdgeBottom].Color = 0;
			c.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
			c.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
			c.Borders[XlBordersIndex.xlEdgeLeft].Color = 0;
			c.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;
			c.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
			c.Borders[XlBordersIndex.xlEdgeRight].Color = 0;
			c.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThin;
			c.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = XlLineStyle.xlContinuous;
			c.Borders[XlBordersIndex.xlInsideHorizontal].Color = 0;
			c.Borders[XlBordersIndex.xlInsideHorizontal].Weight = XlBorderWeight.xlThin;
			c.Borders[XlBordersIndex.xlInsideVertical].LineStyle = XlLineStyle.xlContinuous;
			c.Borders[XlBordersIndex.xlInsideVertical].Color = 0;
			c.Borders[XlBordersIndex.xlInsideVertical].Weight = XlBorderWeight.xlThin;
		}
	}
}
