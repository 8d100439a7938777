// ProgramLanguage.LoadLanguages adds "\Language\" to what it gives and loads each file there as a language pack, as
// ProgramProperties.SupportedLanguages finds the packs in StartupPath\Language\.
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class FileTools
    {
        /// <summary>The folder the Language folder stands in: the program's own.</summary>
        public static string GetLanguageText()
        {
            return Application.StartupPath;
        }
    }
}
