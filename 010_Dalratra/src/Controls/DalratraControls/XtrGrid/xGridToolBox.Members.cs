// Members of xGridToolBox (Controls/DalratraControls/XtrGrid/xGridToolBox.cs) that its PrepareMe calls and no piece declares.
namespace Dalratra.Controls.DalratraControls.XtrGrid
{
    public partial class xGridToolBox
    {
        /// <summary>PrepareMe passes the program's form colour: the tool box's background.</summary>
        public void SetGlobalProperty(System.Drawing.Color color)
        {
            BackColor = color;
        }

        /// <summary>PrepareMe passes the program's reading direction: the tool box's RightToLeft.</summary>
        public void SetGlobalEvents(System.Windows.Forms.RightToLeft rightToLeft)
        {
            RightToLeft = rightToLeft;
        }
    }
}
