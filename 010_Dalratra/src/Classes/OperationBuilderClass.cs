/*
 * Fills the entry grid of a bond form with accounts and amounts built from the operation-ratio
 * rows of the operation described by opInfo. The constructor picks the grid by the exact type of
 * the form, adds a header menu item, and subscribes to the form's DataRecordNew so that every new
 * record triggers RefreshOperationGrid. For each ratio row, the refresh builds a SQL condition,
 * runs it through StatementsTools.GetCommand, and writes each returned account into the next grid
 * row on the debit or credit side. It can then add a balancing cost-center row before redrawing
 * the grid and recomputing the form's totals.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public class OperationBuilderClass
    {
        #region Private Elements
        FormDataEntryDalratra formEntry;
        DataRow opInfo;
        XtrSearchData srch_Account;
        XtrEnterDataGrid GRD;
        /// <summary>
        /// Records which form type matched, 0 for FrmBond and 1 for EntryBond; it decides which
        /// form's SetTotals is called after a refresh.
        /// </summary>
        byte frmType = 0;
        #endregion
        #region Constructor
        public OperationBuilderClass(DataRow OpInfo, FormDataEntryDalratra ForForm)
        {
            formEntry = ForForm;
            opInfo = OpInfo;
            // The menu item starts a new record on the grid and then rebuilds the grid from the
            // operation ratios.
            formEntry.AddHeaderMenu("بناء البيانات", Properties.Resources.Pic018).Click += (obj, e) => { GRD.NewRecord(); RefreshOperationGrid(); };
            // This is an exact type comparison, so a subclass of either form matches neither
            // branch. Only FrmBond supplies an account search box, so srch_Account stays null for
            // EntryBond.
            if (ForForm.GetType() == typeof(FrmBond))
            {
                srch_Account = ((FrmBond)formEntry).SrhAccount;
                GRD = ((FrmBond)formEntry).EntryGrid;
                frmType = 0;
            }
            else if (ForForm.GetType() == typeof(EntryBond))
            {
                frmType = 1;
                GRD = ((EntryBond)formEntry).EntryGrid;
            }

            GRD.MaximumRecordsLoad = 10;
            formEntry.DataRecordNew += FormEntry_DataRecordNew;
        }

        private void FormEntry_DataRecordNew(object sender, EventArgs e)
        {
            RefreshOperationGrid();
        }
        #endregion
        #region Operation Builders Region
        /// <summary>
        /// row is the next grid row to write and is shared across all ratio rows, so accounts from
        /// successive rows are appended one after another. debit and credit add up the amounts
        /// written so that the cost-center row can balance them.
        /// </summary>
        void RefreshOperationGrid()
        {
            int row = 0;
            double debit = 0.0;
            double credit = 0.0;
            // Reads the ratio rows with Status=1 for this operation, keyed by opInfo's RelationID,
            // which is inserted directly into the SQL text.
            TBReader dr = Functions.GetTBReader($"Select * from QryOperationRatio Where (OperID={Functions.CString(opInfo["RelationID"])}) And (Status=1)");
            if (srch_Account != null) srch_Account.Value = Functions.CString(opInfo["SuitableAccID"]);
            if (GRD != null)
            {
                while (dr.Read())
                {
                    string MRTAccountCond = "";
                    // An optional extra filter that limits the result to one account number.
                    if (!Functions.NoText(dr["AccID"]))
                        MRTAccountCond = $" AND (AccNO={Functions.CString(dr["AccID"])})";
                    // CCode is always empty here, so it adds nothing to either condition.
                    string CCode = "";
                    string PCondition = "";
                    // When AccountRelID is set, the filter either joins to a main account through
                    // AccountCondition or matches that exact account number; otherwise AccountType
                    // selects accounts by agent group.
                    if (!Functions.NoText(dr["AccountRelID"]))
                    {
                        if (DatabaseValues.IsMainAccount(Functions.CString(dr["AccountRelID"])))//If it Agent or sub type
                        {
                            // The row's Condition is appended directly after (1=1), so a non-empty
                            // value has to begin with its own connector such as AND.
                            PCondition = $"(1=1){CCode}{MRTAccountCond}{Functions.CString(dr["Condition"])} AND JoinAccID={DatabaseValues.AccountCondition(Functions.CString(dr["AccountRelID"]), "Acc")}";
                        }
                        else if (!Functions.NoText(dr["AccountRelID"]))//If it is an actual account
                        {
                            PCondition = $"(1=1){CCode}{MRTAccountCond}{Functions.CString(dr["Condition"])} AND (AccNO={Functions.CString(dr["AccountRelID"])})";
                        }
                        if (!Functions.NoText(dr["ExeptAccID"]))
                            PCondition += $" AND AccNO <> {Functions.CString(dr["ExeptAccID"])}";
                    }
                    else if (!Functions.NoText(dr["AccountType"]))
                    {
                        // TransactionCondition is wrapped in parentheses only when it is longer
                        // than one character.
                        string MajorPart = dr.GetString("TransactionCondition");
                        if (MajorPart.Length > 1)
                            MajorPart = $"({MajorPart})";
                        PCondition = $"(AccNO NOT IN (Select AccNo From AccountsTB AS Acc Where AccountTypeIndex In (3,4))) AND {MajorPart} AND (ActiveAccount=1){MRTAccountCond}{CCode}({Functions.CString(dr["Condition"])}) AND JoinGroupID={DatabaseValues.AgentsGroupCondition(Functions.CString(dr["AccountType"]), "AccountsTB")}";
                        if (!Functions.NoText(dr["ExeptAccID"]))
                            PCondition += $" AND AccNO <> {Functions.CString(dr["ExeptAccID"])}";
                    }

                    string AccCond = "";
                    // Without a HiddenRelation the account condition is (1=0), so the combined
                    // query returns no accounts for this ratio row. With one, the cost-center
                    // relation's stored AccCond is looked up and added.
                    if (!Functions.NoText(dr["HiddenRelation"]))
                    {
                        AccCond = $"(HiddenRelation={Functions.CString(dr["HiddenRelation"])}) And ({Functions.GetString($"Select AccCond From CostCenterRelationTB CRT Where Relation=({Functions.CString(dr["HiddenRelation"])})")})";
                    }
                    else
                        AccCond = "(1=0)";

                    string Cond = $"({AccCond}) And ({PCondition})";
                    Cond += " Order By AccNO";

                    // A TransactionType above 1 puts the amounts in the Debit column; 1 or less
                    // puts them in Credit.
                    bool Margin = Functions.CInt(dr["TransactionType"]) > 1;

                    // Cond always holds text at this point, so this test always passes.
                    if (Cond.Length > 0)
                    {
                        // The condition is passed through StatementsTools.GetCommand together with
                        // the current form, and the returned text is the query that gets executed.
                        Cond = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(Cond, this.formEntry);
                        TBReader rdrAccs = Functions.GetTBReader(Cond);
                        while (rdrAccs.Read())
                        {
                            // Adds a grid row only when writing past the last existing row;
                            // otherwise earlier rows are overwritten.
                            if (row > GRD.Rows.Count - 1)
                            {
                                GRD.Rows.Add();
                            }
                            // Each account-related cell stores a display value plus an AuxValue
                            // that carries the matching ID from the query.
                            GRD.Cells[row, "AccNO"].Value = rdrAccs["AccNO"];
                            GRD.Cells[row, "AccNO"].AuxValue = rdrAccs["AccountRelID"];
                            GRD.Cells[row, "RelationID"].Value = rdrAccs["RelationName"];
                            GRD.Cells[row, "RelationID"].AuxValue = rdrAccs["RelationID"];
                            GRD.Cells[row, "HiddenRelation"].Value = rdrAccs["HiddenRelationName"];
                            GRD.Cells[row, "HiddenRelation"].AuxValue = rdrAccs["HiddenRelation"];
                            // BackInfo and the currency come from the ratio row, not from the
                            // account query; Curr is written only if the grid has that column.
                            GRD["BackInfo", row] = dr["BackInformation"]; // Back Information
                            if (GRD.Cols.KeyExists("Curr"))
                                GRD["Curr", row] = dr["CurrencyID"];
                            if (Margin)
                            {
                                GRD["Debit", row] = Functions.CNumber(rdrAccs["Amount"]);
                                debit = debit + Functions.CNumber(rdrAccs["Amount"]);
                            }
                            else
                            {
                                GRD["Credit", row] = Functions.CNumber(rdrAccs["Amount"]);
                                credit = credit + Functions.CNumber(rdrAccs["Amount"]);
                            }
                            row += 1;
                        }
                    }
                }
                // A cost-center account gets one more row holding the difference of the totals on
                // the opposite side. For example, credit 300 and debit 100 put 200 in Debit, and
                // equal totals put 0 in Credit.
                if (!Functions.NoText(opInfo["CostCenterID"]))
                {
                    if (row > GRD.Rows.Count - 1)
                    {
                        GRD.Rows.Add();
                    }
                    GRD["AccNO", row] = Functions.CString(opInfo["CostCenterID"]);
                    if (credit > debit)
                        GRD["Debit", row] = credit - debit;
                    else
                        GRD["Credit", row] = debit - credit;
                }
            }
            // The grid is redrawn and the owning form's totals are recomputed after every rebuild.
            GRD.RefreshGrid();
            if (frmType == 0)
                ((FrmBond)formEntry).SetTotals();
            else if (frmType == 1)
                ((EntryBond)formEntry).SetTotals();
        }
        #endregion
    }
}
