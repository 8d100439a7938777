// The maintenance (service) module's settings: FrmMaintenanceSettings loads and saves them; Receipt, Receiver and
// TechnicalsCards read them. Kept among the database options, like GymProperties, each under its own key.
namespace Dalratra.Classes.Jobs.Maintenance
{
    public static class Properties
    {
        public static bool AutoGenerateBill
        {
            get { return DatabaseProperties.GetXtrBoolOption("MaintenanceAutoGenerateBill"); }
            set { DatabaseProperties.SetXtrBoolOption("MaintenanceAutoGenerateBill", value); }
        }

        public static int GenerateEntry
        {
            get { return (int)DatabaseProperties.GetXtrNumberOption("MaintenanceGenerateEntry"); }
            set { DatabaseProperties.SetXtrNumberOption("MaintenanceGenerateEntry", value); }
        }

        public static string CashAccount
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceCashAccount"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceCashAccount"); }
        }

        public static string FeesAccount
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceFeesAccount"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceFeesAccount"); }
        }

        public static string ProfitAccount
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceProfitAccount"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceProfitAccount"); }
        }

        public static string BillOfFixingItems
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceBillOfFixingItems"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceBillOfFixingItems"); }
        }

        public static string DefaultItemsStore
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceDefaultItemsStore"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceDefaultItemsStore"); }
        }

        public static string DefaultCurrency1
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceDefaultCurrency"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceDefaultCurrency"); }
        }

        public static string DefaultReceiver
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceDefaultReceiver"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceDefaultReceiver"); }
        }

        public static string OperationsTemplate
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceOperationsTemplate"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceOperationsTemplate"); }
        }

        public static string ReceiversGroup
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceReceiversGroup"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceReceiversGroup"); }
        }

        public static string TechnicalsGroup
        {
            get { return DatabaseProperties.GetXtrStrinOption("MaintenanceTechnicalsGroup"); }
            set { DatabaseProperties.SetStringValue(value, "MaintenanceTechnicalsGroup"); }
        }
    }
}
