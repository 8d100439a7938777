/*
 * Sets up a footer grid at construction with flat row borders and subscribes an empty handler that
 * runs after an edit starts.
 */
using System;

namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public partial class ReportFooter : InheritsReportGrid
    {
        public ReportFooter()
        {
            // Places an empty, left-aligned cell in the first column of this grid.
            this.SetCell(this, this.FirstCol, "", false, ColumnAlign.Left);
            this.RowBorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.AfterEditStarted += new EventHandler(this.ReportFooter_AfterEditStarted);
        }

        private void ReportFooter_AfterEditStarted(object c, EventArgs e)
        {
        }
    }
}
