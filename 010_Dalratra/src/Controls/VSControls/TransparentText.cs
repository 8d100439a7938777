/*
 * A text box that takes the program's form color as its background, but only if the program has
 * loaded.
 */
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class TransparentText : TextBox
    {
        public TransparentText()
        {
            if (ProgramProperties.ProgramLoaded) BackColor = ProgramProperties.StyleFormColor;
        }
    }
}
