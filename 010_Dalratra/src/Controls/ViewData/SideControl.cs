namespace Dalratra.Controls.ViewData
{
    /// <summary>
    /// Side of a report header where a text is placed.
    /// </summary>
    public enum SideControl
    {
        Near,
        Middle,
        Far,
        Left,
        Right
    }
}
