// Helpers (self-contained) that the form designer's tools (CustomizeTools) call on controls and texts: a control's name, value,
// custom settings list, direction, bold and italic; a saved point or size read back from its text; a property name without
// symbols; an equation made safe inside a quoted SQL literal.
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class DesignControlExtensions
    {
        private static readonly ConditionalWeakTable<Control, object> customs = new ConditionalWeakTable<Control, object>();

        /// <summary>The custom settings object kept with the control (CustomizeTools.SetCustom's list); null when none.</summary>
        public static object Custom(this Control Cr)
        {
            object value;
            return customs.TryGetValue(Cr, out value) ? value : null;
        }

        public static void SetCustom(this Control Cr, object Value)
        {
            customs.Remove(Cr);
            customs.Add(Cr, Value);
        }

        /// <summary>
        /// The nearest container of the control (itself excluded) of the kind named (its class or one of its base classes;
        /// DesignFindBox.DataFormType, DesignGridBox.GridBox); null when none.
        /// </summary>
        public static Control GetForm(this Control Cr, string Kind)
        {
            for (Control p = Cr.Parent; p != null; p = p.Parent)
                for (Type t = p.GetType(); t != null; t = t.BaseType)
                    if (t.Name == Kind) return p;
            return null;
        }

        /// <summary>The name the control is saved and found under.</summary>
        public static string GetControlName(this Control Cr)
        {
            return Cr.Name;
        }

        /// <summary>The field the control saves in (its SaveInField property or field); "" when it has none.</summary>
        public static string GetSaveInField(this Control Cr)
        {
            System.Reflection.PropertyInfo p = Cr.GetType().GetProperty("SaveInField");
            if (p != null) return Convert.ToString(p.GetValue(Cr, null)) ?? "";
            System.Reflection.FieldInfo f = Cr.GetType().GetField("SaveInField");
            return f != null ? Convert.ToString(f.GetValue(Cr)) ?? "" : "";
        }

        /// <summary>The control's Tag as text ("" for none), as the properties window lists the control.</summary>
        public static string TagString(this Control Cr)
        {
            return Convert.ToString(Cr.Tag) ?? "";
        }

        /// <summary>The control's value: its Value property when it has one, else its text.</summary>
        public static object ControlValue(this Control Cr)
        {
            System.Reflection.PropertyInfo p = Cr.GetType().GetProperty("Value");
            return p != null && p.GetIndexParameters().Length == 0 ? p.GetValue(Cr, null) : Cr.Text;
        }

        /// <summary>The control's value as text (ControlValue), or Default when it is empty (FrmBoxViewLoader's statement parameters).</summary>
        public static string CrValue(this Control Cr, string Default)
        {
            string text = Convert.ToString(Cr.ControlValue()) ?? "";
            return text.Length > 0 ? text : Default;
        }

        /// <summary>
        /// An AllowDalratra row: when set ("True" or a number above 0), the control follows the program's direction,
        /// i.e. inherits it from its form (which the program sets to its language's direction).
        /// </summary>
        public static void SetDirectionWithDalratra(this Control Cr, string Value)
        {
            bool on;
            double n;
            if (!bool.TryParse(Value, out on)) on = double.TryParse(Value, out n) && n > 0;
            if (on) Cr.RightToLeft = RightToLeft.Inherit;
        }

        public static void SetBold(this Control Cr, bool Value)
        {
            Cr.Font = new Font(Cr.Font, Value ? Cr.Font.Style | FontStyle.Bold : Cr.Font.Style & ~FontStyle.Bold);
        }

        public static void SetItalic(this Control Cr, bool Value)
        {
            Cr.Font = new Font(Cr.Font, Value ? Cr.Font.Style | FontStyle.Italic : Cr.Font.Style & ~FontStyle.Italic);
        }

        /// <summary>A saved location's text ("x, y" or "{X=x,Y=y}") as a point: its first two whole numbers (none read as 0).</summary>
        public static Point CPoint(this string Value)
        {
            System.Text.RegularExpressions.MatchCollection m = System.Text.RegularExpressions.Regex.Matches(Value ?? "", @"-?\d+");
            return new Point(m.Count > 0 ? int.Parse(m[0].Value) : 0, m.Count > 1 ? int.Parse(m[1].Value) : 0);
        }

        /// <summary>A saved size's text ("w, h" or "{Width=w, Height=h}") as a size.</summary>
        public static Size CSize(this string Value)
        {
            Point p = Value.CPoint();
            return new Size(p.X, p.Y);
        }

        /// <summary>A saved property name with only its letters and digits, as the design rows are matched.</summary>
        public static string CleanSymbols(this string Value)
        {
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            foreach (char c in Value ?? "") if (char.IsLetterOrDigit(c)) b.Append(c);
            return b.ToString();
        }

        /// <summary>An equation or default made safe inside the quoted SQL literal it is saved in (each ' doubled).</summary>
        public static string H2Q(this string Value)
        {
            return (Value ?? "").Replace("'", "''");
        }
    }
}
