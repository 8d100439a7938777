/*
 * Keeps a grid of tax rows on a data-entry form and derives each row's amount and a running total
 * from another grid's total, then writes the final figure into a number control. The constructor
 * builds the columns, loads the tax row templates and subscribes to form and grid events. Edits
 * restart a 200 ms timer that calls Recalculate, and a row deletion calls it directly. Loading a
 * record refills the rows from a query keyed by the form's current guide. After an insert or
 * update, SaveData runs a guide-keyed statement and then inserts the rows that have a positive
 * amount. The Calculating and AddingRow flags keep cell handlers and recalculation from
 * re-entering while the grid is being written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    /// Recalculate looks up TaxRowsInfo by row index, so rows must keep the order in which
    /// LoadTaxRows created them.
    /// </summary>
    public class TVAInvoice : XtrEnterDataGrid
    {

        // ==========> Variables

        bool InKeepMe = false;

        QuickTranslate tr = new QuickTranslate();

        /// <summary>
        /// Owning form, which supplies the events, the current guide, the card currency and the
        /// card rate used by SaveData.
        /// </summary>
        DataForm FrmM;

        /// <summary>
        /// Its total column feeds BillTotal, and its deletions and edits trigger recalculation.
        /// </summary>
        XtrEnterDataGrid MyGrid;
        XtrEnterDataGrid AccountsData;
        /// <summary>
        /// Receives the final running total at the end of each Recalculate.
        /// </summary>
        XtrDataNumber DecisionBillTotal;

        /// <summary>
        /// When positive, every row amount is rounded with this step before the row's own RoundUp
        /// is applied.
        /// </summary>
        public double RoundUP = 0.0;

        /// <summary>
        /// Created on the first StartRecalcTimer call and reused afterwards.
        /// </summary>
        System.Windows.Forms.Timer tmr = null;

        /// <summary>
        /// Set while AddTaxRow writes the new row's cells, so Recalculate ignores those writes.
        /// </summary>
        bool AddingRow = false;

        // ==========> reader

        TBReader _treader = null;

        /// <summary>
        /// Per-row settings read from the tax reader, stored under the grid row index they were
        /// created for.
        /// </summary>
        TaxTotalRowInfoCollection TaxRowsInfo = new TaxTotalRowInfoCollection();


        /// <summary>
        /// True while this class writes cells itself; the cell handler and Recalculate return early
        /// so their own writes do not loop.
        /// </summary>
        bool Calculating = false;

        /// <summary>
        /// Disables auto load and save because this class loads and saves its rows through the form
        /// events, then enables recalculation.
        /// </summary>
        public void PrepareMe()
        {
            base.PrepareMe();

            Cols[Localization.StringTable.GetString2(5704)].Width = 1;

            AutoSaveData = AutoLoadData = false;
            InKeepMe = true;
        }

        /// <summary>
        /// Columns are added before LoadTaxRows writes into them, and CellValueChanged is
        /// subscribed after that load, so filling the template rows does not reach
        /// TVAInvoice_CellValueChanged.
        /// </summary>
        public TVAInvoice(DataForm _Frm, XtrEnterDataGrid _tv, XtrEnterDataGrid _acv, XtrDataNumber _nmb)
        {
            Word = Localization.StringTable.GetString2(79044);

            DecisionBillTotal = _nmb;
            AccountsData = _acv;
            MyGrid = _tv;
            FrmM = _Frm;

            FrmM.Controls.Add(this);

            BorderStyle = iGBorderStyle.Flat;
            Header.AutoHeightFlags = iGHdrAutoHeightFlags.None;

            iGCol cl = AddTextColumn(Localization.StringTable.GetString2(12554), Localization.StringTable.GetString2(12554), 125, true);
            cl.CellStyle.ReadOnly = iGBool.True;

            cl = AddNumber(Localization.StringTable.GetString2(11838), Localization.StringTable.GetString2(11838), true, 100, "", "", null, DatabaseProperties.ValuesFormat, 0, "");

            List<TowStringsValue> lsT = new List<TowStringsValue>();
            lsT.Add(new TowStringsValue(Localization.StringTable.GetString2(79146), ProgramLanguage.Term(Localization.StringTable.GetString2(29788))));
            lsT.Add(new TowStringsValue(Localization.StringTable.GetString2(31510), ProgramLanguage.Term(Localization.StringTable.GetString2(83554))));
            lsT.Add(new TowStringsValue(Localization.StringTable.GetString2(74660), ProgramLanguage.Term(Localization.StringTable.GetString2(83568))));

            // Combo column holding each row's BillSideMove as an int, built from three value/text
            // pairs; it is hidden and read-only, and Recalculate and SaveData read it.
            cl = Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddComo(this
                    , Localization.StringTable.GetString2(783734), Localization.StringTable.GetString2(783734), 100, lsT, false);
            cl.Visible = false;
            cl.CellStyle.ReadOnly = iGBool.True;

            // Hidden ratio column in percent, which Recalculate turns into an amount.
            cl = AddNumber(Localization.StringTable.GetString2(34266), Localization.StringTable.GetString2(34266), false, 100, "", "", null, DatabaseProperties.RatioFormat, 0, "");
            cl.Visible = false;

            // Read-only running total after each row is applied.
            cl = AddNumber(Localization.StringTable.GetString2(22416), Localization.StringTable.GetString2(34040), false, 130, "", "", null, DatabaseProperties.ValuesFormat, 0, "");
            cl.CellStyle.ReadOnly = iGBool.True;

            cl = AddBoolean(Localization.StringTable.GetString2(83640), Localization.StringTable.GetString2(83672));
            cl.CellStyle.ReadOnly = iGBool.True;

            cl.Visible = false;

            cl = AddBoolean(Localization.StringTable.GetString2(1101726), Localization.StringTable.GetString2(1024670));
            cl.Visible = false;

            cl = AddTextColumn(Localization.StringTable.GetString2(12624));
            cl.Visible = false;

            Font = new System.Drawing.Font(this.Font.Name, 10, FontStyle.Bold);
            AllowAddRows = AutoSaveData = AutoLoadData = false;
            MinRowsCount = 0;

            LoadTaxRows();
            AutoSaveData = AutoLoadData = false;

            // ==========> Form Events

            FrmM.ValueChanged += new EventHandler(FrmM_ValueChanged);
            CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(TVAInvoice_CellValueChanged);
            FrmM.DataRecordNew += new EventHandler(FrmM_DataRecordNew);
            this.BackColor = ProgramProperties.StyleFormColor;
            FrmM.DataUpdateSuccessfully += new EventHandler(FrmM_DataUpdateSuccessfully);
            FrmM.DataInsertedSuccessfully += new EventHandler(FrmM_DataInsertedSuccessfully);

            FrmM.DataRecordLoaded += new EventHandler(FrmM_DataRecordLoaded);

            FrmM.Shown += new EventHandler(FrmM_Shown);

            MyGrid.RowDeleted += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(MyGrid_RowDeleted);

            FrmM.DataImpoted += FrmM_DataImpoted;
        }

        /// <summary>
        /// Only an import event whose ForInt is 1 reloads, and its text is used as the guide.
        /// </summary>
        void FrmM_DataImpoted(IntAndStringEventArgs e)
        {
            if (e.ForInt == 1) ShowTheCurrentGuide(e.ForText);
        }

        /// <summary>
        /// Edits in MyGrid start the recalculation timer only after the form has been shown, so
        /// setup before display does not queue timer ticks.
        /// </summary>
        void FrmM_Shown(object sender, EventArgs e)
        {
            MyGrid.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(MyGrid_AfterCellValueChanged);
        }

        /// <summary>
        /// Debounces recalculation: turning the timer off and on restarts the 200 ms countdown, so
        /// a burst of changes yields one Recalculate 200 ms after the last one.
        /// </summary>
        void StartRecalcTimer()
        {
            if (tmr == null)
            {
                tmr = new Timer();
                tmr.Interval = 200;
                tmr.Tick += new EventHandler(tmr_Tick);
            }

            tmr.Enabled = false;
            tmr.Enabled = true;
        }

        void tmr_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes each tick run a single recalculation.
            tmr.Enabled = false;
            Recalculate();
        }

        /// <summary>
        /// A deleted row changes BillTotal at once, so this recalculates without the timer.
        /// </summary>
        void MyGrid_RowDeleted(object sender, EventArgs e)
        {
            Recalculate();
        }

        void MyGrid_AfterCellValueChanged(XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            StartRecalcTimer();
        }

        /// <summary>
        /// A change in the column keyed by string 15638 re-derives only that row's ratio and tags
        /// the row, and later recalculations keep re-deriving ratios for tagged rows. A change in
        /// the column keyed by string 1117382 clears the tag and recalculates every row.
        /// </summary>
        void TVAInvoice_CellValueChanged(XtrEnterDataGrid sender, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            if (Calculating) return;

            string str = Cols[e.ColIndex].Key;

            if(str == null) return;

            if (str == Localization.StringTable.GetString2(15638))
            {
                Recalculate(e.RowIndex, false);
                Rows[e.RowIndex].Tag = Localization.StringTable.GetString2(1117396);
            }
            else if (str == Localization.StringTable.GetString2(1117382))
            {
                Rows[e.RowIndex].Tag = null;
                Recalculate();
            }
        }

        /// <summary>
        /// Finds a row whose key matches the string form of RwIx. If no row matches, it appends a
        /// new row with ratio 0 and side Tp, so a read with an unknown key grows the grid.
        /// </summary>
        iGRow this[object RwIx, BillSideMove Tp]
        {
            get
            {
                string vd = Functions.CString(RwIx);

                foreach (iGRow r in Rows) if (Functions.IsEqualString(r.Key, vd)) return r;

                return this.AddTaxRow(vd, 0.0, Tp, 0);
            }
        }

        /// <summary>
        /// Appends a row whose key is c. The parameter Val is written to the ratio column, not the
        /// amount. The row caption is a translated fixed text for one special key and the account
        /// name for any other key.
        /// </summary>
        iGRow AddTaxRow(object c, double Val, BillSideMove tp, int IsSub)
        {
            AddingRow = true;

            string str = Functions.CString(c);

            iGRow cr = Rows.Add();
            
            cr.Key = str;

            this[Localization.StringTable.GetString2(34266), cr.Index] = Val;
            this[Localization.StringTable.GetString2(783734), cr.Index] = (int)tp;
            this[Localization.StringTable.GetString2(83640), cr.Index] = IsSub;

            if (str == Localization.StringTable.GetString2(12160))
            {
                cr.Cells[Localization.StringTable.GetString2(12554)].Value = tr.Term(Localization.StringTable.GetString2(61682));

                cr.Font = new Font(this.Font.Name, 10, FontStyle.Bold);
                cr.BackColor = SystemColors.Control;

            }
            else
                cr.Cells[Localization.StringTable.GetString2(12554)].Value = DatabaseValues.AccountName(str);

            AddingRow = false;

            return cr;
        }

        /// <summary>
        /// Sum of MyGrid's column keyed by string 22416, read fresh on each access.
        /// </summary>
        double BillTotal
        {
            get { return MyGrid.GetTotal(Localization.StringTable.GetString2(22416)); }
        }

        void FrmM_DataRecordLoaded(object sender, EventArgs e)
        {
            ShowTheCurrentGuide(FrmM.CurrentGuide);
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal; null stays null.
        /// </summary>
        static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the template rows, then applies the saved lines read for the guide. Calculating
        /// stays true during the load so the writes do not trigger handlers. Recalculate(true) then
        /// re-derives every ratio from the loaded amounts.
        /// </summary>
        void ShowTheCurrentGuide(string GuideString)
        {
            Calculating = true;
            LoadTaxRows();

            TBReader tbr = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(168994)
                , EscapeSqlText(GuideString), Localization.StringTable.GetString2(13414)), DataAccessingType.IDataReader);

            double BillTot = BillTotal;

            this[Localization.StringTable.GetString2(519432), this[Localization.StringTable.GetString2(12160), BillSideMove.None].Index] = BillTot;

            while (tbr.Read())
            {
                // The side comes from the sign of the reader field keyed by string 83554: positive
                // gives In, otherwise Out. The indexer reuses the row with that account key or
                // appends one.
                int row = this[tbr[Localization.StringTable.GetString2(147080)], tbr.GetDouble(Localization.StringTable.GetString2(83554)) > 0 ? BillSideMove.In : BillSideMove.Out].Index;

                double value = 0.0;

                // An In line adds its value to the running total and any other line subtracts it,
                // so each row's ratio is taken against the total after that row.
                if (tbr.GetDouble(Localization.StringTable.GetString2(83554)) > 0)
                {
                    value = tbr.GetDouble(Localization.StringTable.GetString2(83554));
                    BillTot = BillTot + value;
                }
                else
                {
                    value = tbr.GetDouble(Localization.StringTable.GetString2(29788));
                    BillTot = BillTot - value;
                }

                this[Localization.StringTable.GetString2(11838), row] = value;

                double rt = Functions.Ratio(value, BillTot) * 100;

                this[Localization.StringTable.GetString2(34266), row] = rt;
                this[Localization.StringTable.GetString2(22416), row] = BillTot;

                this[Localization.StringTable.GetString2(83640), row] = tbr[Localization.StringTable.GetString2(83640)];
                this[Localization.StringTable.GetString2(1101726), row] = tbr[Localization.StringTable.GetString2(1101726)];

                this[Localization.StringTable.GetString2(12624), row] = tbr[Localization.StringTable.GetString2(12624)];
            }

            Calculating = false;

            Recalculate(true);
        }

        void FrmM_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            SaveData();
        }

        void FrmM_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// First runs a statement built from the current guide, then builds an insert for each row
        /// from index 1 whose amount is positive.
        /// </summary>
        void SaveData()
        {
            long BillID = 0;

            Functions.ExcuteThis(string.Concat(Localization.StringTable.GetString2(25436)
                , EscapeSqlText(FrmM.CurrentGuide)
                , Localization.StringTable.GetString2(1378)));

            // Starts at 1 to skip the read-only row that LoadTaxRows adds first.
            for (int t1 = 1; t1 < Rows.Count; t1++)
                if (GetNumber(t1, Localization.StringTable.GetString2(11838)) > 0)
                {
                    BillID = GetInt(t1, Localization.StringTable.GetString2(783734));

                    string Typ = "";

                    // Amounts are formatted with the invariant culture so the decimal separator
                    // does not depend on the UI culture. The second amount is multiplied by the
                    // form's card rate, the booleans are written as 0 or 1, and empty text is
                    // replaced by a fixed literal instead of a quoted value.
                    string qury = string.Concat(new string[] {
                           Localization.StringTable.GetString2(1378),
                           EscapeSqlText(FrmM.CurrentGuide),
                           Localization.StringTable.GetString2(3056), EscapeSqlText(Rows[t1].Key),
                           Localization.StringTable.GetString2(3056), EscapeSqlText(FrmM.CardCurrency.Value),
                           Localization.StringTable.GetString2(4984), GetNumber(t1, Localization.StringTable.GetString2(11838)).ToString(System.Globalization.CultureInfo.InvariantCulture),
                           Localization.StringTable.GetString2(5004), (GetNumber(t1, Localization.StringTable.GetString2(11838)) * FrmM.CardRate.Value).ToString(System.Globalization.CultureInfo.InvariantCulture),
                           Localization.StringTable.GetString2(5004), BillID.ToString(),
                           Localization.StringTable.GetString2(5004), Convert.ToByte(GetBoolean(t1, Localization.StringTable.GetString2(83640))).ToString(),
                           Localization.StringTable.GetString2(5004), Convert.ToByte(GetBoolean(t1, Localization.StringTable.GetString2(1101726))).ToString(),
                           Localization.StringTable.GetString2(5004), Functions.NoText(this[Localization.StringTable.GetString2(12624), t1])
                            ? Localization.StringTable.GetString2(4992)
                            : string.Concat(Localization.StringTable.GetString2(4964), EscapeSqlText(Functions.CString(this[Localization.StringTable.GetString2(12624), t1])), Localization.StringTable.GetString2(1378))
                           });

                    // The insert target depends on the side column: positive and negative values
                    // select different targets, and a zero value inserts nothing.
                    if (BillID > 0)
                        Typ = Localization.StringTable.GetString2(1117432);
                    else if (GetNumber(t1, Localization.StringTable.GetString2(783734)) < 0)
                        Typ = Localization.StringTable.GetString2(1117640);

                    if (!Functions.NoText(Typ))
                        Functions.InsertValues(24, Typ, qury);

                }
        }

        void FrmM_DataRecordNew(object sender, EventArgs e)
        {
            LoadTaxRows();
        }

        /// <summary>
        /// Queried once by the form's name and cached for the control's lifetime. DataTable mode
        /// lets ResetRead rewind it on every LoadTaxRows.
        /// </summary>
        TBReader TaxReader
        {
            get
            {
                if (_treader == null) 
                    _treader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(1117860)
                        , EscapeSqlText(FrmM.Name)
                        , Localization.StringTable.GetString2(1378)), DataAccessingType.DataTable);

                return _treader;
            }
        }

        /// <summary>
        /// NewRecord empties the grid. A read-only row with side 0 is then added at index 0,
        /// followed by one row per reader record, each paired with a TaxTotalRowInfo stored under
        /// its row index.
        /// </summary>
        void LoadTaxRows()
        {
            NewRecord();

            int newp = AddTaxRow(Localization.StringTable.GetString2(12134), 0, BillSideMove.None, 0).Index;

            this[Localization.StringTable.GetString2(12554), newp] = tr.Term(Localization.StringTable.GetString2(12134));
            this[Localization.StringTable.GetString2(783734), newp] = 0;

            Rows[newp].CellStyle.ReadOnly = iGBool.True;

            TaxReader.ResetRead();
            while (TaxReader.Read())
            {
                iGRow rr = AddTaxRow(TaxReader[Localization.StringTable.GetString2(83526)], TaxReader.GetDouble(Localization.StringTable.GetString2(34266))
                    , (BillSideMove)TaxReader.GetInt(Localization.StringTable.GetString2(83620)), TaxReader.GetInt(Localization.StringTable.GetString2(83640)));

                TaxTotalRowInfo SingleTaxTotalRowInfo = new TaxTotalRowInfo(rr.Index);

                SingleTaxTotalRowInfo.RoundUp = TaxReader.GetDouble(Localization.StringTable.GetString2(83846));
                SingleTaxTotalRowInfo.RatioCalculationAsDivision = TaxReader.GetBoolean(Localization.StringTable.GetString2(83724));
                SingleTaxTotalRowInfo.Ratio = TaxReader.GetDouble(Localization.StringTable.GetString2(34266));
                TaxRowsInfo.SetInfo(SingleTaxTotalRowInfo);
            }
        }

        void FrmM_ValueChanged(object sender, EventArgs e)
        {
            StartRecalcTimer();
        }

        void Recalculate(bool ClearAllOther)
        {
            Recalculate(-1, ClearAllOther);
        }

        void Recalculate()
        {
            Recalculate(-1, false);
        }

        /// <summary>
        /// Walks the rows from index 1 and carries a running total that starts at BillTotal. The
        /// total is also written to the row the indexer returns for key 12160, which it creates if
        /// missing. The final total goes to DecisionBillTotal.
        /// </summary>
        void Recalculate(int RawIndx, bool ClearAllOther)
        {
            if (!InKeepMe) return;

            if (Calculating) return;

            if (AddingRow) return;

            Calculating = true;

            double BillTotal = this.BillTotal;

            // Reading the indexer can append a row; AddingRow is set inside AddTaxRow, but
            // Calculating already blocks any nested recalculation.
            this[Localization.StringTable.GetString2(22416), this[Localization.StringTable.GetString2(12160), BillSideMove.None].Index] = BillTotal;

            for (int t1 = 1; t1 < Rows.Count; t1++)
            {
                TaxTotalRowInfo SingleTaxTotalRowInfo = TaxRowsInfo.FindThis(t1);

                // While the form is showing data, a positive stored ratio wins. Otherwise the
                // ratio is re-derived from the amount for the requested row, for every row when
                // ClearAllOther is set, or for any tagged row. Any other row keeps its current
                // ratio.
                if (FrmM.InShowData && SingleTaxTotalRowInfo.Ratio > 0.0)
                    this[Localization.StringTable.GetString2(34266), t1] = SingleTaxTotalRowInfo.Ratio;
                else if (RawIndx == t1 || ClearAllOther || !Functions.NoText(Rows[t1].Tag))
                    this[Localization.StringTable.GetString2(34266), t1] = SingleTaxTotalRowInfo.RatioCalculationAsDivision
                        ? (Functions.Ratio(GetNumber(t1, Localization.StringTable.GetString2(11838)),
                            BillTotal - GetNumber(t1, Localization.StringTable.GetString2(11838))) * 100)
                        : (Functions.Ratio(
                        this[Localization.StringTable.GetString2(11838), t1], BillTotal) * 100);

                double Val = GetNumber(t1, Localization.StringTable.GetString2(34266));

                // In division mode the amount is the tax contained in the total, so T=1150 and
                // r=15 give 1150-1150/1.15=150. Otherwise it is added on top, so T=1000 and r=15
                // give 150.
                if (SingleTaxTotalRowInfo.RatioCalculationAsDivision)
                    Val = BillTotal - BillTotal / (1.0 + Val / 100.0);
                else
                    Val = Val * BillTotal / 100.0;

                if (RoundUP > 0) Val = Functions.MathRoundUpNumber(Val, RoundUP);

                if (SingleTaxTotalRowInfo.RoundUp > 0) Val = Functions.MathRoundUpNumber(Val, SingleTaxTotalRowInfo.RoundUp);

                this[Localization.StringTable.GetString2(11838), t1] = Val;

                // Side 2 leaves the total unchanged, 1 adds the amount and any other value
                // subtracts it. For example, T=1000 with an amount of 150 on side 1 gives 1150,
                // and the next row is computed against 1150.
                switch (GetInt(t1, Localization.StringTable.GetString2(783734)))
                {
                    case 2:
                        break;
                    case 1:
                        BillTotal = BillTotal + Val;
                        break;
                    default:
                        BillTotal = BillTotal - Val;
                        break;
                }

                this[Localization.StringTable.GetString2(22416), t1] = BillTotal;
            }

            DecisionBillTotal.Value = BillTotal;

            Calculating = false;
        }
    }
}
