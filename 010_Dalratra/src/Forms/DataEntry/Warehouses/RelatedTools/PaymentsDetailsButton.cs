/*
 * A ribbon button on a bill or point-of-sale form that keeps the bill's payment details in a
 * PaymentDetailsBox and opens FrmPaymentDetails to edit them. It reads the host form's currency,
 * rate, discount, tax and item grid through casts to FrmBill or POS, and passes that context to
 * the dialog. An accepted edit replaces MyData and goes through LoadData, which either shows the
 * first paid value on the caption or pushes the box's tax and net total back to the host form.
 * SaveData and LoadData() are keyed by the form's CurrentGuide.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class PaymentsDetailsButton : Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton
    {
        #region Vars And Prps
        private bool IgnoreAutoTranslate;
        private XtrDataNumber _NmbNetTotal;
        public string DefaultNotes;
        private string _ValueField, _ValueFieldRate, _CurrencyField;
        private DataForm _Form;
        public PaymentDetailsBox MyData;
        public string CashAcc;
        public int TransactionSide;
        public double RoundValue;
        private string _HelpText, _RoundCardName;
        /// <summary>
        /// Lazily filled by GetGeneralFields and replaced on every click, so it can hold an
        /// untranslated list.
        /// </summary>
        public System.Collections.Generic.List<TowStringsValue> _getGeneralFields;
        public XtrDataNumber NmbNetTotal
        {
            get
            {
                return _NmbNetTotal;
            }
            set
            {
                _NmbNetTotal = value;
            }
        }
        public System.Collections.Generic.List<TowStringsValue> GetGeneralFields
        {
            get
            {
                // Loaded once from a new dialog instance. Value2 of each entry is run through
                // ProgramLanguage.Term only when there are more than three entries.
                // IgnoreAutoTranslate is never reset, so a list assigned later by button_Click is
                // returned as loaded.
                if (_getGeneralFields == null) _getGeneralFields = new FrmPaymentDetails().GetGeneralFields();
                if (!IgnoreAutoTranslate && _getGeneralFields.Count > 3)
                {
                    IgnoreAutoTranslate = true;
                    for (int i = 0; i < _getGeneralFields.Count; i++)
                        _getGeneralFields[i] = new TowStringsValue(_getGeneralFields[i].Value1, ProgramLanguage.Term(_getGeneralFields[i].Value2));
                }
                return _getGeneralFields;
            }
        }
        public double Value
        {
            get
            {
                string Currency = Currncy;
                double Rate = RTTe;
                double _Return = 0;
                // The per-currency sum is used only when the form has a non-empty card currency,
                // the currency field name is set and the rate is positive. With no CardRate the
                // rate is 1, which still passes the check.
                if (!Functions.NoText(Currency) && !Functions.NoText(_CurrencyField) && Rate > 0)
                {
                    // Type-0 rows add their ValueField as stored; type-1 rows below add
                    // Functions.Ratio of ValueFieldRate and the card rate.
                    DataTable Data = MyData.GetTable(CurrencyField + " = " + Currency + " And PayType = 0 And Active = Display And " + CurrencyField + " Is Not Null");
                    if (Data != null) foreach (DataRow R in Data.Rows) _Return += Functions.CNumber(R[_ValueField]);
                    Data = MyData.GetTable(CurrencyField + " = " + Currency + " And PayType = 1 And Active = Display");
                    if (Data != null)
                    {
                        if (Data != null) foreach (DataRow R in Data.Rows) _Return += Functions.Ratio(R[_ValueFieldRate], Rate);
                    }
                }
                else _Return = MyData.Total(ValueField);
                return _Return;
            }
        }

        public string CurrencyField
        {
            get
            {
                return _CurrencyField;
            }
        }

        public string ValueField
        {
            get
            {
                return _ValueField;
            }
        }

        public string ValueFieldRate
        {
            get
            {
                return _ValueFieldRate;
            }
        }

        /// <summary>
        /// An empty string here sends Value to its plain-total branch.
        /// </summary>
        string Currncy
        {
            get
            {
                if (Frm.CardCurrency != null) return Frm.CardCurrency.Value;
                return "";
            }
        }
        string CurrentGuide
        {
            get
            {
                return Frm.CurrentGuide;
            }
        }
        DataForm Frm
        {
            get
            {
                // Cached once found. While FindForm returns null it is retried on each access, and
                // a host that is not a DataForm makes the cast throw.
                if (_Form == null) _Form = (DataForm)this.FindForm();
                return _Form;
            }
        }
        double RTTe
        {
            get
            {
                if (Frm.CardRate != null) return Frm.CardRate.Value;
                return 1;
            }
        }
        /// <summary>
        /// This and the following bill properties return neutral values (0 or false) when the host
        /// is neither FrmBill nor POS.
        /// </summary>
        public double BillDiscount
        {
            get
            {
                if (Frm is FrmBill) return ((FrmBill)Frm).NmbDisc.Value;
                if (Frm is POS) return ((POS)Frm).NmbDisc.Value;
                return 0;
            }
        }
        public double BillItemsTax
        {
            get
            {
                if (Frm is FrmBill) return ((FrmBill)Frm).GridItems.GetTotal("ItTax");
                if (Frm is POS) return ((POS)Frm).EGDetails.GetTotal("ItTax");
                return 0;
            }
        }
        public double BillTaxRatio
        {
            get
            {
                if (Frm is FrmBill) return ((FrmBill)Frm).TaxRatio;
                if (Frm is POS) return ((POS)Frm).TaxRatio;
                return 0;
            }
        }
        public double BillTaxRound
        {
            get
            {
                if (Frm is FrmBill) return ((FrmBill)Frm).TaxRatio;
                if (Frm is POS) return ((POS)Frm).TaxRatio;
                return 0;
            }
        }
        public bool TaxInTotal
        {
            get
            {
                if (Frm is FrmBill) return ((FrmBill)Frm).TaxInludeInValue;
                if (Frm is POS) return ((POS)Frm).BillOrd.GetBoolean("TaxInTotal");
                return false;
            }
        }
        public int PayMethodType
        {
            get
            {
                if (Frm is FrmBill) return Functions.CInt(((FrmBill)Frm).CmbPayMethod.Value);
                if (Frm is POS) return Functions.CInt(((POS)Frm).CmbPayMethod.Value);
                return 0;
            }
        }
        public double TotalValueBeforeExtraTax
        {
            get
            {
                double _Return = 0;
                XtrEnterDataGrid Details = null;
                if (Frm is FrmBill) Details = ((FrmBill)Frm).GridItems;
                else if (Frm is POS) Details = ((POS)Frm).EGDetails;
                if (Details != null)
                {
                    for (int i = 0; i < Details.RowCount; i++)
                    {
                        // Each row adds UntPrc + ExpTax + ItTax - Disc, reading the cell Value and
                        // falling back to its Text. ItTax is left out when TaxInTotal is true.
                        // With 100, 5, 14 and 10 the row adds 109, or 95 with TaxInTotal.
                        // TaxInTotal is re-read from the form for every row.
                        _Return +=
                          Functions.CNumber(
                            Functions.IsNull(Details.Cells[i, "UntPrc"].Value,
                              Details.Cells[i, "UntPrc"].Text))
                          + Functions.CNumber(
                            Functions.IsNull(Details.Cells[i, "ExpTax"].Value,
                              Details.Cells[i, "ExpTax"].Text))
                          + (TaxInTotal ? 0 : Functions.CNumber(
                            Functions.IsNull(Details.Cells[i, "ItTax"].Value,
                              Details.Cells[i, "ItTax"].Text)))
                          - Functions.CNumber(
                            Functions.IsNull(Details.Cells[i, "Disc"].Value,
                              Details.Cells[i, "Disc"].Text));
                    }
                }
                return _Return;
            }
        }
        #endregion

        #region Small Functions
        /// <summary>
        /// Sets the column names that Value builds its filters from, and TransactionSide 1 as the
        /// default passed to the dialog. NmbNetTotal stays null and must be assigned before the
        /// button is clicked.
        /// </summary>
        public PaymentsDetailsButton()
        {
            IgnoreAutoTranslate = false;
            _NmbNetTotal = null;
            DefaultNotes = "";
            _ValueField = "Value";
            _ValueFieldRate = "ValRate";
            _CurrencyField = "Currncy";
            _Form = null;
            CashAcc = "";
            TransactionSide = 1;
            RoundValue = 0;
            _HelpText = "";
            _RoundCardName = "";
            MyData = new PaymentDetailsBox();
            Click += new EventHandler(button_Click);
        }

        public XtrEnterDataGrid BillItemsTable
        {
            get
            {
                if (Frm is FrmBill) return ((FrmBill)Frm).GridItems;
                if (Frm is POS) return ((POS)Frm).EGDetails;
                return null;
            }
        }
        iBillFeatures Features
        {
            get
            {
                // A short FrmBill reports Short whatever its own Features value is.
                if (Frm is FrmBill)
                {
                    if (((FrmBill)Frm).IsShortBill)
                        return iBillFeatures.Short;
                    else
                        return ((FrmBill)Frm).Features;
                }
                else if (Frm is POS) return iBillFeatures.POS;
                else return iBillFeatures.None;
            }
        }
        bool CannotAccessUnFinished
        {
            get
            {
                // Only a FrmBill can report false, and only when its reader row is not UnFinished
                // and TrueCard is 0. Any other host yields true.
                if (Frm is FrmBill)
                {
                    FrmBill F = (FrmBill)Frm;
                    return (F.Reader.GetBoolean("UnFinished") || F.Reader.GetInt("TrueCard") != 0);
                }
                else return true;
            }
        }
        #endregion

        #region High Functions
        private void button_Click(object sender, EventArgs e)
        {
            FrmPaymentDetails Frm1 = new FrmPaymentDetails();
            Frm1.SrhCuurency = Frm.CardCurrency;
            Frm1.DtInDate = Frm.DataDateControl;
            _getGeneralFields = Frm1.GetGeneralFields();
            Frm1.DefaultNotes = DefaultNotes;
            Frm1.SrhCashAccount.Value = CashAcc;
            // A box with fewer than three columns is replaced by the result of GetBillPayments for
            // an empty guide before it is handed to the dialog.
            if (MyData.Columns.Count < 3) MyData = DatabaseValues.GetBillPayments("");
            // Passes the net-total control's value directly, so _NmbNetTotal must be set by the
            // owner first.
            PaymentDetailsBox Done = Frm1.ShowMe(MyData, CurrentGuide, TransactionSide, Currncy, RTTe, TotalValueBeforeExtraTax, RoundValue, BillDiscount, BillItemsTable, BillTaxRatio, BillTaxRound, TaxInTotal, PayMethodType, Features, CannotAccessUnFinished, _NmbNetTotal.Value);
            // A cancelled or unchanged dialog leaves MyData and the caption as they were.
            if (Done.ChangeAccepted)
            {
                MyData = Done;
                LoadData(MyData);
            }
        }
        #endregion

        #region Main Functions
        public void SaveData()
        {
            // An empty box writes nothing, so existing saved payments for the guide are left
            // untouched.
            if (MyData.Count > 0) DatabaseValues.SaveBillPayments(MyData, CurrentGuide);
        }
        public void LoadData()
        {
            LoadData(DatabaseValues.GetBillPayments(CurrentGuide));
        }
        /// <summary>
        /// Assigns MyData before inspecting it, so the new box is kept even when the caption path
        /// returns early.
        /// </summary>
        public void LoadData(PaymentDetailsBox Rd)
        {
            MyData = Rd;
            DataTable Data = MyData.GetTable("About = 0");
            if (Data.Rows.Count > 0)
            {
                // Only the first About = 0 row is checked. A positive Value, such as 250, sets the
                // caption to the translated General term followed by 250 in ValuesFormat and
                // returns, skipping the tax and discount reset below.
                if (Functions.CNumber(Data.Rows[0]["Value"]) > 0)
                {
                    double PaidValue = Functions.CNumber(Data.Rows[0]["Value"]);
                    UpdateButton(RoundCardName + " (" + PaidValue.ToString(DatabaseProperties.ValuesFormat) + ")");
                    return;
                }
            }
            // With no positive About = 0 value, the original caption is restored and the box's new
            // tax, net total and tax ratio are sent to the host form.
            UpdateButton("");
            if (Frm is FrmBill)
            {
                ((FrmBill)Frm).ResitTax_Discounts(Rd.NewTax, Rd.NewNetTotal, Rd.TaxRatio);
            }
            else if (Frm is POS)
            {
                ((POS)Frm).ResitTax_Discounts(Rd.NewTax, Rd.NewNetTotal, Rd.TaxRatio);
            }
        }
        string RoundCardName
        {
            get
            {
                if (Functions.NoText(_RoundCardName)) _RoundCardName = ProgramLanguage.Term("General");
                return _RoundCardName;

            }
        }
        private void UpdateButton(string p)
        {
            // The first call captures the current caption before any change, so an empty argument
            // later restores that original text.
            if (Functions.NoText(_HelpText)) _HelpText = this.Text;
            if (p.Length > 0) this.Text = p;
            else this.Text = _HelpText;
        }
        #endregion
    }
}
