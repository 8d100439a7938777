namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// ObdavoProgressBar contains the properties and methods of progress bar that is
    /// displayed on the ribbon and is shown only while updating.
    /// </summary>
    public partial class ObdavoProgressBar : Elegant.Ui.ProgressBar
    {
        #region Constructor methods
        /// <summary>
        /// Initializes a new instance of the ObdavoProgressBar class.
        /// </summary>
        public ObdavoProgressBar()
        {
        }
        #endregion
    }
}
