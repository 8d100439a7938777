/*
 * For the agent chosen in SrhAgent, walks the grid rows and looks up each row's refinement type in
 * the Ref table to get its plus query, minus query and card type. It expands each query with the
 * agent number, LowerBound, UpperBound and the employee's extras, then runs it to get a number.
 * Each nonzero result goes to AddToDeductionAddition under the card type. A checkbox handler shows
 * or hides a group box.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.Reports;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RefinementCards : FormDataEntryDalratra
    {
        #region Envets
        private void SetRefinements()
        {
            // With no agent selected, nothing is posted.
            if (SrhAgent.IsEmpty) return;
            string AgentNo = SrhAgent.Value;
            for (int i = 0; i < dataGrid.Rows.Count; i++)
            {
                string RefType = Functions.CString(dataGrid["FW5gC4TPvo", i]);
                // Rows with a blank refinement type are skipped.
                if (!Functions.NoText(RefType))
                {
                    // Doubling single quotes keeps a type containing an apostrophe a valid SQL
                    // literal. Only the first matching Ref row is read.
                    TBReader Read8 = Functions.GetTBReader("select PlusQry,MinusQry,CardType from Ref where RefType='" + RefType.Replace("'", "''") + "'", DataAccessingType.Reader);
                    if (Read8.Read())
                    {
                        string PlusQry = Read8.GetString("PlusQry");
                        string MinusQry = Read8.GetString("MinusQry");
                        double Number = 0;
                        if (!(Functions.NoText(PlusQry)))
                        {
                            PlusQry = ReportsTools.GetQuery(PlusQry, AgentNo, LowerBound, UpperBound, HRStaticsTools.GetEmployeeExtras(AgentNo), this);
                            Number = Functions.GetNumber(PlusQry, DataAccessingType.Query);
                            // Zero results are not posted; a result of 3 adds 3 under the card
                            // type.
                            if (Number != 0) AddToDeductionAddition(Read8.GetString("CardType"), Number);
                        }
                        MinusQry = ReportsTools.GetQuery(MinusQry, AgentNo, LowerBound, UpperBound, HRStaticsTools.GetEmployeeExtras(AgentNo), this);
                        if (!(Functions.NoText(MinusQry)))
                        {
                            MinusQry = ReportsTools.GetQuery(MinusQry, AgentNo, LowerBound, UpperBound, HRStaticsTools.GetEmployeeExtras(AgentNo));
                            Number = Functions.GetNumber(MinusQry, DataAccessingType.Query);
                            // The minus result is negated, so 2 posts -2 under the same card type
                            // and offsets any plus amount.
                            if (Number != 0) AddToDeductionAddition(Read8.GetString("CardType"), Number * -1);
                        }
                    }
                }
            }
        }
        private void OnCheckBoxChanged(object sender, System.EventArgs e)
        {
            // The group box is visible exactly while the checkbox is checked.
            groupBox.Visible = checkBoxData.Checked;
        }
        #endregion
    }
}
