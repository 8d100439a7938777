/*
 * Shows the stock lots of one item (expiry date, patch number and a second dated column) in a
 * picker and returns the chosen lots with their quantities as a table. The caller builds the form
 * either from a master grid, whose visible columns decide which lot fields appear, or from
 * explicit flags, and then calls GetDate_Patch. That call records what other master rows of the
 * same item already hold, adds the grid columns, fills the price combo from the item record and
 * runs FillDates. It then either returns the single lot at once or shows the form. FillDates
 * subtracts the held quantities from each lot, and numQuantity spreads a requested quantity across
 * the lots. ResultData builds the answer only after FileImported is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
    public class FrmXprDate : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// These flags decide which lot columns are queried, shown and returned. DisableShowMe adds
        /// the RePatchNum column to each of these.
        /// </summary>
        private bool FWithDates;
        private bool FWithPatches;
        private bool DisableShowMe;
        /// <summary>
        /// Holds the other master rows that take the same item, rebuilt by LoadOtherRows and summed
        /// by GetAllocatedQuantity.
        /// </summary>
        private List<DateAllocation> StorageInfo;
        private XtrEnterDataGrid MasterGrid;
        private string CurrentCode;
        /// <summary>
        /// Holds the last result. AcceptSelection writes the row tag here, and ResultData replaces
        /// it with a table only when it has rows to report.
        /// </summary>
        private object DataReault;
        private string StrID;
        private bool IsSalesSection;
        /// <summary>
        /// Value1 and Value2 hold the item's Price1inc and Price2inc, loaded in GetDate_Patch and
        /// used by FillDates as the factor for price levels 2 and 3.
        /// </summary>
        private TowDoubleValues ItemShowPrice;
        /// <summary>
        /// Gates ResultData, which returns null until OK or the single-row path in GetDate_Patch
        /// sets this to true.
        /// </summary>
        private bool FileImported;
        /// <summary>
        /// One-shot timer started on Load that moves focus to numQuantity.
        /// </summary>
        private Timer RelatedTimer;
        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid grdDates;
        private TenTec.Windows.iGridLib.iGCellStyle grdDatesDefaultColCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle grdDatesDefaultColColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle grdDatesRowTextColCellStyle;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblItemName;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCancel;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnOK;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber txtCheckingAmount;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric numQuantity;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cboPrice;

        /// <summary>
        /// Takes the lot columns to show from the visibility of the master grid's columns. Only
        /// RePatchNum is checked with KeyExists, so the master grid is expected to have Date and
        /// PatchNum.
        /// </summary>
        public FrmXprDate(XtrEnterDataGrid iGv)
        {
            InitializeComponent();
            FWithDates      = true;
            FWithPatches    = true;
            DisableShowMe   = false;

            MasterGrid      = null;
            CurrentCode     = "";
            DataReault      = null;
            StrID           = "";
            IsSalesSection  = false;
            ItemShowPrice   = new TowDoubleValues(0, 0);
            FileImported    = false;

            MasterGrid              = iGv;
            // Both constructors set the same WindowKey.
            grdDates.WindowKey      = "FrmPOSWExpiredDateGrid";
            FWithDates              = iGv.Cols["Date"].Visible;
            FWithPatches            = iGv.Cols["PatchNum"].Visible;
            if(iGv.Cols.KeyExists("RePatchNum"))
                DisableShowMe       = iGv.Cols["RePatchNum"].Visible;

            StorageInfo = new List<DateAllocation>();
        }

        /// <summary>
        /// One other master row's claim on the item: its index, date, quantity in that row's own
        /// price-level units and its price level.
        /// </summary>
        private struct DateAllocation
        {
           public string itemLabel;
           public int rowIndex;
           public byte priceLevel;
           public object date;
           public double quantity;
           public double remainder;

            public DateAllocation(string itemLabel, int rowIndex, object date, double quantity, byte priceLevel)
            {
               this.itemLabel   = itemLabel;
               this.rowIndex    = rowIndex;
               this.date        = date;
               this.quantity    = quantity;
               this.priceLevel  = priceLevel;
               this.remainder   = 0;
            }
        }	
	
        /// <summary>
        /// Sums the quantities stored for the given date, compared with Functions.IsEqualDate. A
        /// claim made at another price level is first multiplied by DatabaseValues.ItemUnitVactor
        /// for its level and then passed to Functions.Ratio with priceFactor, so it is counted in
        /// the caller's level. With no list the result is 0.
        /// </summary>
        private double GetAllocatedQuantity(string itemCode, int priceLevel, object date, double priceFactor)
        {
            if(StorageInfo == null)
                return 0;

            double ss      = 0;
            double newQty  = 0;
            foreach(DateAllocation ii in StorageInfo)
            if(Functions.IsEqualDate(date, ii.date))
            {
                if(ii.priceLevel != priceLevel)
                {
                    newQty = ii.quantity * DatabaseValues.ItemUnitVactor(itemCode, (byte)ii.priceLevel);
                    newQty = Functions.Ratio(newQty, priceFactor);
                    ss    += newQty;
                }
                else
                    ss += ii.quantity;
            }

            return ss;
        }

        /// <summary>
        /// Rebuilds StorageInfo from every master row except rowIndex whose ItmID tag matches,
        /// ignoring case through ToUpper. Clearing first stops claims from an earlier call from
        /// being counted twice. Without a master grid (the second constructor) the list stays
        /// empty, so FillDates subtracts nothing.
        /// </summary>
        private void LoadOtherRows(int rowIndex)
        {
            if(StorageInfo == null)
                StorageInfo = new List<DateAllocation>();
                else
                StorageInfo.Clear();

            if(MasterGrid == null)
                return;

            string cccc = Functions.CString(MasterGrid.Cells[rowIndex, "ItmID"].Tag).ToUpper();
            for(int sss = 0; sss < MasterGrid.Rows.Count; sss++)
            {
                if(sss != rowIndex && (Functions.CString(MasterGrid.Cells[sss, "ItmID"].Tag).ToUpper() == cccc))
                {
                    // A row's claim is its Amount plus its DefQty, stored with its NumPrice level.
                    StorageInfo.Add(new DateAllocation(cccc, sss, MasterGrid["Date", sss],
                                  Functions.CNumber(MasterGrid["Amount", sss]) + Functions.CNumber(MasterGrid["DefQty", sss])
                                , (byte)Functions.CInt(MasterGrid["NumPrice", sss])) );
                }
            }
        }	
	
        /// <summary>
        /// Takes the lot flags directly and has no master grid, so DisableShowMe stays false and
        /// RePatchNum is never shown.
        /// </summary>
        public FrmXprDate(bool _dates, bool _patches)
        {
            InitializeComponent();
            FWithDates      = true;
            FWithPatches    = true;
            DisableShowMe   = false;
            MasterGrid      = null;
            CurrentCode     = "";
            DataReault      = null;
            StrID           = "";
            IsSalesSection  = false;
            ItemShowPrice   = new TowDoubleValues(0, 0);
            FileImported    = false;

            grdDates.WindowKey      = "FrmPOSWExpiredDateGrid";
            FWithDates              = _dates;
            FWithPatches            = _patches;

            StorageInfo = new List<DateAllocation>();
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and passes null
        /// through as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Parses the text as a whole integer in the invariant culture and writes it back, so only
        /// digits reach the query. For example, " 0042 " becomes "42". Other text throws, and null
        /// throws at Trim.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return long.Parse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        private void FillDates()
        {
            grdDates.Rows.Clear();
            // Price factor for the selected price level: 1 uses 1, 2 uses Price1inc, and 3 or
            // higher uses Price2inc.
            int iLevel          = Functions.CInt(cboPrice.Value);
            double iPrice25     = 1;
            if(iLevel > 2)
                iPrice25 = ItemShowPrice.Value2;
                else
                if(iLevel > 1)
                    iPrice25 = ItemShowPrice.Value1;
            // The factor is written with up to ten decimals and no trailing zeros, so 1.5 gives
            // "1.5" and 2 gives "2". When StrID is set, this statement is replaced by a longer one
            // that adds the flagged lot columns and filters on StrID, quoted through SqlText, and
            // on the current group when Statics.SeparateGroup is set.
            string Sql         = "select #table#.#fieldid# as ID, #table#.#code# as Code, #table#.#namePerFa# as NamePerFa, #table#.#namelateen# as NameLatin"
                            + iPrice25.ToString("0.##########")
                            + " from (( #table# inner join #tablepo# on #table#.#fieldid#=#tablepo#.#fieldidi#) "
                            + SqlNumber(CurrentCode)
                            + " 		          </> ";
            if(!Functions.NoText(StrID))
            {
                Sql            = "select #table#.#fieldid# as ID, #table#.#code# as Code, #table#.#namePerFa# as NamePerFa, #table#.#namelateen# as NameLatin"
                            + iPrice25.ToString("0.##########")
                            + " from (( #table# inner join #tablepo# on #table#.#fieldid#=#tablepo#.#fieldidi#) "
                            + (FWithDates ? ", #tablepo#.Date" : "")
                            + (FWithPatches ? ", #tablepo#.PatchNum" : "")
                            + (DisableShowMe ? ", #tablepo#.RePatchNum" : "")
                            + "inner join #tablew# on #tablew#.#fieldid#=#tablepo#.#fieldidw"
                            + SqlNumber(CurrentCode)
                            + "'"
                            + SqlText(StrID)
                            + "'"
                            + (Statics.SeparateGroup ? " 		         And </#tablepo#> " + Statics.CurrentGroup : "")
                            + " 		          </> "
                            + (FWithDates ? ", #tablepo#.Date" : "")
                            + (FWithPatches ? ", #tablepo#.PatchNum" : "")
                            + (DisableShowMe ? ", #tablepo#.RePatchNum" : "")
                            + " 		         And </#tablew#> "
                            + (FWithDates ? " 		         And </#table#> " : "");
            }

            double scSa_10      = 0;
            DataTable Tb        = Functions.GetTable(Sql, DataAccessingType.View);
            DateTime XDATE5;
            for(int i = 0; i < Tb.Rows.Count; i ++)
            {
                TenTec.Windows.iGridLib.iGRow gR_i76 = grdDates.Rows.Add();
                // The row tag keeps the raw date value, which ResultData returns as XprDate. The
                // cell only shows it formatted with DatabaseProperties.DateFormat.
                if(FWithDates)
                {
                    gR_i76.Tag     = Tb.Rows[i]["Date"];
                    if(!Functions.NoText(Tb.Rows[i]["Date"]))
                    {
                        TenTec.Windows.iGridLib.iGCell dateCell  = gR_i76.Cells["Date"];
                        XDATE5     = Functions.CDate(Tb.Rows[i]["Date"]);
                        dateCell.Value = XDATE5.ToString(DatabaseProperties.DateFormat);
                    }
                }
                // PatchNum is copied only when the result has that column at a position past the
                // first.
                if(FWithPatches && Tb.Columns.IndexOf("PatchNum") > 0)
                    gR_i76.Cells["PatchNum"].Value = Tb.Rows[i]["PatchNum"];

                // RePatchNum is shown as a formatted date, and its raw value is kept in the cell
                // tag for ResultData.
                if(DisableShowMe)
                {
                    if(!Functions.NoText(Tb.Rows[i]["RePatchNum"]))
                    {
                        TenTec.Windows.iGridLib.iGCell rePatchCell = gR_i76.Cells["RePatchNum"];
                        XDATE5 = Functions.CDate(Tb.Rows[i]["RePatchNum"]);
                        rePatchCell.Value = XDATE5.ToString(DatabaseProperties.DateFormat);
                        gR_i76.Cells["RePatchNum"].Tag = Tb.Rows[i]["RePatchNum"];
                    }
                }

                // The free amount is the lot's Amount minus what other master rows already hold
                // for the same date. For example, a lot of 10 with 3 held elsewhere shows 7.
                // Without a Date column, null is passed as the date.
                if(Tb.Columns.IndexOf("Date") > 0)
                    scSa_10     = Functions.CNumber(Tb.Rows[i]["Amount"]) - GetAllocatedQuantity(CurrentCode, iLevel, Tb.Rows[i]["Date"], iPrice25);
                else
                    scSa_10     = Functions.CNumber(Tb.Rows[i]["Amount"]) - GetAllocatedQuantity(CurrentCode, iLevel, null, iPrice25);
                // OldAmount keeps this free amount as the ceiling that numQuantity_ValueChanged
                // spreads against, while Amount can be edited.
                gR_i76.Cells["Amount"].Value = scSa_10;
                gR_i76.Cells["OldAmount"].Value = scSa_10;

                if(IsSalesSection && Tb.Columns.IndexOf("CustomerPrice") > -1)
                    gR_i76.Cells["CustomerPrice"].Value = Tb.Rows[i]["CustomerPrice"];
            }

            // The grid can be edited only when ZNotAutoGrid is set, and only then are the quantity
            // box and the checked total visible.
            grdDates.ReadOnly           = !DatabaseProperties.GeneralProperties.GetBoolean("ZNotAutoGrid");
            numQuantity.Visible         = txtCheckingAmount.Visible = !grdDates.ReadOnly;

            // The largest quantity that can be asked for is the total free amount. When that is
            // zero, the value is forced to 1. If the value is already 1, the else branch runs the
            // distribution directly.
            numQuantity.Maximum         = (decimal)(double)XtrGridTools.GetTotal(grdDates, "OldAmount");
            if(numQuantity.Maximum == 0)
            {
                numQuantity.Minimum   = 1;
                if(numQuantity.Value != 1)
                    numQuantity.Value   = 1;
                else
                    numQuantity_ValueChanged(numQuantity, null);
                numQuantity.Focus();
            }
        }

        /// <summary>
        /// Builds a table with one row for each picked grid row and columns matching the active
        /// flags, plus NumPrice from cboPrice. If the Show column exists but nothing is ticked, the
        /// current row is used and the DefQty column is left out. DefQty is the row's Amount in
        /// editable mode and 1 otherwise. With no rows at all, the earlier DataReault is returned.
        /// </summary>
        private object ResultData
        {
            get
            {
                if(!FileImported)
                    return null;

                List<int> lst       = CheckedRows;
                bool OkDef          = true;
                if(lst.Count == 0 && grdDates.CurCell != null)
                {
                    lst.Add(grdDates.CurCell.RowIndex);
                    OkDef           = false;
                }

                if(lst.Count > 0)
                {
                    yDataTable Ts   = new yDataTable();
                    if(FWithDates)
                        Ts.AddColumn("XprDate"   , "XprDate"   , OptionType.Date);
                    if(FWithPatches)
                        Ts.AddColumn("PatchNum"   , "PatchNum"   , OptionType.Date);
                    if(OkDef)
                        Ts.AddColumn("DefQty"   , "DefQty"   , OptionType.Number);
                    if(IsSalesSection)
                        Ts.AddColumn("CusPrice"   , "DefQty"   , OptionType.Number);
                    if(DisableShowMe)
                        Ts.AddColumn("RePatchNum"   , "RePatchNum"   , OptionType.Date);
                    Ts.AddColumn("NumPrice"   , "NumPrice"   , OptionType.Number);

                    yDataRow t9;
                    foreach(int e in lst)
                    {
                        t9   = Ts.AddRow();
                        if(FWithDates)
                            t9["XprDate"]     = grdDates.Rows[e].Tag;

                        if(FWithPatches)
                            t9["PatchNum"]    = grdDates.Cells[e, "PatchNum"].Value;

                        if(DisableShowMe)
                            t9["RePatchNum"] = grdDates.Cells[e, "RePatchNum"].Tag;

                        if(OkDef)
                            {
                            if(DatabaseProperties.GeneralProperties.GetBoolean("ZNotAutoGrid" ))
                                t9["DefQty"]  = grdDates.Cells[e, "Amount"].Value;
                                    else
                                t9["DefQty"]  = 1;
                            }
                        t9["NumPrice"]    = cboPrice.Value;

                        if(IsSalesSection)
                            t9["CusPrice"] = grdDates.Cells[e, "CustomerPrice"].Value;
                    }
                    DataReault = Ts;
                }
                return DataReault;
            }
        }

        /// <summary>
        /// With a Show column, these are the ticked rows whose Amount is above zero. Without one,
        /// this is only the current cell's row. The list is empty when there is neither.
        /// </summary>
        private List<int> CheckedRows
        {
            get
            {
                List<int> Zz2 = new List<int>();
                if (grdDates.Cols.KeyExists("Show"))
                {
                    for (int row = 0; row < grdDates.Rows.Count; row++)
                        if(grdDates.Cells[row, "Show"].Value is bool &&
                            (bool)grdDates.Cells[row, "Show"].Value &&
                            Functions.CNumber(grdDates.Cells[row, "Amount"].Value) > 0)
                            Zz2.Add(row);
                } else
                    if (grdDates.CurCell != null)
                        Zz2.Add(grdDates.CurCell.RowIndex);

                return Zz2;
            }
        }

        /// <summary>
        /// Calls must run in this order. Other rows are loaded before FillDates subtracts them, and
        /// the columns exist before rows are filled. The quantity box's maximum is first set to at
        /// least 10 so that DefQty fits. FillDates later resets it to the free total.
        /// </summary>
        public object GetDate_Patch(string Itm, string StrID, bool _detailSalesPrice, int ForUnit, double DefQty, int RwIx)
        {
            LoadOtherRows(RwIx);
            numQuantity.Maximum = Math.Max((decimal)DefQty, 10m);
            if(DefQty >= 0)
                    numQuantity.Value = (decimal)DefQty;

            IsSalesSection      = _detailSalesPrice;
            this.StrID          = StrID;
            CurrentCode         = Itm;
            if(FWithDates)
                grdDates.Cols.Add("Date" , Translator.Term("XprDate"), 125).CellStyle.ReadOnly = iGBool.NotSet;
            if(FWithPatches)
                grdDates.Cols.Add("PatchNum" , Translator.Term("PatchNum"), 125).CellStyle.ReadOnly = iGBool.NotSet;
            if(DisableShowMe)
                grdDates.Cols.Add("RePatchNum" , Translator.Term("RePatchNum"), 125).CellStyle.ReadOnly = iGBool.NotSet;
            if(IsSalesSection)
                grdDates.Cols.Add("CustomerPrice" , ProgramLanguage.Term("SPrice"), 125).CellStyle.ReadOnly = iGBool.NotSet;

            XtrGridTools.SetFieldFormat(grdDates.Cols.Add("Amount" , Translator.Term("Amount"), 125), DatabaseProperties.ValuesFormat);
            iGCol BreakCol2 = grdDates.Cols.Add("OldAmount" , Translator.Term("OldAmount"), 125);
            BreakCol2.CellStyle.ReadOnly = iGBool.NotSet;
            XtrGridTools.SetFieldFormat(BreakCol2, DatabaseProperties.ValuesFormat);

            if(DatabaseProperties.GeneralProperties.GetBoolean("ZNotAutoGrid" ))
                XtrGridTools.AddBooleanCol(grdDates, "Show", "Show");
            TBReader TB     = Functions.GetTBReader("select PatchInfo, Price1Name, Price2Name, Price1inc, Price2inc from #table# where #fieldid#=" + SqlNumber(Itm), DataAccessingType.View);
            if(TB.Read())
            {
                // Level 1 is always offered. Levels 2 and 3 are offered only when their factor is
                // above zero.
                cboPrice.AddItem(1, Functions.IsEmpty(TB.GetString(0), Term("NoShowPrice")));

                ItemShowPrice.Value1  = TB.GetDouble("Price1inc");
                ItemShowPrice.Value2  = TB.GetDouble("Price2inc");

                if(ItemShowPrice.Value1 > 0)
                    cboPrice.AddItem(2, Functions.IsEmpty(TB.GetString("Price1Name"), Term("NameOfPrice1")));
                if(ItemShowPrice.Value2 > 0)
                    cboPrice.AddItem(3, Functions.IsEmpty(TB.GetString("Price2Name"), Term("NameOfPrice2")));
                // Maps price level to combo index. Levels 1 to 3 become 0 to 2, and 0 or anything
                // above 3 becomes 0. For example, ForUnit 3 gives index 2.
                if(ForUnit > 3)
                    ForUnit             = 0;
                if(ForUnit > 0)
                    ForUnit--;
                cboPrice.SelectedIndex   = ForUnit;

            }

            // The handler is attached after the first selection, so that selection does not run
            // FillDates before the explicit call below.
            cboPrice.SelectedIndexChanged += new EventHandler(cboPrice_SelectedIndexChanged);
            FillDates();
            // A single lot is accepted without showing the form, with the current cell on column
            // 1. More lots show the form. With no lots, the form is not shown and ResultData gives
            // null unless FileImported was already set.
            if(grdDates.Rows.Count == 1 && grdDates.Cols.Count > 1)
            {
                FileImported            = true;
                grdDates.CurCell        = grdDates.Cells[0, 1];
                return ResultData;
            } else
            {
                if(grdDates.Rows.Count > 1)
                    ShowMeAsDialog();

                return ResultData;
            }
        }

        private void cboPrice_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillDates();
        }

        /// <summary>
        /// Falls back to the first row when none is current, then stores that row's tag, the raw
        /// date, before closing.
        /// </summary>
        private void AcceptSelection()
        {
            if (grdDates.CurRow == null && grdDates.Rows.Count > 0)
                grdDates.CurRow = grdDates.Rows[0];

            DataReault          = grdDates.CurRow.Tag;
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FileImported    = true;
            AcceptSelection();
        }

        /// <summary>
        /// A double-click accepts when the grid cannot be edited, or when the click is on column 0.
        /// This way, double-clicking an editable cell does not close the form.
        /// </summary>
        private void grdDates_CellDoubleClick(object sender, iGCellDoubleClickEventArgs e)
        {
            if (grdDates.CurRow != null && (grdDates.CurCell.ColIndex < 1 || !DatabaseProperties.GeneralProperties.GetBoolean("ZNotAutoGrid")))
                btnOK_Click(btnOK, null);
        }

        private void grdDates_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK_Click(sender, null);
            }
        }

        /// <summary>
        /// Totals the Amount of ticked rows with a positive amount into txtCheckingAmount. Without
        /// the Show or Amount column it does nothing.
        /// </summary>
        private void UpdateCheckingAmount()
        {
            double Tt15 = 0;
            if (!grdDates.Cols.KeyExists("Show") || !grdDates.Cols.KeyExists("Amount"))
                return;

            for (int i = 0; i < grdDates.Rows.Count; i++)
            {
                if(grdDates.Cells[i, "Show"].Value is bool && (bool)grdDates.Cells[i, "Show"].Value &&
                Functions.CNumber(grdDates.Cells[i, "Amount"].Value) > 0)
                {
                    Tt15     += Functions.CNumber(grdDates.Cells[i, "Amount"].Value);
                }
            }
            txtCheckingAmount.Value = Tt15;
        }

        private void grdDates_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            UpdateCheckingAmount();
        }

        private void FrmXprDate_FormLoaded(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the requested quantity into the rows in grid order, each up to its OldAmount, and
        /// ticks the rows that receive some. For example, 7 requested over OldAmounts 5, 4 and 3
        /// gives 5, 2 and 0, and the third row is unticked. Rows with no free amount are left
        /// alone, and a request of zero or less changes nothing.
        /// </summary>
        private void numQuantity_ValueChanged(object sender, EventArgs e)
        {
            double FilsDefNum   = (double)numQuantity.Value;
            double bbvh         = 0;
            if (FilsDefNum <= 0)
                return;

            for (int i = 0; i < grdDates.Rows.Count; i++)
            {
                bbvh   = Functions.CNumber(grdDates.Cells[i, "OldAmount"].Value);
                if (bbvh <= 0)
                    continue;

                if (bbvh > FilsDefNum)
                    bbvh        = FilsDefNum;

                grdDates.Cells[i, "Amount"].Value = bbvh;
                if(grdDates.Cols.KeyExists("Show"))
                    grdDates.Cells[i, "Show"].Value = (bbvh > 0);
                FilsDefNum         -= bbvh;
            }
            UpdateCheckingAmount();
        }

        /// <summary>
        /// Focus is moved 100 ms after Load instead of during it.
        /// </summary>
        private void FrmXprDate_Load(object sender, EventArgs e)
        {
            RelatedTimer        = new Timer();
            RelatedTimer.Interval   = 100;

            RelatedTimer.Tick   += new EventHandler(RelatedTimer_Tick);
            RelatedTimer.Start();
        }

        /// <summary>
        /// Focuses the quantity box only when it is still zero, then stops the timer so this runs
        /// only once.
        /// </summary>
        private void RelatedTimer_Tick(object sender, EventArgs e)
        {
            if(numQuantity.Value == 0)
            {
                numQuantity.Focus();
                numQuantity.Select();
            }

            RelatedTimer.Stop();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts read-only and the checked total starts hidden, and FillDates changes
        /// both. OK is the accept button and Cancel is the cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            grdDates                        = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            grdDatesDefaultColCellStyle     = new TenTec.Windows.iGridLib.iGCellStyle(true);
            grdDatesDefaultColColHdrStyle   = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            grdDatesRowTextColCellStyle     = new TenTec.Windows.iGridLib.iGCellStyle(true);
            lblItemName     = new Dalratra.Controls.Ribbon.ObdavoLabel();
            btnCancel       = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            btnOK           = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            txtCheckingAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            numQuantity     = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            cboPrice        = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDates
            // 
            this.grdDates.AllowUserToSortData = true;
            this.grdDates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDates.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.grdDates.DefaultCol.CellStyle = this.grdDatesDefaultColCellStyle;
            this.grdDates.DefaultCol.ColHdrStyle = this.grdDatesDefaultColColHdrStyle;
            this.grdDates.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.grdDates.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdDates.Header.Height = 20;
            this.grdDates.Location = new System.Drawing.Point(3, 50);
            this.grdDates.Name = "grdDates";
            this.grdDates.ReadOnly = true;
            this.grdDates.RowTextCol.CellStyle = this.grdDatesRowTextColCellStyle;
            this.grdDates.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grdDates.Size = new System.Drawing.Size(627, 250);
            this.grdDates.StayInEditMode = true;
            this.grdDates.TabIndex = 0;
            this.grdDates.TreeCol = null;
            this.grdDates.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdDates.UseProgramStyle = true;
            this.grdDates.WindowKey = "";
            this.grdDates.Word = "";
            this.grdDates.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(this.grdDates_CellDoubleClick);
            this.grdDates.KeyDown +=new System.Windows.Forms.KeyEventHandler(this.grdDates_KeyDown);
            this.grdDates.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.grdDates_AfterCommitEdit);
            // 
            // lblItemName
            // 
            this.lblItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItemName.TermName = "NameOfArticle";
            this.lblItemName.Location = new System.Drawing.Point(3, 3);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(627, 18);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "NameOfArticle";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblItemName.Word = "NameOfArticle";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.TermName = "Cancel";
            this.btnCancel.Location = new System.Drawing.Point(353, 307);
            this.btnCancel.MyCommand = FormCommand.CloseForm;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(132, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Word = "Cancel";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.TermName = "OK";
            this.btnOK.Location = new System.Drawing.Point(493, 307);
            this.btnOK.MyCommand = FormCommand.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(132, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Word = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtCheckingAmount
            // 
            this.txtCheckingAmount.AllowNegative = true;
            this.txtCheckingAmount.AllowPart = true;
            this.txtCheckingAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCheckingAmount.AutoNumber = false;
            this.txtCheckingAmount.CharsList = "";
            this.txtCheckingAmount.ClearOnNew = true;
            this.txtCheckingAmount.DefaultValue = 0D;
            this.txtCheckingAmount.FormatCostom = "#,0.000";
            this.txtCheckingAmount.FormatType = IFormatetype.Custom;
            this.txtCheckingAmount.TermName = "CheckingAmount";
            this.txtCheckingAmount.IsNeeded = false;
            this.txtCheckingAmount.IsUnique = false;
            this.txtCheckingAmount.Language = "Languages";
            this.txtCheckingAmount.LanguageWord = "CheckingAmount";
            this.txtCheckingAmount.Location = new System.Drawing.Point(10, 309);
            this.txtCheckingAmount.MaxLength = 256;
            this.txtCheckingAmount.Name = "txtCheckingAmount";
            this.txtCheckingAmount.RelatedLabel = null;
            this.txtCheckingAmount.ReserveWord = "";
            this.txtCheckingAmount.SaveInField = "";
            this.txtCheckingAmount.Size = new System.Drawing.Size(264, 21);
            this.txtCheckingAmount.TabIndex = 3;
            this.txtCheckingAmount.TextEditorWidth = 201;
            this.txtCheckingAmount.UseGroupStartNumber = false;
            this.txtCheckingAmount.Value = 0D;
            this.txtCheckingAmount.ValueEquation = "";
            this.txtCheckingAmount.Visible = false;
            this.txtCheckingAmount.Word = "CheckingAmount";
            // 
            // numQuantity
            // 
            this.numQuantity.CaptionFontStyle = System.Drawing.FontStyle.Regular;
            this.numQuantity.Curve = 2;        
            this.numQuantity.DefaultValue = 0;
            this.numQuantity.DefValueRelated = null;
            this.numQuantity.TermName = "Price";
            this.numQuantity.Language = "Languages";
            this.numQuantity.LanguageWord = "Amount";
            this.numQuantity.Location = new System.Drawing.Point(10, 26);
            this.numQuantity.Name = "numQuantity";
            this.numQuantity.SaveInField = "";
            this.numQuantity.Size = new System.Drawing.Size(264, 21);
            this.numQuantity.TabIndex = 4;
            this.numQuantity.TextEditorWidth = 201;
            this.numQuantity.Word = "Amount";
            this.numQuantity.ValueChanged += new System.EventHandler(this.numQuantity_ValueChanged);
            // 
            // cboPrice
            // 
            this.cboPrice.ClearOnNew = false;
            this.cboPrice.DataValue = null;
            this.cboPrice.DefaultValue = null;
            this.cboPrice.DisplayMemberIsTerm = false;
            this.cboPrice.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cboPrice.EmptyOption = false;
            this.cboPrice.EmptyType = false;
            this.cboPrice.DefValueRelated = null;
            this.cboPrice.OtherSelect = "";
            this.cboPrice.FilterByGroup = false;
            this.cboPrice.TermName = "PriceDef";
            this.cboPrice.IsNeeded = false;
            this.cboPrice.Language = "Languages";
            this.cboPrice.LanguageWord = "NumPrice";
            this.cboPrice.Location = new System.Drawing.Point(382, 23);
            this.cboPrice.Name = "cboPrice";
            this.cboPrice.OrderField = "FieldListID";
            this.cboPrice.ReserveWord = "";
            this.cboPrice.SaveInField = "";
            this.cboPrice.SearchCondition = "";
            this.cboPrice.Size = new System.Drawing.Size(243, 21);
            this.cboPrice.Sorted = false;
            this.cboPrice.SourceStatement = "";
            this.cboPrice.TabIndex = 5;
            this.cboPrice.TextEditorWidth = 224;
            this.cboPrice.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cboPrice.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cboPrice.Word = "NumPrice";
            // 
            // FrmXprDate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(634, 336);
            this.Controls.Add(this.cboPrice);
            this.Controls.Add(this.numQuantity);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtCheckingAmount);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grdDates);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmPOSWExpiredDateGrid";
            this.Text = "Date & Patches";
            this.Word = "Date & Patches";
            this.Load += new System.EventHandler(this.FrmXprDate_Load);
            this.FormLoaded += new System.EventHandler(this.FrmXprDate_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQuantity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
