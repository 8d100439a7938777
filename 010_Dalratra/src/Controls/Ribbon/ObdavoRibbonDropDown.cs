using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// Ribbon drop-down button whose pop-up (an application menu or its right pane) holds the
    /// commands. PrepareThis translates its word and the pop-up's controls.
    /// </summary>
    public class ObdavoRibbonDropDown : Elegant.Ui.DropDown
    {
        private string word = "";

        public ObdavoRibbonDropDown()
        {
        }

        /// <summary>The untranslated caption; PrepareThis shows its translation.</summary>
        public string Word
        {
            get { return word; }
            set { word = value ?? ""; Text = word; }
        }

        public void SetEnable(bool Vlu)
        {
            Enabled = Vlu;
        }

        /// <summary>
        /// Shows the translated Word and translates the pop-up's controls. The drop-down's own
        /// child controls are left to the caller (Voids.PrepareForLanguage walks them).
        /// </summary>
        public void PrepareThis()
        {
            if (word.Length > 0) Text = Translator.Term(word);
            if (Popup != null)
                foreach (System.Windows.Forms.Control c in Popup.Controls)
                    Voids.PrepareForLanguage(c, this);
        }
    }
}
