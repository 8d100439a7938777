/*
 * Options dialog whose controls hold the proxy address, the proxy port and the https activation
 * setting.
 */
using System.Windows.Forms;

namespace TransactionsController.Forms
{
    public partial class FrmOptions : TransactionsController.Forms.RelatedForms.ManagmentForm
    {
        public FrmOptions()
        {
            InitializeComponent();
        }
    }
}
