// FormBlockRule looks for a translated text, asked for by its hidden-string id (`Classes.Languages.Translate(16)`), in a
// control's name.
namespace Dalratra.Classes
{
    public static class Languages
    {
        /// <summary>The text of the id in the current language: ProgramLanguage.Term(int).</summary>
        public static string Translate(int Id)
        {
            return ProgramLanguage.Term(Id);
        }
    }
}
