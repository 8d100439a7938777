// FrmRatedPayments steps a payment date by months, days or weeks; the date is moved and given back.
using System;

namespace Dalratra.Controls.EnterData.RatedForms
{
    internal static class DateTimeOperations
    {
        public static DateTime AddMonth(ref DateTime date, int count) { return date = date.AddMonths(count); }
        public static DateTime AddDay(ref DateTime date, int count) { return date = date.AddDays(count); }
        public static DateTime AddWeek(ref DateTime date, int count) { return date = date.AddDays(7.0 * count); }
    }
}
