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

    }

}
