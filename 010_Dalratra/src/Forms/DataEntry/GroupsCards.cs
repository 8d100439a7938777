// The groups card that DatabaseVoids opens for trItemsGroup and AssetsGroups derives from, in its
// plainest working form: the group's name and its balance-sheet and trading accounts (required, prefilled from the
// program's default accounts, which AssetsGroups clears and makes optional), as its callers use them.
namespace Dalratra.Forms.DataEntry
{
    public class GroupsCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        protected Dalratra.Controls.EnterDataDalratra.XtrDataText TxName;
        protected Dalratra.Controls.Ribbon.ObdavoGroupBox GrGeneral;
        protected Dalratra.Controls.Ribbon.ObdavoGroupBox GrAccounts;
        protected Elegant.Ui.Separator SppAccounts;
        protected Dalratra.Controls.EnterDataXtra.XtrSearchData BalanceSheetAccountSearch;
        protected Dalratra.Controls.EnterDataXtra.XtrSearchData TradingAccountSearch;

        public GroupsCards()
        {
            InitializeComponent();
            BalanceSheetAccountSearch.DefaultValue = DatabaseProperties.DefaultBalanceSheetAccount;
            TradingAccountSearch.DefaultValue = DatabaseProperties.DefaultTradingAccount;
        }

        private void InitializeComponent()
        {
            this.TxName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.GrGeneral = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.GrAccounts = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.SppAccounts = new Elegant.Ui.Separator();
            this.BalanceSheetAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TradingAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.GrAccounts.SuspendLayout();
            this.SuspendLayout();
            // 
            // TxName
            // 
            this.TxName.IsNeeded = true;
            this.TxName.Location = new System.Drawing.Point(12, 12);
            this.TxName.Name = "TxName";
            this.TxName.Size = new System.Drawing.Size(355, 21);
            this.TxName.TabIndex = 0;
            this.TxName.Word = "Name";
            // 
            // GrGeneral
            // 
            this.GrGeneral.Location = new System.Drawing.Point(12, 64);
            this.GrGeneral.Name = "GrGeneral";
            this.GrGeneral.Size = new System.Drawing.Size(372, 160);
            this.GrGeneral.TabIndex = 1;
            this.GrGeneral.Word = "General";
            // 
            // SppAccounts
            // 
            this.SppAccounts.Location = new System.Drawing.Point(12, 230);
            this.SppAccounts.Name = "SppAccounts";
            this.SppAccounts.Size = new System.Drawing.Size(760, 5);
            this.SppAccounts.TabIndex = 2;
            // 
            // BalanceSheetAccountSearch
            // 
            this.BalanceSheetAccountSearch.IsNeeded = true;
            this.BalanceSheetAccountSearch.Location = new System.Drawing.Point(10, 24);
            this.BalanceSheetAccountSearch.Name = "BalanceSheetAccountSearch";
            this.BalanceSheetAccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.BalanceSheetAccountSearch.Size = new System.Drawing.Size(350, 21);
            this.BalanceSheetAccountSearch.TabIndex = 0;
            this.BalanceSheetAccountSearch.Word = "BalanceSheetAccount";
            // 
            // TradingAccountSearch
            // 
            this.TradingAccountSearch.IsNeeded = true;
            this.TradingAccountSearch.Location = new System.Drawing.Point(10, 51);
            this.TradingAccountSearch.Name = "TradingAccountSearch";
            this.TradingAccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.TradingAccountSearch.Size = new System.Drawing.Size(350, 21);
            this.TradingAccountSearch.TabIndex = 1;
            this.TradingAccountSearch.Word = "TradingAccount";
            // 
            // GrAccounts
            // 
            this.GrAccounts.Controls.Add(this.BalanceSheetAccountSearch);
            this.GrAccounts.Controls.Add(this.TradingAccountSearch);
            this.GrAccounts.Location = new System.Drawing.Point(400, 64);
            this.GrAccounts.Name = "GrAccounts";
            this.GrAccounts.Size = new System.Drawing.Size(372, 160);
            this.GrAccounts.TabIndex = 3;
            this.GrAccounts.Word = "Accounts";
            // 
            // GroupsCards
            // 
            this.ClientSize = new System.Drawing.Size(784, 432);
            this.Controls.Add(this.TxName);
            this.Controls.Add(this.GrGeneral);
            this.Controls.Add(this.SppAccounts);
            this.Controls.Add(this.GrAccounts);
            this.Name = "GroupsCards";
            this.Controls.SetChildIndex(this.GrAccounts, 0);
            this.Controls.SetChildIndex(this.SppAccounts, 0);
            this.Controls.SetChildIndex(this.GrGeneral, 0);
            this.Controls.SetChildIndex(this.TxName, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.GrAccounts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
