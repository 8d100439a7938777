// ChangeToSh gives the day for the solar (Shamsi) box. A DateTime is the same day in every calendar; the box shows it in
// the Persian calendar, so the value passes as it is.
using System;
namespace Dalratra.Controls.EnterData.YXDateTime
{
    public static class PersianCalendarDate
    {
        public static DateTime ChangeToSh(DateTime Value)
        {
            return Value;
        }
    }
}
