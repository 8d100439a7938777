// FinalReport members the reports ask for and no piece declares: FormPrepared (SalariesSlipReport), Title, PrimaryIndex, SecondaryIndex, CurrentHistoryCode, Grp, DefaultNormalString, LoadAxTabsData, LDxg4Fuepc, eYkXkjKf024.
namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport
    {
        /// <summary>Set when the report's controls are built (SalariesSlipReport, after InitializeComponent).</summary>
        public bool FormPrepared;

        /// <summary>The report's title RpOutOfStockPeriod sets beside Text; nothing reads it.</summary>
        public string Title { get; set; }

        /// <summary>The sort columns FrmContractsRB sets in its designer part; nothing reads them.</summary>
        public string PrimaryIndex { get; set; }

        /// <summary>The second sort columns FrmContractsRB sets beside PrimaryIndex; nothing reads them.</summary>
        public string SecondaryIndex { get; set; }

        /// <summary>The history key FrmTaxReport sets in its designer part ("TaxReport"); nothing reads it.</summary>
        public string CurrentHistoryCode { get; set; }

        /// <summary>The group field name TrialBalanceXtr sets beside DateField and DataSourceField; nothing reads it.</summary>
        public string Grp { get; set; }

        /// <summary>The "normal" value AgentsBalances sets ("-1") beside DateField and PostedFieldForBills; nothing reads it.</summary>
        public string DefaultNormalString { get; set; }

        /// <summary>Raised when the report's tabs load their data; TrialBalanceXtr subscribes. Nothing shows when it is raised, so nothing raises it.</summary>
        public event System.EventHandler LoadAxTabsData;

        /// <summary>
        /// The list condition on a field (RpBillsReport, RpItemsProfit, RpOutOfStockPeriod, TrialBalanceXtr, ClosingAccountReport
        /// add it after the source conditions); nothing shows which list it reads, so it gives no condition.
        /// </summary>
        internal string LDxg4Fuepc(string field)
        {
            return "";
        }

        /// <summary>
        /// The static piece ClosingAccountReport puts before its two unioned SELECTs; the code does not show it (an obfuscated
        /// name), so it adds nothing and the query starts with the first SELECT.
        /// </summary>
        internal const string eYkXkjKf024 = "";
    }
}
