/*
 * Refreshes the card balances report, then rebuilds an agents-only grid menu whose click runs a
 * command for the selected row's agent account, and adds a header line for each non-empty search
 * filter.
 */
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;
using Dalratra.Properties;
using System;

namespace Dalratra.Forms.Reports
{
    public partial class CardsBalances : FinalReport
    {
        private void LoadBalances(object c, EventArgs e)
        {
            DatabaseValues.CheckAccountInDynamicAccounts(AccountSearch.Value);
            LoadCardBalances();
            // Removing the previous menu first keeps repeated loads from stacking duplicate menus
            // on the grid.
            if (agentsMenu != null && agentsMenu.Parent != null)
            {
                agentsMenu.Parent.Controls.Remove(agentsMenu);
                agentsMenu = null;
            }
            var cardType = GetCardType();
            // For other card types agentsMenu stays null after the removal above.
            if (cardType == ICardType.AgentsCards)
            {
                agentsMenu = ReportGrid.AddMenu(Descriptions.Excel, Resources.Download_from_database_blue_24x24);
                agentsMenu.Click += OnAgentsMenuClick;
            }
            // Each filter with a value adds one header line: its search text, a table string, then
            // its label.
            if (BalanceSearch.Value.Length > 0) AddHeaderText2(0, string.Concat(BalanceSearch.SearchText, StringTable.StringTable.GetString2(236232), BalanceSearch.LabelText));
            if (AgentSearch.Value.Length > 0) AddHeaderText2(0, string.Concat(AgentSearch.SearchText, StringTable.StringTable.GetString2(236232), AgentSearch.LabelText));
            if (CardSearch.Value.Length > 0) AddHeaderText2(0, string.Concat(CardSearch.SearchText, StringTable.StringTable.GetString2(236232), CardSearch.LabelText));
            if (AccountSearch.Value.Length > 0) AddHeaderText2(0, string.Concat(AccountSearch.SearchText, StringTable.StringTable.GetString2(236232), AccountSearch.LabelText));
        }

        private void OnAgentsMenuClick(object c, EventArgs e)
        {
            // Without a selected row or any rows, SelectedRows[0] would fail, so the handler
            // returns early.
            if (ReportGrid.Details.SelectedRows.Count <= 0) return;
            if (ReportGrid.Details.Rows.Count <= 0) return;
            // Rows whose first cell is blank send nothing.
            if (!Functions.NoText(ReportGrid.Details.Cells[ReportGrid.Details.SelectedRows[0].Index, 0].Text))
            {
                DatabaseVoids.RunCommand(Descriptions.ReportSent, 0, DatabaseValues.AgentAccount(Functions.CString(ReportGrid.Details.SelectedRows[0].Key)), "");
            }
        }
    }
}
