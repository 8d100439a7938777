// FastPreview.SaveConfirmAndReload: FastCardPrint calls it after loading a stored card template into the preview
// (yFastCardViewLoader.ReloadTemplate), to show it.
namespace Dalratra.Controls.Report.ForFastReport
{
    public partial class FastPreview
    {
        /// <summary>
        /// Shows the loaded report again in the preview (as DesignCurrentDocument does after a design). A template just
        /// loaded from the database has no changes of its own, so there is nothing to ask to save first.
        /// </summary>
        public void SaveConfirmAndReload()
        {
            if (MyRep != null && !SilantMode) MyRep.Show();
        }
    }
}
