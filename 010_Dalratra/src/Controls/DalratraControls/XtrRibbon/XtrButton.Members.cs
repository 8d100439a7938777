// Members of XtrButton (Controls/DalratraControls/XtrRibbon) that FrmImportData calls and no piece declares.
namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public partial class XtrButton
    {
        /// <summary>The button's picture and where it stands (FrmImportData: Initialize(ProgramResource.BtCancel, StyleManager.ImageRight)).</summary>
        public void Initialize(System.Drawing.Image image, System.Drawing.ContentAlignment imageAlign)
        {
            Image = image;
            ImageAlign = imageAlign;
        }

        /// <summary>The print button's picture when it serves several groups (ItemsCards passes ProgramResource.LargPrint); nothing shows more than the picture.</summary>
        public void SuportMultiGroup(System.Drawing.Image image)
        {
            Image = image;
        }
    }
}
