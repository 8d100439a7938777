using System.Windows.Forms;


namespace Dalratra.Controls.SpControls.MonthlyCalender
{
    public class ClCell : Control
    {
        public ClCell()
        {
        }
    }
}
