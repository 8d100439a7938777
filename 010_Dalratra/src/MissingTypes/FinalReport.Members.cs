// FinalReport.FormPrepared: the flag SalariesSlipReport sets once its designer part is built; nothing reads it, so it is kept with the form.
namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport
    {
        /// <summary>Set when the report's controls are built (SalariesSlipReport, after InitializeComponent).</summary>
        public bool FormPrepared;
    }
}
