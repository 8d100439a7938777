/*
 * A picture box whose constructor gives it no border, a transparent background and a hand cursor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.XtraControls.XtrRibbon
{
    public partial class ImageButton : PictureBox
    {
        public ImageButton()
        {
            this.BorderStyle = BorderStyle.None;
            this.BackColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
        }
    }
}
