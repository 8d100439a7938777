/*
 * Keeps a grid's currency and rate columns in step with its account column. After an account cell
 * is set to non-empty text, the account's currency is looked up and, when it matches the currency
 * control, written into that row with the currency's rate for the current date. The row is then
 * recalculated. The date comes from whichever date control was supplied.
 */
using TALNEVAN.EmployeeController;
namespace Dalratra.Controls
{
    public class XtrAccountCurrencyGridLoc
    {
        /// <summary>
        /// Column information from the rate column's Tag, handed to RecalcRow.
        /// </summary>
        private XtrColInformations RateCol;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid Grd;

        private int ColAccount;
        private int ColCurrency;
        /// <summary>
        /// Index of the rate column, despite its name.
        /// </summary>
        private int ColValue;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CrCont;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate CrdDate;
        private Dalratra.Controls.VSControls.DateSelector _eDSCr;
        private Dalratra.Controls.Forms.XtrForm _frm;

        public XtrAccountCurrencyGridLoc(Dalratra.Controls.Forms.XtrForm _frm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid Grd, string AccountCol, string CrrencyCol, string RateCol, Dalratra.Controls.EnterDataXtra.XtrSearchData CurrencyControl, Dalratra.Controls.EnterDataXtra.XtrDataDate _eDCr, Dalratra.Controls.VSControls.DateSelector _eDSCr)
        {
            ColAccount = 0;
            ColCurrency = 0;
            ColValue = 0;
            CrdDate = null;
            this._eDSCr = null;
            this._frm = null;

            this._frm = _frm;
            this.Grd = Grd;

            // Column names are resolved to indices once, when the helper is built.
            this.ColAccount = Grd.Cols[AccountCol].Index;
            this.ColCurrency = Grd.Cols[CrrencyCol].Index;
            this.ColValue = Grd.Cols[RateCol].Index;

            this.CrdDate = _eDCr;
            this._eDSCr = _eDSCr;

            Grd.AfterCellValueChanged += _i_AfterCellValueChanged;

            CrCont = CurrencyControl;

            // The string parameter RateCol shadows this field, so this.RateCol is needed to store
            // the column's Tag.
            this.RateCol = (XtrColInformations)Grd.Cols[RateCol].Tag;

            if (DatabaseProperties.CurrentUser.HideSeparatesColumn)
                this._frm.Shown += _frm_Shown;
        }

        private void _frm_Shown(object c, System.EventArgs e)
        {
            if (DatabaseProperties.CurrentUser.HideSeparatesColumn)
            {

            }
        }

        private int DateValue
        {
            // The date control wins over the date selector; with neither, 0 is passed as the rate
            // date.
            get
            {
                if (CrdDate != null)
                    return (int)CrdDate.DateValue;
                else if (_eDSCr != null) return (int)_eDSCr.DateValue;
                else
                    return 0;
            }
        }

        private void _i_AfterCellValueChanged(Dalratra.Controls.EnterDataDalratra.XtrEditableGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // Only edits to the account column with non-empty text do anything.
            if (e.ColIndex == ColAccount)
                if (!Dalratra.Classes.Functions.NoText(Grd[e.ColIndex, e.RowIndex]))
                {
                    string Crrncy = Dalratra.Classes.DatabaseValues.AccountCurrency(Dalratra.Classes.Functions.CString(Grd[e.ColIndex, e.RowIndex]));

                    // An empty currency or a mismatch leaves the row unchanged, e.g. an account in
                    // one currency while the control shows another.
                    if (!Dalratra.Classes.Functions.NoText(Crrncy) && Crrncy.Equals(CrCont.Value, System.StringComparison.InvariantCultureIgnoreCase))
                    {
                        Grd[ColCurrency, e.RowIndex] = Crrncy;
                        Grd[ColValue, e.RowIndex] = Dalratra.Classes.DatabaseValues.CurrencyRate(Crrncy, "", DateValue);

                        // RecalcRow runs with InRecalcRow false, and the previous value is
                        // restored afterwards so the surrounding code sees the flag unchanged.
                        bool OldInRecalc = Grd.InRecalcRow;
                        Grd.InRecalcRow = false;

                        Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(e.RowIndex, RateCol, Grd);
                        Grd.InRecalcRow = OldInRecalc;
                    }
                }
        }
    }
}
