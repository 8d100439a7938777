// Translator.TranslateButton: FrmConnection gives its accept and cancel buttons their picture and the caption in the
// program's language (Forms/Settings/FrmConnection.cs). Needs Translator.Term, so it comes into the build with Translator.cs.
namespace Dalratra
{
    public static partial class Translator
    {
        /// <summary>
        /// Puts the picture on the button and shows its caption as the program's term for it.
        /// </summary>
        public static void TranslateButton(Elegant.Ui.Button button, System.Drawing.Image image)
        {
            button.Image = image;
            button.Text = Term(button.Text);
        }
    }
}
