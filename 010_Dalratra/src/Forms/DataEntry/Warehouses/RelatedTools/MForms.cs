// The debit/credit column names and tip text BillsTools (BillsTools.TipsAndAgentAccounts.cs) reads as MForms.FormOthers.Strings.X; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class MForms
    {
        internal static class FormOthers
        {
            internal static class Strings
            {
                public const string BeforeDebit = "BeforeDebit";
                public const string TotalDebit = "TotalDebit";
                public const string InNewCredit = "InNewCredit";
                public const string Sum_BeforeDebit_and_NewCredit = "Sum_BeforeDebit_and_NewCredit";
                public const string DebitShareIn_Total_LineSalesNet = "DebitShareIn_Total_LineSalesNet";
                public const string Total_and_NonCash = "Total_and_NonCash";
            }
        }
    }
}
