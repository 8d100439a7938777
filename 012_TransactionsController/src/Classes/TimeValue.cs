/*
 * Holds a duration as separate hours, minutes and seconds, and converts to and from a total number
 * of seconds.
 */
namespace TransactionsController.Classes
{
    public struct TimeValue
    {
        int TimeHours;
        int TimeMinutes;
        int TimeSeconds;
        public int Hours
        {
            get { return TimeHours; }
            set { TimeHours = value; }
        }
        public int Minutes
        {
            get { return TimeMinutes; }
            set { TimeMinutes = value; }
        }
        public int Seconds
        {
            get { return TimeSeconds; }
            set { TimeSeconds = value; }
        }
        public TimeValue(int Vlu)
        {
            TimeHours = 0; TimeMinutes = 0; TimeSeconds = 0;
            SetValue(Vlu);
        }
        public TimeValue(int _hours, int _minutes, int _seconds)
        {
            TimeHours = _hours; TimeMinutes = _minutes; TimeSeconds = _seconds;
        }
        /// <summary>
        /// Total seconds. The parts are summed without normalising, so setting Minutes to 90 gives
        /// 5400, while Minutes still reads 90 until Value is assigned.
        /// </summary>
        public int Value
        {
            get
            {
                return TimeHours * 3600 + TimeMinutes * 60 + TimeSeconds;
            }
            set
            {
                SetValue(value);
            }
        }
        /// <summary>
        /// Splits total seconds into parts. For 3725, 125 is left after the whole hours, giving 1
        /// hour, then 2 minutes and 5 seconds. Negative input keeps the sign in every part: -3725
        /// gives -1, -2 and -5.
        /// </summary>
        void SetValue(int value)
        {
            int M = value % 3600;
            int Sc = value - M;
            TimeHours = Sc / 3600;
            Sc = M;
            M = Sc % 60;
            Sc = Sc - M;
            TimeMinutes = Sc / 60;
            TimeSeconds = M;
        }
    }
}
