/*
 * LoadProgram sets the translator to MyProperties.DefaultLanguage before loading the terms;
 * SetLabelText shows translated text in the main form's status label and clears it for empty text.
 */
using System.Windows.Forms;

using Help.SpForms;
using Help.SpControls;



namespace Help.Classes
{
    public static class Voids
    {
        #region Caligraphy

        /// <summary> Load Program
        /// </summary>
        public static void LoadProgram()
        {
            Translator.SetLanguege((SpLanguage)(byte)MyProperties.DefaultLanguage);
            TermsLoader T = new TermsLoader();
            T.LoadTerms();
        }

        #endregion

        public static void SetLabelText(string Txt)
        {
            string L = Txt.Length > 0 ? Translator.Term(Txt) : "";
            Program.FrmMain.LpNotes.Text = L;
        }
    }
}
