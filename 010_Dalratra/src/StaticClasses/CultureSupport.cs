// StaticClasses.CultureSupport.SetCultureSupport(control, kind): AlromexMonthCalendar's constructor calls it; nothing at its
// call site says which culture settings kind 1 applies, so it does nothing.
namespace StaticClasses
{
    public static class CultureSupport
    {
        public static void SetCultureSupport(System.Windows.Forms.Control control, int kind) { }
    }
}
