// The column names of UserGroups that AllowColumnForEdit keeps from editing (nested, so it hides nothing else), the table,
// column and property names the forms read; a value that the code does not show is the member's own name.
namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        // Table, column and property names the forms read (PointOfSaleManagment, PtPrintBarcode, AgentCardTools, FrmInputByTree).
        public const string MTablePOSTypes = "MTablePOSTypes";
        public const string MFieldUserName = "MFieldUserName";
        public const string MFieldPOSTypeAr = "MFieldPOSTypeAr";
        public const string MTableDeviceTypes = "MTableDeviceTypes";
        public const string MFieldPOSTypeAccount = "MFieldPOSTypeAccount";
        public const string MFieldOpenSetupCode = "MFieldOpenSetupCode";
        public const string MFieldDeviceType = "MFieldDeviceType";
        public const string MFieldColor = "MFieldColor";
        public const string MTableOpenSetupCode = "MTableOpenSetupCode";
        public const string MFieldDeviceTypeWriteTo = "MFieldDeviceTypeWriteTo";
        public const string FieldValue = "FieldValue";
        public const string FieldName = "FieldName";
        public const string Param_IdField = "Param_IdField";
        // The employee number column SalariesReport leaves out of its totals.
        public const string AgentNo = "AgentNo";

        public static class VouchersHDDesignDt
        {
            public const string VoucherCost = "VoucherCost";
        }

        public static class DisplayControlPropertyDT
        {
            public const string CardContainer = "CardContainer";
            public const string ControlType = "ControlType";
            public const string MainSearchControl = "MainSearchControl";
        }

        public static class ControlProperty
        {
            public const string CbDef62 = "CbDef62";
            public const string CbDef63 = "CbDef63";
        }

        public static class DefaultUpdate
        {
            public const string DefaultJv = "DefaultJv";
        }

        public static class MyReaderTbLnames
        {
            public const string CardContainer = "CardContainer";
            public const string CardSql = "CardSql";
        }

        // The messages DatabaseValues.DongleAndSecurity shows when a discount or an extra passes its limit (own names).
        private static class Messages
        {
            public const string ExceedMaximumDescount = "ExceedMaximumDescount";
            public const string ExceedMaximumExtra = "ExceedMaximumExtra";
        }

        private static class UserGroups
        {
            public const string Forign_To_Line = "Forign_To_Line";
            public const string Coll_Forign_From_Line = "Coll_Forign_From_Line";
            public const string Coll_Forign_To_Line = "Coll_Forign_To_Line";
            public const string Coll_Receipt_Exchange = "Coll_Receipt_Exchange";
        }
    }

    public static partial class DatabaseValues
    {
        // The statement DatabaseVoids.RunCommand reads an education voucher form's default guide with (NamesTypes(table, 1, n), one n
        // per form). Its columns are not in the tree: it selects no guide, so the forms open on no default guide.
        public static string NamesTypes(string Table, int Kind, int Number)
        {
            return "SELECT NULL";
        }

        // Which licence feature a shortcut's command needs (CommandAllowd, with a ready dongle). No mapping of commands to
        // features is in the tree, so every command needs a feature no activation lists: with a ready dongle no shortcut
        // passes the check (without one CommandAllowd allows them all, as before).
        static yApplicationFeature GetFeatueType(string Cmd)
        {
            return (yApplicationFeature)(-1);
        }

        // The key of a new employee's account: GymEmployeesCards inserts the account under it, as AgentsCards inserts its
        // new agent's account under a new Guid with the same statement.
        public static System.Guid EmployeesAccount
        {
            get { return System.Guid.NewGuid(); }
        }
    }
}
