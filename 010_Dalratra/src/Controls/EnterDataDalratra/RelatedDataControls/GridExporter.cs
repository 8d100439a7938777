/*
 * Exports the visible rows of an iGrid into a new Excel worksheet through COM interop, writing one
 * grid row per timer tick while a small topmost dialog shows progress. ShowMe must run first: it
 * stores the grid, collects its visible rows and fixes how many will be exported.
 * GridExporter_Load then picks the exported columns, creates the workbook and writes the header
 * row, and ExportTimer_Tick writes each following row. Rows whose successors sit at a deeper Level
 * are recorded by AddMerge, and FixSizes later turns their child rows into Excel outline groups.
 * When the last row is written the form closes and GridExporter_FormClosing makes Excel visible.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrRibbon;

using Microsoft.Office.Interop.Excel;

using System.Drawing;
namespace Dalratra.Controls.EnterDataDalratra.RelatedDataControls
{
    public partial class GridExporter : Dalratra.Controls.Forms.XtrForm
    {
        #region Internal Components
        /// <summary>
        /// Open parent rows waiting to be grouped: IntKey is the parent's index in iGRows, IntValue
        /// is the sheet row where its children begin.
        /// </summary>
        List<IntAndInt> mergeRowsRecord = new List<IntAndInt>();
        string strMergText = "";
        iGrid ForGrid;
        /// <summary>
        /// Number of visible rows to export, set by ShowMe.
        /// </summary>
        int iLastRow = -1;
        private System.Windows.Forms.Timer ExportTimer;
        /// <summary>
        /// Exported columns in display order: Total holds the grid column index, Quantity the
        /// width, Remarks the number format, CustomerCode the header text.
        /// </summary>
        List<ReceiptModels.ReceiptRecord> MyInitCols;
        private Workbook oWB;
        private Worksheet oSheet;
        /// <summary>
        /// iRowNumberDone indexes the next entry of iGRows; iRowNumber is the next 1-based sheet
        /// row, and row 1 is the header.
        /// </summary>
        int iRowNumberDone = 0,iRowNumber=1;
        Color cBackColor = new Color();
        /// <summary>
        /// Set while a tick is being processed so that an overlapping tick returns at once.
        /// </summary>
        bool bInRollUp = false;
        string sStatus="";
        /// <summary>
        /// Snapshot of the grid's visible rows, so hidden rows never reach the sheet.
        /// </summary>
        List<iGRow> iGRows;
        
        #endregion Internal Components
        #region Constructors
        /// <summary>
        /// Strings are initialized first because InitializeComponent reads every control's texts
        /// from the string table.
        /// </summary>
        public GridExporter()
        {
            StringTable.StringTable.InitializeStrings();
            InitializeComponent();
        }
        #endregion

        #region Methods


        /// <summary>
        /// Keeps only visible columns that are wider than 2 and have a key, then orders them by
        /// display Order.
        /// </summary>
        private List<ReceiptModels.ReceiptRecord> GetMyColumns()
        {
            List<ReceiptModels.ReceiptRecord> cols = new List<ReceiptModels.ReceiptRecord>();
            for (int i = 0; i < ForGrid.Cols.Count; i++)
                
                if (ForGrid.Cols[i].Width > 2 && !Dalratra.Classes.Functions.NoText(ForGrid.Cols[i].Key) && ForGrid.Cols[i].Visible)
                {
                    
                    ReceiptModels.ReceiptRecord c = new ReceiptModels.ReceiptRecord();
                    c.Reference = Dalratra.Classes.Functions.CString(ForGrid.Cols[i].Key);
                    c.Total = i;
                    c.Sequence = ForGrid.Cols[i].Order;
                    c.Quantity = ForGrid.Cols[i].Width;
                    // With a format string, the text after the first occurrence of one
                    // string-table text and before the first occurrence of another becomes the
                    // Excel number format; if the first text is absent, IndexOf returns -1 and the
                    // cut starts at position 0.
                    if (!Dalratra.Classes.Functions.NoText(ForGrid.Cols[i].CellStyle.FormatString))
                    {
                        
                        strMergText = ForGrid.Cols[i].CellStyle.FormatString;
                        strMergText = strMergText.Substring(strMergText.IndexOf(StringTable.StringTable.GetString2(129494)) + 1);
                        strMergText = strMergText.Substring(0, strMergText.IndexOf(StringTable.StringTable.GetString2(1378)));
                        c.Remarks = strMergText;

                    }
                    else c.Remarks = "";
                    c.CustomerCode = Dalratra.Classes.Functions.CString(ForGrid.Cols[i].Text);
                    cols.Add(c);
                }
            // Exchange sort on Sequence, ascending; columns with equal Order keep their relative
            // position because only a strictly greater value swaps.
            for (int i = 0; i < cols.Count; i++)
            {
                for (int j = i + 1; j < cols.Count; j++)
                {
                    if (cols[i].Sequence > cols[j].Sequence)
                    {
                        ReceiptModels.ReceiptRecord temp = new ReceiptModels.ReceiptRecord();
                        temp.Reference = cols[j].Reference;
                        temp.Total = cols[j].Total;
                        temp.Sequence = cols[j].Sequence;
                        temp.Quantity = cols[j].Quantity;
                        temp.CustomerCode = cols[j].CustomerCode;
                        temp.Remarks = cols[j].Remarks;
                        cols[j] = cols[i];
                        cols[i] = temp;
                    }

                }
            }
            return cols;
        }
        /// <summary>
        /// Groups the children of every open parent whose Level is at or above ColsNum, from the
        /// parent's first child row to StartRow - 1, the last row written so far.
        /// </summary>
        private void FixSizes(int ColsNum, int StartRow, Worksheet CurrentSheet)
        {
            // Runs backwards so RemoveAt does not shift records that have not been visited yet.
            for (int i = mergeRowsRecord.Count - 1; i > -1; i--)
            {
                if (Dalratra.Classes.Functions.CInt(iGRows[mergeRowsRecord[i].IntKey].Level) >= ColsNum)
                {
                    CurrentSheet.get_Range(mergeRowsRecord[i].IntValue + StringTable.StringTable.GetString2(129494) + mergeRowsRecord[i].IntValue, (StartRow - 1) + StringTable.StringTable.GetString2(129494) + (StartRow - 1)).Group(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    mergeRowsRecord.RemoveAt(i);
                }
            }
        }


   

        /// <summary>
        /// Must run before the form loads, because GridExporter_Load reads ForGrid and the timer
        /// reads iGRows and iLastRow.
        /// </summary>
        public void ShowMe(iGrid ForGrid, int LastRow)
        {

            sStatus = Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(1144320)) + StringTable.StringTable.GetString2(17534);
            this.ForGrid = ForGrid;

            iGRows = new List<iGRow>();
            for (int i = 0; i < this.ForGrid.Rows.Count; i++)
                if (this.ForGrid.Rows[i].Visible)
                    iGRows.Add(this.ForGrid.Rows[i]);
            // A negative LastRow exports every visible row; otherwise the count is capped, e.g. 50
            // visible rows with LastRow 20 gives 20, and LastRow 80 gives 50.
            iLastRow = LastRow>-1?Math.Min(LastRow, iGRows.Count) : iGRows.Count;
            // One extra progress step covers the header, so 20 rows give Maximum 21 starting at
            // Value 1.
            this.ExportProgress.Maximum = iLastRow + 1;
            this.ExportProgress.Value = 1;
            this.Load += new System.EventHandler(this.GridExporter_Load);
            ShowMe(this.ForGrid.FindForm());
        }



        #endregion Methods

        private void GridExporter_Load(object sender, EventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(StringTable.StringTable.GetString2(1092758));
            MyInitCols = GetMyColumns();
            // The Excel application object is shared through FastExport.Excl and created only when
            // none exists yet.
            if (Dalratra.Classes.FastExport.Excl == null) Dalratra.Classes.FastExport.Excl = new Microsoft.Office.Interop.Excel.Application();

            ExportTimer = new System.Windows.Forms.Timer();
            ExportTimer.Tick += new System.EventHandler(this.ExportTimer_Tick);
            oWB = (Workbook)Dalratra.Classes.FastExport.Excl.Workbooks.Add(1);
            oSheet = (Worksheet)(oWB.Sheets[1]);
            oSheet.Cells.VerticalAlignment = Constants.xlCenter;
            if (this.ForGrid.RightToLeft == RightToLeft.Yes)
            {
                oSheet.DisplayRightToLeft = true;
                oSheet.Cells.ReadingOrder = (int)Constants.xlRTL;
                oSheet.Cells.HorizontalAlignment = Constants.xlRight;
            }
            else
            {
                oSheet.DisplayRightToLeft = false;
                oSheet.Cells.ReadingOrder = (int)Constants.xlLTR;
                oSheet.Cells.HorizontalAlignment = Constants.xlLeft;
            }
            ExportTimer.Interval = 1;
            ExportTimer.Enabled = true;
            cBackColor = Color.Empty;
            // Sets each column's width (a width of 120 becomes 12) and number format, then writes
            // the header text and borders row 1 from this column to the last.
            for (int i = 0; i < MyInitCols.Count; i++)
            {
                string sCol = Dalratra.Classes.Functions.ExcelColumnName(i + 1);
                oSheet.get_Range(sCol + StringTable.StringTable.GetString2(129494) + sCol, Type.Missing).ColumnWidth = MyInitCols[i].Quantity / 10;
                oSheet.get_Range(sCol + StringTable.StringTable.GetString2(129494) + sCol, Type.Missing).NumberFormat = MyInitCols[i].Remarks;
                oSheet.Cells[1, i + 1] = MyInitCols[i].CustomerCode;
                GetBorder(oSheet.get_Range(oSheet.Cells[1, i + 1], oSheet.Cells[1, MyInitCols.Count]));
            }
            // Moves past the header so the first data row lands on sheet row 2.
            iRowNumber++;
        }
        /// <summary>
        /// Each tick exports exactly one grid row; the interval grows by 1 for every tick skipped
        /// while busy and shrinks back toward 1 once ticks get through.
        /// </summary>
        private void ExportTimer_Tick(object sender, EventArgs e)
        {
            if (bInRollUp)
            {
                ExportTimer.Interval = ExportTimer.Interval + 1;
                return;
            }
            else
            {
                if (ExportTimer.Interval > 1)
                    ExportTimer.Interval = ExportTimer.Interval - 1;
                bInRollUp = true;
                // When the Level drops below the previous row's, the groups that just ended are
                // closed before this row is written.
                if (iRowNumberDone > 0)
                {
                    if (mergeRowsRecord.Count > 0)
                        if (Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone].Level) < Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone - 1].Level))
                            FixSizes(Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone].Level), iRowNumber, oSheet);
                    // A following row at a deeper Level makes this row a parent whose children
                    // start on the next sheet row.
                    if (iRowNumberDone < iGRows.Count - 1)
                        if (Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone + 1].Level) > Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone].Level))
                            AddMerge(iRowNumberDone, iRowNumber + 1, Dalratra.Classes.Functions.CString(iGRows[iRowNumberDone].RowTextCell.Value));
                }
                else

                    if (iRowNumberDone < iGRows.Count - 1)
                    {
                        if (Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone + 1].Level) > Dalratra.Classes.Functions.CInt(iGRows[iRowNumberDone].Level))
                            AddMerge(iRowNumberDone, iRowNumber + 1, Dalratra.Classes.Functions.CString(iGRows[iRowNumberDone].RowTextCell.Value));
                    }


                if (iRowNumberDone >= iGRows.Count)
                {
                    // No visible rows: only the header row is written.
                }
                else if (iGRows[iRowNumberDone].Type == iGRowType.Normal)
                {
                    // Values are read by the original grid column index in Total, so hidden or
                    // skipped columns leave no gap.
                    for (int j = 0; j < MyInitCols.Count; j++)
                    {
                        oSheet.Cells[iRowNumber, j + 1] = iGRows[iRowNumberDone].Cells[MyInitCols[j].Total].Value;
                        // The cell's own back color wins; if empty, the row style's color is used,
                        // and nothing is painted when both are empty.
                        cBackColor = iGRows[iRowNumberDone].Cells[MyInitCols[j].Total].BackColor;
                        if (cBackColor == Color.Empty)
                            if (iGRows[iRowNumberDone].CellStyle != null)
                                cBackColor = iGRows[iRowNumberDone].CellStyle.BackColor;
                        if (cBackColor != Color.Empty)
                            oSheet.get_Range(oSheet.Cells[iRowNumber, j + 1], oSheet.Cells[iRowNumber, j + 1]).Interior.Color = Dalratra.Classes.Functions.RGB(cBackColor.R, cBackColor.G, cBackColor.B);
                    }
                }
                else
                {
                    // Non-normal rows are written as one title cell merged and centered across all
                    // exported columns.
                    oSheet.Cells[iRowNumber, 1] = iGRows[iRowNumberDone].RowTextCell.Value;
                    oSheet.get_Range(oSheet.Cells[iRowNumber, 1], oSheet.Cells[iRowNumber, MyInitCols.Count]).MergeCells = true;
                    oSheet.get_Range(oSheet.Cells[iRowNumber, 1], oSheet.Cells[iRowNumber, MyInitCols.Count]).HorizontalAlignment = Constants.xlCenter;
                    GetBorder(oSheet.get_Range(oSheet.Cells[iRowNumber, 1], oSheet.Cells[iRowNumber, MyInitCols.Count]));
                }

                iRowNumberDone++;
                iRowNumber++;
                // After k rows iRowNumber is k + 2, so the export ends once k reaches iLastRow:
                // with iLastRow 20 that happens after the 20th row, when iRowNumber is 22.
                if (iRowNumber > iLastRow + 1)
                {
                    if (iLastRow > 0)
                    {
                        oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[iRowNumber, 1]).RowHeight = 14;
                        // If the last row is still nested, only the most recently opened group is
                        // closed, reaching to the final written row.
                        if ((Dalratra.Classes.Functions.CInt(iGRows[iGRows.Count - 1].Level) > 0) && (mergeRowsRecord.Count > 0))
                        {
                            oSheet.get_Range(mergeRowsRecord[mergeRowsRecord.Count - 1].IntValue + StringTable.StringTable.GetString2(129494) + mergeRowsRecord[mergeRowsRecord.Count - 1].IntValue, (iRowNumber - 1) + StringTable.StringTable.GetString2(129494) + (iRowNumber - 1)).Group(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                            
                        }
                        GetBorder(oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[1, MyInitCols.Count]));
                        oSheet.get_Range(oSheet.Cells[1, 1], oSheet.Cells[1, MyInitCols.Count]).HorizontalAlignment = Constants.xlCenter;
                        
                    }
                    // Width, format and header are applied again at the end, and borders are drawn
                    // from each header cell down to the last written row.
                    for (int j = 0; j < MyInitCols.Count; j++)
                    {
                        string sCol = Dalratra.Classes.Functions.ExcelColumnName(j + 1);
                        oSheet.get_Range(sCol + StringTable.StringTable.GetString2(129494) + sCol, Type.Missing).ColumnWidth = MyInitCols[j].Quantity / 10;
                        oSheet.get_Range(sCol + StringTable.StringTable.GetString2(129494) + sCol, Type.Missing).NumberFormat = MyInitCols[j].Remarks;
                        oSheet.Cells[1, j + 1] = MyInitCols[j].CustomerCode;
                        GetBorder(oSheet.get_Range(oSheet.Cells[1, j + 1], oSheet.Cells[iRowNumber - 1, MyInitCols.Count]));
                    }
                    // Stopping the timer before Close keeps another tick from writing after the
                    // form is gone.
                    ExportTimer.Enabled = false;
                    this.Close();
                }
                else
                {
                    ExportProgress.Value++;
                    // Shows the count of rows done out of iLastRow, joined by a string-table text.
                    StatusLabel.Text = sStatus + (iRowNumber - 1).ToString() + StringTable.StringTable.GetString2(1144342) + iLastRow.ToString();
                }
                bInRollUp = false;

            }
        }



        /// <summary>
        /// Records a parent row and writes its text into column 1 of the current sheet row;
        /// grouping happens later in FixSizes or at the end of the export.
        /// </summary>
        private void AddMerge(int RowIndex,int TheRow,string Text)
        {
            IntAndInt myInt;
            myInt = new IntAndInt();
            
            

            myInt.IntKey = RowIndex;
            myInt.IntValue = TheRow;
            
            oSheet.Cells[iRowNumber,1] = Text;
            
            mergeRowsRecord.Add(myInt);
        }
        /// <summary>
        /// Runs however the form closes, including the close button, so Excel is shown and
        /// maximized even when the export stops early.
        /// </summary>
        private void GridExporter_FormClosing(object sender, FormClosingEventArgs e)
        {
            ExportTimer.Enabled = false;
            if(!Dalratra.Classes.FastExport.Excl.Visible)Dalratra.Classes.FastExport.Excl.Visible=true;
            Dalratra.Classes.FastExport.Excl.WindowState = XlWindowState.xlMaximized;
        }
        /// <summary>
        /// Draws thin continuous outer edges and inner vertical lines, with dotted inner horizontal
        /// lines between rows.
        /// </summary>
        private void GetBorder(Range x)
        {
            x.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
            x.Borders[XlBordersIndex.xlEdgeTop].ColorIndex = 0;
            x.Borders[XlBordersIndex.xlEdgeTop].Weight = XlBorderWeight.xlThin;
            x.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
            x.Borders[XlBordersIndex.xlEdgeBottom].ColorIndex = 0;
            x.Borders[XlBordersIndex.xlEdgeBottom].Weight = XlBorderWeight.xlThin;
            x.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
            x.Borders[XlBordersIndex.xlEdgeLeft].ColorIndex = 0;
            x.Borders[XlBordersIndex.xlEdgeLeft].Weight = XlBorderWeight.xlThin;
            x.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
            x.Borders[XlBordersIndex.xlEdgeRight].ColorIndex = 0;
            x.Borders[XlBordersIndex.xlEdgeRight].Weight = XlBorderWeight.xlThin;
            x.Borders[XlBordersIndex.xlInsideVertical].LineStyle = XlLineStyle.xlContinuous;
            x.Borders[XlBordersIndex.xlInsideVertical].ColorIndex = 0;
            x.Borders[XlBordersIndex.xlInsideVertical].Weight = XlBorderWeight.xlThin;
            x.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = XlLineStyle.xlDot;
            x.Borders[XlBordersIndex.xlInsideHorizontal].ColorIndex = 0;
            x.Borders[XlBordersIndex.xlInsideHorizontal].Weight = XlBorderWeight.xlThin;

        }
    }
}
