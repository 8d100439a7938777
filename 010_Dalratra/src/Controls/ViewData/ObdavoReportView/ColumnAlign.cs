// The alignment ReportFooter's constructor gives its first cell (SetCell(..., ColumnAlign.Left)).
namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public enum ColumnAlign
    {
        Left
    }
}
