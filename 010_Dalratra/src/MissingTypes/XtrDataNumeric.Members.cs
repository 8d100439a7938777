// XtrDataNumeric.ValueApplyEquation: the event AdditionsAndDeductionsTypes' designer wires (its handler is empty).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumeric
    {
        // Nothing shows when the box applied its value to an equation, so nothing raises it.
        public event System.EventHandler ValueApplyEquation;
    }
}
