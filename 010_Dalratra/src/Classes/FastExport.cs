/*
 * Copies the visible columns and every row of an iGrid-based grid into a new Excel workbook
 * through the clipboard, then shows Excel. Columns are reordered by ascending width, and the text
 * is built as tab-separated lines and pasted in batches of 500 rows. Each column is sized from its
 * on-screen width. Columns that are not right-aligned get their dates written as Excel serial
 * numbers and a number format applied. Borders are drawn around the filled block last.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Excel = Microsoft.Office.Interop.Excel;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Classes
{
    public static class FastExport
    {
        /// <summary>
        /// Shared Excel instance, created on first export and reused by later calls; each call adds
        /// a new workbook to it.
        /// </summary>
        public static Excel.Application Excl;
        public static void ExportToExcel(Dalratra.Controls.XtraControls.XtrGrid.xGrid Tv)
        {
                List<int> LstColInx = new List<int>();
                List<IntAndInt> LstColIndexWidth = new List<IntAndInt>();
                // Hidden columns are left out entirely; each visible column is recorded as its
                // grid index paired with its pixel width.
                for (int i = 0; i < Tv.Cols.Count; i++)
                {
                    if ((Tv.Cols[i] as TenTec.Windows.iGridLib.iGCol).Visible)
                    {
                        LstColIndexWidth.Add(new IntAndInt(i, (Tv.Cols[i] as TenTec.Windows.iGridLib.iGCol).Width));
                    }
                }

                // After sorting, output order is by width, narrowest first, not by the grid's
                // column order.
                foreach (IntAndInt ii in SortTheList(LstColIndexWidth))
                {
                    LstColInx.Add(ii.IntKey);
                }

                // Cells are separated by "\t" and every row, the header included, ends with
                // "\r\n".
                string strInformation = "";

                #region Open Excel file
                if (Excl == null)
                {
                    Excl = new Excel.Application();
                    Excl.DefaultSaveFormat = XlFileFormat.xlOpenXMLWorkbook;
                }
                Excl.DefaultSaveFormat = XlFileFormat.xlOpenXMLWorkbook;
                // Add(1) creates a workbook, and only its first worksheet is filled.
                Excel.Workbook wb = (Excel.Workbook)Excl.Workbooks.Add(1);                
                Excel.Worksheet sheet = (Excel.Worksheet)wb.Worksheets[1];
                // For right-to-left grids, the sheet direction, reading order and alignment are
                // flipped to match.
                if (Tv.RightToLeft == RightToLeft.Yes)
                {
                    sheet.DisplayRightToLeft = true;
                    sheet.Cells.Select();
                    sheet.Cells.ReadingOrder = (int)XlReadingOrder.xlRTL;
                    sheet.Cells.HorizontalAlignment = XlHAlign.xlHAlignRight;
                }
                sheet.Cells.VerticalAlignment = XlVAlign.xlVAlignCenter;
                
                #endregion  Open Excel file
                List<int> lstIfHideCol = new List<int>();

                #region Write header of columns in first row and calculate width of each column
                for (int j = 0; j < LstColInx.Count; j++)
                {
                    string currentHeader = Functions.ExcelColumnName(j + 1);

                    // Pixel width divided by 8 becomes the Excel column width, capped at 255: 120
                    // px gives 15 and 2400 px gives 300, capped to 255.
                    int width = (Tv.Cols[LstColInx[j]] as TenTec.Windows.iGridLib.iGCol).Width / 8;
                    if (width > 255) width = 255;
                    sheet.Range[currentHeader + "" + ":" + currentHeader, Type.Missing].ColumnWidth = width;
                    // A column whose text alignment is set to anything but "Right" is marked, so
                    // its DateTime cells are exported as serial numbers and the column is later
                    // formatted.
                    if ((Tv.Cols[LstColInx[j]] as TenTec.Windows.iGridLib.iGCol).CellStyle != null && (Tv.Cols[LstColInx[j]] as TenTec.Windows.iGridLib.iGCol).CellStyle.TextAlign != null)
                    {
                        if ((Tv.Cols[LstColInx[j]] as TenTec.Windows.iGridLib.iGCol).CellStyle.TextAlign.ToString() != "Right")
                            lstIfHideCol.Add(j);
                    }
                    strInformation += Functions.CString((Tv.Cols[LstColInx[j]] as TenTec.Windows.iGridLib.iGCol).Text);
                    strInformation += "\t";
                }
                strInformation += "\r\n";

                int ExcelCurrRow = 1;
                int row = 0;
                sheet.Range["A" + ExcelCurrRow, Type.Missing].Select();
                #endregion 
                row = 0;
                #region Write data in each rows

                for (; row < Tv.Rows.Count; row++)
                {
                    // The text is flushed every 500 rows so the clipboard string stays bounded.
                    if (row > 0 && row % 500 == 0)
                    {
                        // Setting the clipboard or pasting can throw. The loop sleeps 10 ms, pumps
                        // Windows messages and retries until both succeed.
                        while (true)
                        {
                            try
                            {
                                Clipboard.SetText(strInformation);
                                sheet.Paste();
                                strInformation = "";
                                // The first batch holds the header plus rows 0–499, which is 501
                                // lines, so the next paste starts at row 502. Later batches hold
                                // exactly 500 rows, so a batch ending at row 1000 moves the start
                                // to 1002.
                                ExcelCurrRow += (row > 700 ? 500 : 501);
                                sheet.Range["A" + ExcelCurrRow, Type.Missing].Select();
                            }
                            catch
                            {
                                System.Threading.Thread.Sleep(10);
                                System.Windows.Forms.Application.DoEvents();
                                continue;
                            }
                            break;
                        }
                    }
                    for (int j = 0; j < LstColInx.Count; j++)
                    {
                        // ToOADate makes the value a number Excel treats as a date, so 2000-01-01
                        // becomes 36526. Other values have tabs and two looked-up substrings
                        // replaced, and are then trimmed, so no value can split into extra cells.
                        if (lstIfHideCol.Contains(j) && Tv.Cells[row, LstColInx[j]].Value is DateTime)
                        {
                            string temp = strInformation;
                            DateTime oldDate = ((DateTime)Tv.Cells[row, LstColInx[j]].Value);
                            double newExcelDate = oldDate.ToOADate();
                            strInformation = temp + newExcelDate;    
                        }
                        else
                            strInformation += Convert.ToString(Tv.Cells[row, LstColInx[j]].Value)
                                .Replace(Resources2.ResourceLookup.GetString2(260584), Resources2.ResourceLookup.GetString2(8186))
                                .Replace(Resources2.ResourceLookup.GetString2(760168), Resources2.ResourceLookup.GetString2(8186))
                                .Replace("\t", Resources2.ResourceLookup.GetString2(8186))
                                .Trim();
                        strInformation += "\t";
                    }
                    strInformation += "\r\n";
                }

                // Pastes whatever remains after the last full batch, or the whole sheet when the
                // grid has fewer than 500 rows.
                Clipboard.SetText(strInformation);
                sheet.Paste();
                sheet.Range[Resources2.ResourceLookup.GetString2(869132), Type.Missing].Select();
                #endregion
                string firstColumnName = "A";
                string endColumnName = Functions.ExcelColumnName(LstColInx.Count);
                // After the loop, row equals the row count, so the range spans the header plus all
                // data rows. With 3 columns and 10 rows it is "A1:C11".
                string fullRang = firstColumnName + 1 + ":" + endColumnName + (row + 1);
                DoExcelCellborder(sheet.get_Range(fullRang, Type.Missing));
                // Applies a looked-up number format to each marked column, so the serial numbers
                // written above display accordingly.
                foreach (int i in lstIfHideCol)
                {
                    sheet.Range[Functions.ExcelColumnName(i + 1) + ":" + Functions.ExcelColumnName(i + 1), Type.Missing].NumberFormat = Resources2.ResourceLookup.GetString2(252870);

                }
                // Excel is made visible only after all content and formatting are in place.
                Excl.Visible = true;
        }

        //Function to sort the list by column width
        private static List<IntAndInt> SortTheList(List<IntAndInt> LstColIndexWidth)
        {
            // Sorts in place by width, ascending, swapping whenever a later entry is narrower.
            // Equal widths may change relative order, and the same list instance is returned.
            for (int i = 0; i < LstColIndexWidth.Count; i++)
            {
                for (int j = i + 1; j < LstColIndexWidth.Count; j++)
                {
                    if (LstColIndexWidth[j].IntValue < LstColIndexWidth[i].IntValue)
                    {
                        IntAndInt temp = new IntAndInt(LstColIndexWidth[i].IntKey, LstColIndexWidth[i].IntValue);
                        LstColIndexWidth[i] = LstColIndexWidth[j];
                        LstColIndexWidth[j] = temp;
                    }
                }
            }
            return LstColIndexWidth;
        }
        //Function to set the default borders
        private static void DoExcelCellborder(Range rng)
        {
            // The outer edges and inside verticals are thin continuous black lines.
            rng.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
            rng.Borders[XlBordersIndex.xlEdgeLeft].Color = 0;
            rng.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;

            rng.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
            rng.Borders[XlBordersIndex.xlEdgeTop].Color = 0;
            rng.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;

            rng.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            rng.Borders[XlBordersIndex.xlEdgeBottom].Color = 0;
            rng.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;

            rng.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
            rng.Borders[XlBordersIndex.xlEdgeRight].Color = 0;
            rng.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThin;

            // Inside horizontal lines are dotted instead, so rows are separated more lightly than
            // columns.
            rng.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = XlLineStyle.xlDot;
            rng.Borders[XlBordersIndex.xlInsideHorizontal].Color = 0;
            rng.Borders[XlBordersIndex.xlInsideHorizontal].Weight = XlBorderWeight.xlThin;

            rng.Borders[XlBordersIndex.xlInsideVertical].LineStyle = XlLineStyle.xlContinuous;
            rng.Borders[XlBordersIndex.xlInsideVertical].Color = 0;
            rng.Borders[XlBordersIndex.xlInsideVertical].Weight = XlBorderWeight.xlThin;
        }
    }
}
