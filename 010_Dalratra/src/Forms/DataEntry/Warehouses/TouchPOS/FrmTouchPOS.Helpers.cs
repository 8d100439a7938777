// FrmTouchPOS: the text joiner and the closing quote its SQL and calc statements are built with (Txt(a, b, ...) joins the
// parts; QtSpc closes a quoted value and leaves a space), called by FrmTouchPOS.GridsAndRibbon.cs and declared by no piece; below them
// FormClose and the delivery running total that FrmTouchPOS.DetailsAndSplitTables and .PaymentsAndRefunds call, and BillName (PointOfSaleManagment.TreeAndCommands).
namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    partial class FrmTouchPOS
    {
        private const string QtSpc = "' ";

        // A flag FrmTouchPOS.ButtonsAndSaving sets before saving a split table (hidden name, kept at its call site); nothing reads it.
        private bool h7putIZern;

        private static string Txt(params string[] parts)
        {
            return string.Concat(parts);
        }

        // The close button (FrmTouchPOS.PaymentsAndRefunds): closes the form.
        private static void FormClose(System.Windows.Forms.Form form)
        {
            form.Close();
        }

        // The running total of the delivery amounts FrmTouchPOS.DetailsAndSplitTables adds (AddDelvPaysToDetails): AllBillTotal() reads it,
        // Count_srt(value) sets it.
        private double allBillTotal;

        private double AllBillTotal()
        {
            return allBillTotal;
        }

        private void Count_srt(double value)
        {
            allBillTotal = value;
        }

        // FrmTouchPOS.GridsAndRibbon calls it for a sub-category just before it adds the back button itself; does nothing (nothing shows what more it does).
        private void ShowBackButton(string category, System.Drawing.Color color)
        {
        }

        // The bill type's name PointOfSaleManagment gives the form before its print preview: the form's title, as
        // RestaurantsTypesManagment sets RestaurantPOS's Text for the same preview.
        public string BillName
        {
            get { return Text; }
            set { Text = value; }
        }

        // Read for the saved totals (wSubTotalAll.GetDouble("DC"), FrmTouchPOS.DetailsAndSplitTables's NormalValue and AddValue) and the saved
        // bill's id (wResult["BillID"], which the print button needs); nothing at their call sites shows what fills them,
        // so they stay empty: the totals read 0 and the print button finds no bill id.
        private readonly Dalratra.Classes.StringAndObjectCollection wSubTotalAll = new Dalratra.Classes.StringAndObjectCollection();
        private readonly Dalratra.Classes.StringAndObjectCollection wResult = new Dalratra.Classes.StringAndObjectCollection();

        // The shop whose store movements FrmTouchPOS.PaymentsAndRefunds counts (BondRefNo) for the next line number; nothing sets it and
        // nothing at its call site shows where it comes from.
        public string ShopNo { get; set; } = "";
    }
}
