/*
 * Holds the quantity-limit, tax-method and discount-distribution helpers used by the warehouse and
 * bill entry forms. ItemQuantityLimit pairs an item and a store with minimum and maximum
 * quantities, and ItemsLimits caches those records, loading an item's rows from the ItemLimit
 * table on a cache miss. BillTaxTools adds a tax-method combo to a FrmBill and passes each chosen
 * value to BillsTools.CheckTaxMethod once RelateToBillTolls has linked it.
 * DistributeDiscountsAndExtras subscribes to one or two entry grids, or to a grid and a number
 * box, and recalculates discount cells and totals when rows or cells change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    /// <summary>
    /// An empty Store marks the item-wide record that ItemsLimits.GetItem falls back to when a
    /// store has no record of its own.
    /// </summary>
    public struct ItemQuantityLimit 
    {
        public string Item;
        public string Store;
        public double MinLimit, MaxLimit;

        /// <summary>
        /// Both codes pass through Functions.ChkStr so ItemsLimits compares normalized strings, and
        /// both limits start at zero, which is what GetItem returns when no limit applies.
        /// </summary>
        public ItemQuantityLimit(string Im, string St)
        {
            this.Item = Functions.ChkStr(Im);
            this.Store = Functions.ChkStr(St);
            this.MinLimit = 0; this.MaxLimit = 0;
        }
        /// <summary>
        /// Used when loading ItemLimit rows: Ml becomes MinLimit and Xl becomes MaxLimit.
        /// </summary>
        public ItemQuantityLimit(string Im, string St, double Ml, double Xl)
        {
            this.Item = Functions.ChkStr(Im);
            this.Store = Functions.ChkStr(St);
            this.MinLimit = Ml; this.MaxLimit = Xl;
        }
    }


    /// <summary>
    /// RelateToBillTolls must run before any event handler here fires, because
    /// correctTaxMethodDisplayMode reads billTools, which is null until then.
    /// </summary>
    public class BillTaxTools
    {
        private FrmBill frmBill;
        private XtrDataCombo cmbTaxMethods;
        private TaxMethodTools tmtAvail;
        private BillsTools billTools;

        public BillTaxTools(FrmBill _frm)
        {
            this.tmtAvail = new TaxMethodTools();
            this.frmBill = _frm;

            // The combo takes its branch from SrhAgent, its word "211" and its save field "20",
            // each set once.
            this.cmbTaxMethods = new XtrDataCombo();
            cmbTaxMethods.ParentFactory = this.frmBill;
            cmbTaxMethods.ParentName = this.frmBill.TxNote2.Name;
            cmbTaxMethods.DescriptionFromRow = true;
            cmbTaxMethods.BranchFromRow = this.frmBill.SrhAgent;
            cmbTaxMethods.SetOnceBranch = true;
            cmbTaxMethods.Word = "211";
            cmbTaxMethods.SetOnceWord = true;
            cmbTaxMethods.SaveInField = "20";
            cmbTaxMethods.SetOnceSaveInField = true;
            frmBill.Controls.Add(cmbTaxMethods);
            // TxNote3 is hidden, and the later ParentName assignment replaces the TxNote2 name set
            // above.
            frmBill.TxNote3.Visible = false;
            cmbTaxMethods.ParentName = frmBill.TxNote3.Name;
            this.frmBill.TxNote3.BranchFromRow = this.frmBill.NmbPointOfSale;
            this.frmBill.TxNote3.NeedRowValue = true;
            // The TaxMethodTools created at the start is replaced by the database list, and each
            // method adds its card ID and name as one combo entry.
            this.tmtAvail = Classes.DatabaseValues.GetTaxMethods();
            foreach (TaxSingleClass tsc in this.tmtAvail.TaxMethods)
                this.cmbTaxMethods.AddItem(tsc.CardID, tsc.CardName);
            this.cmbTaxMethods.DefaultValue = this.frmBill.Reader["20"];
            this.frmBill.DataRecordNew += new EventHandler(this.frmBill_DataRecordNew);
            // The first entry is selected only when the list is not empty, so with no tax methods
            // the combo keeps no selection.
            if (this.cmbTaxMethods.RowsCount > 0)
                this.cmbTaxMethods.SelectItemIndex(0);
            this.cmbTaxMethods.AcceptNotFound = false;
            this.cmbTaxMethods.ValueType = XtrComboValueType.ValueMember;
            this.cmbTaxMethods.ValueMemberType = XtrValueMemberType.String;
            // ValueChanged is attached only after FormLoaded, so the SelectItemIndex call above
            // does not reach correctTaxMethodDisplayMode.
            this.frmBill.FormLoaded += new EventHandler(frmBill_AfterExtendedBoxesRetrieved);
        }

        /// <summary>
        /// Stores the bill tools, lets its Taxing part prepare the combo, then applies the combo's
        /// current value once.
        /// </summary>
        public void RelateToBillTolls(BillsTools _billTools)
        {
            this.billTools = _billTools;
            this.billTools.Taxing.PrepareMe(this.cmbTaxMethods);
            this.correctTaxMethodDisplayMode();
        }

        private void frmBill_AfterExtendedBoxesRetrieved(object c, EventArgs e)
        {
            this.cmbTaxMethods.ValueChanged += new EventHandler(cmbTaxMethods_AfterDropDownValueChosen);
        }

        private void frmBill_DataRecordNew(object c, EventArgs e)
        {
            this.correctTaxMethodDisplayMode();
        }
        private void cmbTaxMethods_AfterDropDownValueChosen(object c, EventArgs e)
        {
            this.correctTaxMethodDisplayMode();
        }

        /// <summary>
        /// Runs on link, on a new record and on every combo value change after load.
        /// </summary>
        private void correctTaxMethodDisplayMode()
        {
            this.billTools.CheckTaxMethod(this.cmbTaxMethods.Value);
        }
    }

    /// <summary>
    /// GetItem fills the list lazily, so it holds only items already asked for.
    /// </summary>
    public class ItemsLimits : List<ItemQuantityLimit>
    {
        /// <summary>
        /// Stays NotSet until the first cache miss in GetItem reads system number 16341; a value
        /// above zero turns limits on for this instance's lifetime.
        /// </summary>
        private SpBoolean useLimits;

        public ItemsLimits()
        {
            this.useLimits = SpBoolean.NotSet;
        }

        /// <summary>
        /// Removes every record for the item, whatever its store.
        /// </summary>
        public void Clear(string Im)
        {
            Im = Functions.ChkStr(Im);
            List<int> list = this.GetItemIndexes(Im);
            if (list.Count == 0)  
                return;
            List<int> list2 = new List<int>();
            // Indexes are reversed so removal runs from the highest down; RemoveAt shifts later
            // entries, so removing 1 then 3 in ascending order would delete what was originally at
            // 4.
            for (int i = list.Count - 1; i >= 0; i--) list2.Add(list[i]);
            foreach (int num in list2)
            this.RemoveAt(num);
        }
        /// <summary>
        /// Matches only the item, ignoring case, and returns indexes in ascending order.
        /// </summary>
        public List<int> GetItemIndexes(string Im)
        {
            Im = Functions.ChkStr(Im);
            List<int> list = new List<int>();
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Item.Equals(Im, StringComparison.OrdinalIgnoreCase))
                    list.Add(i);
            }
            return list;
        }
        /// <summary>
        /// Returns the first record matching both item and store, ignoring case, or -1.
        /// </summary>
        public int GetItemIndex(string Im, string St)
        {
            Im = Functions.ChkStr(Im);
            St = Functions.ChkStr(St);
            for (int i = 0; i < this.Count; i++ )
            {
                if (this[i].Item.Equals(Im, StringComparison.OrdinalIgnoreCase) 
                    && this[i].Store.Equals(St, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// Lookup order is exact item and store, then the item-wide record, then the database when
        /// limits are enabled.
        /// </summary>
        public ItemQuantityLimit GetItem(string Im, string St)
        {
            int index = this.GetItemIndex(Im, St);
            // The item-wide fallback is tried only when a store was given, since an empty store
            // was already searched.
            if (index < 0 && !Functions.NoText(St))
                index = this.GetItemIndex(Im, "");
            if (index >= 0) 
                return this[index];

            if (this.useLimits == SpBoolean.NotSet)
            {
                if (Functions.GetNumber("16341", DataAccessingType.SilentSystem) > 0)
                    this.useLimits = SpBoolean.True;
                else this.useLimits = SpBoolean.False;
            }
            // With limits off, zero limits are returned and nothing is cached.
            if (this.useLimits == SpBoolean.False)
                return new ItemQuantityLimit(Im, St);

            // Single quotes in the item code are doubled so the code stays inside the SQL string
            // literal.
            TBReader tbrReader = (TBReader)Functions.GetTBReader("select [ItemCard], [Store], [MinLimit], [MaxLimit] from [ItemLimit] " +
                "where [ItemCard] = '" + (Im ?? "").Replace("'", "''") + "'", DataAccessingType.Sys);
            bool found = false;
            while (tbrReader.Read())
            {
                found = true;
                // The row with CurrentRowIndex 0 also seeds the item-wide record with its limits;
                // rows (A,S1,5,10) and (A,S2,2,8) give (A,"",5,10), (A,S1,5,10) and (A,S2,2,8).
                if (tbrReader.CurrentRowIndex == 0)
                    this.Add(new ItemQuantityLimit(tbrReader.GetString("ItemCard"), "", tbrReader.GetDouble("MinLimit"), tbrReader.GetDouble("MaxLimit")));
                // A row with a blank store adds nothing here, so only the first row's limits reach
                // the item-wide record.
                if (!(Functions.NoText(tbrReader["Store"])))
                    this.Add(new ItemQuantityLimit(tbrReader.GetString("ItemCard"), tbrReader.GetString("Store"), tbrReader.GetDouble("MinLimit"), tbrReader.GetDouble("MaxLimit")));
            }
            // With no rows nothing is cached, so the next request for this item queries the table
            // again.
            if (!found)
                return new ItemQuantityLimit(Im, St);
            // The recursive call resolves through the records just added, falling back to the
            // item-wide one for an unlisted store.
            return this.GetItem(Im, St);
        }
    }

    public class DistributeDiscountsAndExtras
    {
        private FormDataEntryDalratra frmParent;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid etvTable;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid atvTable;
        private System.Windows.Forms.Timer tmrXXX;
        /// <summary>
        /// Backing delegate for NeedRelcalcTotals.
        /// </summary>
        private EventHandler NeedRelcalcTotalsEvent;
        /// <summary>
        /// Set to 1 by the constructor taking a number box and 0 by the one taking a second grid;
        /// getTotals returns zeros for 1.
        /// </summary>
        public int AcGridType;

        /// <summary>
        /// Column indexes whose edits trigger recalcRow; Construct puts only DiscountAmnt here.
        /// </summary>
        List<int> moneyFields;
        private XtrColInformations colsInfo;
        private XtrDataNumber nmbDstrbTotalDiscountsAndExtras;

        public event EventHandler NeedRelcalcTotals
        {
            add { NeedRelcalcTotalsEvent += value; }
            remove { NeedRelcalcTotalsEvent -= value; }
        }
        private void XtrDataNumber_ValueChanged(object sender, EventArgs e)
        {
            this.RecallValues();
        }

        /// <summary>
        /// With a number box there is no second grid, and the box's ValueChanged calls
        /// RecallValues.
        /// </summary>
        public DistributeDiscountsAndExtras(FormDataEntryDalratra _frm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _etv, XtrDataNumber _nmbDs)
        {
            this.tmrXXX = null;
            this.AcGridType = 0;
            this.moneyFields = null;
            this.nmbDstrbTotalDiscountsAndExtras = null;
            this.AcGridType = 1;
            Construct(_frm, _etv, null, _nmbDs);
        }

        /// <summary>
        /// With a second grid, its cell changes and row deletions call RecallValues.
        /// </summary>
        public DistributeDiscountsAndExtras(FormDataEntryDalratra _frm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _etv, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _atv)
        {
            this.tmrXXX = null;
            this.AcGridType = 0;
            this.moneyFields = null;
            this.nmbDstrbTotalDiscountsAndExtras = null;
            this.AcGridType = 0;
            Construct(_frm, _etv, _atv, null);
        }

        /// <summary>
        /// The entry grid must have DiscountAmnt and Cost columns, and the Cost column's Tag must
        /// be an XtrColInformations.
        /// </summary>
        private void Construct(FormDataEntryDalratra _frm, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _etv, Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _atv, XtrDataNumber _nmbDs)
        {
            this.frmParent = _frm;
            this.etvTable = _etv;
            this.etvTable.RowDeleted += new Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(etvTable_RowDeleted);
            this.atvTable = _atv;
            this.nmbDstrbTotalDiscountsAndExtras = _nmbDs;
            this.frmParent.FormClosed += new FormClosedEventHandler(this.frmParent_FormClosed);
            // The number box is hooked only when no second grid was given.
            if (this.atvTable != null)
            {
                this.atvTable.AfterCellValueChanged += new Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.atvTable_AfterCellValueChanged);
                this.atvTable.RowDeleted += new Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(atvTable_RowDeleted);
            }
            else if (this.nmbDstrbTotalDiscountsAndExtras != null)
                this.nmbDstrbTotalDiscountsAndExtras.ValueChanged += new EventHandler(XtrDataNumber_ValueChanged);
            this.etvTable.AfterCellValueChanged += new Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.etvTable_AfterCellValueChanged);
            this.moneyFields = new List<int>();
            this.moneyFields.Add(this.etvTable.Cols["DiscountAmnt"].Index);

            this.colsInfo = (XtrColInformations)this.etvTable.Cols["Cost"].Tag;
        }
        private void atvTable_RowDeleted(object c, EventArgs e)
        {
            this.RecallValues();
        }
        private void etvTable_RowDeleted(object c, EventArgs e)
        {
            this.RecallValues();
        }

        private void etvTable_AfterCellValueChanged(Controls.EnterDataXtra.XtrEnterDataGrid sender, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // Only a DiscountAmnt edit recalculates its row's sum cells.
            if (this.moneyFields.IndexOf(e.ColIndex) >= 0)
                this.recalcRow(e.RowIndex);
            string n = Functions.ChkStr(sender.Cols[e.ColIndex].Key);
            // Edits to ActiveChngPrce or ActiveAddVat set BillStaticTools.BreakChangePrice before
            // RecallValues runs.
            if ((n != null) && ((n.Equals("ActiveChngPrce", StringComparison.OrdinalIgnoreCase) 
                || n.Equals("ActiveAddVat", StringComparison.OrdinalIgnoreCase))))
                BillStaticTools.BreakChangePrice = true;
            this.RecallValues();
        }

        /// <summary>
        /// Disposes the timer on form close when one exists.
        /// </summary>
        private void frmParent_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.tmrXXX != null)
                this.tmrXXX.Dispose();
        }

        private void atvTable_AfterCellValueChanged(Controls.EnterDataXtra.XtrEnterDataGrid sender, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            this.RecallValues();
        }

        public void RecallValues()
        {
            return;
        }

        private void tmrXXX_Tick(object sender, EventArgs e)
        {
            // The timer is disposed before the work runs, so it does not tick again.
            this.tmrXXX.Dispose();
            this.doRecallValues();
        }

        private void doRecallValues()
        {
        }
        /// <summary>
        /// Recomputes the row's DiscountAmnt%Sum and then DiscountAmntSum cells through
        /// XtrGridTools.
        /// </summary>
        private void recalcRow(int RowIndex)
        {
            Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcCell(this.etvTable, "DiscountAmnt%Sum", RowIndex, false);
            Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcCell(this.etvTable, "DiscountAmntSum", RowIndex, false);
        }

        /// <summary>
        /// AcGridType 1 means no second grid, so zero totals are returned instead of reading one.
        /// </summary>
        private TowDoubleValues getTotals()
        {
            switch (this.AcGridType)
            {
                case 1: return new TowDoubleValues(0, 0);
            }
            return this.getReceiptsTotals();
        }
        
        /// <summary>
        /// For each second-grid row, DocAmnt2 minus DocTotal, times olrt, adds to the first total
        /// when ActiveDiscnt is false and to the second when ActiveExtra is false; a row can count
        /// in both. With DocAmnt2 120, DocTotal 100, matching currency and both flags false, each
        /// total gains 20.
        /// </summary>
        private TowDoubleValues getReceiptsTotals()
        {
            double drs = 0, ads = 0, olrt;
            for (int i = 0; i < this.atvTable.RowsCount; i++)
            {
                // olrt is 1 when the row's CmpCurr equals the form's card currency, otherwise
                // Functions.Ratio of OrigDocAmnt and the card rate.
                if (Functions.IsEqualString(this.atvTable["CmpCurr", i], this.frmParent.CardCurrency.Value))
                    olrt = 1;
                else olrt = Functions.Ratio(this.atvTable["OrigDocAmnt", i], this.frmParent.CardRate.Value);
                if (Functions.CBoolean(this.atvTable["ActiveDiscnt", i]) == false)
                    drs += (Functions.CNumber(this.atvTable["DocAmnt2", i]) - Functions.CNumber(this.atvTable["DocTotal", i])) * olrt;
                if (Functions.CBoolean(this.atvTable["ActiveExtra", i]) == false)
                    ads += (Functions.CNumber(this.atvTable["DocAmnt2", i]) - Functions.CNumber(this.atvTable["DocTotal", i])) * olrt;
            }
            return new TowDoubleValues(drs, ads);
        }
    }
}
