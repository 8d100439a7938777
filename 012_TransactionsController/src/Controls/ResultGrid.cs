/*
 * A DataGridView that numbers its rows: each added row's header cell gets its one-based position
 * as text, which is then drawn centred in the header area after the row paints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace TransactionsController.Controls
    {
    public class ResultGrid : DataGridView
        {
        private StringFormat Frmt;

        public ResultGrid()
            {
            BackgroundColor = Color.White;
            RowsAdded += new DataGridViewRowsAddedEventHandler(ResultGrid_RowsAdded);
            Frmt = new StringFormat();
            Frmt.Alignment = StringAlignment.Center;
            Frmt.LineAlignment = StringAlignment.Center;
            RowPostPaint += new DataGridViewRowPostPaintEventHandler(SpViewGrid_RowPostPaint);            
            }

        private void SpViewGrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
            {
            // Negative row indexes are skipped, so header text is drawn only for real rows.
            if(e.RowIndex > -1)
                { 
                // In right-to-left layout the header sits at the row's right edge; with
                // RowBounds.X 0, width 500 and header width 40, the text box starts at x 460.
                if(RightToLeft == RightToLeft.Yes)
                    e.Graphics.DrawString(Classes.Functions.CString(Rows[e.RowIndex].HeaderCell.Value), this.Font, Brushes.Black, new RectangleF(e.RowBounds.X + (e.RowBounds.Width - this.RowHeadersWidth), e.RowBounds.Y, RowHeadersWidth, e.RowBounds.Height), Frmt);
                else
                    e.Graphics.DrawString(Classes.Functions.CString(Rows[e.RowIndex].HeaderCell.Value), this.Font, Brushes.Black, new RectangleF(e.RowBounds.X, e.RowBounds.Y, RowHeadersWidth, e.RowBounds.Height), Frmt);
                }
            }

        private void ResultGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
            {
            // Labels each row in the added block; adding 3 rows at index 5 gives them "6", "7" and
            // "8".
            for(int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                {
                Rows[i].HeaderCell.ValueType = typeof(string);
                Rows[i].HeaderCell.Value = (i + 1).ToString();
                }
            }

        }
    }
