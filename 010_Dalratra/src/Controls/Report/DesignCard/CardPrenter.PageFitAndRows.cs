/*
 * Prints a grid as a report: it measures and draws the column header band and checks whether more
 * content fits on the page. It also fills report text from the current data row and finds images
 * for a card. columnCount holds the running vertical position. DrawHeaderRow moves it down, and
 * CheckforNewPage and CheckFitsWithMargin compare it with the page limits. columnOffset picks the
 * row of MyReportSource, or of its DataTable, that BuildReportText and CardImage read.
 * hasPendingPage makes every fit check succeed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;

namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// عارضة النماذج الجاهزة.
    /// </summary>
    public partial class CardPrenter : PrintDocument
    {
        /// <summary>
        /// Each header is measured with wrapping inside its column width, rounded to whole lines of
        /// headerFont, and the tallest result plus 4 pixels of padding is returned.
        /// </summary>
        int MeasureHeaderHeight(Graphics gr, List<eColInfo> Cols)
        {
            // Multi-page mode has no header band, so DrawHeaderRow draws its top and bottom border
            // lines at the same y.
            if (isMultiPage) return 0;

            int mxHh = 0;

            foreach (eColInfo ci in Cols)
            {
                SizeF szf = gr.MeasureString(ci.HeaderTxt, headerFont, ci.ClWidth);
                int txtHh = (int)szf.Height;
                // Rounding to a line multiple: with a font height of 14, a measured 30 gives
                // remain 12, which is more than 7, so it rounds down to 28. A measured 38 gives
                // remain 4 and rounds up to 42. An exact multiple gives remain 14 and stays
                // unchanged.
                int remain = headerFont.Height - (txtHh % headerFont.Height);
                if (remain > headerFont.Height / 2) txtHh -= txtHh % headerFont.Height; else txtHh += remain;
                if (txtHh > mxHh) mxHh = txtHh;
            }
            return mxHh + 4;
        }

        /// <summary>
        /// Print Grid
        /// </summary>
        /// <param name="FooterMargin"></param>
        /// <param name="grd"></param>
        /// <param name="mrg"></param>
        /// <param name="gr"></param>
        private bool DrawHeaderRow(int FooterMargin, iGrid grd, Rectangle mrg, Graphics gr)
        {
            // Draws the header band at the top of mrg and returns false with nothing drawn when
            // the band does not fit. The shared centerFormat is set to centre both ways before the
            // header text uses it.
            centerFormat.Alignment = StringAlignment.Center;
            centerFormat.LineAlignment = StringAlignment.Center;

            int pp = MeasureHeaderHeight(gr, CurrentCols);

            mrg.Location = new Point(mrg.Left, mrg.Top);

            // pp is the header height from MeasureHeaderHeight, so the fit test uses the same
            // height that is drawn.
            if (CheckforNewPage(pp))
            {
                //رسم خلفية عناوين الحقول
                if (borderColor != Color.Empty)
                    gr.FillRectangle(new SolidBrush(borderColor), mrg.X, mrg.Y, mrg.Width, pp);

                //رسم حدود الشبكة
                //Border
                gr.DrawLine(borderPen, new Point(mrg.X, mrg.Y), new Point(mrg.X + mrg.Width, mrg.Y));

                if (!isMultiPage)
                {
                    Int32 xPp = mrg.X;
                    // رسم عناوين الأعمدة
                    if (isPrinting)
                    {
                        // When printing, columns are laid out from the last to the first, starting
                        // at the left edge. The preview path below uses the list order. Zero-width
                        // columns are skipped, as is any column that would start at or past the
                        // right edge; a column that starts inside can still overrun it.
                        for (int l = CurrentCols.Count - 1; l > -1; l--)
                            if (xPp < mrg.X + mrg.Width && CurrentCols[l].ClWidth > 0)
                            {
                                gr.DrawString(CurrentCols[l].HeaderTxt, headerFont, textBrush, new RectangleF(xPp, mrg.Y, CurrentCols[l].ClWidth, pp), centerFormat);
                                xPp += CurrentCols[l].ClWidth;
                            }
                    }
                    else
                    {
                        foreach (eColInfo ci in CurrentCols)
                            if (xPp < mrg.X + mrg.Width && ci.ClWidth > 0)
                            {
                                gr.DrawString(ci.HeaderTxt, headerFont, textBrush, new RectangleF(xPp, mrg.Y, ci.ClWidth, pp), centerFormat);
                                xPp += ci.ClWidth;
                            }
                    }
                }
                // Moves the running position below the header so that the next fit checks start
                // from there.
                columnCount = mrg.Top + pp;
                gr.DrawLine(borderPen, new Point(mrg.X, mrg.Y + pp), new Point(mrg.X + mrg.Width, mrg.Y + pp));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Check margins.
        /// </summary>
        /// <param name="MmH"></param>
        /// <returns></returns>
        private bool CheckforNewPage(Int32 MmH)
        {
            // A pending page always counts as fitting.
            if (hasPendingPage)
                return true;

            // Fits only if the content ends above the height of the paper size in use.
            return (columnCount + MmH < DefaultPageSettings.PaperSize.Height);
        }

        /// <summary>
        /// Check margins without page if new line is exit.
        /// </summary>
        /// <param name="MmH"></param>
        /// <returns></returns>
        private bool FitsWithinPage(Int32 MmH, Int32 MarginTop, Int32 pageHeight)
        {
            // Same test as CheckFitsWithMargin with a bottom margin of zero.
            return CheckFitsWithMargin(MmH, MarginTop, pageHeight, 0);
        }

        /// <summary>
        /// Check margins with New Line.
        /// </summary>
        /// <param name="MmH"></param>
        /// <returns></returns>
        private bool CheckFitsWithMargin(Int32 MmH, Int32 MarginTop, Int32 pageHeight, Int32 MarginBottom)
        {
            if (hasPendingPage)
                return true;

            // Three cases. With borders, columnCount + MmH must stay above currentLine +
            // MarginBottom, for example 500 + 20 < 1000 + 0. Without borders and with a positive
            // pageHeight, the limit is MarginTop. Otherwise MarginTop is used as the position in
            // place of columnCount.
            if (showBorders)
                return columnCount + MmH < currentLine + MarginBottom;
            else
                if (pageHeight > 0)
                    return columnCount + MmH < MarginTop;

            return (MarginTop + MmH < currentLine + MarginBottom);
        }

        /// <summary>
        /// Replaece code with name.
        /// </summary>
        /// <param name="txt"></param>
        /// <returns></returns>
        private string BuildReportText(string txt)
        {
            txt = txt.Trim();
            System.String Mdg = "";
            // Text containing this marker is a query template that is resolved against the current
            // row and evaluated on the server.
            if (txt.IndexOf(ResourceLookup.ResourceStrings.GetString2(10288)) > -1)
            {
                // Only the first character is removed, whatever the length of the marker string.
                if (txt.StartsWith(ResourceLookup.ResourceStrings.GetString2(8420)))
                    txt = txt.Substring(1);

                string sqlr = txt;
                Int32 i = 0;
                if (MyReportSource != null)
                {
                    // The placeholder is replaced by the current row key, with single quotes
                    // doubled and the value wrapped in the quote resource string.
                    sqlr = txt.Replace(ResourceLookup.ResourceStrings.GetString2(10168),
                        ResourceLookup.ResourceStrings.GetString2(1378) + Functions.CString((object)MyReportSource.Rows[columnOffset].Key).Replace("'", "''") + ResourceLookup.ResourceStrings.GetString2(1378)).Trim();
                    // Each pass replaces every occurrence of prefix + column text + suffix with
                    // that column's cell value. The loop ends once the prefix no longer appears or
                    // every column has been tried.
                    while (sqlr.IndexOf(ResourceLookup.ResourceStrings.GetString2(208586)) > -1 && i < MyReportSource.Cols.Count)
                    {
                        sqlr = sqlr.Replace(ResourceLookup.ResourceStrings.GetString2(208586) + Functions.CString((object)MyReportSource.Cols[i].Text) + ResourceLookup.ResourceStrings.GetString2(485798),
                            ResourceLookup.ResourceStrings.GetString2(1378) + Functions.CString(MyReportSource.Cells[columnOffset, i].Value).Replace("'", "''") + ResourceLookup.ResourceStrings.GetString2(1378));
                        i++;
                    }
                    if (MyReportSource.DataSource is DataTable)
                    {
                        DataTable table = (DataTable)MyReportSource.DataSource;
                        // DataTable column names are substituted only when the grid and the table
                        // have the same row count, because columnOffset indexes both.
                        if (MyReportSource.Rows.Count == table.Rows.Count)
                            foreach (DataColumn item in table.Columns)
                                sqlr = sqlr.Replace(ResourceLookup.ResourceStrings.GetString2(208586) + item.ColumnName.Trim() + ResourceLookup.ResourceStrings.GetString2(485798),
                                    ResourceLookup.ResourceStrings.GetString2(1378) + Functions.CString(table.Rows[columnOffset][item.ColumnName]).Replace("'", "''") + ResourceLookup.ResourceStrings.GetString2(1378));
                    }
                }
                return Functions.GetString(sqlr, DataAccessingType.Server);
            }
            // Plain text is treated as a column header. The first column whose trimmed header text
            // equals it gives the current row's cell value.
            if (MyReportSource != null)
            for (Int32 j = 0; j < MyReportSource.Cols.Count; j++)
                if (Functions.CString((object)MyReportSource.Cols[j].Text).Trim().Equals(txt))
                    return Functions.CString(MyReportSource.Cells[columnOffset, j].Value);

            // Empty when there is no source or no header matches.
            return Mdg;
        }

        /// <summary>
        /// Return image.
        /// </summary>
        /// <param name="MnCr"></param>
        /// <param name="txt"></param>
        /// <returns></returns>
        private System.Drawing.Image FindImageForControl(Control MnCr, string txt)
        {
            // A select statement is expanded against MnCr and its result is loaded as an image.
            if (StatementsTools.IsSelectStatement(txt))
            {
                txt = StatementsTools.GetCommand(txt, MnCr);
                return Functions.GetImage(txt);
            }

            // The text is looked up first as a control name and then as a save-in field; a match
            // counts only if it is an EnterImageData.
            Control Mpt = Functions.FindControl(txt, MnCr);
            if (Mpt != null && Mpt is Dalratra.Controls.EnterData.EnterImageData)
                return ((Dalratra.Controls.EnterData.EnterImageData)Mpt).ImageObject;

            Mpt = Functions.FindControlBySaveInField(txt, MnCr);
            if (Mpt != null && Mpt is Dalratra.Controls.EnterData.EnterImageData)
                return ((Dalratra.Controls.EnterData.EnterImageData)Mpt).ImageObject;

            // Falls back to searching the whole MyForm tree.
            return CardImage(MyForm);
        }

        /// <summary>
        /// Find images.
        /// </summary>
        /// <param name="MnCr"></param>
        /// <returns></returns>
        private Image CardImage(Control MnCr)
        {
            // With no control, a grid whose source is a DataTable reads the "Image" column of the
            // current row.
            if (MnCr == null)
            {
                if (SourceIsGrid && MyReportSource.DataSource is DataTable)
                    return Functions.CImage(((DataTable)MyReportSource.DataSource).Rows[columnOffset]["Image"]);

                return null;
            }

            // A control carrying this Tag is cast straight to EnterImageData, so the cast needs
            // that type.
            if (((string)MnCr.Tag) == ResourceLookup.ResourceStrings.GetString2(1764))
                return ((Dalratra.Controls.EnterData.EnterImageData)MnCr).ImageObject;

            // Depth-first search that returns the first child result Functions.NoText does not
            // reject.
            foreach (Control item in MnCr.Controls)
            {
                Image c = CardImage(item);
                if (!Functions.NoText(c)) return c;
            }

            return null;
        }

        private string GetCurrentGuide()
        {
            // lastValue caches the guide, which is fetched again only while it is shorter than two
            // characters. IsOldForm decides which form type MyForm is cast to.
            if (lastValue.Length < 2)
            {
                if (IsOldForm)
                    lastValue = ((Dalratra.Controls.Forms.ObdavoRibbonForm)MyForm).CurrentGuide;
                else
                    lastValue = ((Dalratra.Controls.Forms.XtrForm)MyForm).CurrentGuide;
            }

            return lastValue;
        }

        int DrawRow(int CurretRh, int Mt, PrintPageEventArgs e, DataRow val, byte kind)
        {
            // A row is drawn as a DrawCell call with the three trailing options fixed at false, 0
            // and false.
            return DrawCell(CurretRh, Mt, e, val, kind, false, 0, false);
        }
    }
}
