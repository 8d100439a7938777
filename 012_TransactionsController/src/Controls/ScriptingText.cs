using System.Drawing;
using System.Windows.Forms;

namespace TransactionsController.Controls
{
    /// <summary>
    /// The console's script editor, in the smallest form of 010's ScriptingText (which can't be
    /// referenced while 010 doesn't build): a plain text editor in a fixed-width font.
    /// </summary>
    public class ScriptingText : RichTextBox
    {
        public ScriptingText()
        {
            Font = new Font(FontFamily.GenericMonospace, 10);
            AcceptsTab = true;
            WordWrap = false;
        }
    }
}
