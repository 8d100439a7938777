// Fields and small methods of FrmBill that its pieces use and no piece declares: FrmBill.LoadBillType sets BillCode, BillTag and ReportName from the bill type's row (B_Code, the tag and report-name columns);
// they hold the bill type's settings for the form. Below them the search-box, new-row and posted-state calls of FrmBill.LoadBillType and .6.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBill
    {
        public string BillCode = "";
        public string BillTag = "";
        public string ReportName = "";
        // A panel above the items grid that FrmBill.ValidationAndEvents shrinks by 30 for the tax ratio (hidden name, kept at its call site);
        // nothing in the tree creates it, so it stays null and that layout step is skipped.
        internal System.Windows.Forms.Control t3mIDrdeE1;

        // FrmBill.LoadBillType shows the account and agent-account search boxes by the bill type's IsShowSearch/IsShowAgentSearch
        // flags, then gives them their defaults (AccNo into SearchText, AgAccNo into SrhInformation).
        private void ShowAccountSearch(bool show)
        {
            SearchText.Visible = show;
        }

        private void ShowAgentSearch(bool show)
        {
            SrhInformation.Visible = show;
        }

        // FrmBill.ValidationAndEvents's load: a blank line in the items grid, and the bill starts unposted.
        private void AddNewRow(object sender, System.EventArgs e)
        {
            GridItems.AddRow();
        }

        private void SetPostedState(bool posted)
        {
            IsPosted = posted;
        }
    }
}
