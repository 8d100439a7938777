// DateSelector reads and sets the date of its month calendar.
using System;
using System.Windows.Forms;

namespace Dalratra.Controls.VSControls
{
    internal static class Date_Dp
    {
        public static DateTime GetValue(MonthCalendar calendar) { return calendar.SelectionStart; }
        public static void SetValue(MonthCalendar calendar, DateTime date) { calendar.SetDate(date); }
    }
}
