namespace Dalratra.Controls.Report.ForFastReport
{
    public enum FastFooterType
    {
        CrossData,
        None,
    }
}
