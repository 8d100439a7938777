/*
 * Menu item that keeps a term key in Word and shows the raw key until SetTerm replaces the text
 * with its translation. SetTerm then recurses into drop-down children whose type name is exactly
 * ObdavoToolStripItem, so subclasses are skipped.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoToolStripItem : ToolStripMenuItem
    {
        private string sWord;
        public string Word
        {
            get
            {
                return sWord;
            }
            set
            {
                sWord = value;
                this.Text = this.sWord;
            }
        }

        public void SetTerm()
        {
            this.Text = Dalratra.Translator.Term(this.sWord);
            foreach (ToolStripItem tsi in this.DropDownItems)
            {
                string t_nm = tsi.GetType().Name;
                if (t_nm != "ObdavoToolStripItem") continue;
                ((ObdavoToolStripItem)tsi).SetTerm();
            }
        }

        public ObdavoToolStripItem()
        {
            sWord = "";
        }
    }
}
