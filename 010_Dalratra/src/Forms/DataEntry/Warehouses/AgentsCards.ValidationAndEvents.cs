/*
 * Validates an agent card before the form saves or closes, and keeps related fields in step when
 * the agent's guide or parent group changes. Both cancel-event handlers call ValidateAgentData,
 * which blocks the operation when TaxTransfer rows reference the agent's number. OnGuideChanged
 * looks up the type-0 account for CurrentGuide, may ask for confirmation, then refreshes the
 * reference name. UpdateGroupAccount fills the group account from the parent group only while
 * agentSearch is empty.
 */
#region

using System;

using System.ComponentModel;

using System.Windows.Forms;

using Dalratra.Classes;

using Dalratra.Controls.EnterDataXtra;

using Dalratra.Controls.Ribbon;



using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;


#endregion

namespace Dalratra.Forms.DataEntry.Warehouses

{

    public partial class AgentsCards : FormDataEntryDalratra

    {

        #region Methods

        private bool ValidateAgentData()

        {

            // An empty agent type is set to the first item before checking, so validation also
            // supplies a default.
            if (agentTypeCombo.Value == String.Empty) agentTypeCombo.SelectItemIndex(index: 0);

            bool valid = true;



            #region Checks whether taxes are applied

            

            // The tax check runs only when the agent number is above zero and general setting
            // "4349" is false; agentSearch.Value must parse as a number here.
            if (Convert.ToDouble(agentSearch.Value) > 0 && !DatabaseProperties.GeneralProperties.GetBoolean("4349"))

            {

                // With a positive CurrentGuide the count also matches AccountType. For example,
                // guide 3 and agent 120 count only rows with AccountType 3 and AccountNumber 120.
                // Otherwise the count matches on account number alone.
                if (Convert.ToDouble(CurrentGuide) > 0)

                {

                    double CountTax = Functions.GetNumber(" SELECT count([TaxTransfer].[AccountNumber]) FROM [TaxTransfer] Where [TaxTransfer].[AccountType]=" + CurrentGuide + " And [TaxTransfer].[AccountNumber]=" + agentSearch.Value + " ", DataAccessingType.AccountingMaster);



                    if (CountTax > 0)

                    {

                        Functions.MsgBox("لا يمكن حذف هذا الوكيل، حيث يوجد عليه ضرائب بقيمة إحالات");

                        valid = false;

                    }

                }

                else

                {

                    double CountTax = Functions.GetNumber(" SELECT count([TaxTransfer].[AccountNumber]) FROM [TaxTransfer] Where [TaxTransfer].[AccountNumber]=" + agentSearch.Value + " ", DataAccessingType.AccountingMaster);

                    if (CountTax > 0)

                    {

                        Functions.MsgBox("لا يمكن حذف هذا الوكيل، حيث يوجد عليه ضرائب بقيمة إحالات");

                        valid = false;

                    }

                }

                #endregion

            }

            // Stays true unless one of the counts found rows.
            return valid;

        }

        #region Events



        private void CheckBeforeClosing(object sender, System.ComponentModel.CancelEventArgs e)

        {

            // Keeps a cancellation already set by another handler instead of overwriting it.
            if (e.Cancel) return;

            e.Cancel = (!ValidateAgentData());

        }



        private void CheckBeforeSaving(object sender, System.ComponentModel.CancelEventArgs e)

        {

            if (e.Cancel) return;

            e.Cancel = (!ValidateAgentData());

        }



        private void OnGuideChanged(object sender, System.EventArgs e)

        {

            string AccNumber = Functions.GetString(" SELECT [Accounts].[Number] FROM [Accounts] WHERE [Accounts].[AccountType]=0 And [Accounts].[CodeAccountNumber]=" + CurrentGuide + " ", DataAccessingType.AccountingMaster);





            // The prompt appears only when the guide's account number equals the current agent
            // number and that warehouse row has CustomersOrSuppliers equal to 1. The answer is
            // stored in agentChangeConfirmed.
            if (AccNumber == agentSearch.Value)

            {



                if ((int)Functions.GetNumber(" SELECT [Warehouses].[CustomersOrSuppliers] FROM [Warehouses] WHERE [Warehouses].[ID]=" + AccNumber + " ", DataAccessingType.AccountingMaster) == 1)

                {

                    agentChangeConfirmed = Functions.BooleanMessegeYesNo("أنت تحاول إنشاء وكيل يعود لعميل أو زبون, هل تريد أكمال ؟");

                }

            }



            // Runs whether or not the prompt appeared.
            RefreshReferenceName();

        }



        private void RefreshReferenceName()

        {

            // An empty reference clears the name without a query. Otherwise single quotes are
            // doubled so the value stays inside the SQL string literal.
            if (referenceSearch.IsEmpty)

                referenceNameSearch.Value = ""; else

                referenceNameSearch.Value = Functions.GetString(" SELECT [Accounts].[Name] FROM [Accounts] WHERE [Accounts].[Number]='" + referenceSearch.Value.Replace("'", "''") + "' ", DataAccessingType.AccountingMaster);

        }



        private void ExecuteAndCheckTax(object sender, System.EventArgs e)

        {

            // The code account is cleared first, before the tax check runs for the same
            // CurrentGuide.
            Functions.ExcuteThis(" UPDATE [Warehouses] SET [Warehouses].[CodeAccountNumber]='' WHERE [Warehouses].[ID]=" + CurrentGuide + " ");

            DatabaseValues.CheckTaxForAgent(CurrentGuide);

        }



        private void OnParentAgentChanged(object sender, System.EventArgs e)

        {

            // Ignores changes raised while InShowData or InSetNewRecord is set, so only other
            // changes reset the group account.
            if (InShowData || InSetNewRecord) return;

            UpdateGroupAccount();

        }



        private void UpdateGroupAccount()

        {

            if (!searchParentGroup.IsEmpty && agentSearch.IsEmpty)

            {

                // Auto-account is turned on together with the looked-up group account.
                chkAutoAccount.Checked = true;

                groupAccountSearch.Value = DatabaseValues.AgentsGroupAccount(searchParentGroup.Value);
            }

        }

        #endregion

        #endregion

        protected override void Dispose(bool disposing)

        {

            // Components are released only on an explicit dispose, not when disposing is false.
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);

        }

    }

}
