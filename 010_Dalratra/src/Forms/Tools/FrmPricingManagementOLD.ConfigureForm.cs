/*
 * Configures the form by calling BuildPricingReport, its only setup step.
 */
namespace Dalratra.Forms.Tools {
    using Dalratra.Controls.Forms;
    
    
    public partial class FrmPricingManagementOLD : XtrForm {
        
        private void ConfigureForm() {
            this.BuildPricingReport();
        }
    }
}
