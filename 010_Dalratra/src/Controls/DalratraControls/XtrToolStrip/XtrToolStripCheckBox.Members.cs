// XtrToolStripCheckBox members the designers set and its class lacks: MouseEventMode (AssetsGuide's extended-search box).
namespace Dalratra.Controls.DalratraControls.XtrToolStrip
{
    public partial class XtrToolStripCheckBox
    {
        /// <summary>The mouse events the box answers to, as its designer sets it; kept with the box, nothing reads it.</summary>
        public UserInterface.Classes.InputFilter.XtraMouseInputFilter.MouseEventModes MouseEventMode { get; set; }
    }
}
