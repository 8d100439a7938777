/*
 * Wraps a ribbon button group so that PrepareMe can send each child control through
 * Voids.PrepareForLanguage.
 */
using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoButtonGroup : Elegant.Ui.ButtonGroup
    {
        public void PrepareMe()
        {
            foreach (Elegant.Ui.ControlBase c in Controls)
            {
                Voids.PrepareForLanguage(c);
            }
        }
        public ObdavoButtonGroup()
        {
        }
    }
}
