using System.Windows.Forms;

namespace Dalratra.Controls.EnterData
{
    public class AlromexMonthCalendar : MonthCalendar
    {
        /// <summary>
        /// Culture settings are applied in the constructor, so every instance gets them.
        /// </summary>
        public AlromexMonthCalendar()
        {
            StaticClasses.CultureSupport.SetCultureSupport(this, 1);
        }

        // SpDropDownCalendar sets it to 1: today's date is marked (the calendar's TodayDate set to today).
        public new int TodayDateSet
        {
            get { return base.TodayDateSet ? 1 : 0; }
            set { if (value != 0) TodayDate = System.DateTime.Today; }
        }

    }

}
