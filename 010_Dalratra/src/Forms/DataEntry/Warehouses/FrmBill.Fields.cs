// Fields of FrmBill that FrmBill.3.cs sets from the bill type's row (B_Code, the tag and report-name columns) and no piece
// declares; they hold the bill type's settings for the form.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBill
    {
        public string BillCode = "";
        public string BillTag = "";
        public string ReportName = "";
    }
}
