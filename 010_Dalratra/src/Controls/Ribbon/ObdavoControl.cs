/*
 * Three base controls: one plain subclass of the library control base, and two panels that turn on
 * transparent back-colour support and then set a transparent background.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoControl : Elegant.Ui.ControlBase
    {
        public ObdavoControl()
        {
        }
    }
    public partial class ObdavoTranparentPanel : ObdavoPanel
    {
        public ObdavoTranparentPanel()
        {
            // Turning this style on must come before assigning Color.Transparent, because WinForms
            // throws on a transparent BackColor otherwise.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
    }
    public class EmptyTranparentPanel : Elegant.Ui.ControlBase
    {
        public EmptyTranparentPanel()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }
    }
}
