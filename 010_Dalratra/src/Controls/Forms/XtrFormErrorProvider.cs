// The settings that the forms' designer code gives each control through XtrForm's ErrorProvider (`Errp.SetPre(control, "")`,
// `SetGlobalValidation`, `SetLocalValidation`, `SetLocalValidationAll`, `SetTableNameForSaving`, `SetTag`), kept per control
// and provider, and the provider's designer brackets (`Errp.BeginInit()`/`EndInit()` are its ISupportInitialize ones; an
// ErrorProvider lays nothing out, so `SuspendLayout()`/`ResumeLayout()` have nothing to do).
namespace Dalratra
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public static class XtrFormErrorProvider
    {
        private static readonly ConditionalWeakTable<ErrorProvider, Dictionary<Control, Dictionary<string, object>>> values =
            new ConditionalWeakTable<ErrorProvider, Dictionary<Control, Dictionary<string, object>>>();

        private static void Set(ErrorProvider provider, Control control, string name, object value)
        {
            Dictionary<Control, Dictionary<string, object>> controls = values.GetOrCreateValue(provider);
            Dictionary<string, object> settings;
            if (!controls.TryGetValue(control, out settings))
            {
                settings = new Dictionary<string, object>();
                controls[control] = settings;
            }
            settings[name] = value;
        }

        public static void SetPre(this ErrorProvider provider, Control control, string value) { Set(provider, control, "Pre", value); }
        public static void SetGlobalValidation(this ErrorProvider provider, Control control, string value) { Set(provider, control, "GlobalValidation", value); }
        public static void SetLocalValidation(this ErrorProvider provider, Control control, string value) { Set(provider, control, "LocalValidation", value); }
        public static void SetLocalValidationAll(this ErrorProvider provider, Control control, string value) { Set(provider, control, "LocalValidationAll", value); }
        public static void SetTableNameForSaving(this ErrorProvider provider, Control control, string value) { Set(provider, control, "TableNameForSaving", value); }
        public static void SetTag(this ErrorProvider provider, Control control, int value) { Set(provider, control, "Tag", value); }

        public static void BeginInit(this ErrorProvider provider) { ((ISupportInitialize)provider).BeginInit(); }
        public static void EndInit(this ErrorProvider provider) { ((ISupportInitialize)provider).EndInit(); }
        public static void SuspendLayout(this ErrorProvider provider) { }
        public static void ResumeLayout(this ErrorProvider provider) { }
    }
}
