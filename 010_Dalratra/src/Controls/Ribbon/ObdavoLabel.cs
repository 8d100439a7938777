using Elegant.Ui;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoLabel : Label
    {
        private string _Word;
        public string Word
        {
            get { return _Word; }
            set { _Word = value; Text = _Word; }
        }
        /// <summary>
        /// Replaces the raw Word caption with its translated term; setting Word again shows the raw
        /// text.
        /// </summary>
        public void SetTerm()
        {
            Text = Translator.Term(_Word);
        }

       
        public ObdavoLabel()
        {
            _Word = "";
        }

    }
}
