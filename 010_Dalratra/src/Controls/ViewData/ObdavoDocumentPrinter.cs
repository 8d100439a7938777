/*
 * Prints a report grid control's header grid, details grid and footer grid through the standard
 * PrintDocument event cycle. The printout also carries free text blocks, an optional image and a
 * watermark. BeginPrint resets state, computes the printable area and turns on-screen column
 * widths into proportional print widths. Each PrintPage call then resumes a forward-only state
 * machine held in CurrentGrid (Header, then Report, then Footer), together with currentRowIndex
 * and currentControlIndex, so content that does not fit continues on the next page. Vertical
 * placement uses the shared cursor currentY and three lane cursors farY, nearY and middleY, which
 * the drawing methods advance and FitsOnPage compares with the bottom of the report area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.Reports;

namespace Dalratra.Controls.ViewData
{
    public class ObdavoDocumentPrinter : PrintDocument
    {
        /// <summary>
        /// Passed as drawLines to PrintGrid for the footer grid only, controlling the rule lines
        /// around that table; the header grid is always printed without them.
        /// </summary>
        public bool DrawFooterLines = true;
        /// <summary>
        /// Only its HeaderNames and Horizontal flags are read here: HeaderNames selects the border
        /// rule under the column headers and closes column lines at group rows, and Horizontal
        /// draws light rules between detail rows.
        /// </summary>
        public LinesStyle LinesStyle = new LinesStyle(null, "", true, true, true, true);
        /// <summary>
        /// Chooses how GetRecordImage builds an image path for cells whose column key is "!Image!";
        /// any value other than Items yields no image.
        /// </summary>
        public ICardType RecordGuideType = ICardType.None;
        /// <summary>
        /// Created on first use by BlackPen and reused afterwards; it draws the table lines of the
        /// header and footer grids.
        /// </summary>
        private Pen blackPen = null;
        private Pen BlackPen
        {
            get
            {
                if (blackPen == null) blackPen = new Pen(Color.Black);
                return blackPen;
            }
        }
        public string PageFooter = "Company Name - www.company.example";
        /// <summary>
        /// Builds a relative path from the row's Key, e.g. key 42 with Items gives
        /// Items\42\Image1.jpg. A row with no key text, or any other guide type, leaves the path
        /// empty and returns null, which PrintCellImage treats as nothing to draw.
        /// </summary>
        private Image GetRecordImage(iGRow row)
        {
            string imagePath = "";
            if (!Functions.NoText(row.Key)) switch (RecordGuideType)
                {
                    case ICardType.Items:
                        imagePath = @"Items\" + row.Key + @"\Image1.jpg";
                        break;
                }
            if (Functions.NoText(imagePath)) return null;
            else return Functions.GetImage(imagePath);
        }
        #region WATERMARK

        public string WatermarkText = "";
        /// <summary>
        /// Clamped into 0 to 100 on set, so 150 stores 100 and -5 stores 0; PrintWatermark turns it
        /// into an alpha channel value.
        /// </summary>
        public int WatermarkTransparency
        {
            get
            {
                return watermarkTransparency;
            }
            set
            {
                watermarkTransparency = Math.Max(0, Math.Min(value, 100));
            }
        }
        /// <summary>
        /// Font for the watermark text, which is drawn centred in the report area and wrapped to
        /// its width.
        /// </summary>
        public Font WootermarFont = new Font("Verdana", 72);
        /// <summary>
        /// Draws WatermarkText rotated about the centre of the report area; blank or
        /// whitespace-only text draws nothing. OnPrintPage calls this before any other drawing, so
        /// all later content is painted over the watermark.
        /// </summary>
        protected void PrintWatermark(Graphics g)
        {
            string watermark = WatermarkText.Trim();
            if (watermark.Length == 0) return;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            int angel = -30;
            // Clearing any earlier transform makes the rotation absolute, and the matching reset
            // at the end keeps the rest of the page from being drawn rotated.
            g.ResetTransform();
            System.Drawing.Drawing2D.Matrix rotation = new System.Drawing.Drawing2D.Matrix();
            rotation.RotateAt(angel, new PointF(MySetup.LeftMargo + MySetup.ReportWidth / 2, MySetup.TopMargo + MySetup.ReportHight / 2), System.Drawing.Drawing2D.MatrixOrder.Prepend);
            g.Transform = rotation;
            // Maps 0 to 100 onto an alpha of 0 to 255, truncating: the default 50 gives 255 × 50 /
            // 100 = 127.5, stored as 127, a half-transparent gray.
            int transparentVal = (int)(255f * this.WatermarkTransparency / 100);
            Brush watermarkBrush = new SolidBrush(Color.FromArgb(transparentVal, Color.Gray));
            g.DrawString(watermark, WootermarFont, watermarkBrush, new Rectangle(MySetup.LeftMargo, MySetup.TopMargo, MySetup.ReportWidth, MySetup.ReportHight), format);
            g.ResetTransform();
        }
        #endregion WATERMARK
        #region GridPrint
        #region PROPERTIES

        /// <summary>
        /// Source of the three iGrid controls (Header, Details, Footer) and of the right-to-left
        /// and footer visibility settings; InitPrint dereferences it, so it must be set before
        /// printing starts.
        /// </summary>
        private ObdavoReportGrid reportGrid;
        /// <summary>
        /// Set by InitPrint from the report grid; when true, columns are laid out from the right,
        /// and far and near control lanes swap margins.
        /// </summary>
        private bool rightToLeft = false;
        private Int32 watermarkTransparency = 50;
        public ObdavoReportGrid MyReportGrid
        {
            get
            {
                return reportGrid;
            }
            set
            {
                reportGrid = value;
            }
        }
        #endregion PROPERTIES
        #region EVENTS
        public event EventHandler PrintingFinished;
        /// <summary>
        /// Hooks the base class print events to this class's handlers and sets default page margins
        /// in hundredths of an inch. The empty handlers attached to PrintingFinished and
        /// DocumentPrinted keep those delegates non-null, which OnEndPrint and PrintWithDialog rely
        /// on because they raise them without a null check.
        /// </summary>
        public ObdavoDocumentPrinter()
        {
            this.BeginPrint += new PrintEventHandler(OnBeginPrint);
            this.PrintPage += new PrintPageEventHandler(OnPrintPage);
            this.EndPrint += new PrintEventHandler(OnEndPrint);
            this.PrintingFinished += new EventHandler(OnPrintingFinished);
            this.DocumentPrinted += new EventHandler(OnDocumentPrinted);
            this.DefaultPageSettings.Margins.Left = 50;
            this.DefaultPageSettings.Margins.Right = 25;
            this.DefaultPageSettings.Margins.Top = 25;
            this.DefaultPageSettings.Margins.Bottom = 25;
        }
        private void OnDocumentPrinted(Object sender, EventArgs e)
        {
        }
        private void OnPrintingFinished(Object sender, EventArgs e)
        {
        }
        /// <summary>
        /// CurrentPage only advances when another page follows, so it equals the number of pages
        /// printed, e.g. 3 after a three-page job.
        /// </summary>
        private void OnEndPrint(Object sender, PrintEventArgs e)
        {
            PagesCount = CurrentPage;
            PrintingFinished(sender, e);
            // The +20 undoes the -20 that InitPrint applied to LeftMargo for a dialog print, and
            // clearing ForPrint keeps the shift from being applied to a later job.
            if (ForPrint)
            {
                MySetup.LeftMargo = MySetup.LeftMargo + 20;
                ForPrint = false;
            }
        }

        #endregion EVENTS
        #region FORMATS
        /// <summary>
        /// Centred both ways by InitPrint; used for detail cells, controls without their own format
        /// and the page footer line. headerFormat only centres horizontally, for column captions.
        /// </summary>
        private StringFormat centerFormat = new StringFormat();
        private StringFormat headerFormat = new StringFormat();
        #endregion
        #region COLUMNS SELECTION

        /// <summary>
        /// Refilled by SelectColumns at each BeginPrint from the visible columns of the matching
        /// grid; of the three lists, only ReportCols is used to draw the details table.
        /// </summary>
        public List<ColForPrint> HeaderCols = new List<ColForPrint>();
        public List<ColForPrint> ReportCols = new List<ColForPrint>();
        public List<ColForPrint> FooterCols = new List<ColForPrint>();
        public ObdavoReportSetup MySetup = new ObdavoReportSetup();
        /// <summary>
        /// Which part of the report the next PrintPage call continues: header, details or footer.
        /// </summary>
        public iCurrentGrid CurrentGrid = iCurrentGrid.Header;

        #endregion COLUMNS SELECTION
        #region CONTROLS PRINTING

        /// <summary>
        /// Free text blocks printed by PrintControls, in list order, before the header grid and
        /// after the footer grid.
        /// </summary>
        public List<ControlInPrint> HeaderControls = new List<ControlInPrint>();
        public List<ControlInPrint> FooterControls = new List<ControlInPrint>();
        /// <summary>
        /// Short form: the text prints on all pages and has no border.
        /// </summary>
        public void AddHeaderText(string Cr, SideControl CSide, Font PrintFont, Color FColor)
        {
            AddHeaderText(Cr, CSide, PrintFont, FColor, true, null);
        }
        /// <summary>
        /// A border is drawn only when a pen is supplied, so DrawLines follows whether BorderPen is
        /// null. TxtFormat stays unset, so PrintControl draws these blocks with centerFormat.
        /// </summary>
        public void AddHeaderText(string Cr, SideControl CSide, Font PrintFont, Color FColor, bool ForAllPages, Pen BorderPen)
        {
            ControlInPrint control = new ControlInPrint();
            if (rightToLeft) control.ControlForPrint = Cr + "שגיאה";
            else control.ControlForPrint = Cr + "Error";
            control.ForAllPages = ForAllPages;
            control.ControlSide = CSide;
            control.PrintFont = PrintFont;
            control.ForColor = FColor;
            control.RcPen = BorderPen;
            if (BorderPen == null) control.DrawLines = false;
            else control.DrawLines = true;
            HeaderControls.Add(control);
        }
        /// <summary>
        /// Created lazily by AddFooterText or PrintFooterGrid; it aligns footer text to the
        /// reading-start side, right for right-to-left languages and left otherwise.
        /// </summary>
        private void InitFooterFormat()
        {
            footerFormat = new StringFormat();
            if (ProgramLanguage.IsRightToLeft) footerFormat.Alignment = StringAlignment.Far;
            else footerFormat.Alignment = StringAlignment.Near;
        }
        /// <summary>
        /// The border flag is taken as given, so a caller passing DrawRectangle true must also pass
        /// a pen, because PrintControl reads RcPen.Width when drawing the box. All footer controls
        /// share the one footerFormat instance.
        /// </summary>
        public void AddFooterText(string Cr, SideControl CSide, Font PrintFont, Color FColor, bool DrawRectangle, Pen RcPen, Brush BckColor)
        {
            ControlInPrint control = new ControlInPrint();
            if (rightToLeft) control.ControlForPrint = Cr + "שגיאה";
            else control.ControlForPrint = Cr + "Error";
            control.DrawLines = DrawRectangle;
            control.RcPen = RcPen;
            control.BackColor = BckColor;
            control.ControlSide = CSide;
            if (footerFormat == null) InitFooterFormat();
            control.TxtFormat = footerFormat;
            control.PrintFont = PrintFont;
            control.ForColor = FColor;
            FooterControls.Add(control);
        }
        #endregion CONTROLS PRINTING
        #region Print columns headers
        /// <summary>
        /// Draws a rule at currentY, then one line of column captions as tall as the tallest
        /// wrapped caption. If any caption won't fit it returns false before drawing captions, so
        /// the caller can start a new page. By then the rule and the 5-unit gap have already been
        /// applied.
        /// </summary>
        private bool PrintColumnHeaders(List<ColForPrint> cols, Graphics g)
        {
            int headerHeight = 0;
            g.DrawLine(BorderPen, MySetup.LeftMargo, currentY, MySetup.LeftMargo + MySetup.ReportWidth, currentY);
            currentY += 5;
            for (int i = 0; i < cols.Count; i++)
            {
                SizeF measured = g.MeasureString(cols[i].ColText, cols[i].mFont, cols[i].ColWidht);
                Size textSize = measured.ToSize();
                if (!FitsOnPage(textSize.Height)) return false;
                if (headerHeight < textSize.Height) headerHeight = textSize.Height;
            }
            int x = MySetup.LeftMargo;
            if (rightToLeft)
            {
                // Right to left, the list is drawn from its last entry, so the last column lands
                // at the left margin and the first ends at the right edge.
                for (int i = cols.Count - 1; i > -1; i--)
                {
                    g.DrawString(cols[i].ColText, cols[i].mFont, cols[i].mColor, new RectangleF(x, currentY, cols[i].ColWidht, headerHeight), headerFormat);
                    x += cols[i].ColWidht;
                }
            }
            else
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    g.DrawString(cols[i].ColText, cols[i].mFont, cols[i].mColor, new RectangleF(x, currentY, cols[i].ColWidht, headerHeight), headerFormat);
                    x += cols[i].ColWidht;
                }
            }
            // Leaves a 5-unit gap below the captions, matching the one above them.
            currentY += headerHeight + 5;
            return true;
        }

        /// <summary>
        /// True when a block of the given height starting at currentY ends strictly above the
        /// bottom of the report area, TopMargo + ReportHight. With TopMargo 25, ReportHight 1119
        /// and currentY 1100, a height of 43 fits (1143 &lt; 1144) but 44 does not.
        /// </summary>
        private bool FitsOnPage(int height)
        {
            return (currentY + height < MySetup.TopMargo + MySetup.ReportHight);
        }
        /// <summary>
        /// Same test for measured float heights.
        /// </summary>
        private bool FitsOnPage(float height)
        {
            return (currentY + height < MySetup.TopMargo + MySetup.ReportHight);
        }
        /// <summary>
        /// Prints a group row's text across the full report width, returning false without drawing
        /// when it doesn't fit. Text shorter than the grid's row height is pushed to the bottom of
        /// that height. Example: row height 30 and measured height 18 give an offset of 12, the
        /// text is drawn 12 units down, and currentY moves by 30.
        /// </summary>
        private bool PrintGroupRow(iGRow row, Graphics g, List<ColForPrint> cols, Font font, Color color)
        {
            int offset = 0;
            string text = GetTreePrefix(row) + Functions.CString(row.RowTextCell.Value);
            SizeF measured = g.MeasureString(Functions.CString(text), Functions.IfNullFont(row.Font, font), MySetup.ReportWidth);
            int HeightNeeded = (int)measured.Height;
            if (HeightNeeded < row.Height) offset = row.Height - HeightNeeded;
            if (!FitsOnPage(HeightNeeded)) return false;
            PrintCell("", row, text, new Rectangle(MySetup.LeftMargo, currentY + offset, MySetup.ReportWidth, HeightNeeded), g, Functions.IfNullFont(row.Font, font), GetTextBrush(row.ForeColor), row.BackColor);
            if (HeightNeeded < row.Height) currentY += row.Height;
            else currentY += HeightNeeded;
            return true;
        }
        /// <summary>
        /// With BlackGradual set, colours pass through Functions.ConvertColorToBlack; otherwise
        /// they are returned unchanged.
        /// </summary>
        private Color GetPrintColor(Color color)
        {
            if (BlackGradual) return Functions.ConvertColorToBlack(color);
            else return color;
        }
        /// <summary>
        /// An empty colour falls back to defaultColor without conversion; any other colour is
        /// converted when BlackGradual is set. Each call makes a new brush.
        /// </summary>
        private Brush GetBackBrush(Color color, Color defaultColor)
        {
            if (color != Color.Empty)
            {
                if (BlackGradual) return new SolidBrush(Functions.ConvertColorToBlack(color));
                else return new SolidBrush(color);
            }
            else
            {
                return new SolidBrush(defaultColor);
            }
        }
        /// <summary>
        /// Text prints in black whenever BlackGradual is set or no colour is given; a set colour is
        /// used only while BlackGradual is off.
        /// </summary>
        private Brush GetTextBrush(Color color)
        {
            if (color != Color.Empty)
            {
                if (BlackGradual) return Brushes.Black;
                else return new SolidBrush(color);
            }
            else
            {
                return Brushes.Black;
            }
        }
        /// <summary>
        /// Prints one detail row as a line of cells across ReportCols. Hidden rows and rows marked
        /// not selectable are skipped but return true, so the caller's index still advances. If any
        /// cell's wrapped text won't fit, it returns false before drawing, leaving currentY
        /// unchanged for the next page.
        /// </summary>
        private bool PrintRow(iGRow row, Graphics g, List<ColForPrint> cols, Font font, Color color)
        {
            if (!row.Visible || row.Selectable == iGBool.False) return true;
            Color rowBack = row.BackColor;
            // A back colour whose text form equals Color.Black's is replaced by the grid's
            // alternating row colour chosen by row index, e.g. index 3 takes BackColorOddRows.
            if (rowBack.ToString() == Color.Black.ToString())
            {
                #region GROUP ROW BACK

                if (row.Index % 2 > 0)
                {
                    rowBack = row.Grid.BackColorOddRows;
                }
                else
                {
                    rowBack = row.Grid.BackColorEvenRows;
                }
                #endregion
            }
            // Row height starts at the grid's row height and becomes one more than any cell that
            // needs more: a row height of 20 and a cell measuring 34 give 35.
            int cellHeight = 0;
            int rowHeight = row.Height;
            foreach (ColForPrint col in cols)
            {
                SizeF measured = g.MeasureString(Functions.CString(row.Cells[col.ColIndex].Text), Functions.IfNullFont(row.Cells[col.ColIndex].Font, font), col.ColWidht);
                cellHeight = (int)measured.Height;
                if (!FitsOnPage(cellHeight)) return false;
                if (cellHeight > rowHeight) rowHeight = cellHeight + 1;
            }
            string cellText = "";
            int x = MySetup.LeftMargo;
            // The first row drawn on a page gets the heavier border rule under the column headers
            // when HeaderNames is on; other rows get a light rule only when Horizontal is on.
            if (LinesStyle.HeaderNames && firstRowOnPage) g.DrawLine(BorderPen, MySetup.LeftMargo, currentY, MySetup.LeftMargo + MySetup.ReportWidth, currentY);
            else if (LinesStyle.Horizontal) g.DrawLine(LinePen, MySetup.LeftMargo, currentY, MySetup.LeftMargo + MySetup.ReportWidth, currentY);
            // Cleared after the first row so only that row gets the border rule; OnPrintPage sets
            // it again on each page.
            firstRowOnPage = false;
            if (rightToLeft)
            {
                for (int i = cols.Count - 1; i > -1; i--)
                {
                    iGCell cell = row.Cells[cols[i].ColIndex];
                    cellText = Functions.CString(cell.Text);
                    // Only the first entry in ReportCols gets the tree prefix, on whichever side
                    // it is drawn.
                    if (i == 0) cellText = GetTreePrefix(row) + cellText;
                    // PrintCell returns extra height for image cells, so rowHeight can grow
                    // partway through the row; cells drawn after an image get the taller
                    // rectangle, and currentY advances by the final height.
                    rowHeight += PrintCell(cols[i].ColKey, row, cellText, new Rectangle(x, currentY, cols[i].ColWidht, rowHeight), g, Functions.IfNullFont(cell.Font, font), GetTextBrush(Functions.IfNullColor(cell.ForeColor, row.ForeColor)), Functions.IfNullColor(cell.BackColor, rowBack));
                    x = x + cols[i].ColWidht;
                }
            }
            else
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    iGCell cell = row.Cells[cols[i].ColIndex];
                    cellText = Functions.CString(cell.Text);
                    if (i == 0) cellText = GetTreePrefix(row) + cellText;
                    rowHeight += PrintCell(cols[i].ColKey, row, cellText, new Rectangle(x, currentY, cols[i].ColWidht, rowHeight), g, Functions.IfNullFont(cell.Font, font), GetTextBrush(Functions.IfNullColor(cell.ForeColor, row.ForeColor)), Functions.IfNullColor(cell.BackColor, rowBack));
                    x = x + cols[i].ColWidht;
                }
            }
            currentY += rowHeight;
            return true;
        }
        /// <summary>
        /// Returns an empty string at once for rows whose tree button is hidden; callers put the
        /// result before the text of a group row or the first detail cell.
        /// </summary>
        private string GetTreePrefix(iGRow row)
        {
            if (row.TreeButton == iGTreeButtonState.Hidden) return "";
            string prefix = "";
            for (int i = 0; i < row.Level; i++)
            {
                prefix = prefix + @"    ";
            }
            if (row.Expanded) prefix = prefix + @" [o] "; else prefix = prefix + @"  -  ";
            return "";
        }
        /// <summary>
        /// Cells whose column key is "!Image!" are drawn as record images instead of text. The
        /// background is filled only when the colour differs from the details grid's own back
        /// colour and isn't empty, so cells in the grid's default colour print unfilled. The return
        /// value is extra height beyond bounds, always 0 for text.
        /// </summary>
        private int PrintCell(string key, iGRow row, string text, Rectangle bounds, Graphics g, Font font, Brush brush, Color backColor, StringFormat format)
        {
            if (key == "!Image!") return PrintCellImage(bounds, g, row);
            if (backColor != gridBackColor && backColor != Color.Empty)
                g.FillRectangle(GetBackBrush(backColor, Color.White), bounds);
            g.DrawString(text, font, brush, bounds, format);
            return 0;
        }
        /// <summary>
        /// Same as the overload above, but drawn with centerFormat.
        /// </summary>
        private int PrintCell(string key, iGRow row, string text, Rectangle bounds, Graphics g, Font font, Brush brush, Color backColor)
        {
            if (key == "!Image!") return PrintCellImage(bounds, g, row);
            if (backColor != gridBackColor && backColor != Color.Empty)
                g.FillRectangle(GetBackBrush(backColor, Color.White), bounds);
            g.DrawString(text, font, brush, bounds, centerFormat);
            return 0;
        }
        /// <summary>
        /// Scales the row's record image to the cell width, keeping its aspect ratio, and returns
        /// how much taller than the cell it is, plus one. Example: a 100×20 cell and a 200×300
        /// image give scale 0.5, a 100×150 drawing and a return of 150 − 20 + 1 = 131. A shorter
        /// image gives a negative value, which callers add just the same; no image returns 0.
        /// </summary>
        private int PrintCellImage(Rectangle bounds, Graphics g, iGRow row)
        {
            Image image = GetRecordImage(row);
            if (image == null) return 0;
            double scale = (double)bounds.Width / (double)image.Width;
            double imageHeight = scale * image.Height;
            double imageWidth = scale * image.Width;
            g.DrawImage(image, bounds.X, bounds.Y, (float)imageWidth, (float)imageHeight);
            return (int)(imageHeight - bounds.Height) + 1;
        }
        #endregion
        #region Print columns
        /// <summary>
        /// Prints detail rows from currentRowIndex onward until they run out or the page is full.
        /// When a row doesn't fit it sets HasMorePages, and that same row is tried first on the
        /// next page. linesTop marks where the current run of vertical column lines begins. Once
        /// every row is done, CloseReport moves the job on to the footer.
        /// </summary>
        private void PrintRows(iGRowCollection rows, PrintPageEventArgs e, Font font, Color color)
        {
            int linesTop = currentY;
            // If the column headers don't fit, the page ends with no rows; CurrentGrid stays
            // Report, so the next page tries again.
            if (!PrintColumnHeaders(ReportCols, e.Graphics))
            { e.HasMorePages = true; }
            else
            {
                while (currentRowIndex < rows.Count)
                {
                    // A row whose Level is below the previous row's starts a new page. With levels
                    // 0, 1, 1, 0, the fourth row breaks the page without printing. lastGroupLevel
                    // resets to 0, so on the next page that row is not below 0 and prints. The
                    // control index is also reset here.
                    if (PageForEachGroup)
                    {
                        if (rows[currentRowIndex].Level < lastGroupLevel)
                        {
                            currentControlIndex = 0;
                            lastGroupLevel = 0;
                            e.HasMorePages = true;
                            break;
                        }
                        else lastGroupLevel = rows[currentRowIndex].Level;
                    }
                    bool printed;
                    switch (rows[currentRowIndex].Type)
                    {
                        case iGRowType.AutoGroupRow:
                        case iGRowType.ManualGroupRow:
                            // Before a group row, the column lines above it are closed off when
                            // HeaderNames is on, so vertical lines don't cross the group row; once
                            // it prints, linesTop moves below it.
                            if (LinesStyle.HeaderNames) PrintColumnLines(linesTop, e.Graphics, ReportCols);
                            printed = PrintGroupRow(rows[currentRowIndex], e.Graphics, ReportCols, font, color);
                            if (printed) linesTop = currentY;
                            break;
                        default:
                            printed = PrintRow(rows[currentRowIndex], e.Graphics, ReportCols, font, color);
                            break;
                    }
                    if (!printed)
                    {
                        e.HasMorePages = true;
                        break;
                    }
                    currentRowIndex += 1;
                }
                // Draws the vertical lines and border for the last run of rows on the page,
                // whether the page filled up or the rows ran out.
                PrintColumnLines(linesTop, e.Graphics, ReportCols);
                if (!e.HasMorePages) CloseReport();
            }
        }
        /// <summary>
        /// Pages the details the same way as PrintRows, but over the selected rows only, and only
        /// manual group rows are treated as groups. Lines before a group row are drawn whatever
        /// HeaderNames says. When done, it switches straight to Footer without the 20-unit gap or
        /// control index reset that CloseReport applies.
        /// </summary>
        private void PrintSelectedRows(iGSelectedRowsCollection rows, PrintPageEventArgs e, Font font, Color color)
        {
            int linesTop = currentY;
            if (!PrintColumnHeaders(ReportCols, e.Graphics))
            { e.HasMorePages = true; }
            else
            {
                while (currentRowIndex < rows.Count)
                {
                    if (rows[currentRowIndex].Type == iGRowType.ManualGroupRow)
                    {
                        PrintColumnLines(linesTop, e.Graphics, ReportCols);
                        if (!PrintGroupRow(rows[currentRowIndex], e.Graphics, ReportCols, font, color))
                        {
                            e.HasMorePages = true;
                            break;
                        }
                        linesTop = currentY;
                    }
                    else
                    {
                        if (!PrintRow(rows[currentRowIndex], e.Graphics, ReportCols, font, color))
                        {
                            e.HasMorePages = true;
                            break;
                        }
                    }
                    currentRowIndex += 1;
                }
                PrintColumnLines(linesTop, e.Graphics, ReportCols);
                if (!e.HasMorePages) CurrentGrid = iCurrentGrid.Footer;
            }
        }
        /// <summary>
        /// Prints a header or footer grid as a plain table sized to the report width, starting
        /// below the lowest of the three control lanes so it can't overlap text blocks above it. It
        /// returns false and sets HasMorePages as soon as a row doesn't fit. No row index is kept,
        /// so the next call starts again from the grid's first row.
        /// </summary>
        private bool PrintGrid(iGrid grid, PrintPageEventArgs e, StringFormat format, bool drawLines)
        {
            if (farY > currentY) currentY = farY;
            if (middleY > currentY) currentY = middleY;
            if (nearY > currentY) currentY = nearY;
            List<ColForPrint> printCols = new List<ColForPrint>();
            double totalWidth = 0;
            // totalWidth counts every visible column, while only columns wider than zero become
            // print columns; each print width is its share of totalWidth times ReportWidth, so
            // widths 100 and 300 with ReportWidth 800 give 200 and 600.
            foreach (iGCol col in grid.Cols)
            {
                if (col.Visible) totalWidth += col.Width;
            }
            if (!rightToLeft)
            {
                for (int i = 0; i < grid.Cols.Count; i++)
                {
                    if (grid.Cols[i].Visible && grid.Cols[i].Width > 0)
                    {
                        ColForPrint printCol = new ColForPrint();
                        printCol.ColIndex = i;
                        printCol.ColSortIndex = i;
                        printCol.ColKey = Functions.CString(grid.Cols[i].Key);
                        double width = (double)grid.Cols[i].Width;
                        width /= totalWidth;
                        width *= MySetup.ReportWidth;
                        printCol.ColWidht = (int)width;
                        printCols.Add(printCol);
                    }
                }
            }
            else
            {
                // Right to left, the list is filled from the last grid column, so list order runs
                // right to left; widths are clamped at zero.
                for (int i = grid.Cols.Count - 1; i > -1; i--)
                {
                    if (grid.Cols[i].Visible && grid.Cols[i].Width > 0)
                    {
                        ColForPrint printCol = new ColForPrint();
                        printCol.ColIndex = i;
                        printCol.ColSortIndex = i;
                        printCol.ColKey = Functions.CString(grid.Cols[i].Key);
                        double width = (double)grid.Cols[i].Width;
                        width /= totalWidth;
                        width *= MySetup.ReportWidth;
                        if ((int)width < 0) width = 0;
                        printCol.ColWidht = (int)width;
                        printCols.Add(printCol);
                    }
                }
            }
            if (printCols.Count > 0)
            {
                // gridTop records where the table starts, so the vertical lines span all of its
                // rows.
                int gridTop = currentY;
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (!PrintGridRow(grid.Rows[i], printCols, e.Graphics, grid.Font, format, drawLines))
                    {
                        e.HasMorePages = true;
                        return false;
                    }
                }
                // With lines on, a closing rule runs under the last row, and a vertical line is
                // drawn at the left edge of each column plus one at the far right, one unit past
                // the summed widths.
                if (drawLines)
                {
                    e.Graphics.DrawLine(BlackPen, MySetup.LeftMargo, currentY, tableWidth + MySetup.LeftMargo, currentY);
                    int x = MySetup.LeftMargo;
                    for (int i = 0; i < printCols.Count; i++)
                    {
                        e.Graphics.DrawLine(BlackPen, x, gridTop, x, currentY);
                        x += printCols[i].ColWidht;
                    }
                    e.Graphics.DrawLine(BlackPen, x + 1, gridTop, x + 1, currentY);
                }
            }
            return true;
        }
        /// <summary>
        /// Measures each cell wrapped to its column width and returns false, without drawing, if
        /// any cell won't fit. Row height becomes one more than the tallest cell that exceeds the
        /// grid's row height, plus any extra an image cell reports. currentY then advances by that
        /// height plus 5.
        /// </summary>
        private bool PrintGridRow(iGRow row, List<ColForPrint> cols, Graphics g, Font font, StringFormat format, bool drawLines)
        {
            int cellHeight = 0;
            int MaxHeightInLine = row.Height;
            // tableWidth is summed from column widths only while it is zero, that is, by the first
            // grid row measured after OnBeginPrint resets it; later rows and grids reuse that
            // width for their rule lines.
            bool measureTable = tableWidth == 0;
            foreach (ColForPrint col in cols)
            {
                SizeF measured = g.MeasureString(Functions.CString(row.Cells[col.ColIndex].Text), Functions.IfNullFont(row.Cells[col.ColIndex].Font, font), col.ColWidht);
                cellHeight = (int)measured.Height;
                if (!FitsOnPage(cellHeight)) return false;
                if (cellHeight > MaxHeightInLine) MaxHeightInLine = cellHeight + 1;
                #region SUMMARY
                if (measureTable) tableWidth += col.ColWidht;
                #endregion SUMMARY
            }
            #region PRINT ROW
            StringFormat cellFormat = new StringFormat();
            int x = MySetup.LeftMargo;
            // With lines on, a rule is drawn above each row and the text starts 3 units below it.
            if (drawLines)
            {
                g.DrawLine(BlackPen, MySetup.LeftMargo, currentY, tableWidth + MySetup.LeftMargo, currentY);
                currentY += 3;
            }
            if (row.Type != iGRowType.AutoGroupRow)
            {
                for (int k = 0; k < cols.Count; k++)
                {
                    // Without a caller format, alignment follows column position: first column
                    // near, last far, others centred. A single column takes the near case. The one
                    // cellFormat instance is changed column by column.
                    if (format == null)
                    {
                        if (k == 0)
                        {
                            cellFormat.Alignment = StringAlignment.Near;
                        }
                        else if (k == cols.Count - 1)
                        {
                            cellFormat.Alignment = StringAlignment.Far;
                        }
                        else cellFormat.Alignment = StringAlignment.Center;
                    }
                    else cellFormat = format;
                    MaxHeightInLine += PrintCell(cols[k].ColKey, row, Functions.CString(row.Cells[cols[k].ColIndex].Value), new Rectangle(x, currentY, cols[k].ColWidht, MaxHeightInLine), g, Functions.IfNullFont(row.Font, font), Brushes.Black, Color.Empty, cellFormat);
                    x = x + cols[k].ColWidht;
                }
            }
            else
            {
                SizeF measured = g.MeasureString(Functions.CString(row.RowTextCell.Value), Functions.IfNullFont(row.Font, font), MySetup.ReportWidth);
                cellHeight = (int)measured.Height;
                // Right to left, the rectangle is shifted so the measured text ends at the right
                // margin: ReportWidth 700 and a text 199.4 wide give textWidth 200 and a left edge
                // 500 units into the report area.
                if (rightToLeft)
                {
                    measured = g.MeasureString(Functions.CString(row.RowTextCell.Value), Functions.IfNullFont(row.Font, font), MySetup.ReportWidth);
                    int textWidth = (int)measured.Width + 1;
                    PrintCell("", row, Functions.CString(row.RowTextCell.Value), new Rectangle(MySetup.LeftMargo + (MySetup.ReportWidth - textWidth), currentY, MySetup.ReportWidth, MaxHeightInLine), g, Functions.IfNullFont(row.Font, font), Brushes.Black, Color.Empty, cellFormat);
                }
                else
                {
                    PrintCell("", row, Functions.CString(row.RowTextCell.Value), new Rectangle(MySetup.LeftMargo, currentY, MySetup.ReportWidth, MaxHeightInLine), g, Functions.IfNullFont(row.Font, font), Brushes.Black, Color.Empty, cellFormat);
                }
            }
            #endregion PRINT ROW
            #region GO NEXT ROW
            currentY += MaxHeightInLine + 5;
            return true;
            #endregion GO NEXT ROW
        }
        /// <summary>
        /// Prints the header grid on page 1, or on any page when the header isn't limited to the
        /// first page, and moves on to the details once the whole grid has fit.
        /// </summary>
        private void PrintHeaderGrid(iGRowCollection rows, PrintPageEventArgs e)
        {
            if (CurrentPage == 1 || !DatabaseProperties.ReportHeaderOnFirstPageOnly)
            {
                if (PrintGrid(reportGrid.Header, e, null, false)) CurrentGrid = iCurrentGrid.Report;
            }
        }
        /// <summary>
        /// Prints the footer grid with the footer alignment when the grid's ShowFooter is set;
        /// PrintGrid itself sets HasMorePages if a row overflows, and the result is not otherwise
        /// used.
        /// </summary>
        private void PrintFooterGrid(PrintPageEventArgs e)
        {
            if (reportGrid.ShowFooter)
            {
                if (footerFormat == null) InitFooterFormat();
                PrintGrid(reportGrid.Footer, e, footerFormat, DrawFooterLines);
            }
        }
        #endregion Print columns
        #region Print Controls
        /// <summary>
        /// Draws vertical lines from top down to currentY at each column's left edge, then the
        /// right edge and bottom rule through PrintTableBorder. The leftmost line always uses
        /// BorderPen; inner lines use BorderPen when ShowColumns is set and LinePen otherwise.
        /// </summary>
        private void PrintColumnLines(int top, Graphics g, List<ColForPrint> cols)
        {
            bool firstLine = true;
            int x = MySetup.LeftMargo;
            if (rightToLeft)
            {
                for (int i = cols.Count - 1; i > -1; i--)
                {
                    if (firstLine)
                    {
                        g.DrawLine(BorderPen, x, top, x, currentY);
                        firstLine = false;
                    }
                    else if (ShowColumns) g.DrawLine(BorderPen, x, top, x, currentY);
                    else g.DrawLine(LinePen, x, top, x, currentY);
                    x = x + cols[i].ColWidht;
                }
            }
            else
            {
                for (int i = 0; i < cols.Count; i++)
                {
                    if (firstLine)
                    {
                        g.DrawLine(BorderPen, x, top, x, currentY);
                        firstLine = false;
                    }
                    else if (ShowColumns) g.DrawLine(BorderPen, x, top, x, currentY);
                    else g.DrawLine(LinePen, x, top, x, currentY);
                    x = x + cols[i].ColWidht;
                }
            }
            PrintTableBorder(top, g, cols);
        }
        /// <summary>
        /// Closes the table with the right edge at LeftMargo + ReportWidth and a bottom rule at
        /// currentY.
        /// </summary>
        private void PrintTableBorder(int top, Graphics g, List<ColForPrint> cols)
        {
            g.DrawLine(BorderPen, MySetup.LeftMargo + MySetup.ReportWidth, top, MySetup.LeftMargo + MySetup.ReportWidth, currentY);
            g.DrawLine(BorderPen, MySetup.LeftMargo, currentY, MySetup.LeftMargo + MySetup.ReportWidth, currentY);
        }
        /// <summary>
        /// Leaves a 20-unit gap, restarts control printing from the first footer control and hands
        /// the rest of the job to the footer stage.
        /// </summary>
        private void CloseReport()
        {
            currentControlIndex = 0;
            currentY += 20;
            CurrentGrid = iCurrentGrid.Footer;
        }
        #endregion Print Controls
        /// <summary>
        /// Resets paging state and derives the printable area from the default page settings; in
        /// landscape the paper's height becomes the report width. For 827×1169 paper with margins
        /// 50, 25, 25, 25, portrait gives ReportWidth 752 and ReportHight 1119, and landscape gives
        /// 1094 and 777. The column lists are rebuilt after the margins, because their widths
        /// depend on ReportWidth.
        /// </summary>
        private void InitPrint()
        {
            #region INIT GENERAL SETTINGS
            CurrentPage = 1;
            CurrentGrid = iCurrentGrid.Header;
            currentRowIndex = 0;
            #endregion INIT GENERAL SETTINGS
            #region FORMATS
            // Text direction and the centred format are set only when
            // ProgramProperties.ProgramLoaded is true; otherwise rightToLeft keeps its previous
            // value.
            if (ProgramProperties.ProgramLoaded)
            {
                centerFormat.LineAlignment = StringAlignment.Center;
                centerFormat.Alignment = StringAlignment.Center;
                if (MyReportGrid.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    centerFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    rightToLeft = true;
                }
                else
                {
                    rightToLeft = false;
                }
            }
            #endregion FORMATS

            #region MARGINS SETTINGS
            if (DefaultPageSettings.Landscape)
            {
                MySetup.BottomMargo = DefaultPageSettings.Margins.Bottom;
                MySetup.TopMargo = DefaultPageSettings.Margins.Top;
                MySetup.LeftMargo = DefaultPageSettings.Margins.Left;
                MySetup.RightMargo = DefaultPageSettings.Margins.Right;
                MySetup.ReportWidth = DefaultPageSettings.PaperSize.Height - (MySetup.LeftMargo + MySetup.RightMargo);
                MySetup.ReportHight = DefaultPageSettings.PaperSize.Width - (MySetup.TopMargo + MySetup.BottomMargo);
            }
            else
            {
                MySetup.BottomMargo = DefaultPageSettings.Margins.Bottom;
                MySetup.TopMargo = DefaultPageSettings.Margins.Top;
                MySetup.LeftMargo = DefaultPageSettings.Margins.Left;
                MySetup.RightMargo = DefaultPageSettings.Margins.Right;
                MySetup.ReportWidth = DefaultPageSettings.PaperSize.Width - (MySetup.LeftMargo + MySetup.RightMargo);
                MySetup.ReportHight = DefaultPageSettings.PaperSize.Height - (MySetup.TopMargo + MySetup.BottomMargo);
            }
            // For dialog prints the left margin moves 20 units left and OnEndPrint moves it back;
            // ReportWidth was already computed, so it is unaffected.
            if (ForPrint) MySetup.LeftMargo -= 20;
            currentY = MySetup.TopMargo;
            farY = MySetup.TopMargo;
            nearY = MySetup.TopMargo;
            middleY = MySetup.TopMargo;
            #endregion MARGINS SETTINGS
            #region COLUMNS SELECTION
            SelectColumns(HeaderCols, MyReportGrid.Header);
            SelectColumns(ReportCols, MyReportGrid.Details);
            SelectColumns(FooterCols, MyReportGrid.Footer);
            // The colour PrintCell treats as needing no background fill.
            gridBackColor = MyReportGrid.Details.BackColor;
            #endregion COLUMNS SELECTION
            headerFormat.Alignment = StringAlignment.Center;
        }
        public event EventHandler DocumentPrinted;
        /// <summary>
        /// Records whether this is a dialog print, which shifts the left margin during the job,
        /// then shows the printer dialog and prints only on OK. PrintDocument.Print runs the whole
        /// BeginPrint, PrintPage and EndPrint cycle before it returns, so DocumentPrinted is raised
        /// after printing, with null event args.
        /// </summary>
        public void PrintWithDialog(bool Prnt)
        {
            ForPrint = Prnt;
            PrintDialog dialog = new PrintDialog();
            dialog.Document = this;
            dialog.UseEXDialog = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.Print();
                this.DocumentPrinted(this, null);
            }
        }
        /// <summary>
        /// Replaces the list's contents with one entry per visible column wider than 2 units, in
        /// grid order. Each entry takes the caption, plus font and colour falling back to the
        /// grid's own, and a width proportional to ReportWidth. Widths 1, 150 and 450 with
        /// ReportWidth 752 drop the first column and give 188 and 564. Integer truncation can leave
        /// the total a few units short of ReportWidth.
        /// </summary>
        private void SelectColumns(List<ColForPrint> cols, TenTec.Windows.iGridLib.iGrid grid)
        {
            int totalWidth = 0; cols.Clear();
            foreach (iGCol col in grid.Cols)
            {
                if (col.Visible && col.Width > 2) totalWidth += col.Width;
            }
            for (int i = 0; i < grid.Cols.Count; i++)
            {
                if (grid.Cols[i].Visible && grid.Cols[i].Width > 2)
                {
                    ColForPrint printCol = new ColForPrint();
                    iGCol col = grid.Cols[i];
                    printCol.ColKey = col.Key;
                    printCol.ColIndex = col.Index;
                    printCol.ColSortIndex = i;
                    printCol.mFont = Functions.IfNullFont(col.CellStyle.Font, grid.Font);
                    printCol.mColor = new SolidBrush(Functions.IfNullColor(col.CellStyle.ForeColor, grid.ForeColor));
                    printCol.ColText = Functions.CString(col.Text);
                    double width = (double)col.Width;
                    width /= totalWidth;
                    printCol.ColWidht = (int)(width * MySetup.ReportWidth);
                    cols.Add(printCol);
                }
            }
        }
        /// <summary>
        /// Moves all four vertical cursors back to the top margin at the start of each page.
        /// </summary>
        private void ResetPositions()
        {
            currentY = MySetup.TopMargo;
            farY = MySetup.TopMargo;
            nearY = MySetup.TopMargo;
            middleY = MySetup.TopMargo;
        }
        #region WORD PRINTER

        /// <summary>
        /// One-based page number, set to 1 by InitPrint and advanced by OnPrintPage only when
        /// another page follows.
        /// </summary>
        public int CurrentPage = 0;
        /// <summary>
        /// Vertical position where the next block is drawn; the print methods read and advance it.
        /// </summary>
        private Int32 currentY = 0;
        public Int32 PagesCount = 0;
        public Pen TextBorder = null;
        public Boolean ViewOnAllPages = true;
        /// <summary>
        /// When true, inner column lines use the heavier BorderPen instead of LinePen.
        /// </summary>
        public Boolean ShowColumns = true;
        #region FORMATS

        private StringFormat footerFormat = null;
        #endregion
        #region COLORS
        /// <summary>
        /// BorderPen draws table edges and header rules; LinePen draws the lighter rules between
        /// rows and columns.
        /// </summary>
        public Pen BorderPen = new Pen(Color.Black, 1);
        public Pen LinePen = new Pen(Color.Black, 1);
        #endregion COLORS
        #endregion WORD PRINTER

        /// <summary>
        /// Next detail row to print; it survives across pages, so a row that didn't fit is printed
        /// first on the next page.
        /// </summary>
        private Int32 currentRowIndex = 0;

        private Color gridBackColor = Color.Empty;
        /// <summary>
        /// Summed table width used for header and footer grid rule lines; zero means not yet
        /// measured in this job.
        /// </summary>
        private Int32 tableWidth = 0;

        /// <summary>
        /// Set by PrintWithDialog; while true, InitPrint shifts the left margin 20 units left, and
        /// OnEndPrint undoes the shift and clears the flag.
        /// </summary>
        public Boolean ForPrint = false;

        /// <summary>
        /// When true, backgrounds and the report image go through the Functions black conversion
        /// helpers, and cell text prints in black.
        /// </summary>
        public bool BlackGradual = true;
        private Boolean firstRowOnPage = false;
        public Image ReportImage;
        /// <summary>
        /// currentControlIndex is where PrintControls resumes in its list; farY, nearY and middleY
        /// are the bottoms of the far-side, near-side and centred control lanes.
        /// </summary>
        private Int32 currentControlIndex = 0, farY = 0, nearY = 0, middleY = 0;
        /// <summary>
        /// When false, the report image prints on page 1 only.
        /// </summary>
        public Boolean ImageForAllPages = false;
        #region Print Setting
        /// <summary>
        /// When true, PrintRows starts a new page whenever the row level drops.
        /// </summary>
        public Boolean PageForEachGroup = false;
        /// <summary>
        /// Cached by PageFooterBounds; zero width means not yet computed, and OnBeginPrint clears
        /// it so each job uses current page settings.
        /// </summary>
        private Rectangle pageFooterRect = new Rectangle(0, 0, 0, 0);

        #endregion Print Setting
        public StringAlignment ImageAlignment = StringAlignment.Near;
        /// <summary>
        /// Level of the previous detail row, compared by PrintRows to detect a group ending.
        /// </summary>
        private Int32 lastGroupLevel = 0;
        private Int32 maxRowLevel = 0;
        #region Document printing
        /// <summary>
        /// Runs once per print job before the first page, clearing the cached table width and
        /// footer band before InitPrint rebuilds the layout.
        /// </summary>
        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            tableWidth = 0;
            pageFooterRect = new Rectangle(0, 0, 0, 0);
            InitPrint();
            currentControlIndex = 0;
            if (PageForEachGroup)
            {
                maxRowLevel = GetMaxRowLevel();
                lastGroupLevel = 0;
            }
        }
        /// <summary>
        /// Return the deepest row level
        /// </summary>
        /// <returns></returns>
        private Int32 GetMaxRowLevel()
        {
            Int32 maxLevel = 0;
            foreach (iGRow row in MyReportGrid.Details.Rows)
            {
                if (row.Level > maxLevel) maxLevel = row.Level;
            }
            return maxLevel;
        }

        /// <summary>
        /// Print the controls that set by user - Header or Footer Controls
        /// </summary>
        private bool PrintControls(System.Drawing.Graphics g, List<ControlInPrint> controls)
        {
            // Lines every lane up at the lowest of currentY and the three lane cursors, so new
            // controls start below everything already printed on the page.
            int top = currentY;
            if (top < farY) top = farY;
            if (top < nearY) top = nearY;
            if (top < middleY) top = middleY;
            currentY = top;
            farY = top;
            nearY = top;
            middleY = top;
            string text = "";
            // Starts at currentControlIndex so a list cut off by a full page resumes. Null or
            // blank entries are skipped, and so are entries not marked for all pages after page 1.
            for (int i = currentControlIndex; i < controls.Count; i++)
            {
                if (controls[i].ControlForPrint != null)
                {
                    if (CurrentPage == 1 || controls[i].ForAllPages)
                    {
                        if (controls[i].ControlForPrint.Trim().Length > 0)
                        {
                            text = controls[i].ControlForPrint;
                            if (!PrintControl(text, controls[i].ControlSide,
                                controls[i].PrintFont, g,
                                new SolidBrush(controls[i].ForColor),
                                controls[i].DrawLines, controls[i].RcPen,
                                controls[i].BackColor,
                                controls[i].TxtFormat))
                            { return false; }
                            // Records the index of the last control printed; a later call starts
                            // from that index.
                            currentControlIndex = i;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Print the control and return false if the control could not be fully printed on the page
        /// </summary>
        private bool PrintControl(string Cr, SideControl CSide, Font PrintFont, Graphics g, Brush FColor, bool DrawLines, Pen RcPen, Brush BColor, StringFormat RangeFormat)
        {
            // Measures the text wrapped to the report width, and the box is exactly that size.
            Rectangle Rect = new Rectangle();
            SizeF textSize = g.MeasureString(Cr, PrintFont, MySetup.ReportWidth, centerFormat);
            Rect.Size = textSize.ToSize();
            Rect.Size = new Size(Rect.Width, Rect.Height);
            // Each side keeps its own Y cursor, so far and near controls stack independently and
            // can sit beside each other; right to left swaps the margins that far and near use.
            switch (CSide)
            {
                case SideControl.Far:

                    if (rightToLeft) Rect.Location = new Point(MySetup.LeftMargo, farY);
                    else Rect.Location = new Point(MySetup.ReportWidth - Rect.Width + MySetup.LeftMargo, farY);

                    // The next far control starts 15 units below this one: a height of 20 at farY
                    // 25 moves farY to 60. The overflow check comes after the cursor moves and
                    // before drawing, so a control that would cross the bottom isn't drawn, and
                    // false makes the caller start a new page.
                    farY += Rect.Height + 15;
                    if (currentY < farY) currentY = farY;
                    if (farY > MySetup.TopMargo + MySetup.ReportHight) return false;
                    break;
                case SideControl.Middle:
                    Rect.Location = new Point((MySetup.ReportWidth - Rect.Width) / 2 + MySetup.LeftMargo, middleY);
                    middleY += Rect.Height + 15;
                    if (currentY < middleY)
                    {
                        currentY = middleY;
                    }
                    // A centred control pushes both side lanes below it, so later side controls
                    // can't overlap it.
                    if (farY < middleY) farY = middleY;
                    if (nearY < middleY) nearY = middleY;
                    if (middleY > MySetup.TopMargo + MySetup.ReportHight) return false;
                    break;
                case SideControl.Near:
                    if (rightToLeft) Rect.Location = new Point(MySetup.ReportWidth - Rect.Width + MySetup.LeftMargo, nearY);
                    else Rect.Location = new Point(MySetup.LeftMargo, nearY);
                    nearY += Rect.Height + 15;
                    if (currentY < nearY) currentY = nearY;
                    if (nearY > MySetup.TopMargo + MySetup.ReportHight) return false;
                    break;
            }
            // Boxed text moves 10 units down inside the space already reserved. The border is
            // padded on each side by the pen width plus 4, which is 5 for a 1-unit pen.
            if (DrawLines) Rect.Location = new Point(Rect.X, Rect.Y + 10);
            if (DrawLines)
            {
                // The fill is skipped when the brush is the shared Brushes.White instance,
                // compared by reference.
                if (BColor != null && BColor != Brushes.White) g.FillRectangle(BColor, Rect);
                Int32 padding = (Int32)RcPen.Width + 4;
                g.DrawRectangle(RcPen, new Rectangle(Rect.X - padding, Rect.Y - padding, Rect.Width + padding * 2, Rect.Height + padding * 2));
            }
            if (RangeFormat == null)
                g.DrawString(Cr, PrintFont, FColor, new Rectangle(Rect.X, Rect.Y, Rect.Width, Rect.Height), centerFormat);
            else
                g.DrawString(Cr, PrintFont, FColor, new Rectangle(Rect.X, Rect.Y, Rect.Width, Rect.Height), RangeFormat);

            return true;
        }

        /// <summary>
        /// Draws the image at its natural pixel size at currentY only when its height fits;
        /// otherwise nothing is drawn on this page. Centred example: LeftMargo 50, ReportWidth 752
        /// and a 200-wide image give x = 50 + 376 − 100 = 326. With BlackGradual on, ReportImage
        /// must be a Bitmap, because it is cast for conversion.
        /// </summary>
        private void PrintReportImage(Graphics g)
        {
            if (ReportImage != null)
            {
                int imageHeight = ReportImage.Height;
                int imageWidth = ReportImage.Width;
                if (FitsOnPage(imageHeight))
                {
                    switch (ImageAlignment)
                    {
                        case StringAlignment.Near:
                            if (BlackGradual)
                                g.DrawImage(Functions.GetBlackImage((Bitmap)ReportImage), new Rectangle(MySetup.LeftMargo, currentY, imageWidth, imageHeight));
                            else
                                g.DrawImage(ReportImage, new Rectangle(MySetup.LeftMargo, currentY, imageWidth, imageHeight));
                            break;
                        case StringAlignment.Center:
                            if (BlackGradual)
                                g.DrawImage(Functions.GetBlackImage((Bitmap)ReportImage), new Rectangle(MySetup.LeftMargo + (MySetup.ReportWidth / 2) - (imageWidth / 2), currentY, imageWidth, imageHeight));
                            else
                                g.DrawImage(ReportImage, new Rectangle(MySetup.LeftMargo + (MySetup.ReportWidth / 2) - (imageWidth / 2), currentY, imageWidth, imageHeight));

                            break;
                        case StringAlignment.Far:
                            if (BlackGradual)
                                g.DrawImage(Functions.GetBlackImage((Bitmap)ReportImage), new Rectangle(MySetup.LeftMargo + MySetup.ReportWidth - imageWidth, currentY, imageWidth, imageHeight));
                            else
                                g.DrawImage(ReportImage, new Rectangle(MySetup.LeftMargo + MySetup.ReportWidth - imageWidth, currentY, imageWidth, imageHeight));

                            break;
                    }
                    currentY += imageHeight + 1;
                }
            }
        }
        #endregion Document printing
        #region INTERNAL PRINT PROCESS
        /// <summary>
        /// Called once per page. It resets the cursors, draws the watermark and image, then runs
        /// whichever stages CurrentGrid allows, in header, details, footer order. One page can hold
        /// the end of one stage and the start of the next.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            #region INIT SETTINGS
            // When the header repeats on every page, header controls restart from the first on
            // each page; otherwise the index is kept so an unfinished list resumes.
            if (!DatabaseProperties.ReportHeaderOnFirstPageOnly) currentControlIndex = 0;
            ResetPositions();
            PrintWatermark(e.Graphics);
            firstRowOnPage = true;
            if (ImageForAllPages)
            {
                PrintReportImage(e.Graphics);
            }
            else
            {
                if (CurrentPage == 1) PrintReportImage(e.Graphics);
            }
            #endregion INIT SETTINGS

            #region PRINT HEADER
            // The header stage runs while still in Header, or on every page when the header
            // repeats; PrintHeaderGrid itself limits the grid to page 1 in the first case.
            if (CurrentGrid == iCurrentGrid.Header || !DatabaseProperties.ReportHeaderOnFirstPageOnly)
            {
                if (!PrintControls(e.Graphics, HeaderControls))
                {
                    e.HasMorePages = true; return;
                }
                PrintHeaderGrid(MyReportGrid.Header.Rows, e);
            }
            #endregion PRINT HEADER

            #region PRINT REPORT - GRID CONTENT

            if (CurrentGrid == iCurrentGrid.Report)
            {
                #region SELECTED RECORD ONLY
                // When the details grid has a selection, only the selected rows are printed.
                if (MyReportGrid.Details.SelectedRows.Count > 0)
                    PrintSelectedRows(MyReportGrid.Details.SelectedRows, e, MyReportGrid.Details.Font, MyReportGrid.Details.ForeColor);
                #endregion SELECTED RECORD ONLY

                #region WHOLE TABLE CONTENT
                else PrintRows(MyReportGrid.Details.Rows, e, MyReportGrid.Details.Font,
                        MyReportGrid.Details.ForeColor);
                #endregion WHOLE TABLE CONTENT
            }
            #endregion PRINT REPORT - GRID CONTENT

            #region PRINTING FOOTER
            // The footer stage runs only while FooterVisible is set; footer controls that overflow
            // request another page and resume from currentControlIndex.
            if (CurrentGrid == iCurrentGrid.Footer && MyReportGrid.FooterVisible)
            {
                PrintFooterGrid(e);
                if (!PrintControls(e.Graphics, FooterControls)) e.HasMorePages = true;
            }
            #endregion PRINTING FOOTER

            #region Print Page footer
            // InitPrint sets CurrentPage to 1, so the page footer line from GridPrintTools is
            // drawn on every page that reaches this step, inside PageFooterBounds.
            if (CurrentPage > 0) e.Graphics.DrawString(GridPrintTools.GetFooterForPrint(this), new Font("Verdana", 8), Brushes.Black,
                PageFooterBounds, centerFormat);

            #endregion Print Page footer

            #region UPDATE PAGE NUMBER
            // Incrementing only when another page follows keeps CurrentPage equal to the number of
            // pages printed, which OnEndPrint stores.
            if (e.HasMorePages) CurrentPage++;
            #endregion
        }
        /// <summary>
        /// A 25-unit-high band computed once per job from the default page settings. In portrait,
        /// 827×1169 paper with left margin 50, right 25 and bottom 25 gives x 50, y 1144 and width
        /// 752; landscape builds it from the swapped dimensions.
        /// </summary>
        private Rectangle PageFooterBounds
        {
            get
            {
                if (pageFooterRect.Width == 0)
                {
                    System.Drawing.Printing.Margins margins = DefaultPageSettings.Margins;
                    PaperSize paper = DefaultPageSettings.PaperSize;
                    if (DefaultPageSettings.Landscape)
                        pageFooterRect = new Rectangle(margins.Top, paper.Width - margins.Right, paper.Height - (margins.Top + margins.Bottom), 25);
                    else
                        pageFooterRect = new Rectangle(margins.Left, paper.Height - margins.Bottom, paper.Width - (margins.Left + margins.Right), 25);
                }
                return pageFooterRect;
            }
        }
        #endregion INTERNAL PRINT PROCESS
        #endregion GridPrint
    }
}
