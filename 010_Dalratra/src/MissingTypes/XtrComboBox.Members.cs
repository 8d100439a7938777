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
    }
}
