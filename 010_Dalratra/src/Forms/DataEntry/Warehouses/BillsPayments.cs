// BillsPayments: the bills' payments form that DatabaseVoids.RunCommand opens for "trBillsPayments" (ShowMe()).
// Its fields and table are not in the tree, so it stands in its plainest working form: FormDataEntryDalratra's data-entry
// window under its own name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class BillsPayments : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public BillsPayments()
        {
            Name = "BillsPayments";
            Text = "BillsPayments";
        }
    }
}
