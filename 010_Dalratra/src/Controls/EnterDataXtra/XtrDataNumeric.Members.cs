// XtrDataNumeric.ValueApplyEquation: the event AdditionsAndDeductionsTypes' designer wires (its handler is empty);
// KeyWord: set by its constructor.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumeric
    {
        // Nothing shows when the box applied its value to an equation, so nothing raises it.
        public event System.EventHandler ValueApplyEquation;

        // The key word the box is filled by (the constructor gives Statements.KeyWords.KeyFillInteger); kept with the control.
        public string KeyWord { get; set; }
    }
}
