// Members of XtrButtonsGroup (Controls/DalratraControls/XtrRibbon/XtrButtonsGroup.cs) that the forms call and no piece declares (RestaurantPOS).
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public partial class XtrButtonsGroup
    {
        /// <summary>Adds a button as the three-argument AddButton does, with a handler for its mouse clicks (RestaurantPOS' item buttons).</summary>
        public Control AddButton(string Ky, string Txt, Color BckColor, MouseEventHandler MouseClickHandler)
        {
            Control bt = AddButton(Ky, Txt, BckColor);
            bt.MouseClick += MouseClickHandler;
            return bt;
        }
    }
}
