namespace Dalratra.Forms.DataEntry.Service.Components
{
    public enum Corner
    {
        All,
        TopLeft,
        AllLeft,
        TopRight,
        AllRight,
        BottomRight,
        AllBottom,
        BottomLeft,
    }
}
