// Members of StyledCheckBoxes (Controls/Explorer) that designer code sets and no piece declares; nothing reads them, so they
// are kept with the control.
namespace Dalratra.Controls.Explorer
{
    public partial class StyledCheckBoxes
    {
        public bool CodeValue { get; set; }
        public bool PerantMember { get; set; }
        public bool TwoColumns { get; set; }
    }
}
