// The opener FrmBill.LayoutAndTotals calls as Form1.OpenForm(this, paymentForm) to show the payment form it got from RunCommand, owned by the bill.
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class Form1
    {
        public static void OpenForm(Form owner, Form frm)
        {
            frm.Show(owner);
        }
    }
}
