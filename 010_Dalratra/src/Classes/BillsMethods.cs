/*
 * Opens a child cheque form, prefilled from the bill, when the user switches a bill form's
 * payment-term combo to cheque. The constructor reads a count for the bill into TotalCheques.
 * PrepareMethods must then be called to pass in the bill's controls and attach the combo handler,
 * because OpenCheque reads those stored controls. A positive count opens a payment cheque form;
 * zero or less opens a receipt cheque form, and both are prefilled the same way.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.DataEntry.Cheques;
using Dalratra.Controls.Forms;

namespace Dalratra.Classes
{
    public class BillsMethods
    {
        #region Methods
        /// <summary>
        /// Stores the bill id and owning form, then sets TotalCheques from Functions.GetNumber over
        /// query text that ends with BillID; the int cast drops any fraction.
        /// </summary>
        public BillsMethods(string BillID, FormDataEntry Frm)
        {
            TotalCheques = 0;
            this.BillID = BillID;
            frmMain = Frm;

            TotalCheques = (int)Functions.GetNumber("say(Head.ID) from Bills Withdraw where TheOrder=0" + this.BillID, DataAccessingType.None);
        }

        /// <summary>
        /// Call this before the combo can change, since the handler and OpenCheque use every
        /// control stored here.
        /// </summary>
        public void PrepareMethods(NumberView NmbBillBalance, EnterComboData CmbPayTerm, EnterBySearch AgentFinder, EnterBySearch SrhCrr, EnterNumberData NmbRate)
        {
            this.CmbPayTerm = CmbPayTerm;
            this.NmbBillBalance = NmbBillBalance;
            this.AgentFinder = AgentFinder;
            this.SrhCrr = SrhCrr;
            this.NmbRate = NmbRate;

            CmbPayTerm.ValueChanged += new EventHandler(CmbPayTerm_ValueChanged);
        }

        private void CmbPayTerm_ValueChanged(object c, EventArgs e)
        {
            // Skipped while the form is showing a record, so loading a saved bill with cheque
            // terms does not open a cheque form.
            if (frmMain.InShowRecord)
                return;

            if ((PayTerm)Convert.ToInt16(CmbPayTerm.Value) != PayTerm.Cheque)
                return;

            OpenCheque();
        }

        /// <summary>
        /// The sign of TotalCheques picks the form type; both branches then copy the same bill
        /// values into it.
        /// </summary>
        void OpenCheque()
        {
            if (TotalCheques > 0)//Payment
            {
                FrmPayCheque frmTempCheque = new FrmPayCheque();
                Voids.PrepareForLanguage(frmTempCheque);

                // These five fields get values below; ClearOnNew is turned off on each before the
                // form opens.
                frmTempCheque.SrhAccount.ClearOnNew = false;
                frmTempCheque.NmbValue.ClearOnNew = false;
                frmTempCheque.CurrencySearch.ClearOnNew = false;
                frmTempCheque.CurrencyRate.ClearOnNew = false;
                frmTempCheque.BaseAmount.ClearOnNew = false;

                Voids.OpenNewForm(frmTempCheque, frmMain, Voids.FormOpenType.Child);

                // The account is filled only when the agent value converts to a positive integer;
                // otherwise it keeps the form's default.
                if (Functions.CInt(AgentFinder.Value) > 0)
                    frmTempCheque.SrhAccount.Value = DatabaseValues.AgentAccount(AgentFinder.Value);

                frmTempCheque.NmbValue.Number = NmbBillBalance.Number;

                frmTempCheque.CurrencySearch.Value = SrhCrr.Value;

                frmTempCheque.CurrencyRate.Number = NmbRate.Number;
                // Base amount is rate times balance, e.g. rate 1.5 and balance 200 give 300.
                frmTempCheque.BaseAmount.Number = NmbRate.Number * NmbBillBalance.Number;
            }
            else//Receipt
            {
                // Mirrors the payment branch on the receipt form.
                FrmReceiptCheque frmTempCheque = new FrmReceiptCheque();
                Voids.PrepareForLanguage(frmTempCheque);

                frmTempCheque.SrhAccount.ClearOnNew = false;
                frmTempCheque.NmbValue.ClearOnNew = false;
                frmTempCheque.CurrencySearch.ClearOnNew = false;
                frmTempCheque.CurrencyRate.ClearOnNew = false;
                frmTempCheque.BaseAmount.ClearOnNew = false;

                Voids.OpenNewForm(frmTempCheque, frmMain, Voids.FormOpenType.Child);

                if (Functions.CInt(AgentFinder.Value) > 0)
                    frmTempCheque.SrhAccount.Value = DatabaseValues.AgentAccount(AgentFinder.Value);

                frmTempCheque.NmbValue.Number = NmbBillBalance.Number;

                frmTempCheque.CurrencySearch.Value = SrhCrr.Value;

                frmTempCheque.CurrencyRate.Number = NmbRate.Number;
                frmTempCheque.BaseAmount.Number = NmbRate.Number * NmbBillBalance.Number;
            }
        }
        #endregion
        #region Properties
        FormDataEntry frmMain;
        NumberView NmbBillBalance;
        EnterComboData CmbPayTerm;
        EnterBySearch AgentFinder;
        EnterBySearch SrhCrr;
        EnterNumberData NmbRate;
        string BillID;
        string Type;
        int TotalCheques;
        #endregion
    }
}
