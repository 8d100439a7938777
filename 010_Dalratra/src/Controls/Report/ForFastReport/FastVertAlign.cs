namespace Dalratra.Controls.Report.ForFastReport
{
    public enum FastVertAlign
    {
        Center,
        None,
        Bottom,
        Top,
    }
}
