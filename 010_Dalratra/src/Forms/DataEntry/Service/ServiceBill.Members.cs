// ServiceBill.CodeVoucherGroup: the voucher group DatabaseVoids.BarcodesAndOpeners opens the bill with (beside KeysToSave's
// CodeVoucherGroup), as FrmNotePapre and SingleNotePaper declare theirs.
namespace Dalratra.Forms.DataEntry.Service
{
    public partial class ServiceBill
    {
        public string CodeVoucherGroup = "";
    }
}
