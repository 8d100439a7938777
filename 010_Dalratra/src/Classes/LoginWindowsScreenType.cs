namespace Dalratra.Classes
{
    /// <summary>
    /// The windows type of the main form's combo: its index (0 free windows, 1 strict).
    /// </summary>
    public enum LoginWindowsScreenType
    {
        FreeWindows = 0,
        Strict = 1
    }
}
