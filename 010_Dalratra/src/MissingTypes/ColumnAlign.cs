// Missing type of 010: the alignment ReportFooter's constructor gives its first cell (SetCell(..., ColumnAlign.Left)).
namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public enum ColumnAlign
    {
        Left
    }
}
