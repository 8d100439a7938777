/*
 * Keeps a pair of Windows Forms controls, supplied at construction, in private fields.
 */
namespace Dalratra.Controls.Report.DesignCard
{
    public class ControlDesigner
    {
        private System.Windows.Forms.Control forControl;
        private System.Windows.Forms.Control mainControl;
        /// <summary>
        /// Both arguments are stored as given with no null check, so either field may hold null.
        /// </summary>
        public ControlDesigner(System.Windows.Forms.Control ForControl, System.Windows.Forms.Control MainControl) {
            this.forControl = ForControl;
            this.mainControl = MainControl;
        }
    }
}
