// Members of XtrCheckBox (Controls/Ribbon/XtrCheckBox.cs) that the forms use and no piece declares (FrmRacking, FrmCustomizPrices).
namespace Dalratra.Controls.Ribbon
{
    public partial class XtrCheckBox
    {
        /// <summary>The box was checked or cleared (FrmRacking enables its source box on it): the box's CheckedChanged.</summary>
        public event System.EventHandler DalratraCheckChanged
        {
            add { CheckedChanged += value; }
            remove { CheckedChanged -= value; }
        }

        /// <summary>The picture shown beside the box's text.</summary>
        public System.Drawing.Image Image
        {
            get { return box.Image; }
            set { box.Image = value; }
        }
    }
}
