// A copy of a control, a new control of the same type that takes the original's settable properties (not its parent or
// children).
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Dalratra.Controls
{
    public static class ControlFactory
    {
        public static Control CloneCtrl(Control Source)
        {
            Control copy = (Control)Activator.CreateInstance(Source.GetType());
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(Source))
            {
                if (p.IsReadOnly || !p.IsBrowsable || p.Name == "Parent" || p.Name == "WindowTarget") continue;
                try { p.SetValue(copy, p.GetValue(Source)); }
                catch (Exception) { }
            }
            return copy;
        }
    }
}
