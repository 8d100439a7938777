namespace Dalratra.Controls.SpControls
{
    public enum CleatType
    {
        ClearItems,
        ClearNumber,
    }
}
