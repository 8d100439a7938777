/*
 * Turns an xGrid into a table data source for the report: each grid column becomes a
 * yFastGridField, and each field holds a stack of yFastHeaderCell objects built from the grid's
 * multi-row header. The constructor that takes a grid calls LoadGrid at once. The name-only
 * constructor leaves Grid null, so LoadGrid can run only after Grid has been assigned. LoadGrid
 * reads columns left to right. RectLast carries, for each stack position, a header cell that spans
 * several columns, so the cells of later columns can link back to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class yFastGrid : yFastControl
    {
        public int HeaderRowsCount;
        public Dalratra.Controls.XtraControls.XtrGrid.xGrid Grid;
        public yFastGrid(Dalratra.Controls.XtraControls.XtrGrid.xGrid _tv, string _src)
            : base(FastObjectType.TableDataSource)
        {
            HeaderRowsCount = 0;
            Grid = null;
            Grid = _tv;
            DataSourceName = _src;
            this["Name"] = _src;
            this["Enabled"] = "true";
            this["Visible"] = "true";            
            this["Alias"] = _src;
            LoadGrid();
        }

        public yFastGrid(string _src)
            : base(FastObjectType.TableDataSource)
        {
            HeaderRowsCount = 0;
            Grid = null;
            DataSourceName = _src;
            this["Name"] = _src;
            this["Enabled"] = "true";
            this["Visible"] = "true";            
            this["Alias"] = _src;
        }

        public yFastGridField FindField(string Fw)
        {
            return (yFastGridField)FindChild(Fw);
        }
        
        public void LoadGrid()
        {
            // Needs Grid to be set; the field count and header depth both come from this grid.
            HeaderRowsCount = Grid.Header.Rows.Count;
            double hh = Grid.Header.Height;
            List<yFastHeaderCell> RectLast = new List<yFastHeaderCell>();
            while (RectLast.Count < HeaderRowsCount) RectLast.Add(null);
            for (int i = 0; i < Grid.Cols.Count; i++)
            {
                yFastGridField xField = new yFastGridField();
                xField["Name"] = Grid.Cols[i].Key;
                xField["Enabled"] = "true";
                xField["Visible"] = "true";                
                // In right-to-left mode the whole field is flagged right-to-left and aligned
                // middle-left.
                if (Classes.ProgramLanguage.IsRightToLeft)
                {
                    xField.RightToLeft = SpBoolean.True;
                    xField.Alignment = FastContentAlignment.MiddleLeft;
                }
                xField.Dock = System.Windows.Forms.DockStyle.Left;
                int i2 = 0;
                List<yFastHeaderCell> RectH = new List<yFastHeaderCell>();
                double CurTop = 0;
                while (i2 < HeaderRowsCount)
                {
                    yFastHeaderCell HRect = new yFastHeaderCell(xField);
                    HRect.SpanRows = Grid.Header.Cells[i2, i].SpanRows;
                    HRect.SpanCols = Grid.Header.Cells[i2, i].SpanCols;
                    HRect["Text"] = Grid.Header.Cells[i2, i].Value;
                    // With a single header row, the cell docks left and fills the field's space
                    // instead of being stacked.
                    if (HeaderRowsCount == 1)
                    {
                        HRect.Dock = System.Windows.Forms.DockStyle.Left;
                        HRect["FillSpace"] = true;
                    }
                    HRect.Alignment = FastContentAlignment.MiddleCenter;
                    if (Classes.ProgramLanguage.IsRightToLeft) HRect.RightToLeft = SpBoolean.True;
                    HRect["Visible"] = "true";
                    // Scales the full header height by Functions.Ratio of the cell's row span and
                    // the header row count.
                    HRect.Height = hh * Functions.Ratio(HRect.SpanRows, HeaderRowsCount);
                    RectH.Add(HRect);
                    // Skips the rows covered by this cell's row span, so rows under a vertically
                    // merged cell get no cell of their own.
                    i2 += HRect.SpanRows;
                }
                // Walks the column's cells from the last header row up. Cell positions in Headers
                // are therefore bottom-first, and CurTop grows from 0 in that order.
                for (int i3 = RectH.Count - 1; i3 >= 0; i3--)
                {
                    // The slot index is the number of headers this field already has. While the
                    // stored cell still has TempSpanCols above zero, the new cell is linked to it
                    // as MainHeaderCell; otherwise the new cell becomes the stored one.
                    if ((RectLast[xField.Headers.Count] != null) && 
                        (RectLast[xField.Headers.Count].TempSpanCols>0))
                        RectH[i3].MainHeaderCell = RectLast[xField.Headers.Count];
                    else
                        RectLast[xField.Headers.Count] = RectH[i3];
                    // Counts down the stored cell on each column that passes it. This ends the
                    // link once the count stops being positive.
                    RectLast[xField.Headers.Count].TempSpanCols--;
                    RectLast[xField.Headers.Count].Top = CurTop;
                    CurTop += RectLast[xField.Headers.Count].Height;
                    xField.Headers.Add(RectH[i3]);
                }
                AddControl(xField);
            }
        }
    }
}
