/*
 * Links a data button on a form to an accounting document. Clicking the button opens a picker, and
 * the chosen document's serial becomes the button's value. When AutoSetPayment is on, the
 * document's account and its unpaid balance are also written to a target. The target is either a
 * credit value/account pair or row 0 of a detail grid, depending on which constructor was used.
 * Each change to the button's value reloads its caption from the DFORM table, or restores the
 * default tip when there is no serial.
 */
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry.Accounting;
using static Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    public class RelatedBillButtonLocker
    {
        XtrDataButton butSearch;
        DataForm Frm;
        string bnTip;
        XtrSearchData Cur;
        XtrDataNumber Rate;

        XtrEnterDataGrid gridDetail;
        EntryGridLocker withCardSupport;
        XtrDataNumber CrValue;
        XtrSearchData CrAc;
        bool CheckGroupPolicy;

        /// <summary>
        /// When false, SetBill only stores the serial and fills in no account or amount.
        /// </summary>
        public bool AutoSetPayment;

        /// <summary>
        /// Optional. SetBill uses it only to fill card info on row 0 when the Tt cell is empty.
        /// </summary>
        public void SetEntryGridLocker(EntryGridLocker ClK)
        {
            withCardSupport = ClK;
        }
        /// <summary>
        /// Grid-target constructor. Group policy checking is on, and CrValue/CrAc stay null, so
        /// SetBill writes to the grid.
        /// </summary>
        public RelatedBillButtonLocker(DataForm Fm, XtrDataButton Bn, XtrSearchData _CurrencyCr, XtrDataNumber _RateCr,
            XtrEnterDataGrid Grd)
        {
            bnTip = "";
            gridDetail = null;
            withCardSupport = null;
            CrValue = null;
            CrAc = null;
            CheckGroupPolicy = true;
            AutoSetPayment = true;
            gridDetail = Grd;
            Set(Fm, Bn, _CurrencyCr, _RateCr, true);
        }
        public RelatedBillButtonLocker(DataForm Fm, XtrDataButton Bn, XtrSearchData _CurrencyCr, XtrDataNumber _RateCr,
            XtrEnterDataGrid Grd, bool _checkGroupPolicy)
        {
            bnTip = "";
            gridDetail = null;
            withCardSupport = null;
            CrValue = null;
            CrAc = null;
            CheckGroupPolicy = true;
            AutoSetPayment = true;
            gridDetail = Grd;
            Set(Fm, Bn, _CurrencyCr, _RateCr, _checkGroupPolicy);
        }
        /// <summary>
        /// Value/account target. SetBill writes to both _CrValue and _SrhAc whenever _CrValue is
        /// non-null, and gridDetail stays null.
        /// </summary>
        public RelatedBillButtonLocker(DataForm Fm, XtrDataButton Bn, XtrSearchData _CurrencyCr, XtrDataNumber _RateCr,
            XtrDataNumber _CrValue, XtrSearchData _SrhAc)
        {
            bnTip = "";
            gridDetail = null;
            withCardSupport = null;
            CrValue = null;
            CrAc = null;
            CheckGroupPolicy = true;
            AutoSetPayment = true;
            CrAc = _SrhAc;
            CrValue = _CrValue;
            Set(Fm, Bn, _CurrencyCr, _RateCr, true);
        }
        public RelatedBillButtonLocker(DataForm Fm, XtrDataButton Bn, XtrSearchData _CurrencyCr, XtrDataNumber _RateCr,
            XtrDataNumber _CrValue, XtrSearchData _SrhAc, bool _checkGroupPolicy)
        {
            bnTip = "";
            gridDetail = null;
            withCardSupport = null;
            CrValue = null;
            CrAc = null;
            CheckGroupPolicy = true;
            AutoSetPayment = true;
            CrAc = _SrhAc;
            CrValue = _CrValue;
            Set(Fm, Bn, _CurrencyCr, _RateCr, _checkGroupPolicy);
        }
        /// <summary>
        /// Shared by all four constructors. It wires both button events and sets the caption to the
        /// translated tip, which butSearch_ValueChanged restores when the value is cleared.
        /// </summary>
        private void Set(DataForm c, XtrDataButton e, XtrSearchData f, XtrDataNumber g, bool i)
        {
            CheckGroupPolicy = i;
            butSearch = e;
            butSearch.AutoOpenCard = false;
            Frm = c;
            Cur = f;
            Rate = g;
            butSearch.ValueChanged += new System.EventHandler(this.butSearch_ValueChanged);
            bnTip = Translator.Term("ارتباط با اسناد حسابداری");
            butSearch.Text = bnTip;
            butSearch.Click += new System.EventHandler(this.butSearch_Click);
        }

        private void butSearch_Click(object c, System.EventArgs e)
        {
            FrmSetBondForBill frmBond = new FrmSetBondForBill(CheckGroupPolicy);
            // The picker receives the current serial. LS.Bool reports a selection, Value[0] holds
            // the serial, and Text holds the document source passed on as bnTxt.
            ListStringBooleanCardType LS = frmBond.SelectBill(Frm, butSearch.Value);
            if (LS.Bool)
            {
                SetBill(LS.Value[0], LS.Text);
            }
        }
        private void SetBill(string s, string bnTxt)
        {
            string msg = bnTxt;
            // The trimmed text becomes the table-name prefix of the account query. An empty bnTxt
            // leaves the prefix empty, so the query reads Rec_SANEDSH directly. BillTotal and
            // BillPayments still receive the untrimmed bnTxt.
            if (!Functions.NoText(msg)) msg = LocalMessage.ChopGregorianYear(msg, GLOBALS.GregorianCutYear);
            butSearch.Value = s;
            // The serial is stored even when the method stops here, so the caption refresh always
            // runs.
            if (Functions.NoText(s) || !AutoSetPayment) return;

            long sn;
            // A non-numeric serial leaves sn at 0 for the query.
            long.TryParse(s, out sn);
            string AC = Functions.GetString("select " + GASecurityClasses._SanadFormat.Print.FLD_CD_Ac_Din + " from " + msg
                + GGlobalNames.Rec_SANEDSH + " where " + GGlobalNames.Fld_SN + "=" + sn + ";",
                DataAccessingType.QueryOnly);
            double VL = DatabaseValues.BillTotal(s, Cur.Value, Rate.Value, bnTxt);
            double PA = DatabaseValues.BillPayments(s, Cur.Value, Rate.Value, bnTxt);
            // VL is the unpaid balance in the chosen currency and rate. Example: total 1000 with
            // payments 400 gives 600. Payments of 1200 give -200.
            VL -= PA;
            if (gridDetail != null) gridDetail.NewRecord();
            if (CrValue != null)
            {
                // This target takes the size only. A -200 balance is written as 200 with the
                // document's account.
                if (VL < 0) VL = VL * -1;
                CrValue.Value = VL;
                CrAc.Value = AC;
            }
            else if (gridDetail != null)
            {
                // A positive balance goes to the debit column (Bed) and a negative one to credit
                // (Bes) as a positive amount. A zero balance writes neither account nor amount.
                if (VL > 0)
                {
                    gridDetail[GGlobalNames.Fld_Ddin, 0] = AC;
                    gridDetail[GGlobalNames.Fld_Bed, 0] = VL;
                }
                else if (VL < 0)
                {
                    gridDetail[GGlobalNames.Fld_Ddin, 0] = AC;
                    gridDetail[GGlobalNames.Fld_Bes, 0] = VL * -1;
                }
                // With no document source, the serial goes to Fno. Otherwise, if an MP column
                // exists, the cell shows a translated label and keeps the fetched general info in
                // its Tag.
                if (Functions.NoText(bnTxt)) gridDetail[GGlobalNames.Fld_Fno, 0] = s;
                else if (gridDetail.Cols.KeyExists(GGlobalNames.Fld_MP))
                {
                    yDataTable STGI = JSonClass.GetGeneralInfos(22, s, bnTxt);
                    gridDetail.Cells[0, GGlobalNames.Fld_MP].Value = ProgramLanguage.Term("شماره سمت تفصيل صفر");
                    gridDetail.Cells[0, GGlobalNames.Fld_MP].Tag = STGI;
                }
                if (gridDetail.Cols.KeyExists(GGlobalNames.Fld_Tt))
                {
                    if (Functions.NoText(gridDetail[GGlobalNames.Fld_Tt, 0]))
                    {
                        if (withCardSupport != null) withCardSupport.SetCreditCardInfo(0);
                    }
                }
                // Runs the grid's after-change logic for Fno on row 0 with BreakForInternalTasks
                // set, then clears the flag.
                gridDetail.BreakForInternalTasks = true;
                gridDetail.SetAfterCellValueChanged(0, GGlobalNames.Fld_Fno);
                gridDetail.BreakForInternalTasks = false;
            }
        }

        private void butSearch_ValueChanged(object c, System.EventArgs e)
        {
            // A serial greater than 0 triggers a lookup. If no DFORM row matches, the caption is
            // left unchanged.
            if (Functions.ValueCheckIsGreater(butSearch.Value, 0))
            {
                long sn;
                long.TryParse(butSearch.Value, out sn);
                TBReader R = Functions.GetTBReader(
                    "select * from " + GGlobalNames.Rec_DFORM + " where " + GGlobalNames.Fld_SN + "=" + sn + ";",
                    DataAccessingType.QueryOnly);
                if (R.Read())
                {
                    // Uses LSn in the first language and FLn in the second, falling back to the
                    // other field when it is empty. The serial is then appended after a zero-width
                    // non-joiner.
                    if (!ProgramLanguage.IsSecondLang)
                        butSearch.Text = Functions.NoText(R[GGlobalNames.Fld_LSn]) ?
                            R.GetString(GGlobalNames.Fld_FLn) : R.GetString(GGlobalNames.Fld_LSn);
                    else
                        butSearch.Text = Functions.NoText(R[GGlobalNames.Fld_FLn]) ?
                            R.GetString(GGlobalNames.Fld_LSn) : R.GetString(GGlobalNames.Fld_FLn);

                    butSearch.Text += Extentions.ZWNJ + R.GetString(GGlobalNames.Fld_SN);
                }
            }
            else
            {
                butSearch.Text = bnTip;
            }
        }
    }
}
