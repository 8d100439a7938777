// Members of ObdavoPrintReportView (Controls/ViewData) that FinalReport's page box calls and no piece declares.
namespace Dalratra.Controls.ViewData
{
    public partial class ObdavoPrintReportView
    {
        /// <summary>Shows the page of the 0-based index (FinalReport's page box holds it 1-based) as the first page in view.</summary>
        public void ShowPage(int index)
        {
            StartPage = index < 0 ? 0 : index;
        }
    }
}
