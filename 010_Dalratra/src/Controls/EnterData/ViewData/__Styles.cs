// __Styles.SetForm(control), which TreeComboBox's constructor calls on itself.
using System.Windows.Forms;

namespace Dalratra.Controls.EnterData.ViewData
{
    public static class __Styles
    {
        // nothing at its call sites shows what it does.
        public static void SetForm(Control control)
        {
        }
    }
}
