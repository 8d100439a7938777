// CusArticle: PropertiesGridControler.LoadProperties fills the "Image" row of a designed control through CusArticle.Image(control): the picture a plain Control carries, its BackgroundImage.
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class CusArticle
    {
        public static Image Image(Control c) { return c.BackgroundImage; }
    }
}
