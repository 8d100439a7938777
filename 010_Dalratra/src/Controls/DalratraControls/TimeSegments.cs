namespace Dalratra.Controls.DalratraControls
{
    /// <summary>
    /// Parts of a time value that a TimeSet control can select.
    /// </summary>
    public static class TimeSegments
    {
        public enum TimeSegment
        {
            Hour,
            Hours,
            Minute,
            Minits,
            AMPM,
            Time24
        }
    }
}
