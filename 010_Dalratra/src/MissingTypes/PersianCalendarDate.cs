// Missing class of 010 (declared nowhere in the tree), written from its caller YXDateTime (the time selector's date goes to
// the Persian date box): ChangeToSh gives the day for the solar (Shamsi) box. A DateTime is the same day in every calendar;
// the box shows it in the Persian calendar, so the value passes as it is.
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
