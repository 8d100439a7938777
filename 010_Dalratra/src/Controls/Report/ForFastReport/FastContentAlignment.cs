namespace Dalratra.Controls.Report.ForFastReport
{
    public enum FastContentAlignment
    {
        NotSet,
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }
}
