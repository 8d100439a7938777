namespace Dalratra.Controls.Report.DesignCard
{
    public enum ImageType
    {
        None,
        Stretch,
        Zoom,
    }
}
