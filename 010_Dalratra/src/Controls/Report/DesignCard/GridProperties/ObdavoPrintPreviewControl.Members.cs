// Members of the card print preview (Controls/Report/DesignCard/GridProperties/ObdavoPrintPreviewControl.cs) that
// FrmPrintCard asks for: the page shown.
namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
    public partial class ObdavoPrintPreviewControl
    {
        /// <summary>The zero-based page shown (PrintPreviewControl.StartPage).</summary>
        public int CurrentPage
        {
            get { return StartPage; }
            set { StartPage = value; }
        }
    }
}
