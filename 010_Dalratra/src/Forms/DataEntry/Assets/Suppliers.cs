// The key of the view-mode choice among FrmBillsTypes' flag check boxes that AssetsBillManagment enables again for each
// new record;. Its text is not in the tree, so it holds its own name.
namespace Dalratra.Forms.DataEntry.Assets
{
    public static class Suppliers
    {
        public const string m_ViewMode = "m_ViewMode";
    }
}
