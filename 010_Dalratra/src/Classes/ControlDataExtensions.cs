// Control helpers that DataForm (MyType, PrepareControls) and DataEntryMethods.RecordLoading (LoadControlData) call on a control, and the
// MyProp keys they pass. Declared nowhere in the tree; written from those callers.
using System.Windows.Forms;

namespace Dalratra.Classes
{
    /// <summary>What the control helpers are asked about (DataEntryMethods.RecordLoading).</summary>
    public enum MyProp
    {
        All,
        DataEntry,
        MyCustomReadOnly,
    }

    public static class ControlDataExtensions
    {
        /// <summary>
        /// A property of the control by name. "Hash" is the control's type name: DataForm.PrepareControls compares it with
        /// the same string id (19448) that DataEntryMethods.UpdateStatement compares GetType().FullName with. Other names read the
        /// control's public property of that name (null when it has none).
        /// </summary>
        public static object GetControlProperty(this Control c, string name)
        {
            if (name == "Hash") return c.GetType().FullName;
            System.Reflection.PropertyInfo p = c.GetType().GetProperty(name);
            return p == null ? null : p.GetValue(c, null);
        }

        /// <summary>
        /// DataEntry: the data-entry kind of the control, its class name (LoadControlData switches on nameof(...) of the
        /// control classes); null for any other key.
        /// </summary>
        public static string GetCustomProperty(this Control c, MyProp prop)
        {
            return prop == MyProp.DataEntry ? c.GetType().Name : null;
        }

        /// <summary>The nearest container of the control that is a T (All: of any kind); null at the top.</summary>
        public static T GetParentControl<T>(this Control c, MyProp prop) where T : Control
        {
            for (Control p = c.Parent; p != null; p = p.Parent)
            {
                if (p is T) return (T)p;
            }
            return null;
        }

        /// <summary>MyCustomReadOnly: the control's own read-only flag (its IsReadOnly or ReadOnly property) is set.</summary>
        public static bool IsPropertyTrue(this Control c, MyProp prop)
        {
            if (prop != MyProp.MyCustomReadOnly) return false;
            return IsTrue(c, "IsReadOnly") || IsTrue(c, "ReadOnly");
        }

        private static bool IsTrue(Control c, string name)
        {
            System.Reflection.PropertyInfo p = c.GetType().GetProperty(name);
            return p != null && p.PropertyType == typeof(bool) && (bool)p.GetValue(c, null);
        }
    }
}
