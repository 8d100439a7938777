/*
 * Carries the caller number and the parts of the call time parsed from modem lines, and
 * PrepareDate combines those parts into CallTime.
 */
using System;
namespace Dalratra.Controls.Forms.FormRelatedControls
{
    public class PhoneInfoEventArg
    {
        public string Text;
        public void PrepareDate()
        {
            // Throws ArgumentOutOfRangeException when a part is invalid, for example month 0 or
            // 13, or a day past the end of the month.
            _CallTime = new DateTime( DateTime.Today.Year, OnMonth, OnDay, OnHour, OnMinute, 0 );
        }
        public DateTime CallTime { get { return _CallTime; } set { _CallTime = value; } }
        private string _PhoneNumber;
        public string PhoneNumber { get { return _PhoneNumber; } set { _PhoneNumber = value; } }
        public void Clear()
        {
            _PhoneNumber = "";
            // Sets CallTime to the OLE Automation base date; the month, day, hour and minute
            // fields keep their values.
            _CallTime = DateTime.FromOADate( 0 );
        }
        public PhoneInfoEventArg()
        {
            Text = "";
            _PhoneNumber = "";
            OnHour = 0;
            OnMinute = 0;
            OnMonth = 0;
            OnDay = 0;
        }
        private DateTime _CallTime;
        public int OnHour;
        public int OnMinute;
        public int OnMonth;
        public int OnDay;
    }
}
