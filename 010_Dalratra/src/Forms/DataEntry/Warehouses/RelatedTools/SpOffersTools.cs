/*
 * Re-applies offers to a data-entry grid after its cells change or rows are deleted. Grid events
 * start a 200 ms Windows Forms timer, and its tick runs CheckForOffers. That method undoes rows
 * from the previous offer pass and sends each plain, valid row to Store_Handling through
 * Functions.InsertValues. It then reads offer results and either fills or adds rows, or spreads an
 * amount over rows sharing a code. An OfferBillRowInfo in a row's Tag marks rows set by the offer
 * pass, and its InOffer flag marks rows the pass added outright.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    /// Each instance serves one grid; the constructor hooks the grid's events, so offer checks are
    /// live as soon as it is built.
    /// </summary>
    public class SpOffersTools
    {
        #region Fields (10) 

        private XtrEnterDataGrid _gv;
        private Dalratra.Forms.InheritsDalratra.DataForm _frm;
        /// <summary>
        /// Becomes true once the timer exists, so SetTimer creates and wires it only on the first
        /// call.
        /// </summary>
        private bool _sSetTimer = false;
        public bool TotalIncludeTax;
        private XtrSearchData  _costCr, _projectCr, _branchCr, _agentCr;

        private System.Windows.Forms.Timer timer;
        public bool BreakCalculation;

        #endregion Fields 

        #region Events (1) 

        // Events (1) 

        public event EventHandler AfterCheckOffers;

        #endregion Events 

        #region Private Methods (1) 

        // Private Methods (1) 

        private bool Ready()
        {
            // Checks only run when the form accepts data and is not loading a record or preparing
            // a new one, so programmatic fills do not trigger offer passes.
            if (!_frm.ReadyForData)
                return false;
            else if (_frm.InShowData || _frm.InSetNewRecord)
                return false;
            else
                return true;

        }

        #endregion Private Methods

        #region Constructors (1) 

        // Constructors (1) 

        public SpOffersTools(XtrEnterDataGrid _gv, Dalratra.Forms.InheritsDalratra.DataForm _frm, XtrSearchData _costCr, XtrSearchData _projectCr, XtrSearchData _branchCr, XtrSearchData _agentCr)
        {
            this._gv = null;
            this._frm = null;
            this._sSetTimer = false;
            this.TotalIncludeTax = false;

            this._costCr = null;
            this._projectCr = null;
            this._branchCr = null;
            this._agentCr = null;

            this.timer = null;
            this.BreakCalculation = false;

            this._gv = _gv;
            this._frm = _frm;
            this._costCr = _costCr;
            this._projectCr = _projectCr;
            this._branchCr = _branchCr;
            this._agentCr = _agentCr;


            // Both cell edits and row deletions route to StartTimer, so the check runs on the
            // timer's tick rather than inside the grid event.
            this._gv.AfterCellValueChanged += new CellEventHandler(CheckOffers);
            this._gv.RowDeleted += new RowEventHandler(gv_rowDeleted);
        }

        #endregion Constructors 

        #region Timer (2) 

        // Timer (2) 

        private void SetTimer()
        {
            if (_sSetTimer)
                return;

            // The timer is created lazily on the first event, not in the constructor.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);
            _sSetTimer = true;
        }

        private void gv_rowDeleted(object c, EventArgs e)
        {
            StartTimer();
        }

        #endregion Timer 

        #region GridViewFunctions (3) 

        // GridViewFunctions (3) 

        private void timer_Tick(object c, EventArgs e)
        {
            // Stopping first makes each start give a single check instead of one every 200 ms.
            this.timer.Stop();
            CheckForOffers();
        }

        private void CheckOffers(XtrEnterDataGrid c, CellEventArgs e)
        {
            StartTimer();
        }

        private void StartTimer()
        {
            SetTimer();
            // SetTimer runs before the Ready test, so the timer exists even when an event is
            // ignored because the form is busy.
            if (!Ready())
                return;

            timer.Start();
        }
        #endregion GridViewFunctions 

        #region Functions (7) 

        // Functions (7) 

        public void CheckForOffers()
        {
            Functions.ExcuteThis(Localization.StringTable.GetString2(47694));

            // Cleanup must come first: Valid accepts only rows whose Tag is null, so rows still
            // tagged from the previous pass would otherwise be skipped.
            DeleteAssociatedReows();
            for (int r = 0; r < _gv.Rows.Count; r++)
            {
                if (Valid(r))
                    UpdateOfferRelated(r);
            }
            // AfterCheckOffers is raised inside GetOfferInfo and again below.
            GetOfferInfo();
            if (AfterCheckOffers != null)
                AfterCheckOffers(this, null);
        }

        private void DeleteAssociatedReows()
        {
            // Walking backwards keeps RemoveAt from shifting rows that have not been visited yet.
            for (int r = _gv.Rows.Count - 1; r >= 0; r--)
            {
                if (_gv.Rows[r].Tag is OfferBillRowInfo)
                {
                    // Rows the offer pass added are removed; rows it only annotated keep their
                    // data but lose the offer cell and Tag, becoming ordinary rows again.
                    if (((OfferBillRowInfo)_gv.Rows[r].Tag).InOffer)
                        _gv.Rows.RemoveAt(r);
                    else
                    {
                        _gv[Localization.StringTable.GetString2(26228), r] = null;
                        _gv.Rows[r].Tag = null;
                    }
                }
            }
        }

        private void GetOfferInfo()
        {
            Dalratra.Classes.TBReader r = Functions.GetTBReader(
                Localization.StringTable.GetString2(47786),
                DataAccessingType.ReadOnly
                );

            int o = -1;

            while (r.Read())
            {
                bool isInpItem = r.GetBoolean(Localization.StringTable.GetString2(47854));
                o = -1;
                // The integer column picks the handling: 0 places a result on a row, 1 distributes
                // an amount over all rows with the given code.
                switch (r.GetInt(Localization.StringTable.GetString2(47890)))
                {
                    case 0:
                        // A result for an existing item is matched to a row by code and id; any
                        // other result goes on the first row without a code.
                        if (isInpItem)
                            o = GetProperOffer(r.GetString(Localization.StringTable.GetString2(21854)), r.GetInt(Localization.StringTable.GetString2(26258)));
                        else
                            o = GetNewRow();
                        // o is -1 only when GetProperOffer finds neither a match nor an empty row,
                        // and the result is then dropped.
                        if (o >= 0)
                        {
                            if (Functions.NoText(_gv[Localization.StringTable.GetString2(21854), o]))
                                _gv[Localization.StringTable.GetString2(21854), o] = r[Localization.StringTable.GetString2(21854)];
                            // An existing item is tagged InOffer false, so the next cleanup clears
                            // it; an added row is tagged InOffer true and is deleted then.
                            if (isInpItem)
                            {
                                _gv.Rows[o].Tag = new OfferBillRowInfo(false);
                                _gv[Localization.StringTable.GetString2(26228), o] = r[Localization.StringTable.GetString2(47912)];
                            }
                            else
                            {
                                _gv.Rows[o].Tag = new OfferBillRowInfo(true);
                                _gv[Localization.StringTable.GetString2(22378), o] = r[Localization.StringTable.GetString2(47912)];
                            }
                            // The id cell is written only when its integer value differs, which
                            // avoids a needless cell change.
                            if (Functions.CInt(_gv[Localization.StringTable.GetString2(26258), o]) != Functions.CInt(r[Localization.StringTable.GetString2(26258)]))
                                _gv[Localization.StringTable.GetString2(26258), o] = r[Localization.StringTable.GetString2(26258)];
                        }
                        break;
                    case 1:
                        List<Double4Values> g = ArrangeCodes(r.GetString(Localization.StringTable.GetString2(21854)));
                        foreach (Double4Values i in g)
                        {
                            // Each matching row gets its share times the reader's amount, and the
                            // row is recalculated from that column's settings.
                            _gv[Localization.StringTable.GetString2(22044), (int)i.Value1] = i.Value3 * Functions.CNumber(r[Localization.StringTable.GetString2(47926)]);
                            _gv.CalcedFields.Clear();
                            XtrGridTools.RecalcRow((int)i.Value1, (XtrColInformations)_gv.Cols[Localization.StringTable.GetString2(22044)].Tag, _gv);
                        }
                        break;
                }
                

            }
            if (AfterCheckOffers != null)
                AfterCheckOffers(this, null);
        }

        private List<Double4Values> ArrangeCodes(string s)
        {
            s = s.ToUpper();
            double total = 0.0, sum = 0.0;
            List<Double4Values> result = new List<Double4Values>();
            for (int r = 0; r < _gv.Rows.Count; r++)
            {
                // Every row's total is read, but only rows whose code matches, ignoring case, are
                // kept and added to the sum.
                total = Functions.CNumber(_gv[Localization.StringTable.GetString2(22354), r]);
                if (Functions.CString(_gv.Cells[r, Localization.StringTable.GetString2(21854)].Value).ToUpper() == s)
                {
                    result.Add(new Double4Values((double)r, total, 0, 0));
                    sum += total;
                }
            }
            for (int i = 0; i < result.Count; i++)
            {
                // Shares need the full sum, so they are set in a second pass; Value1 holds the row
                // index and Value2 the row total.
                result[i] = new Double4Values(result[i].Value1, result[i].Value2, Functions.Ratio(result[i].Value2, sum), 0);
            }
            return result;
        }

        private int GetNewRow()
        {
            int r = 0;
            // Example: if rows 0 and 1 have codes and row 2 is empty, r is 2; if every row has a
            // code, r equals Rows.Count.
            while (r < _gv.Rows.Count && !Functions.NoText(_gv[Localization.StringTable.GetString2(21854), r]))
                r++;

            // IsNewRow decides whether SetRowsCount is called with r before r is returned as the
            // target row.
            if (XtrGridTools.IsNewRow(_gv, r))
                XtrGridTools.SetRowsCount(r, _gv);
            return r;
        }

        private int GetProperOffer(string code, int id)
        {
            code = code.ToUpper();
            for (int r = 0; r < _gv.Rows.Count; r++)
            {
                if (_gv.Cells[r, Localization.StringTable.GetString2(21854)].Value != null)
                {
                    // Rows whose Tag holds some other object are never matched.
                    if (_gv.Rows[r].Tag is OfferBillRowInfo
                        || _gv.Rows[r].Tag == null
                        )
                    {
                        // The code must match, then the ID is checked.
                        if (Functions.CString(_gv.Cells[r, Localization.StringTable.GetString2(21854)].Value).ToUpper() == code
                            && (id == 0 || Functions.CInt(_gv[Localization.StringTable.GetString2(26258), r]) == id))
                            return r;
                    }
                }
                else // First empty row.
                    return r;
            }
            // The scan stops at the first row with no code, so only rows above it are matched; -1
            // means every row has a code and none matched.
            return -1; // No row found.
        }

        private void UpdateOfferRelated(int row)
        {
            // Each row gets a GUID key if it has none, so the command string always names a row.
            if (Functions.NoText(_gv.Rows[row].Key))
                _gv.Rows[row].Key = Guid.NewGuid().ToString();

            int number = 159;
            string tb_name = "Store_Handling";
            string values =
                "ByCMD" + Functions.CString((object)_gv.Rows[row].Key) +
                Localization.StringTable.GetString2(3056) + Functions.CString(_gv[Localization.StringTable.GetString2(21854), row]) +
                Localization.StringTable.GetString2(4984) + Functions.CNumber(_gv[Localization.StringTable.GetString2(22378), row]).ToString(Localization.StringTable.GetString2(48042)) +
                Localization.StringTable.GetString2(5004) + Functions.CNumber(_gv[Localization.StringTable.GetString2(26258), row]).ToString(Localization.StringTable.GetString2(10162)) +
                Localization.StringTable.GetString2(5004) + Functions.CNumber(_gv[Localization.StringTable.GetString2(27558), row]).ToString(Localization.StringTable.GetString2(48042));
            // The values string joins the key, the code and three numeric cells, each formatted
            // with its own format string, and is inserted into Store_Handling with number 159.
            Dalratra.Classes.Functions.InsertValues(number, tb_name, values, true);
        }
        #endregion Functions 

        private bool Valid(int row)
        {
            // A row qualifies only with a non-empty code, a non-blank numeric cell and no Tag, so
            // rows tagged by an offer pass are not sent again.
            if (Functions.NoText(_gv[Localization.StringTable.GetString2(21854), row]))
                return false;
            if (Functions.NoNumber(_gv[Localization.StringTable.GetString2(22378), row]))
                return false;

            if (_gv.Rows[row].Tag == null)
                return true;
            return false;
        }
    }
}
