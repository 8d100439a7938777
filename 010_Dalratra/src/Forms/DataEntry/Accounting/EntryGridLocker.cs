/*
 * Ties a data-entry form to its entry grid and keeps each row's currency (column 24), rate (column
 * 31) and amount columns consistent. It reacts to cell edits, record loads, row saves and changes
 * of the form's card currency. Edits fill rows from bill, account and credit-card lookups, clear
 * the opposite amount side and recompute rate-based values. Saving fills any currency, rate and
 * value cells that are still missing. Totals run either directly or through a 200 ms WinForms
 * timer started by SetTotals. They are written into the public NmbCredit, NmbDebit, NmbDifference
 * and DiffRate controls, which the caller must assign before totals run.
 */
using System;
using System.Data;
using System.Text;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Accounting
{
    /// <summary>
    /// One instance serves one form and grid for its whole life. Every handler it subscribes shares
    /// the value/rate column names and the form currency and rate controls passed at construction.
    /// </summary>
    public class EntryGridLocker
    {
        /// <summary>
        /// Read by SetCreditCardInfo, where its procenter value takes precedence over the card's
        /// own cost number. It starts null, so the caller must set it before a card with a cost
        /// number is applied.
        /// </summary>
        public TBReader CardProperties;
        /// <summary>
        /// Up to three value columns, each paired with a rate column. An empty value name makes the
        /// save and currency-change steps skip that pair.
        /// </summary>
        string FullValueCol;
        string FullRateCol;
        string FullValueCol2;
        string FullRateCol2;
        string FullValueCol3;
        string FullRateCol3;
        XtrEnterDataGrid Entry;
        /// <summary>
        /// Form currency control. Each row's column 24 currency is compared with its Value.
        /// </summary>
        XtrSearchData Currenct;
        /// <summary>
        /// Rate control of the form currency. Its Value is used as "Rows" in the totals and as the
        /// rate given to rows in the form currency.
        /// </summary>
        XtrDataNumber _XrT;
        DataForm EntryForm;
        bool InBondForm;
        /// <summary>
        /// Created on the first SetTotals call and reused afterwards.
        /// </summary>
        Timer CalTotalTimerFrm0;
        /// <summary>
        /// Chooses which totals routine the timer tick runs.
        /// </summary>
        public bool TotalForEntry = false;
        public XtrDataNumber NmbCredit;
        public XtrDataNumber NmbDebit;
        public XtrDataNumber NmbDifference;
        public XtrDataNumber DiffRate;
        /// <summary>
        /// Built over the grid in LinkGridLocker; ForceExactCardCurrency reads and writes its flag.
        /// </summary>
        EntryGridDeaultValueLocker MustSaveWhenChanged;
        /// <summary>
        /// True only while CardCurrency_ValueChanged is clearing rows.
        /// </summary>
        bool inWork;
        /// <summary>
        /// Raised after each handled cell change and after a card-currency change. The class
        /// subscribes its own empty handler to it, so raising it never meets a null delegate.
        /// </summary>
        public event EventHandler NeedRecalcTotals;
        public void SetTotals()
        {
            // The WinForms timer ticks on the UI thread. Several SetTotals calls made before the
            // first tick still produce a single recalculation.
            if (CalTotalTimerFrm0 == null)
            {
                CalTotalTimerFrm0 = new Timer();
                CalTotalTimerFrm0.Interval = 200;
                CalTotalTimerFrm0.Tick += CalTotalTimerFrm0_Tick;
            }
            CalTotalTimerFrm0.Start();
        }
        private void CalTotalTimerFrm0_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each Start yield exactly one run.
            CalTotalTimerFrm0.Stop();
            if (TotalForEntry)
                SetEntryTotals();
            else
                SetAllTotals();
        }

        public void SetAllTotals()
        {
            // A non-positive rate skips the loop, which avoids dividing by zero and leaves all
            // totals at 0.
            double Rows = _XrT.Value;
            double TotalCredit = 0;
            double TotalDebit = 0;
            string Curr = Currenct.Value;
            if (Rows > 0)
                for (int x = 0; x < Entry.RowCount; x++)
                {
                    // A row counts only when columns 10 and 11 together are positive, and it
                    // either has an account in column 121 or is hidden.
                    if ((Functions.CNumber(Entry[10, x]) + Functions.CNumber(Entry[11, x])) > 0 &&
                        (!(Functions.NoText(Entry[121, x])) || !Entry.Rows[x].Visible))
                    {
                        // Rows in the form currency are taken from columns 4/5 divided by the
                        // rate. For example, 1500 at rate 1.5 adds 1000.
                        if (!(Functions.NoText(Entry[24, x])) && Functions.IsEqualString(Functions.CString(Entry[24, x]), Curr))
                        {
                            TotalCredit += (Functions.CNumber(Entry[4, x]) / Rows);
                            TotalDebit += (Functions.CNumber(Entry[5, x]) / Rows);
                        }
                        else
                        {
                            // Rows in any other currency, or with none, add columns 10/11 as they
                            // stand.
                            TotalCredit += Functions.CNumber(Entry[10, x]);
                            TotalDebit += Functions.CNumber(Entry[11, x]);
                        }
                    }
                }
            NmbCredit.Value = TotalDebit;
            NmbDebit.Value = TotalCredit;
            NmbDifference.Value = (TotalCredit - TotalDebit).MyRound(4);
        }

        public void SetEntryTotals()
        {
            // The part after the first dot of the values format is read as the decimal count used
            // for rounding. A format without a dot leaves 0.
            string[] dp = DatabaseProperties.ValuesFormat.Split('.');
            int roundno = 0;
            if (dp.Length > 1)
                roundno = (int)dp[1].CNumber();
            double Rows = _XrT.Value;
            double TotalCredit = 0;
            double TotalDebit = 0;
            double TotalCreditOrgCurr = 0;
            double TotalDebitOrgCurr = 0;
            string Curr = Currenct.Value;
            // When real values are collected, no rounding is applied; otherwise each row's
            // contribution is rounded to roundno before it is summed.
            bool real = DatabaseProperties.CollectRealValues;
            if (Rows > 0)
                for (int x = 0; x < Entry.RowCount; x++)
                {
                    // Unlike SetAllTotals, hidden rows without an account in column 121 are not
                    // counted here.
                    if ((Functions.CNumber(Entry[10, x]) + Functions.CNumber(Entry[11, x])) > 0
                        && !(Functions.NoText(Entry[121, x])))
                    {
                        // These totals are in the other unit. A row without a rate in column 31
                        // converts columns 10/11 by multiplying by the form rate; a row with a
                        // rate uses columns 4/5 directly.
                        if (Functions.NoText(Entry[31, x]))
                        {
                            if (real)
                            {
                                TotalCreditOrgCurr += Functions.CNumber(Entry[10, x]) * Rows;
                                TotalDebitOrgCurr += Functions.CNumber(Entry[11, x]) * Rows;
                            }
                            else
                            {
                                TotalCreditOrgCurr += (Functions.CNumber(Entry[10, x]) * Rows).MyRound(roundno);
                                TotalDebitOrgCurr += (Functions.CNumber(Entry[11, x]) * Rows).MyRound(roundno);
                            }
                        }
                        else
                        {
                            if (real)
                            {
                                TotalCreditOrgCurr += Functions.CNumber(Entry[4, x]);
                                TotalDebitOrgCurr += Functions.CNumber(Entry[5, x]);
                            }
                            else
                            {
                                TotalCreditOrgCurr += Functions.CNumber(Entry[4, x]).MyRound(roundno);
                                TotalDebitOrgCurr += Functions.CNumber(Entry[5, x]).MyRound(roundno);
                            }
                        }
                        // The same currency test as in SetAllTotals decides how each row enters
                        // the main totals.
                        if (!(Functions.NoText(Entry[24, x])) && Functions.IsEqualString(Functions.CString(Entry[24, x]), Curr))
                        {
                            if (real)
                            {
                                TotalCredit += (Functions.CNumber(Entry[4, x]) / Rows);
                                TotalDebit += (Functions.CNumber(Entry[5, x]) / Rows);
                            }
                            else
                            {
                                TotalCredit += (Functions.CNumber(Entry[4, x]) / Rows).MyRound(roundno);
                                TotalDebit += (Functions.CNumber(Entry[5, x]) / Rows).MyRound(roundno);
                            }
                        }
                        else
                        {
                            if (real)
                            {
                                TotalCredit += Functions.CNumber(Entry[10, x]);
                                TotalDebit += Functions.CNumber(Entry[11, x]);
                            }
                            else
                            {
                                TotalCredit += Functions.CNumber(Entry[10, x]).MyRound(roundno);
                                TotalDebit += Functions.CNumber(Entry[11, x]).MyRound(roundno);
                            }
                        }
                    }
                }
            NmbCredit.Value = TotalDebit;
            NmbDebit.Value = TotalCredit;
            NmbDifference.Value = (TotalCredit - TotalDebit).MyRound(4);
            // Unlike SetAllTotals, this also writes the difference of the converted totals to
            // DiffRate, rounded to 4 places.
            DiffRate.Value = (TotalCreditOrgCurr - TotalDebitOrgCurr).MyRound(4);
        }

        /// <summary>
        /// Takes all three value/rate column pairs explicitly. Every constructor resets the fields
        /// and then hands over to LinkGridLocker.
        /// </summary>
        public EntryGridLocker(DataForm _frm, XtrEnterDataGrid nTv, string _vF, string _vFR, string _vF2,
            string _vFR2, string _vF3, string _vFR3, XtrSearchData _sRH, XtrDataNumber _rT)
        {
            CardProperties = null;
            FullValueCol = "";
            FullRateCol = "";
            FullValueCol2 = "";
            FullRateCol2 = "";
            FullValueCol3 = "";
            FullRateCol3 = "";
            InBondForm = false;
            CalTotalTimerFrm0 = null;
            TotalForEntry = false;
            MustSaveWhenChanged = null;
            inWork = false;
            // Clears the cached rate-column info so it is read again from this grid.
            _FC = null;
            LinkGridLocker(_frm, nTv, _vF, _vFR, _vF2, _vFR2, _vF3, _vFR3, _sRH, _rT);
        }
        /// <summary>
        /// Derives each rate column name by appending z.P to its value column name.
        /// </summary>
        public EntryGridLocker(DataForm _frm, XtrEnterDataGrid nTv, string _vF, string _vF2, string _vF3, XtrSearchData _sRH, XtrDataNumber _rT)
        {
            CardProperties = null;
            FullValueCol = "";
            FullRateCol = "";
            FullValueCol2 = "";
            FullRateCol2 = "";
            FullValueCol3 = "";
            FullRateCol3 = "";
            InBondForm = false;
            CalTotalTimerFrm0 = null;
            TotalForEntry = false;
            MustSaveWhenChanged = null;
            inWork = false;
            _FC = null;
            LinkGridLocker(_frm, nTv, _vF, _vF + z.P, _vF2, _vF2 + z.P, _vF3, _vF3 + z.P, _sRH, _rT);
        }
        /// <summary>
        /// Two value columns. The third pair is passed as empty names, so the steps that check the
        /// name skip it.
        /// </summary>
        public EntryGridLocker(DataForm _frm, XtrEnterDataGrid nTv, string _vF, string _vF2, XtrSearchData _sRH, XtrDataNumber _rT)
        {
            CardProperties = null;
            FullValueCol = "";
            FullRateCol = "";
            FullValueCol2 = "";
            FullRateCol2 = "";
            FullValueCol3 = "";
            FullRateCol3 = "";
            InBondForm = false;
            CalTotalTimerFrm0 = null;
            TotalForEntry = false;
            MustSaveWhenChanged = null;
            inWork = false;
            _FC = null;
            LinkGridLocker(_frm, nTv, _vF, _vF + z.P, _vF2, _vF2 + z.P, "", "", _sRH, _rT);
        }
        /// <summary>
        /// One value column; the second and third pairs are passed empty.
        /// </summary>
        public EntryGridLocker(DataForm _frm, XtrEnterDataGrid nTv, string _vF, XtrSearchData _sRH, XtrDataNumber _rT)
        {
            CardProperties = null;
            FullValueCol = "";
            FullRateCol = "";
            FullValueCol2 = "";
            FullRateCol2 = "";
            FullValueCol3 = "";
            FullRateCol3 = "";
            InBondForm = false;
            CalTotalTimerFrm0 = null;
            TotalForEntry = false;
            MustSaveWhenChanged = null;
            inWork = false;
            _FC = null;
            LinkGridLocker(_frm, nTv, _vF, _vF + z.P, "", "", "", "", _sRH, _rT);
        }
        /// <summary>
        /// Stores the form, grid, column names and controls, then subscribes all handlers. It must
        /// run once per instance, because each call adds another set of subscriptions.
        /// </summary>
        void LinkGridLocker(DataForm _frm, XtrEnterDataGrid nTv, string _vF, string _vFR, string _vF2,
            string _vFR2, string _vF3, string _vFR3, XtrSearchData _sRH, XtrDataNumber _rT)
        {
            EntryForm = _frm;
            // Only a bond form checks entered amounts against bill payments.
            InBondForm = EntryForm is FrmBond;
            Entry = nTv;
            FullValueCol = _vF;
            FullRateCol = _vFR;
            FullValueCol2 = _vF2;
            FullRateCol2 = _vFR2;
            FullValueCol3 = _vF3;
            FullRateCol3 = _vFR3;
            Currenct = _sRH;
            _XrT = _rT;
            // Makes the grid raise RowWillBeSaved, which routes into CalcRowBeforeSave.
            Entry.AfectRowSaveEvent = true;
            Entry.RowWillBeSaved += Entry_RowWillBeSaved;
            EntryForm.DataRecordLoaded += EntryForm_DataRecordLoaded;
            Entry.AfterCellValueChanged += Entry_AfterCellValueChanged;
            NeedRecalcTotals += EntryGridLocker_NeedRecalcTotals;
            MustSaveWhenChanged = new EntryGridDeaultValueLocker(Entry);
            Entry.AfterCellValueChanged += Entry_AfterCellValueChangedREALTIME;
            // A form without a card currency control gets no currency-change handling.
            if (EntryForm.CardCurrency != null)
            {
                EntryForm.CardCurrency.ValueChanged += CardCurrency_ValueChanged;
            }
        }

        /// <summary>
        /// When a row's currency is empty, styles are removed from its first value cell, its second
        /// value cell if configured, and its rate cell.
        /// </summary>
        void Entry_AfterCellValueChangedREALTIME(XtrEnterDataGrid sender, CellEventArgs e)
        {
            if (Functions.NoText(Entry.Cells[e.RowIndex, 24].Text))
            {
                TenTec.Windows.iGridLib.iGCell valueCell = Entry.Cells[e.RowIndex, FullValueCol];
                TenTec.Windows.iGridLib.iGCell value2Cell = Functions.NoText(FullValueCol2) ? null : Entry.Cells[e.RowIndex, FullValueCol2];
                TenTec.Windows.iGridLib.iGCell rateCell = Entry.Cells[e.RowIndex, 31];
                rateCell.Style = null;
                if (value2Cell != null)
                    value2Cell.Style = null;
                valueCell.Style = null;
            }
        }



        /// <summary>
        /// Passes straight through to the locker built in LinkGridLocker, so it can be used only
        /// after construction.
        /// </summary>
        public bool ForceExactCardCurrency
        {
            get { return MustSaveWhenChanged._forceExactCardCurrency; }
            set { MustSaveWhenChanged._forceExactCardCurrency = value; }
        }
        public bool InWork
        {
            get { return inWork; }
        }
        /// <summary>
        /// When the form's card currency changes, rows with no currency, the old currency or the
        /// new one lose their currency, rate and value cells. They then fall back to the defaults
        /// at save time.
        /// </summary>
        void CardCurrency_ValueChanged(object sender, EventArgs e)
        {
            // Programmatic changes during loading or new-record setup are ignored, as is clearing
            // the currency.
            if (EntryForm.CardCurrency.IsEmpty || EntryForm.InShowData || EntryForm.InSetNewRecord)
                return;
            inWork = true;
            // The old value and each row's currency are upper-cased before comparing. The new
            // value is compared as stored.
            string CurOR = Functions.CString(EntryForm.CardCurrency.OLDValue, "").ToUpper();
            Entry.InShow = true;
            for (int w = 0; w < Entry.RowCount; w++)
            {
                if (Functions.NoText(Entry.Cells[w, 24].Text) ||
                    string.Equals(Functions.CString(Entry[24, w]).ToUpper(), CurOR, StringComparison.Ordinal) ||
                    string.Equals(Functions.CString(Entry[24, w]).ToUpper(), EntryForm.CardCurrency.Value, StringComparison.Ordinal))
                {
                    // Row currency and rate are cleared, then every configured value column is
                    // emptied and its style removed.
                    Entry[24, w] = null;
                    Entry[31, w] = null;
                    foreach (string valueCol in new string[] { FullValueCol, FullValueCol2 })
                    {
                        if (!Functions.NoText(valueCol))
                            Entry[valueCol, w] = null;
                    }
                    if (!Functions.NoText(FullValueCol))
                    {
                        Entry.Cells[w, FullValueCol].Value = null;
                        Entry.Cells[w, FullValueCol].Style = null;
                    }
                    if (!Functions.NoText(FullValueCol2))
                    {
                        Entry.Cells[w, FullValueCol2].Value = null;
                        Entry.Cells[w, FullValueCol2].Style = null;
                    }
                    if (!Functions.NoText(FullValueCol3))
                    {
                        Entry.Cells[w, FullValueCol3].Value = null;
                        Entry.Cells[w, FullValueCol3].Style = null;
                    }
                }
            }
            Entry.InShow = false;
            inWork = false;
            // Totals are refreshed once, after all rows have been cleared.
            RaiseNeedRecalcTotals();
        }
        /// <summary>
        /// Checks that the amount entered for a bill row, plus what has already been paid, does not
        /// exceed the bill total. It returns false after showing a message when it does.
        /// </summary>
        bool CalcPaymentBeforeUpdate(int Rw)
        {
            string CC = Functions.CString(Entry[21, Rw]);
            // Column 21 holds the bill code; the amount already paid is looked up with the row's
            // currency and rate.
            double Payed = DatabaseValues.BillPayments(CC, Functions.CString(Entry[24, Rw]), Functions.CNumber(Entry[31, Rw]), "");
            double BillTotal = Functions.GetNumber("Select ROUND((E_Debit+E_EnterAccountTax+E_ServiceCharges"
                + " +E_ProfitAccountTax) ,2) as BillTotal from Entry$ >> " + CC, DataAccessingType.SP);
            // Each side uses its own-currency amount if positive; otherwise the other amount is
            // multiplied by the form rate. For example, column 4 empty, column 10 = 100 and rate 3
            // give 300. If column 5 and column 11 are empty, paid 200 makes the total 500. Against
            // a bill total of 450 this fails.
            double EnterTotal = Functions.CNumber(Entry[4, Rw]) > 0 ? Functions.CNumber(Entry[4, Rw]) :
                (Functions.CNumber(Entry[10, Rw]) * _XrT.Value);
            EnterTotal += Functions.CNumber(Entry[5, Rw]) > 0 ? Functions.CNumber(Entry[5, Rw]) :
                (Functions.CNumber(Entry[11, Rw]) * _XrT.Value);
            EnterTotal += Payed;
            if (EnterTotal > BillTotal)
            {
                Functions.MsgBox("المبلغ المقيد اكبر من .طريقة الدفع لا يمكن الحفظ");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Runs only on grids that have a FrmKashf column. It fills account, cost center and card
        /// tax cells for the row from the card code in column 55.
        /// </summary>
        public void SetCreditCardInfo(int Rw)
        {
            if (!Entry.Cols.KeyExists("FrmKashf"))
                return;
            string CardCode = Functions.CString(Entry[55, Rw]);
            long cardNo;
            // A code that does not parse as a long is ignored, so only numeric codes reach the
            // query.
            if (!Functions.NoText(CardCode) && long.TryParse(CardCode, out cardNo))
            {
                TBReader CC = Functions.GetTBReader("Select CCInAccNo, CCInCostNo, CCInAccTax,CC_Tax "
                    + " from CreditCards$  Where CC_Code = " + cardNo, DataAccessingType.SP);
                if (CC.Read())
                {
                    // The card's account goes into column 34 only when that cell is empty, so an
                    // account typed by the user is kept.
                    if (Functions.NoText(Entry[34, Rw]))
                    {
                        if (!Functions.NoText(CC["CCInAccNo"]))
                            Entry[34, Rw] = CC["CCInAccNo"];
                    }
                    if (!Functions.NoText(CC["CCInCostNo"]))
                        Entry[33, Rw] = Functions.IsNull(CardProperties["procenter"], CC["CCInCostNo"]);

                    // Tax is a percentage of both sides. Column 35 uses columns 4+5 and column 36
                    // uses columns 10+11; for example, 200 at 5% gives 10.
                    if (CC.GetDouble("CC_Tax") > 0)
                    {
                        Entry[35, Rw] = (((Functions.CNumber(Entry[4, Rw]) + Functions.CNumber(Entry[5, Rw])) * CC.GetDouble("CC_Tax")) / 100);
                        Entry[36, Rw] = (((Functions.CNumber(Entry[10, Rw]) + Functions.CNumber(Entry[11, Rw])) * CC.GetDouble("CC_Tax")) / 100);
                    }
                }
            }
        }
        /// <summary>
        /// Main edit handler. It dispatches on the edited column and finally asks for totals to be
        /// recalculated.
        /// </summary>
        void Entry_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            // Edits made by the grid's own internal tasks are not processed.
            if (sender.BreakForInternalTasks)
                return;
            // Columns 10 and 4 form one side and columns 11 and 5 the other.
            if (e.ColIndex == 10 || e.ColIndex == 4)
            {
                if (InBondForm)
                {
                    if (!Functions.NoText(Entry[21, e.RowIndex]))
                        CalcPaymentBeforeUpdate(e.RowIndex);
                }
                // A positive amount on one side clears the other side, so a row never carries
                // both.
                if (Functions.CNumber(Entry[10, e.RowIndex]) > 0 ||
                    Functions.CNumber(Entry[4, e.RowIndex]) > 0
                    )
                {
                    Entry[11, e.RowIndex] = null;
                    Entry[5, e.RowIndex] = null;
                }
                SetCreditCardInfo(e.RowIndex);
            }
            else if (e.ColIndex == 11 || e.ColIndex == 5)
            {
                if (InBondForm)
                {
                    if (!Functions.NoText(Entry[21, e.RowIndex]))
                        CalcPaymentBeforeUpdate(e.RowIndex);
                }
                if (Functions.CNumber(Entry[11, e.RowIndex]) > 0 ||
                    Functions.CNumber(Entry[5, e.RowIndex]) > 0
                    )
                {
                    Entry[10, e.RowIndex] = null;
                    Entry[4, e.RowIndex] = null;
                }
                SetCreditCardInfo(e.RowIndex);
            }
            #region Get Value From Note
            else if (e.ColIndex == 21)
            {
                // Choosing a bill in column 21 fills the account, currency and rate from the bill.
                // It then puts the unpaid remainder of the bill's limit on one side.
                string Code = Functions.CString(Entry[21, e.RowIndex]);
                if (!Functions.NoText(Code))
                {
                    TBReader Res = Functions.GetTBReader("Select BB_Value,BB_LimitValue,BB_LimitFunction,BB_ReturnLimitValue,BB_AccountNumber from BillsBill$ where BB_Code>>" + Code + ">>CC_DefineBond_NO", DataAccessingType.SP);
                    if (Res.Read())
                    {
                        Entry[121, e.RowIndex] = Res["BB_Value"];
                        Entry[23, e.RowIndex] = Res["BB_AccountNumber"];
                        Entry[24, e.RowIndex] = Res["BB_LimitFunction"];
                        // All four amount cells are cleared first, so only the side chosen below
                        // holds a value.
                        Entry[4, e.RowIndex] = Entry[10, e.RowIndex] = Entry[5, e.RowIndex] = Entry[11, e.RowIndex] = null;
                        double CurRate = DatabaseValues.CurrencyRate(Res.GetString("BB_LimitFunction"));
                        double _payAccount = DatabaseValues.BillPayments(Code, Res.GetString("BB_LimitFunction"), CurRate, "");
                        Entry[31, e.RowIndex] = CurRate;
                        // A positive return flag puts the amount in columns 10/4; otherwise it
                        // goes in 11/5. For example, limit 1000, paid 400 and rate 2 give 600 and
                        // 1200.
                        if (Res.GetInt("BB_ReturnLimitValue") > 0)
                        {
                            Entry[10, e.RowIndex] = Res.GetDouble("BB_LimitValue") - _payAccount;
                            Entry[4, e.RowIndex] = (Res.GetDouble("BB_LimitValue") - _payAccount) * CurRate;
                            // Re-raises the change for the named column so its dependent
                            // calculations run for the new amounts.
                            Entry.SetAfterCellValueChanged(e.RowIndex, "E_Credit");
                        }
                        else
                        {
                            Entry[11, e.RowIndex] = Res.GetDouble("BB_LimitValue") - _payAccount;
                            Entry[5, e.RowIndex] = (Res.GetDouble("BB_LimitValue") - _payAccount) * CurRate;
                            Entry.SetAfterCellValueChanged(e.RowIndex, "E_CreditOtherCurrency");

                        }
                    }
                }

            }
            else if (e.ColIndex == 55)
            {
                SetCreditCardInfo(e.RowIndex);
            }
            else if (e.ColIndex == 23)
            {
                // An account in column 23 is resolved through the agent lookup into column 121.
                // That account's default cost center is then written into column 32 when it is
                // positive.
                string AccountValue = Functions.CString(Entry[23, e.RowIndex]);
                if (!Functions.NoText(AccountValue))
                {
                    Entry[121, e.RowIndex] = DatabaseValues.AgentAccount(AccountValue);
                    AccountValue = Functions.CString(Entry[121, e.RowIndex]);
                    if (AccountValue.CNumber() > 0)
                    {
                        AccountValue = DatabaseValues.AccountDefaultCostCenter(AccountValue);
                        if (AccountValue.CNumber() > 0)
                            Entry[32, e.RowIndex] = AccountValue;
                    }
                }
            }
            else if (e.ColIndex == 121)
            {
                // A directly entered column 121 account only brings in its default cost center.
                string AccountValue = Functions.CString(Entry[121, e.RowIndex]);
                if (AccountValue.CNumber() > 0)
                {
                    AccountValue = DatabaseValues.AccountDefaultCostCenter(AccountValue);
                    if (AccountValue.CNumber() > 0)
                        Entry[32, e.RowIndex] = AccountValue;
                }
            }
            #endregion Account Value
            else if (e.ColIndex == 24)
            {
                // Picks the row rate: 0 for no currency, the form rate for the form currency, or
                // the rate for the document date otherwise.
                if (Functions.NoText(Entry[24, e.RowIndex]))
                {
                    Entry[31, e.RowIndex] = 0;
                }
                else if (Functions.IsEqualString(Entry[24, e.RowIndex], Currenct.Value))
                    Entry[31, e.RowIndex] = _XrT.Value;
                else
                    Entry[31, e.RowIndex] = DatabaseValues.CurrencyRate(Functions.CString(Entry[24, e.RowIndex]),
                        "", GetDocumentDate());
                // Calculated-field state is cleared so that the rate column's dependents recompute
                // from the new rate.
                sender.CalcedFields.Clear();
                XtrGridTools.RecalcRow(e.RowIndex, RateColumnInfo, Entry);
                // Each value column is set to its rate column times the new rate. For example, 50
                // × 3.75 gives 187.5.
                Entry[FullValueCol, e.RowIndex] = Functions.CNumber(Entry[FullRateCol, e.RowIndex])
                    * Functions.CNumber(Entry[31, e.RowIndex]);
                Entry[FullValueCol2, e.RowIndex] = Functions.CNumber(Entry[FullRateCol2, e.RowIndex])
                    * Functions.CNumber(Entry[31, e.RowIndex]);
            }
            // Reached for every edit not filtered out at the top, whichever column changed.
            RaiseNeedRecalcTotals();
        }
        /// <summary>
        /// Returns the form's date control value, or the daily-entries date, or 0 when neither
        /// exists.
        /// </summary>
        int GetDocumentDate()
        {
            if (EntryForm.DataDateControl != null)
                return (int)EntryForm.DataDateControl.DateValue ;
            else if (EntryForm is FrmDailyEntries)
                return (int)((FrmDailyEntries)EntryForm).eDate.DateValue ;
            return 0;
        }
        /// <summary>
        /// Cached column information of the rate column.
        /// </summary>
        XtrColInformations? _FC;
        /// <summary>
        /// Read from column 31's Tag on first use and kept afterwards. The Tag must already hold an
        /// XtrColInformations, or the unboxing cast throws.
        /// </summary>
        private XtrColInformations RateColumnInfo
        {
            get
            {
                if (!_FC.HasValue)
                {
                    _FC = (XtrColInformations)Entry.Cols[31].Tag;
                }
                return _FC.Value;
            }
        }

        /// <summary>
        /// Kept empty; subscribing it in LinkGridLocker guarantees NeedRecalcTotals always has at
        /// least one handler.
        /// </summary>
        void EntryGridLocker_NeedRecalcTotals(object sender, EventArgs e)
        {
        }

        void RaiseNeedRecalcTotals()
        {
            NeedRecalcTotals(null, null);
        }

        /// <summary>
        /// After a record loads, if the form currency is the database default, rows carrying
        /// exactly the form currency and form rate have both cleared. CalcRowBeforeSave restores
        /// them on save.
        /// </summary>
        void EntryForm_DataRecordLoaded(object sender, EventArgs e)
        {
            if (Functions.IsEqualString(DatabaseProperties.DefaultCurrency, Currenct.Value))
            {
                for (int x = 0; x < Entry.RowCount; x++)
                {
                    if (Functions.CNumber(Entry[31, x]) == _XrT.Value &&
                        Functions.IsEqualString(Entry[24, x], Currenct.Value))
                    {
                        Entry[31, x] = null;
                        Entry[24, x] = null;


                    }
                }
            }
        }

        void Entry_RowWillBeSaved(XtrEnterDataGrid sender, RowEventArgs e)
        {
            CalcRowBeforeSave(e.RowIndex);
        }
        /// <summary>
        /// Completes a row before it is stored. Missing currency becomes the form currency. A
        /// missing rate on a row with an account is looked up. Empty value columns are derived from
        /// their rate columns.
        /// </summary>
        public void CalcRowBeforeSave(int Rw)
        {
            if (Functions.NoText(Entry[24, Rw]))
                Entry[24, Rw] = Currenct.Value;
            // The rate is looked up here without a document date, unlike the column 24 edit path.
            if (Functions.NoNumber(Entry[31, Rw]) && !Functions.NoText(Entry[121, Rw]))
            {
                string tf = Functions.CString(Entry[24, Rw]).ToUpper();
                Entry[31, Rw] = string.Equals(tf, Currenct.Value.ToUpper(), StringComparison.Ordinal) ? _XrT.Value :
                    DatabaseValues.CurrencyRate(tf);
                // Same recalculation of dependents as a currency edit.
                Entry.CalcedFields.Clear();
                XtrGridTools.RecalcRow(Rw, (XtrColInformations)Entry.Cols[31].Tag, Entry);
            }
            if (!Functions.NoText(FullValueCol))
            {
                // Only a positive rate column with an empty value column is filled, so existing
                // values stay. Column 31 is used when it is a number, otherwise the form rate; for
                // example, 20 × 3.75 gives 75.
                if (Entry.GetNumber(Rw, FullRateCol) > 0 && Functions.NoNumber(Entry[FullValueCol, Rw]))
                    Entry[FullValueCol, Rw] =
                        (Entry.GetNumber(Rw, FullRateCol) * Functions.IsNoNumber(Entry[31, Rw], _XrT.Value));
            }
            if (!Functions.NoText(FullValueCol2))
            {
                if (Entry.GetNumber(Rw, FullRateCol2) > 0 && Functions.NoNumber(Entry[FullValueCol2, Rw]))
                    Entry[FullValueCol2, Rw] =
                        (Entry.GetNumber(Rw, FullRateCol2) * Functions.IsNoNumber(Entry[31, Rw], _XrT.Value));
            }
            if (!Functions.NoText(FullValueCol3))
            {
                if (Entry.GetNumber(Rw, FullRateCol3) > 0 && Functions.NoNumber(Entry[FullValueCol3, Rw]))
                    Entry[FullValueCol3, Rw] =
                        (Entry.GetNumber(Rw, FullRateCol3) * Functions.IsNoNumber(Entry[31, Rw], _XrT.Value));
            }
        }
    }
}
