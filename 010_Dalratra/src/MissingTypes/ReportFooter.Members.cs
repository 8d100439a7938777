// Members of the report footer (Controls/ViewData/ObdavoReportView/ReportFooter.cs) that the reports call: GeneralJournal
// gives every footer column one width (ForEach(75)) before SetColsWidth shares the grid's width out when it fills.
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public partial class ReportFooter
    {
        /// <summary>Gives each column of the footer the same width.</summary>
        public void ForEach(int width)
        {
            foreach (iGCol col in Cols)
                col.Width = width;
        }
    }
}
