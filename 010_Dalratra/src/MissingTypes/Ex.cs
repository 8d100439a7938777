// Missing class of 010 (declared nowhere in the tree), written from its call site: Functions.GetTimeDate adds the hours,
// minutes and seconds of a text to ForDate's date, or, with no ForDate, to today's date.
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
