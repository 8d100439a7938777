/*
 * Draws one grid onto a print page and lets the drawing continue on later pages. ContinuePrintGrid
 * reads the grid's styles and settings once per grid ID, then draws a header row. It then paints
 * each row that has text until a row no longer fits, and closes with the vertical column borders
 * and the bottom line. The fields groupLevel, columnCount, lastGridId, showTotals and recordOffset
 * keep the position between calls. A later call with the same GridID therefore starts from the
 * stored row index instead of the top.
 */
using System;
using System.Linq;
using System.Text;
using System.Drawing;
using Dalratra.Classes;
using System.Drawing.Printing;
using System.Data;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra;




namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : System.Drawing.Printing.PrintDocument
    {
        /// <summary>
        /// Returns 1 when all remaining rows were drawn, -1 when a row did not fit and the grid
        /// must continue on another page, and 0 when the header row could not be drawn. ForcePrint
        /// fills a row's background even when FitsWithinPage rejects it.
        /// </summary>
        public int ContinuePrintGrid(int CrID, xGrid Grd, string GridID, Rectangle Rc, PrintPageEventArgs e,
                                     DataView Dv, bool ForcePrint)
        {
            // Saves the area height and the starting y position (held in columnCount) so the end
            // of the method can compute offsets or restore the position.
            int SfRc = Rc.Height;
            int SfYPos = columnCount;
            int imgh = EGridTools.EGridImageHight(Grd, CrID);
            // Setup runs only on the first call for a grid. A -1 result leaves lastGridId
            // unchanged, so continuation calls skip setup. A finished grid clears lastGridId, so
            // the next grid is set up again.
            if (lastGridId != GridID)
            {
                selectedIndexes = null;
                lastGridId = GridID;
                bodyFont = Functions.GetControlFont(CrID);
                headerFont = Functions.GetGridFont(CrID);
                headerColor = Functions.GetColor(CrID, "Col1");
                borderColor = Functions.GetColor(CrID, "Col2");
                System.Drawing.Color clrbord = Functions.GetColor(CrID, "CBorder");
                if (clrbord != System.Drawing.Color.Empty)
                    headerBrush = new System.Drawing.SolidBrush(clrbord);
                clrbord = Functions.GetColor(CrID, "CBorder2");
                if (clrbord != System.Drawing.Color.Empty)
                    textBrush = new System.Drawing.SolidBrush(clrbord);
                // When no continuation is pending (showTotals false), row drawing restarts at row
                // 0.
                if (!showTotals) groupLevel = 0;
                BuildGridColumns(CrID, ref CurrentCols, Grd, Rc.Width);
                // When printing, text is laid out right-to-left, which matches the reversed column
                // order used for the vertical borders further down.
                if (isPrinting)
                {
                    textFormat.Alignment = StringAlignment.Near;
                    centerFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    textFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                }
                else
                {
                    textFormat.Alignment = StringAlignment.Near;
                    textFormat.Trimming = StringTrimming.EllipsisWord;
                    centerFormat.Trimming = StringTrimming.EllipsisWord;
                }
                showBorders = Functions.GetBoolean(
                    string.Concat(DocRepFactory.DocRepFields, CrID.ToString(), DocRepFactory.CanMove), true, DataAccessingType.Object);
                isMultiPage = Functions.GetBoolean(
                        string.Concat(DocRepFactory.DocRepFields, CrID.ToString(), DocRepFactory.ChangeLoc), true, DataAccessingType.Object);

                lineHeight = (int)Dalratra.Classes.EnCoding.Val(Functions.GetString(
                            string.Concat(DocRepFactory.DocRepFields, CrID.ToString(), DocRepFactory.StartImag + "2"), DataAccessingType.String));
                showGrid = Functions.GetBoolean(
                       string.Concat(DocRepFactory.DocRepFields, CrID.ToString(), DocRepFactory.StartImag + "1"), true, DataAccessingType.Object);
                // In both branches the configured line height replaces the image height measured
                // above, so rows are measured with lineHeight.
                imgh = lineHeight;

                // These assignments override the alignment set a few lines above, so text ends up
                // centred both horizontally and vertically.
                centerFormat.Alignment = StringAlignment.Center;
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                borderPen = new Pen(new System.Drawing.SolidBrush(
                            Functions.GetColor(CrID, "Border1")));
                gridPen = new Pen(new System.Drawing.SolidBrush(
                            Functions.GetColor(CrID, "Border1")));

                gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

                isExporting = false;

                string s = Functions.GetString(
                      string.Concat(DocRepFactory.DocRepFields, CrID.ToString(), DocRepFactory.NoPageInGrid), DataAccessingType.String);
                // A non-empty setting names a temporary grid to load. The cast requires Grd to be
                // an XtrEnterDataGrid.
                if (!Functions.NoText(s))
                {
                    LoadTempGrid((XtrEnterDataGrid)Grd, s);
                }
            }
            else
            {
                imgh = lineHeight;
            }
            int lastcol = Grd.Cols.Count - 1;
            int rwnum;
            // When a page is pending and the measured height exceeds the area, the excess is kept
            // as an offset and the area is shifted down. Example: rwnum 350 and Rc.Height 300 give
            // recordOffset 50 and Rc.Y 350.
            if (hasPendingPage)
            {
                rwnum = MeasureRowsHeight(Grd, CrID, Rc, e.Graphics, CurrentCols);
                if (rwnum > Rc.Height)
                {
                    recordOffset = rwnum - Rc.Height;
                    Rc.Y = rwnum;
                }

            }
            // crr becomes the return value and stays 1 unless a row fails to draw.
            int crr= 1;

            if (!DrawHeaderRow(CrID, Grd, Rc, e.Graphics)) return 0;

            int absrTop = 0;

            bool falg = true;

            // When exporting, rows are read from sourceGrid, while the header was already drawn
            // from the passed grid.
            if (isExporting) Grd = sourceGrid;

            // A positive count prints only the rows listed in selectedIndexes. Zero prints every
            // row from groupLevel onward, and a negative count prints no rows.
            int cnt_virysitem = CountRowsToPrint(Grd, isLastPage);
            if (cnt_virysitem > 0)
            {
                foreach (int r in selectedIndexes)
                {
                    // Indexes below groupLevel were printed on an earlier page. groupLevel is set
                    // before drawing, so a row that fails is the one resumed later.
                    if (r < groupLevel)
                        continue;
                    groupLevel = r;
                    if (RowHasText(Grd.Rows[groupLevel], lastcol))
                    {
                        absrTop = MeasureRowHeight(Grd.Rows[groupLevel], Rc, e.Graphics, CurrentCols, imgh);
                        // columnCount serves as the row's top y coordinate for the fill, the
                        // separator line and the cell rectangle.
                        if ((ForcePrint || FitsWithinPage(absrTop, Rc.Y + Rc.Height, Rc.Height)) && headerColor != System.Drawing.Color.Empty)
                            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(headerColor)
                                , Rc.X, columnCount,
                                Rc.Width, absrTop);
                        // The first row drawn gets a solid top border, and later rows get a dotted
                        // separator.
                        if (falg)
                        {
                            falg = false;
                e.Graphics.DrawLine(borderPen, new Point(Rc.X, columnCount), new Point(Rc.X + Rc.Width, columnCount));
                        }
                        else
                e.Graphics.DrawLine(gridPen, new Point(Rc.X, columnCount), new Point(Rc.X + Rc.Width, columnCount));
                        // The cell rectangle runs from the current y down to the bottom of Rc. A
                        // false result means the row did not fit. showTotals is then set so the
                        // next call keeps groupLevel, and the loop stops.
                        if (!DrawRowCells(Grd.Rows[groupLevel],
                                new Rectangle(Rc.X, columnCount, Rc.Width, Rc.Height - (columnCount - Rc.Y)),
                                e.Graphics, imgh, ForcePrint))
                        {
                            showTotals = true;
                            crr = -1;
                            break;
                        }
                    }
                }
            }
            else if(cnt_virysitem > -1)
            {
                // groupLevel advances only after a row is handled, so a break leaves it on the
                // failing row.
                while (groupLevel < Grd.Rows.Count)
                {
                    if (RowHasText(Grd.Rows[groupLevel], lastcol))
                    {
                        absrTop = MeasureRowHeight(Grd.Rows[groupLevel], Rc, e.Graphics, CurrentCols, imgh);
                        if ((ForcePrint || FitsWithinPage(absrTop, Rc.Y + Rc.Height, Rc.Height)) && headerColor != System.Drawing.Color.Empty)
                            e.Graphics.FillRectangle(new System.Drawing.SolidBrush(headerColor)
                                , Rc.X, columnCount,
                                Rc.Width, absrTop);
                        if (falg)
                        {
                            falg = false;
                e.Graphics.DrawLine(borderPen, new Point(Rc.X, columnCount), new Point(Rc.X + Rc.Width, columnCount));
                        }
                        else
                e.Graphics.DrawLine(gridPen, new Point(Rc.X, columnCount), new Point(Rc.X + Rc.Width, columnCount));
                        if (!DrawRowCells(Grd.Rows[groupLevel],
                                new Rectangle(Rc.X, columnCount, Rc.Width, Rc.Height - (columnCount - Rc.Y)),
                                e.Graphics, imgh, ForcePrint))
                        {
                            showTotals = true;
                            crr = -1;
                            break;
                        }
                    }
                    groupLevel++;
                }
            }
            if (crr > 0)
                lastGridId = "";

            int xpos = Rc.X;
            // Column borders run from the top of Rc down to the current y, starting at Rc.X. When
            // printing, columns are walked from last to first because the page is laid out
            // right-to-left.
            if (isPrinting)
            {
                for (int i = CurrentCols.Count - 1; i > -1; i--)
                {
                    e.Graphics.DrawLine(borderPen,
                        new Point(xpos, Rc.Y),
                        new Point(xpos, columnCount));
                    xpos += CurrentCols[i].ClWidth;
                }
            }
            else
            {
                for (int i = 0; i < CurrentCols.Count; i++)
                {
                    e.Graphics.DrawLine(borderPen,
                        new Point(xpos, Rc.Y),
                        new Point(xpos, columnCount));
                    xpos += CurrentCols[i].ClWidth;
                }
            }

            // Closing right edge, plus a solid bottom line at the current y.
            e.Graphics.DrawLine(borderPen,
                 new Point(Rc.X + Rc.Width, Rc.Y),
                 new Point(Rc.X + Rc.Width, columnCount));
            e.Graphics.DrawLine(borderPen,
                 new Point(Rc.X, columnCount),
                 new Point(Rc.X + Rc.Width, columnCount));

            if (crr > 0)
                showTotals = false;

            // Records the bottom of the first area drawn. The value is only set while it is still
            // zero.
            if (pageBreakIndex == 0)
            {
                pageBreakIndex = Rc.Bottom;
            }

            // With borders shown and no pending page, recordOffset gathers the space used beyond
            // the area. Example on a single page: Rc.Bottom 500, pageBreakIndex 500, columnCount
            // 620 and Rc.Height 100 give 0 + 20 = 20. Otherwise columnCount is restored to its
            // value on entry.
            if (showBorders && !hasPendingPage)
            {
                if (PagesCount > 1)
                {
                    recordOffset += columnCount - Rc.Bottom - SfRc;
                }
                else
                {
                    int ff = Rc.Bottom - pageBreakIndex;
                    int fg = columnCount - Rc.Bottom - Rc.Height;
                    recordOffset = ff + fg;
                }
            }
            else
                columnCount = SfYPos;

            return crr;
        }
    }
}
