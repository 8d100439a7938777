
internal static class SlotHolder03
{
    // FormNewDatabase.LoadLanguages builds the language folder from it (a separator and the folder's name are appended),
    // as ProgramLanguage.LoadLanguages does from StartupPath.
    public static readonly CallSlot<string> StartupPath = CallSlot<string>.Of("Application.StartupPath", a => System.Windows.Forms.Application.StartupPath);
    public static R Get<R>(CallSlot<R> slot) { return slot.Run(); }
}
