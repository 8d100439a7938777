/*
 * Adds nothing to the base button except an empty constructor.
 */
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoToolStripNextButton : Elegant.Ui.Button
    {
        public ObdavoToolStripNextButton()
        {
        }
    }
}
