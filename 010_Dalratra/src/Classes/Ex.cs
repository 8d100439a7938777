// Functions.GetTimeDate adds the hours, minutes and seconds of a text to ForDate's date, or, with no ForDate, to today's
// date.
using System;

namespace Dalratra.Classes
{
    public static class Ex
    {
        public static DateTime DateNow
        {
            get { return DateTime.Today; }
        }
    }
}
