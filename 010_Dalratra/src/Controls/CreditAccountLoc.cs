/*
 * Checks account credit limits before a bill is inserted or updated, and cancels the save when a
 * limit is exceeded. The save handlers check the bill's own account through BillBalance first.
 * Only if that passes do they check each grid row through GridBalance, and both routes go through
 * Balance. A change to the credit account also copies that account's CNumber into the debit
 * account. InFrm must not be null, because both save handlers are attached to it unconditionally.
 * AddDataGridToRules must be called for grid rows to be checked.
 */
using System;
using System.ComponentModel;
using System.Text;
using Dalratra.Classes;

namespace Dalratra.Controls
{
    public class CreditAccountLoc
    {
        
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CreditSt;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CreditAc;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData DebitAc;
        private Dalratra.Forms.InheritsDalratra.DataForm frm;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NetTotal;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber Rate;
        private Boolean OutBill = false;
        /// <summary>
        /// Multiplier applied to the bill total in BillBalance; it sets the sign of the amount
        /// checked.
        /// </summary>
        public int SideEmp = 1;
        /// <summary>
        /// Only an FrmBill supplies a payment method; any other form yields 0, so the note-paper
        /// limits in Balance are never checked.
        /// </summary>
        private
        int PayMethod
        {
            get
            {
                if (frm is Dalratra.Forms.DataEntry.Warehouses.FrmBill)
                    return ((Dalratra.Forms.DataEntry.Warehouses.FrmBill)frm).CmbPayMethod.Number;
                return 0;
            }
        }
        
        public
        CreditAccountLoc(
            Dalratra.Controls.EnterDataXtra.XtrSearchData InCr,
            Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCrr,
            Dalratra.Controls.EnterDataXtra.XtrSearchData AcCr,
            Dalratra.Forms.InheritsDalratra.DataForm InFrm,
            Dalratra.Controls.EnterDataXtra.XtrDataNumber CrNetTotal,
            Dalratra.Controls.EnterDataXtra.XtrDataNumber CrRate,
            Boolean OutputBill
        )
        {
            OutBill = OutputBill;
            Rate = CrRate;
            CreditSt = SrhCrr;
            NetTotal = CrNetTotal;
            CreditAc = InCr;
            DebitAc = AcCr;
            frm = InFrm;
            if (CreditAc != null)
                CreditAc.ValueChanged +=
                    new EventHandler(
                        delegate(Object c, EventArgs e)
                        {
                            // Skipped while the form loads a record or prepares a new one, and for
                            // empty or non-numeric values.
                            if (frm.InShowData ||
                                frm.InSetNewRecord ||
                                Classes.Functions.NoText(CreditAc.Value) ||
                                !IsAccountNumber(CreditAc.Value)) return;
                            string Num = Classes.Functions.GetString(
                                    "CNumber From Accounts Where Anumber = " + CreditAc.Value,
                                    DataAccessingType.DataReader);
                            // The looked-up number is copied only when it is longer than five
                            // characters.
                            if (Num.Length > 5)
                                DebitAc.Value = Num;
                        }
                    );
            frm.BeforeDataInsert +=
                    new CancelEventHandler(
                        delegate(Object c, CancelEventArgs e)
                        {
                            // onCancelF is false for the bill check, so Balance takes the
                            // credit/debit direction from OutBill. It is true for the grid rows,
                            // so each row's sign decides the direction instead.
                            onCancelF = false;
                            if (!e.Cancel) e.Cancel = BillBalance(false);
                            onCancelF = true;
                            if (!e.Cancel)
                                e.Cancel = GridBalance(false);
                        }
                    );
            frm.BeforeDataUpdate +=
                    new CancelEventHandler(
                        delegate(Object c, CancelEventArgs e)
                        {
                            onCancelF = false;
                            if (!e.Cancel) e.Cancel = BillBalance(true);
                            onCancelF = true;
                            if (!e.Cancel)
                                e.Cancel = GridBalance(true);
                        }
                    );
        }

        public void AddDataGridToRules(Controls.EnterDataXtra.XtrEnterDataGrid _tv,
           string _fldAc, string _fldDebit, string _fldCredit, string _fldCurrency
           , string _fldRate
           )
        {
            fldAC = _fldAc; fldDebit = _fldDebit; fldCredit = _fldCredit;
            fldRate = _fldRate; fldCurrency = _fldCurrency;
            Grid = _tv;
        }
        string fldAC = ""; string fldDebit = ""; string fldCredit = "";
        string fldRate = ""; string fldCurrency = "";

       
        Boolean BillBalance(Boolean IsNew)
        {
            // With a net total of 100, a rate of 1.5 and SideEmp 1, the amount checked is 150.
            Double NetV = NetTotal.Value * Rate.Value * SideEmp;
            if (DebitAc == null)
                return false;
            return Balance(IsNew, DebitAc.Value, NetV
                         , CreditSt.Value, Rate.Value);
                         
         }

        Boolean onCancelF = true;
        /// <summary>
        /// Returns true to cancel the save. It adds the account's current position to the amount:
        /// when IsNew is true, the balance minus this bill's BillTotal; otherwise, the plain
        /// balance. For example, 150 + (400 - 100) = 450. That result is then compared with the
        /// account's limits.
        /// </summary>
        Boolean Balance(Boolean IsNew, string AC
            , Double Total, String cur, Double Trt)
        {
            Double OrgTotal = Total;
            if (Classes.Functions.NoText(AC)) return false;
            if (!IsAccountNumber(AC)) return false;
            Classes.TBReader reader = Classes.Functions.GetTBReader(
                        "Select * From Accounts Where Anumber = " + AC,
                        DataAccessingType.BillReader);

            if (reader.Read())
            {
                bool IsCreditBalance = OutBill;
                if (onCancelF)
                    IsCreditBalance = Total < 0;
                Double CurTotal = Classes.DatabaseValues.AccountBalance(AC);
                Total +=
                    IsNew ?
                        CurTotal -
                            Classes.DatabaseValues.BillTotal(this.frm.CurrentGuide , cur
                                        , Trt, "")
                            : Classes.DatabaseValues.AccountBalance(AC);
                Boolean is_Error = false;
                // A positive Credit limit takes priority. The Debit limit is checked against the
                // negated total only when Credit is not positive.
                if (reader.GetDouble("Credit") > 0)
                    is_Error = Total > reader.GetDouble("Credit");
                else if (reader.GetDouble("Debit") > 0)
                    is_Error = Total * -1 > reader.GetDouble("Debit");
                if (is_Error)
                {
                    Classes.Functions.MsgBox("الحد الممسموح به للحساب.");
                    // If the operation is not allowed, the save is cancelled only when the new
                    // amount pushes the balance further the same way. A balance of 300 with an
                    // amount of 50 cancels; 300 with -50 does not. If it is allowed, only the
                    // message is shown.
                    if (!Classes.DatabaseValues.OperationIsAllowedAllow("/g120"
                                                            , false))
                    {
                        if ((CurTotal >= 0 && OrgTotal > 0)
                        || (CurTotal <= 0 && OrgTotal < 0)
                        ) return true;
                    }
                }
                // Payment methods above 2 are also checked against the note-paper limits.
                // NP_Credit or NP_Debit is chosen by direction, and the account's note-paper
                // balance is added in with the opposite sign.
                if (PayMethod > 2)
                {
                    Double Test = Classes.DatabaseValues.AccountNotePaperBalance(AC);
                    if (IsCreditBalance && reader.GetDouble("NP_Credit") > 0)
                        is_Error = Total + (Test * -1) > reader.GetDouble("NP_Credit");
                    else if (!IsCreditBalance && reader.GetDouble("NP_Debit") > 0)
                        is_Error =  Total * -1 + Test > reader.GetDouble("NP_Debit");
                    if (is_Error)
                    {
                        Classes.Functions.MsgBox("الحد الممسموح به لأوراق القبض والدفع للحساب.");
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each row with an account is checked using the debit column minus the credit column, so
        /// debit 200 and credit 50 give 150. A missing rate falls back to the header Rate, and a
        /// missing currency to CreditSt. The first failing row cancels the save.
        /// </summary>
        Boolean GridBalance(Boolean IsNew)
        {
            if (Grid == null) return false;
            string AC;
            string cur;
            Double Debit = 0;
            Boolean IsNewDebit = !Classes.Functions.NoText(fldDebit);
            Boolean IsNewCredit = !Classes.Functions.NoText(fldCredit);
            for (int i = 0; i < Grid.Rows.Count; i++)
            {
                AC = Classes.Functions.CString(Grid[fldAC, i]);
                if (Classes.Functions.NoText(AC)) continue;
                Debit = 0;
                if (IsNewDebit) Debit += Classes.Functions.CNumber(Grid[fldDebit, i]);
                if (IsNewCredit) Debit -= Classes.Functions.CNumber(Grid[fldCredit, i]);
                Double Trt = Classes.Functions.IsNoNumber(Grid[fldRate, i]
                                    , Rate.Value);
                cur = Classes.Functions.IsEmpty(Classes.Functions.CString(Grid[fldCurrency, i])
                        , CreditSt.Value);
                if (Balance(IsNew
                    , AC, Debit, cur, Trt)
                    )
                    return true;
            }
            return false;
        }

        Controls.EnterDataXtra.XtrEnterDataGrid Grid;

        /// <summary>
        /// Only accepts ASCII digits after trimming: "  123 " passes, while "12a" and "" fail.
        /// Account values are put into queries only after passing this check.
        /// </summary>
        private static bool IsAccountNumber(string s)
        {
            if (s == null) return false;
            s = s.Trim();
            if (s.Length == 0) return false;
            foreach (char ch in s)
                if (ch < '0' || ch > '9') return false;
            return true;
        }
    }
}
