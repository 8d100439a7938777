using System.Windows.Forms;

namespace Dalratra.Classes
{
    /// <summary>
    /// Enables or shows a control (ToMe) or the controls inside it (ExceptMe).
    /// </summary>
    public static class XtrControl
    {
        public enum CalcMethod
        {
            ToMe,
            ExceptMe
        }

        public static void SetEnable(Control control, bool value, CalcMethod method)
        {
            if (control == null) return;
            if (method == CalcMethod.ToMe) control.Enabled = value;
            else foreach (Control c in control.Controls) c.Enabled = value;
        }

        public static void SetVisible(Control control, bool value, CalcMethod method)
        {
            if (control == null) return;
            if (method == CalcMethod.ToMe) control.Visible = value;
            else foreach (Control c in control.Controls) c.Visible = value;
        }
    }
}
