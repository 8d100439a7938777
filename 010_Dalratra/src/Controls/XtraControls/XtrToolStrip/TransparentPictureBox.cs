// The base of LogoControl, a picture box that shows its parent through its empty parts (the program's title image on the
// tool strip).
namespace Dalratra.Controls.XtraControls.XtrToolStrip
{
    using System.Drawing;
    using System.Windows.Forms;

    public class TransparentPictureBox : PictureBox
    {
        public TransparentPictureBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }
    }
}
