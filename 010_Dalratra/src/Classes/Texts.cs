// ProgramLanguage.AddLanguage shows LanguageRepeated when a language's id or name is loaded twice, DefineHardware RegDevices; a value that the code does
// not show is the member's own name.
namespace Dalratra.Classes
{
    public static class Texts
    {
        public const string LanguageRepeated = "LanguageRepeated";
        public const string RegDevices = "RegDevices";
    }
}
