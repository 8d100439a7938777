/*
 * Lays out a grid's rows as a table on a printed card page, continuing across pages when the rows
 * do not fit. ContinuePrintGrid is called once per page for a grid: on the first call for a new
 * grid id it loads fonts, colours and layout flags into shared fields. After drawing the header it
 * draws rows from the groupLevel index onward, then column borders. The fields groupLevel,
 * columnCount, recordOffset and pageBreakIndex carry the position from one call to the next. The
 * measuring helpers round each text height to whole lines of the body font and keep the tallest
 * cell as the row height.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
//
using TenTec.Windows.iGridLib;
//
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Classes;
using System.Linq;
using Dalratra.Controls.XtraControls.XtrGrid;
//
namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : PrintDocument
    {
        #region اندازه گيرنده ارتفاع مجالهاي روي كارت بر اساس ارتفاع متن موجود در سلول

        /// <summary>
        /// Returns 0 when the header row cannot be drawn, -1 when a row did not fit and the grid
        /// must continue on the next page, and 1 when every remaining row was drawn.
        /// </summary>
        public int ContinuePrintGrid(int CrID, EGrid Grd, string GridID, Rectangle Rc, PrintPageEventArgs e, DataView Dv, bool ForcePrint)
        {
            // The height is kept before Rc may be enlarged below, because the border offset at the
            // end is worked out from the unenlarged height.
            int rcHeight = Rc.Height;
            int imageHeight = EGridTools.EGridImageHight(Grd, CrID);
            Color color;
            #region First Draw
            // Setup runs only when the grid id changes, so a later page of the same grid keeps
            // groupLevel and the formats it already has.
            if (lastGridId != GridID)
            {
                lastGridId = GridID;
                #region Fonts
                bodyFont = Functions.GetControlFont(CrID);
                headerFont = Functions.GetGridFont(CrID);
                #endregion
                #region Colors
                headerColor = Functions.GetColor(CrID, ResourceLookup.ResourceStrings.GetString2(201896));
                borderColor = Functions.GetColor(CrID, ResourceLookup.ResourceStrings.GetString2(202374));
                color = Functions.GetColor(CrID, "ctl00rec_back_Color");
                // Each brush is replaced only when a colour is stored, so an empty colour leaves
                // the brush from the previous grid in place.
                if (color != Color.Empty) headerBrush = new SolidBrush(color);
                color = Functions.GetColor(CrID, "ctl00grd_back_Color");
                if (color != Color.Empty) textBrush = new SolidBrush(color);
                #endregion
                // When showTotals is true, a row of the previous grid did not fit, and groupLevel
                // is not reset to 0.
                if (!showTotals) groupLevel = 0;
                BuildEGridColumns(CrID, ref CurrentCols, Grd, Rc.Width);
                #region Flame, left To right
                // Printing sets right-to-left text flags, and the column borders further down are
                // then drawn in reverse column order.
                if (isPrinting)
                {
                    textFormat.Alignment = StringAlignment.Near;
                    textFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    centerFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                }
                else
                    textFormat.Alignment = StringAlignment.Near;
                //
                showBorders = Functions.GetBoolean(string.Concat(ResourceLookup.ResourceStrings.GetString2(199696), CrID.ToString(), ResourceLookup.ResourceStrings.GetString2(1008348)), true, (DataAccessingType)4);
                //
                isMultiPage = Functions.GetBoolean(string.Concat(ResourceLookup.ResourceStrings.GetString2(199696), CrID.ToString(), ResourceLookup.ResourceStrings.GetString2(1008422)), true, (DataAccessingType)4);
                //
                centerFormat.Alignment = StringAlignment.Center;
                // This overwrites the Near alignment set just above, so cell text ends up centred
                // in both branches.
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;
                gridPen.DashStyle = DashStyle.Dot;
                //
                #endregion
            }
            #endregion
            #region Header Height
            int MaxIdx = Grd.Cols.Count - 1;
            // With a pending page, the whole grid is measured. If it is taller than the slot, the
            // slot grows to fit and the extra height is added to recordOffset.
            if (hasPendingPage)
            {
                int AutoH = MeasureEGridRowsHeight(Grd, CrID, Rc, e.Graphics, CurrentCols);
                if (AutoH > Rc.Height)
                {
                    recordOffset = AutoH - Rc.Height;
                    Rc.Height = AutoH;
                }
            }
            #endregion
            #region Cells Height
            int n = 1;
            // A failed header draws nothing more and returns 0, leaving groupLevel as it was.
            if (!DrawHeaderRow(CrID, Grd, Rc, e.Graphics))
            {
                return 0;
            }
            else
            {
                int h = 0;
                // groupLevel is the index of the next row to draw, and it persists between pages.
                while (groupLevel < Grd.Rows.Count)
                {
                    // Rows whose cells after the first column are all empty are skipped and take
                    // no height.
                    if (RowHasText(Grd.Rows[groupLevel], MaxIdx))
                    {
                        h = MeasureRowHeight(Grd.Rows[groupLevel], Rc, e.Graphics, CurrentCols, imageHeight);
                        // columnCount is used as the y coordinate of the current row's top edge.
                        if (FitsWithinPage(h, Rc.Top + Rc.Height, Rc.Height) && headerColor != Color.Empty)
                            e.Graphics.FillRectangle(new SolidBrush(headerColor), Rc.Left, columnCount, Rc.Width, h);
                        e.Graphics.DrawLine(gridPen, new Point(Rc.Left, columnCount), new Point(Rc.Left + Rc.Width, columnCount));
                        // The cell area runs from the current y down to the bottom of Rc. A false
                        // result means the row did not fit: showTotals is set, -1 is returned, and
                        // groupLevel stays on this row so the next page starts with it.
                        if (!DrawRowCells(Grd.Rows[groupLevel], new Rectangle(Rc.Left, columnCount, Rc.Width, Rc.Height - (columnCount - Rc.Top)), e.Graphics, imageHeight, ForcePrint))
                        {
                            showTotals = true;
                            n = -1;
                            break;
                        }
                    }
                    groupLevel++;
                }

                // رسم جدول
                int x = Rc.Left, i = 0;

                // Vertical borders run from the table top down to columnCount. While printing, the
                // column widths are summed from the last column to the first.
                if (isPrinting)
                {
                    i = CurrentCols.Count - 1;
                    for (; i > -1; i--)
                    {
                        e.Graphics.DrawLine(borderPen, new Point(x, Rc.Top), new Point(x, columnCount));
                        x = x + CurrentCols[i].ClWidth;
                    }
                }
                else
                {
                    i = 0;
                    for (; i < CurrentCols.Count; i++)
                    {
                        e.Graphics.DrawLine(borderPen, new Point(x, Rc.Top), new Point(x, columnCount));
                        x = x + CurrentCols[i].ClWidth;
                    }
                }
                // The right edge is drawn on its own, at the full slot width, whatever the columns
                // add up to.
                e.Graphics.DrawLine(borderPen, new Point(Rc.Left + Rc.Width, Rc.Top), new Point(Rc.Left + Rc.Width, columnCount));

                e.Graphics.DrawLine(borderPen, new Point(Rc.Left, columnCount), new Point(Rc.Left + Rc.Width, columnCount));
                // After a complete pass, showTotals is cleared so the next grid's setup resets
                // groupLevel to 0.
                if (n > 0)
                    showTotals = false;

                // The first slot top seen is kept as the reference point for the page break.
                if (pageBreakIndex == 0) pageBreakIndex = Rc.Y;

                // Only with borders shown is recordOffset moved by the distance between the drawn
                // table bottom and the expected slot bottom. On later pages that expected bottom
                // is pageBreakIndex plus the original height.
                if (showBorders)
                {
                    if (PagesCount > 1)
                        recordOffset = recordOffset + (columnCount - (pageBreakIndex + rcHeight));
                    else
                        recordOffset = recordOffset + (columnCount - (Rc.Y + Rc.Height + (Rc.Y - pageBreakIndex)));
                }

                return n;
            }
            #endregion
        }

        #endregion

        #region Function

        /// <summary>
        /// A positive row count measures only the rows in selectedIndexes. A zero count measures
        /// every row that has text. A negative count returns just the header height.
        /// </summary>
        private int MeasureRowsHeight(xGrid grid, int crId, Rectangle rect, Graphics graphics, List<eColInfo> cols)
        {
            int height = MeasureHeaderHeight(graphics, cols);
            int lastCol = grid.Cols.Count - 1;
            int imageHeight = EGridTools.EGridImageHight(grid, crId);
            int rowsToPrint = CountRowsToPrint(grid, isLastPage);
            if (rowsToPrint > 0)
            {
                foreach (int item in selectedIndexes)
                {
                    height += MeasureRowHeight(grid.Rows[item], rect, graphics, cols, imageHeight);
                }
            }
            else if (rowsToPrint > -1)
            {
                for (int l = 0; l < grid.Rows.Count; l++)
                {
                    if (RowHasText(grid.Rows[l], lastCol))
                        height += MeasureRowHeight(grid.Rows[l], rect, graphics, cols, imageHeight);
                }
            }
            return height;
        }

        /// <summary>
        /// This is the same as the zero-count path above, but for an EGrid: the header height plus
        /// every row that has text.
        /// </summary>
        private int MeasureEGridRowsHeight(EGrid grid, int crId, Rectangle rect, Graphics graphics, List<eColInfo> cols)
        {
            int height = MeasureHeaderHeight(graphics, cols);
            int l = 0;
            int lastCol = grid.Cols.Count - 1;
            int imageHeight = EGridTools.EGridImageHight(grid, crId);
            while (l < grid.Rows.Count)
            {
                if (RowHasText(grid.Rows[l], lastCol))
                    height += MeasureRowHeight(grid.Rows[l], rect, graphics, cols, imageHeight);
                l++;
            }
            return height;
        }

        /// <summary>
        /// The check starts at column 1, so a value only in column 0 does not count as text.
        /// </summary>
        private bool RowHasText(iGRow row, int lastCol)
        {
            for (int col = 1; col < lastCol + 1; col++)
            {
                if (!Functions.NoText(row.Cells[col].Value))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Text is drawn with headerBrush and the shared textFormat, so the colour and alignment
        /// follow the current grid's setup.
        /// </summary>
        private void DrawCellText(string text, Rectangle rect, Graphics graphics)
        {
            graphics.DrawString(text, bodyFont, headerBrush, rect, textFormat);
        }

        /// <summary>
        /// محاسبه ارتفاع سطر گريد
        /// </summary>
        private int MeasureRowHeight(iGRow row, Rectangle rect, Graphics graphics, List<eColInfo> cols, int imageHeight)
        {
            // j holds the tallest cell found so far, l the current cell's height, and m the
            // remainder against one line of body font.
            int j = 0;
            int l = 0;
            int m = 0;
            const int TEXT_MARGIN = 4;
            string text = null;
            Image image = null;
            foreach (eColInfo col in cols)
            {
                SizeF size;
                if (col.ValueCol)
                {
                    switch (col.ValueType)
                    {
                        case ValueColType.ImageLocation:
                            if (!Functions.NoText(row.Key))
                            {
                                // The image path is the column's FunName, then the row key, then a
                                // fixed suffix. The image is loaded only to check that it exists,
                                // and its height is taken from imageHeight.
                                image = Functions.GetImageFromLocation(string.Concat(col.FunName, Functions.CString(row.Key), ResourceLookup.ResourceStrings.GetString2(804992)));
                                if (image != null)
                                {
                                    l = imageHeight;
                                    // The height is snapped by its remainder: with a 13-pixel
                                    // font, 30 gives m = 4, which is below 6, so l becomes 26.
                                    // This branch has no second truncation.
                                    m = l % bodyFont.Height;
                                    //
                                    if (m < bodyFont.Height / 2)
                                        l = l - m;
                                    else
                                        l = l + m;
                                    if (l > j)
                                        j = l;
                                }
                            }
                            break;
                        case ValueColType.Image:
                            if (!Functions.NoText(row.Cells[col.MainParamtrCol].Text))
                            {
                                // Image cells are counted only when the parameter column has text,
                                // and they use the shared lineHeight field.
                                l = lineHeight;
                                m = l % bodyFont.Height;
                                //
                                if (m < bodyFont.Height / 2)
                                    l = l - m;
                                else
                                    l = l + m;
                                if (l > j)
                                    j = l;
                            }
                            break;
                        case ValueColType.Equation:
                        case ValueColType.EquationByParameter:
                            // Equation columns are measured only on XtrEnterDataGrid rows. On
                            // other grids l keeps its value from the previous column.
                            if (row.Grid is Controls.EnterDataXtra.XtrEnterDataGrid)
                            {
                                size = graphics.MeasureString(GetColumnText(col, row.Index, (Controls.EnterDataXtra.XtrEnterDataGrid)row.Grid), bodyFont, col.ClWidth);
                                l = (int)size.Height;
                                m = l % bodyFont.Height;
                                //
                                if (m < bodyFont.Height / 2)
                                    l = l - m;
                                else
                                    l = l + m;
                                // With a 13-pixel font, 36 gives m = 10, so l becomes 46, and the
                                // truncation then brings it down to 39, which is three lines.
                                l = l - (l % bodyFont.Height);
                            }
                            break;
                    }
                }
                else
                {
                    text = Functions.CString(row.Cells[col.ClKey].Value);
                    // One column key, read from resources, takes its text from GetSerialsText
                    // instead of the cell value.
                    if (col.ClKey == ResourceLookup.ResourceStrings.GetString2(62152))
                        text = GetSerialsText(row);
                    // The text is measured wrapped to the column width, so long text adds lines
                    // instead of widening the column.
                    size = graphics.MeasureString(text, bodyFont, col.ClWidth);
                    l = (int)size.Height;
                    m = l % bodyFont.Height;
                    //
                    if (m < bodyFont.Height / 2)
                        l = l - m;
                    else
                        l = l + m;
                    l = l - (l % bodyFont.Height);
                }
                //
                if (j < l)
                    j = l;
            }
            // A row is never shorter than the grid's image height, and the 4-pixel margin is added
            // after this floor.
            if (imageHeight > j)
                j = imageHeight;
            //
            return j + (TEXT_MARGIN * 1);
        }
        #endregion
    }
}
