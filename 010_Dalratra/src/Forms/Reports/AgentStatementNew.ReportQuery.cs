/*
 * Builds an SQL filter string for the agent statement report from the form's account list, the
 * NFqXPaet9aE value, three combo boxes, the date and data-source conditions and the option label,
 * then runs a stored procedure with it. BuildWhereClause must run before GetReportData, which only
 * reads the whereClause field that BuildWhereClause fills. BuildWhereClause also sets the two
 * include flags, may set agentAccount, and zeroes runningTotal. The refresh handler reruns
 * ShowReports.
 */
namespace Dalratra.Forms.Reports
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using FastReport;
    using FastReport.Data;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterData.ViewData;
    using Dalratra.Forms.Inherits;

    public partial class AgentStatementNew : FrmMainReport
    {
        /// <summary>
        /// Starts from an empty clause on every call, so earlier selections never carry over into
        /// the new filter.
        /// </summary>
        private void BuildWhereClause()
        {
            this.whereClause = "";
            this.includeClosedAccounts = AllFunctions.ConvertObjectToBool(this.ChkOptions["Show_Types"], false);
            this.includeOpenItems = AllFunctions.ConvertObjectToBool(this.ChkOptions["Show_Base_Balance_Only"], false);
            // Selected accounts are joined with OR inside one opening parenthesis, so they act as
            // a single group when later filters are ANDed onto it.
            if (this.accountComboBox.MyItems.Count > 0)
            {
                this.whereClause = "(";
                for (int i = 0; i < accountComboBox.MyItems.Count; ++i)
                {
                    if (i > 0)
                        this.whereClause += " OR ";
                    this.whereClause += DatabaseValues.AccountCondition(accountComboBox.MyItems[i], "AccountNumber");
                }
                // agentAccount is only set from the list when exactly one account is chosen.
                if (this.accountComboBox.MyItems.Count == 1)
                    this.agentAccount = this.accountComboBox.MyItems[0];
                if (this.NFqXPaet9aE.Value.Length == 0)
                    this.whereClause += ")";
            }
            if (this.NFqXPaet9aE.Value.Length > 0)
            {
                string sAgentCondition = "";
                // With accounts A and B and agent value X, and Show_All_Agent off, this yields "(A
                // OR B OR (AccountNumber = 'X'))". Without accounts it yields "((AgentNumber =
                // 'X'))".
                if (this.whereClause.Length > 0)
                    sAgentCondition = " OR (AccountNumber = '" + this.NFqXPaet9aE.Value.Replace("'", "''") + "')";
                else
                    sAgentCondition = "((AgentNumber = '" + this.NFqXPaet9aE.Value.Replace("'", "''") + "')";
                // Show_All_Agent adds the agent's account from DatabaseValues. It is ANDed when
                // accounts were chosen and ORed otherwise.
                if (AllFunctions.ConvertObjectToBool(this.ChkOptions["Show_All_Agent"], false))
                {
                    this.agentAccount = DatabaseValues.AgentAccount(this.NFqXPaet9aE.Value);
                    if (this.accountComboBox.MyItems.Count > 0)
                        sAgentCondition += " AND (AgentNumber = '" + DatabaseValues.AgentAccount(this.NFqXPaet9aE.Value).Replace("'", "''") + "')";
                    else
                        sAgentCondition += " OR (AgentNumber = '" + DatabaseValues.AgentAccount(this.NFqXPaet9aE.Value).Replace("'", "''") + "')";
                }
                sAgentCondition += ")";
                this.whereClause += sAgentCondition;
            }
            // Every later filter is wrapped in its own parentheses and ANDed onto the clause. When
            // nothing came before it, it starts the clause instead, so the clause never begins
            // with AND.
            if (this.agentGroupComboBox.ValueKey.Length > 0)
            {
                if (this.whereClause.Length > 0)
                    this.whereClause += " AND (BranchID = '" + this.agentGroupComboBox.ValueKey.Replace("'", "''") + "')";
                else
                {
                    this.whereClause = "(BranchID = '" + this.agentGroupComboBox.ValueKey.Replace("'", "''") + "')";
                }
            }
            if (this.regionComboBox.ValueKey.Length > 0)
            {
                if (this.whereClause.Length > 0)
                    this.whereClause += " AND (AcType = '" + this.regionComboBox.ValueKey.Replace("'", "''") + "')";
                else
                {
                    this.whereClause = "( AcType= '" + this.regionComboBox.ValueKey.Replace("'", "''") + "')";
                }
            }
            
            if (this.branchComboBox.ValueKey.Length > 0)
            {
                if (this.whereClause.Length > 0)
                    this.whereClause += " AND (SubscriptionType = '" + this.branchComboBox.ValueKey.Replace("'", "''") + "')";
                else
                {
                    this.whereClause = "(SubscriptionType = '" + this.branchComboBox.ValueKey.Replace("'", "''") + "')";
                }
            }

            // An empty date or data-source condition adds nothing to the filter.
            string searchCondition = AllFunctions.ConvertObjectToString(this.DateCondition);
            if (searchCondition.Length > 0)
            {
                if (this.whereClause.Length > 0)
                    this.whereClause += " AND (" + searchCondition + ")";
                else
                {
                    this.whereClause = "(" + searchCondition + ")";
                }
            }
            searchCondition = AllFunctions.ConvertObjectToString(this.DataSourceCondition);
            if (searchCondition.Length > 0)
            {
                if (this.whereClause.Length > 0)
                    this.whereClause += " AND (" + searchCondition + ")";
                else
                {
                    this.whereClause = "(" + searchCondition + ")";
                }
            }
            // The options label is appended as a raw condition, like the date and data-source
            // conditions.
            searchCondition = this.GetOptionsLabel();
            if (searchCondition.Length > 0)
            {
                if (this.whereClause.Length > 0)
                    this.whereClause += " AND (" + searchCondition + ")";
                else
                {
                    this.whereClause = "(" + searchCondition + ")";
                }
            }
             // runningTotal is reset here so every new report run accumulates from zero.
             this.runningTotal = 0;
        }

        private DataTable GetReportData()
        {
            // Single quotes in the clause are doubled so the whole filter travels as one quoted
            // string argument to the procedure.
            string SqlString = "EXEC repSelect_Agent_Statement '" + this.whereClause.Replace("'", "''") + "','" + "VendorCode,({0} as MyAccountName)";
            DataTable myData = Functions.GetTable(SqlString, DataAccessingType.ClassMode);
            return myData;
        }

        /// <summary>
        /// A refresh rebuilds the report through ShowReports.
        /// </summary>
        private void OnRefreshRequested(object sender, System.EventArgs e)
        {
            this.ShowReports();
        }
    }
}
