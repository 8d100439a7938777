namespace Dalratra.Controls.Report.ForFastReport
{
    public enum FastHorzAlign
    {
        Center,
        None,
        Left,
        Right,
    }
}
