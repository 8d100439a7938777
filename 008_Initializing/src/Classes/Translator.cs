using System.Windows.Forms;
using Initializing.Controls;

namespace Initializing
{
    public static class Translator
    {
        /// <summary>
        /// The term file in use. With none, every word stays as it is.
        /// </summary>
        public static SpLanguage Language;

        /// <summary>
        /// The loaded file's term for the word, or the word itself when the file has none.
        /// </summary>
        public static string Term(string Wrd)
        {
            if (Language == null || MyTools.NoText(Wrd)) return Wrd;
            string Rt = Language[Wrd];
            return MyTools.NoText(Rt) ? Wrd : Rt;
        }

        /// <summary>
        /// Translates the Empty* controls; any other control is searched for them.
        /// </summary>
        public static void PrepareControl(Control Ctrl)
        {
            if (Ctrl is EmptyGroupBox) ((EmptyGroupBox)Ctrl).PrepareMe();
            else if (Ctrl is EmptyLabel) ((EmptyLabel)Ctrl).PrepareMe();
            else if (Ctrl is EmptyButton) ((EmptyButton)Ctrl).PrepareMe();
            else foreach (Control Sb in Ctrl.Controls) PrepareControl(Sb);
        }
    }

    public static class ProgramProperties
    {
        public static bool ProgramIsRightToLeft
        {
            get { return Translator.Language != null && Translator.Language.IsRightToLeft; }
        }
    }
}
