// Members of XtrEnterDataGrid that callers use and no piece declares and that need the grid's base (in the build with the class).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrEnterDataGrid
    {
        /// <summary>The grid's own ellipsis-button click under the name ImageForFile subscribes it by.</summary>
        public event TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler iGridEllipsisButtonClick
        {
            add { EllipsisButtonClick += value; }
            remove { EllipsisButtonClick -= value; }
        }
    }
}
