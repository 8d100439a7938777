// Missing class of 010 (declared nowhere in the tree), written from its call site: ProgramLanguage.LoadLanguages reads the
// text of the language packs, which ProgramProperties.SupportedLanguages finds in the Language folder beside the program.
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class FileTools
    {
        /// <summary>The text of every file under StartupPath\Language, one after another; empty when there is none.</summary>
        public static string GetLanguageText()
        {
            string s = Path.Combine(Application.StartupPath, "Language");
            if (!Directory.Exists(s)) return "";
            StringBuilder sb = new StringBuilder();
            foreach (string f in Directory.GetFiles(s, "*", SearchOption.AllDirectories))
                sb.Append(File.ReadAllText(f));
            return sb.ToString();
        }
    }
}
