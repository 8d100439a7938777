// ObdavoButton.StartImages (FrmRelatedItems' designer adds the button's pictures to it): the button's Images
// (Controls/Ribbon/ObdavoButton.cs).
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoButton
    {
        public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> StartImages { get { return Images; } }
    }
}
