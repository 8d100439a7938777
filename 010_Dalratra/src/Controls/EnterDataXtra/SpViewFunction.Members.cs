// Members of SpViewFunction (Controls/EnterDataXtra) that designer code uses and no piece declares.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class SpViewFunction
    {
        // FrmPricingManagement's designer subscribes it; the control has no popup menu, so nothing raises it.
        public event System.EventHandler PopupMenuClicked;

        // FunctionsEditor's designer turns it on; nothing in the tree shows what it hides, so it is kept with the control.
        public bool HideFunctions { get; set; }
    }
}
