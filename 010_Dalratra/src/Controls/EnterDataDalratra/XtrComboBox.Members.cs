// Members of XtrComboBox (Controls/EnterDataDalratra) that the forms call and no piece declares.
namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrComboBox
    {
        /// <summary>The table whose rows the list shows (FrmPricingManagement.LoadComboData); it is the list's data source.</summary>
        public System.Data.DataTable ItemsTable
        {
            get { return DataSource as System.Data.DataTable; }
            set { DataSource = value; }
        }

        /// <summary>The column whose text the list shows (ItemsCards, before SetDataSource).</summary>
        public void SetTableField(string field) { DisplayMember = field; }
        /// <summary>The column that holds each item's value (ItemsCards, before SetDataSource).</summary>
        public void SetTableName(string field) { ValueMember = field; }

        /// <summary>Raised by the box's button; nothing in the tree gives the box such a button, so nothing raises it (OffersCards wires ConfigureGridDefaults to it).</summary>
        public event System.EventHandler ButtonClick;
    }
}
