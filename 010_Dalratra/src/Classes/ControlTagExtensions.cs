// Control helper that SalariesReport (PrintSalarySlips_Click) calls on the clicked button: downTag(name), the value under a
// name in the control's tag. Declared nowhere in the tree; written from that caller.
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class ControlTagExtensions
    {
        /// <summary>
        /// The value under name in the control's Tag, when the tag holds named values (as the report rows' tags do, read the
        /// same way in SalariesReport); "" otherwise.
        /// </summary>
        public static string downTag(this Control c, string name)
        {
            ValuesCollection values = c == null ? null : c.Tag as ValuesCollection;
            return values == null ? "" : Functions.CString(values[name]);
        }
    }
}
