/*
 * A ribbon application-menu right-pane popup that, when PrepareThis is called, passes each child
 * control to Voids.PrepareForLanguage.
 */
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
namespace Dalratra.Controls.Ribbon
{
    public class ObdavoApplicationMenuRightPanePopupMenu:Elegant.Ui.ApplicationMenuRightPanePopupMenu
    {
        public void PrepareThis()
        {
            foreach (Elegant.Ui.ControlBase c in this.Controls)
            {
                Voids.PrepareForLanguage(c);
            }
        }
        public ObdavoApplicationMenuRightPanePopupMenu():base()
        {

        }
    }
}
