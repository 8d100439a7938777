// Members of XtrToggleButton (Controls/DalratraControls/XtrRibbon) that the forms set and no piece declares (POS3Components/ButtonsList).
namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public partial class XtrToggleButton
    {
        /// <summary>The name of the button's picture, kept with the button as the other set-only values are.</summary>
        public string BImage2_Add { get; set; }
    }
}
