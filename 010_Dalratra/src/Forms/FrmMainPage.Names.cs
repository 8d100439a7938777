// FrmMainPage's dashboard names: the entry table's columns, the grid's column keys, the lookup tables and columns its
// search columns read, and the defaults query and command (FrmMainPage.LocalLoad.cs, LocalLoad). The code does not show their
// values; each constant holds its own name.
namespace Dalratra.Forms
{
    public partial class FrmMainPage
    {
        private const string EntryTypeColumn = "EntryTypeColumn";
        private const string EntryCodeColumn = "EntryCodeColumn";
        private const string EntryNameColumn = "EntryNameColumn";
        private const string DashBoardDefaultsQuery = "DashBoardDefaultsQuery";
        private const string DashboardCommand = "DashboardCommand";
        private const string DefaultSearchFilter = "DefaultSearchFilter";
        private const string LedgerColumnPrefix = "LedgerColumnPrefix";
        private const string Flt3 = "Flt3";
        private const string ExchangeRate = "ExchangeRate";
        private const string Amount = "Amount";
        private const string AmountBase = "AmountBase";
        private const string Ref4 = "Ref4";
        private const string CurrentRate = "CurrentRate";
        private const string Entry = "Entry";
        private const string EntryType = "EntryType";
        private const string Center = "Center";
        private const string Project = "Project";
        private const string Project2Name = "Project2Name";
        private const string Branch = "Branch";
        private const string Details = "Details";

        private static class CurrencyType { public const string Table = "CurrencyType"; }
        private static class CurrencyTypeColumns { public static class Code { public const string Name = "Code"; } }
        private static class EntryTypes { public static class Ledgers { public const string Table = "Ledgers"; } }
        private static class EntryTypeColumns { public static class Ledger { public const string Name = "Ledger"; } }
        private static class EntriesTypeColumns { public static class Type { public const string Name = "Type"; } }
        private static class CostCenters { public const string Table = "CostCenters"; }
        private static class CostCenterColumns { public static class Center { public const string Name = "Center"; } }
        private static class ProjectType { public const string Table = "ProjectType"; }
        private static class Branches { public const string Table = "Branches"; }
        private static class BranchColumns { public static class Code { public const string Name = "Code"; } }
        private static class CurrencyColumns { public static class Code { public const string Name = "Code"; } }
        private static class BillTypes { public static class Code { public const string Name = "Code"; } }
        private static class LedgerTypes { public static class Bill { public const string Name = "Bill"; } }
        private static class Entries { public static class LedgerCode { public const string ControlCode = "ControlCode"; } }
        private static class LogEvents { public const string ErrorHappened = "ErrorHappened"; }
    }
}
