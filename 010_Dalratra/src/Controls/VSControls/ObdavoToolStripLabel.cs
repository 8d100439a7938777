/*
 * A tool strip label keyed by a word; unlike the button, setting Word leaves Text alone until
 * Prepare sets it to Translator.Term of the word.
 */
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoToolStripLabel : System.Windows.Forms.ToolStripLabel
    {
        private string word;

        public string Word
        {
            get { return word; }
            set { word = value; }
        }

        public void Prepare()
        {
            this.Text = Translator.Term(word);
        }

        public ObdavoToolStripLabel()
        {
            word = "";
        }
    }
}
