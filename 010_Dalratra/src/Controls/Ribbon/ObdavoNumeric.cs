using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoNumeric:Elegant.Ui.NumericUpDown
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object HelpText { get; set; }
        public string LabelWord { get; set; }
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }

        string lWord;
        public ObdavoNumeric()
        {
            lWord = "";
            this.Value = 0; this.Maximum=1000;
        }
        public int IntValue
        {
            // The cast truncates the decimal Value toward zero, so 7.9 reads as 7.
            get { return (int)this.Value; }
            set { this.Value = value; }
        }

        /// <summary>
        /// The caption is translated from Word only when this is called. Changing Word later leaves
        /// the caption as it was.
        /// </summary>
        public void PrepareMe()
        {
            this.Caption = Translator.Term(lWord);
        }

        public string Word
        {
            get { return lWord; }
            set { lWord = value; }
        }

    }
}
