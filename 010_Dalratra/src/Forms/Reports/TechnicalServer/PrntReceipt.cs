/*
 * Declares a print form that adds nothing to FrmPrintCard except a public constructor.
 */
namespace Dalratra.Forms.Reports.TechnicalServer
{
    public class PrntReceipt : FrmPrintCard
    {
        /// <summary>
        /// The empty body leaves all setup to the base constructor.
        /// </summary>
        public PrntReceipt()
        {
        }
    }
}
