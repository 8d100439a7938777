// What a row of the main page's entry grid opens (FrmMainPage keeps it in the row's state cell; "a value type here", as
// FrmMainPage.RowSaving says).
namespace Dalratra.Forms
{
    public struct BillSelection
    {
        public BillAction Kind;
        public string Text;
        public bool IsDirty;
    }
}
