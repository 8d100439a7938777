// The table names of the form-history tables; each constant holds its own name, read by Forms/DataEntry/DataEntryTools/FormCustomValues.cs.
namespace Dalratra.Forms.DataEntry.DataEntryTools
{
    public static class XTRTableNames
    {
        public const string DalratraEnterDataGridCode = "DalratraEnterDataGridCode";
        public const string DalratraEnterDataGridDetailsHistory = "DalratraEnterDataGridDetailsHistory";
        public const string FormHistoryCode = "FormHistoryCode";
        public const string FormsHistoryDataCode = "FormsHistoryDataCode";
        public const string FormsHistoryDataDetailsCode = "FormsHistoryDataDetailsCode";
        public const string FormsHistoryDataDetailsValue = "FormsHistoryDataDetailsValue";
        public const string FormsHistoryDataDetailsValueText = "FormsHistoryDataDetailsValueText";
    }
}
