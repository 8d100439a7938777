/*
 * Prints a card as a PrintDocument, page by page, from either a grid's rows or a set of header,
 * body and footer layout rows. OnPrintPage drives each page: for a grid source it calls PrintRows,
 * which prints rows one at a time through PrintPageSection, and otherwise it calls
 * PrintPageSection once. PrintPageSection draws the header cells, then body rows from nextRowIndex
 * until one does not fit, then the footer cells, and returns -1 when a page break is needed.
 * Fields such as nextRowIndex, columnOffset and PagesCount carry the position from one page to the
 * next. Small DataView helpers read one property value by row filter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Report;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.XtraControls.XtrGrid;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Drawing;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : PrintDocument
    {
        // The declarations of CardPrenter's fields were not in the tree: written from their uses (the constructor in
        // CardPrenter.ConstructorAndColumnText.cs gives most of them their first values; the header and footer tables start empty).
        public string MinusText;
        private int previousIndex;
        public int PrintingIndex;
        public List<Strings5AndInt> GridCondition;
        private List<int> selectedIndexes;
        public string CardGuide;
        public int CardID;
        public bool IsOldForm;
        public Form MyForm;
        public int ReportLanguage;
        public Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid MyReportSource;
        private bool isPrinting;
        private bool hasPendingPage;
        private bool SourceIsGrid;
        private int printCopies;
        /// <summary>
        /// Index of the next grid row PrintRows prints; it grows by one per row drawn and is
        /// compared with MyReportSource.Rows.Count to decide whether more pages follow.
        /// </summary>
        private int columnOffset;
        /// <summary>
        /// Upper bound on the number of grid rows PrintRows prints on one page.
        /// </summary>
        private int rowStep;
        private int CurrentRecord;
        private bool isFirstPage;
        private bool isLastPage;
        private int leftOffset;
        private int rightOffset;
        private int recordOffset;
        /// <summary>
        /// Raised by one at the start of every page in OnPrintPage.
        /// </summary>
        public int CurrentPage;
        /// <summary>
        /// Body layout rows; each row's Descriptions, ControlType and X columns are passed to
        /// DrawRow.
        /// </summary>
        private DataTable dataTable;
        /// <summary>
        /// Header layout rows drawn at the top of every page by PrintPageSection; with no rows, no
        /// header is drawn and isFirstPage is left as it was.
        /// </summary>
        private DataTable headerTable = new DataTable();
        private DataTable footerTable = new DataTable();
        private int nextRowIndex;
        private int columnCount;
        private List<eColInfo> CurrentCols;
        /// <summary>
        /// Set to 0 before the first page, then saved and restored around the footer so footer
        /// drawing leaves it unchanged for the next page.
        /// </summary>
        private int groupLevel;
        private string lastGridId;
        /// <summary>
        /// Counts pages started; OnPrintPage uses a value above 0 to tell later pages from the
        /// first.
        /// </summary>
        public int PagesCount;
        private Color headerColor;
        private Color borderColor;
        private Brush headerBrush;
        private Brush textBrush;
        private bool showBorders;
        private bool showGrid;
        private bool showTotals;
        private string footerText;
        private List<string> fieldNames;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sourceGrid;
        private bool isExporting;
        private int lineHeight;
        private bool isMultiPage;
        private Font headerFont;
        private Font bodyFont;
        private StringFormat centerFormat;
        private StringFormat textFormat;
        private Pen borderPen;
        private Pen gridPen;
        /// <summary>
        /// GetPageHeight takes this as its result when a card overflows and no page is pending.
        /// </summary>
        private int currentLine;
        private string lastValue;
        private int pageBreakIndex;
        private PrintPageEventHandler printPageHandler;
        // The page settings the forms set the paper and margins on (the document's defaults).
        public PageSettings PageSettings { get { return DefaultPageSettings; } }
        public PageSettings card1 { get { return DefaultPageSettings; } }
        // The card prints its rows from this grid (as FastPreviewLoader.LoadSourceFromGrid does for the fast reports).
        public void LoadFromGrid(TenTec.Windows.iGridLib.iGrid grid)
        {
            SourceIsGrid = true;
            // The as cast gives null for any grid that is not an XtrEnterDataGrid, and PrintRows
            // reads MyReportSource.Rows, so only such grids can be printed this way.
            MyReportSource = grid as Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid;
        }

        // Column settings' field names in Sys_Form_DT (BuildGridColumns); the values are not in the tree, each holds its own name.
        private static class Fields
        {
            public const string C_ColPos = "C_ColPos";
            public const string C_Width = "C_Width";
            public const string C_ColKey = "C_ColKey";
            public const string C_IsReportExColumn = "C_IsReportExColumn";
            public const string C_ClFormat = "C_ClFormat";
            public const string C_Option1 = "C_Option1";
            public const string C_TextAlign = "C_TextAlign";
            public const string C_ValueType = "C_ValueType";
        }

        /// <summary>
        /// For a grid source it returns the card's CoefficientCorrect value as an integer.
        /// Otherwise it starts from leftOffset. For each CardList row matching CardGuide, it reads
        /// the row count, width and X/Y position, finds the card's grid on MyForm, builds its
        /// columns and measures its rows. When the measured height exceeds RowsCount, a pending
        /// page adds the overflow: leftOffset 40, RowsCount 100 and measured 130 give 70. With no
        /// pending page, the result becomes currentLine instead.
        /// </summary>
        int GetPageHeight()
        {
            int scrlpoint = leftOffset;
            Graphics g = null;
            if (SourceIsGrid)
            {
                return (int)Functions.GetNumber("SELECT CoefficientCorrect FROM CardList WHERE IntID=" + CardID + " AND  UnActive=0;", DataAccessingType.SqlObject);
            }
            else
            {
                // Text is measured with the form's Graphics, so MyForm must be set when the source
                // is not a grid.
                g = MyForm.CreateGraphics();
                DataTable CardDT = Functions.GetTable("SELECT CardGuide,RowsHeight,RowsHeightHltr FROM CardList WHERE IntID=" + (CardGuide ?? "").Replace("'", "''") + " AND UnActive=0;", DataAccessingType.SqlObject);
                int h = 0;
                int w = 0;
                int x = 0;
                int y = 0;
                int MaxH = 0;
                string uid = "";
                foreach (DataRow Dr in CardDT.Rows)
                {
                    uid = Functions.GetString("SELECT CardUID FROM CardList WHERE IntID=" + Dr.ItemArray[0].ToString(), DataAccessingType.String);
                    h = (int)Functions.GetNumber("SELECT RowsCount FROM CardList WHERE IntID=" + Dr.ItemArray[0].ToString(), DataAccessingType.SqlObject);
                    w = (int)Functions.GetNumber("SELECT ColumnsWidth FROM CardList WHERE IntID=" + Dr.ItemArray[0].ToString(), DataAccessingType.SqlObject);
                    y = (int)Functions.GetNumber("SELECT ColumnsY FROM CardList WHERE IntID=" + Dr.ItemArray[0].ToString(), DataAccessingType.SqlObject);
                    x = (int)Functions.GetNumber("SELECT ColumnsX FROM CardList WHERE IntID=" + Dr.ItemArray[0].ToString(), DataAccessingType.SqlObject);
                    List<eColInfo> _Columns = new List<eColInfo>();
                    if (IsOldForm)
                    {
                        // Old forms hold their grids inside the ribbon form's obdavoPanel1, so
                        // MyForm must then be an ObdavoRibbonForm and the found control an EGrid,
                        // or the casts throw.
                        EGrid ctrl = (EGrid)Functions.FindControl(uid, ((ObdavoRibbonForm)MyForm).obdavoPanel1);
                        BuildEGridColumns(Convert.ToInt32(Dr.ItemArray[0]), ref _Columns, ctrl, w);
                        MaxH = MeasureEGridRowsHeight(ctrl, Functions.CInt(Dr.ItemArray[0]), new Rectangle(x, y, w, h), g, _Columns);
                    }
                    else
                    {
                        xGrid ctrl = (xGrid)Functions.FindControl(uid, MyForm);
                        BuildGridColumns(Convert.ToInt32(Dr.ItemArray[0]), ref _Columns, ctrl, w);
                        MaxH = MeasureRowsHeight(ctrl, Functions.CInt(Dr.ItemArray[0]), new Rectangle(x, y, w, h), g, _Columns);
                    }
                    // With several matching cards, a pending page sums every card's overflow,
                    // while otherwise each overflowing card sets the result to currentLine again.
                    if (MaxH > h)
                    {
                        if (hasPendingPage)
                            scrlpoint += MaxH - h;
                        else
                            scrlpoint = currentLine;
                    }
                }

                return scrlpoint;
            }
        }
        /// <summary>
        /// Subscribers are kept in printPageHandler, and the synchronized accessors lock the
        /// instance so concurrent add and remove calls do not lose a delegate.
        /// </summary>
        public event PrintPageEventHandler PagePrinted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { printPageHandler = (PrintPageEventHandler)Delegate.Combine(printPageHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { printPageHandler = (PrintPageEventHandler)Delegate.Remove(printPageHandler, value); }
        }
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // Any page after the first sets isFirstPage, while the first (PagesCount still 0)
            // resets groupLevel; then every page resets recordOffset and sets columnCount to the
            // top margin before drawing.
            if (PagesCount > 0)
                isFirstPage = true;
            else
                groupLevel = 0;
            CurrentPage++;
            recordOffset = 0;
            columnCount = DefaultPageSettings.Margins.Top;
            PagesCount++;
            if (SourceIsGrid)
            {
                e.HasMorePages = PrintRows(e);
            }
            else
            {
                int result = PrintPageSection(e);
                // On -1 the page is cut short: HasMorePages is set and the method returns before
                // base.OnPrintPage, so neither PrintPage subscribers nor PagePrinted are raised
                // for that page. Otherwise HasMorePages keeps its value, which is false unless a
                // PrintPage handler sets it.
                if (result != -1)
                {
                }
                else
                {

                    e.HasMorePages = true;
                    return;
                }
            }
            base.OnPrintPage(e);
            if (printPageHandler != null)
                printPageHandler(this, e);
        }
        /// <summary>
        /// Returns whether another page is needed. A -1 from PrintPageSection stops at once and
        /// asks for another page without advancing columnOffset, so that row is tried again on the
        /// next page. Example: 25 rows with rowStep 10 print rows 0–9, 10–19 and 20–24, and the
        /// third page returns false because columnOffset reaches 25.
        /// </summary>
        public bool PrintRows(PrintPageEventArgs e)
        {
            int R = 0;
            bool Result = true;
            while (columnOffset < MyReportSource.Rows.Count && R < (rowStep))
            {
                if (PrintPageSection(e) > 0)
                {
                    columnOffset++;
                    R++;
                }
                else
                {
                    return true;
                }
            }
            Result = (columnOffset < this.MyReportSource.Rows.Count);

            return Result;
        }
        public void PrintWithDialog()
        {
            PrintDialog Pd = new PrintDialog();
            Pd.Document = this;
            // The document prints only when the user confirms the dialog, using the printer
            // settings chosen there.
            if (Pd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.Print();
            }
        }
        /// <summary>
        /// Returns 1 when the body finished and -1 when a body row did not fit. Header cells get as
        /// width the HiddenWidth that CardControlType holds for their Descriptions value.
        /// </summary>
        int PrintPageSection(PrintPageEventArgs e)
        {
            int ret = 1;

            if (headerTable.Rows.Count > 0)
            {
                for (int k = 0; k < headerTable.Rows.Count; k++)
                {
                    DrawCell(Convert.ToInt32(headerTable.Rows[k]["Descriptions"]), Convert.ToInt32(headerTable.Rows[k]["ControlType"]), e, headerTable.Rows[k], Convert.ToByte(headerTable.Rows[k]["X"]), false, (int)Functions.GetNumber("SELECT HiddenWidth FROM CardControlType WHERE ControlType=" + Functions.CString(headerTable.Rows[k]["Descriptions"]), DataAccessingType.SqlObject), true);
                }
                isFirstPage = true;
            }
            int index = 0;
            // nextRowIndex keeps the data-row index across pages. The next page resumes at the row
            // that did not fit, and the index goes back to 0 only once every row has been drawn.
            for (int i = nextRowIndex; i < dataTable.Rows.Count; i++)
            {
                index = Convert.ToInt32(dataTable.Rows[i]["ControlType"]);
                // Any row whose ControlType is not 10 clears showBorders, and nothing here sets it
                // back for later rows.
                if (index != 10)
                    showBorders = false;


                int _h = DrawRow(Convert.ToInt32(dataTable.Rows[i]["Descriptions"]), Convert.ToInt32(dataTable.Rows[i]["ControlType"]), e, dataTable.Rows[i], Convert.ToByte(dataTable.Rows[i]["X"]));
                // A -1 from DrawRow means the row did not fit, so the loop stops without moving
                // nextRowIndex past it.
                if (_h != -1)
                {
                }
                else
                {
                    ret = -1;
                    break;
                }
                nextRowIndex++;
            }

            // After a complete pass the index goes back to 0, so the next pass starts again from
            // the first body row.
            if (ret != -1)
                nextRowIndex = 0;
            // After the step above, one side of this test always holds, so the footer is drawn on
            // every page, whether it overflowed or not.
            if (ret < 0 || nextRowIndex == 0)
            {
                // showTotals is cleared while the footer cells are drawn and restored afterwards,
                // together with groupLevel, so the next page sees the values from before the
                // footer.
                bool LastRow = showTotals;
                int ScrlPoint = groupLevel;
                showTotals = false;

                for (int i = 0; i < footerTable.Rows.Count; i++)
                {
                    // With a pending page every footer cell takes rightOffset as its width;
                    // otherwise each looks up its own HiddenWidth.
                    if (hasPendingPage)
                        DrawCell(Convert.ToInt32(footerTable.Rows[i]["Descriptions"]), Convert.ToInt32(footerTable.Rows[i]["ControlType"]), e, footerTable.Rows[i], Convert.ToByte(footerTable.Rows[i]["X"]), true, rightOffset, false);
                    else
                        DrawCell(Convert.ToInt32(footerTable.Rows[i]["Descriptions"]), Convert.ToInt32(footerTable.Rows[i]["ControlType"]), e, footerTable.Rows[i], Convert.ToByte(footerTable.Rows[i]["X"]), true, (int)Functions.GetNumber("SELECT HiddenWidth FROM CardControlType WHERE ControlType=" + Functions.CString(footerTable.Rows[i]["Descriptions"]), DataAccessingType.SqlObject), false);
                }

                groupLevel = ScrlPoint;
                showTotals = LastRow;
            }
            return ret;
        }
        object FindPropertyValue(System.Data.DataView Dv, string filter, string field)
        {
            // The filter stays set on the caller's view afterwards, and the named field of the
            // first matching row is returned.
            Dv.RowFilter = filter;
            // Returns null when no row matches the filter.
            if (Dv.Count > 0)
                return Dv[0][field];
            else
                return null;
        }
        /// <summary>
        /// These helpers read PropertyValue or RowNumber through FindPropertyValue and pass a null
        /// from a missing row straight on to CString or CNumber.
        /// </summary>
        string GetPropertyValueText(System.Data.DataView Dv, string filter)
        {
            return Functions.CString(FindPropertyValue(Dv, filter, "PropertyValue"));
        }
        string GetStringProperty(System.Data.DataView Dv, string filter)
        {
            return Functions.CString(FindPropertyValue(Dv, filter, "RowNumber"));
        }
        double GetNumericProperty(System.Data.DataView Dv, string filter)
        {
            return Functions.CNumber(FindPropertyValue(Dv, filter, "RowNumber"));
        }
        bool IsPositiveProperty(System.Data.DataView Dv, string filter)
        {
            // True only when RowNumber converts to a number above zero.
            return (Functions.CNumber(FindPropertyValue(Dv, filter, "RowNumber")) > 0);
        }
    }
}
