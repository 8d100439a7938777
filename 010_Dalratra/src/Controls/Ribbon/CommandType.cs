// The members used.
namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// What a ribbon or menu button runs (DatabaseVoids.RunCommand switches on it); written from its callers.
    /// </summary>
    public enum CommandType
    {
        None,
        OpenCard,
        Command,
        QuickCommand,
        Operation,
        OperationBuilder,
        FormBuilder,
        Report,
        GeneralAdministration,
        SMSWebMission,
        GeneralAttendance,
        FullAttendance,
        SalarySlip,
        AssetsBill,
        Invoice,
        Bond,
        Contract,
        NotePaper,
        POS,
        TouchPOS,
        RestaurantPOS,
        RestaurantPlanView,
        Borrow,
        ManufatureBill,
        ServicesBill,
        ExpensesDistribution,
        StockTransfareWithEntry,
        Workflow
    }
}
