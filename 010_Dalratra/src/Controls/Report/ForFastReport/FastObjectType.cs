// FReportItem counts a number under 10 as a band.
namespace Dalratra.Controls.Report.ForFastReport
{
    public enum FastObjectType
    {
        None = 0,
        Column = 11,
        TableDataSource = 10,
        ColumnHeaderBand = 3,
        ReportTitleBand = 1,
        PageHeaderBand = 2,
        PageFooterBand = 7,
        ReportSummaryBand = 6,
        DataBand = 5,
        TextObject = 12,
        DataHeaderBand = 4,
        TableObject = 13,
        TableColumn = 15,
        TableRow = 14,
    }

    public enum FastCategoryObject
    {
        DataBand = 5,
        ReportTitle = 1,
        PageHeader = 2,
        ColumnHeaderBand = 3,
        ReportFooter = 6,
        PageFooter = 7,
        TableDataSource = 10,
        FormReportConsts = 20,
        FormReportFooter = 21,
    }
}
