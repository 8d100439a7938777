// The quick-find state of a text box, whose KeyDown it handles while quick find is on.
using System.Windows.Forms;
namespace Dalratra.Controls
{
    public class QuickFindState
    {
        public Control text;

        // Nothing at its call site shows which key starts what: does nothing.
        public void OnKeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
