// The handler of TranspCtrl.PainControl (the graphics and the rectangle to paint in); DesignTreeImages hands it DrawFrame.
using System.Drawing;

namespace Dalratra.Controls.Customize
{
    public delegate void PainControlEventHandler(Graphics g, Rectangle r);
}
