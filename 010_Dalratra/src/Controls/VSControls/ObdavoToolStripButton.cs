/*
 * A tool strip button keyed by a word: setting Word shows the raw word as Text at once, and
 * Prepare later puts Translator.Term of it in the tooltip.
 */
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoToolStripButton : System.Windows.Forms.ToolStripButton
    {
        private string word;
        private bool autoSetText;

        public string Word
        {
            get { return word; }
            set 
            { 
                word = value;
                this.Text = word;
            }
        }

        public bool AutoSetText
        {
            get { return autoSetText; }
            set { autoSetText = value; }
        }

        public void Prepare()
        {
            this.ToolTipText = Translator.Term(word);
            // Only with AutoSetText does the translated term also replace the raw word shown as
            // Text.
            if(autoSetText) this.Text = this.ToolTipText;
        }

        public ObdavoToolStripButton()
        {
            word = "";
            autoSetText = false;
        }
    }
}
