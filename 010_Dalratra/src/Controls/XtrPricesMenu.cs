/*
 * Adds a prices submenu to an item-entry grid's popup menu and uses it both to preview and to
 * apply item prices. The constructor stores the rate, agent, currency, date and optional dimension
 * controls, adds the parent menu item, hooks its opening event and calls PrepareMe, which creates
 * one sub-item for each row of the prices table, named PriceName plus "PriceMenu". When the menu
 * opens, each known sub-item's text is rewritten with the price DatabaseValues.ItemPrice returns
 * for the current row's item, agent, unit factor and price type. Clicking a sub-item maps its name
 * to a PriceType, writes that price into PriceCol for the selected rows, the current row or every
 * row, recalculates each changed row and raises PriceChanged. The cost center, project, branch and
 * store filters are read fresh on each call and only count when the matching general property is
 * on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrPopup;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls
{
    /// <summary>
    /// Holds no data of its own beyond references to controls owned by the host form; every price
    /// is looked up again on each menu opening or click.
    /// </summary>
    public class XtrPricesMenu
    {
        /// <summary>
        /// Parent popup entry added to the grid; its child items are created by PrepareMe and are
        /// looked up by name in both event handlers.
        /// </summary>
        private XtrPopupItem pricesMenuItem;
        /// <summary>
        /// Optional date control; when it is null, EndOfDayValue returns 0.0 instead of a date.
        /// </summary>
        private XtrDataDate dateControl = null;
        /// <summary>
        /// Returns the numeric date value for the selected day plus 0.999, so a lookup bounded by
        /// it takes in the whole of that day; for example, if Functions.GetDateValue returned
        /// 45000, the bound would be 45000.999. Only the date part of the control is used, so the
        /// time of day it holds makes no difference.
        /// </summary>
        private double EndOfDayValue()
        {
            if (dateControl != null)
                return Functions.GetDateValue(dateControl.Value.Date) + 0.999;
            return 0.0;
        }
        /// <summary>
        /// Parses text as a signed 64-bit integer after trimming and returns it rewritten in
        /// invariant form, so " 007 " gives "7" and "-3" gives "-3". Null, empty or non-numeric
        /// text such as "12a" returns false with id set to null.
        /// </summary>
        private static bool TryGetNumericId(string value, out string id)
        {
            long n;
            if (value != null && long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                // Only this normalized digit text, not the raw input, is later concatenated into
                // query strings.
                id = n.ToString(CultureInfo.InvariantCulture);
                return true;
            }
            id = null;
            return false;
        }
        /// <summary>
        /// The item-entry grid this menu is attached to; its ItemId, OUTER_UNIT_FACTORCol and
        /// PriceCol columns are read and written by the handlers.
        /// </summary>
        private XtrEnterDataGrid grid;
        /// <summary>
        /// Rate value passed to every price lookup; a value of zero or less switches the opening
        /// handler to its second branch and makes a click do nothing.
        /// </summary>
        private XtrDataNumber rateControl;
        private XtrSearchData agentControl;
        private XtrSearchData currencyControl;
        /// <summary>
        /// Cost center filter: returns the control's value only when the PricesWithCostCenter
        /// property is on and a control was supplied; otherwise it returns an empty string. The
        /// ProjectID, BranchID and StoreID properties below follow the same pattern with their own
        /// property names.
        /// </summary>
        private string CostID
        {
            get
            {
                if (DatabaseProperties.GeneralProperties.GetBoolean("PricesWithCostCenter") && costCenterControl != null)
                    return costCenterControl.Value;
                return "";
            }
        }

        private string ProjectID
        {
            get
            {
                if (DatabaseProperties.GeneralProperties.GetBoolean("PricesWithProject") && projectControl != null)
                    return projectControl.Value;
                return "";
            }
        }

        private string BranchID
        {
            get
            {
                if (DatabaseProperties.GeneralProperties.GetBoolean("PricesWithBranch") && branchControl != null)
                    return branchControl.Value;
                return "";
            }
        }

        private string StoreID
        {
            get
            {
                if (DatabaseProperties.GeneralProperties.GetBoolean("PricesWithStore") && storeControl != null)
                    return storeControl.Value;
                return "";
            }
        }
        /// <summary>
        /// These four controls may be null; the ID properties above check for null before reading
        /// them.
        /// </summary>
        private XtrSearchData costCenterControl;
        private XtrSearchData projectControl;
        private XtrSearchData branchControl;
        private XtrSearchData storeControl;
        
        /// <summary>
        /// Raised at the end of a price click. PrepareMe subscribes an empty handler, so the event
        /// is never null when it is raised.
        /// </summary>
        public event EventHandler PriceChanged;
        /// <summary>
        /// The constructor order matters: the grid must be stored before the menu item is added,
        /// and the menu item must exist before PrepareMe adds children to it. The dimension and
        /// date controls may be null, but the grid, rate, agent and currency controls are
        /// dereferenced without checks later on.
        /// </summary>
        public XtrPricesMenu(XtrEnterDataGrid ForGrid, XtrDataNumber RateControl, XtrSearchData AgentControl, XtrSearchData MyCrr,
            XtrSearchData _srhCo, XtrSearchData _srhPr, XtrSearchData _srhBr, XtrSearchData _srhSt, XtrDataDate _edt)
        {
            dateControl = _edt;
            agentControl = AgentControl;
            rateControl = RateControl;
            grid = ForGrid;

            costCenterControl = _srhCo;
            projectControl = _srhPr;
            branchControl = _srhBr;
            storeControl = _srhSt;

            currencyControl = MyCrr;

            // The menu word is translated once here; the child texts are rewritten on every
            // opening.
            pricesMenuItem = grid.AddMenuItem("PricesMenu", Translator.Term("PricesMenu"));
            pricesMenuItem.Openning += PricesMenu_Openning;
            PrepareMe();
        }

        /// <summary>
        /// Runs each time the prices menu is about to open and rewrites the text of each existing
        /// child item. It makes no change to the grid, and the cancel argument is never set.
        /// </summary>
        void PricesMenu_Openning(object c, System.ComponentModel.CancelEventArgs e)
        {
            // With no currency chosen, the item texts keep whatever they showed last time.
            if (currencyControl.IsEmpty)
                return;
            // With more than one selected row, no current row, or a current row without an item,
            // the texts go back to the plain translated price names so no stale price is shown.
            if (grid.SelectedRows.Count > 1 || grid.CurRow == null || Functions.NoText(grid["ItemId", grid.CurRow.Index]))
            {
                foreach (XtrPopupItem item in pricesMenuItem.Items)
                {
                    item.Text = Translator.Term(item.Word);
                }
                return;

            }
            // Item, rate and currency IDs are captured once and reused by every lookup in the
            // first branch.
            string ItemIdCell = Functions.CString(grid["ItemId", grid.CurRow.Index]);
            double Value = rateControl.Value;
            string _UnitID = "";
            string itemIdNumber;
            string currencyIdNumber;
            bool currencyIsNumeric = TryGetNumericId(currencyControl.Value, out currencyIdNumber);
            // The unit lookup runs only when the currency value is longer than one character and
            // both the currency and the item parse as integers; if either fails to parse, _UnitID
            // stays empty.
            if (currencyControl.Value.Length > 1 && currencyIsNumeric && TryGetNumericId(ItemIdCell, out itemIdNumber))
                _UnitID = Functions.GetString("Select U_1 FROM UnitConvert WHERE ItemID = " + itemIdNumber + " AND U_2 =" + currencyIdNumber + " AND Postive_ = True", DataAccessingType.Declare);
            // A non-empty lookup result is wrapped in this text and appended to the labels of the
            // first seven price entries below.
            if (_UnitID.Length > 0)
                _UnitID = " AND UnitID = " + _UnitID;
            string DataCheckModility = "";
            // The currency name is fetched only for a numeric currency ID; otherwise the suffix
            // for the cost-type entries stays empty.
            if (currencyIsNumeric)
                DataCheckModility = Functions.GetString("Select Name FROM Currencies WHERE ID = " + currencyIdNumber + " ", DataAccessingType.Currency);
            // With a positive rate, prices are formatted with DatabaseProperties.ValuesFormat and
            // followed by a unit or currency suffix. The else branch shows most prices with the
            // default double formatting and no suffix.
            if (Value > 0)
            {
                // Each block runs only if PrepareMe created an item with this exact name, that is,
                // only if the prices table had a matching PriceName.
                if (pricesMenuItem.ItemExists("AgentPricePriceMenu"))
                {
                    var v = pricesMenuItem["AgentPricePriceMenu"];
                    // All the price lookups share the same argument order: item, agent, the row's
                    // outer unit factor, price type, currency, rate, then the four dimension
                    // filters.
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.AgentPrice, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("AgentPrice") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                if (pricesMenuItem.ItemExists("WholePricePriceMenu"))
                {
                    var v = pricesMenuItem["WholePricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.WholePrice, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("WholePrice") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                if (pricesMenuItem.ItemExists("EndUserPricePriceMenu"))
                {
                    var v = pricesMenuItem["EndUserPricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.EndUserPrice, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("EndUserPrice") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                if (pricesMenuItem.ItemExists("StanderCostPriceMenu"))
                {
                    var v = pricesMenuItem["StanderCostPriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.StanderCost, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("StanderCost") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                if (pricesMenuItem.ItemExists("Price5PriceMenu"))
                {
                    var v = pricesMenuItem["Price5PriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.Price5, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    // The Price5, Price6 and Price7 labels are translated from their full
                    // menu-item names rather than from a short price name.
                    v.Text = Translator.Term("Price5PriceMenu") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                if (pricesMenuItem.ItemExists("Price6PriceMenu"))
                {
                    var v = pricesMenuItem["Price6PriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.Price6, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("Price6PriceMenu") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                if (pricesMenuItem.ItemExists("Price7PriceMenu"))
                {
                    var v = pricesMenuItem["Price7PriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.Price7, currencyControl.Value, Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("Price7PriceMenu") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + _UnitID;
                }
                // From here on, the suffix is the currency name rather than the unit text.
                if (pricesMenuItem.ItemExists("CustomerPricePriceMenu"))
                {
                    var v = pricesMenuItem["CustomerPricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.CustomerPrice, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("CustomerPrice") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + DataCheckModility;
                }
                if (pricesMenuItem.ItemExists("CostAveragePriceMenu"))
                {
                    var v = pricesMenuItem["CostAveragePriceMenu"];
                    // CostAverage, LastPurchasePrice, CostByDate and FIFO use the overload that
                    // also takes the end-of-day value and a trailing true. This makes these prices
                    // depend on the date control.
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.CostAverage, currencyControl.Value, rateControl.Value, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                    v.Text = Translator.Term("CostAverage") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + DataCheckModility;
                }
                if (pricesMenuItem.ItemExists("LastPurchasePricePriceMenu"))
                {
                    var v = pricesMenuItem["LastPurchasePricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.LastPurchasePrice, currencyControl.Value, Value, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                    v.Text = Translator.Term("LastPurchasePrice") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + DataCheckModility;
                }
                if (pricesMenuItem.ItemExists("CostByDatePriceMenu"))
                {
                    var v = pricesMenuItem["CostByDatePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.CostByDate, currencyControl.Value, Value, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                    v.Text = Translator.Term("CostByDate") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + DataCheckModility;
                }
                if (pricesMenuItem.ItemExists("FIFOPriceMenu"))
                {
                    var v = pricesMenuItem["FIFOPriceMenu"];
                    double Price = DatabaseValues.ItemPrice(ItemIdCell, agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.FIFO, currencyControl.Value, rateControl.Value, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                    v.Text = Translator.Term("FIFO") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " " + DataCheckModility;
                }
            }
            else
            {
                // Rate of zero or less: the same lookups run with rateControl.Value passed
                // directly. Apart from CustomerPrice, the results are shown unformatted.
                if (pricesMenuItem.ItemExists("AgentPricePriceMenu"))
                {
                    var v = pricesMenuItem["AgentPricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.AgentPrice, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("AgentPrice") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("WholePricePriceMenu"))
                {
                    var v = pricesMenuItem["WholePricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.WholePrice, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("WholePrice") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("EndUserPricePriceMenu"))
                {
                    var v = pricesMenuItem["EndUserPricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.EndUserPrice, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("EndUserPrice") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("StanderCostPriceMenu"))
                {
                    var v = pricesMenuItem["StanderCostPriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.StanderCost, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("StanderCost") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("Price5PriceMenu"))
                {
                    var v = pricesMenuItem["Price5PriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.Price5, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("Price5PriceMenu") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("Price6PriceMenu"))
                {
                    var v = pricesMenuItem["Price6PriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.Price6, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("Price6PriceMenu") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("Price7PriceMenu"))
                {
                    var v = pricesMenuItem["Price7PriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.Price7, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("Price7PriceMenu") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("CustomerPricePriceMenu"))
                {
                    var v = pricesMenuItem["CustomerPricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.CustomerPrice, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    // CustomerPrice is the only entry in this branch formatted with ValuesFormat.
                    v.Text = Translator.Term("CustomerPrice") + " : " + Price.ToString(DatabaseProperties.ValuesFormat) + " ";
                }
                if (pricesMenuItem.ItemExists("CostAveragePriceMenu"))
                {
                    var v = pricesMenuItem["CostAveragePriceMenu"];
                    // In this branch, CostAverage and LastPurchasePrice use the overload without a
                    // date; only CostByDate and FIFO pass the end-of-day value.
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.CostAverage, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("CostAverage") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("LastPurchasePricePriceMenu"))
                {
                    var v = pricesMenuItem["LastPurchasePricePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.LastPurchasePrice, currencyControl.Value, rateControl.Value, CostID, ProjectID, BranchID, StoreID);
                    v.Text = Translator.Term("LastPurchasePrice") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("CostByDatePriceMenu"))
                {
                    var v = pricesMenuItem["CostByDatePriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.CostByDate, currencyControl.Value, rateControl.Value, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                    v.Text = Translator.Term("CostByDate") + " : " + Price + " ";
                }
                if (pricesMenuItem.ItemExists("FIFOPriceMenu"))
                {
                    var v = pricesMenuItem["FIFOPriceMenu"];
                    double Price = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), PriceType.FIFO, currencyControl.Value, rateControl.Value, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                    v.Text = Translator.Term("FIFO") + " : " + Price + " ";
                }
            }
        }
        /// <summary>
        /// Creates one child menu item for each row of the prices table and wires every one to
        /// PriceItem_Click. It is called from the constructor, after the parent item exists.
        /// </summary>
        public void PrepareMe()
        {
            foreach (DataRow p in DatabaseValues.PricesTable().Rows)
            {
                // The item name is PriceName plus "PriceMenu", which must match the keys checked
                // in PricesMenu_Openning and the mapping in PriceItem_Click for a price to be
                // shown or applied. The PriceName is also stored as the item's word, which the
                // opening handler translates when it resets the texts.
                pricesMenuItem.AddItemWithWord(p["PriceName"].ToString() + "PriceMenu", p["PriceName"].ToString()).Click += PriceItem_Click;
            }
            // Subscribing this empty handler keeps PriceChanged non-null, so the unguarded call at
            // the end of PriceItem_Click does not throw.
            this.PriceChanged += new System.EventHandler(this.XtrPricesMenu_PriceChanged);
        }

        private void XtrPricesMenu_PriceChanged(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the clicked price type to grid rows. The sender must be a Windows Forms Control,
        /// because its Name selects the price type.
        /// </summary>
        private void PriceItem_Click(object c, EventArgs e)
        {
            
            double Amount = rateControl.Value;
            // A rate of zero or less stops here, so no price is written and PriceChanged is not
            // raised. This also keeps the divisions by Amount below away from zero.
            if (Amount <= 0)
                return;
            // If the item name is not in the mapping, the price type stays None and is still
            // passed to the lookups.
            PriceType _thePriceType = PriceType.None;
            string senderName = ((System.Windows.Forms.Control)c).Name;
            if (senderName != null)
            {
                // The dictionary is rebuilt on every click. The name maps to an index, and the
                // switch turns the index into the PriceType; for example, "FIFOPriceMenu" gives 10
                // and then PriceType.FIFO. Any new entry has to be added in both places.
                Dictionary<string, int> mapping = new Dictionary<string, int>
        {
            { "AgentPricePriceMenu", 0 },
            { "WholePricePriceMenu", 1 },
            { "EndUserPricePriceMenu", 2 },
            { "StanderCostPriceMenu", 3 },
            { "Price5PriceMenu", 4 },
            { "Price6PriceMenu", 5 },
            { "Price7PriceMenu", 6 },
            { "CustomerPricePriceMenu", 7 },
            { "CostAveragePriceMenu", 8 },
            { "LastPurchasePricePriceMenu", 9 },
            { "FIFOPriceMenu", 10 },
            { "CostByDatePriceMenu", 11 }
        };

                if (mapping.TryGetValue(senderName, out int index))
                {
                    switch (index)
                    {
                        case 0:
                            _thePriceType = PriceType.AgentPrice;
                            break;
                        case 1:
                            _thePriceType = PriceType.WholePrice;
                            break;
                        case 2:
                            _thePriceType = PriceType.EndUserPrice;
                            break;
                        case 3:
                            _thePriceType = PriceType.StanderCost;
                            break;
                        case 4:
                            _thePriceType = PriceType.Price5;
                            break;
                        case 5:
                            _thePriceType = PriceType.Price6;
                            break;
                        case 6:
                            _thePriceType = PriceType.Price7;
                            break;
                        case 7:
                            _thePriceType = PriceType.CustomerPrice;
                            break;
                        case 8:
                            _thePriceType = PriceType.CostAverage;
                            break;
                        case 9:
                            _thePriceType = PriceType.LastPurchasePrice;
                            break;
                        case 10:
                            _thePriceType = PriceType.FIFO;
                            break;
                        case 11:
                            _thePriceType = PriceType.CostByDate;
                            break;
                    }
                }
            }
            // The PriceCol column's Tag must hold the column information object that RecalcRow
            // uses to recompute each row.
            XtrColInformations XtrCol = (TALNEVAN.EmployeeController.XtrColInformations)grid.Cols["PriceCol"].Tag;
            // The target rows are chosen in priority order: every selected row if there is any
            // selection, otherwise the current row, otherwise every row in the grid.
            if (grid.SelectedRows.Count > 0)
            {
                for (int i = 0; i < grid.SelectedRows.Count; i++)
                {
                    // Rows without an ItemId are skipped.
                    if (!Functions.NoText(grid["ItemId", grid.SelectedRows[i].Index]))
                    {
                        // Selected rows get the price for the chosen currency and rate, bounded by
                        // the end-of-day value, and it is written as returned, without division.
                        grid["PriceCol", grid.SelectedRows[i].Index] = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.SelectedRows[i].Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.SelectedRows[i].Index]), _thePriceType, currencyControl.Value, Amount, EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true);
                        // After each write, the row is recalculated and then the cell-changed
                        // notification is raised for PriceCol, in that order.
                        Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(grid.SelectedRows[i].Index, XtrCol, grid);
                        grid.SetAfterCellValueChanged(grid.SelectedRows[i].Index, "PriceCol");
                    }
                }
            }
            else if (grid.CurRow != null)
            {
                // For the current row, the lookup uses an empty currency and a zero rate, and the
                // result is divided by the rate; for example, a returned 150 with a rate of 3
                // writes 50.
                grid["PriceCol", grid.CurRow.Index] = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", grid.CurRow.Index]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", grid.CurRow.Index]), _thePriceType, "", 0) / Amount;
                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(grid.CurRow.Index, XtrCol, grid);
                grid.SetAfterCellValueChanged(grid.CurRow.Index, "PriceCol");
            }
            else
            {
                // With no selection and no current row, every row that has an ItemId is repriced
                // the same way, but this lookup also passes the end-of-day value and the dimension
                // filters.
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (!Functions.NoText(grid["ItemId", i]))
                    {
                        grid["PriceCol", i] = DatabaseValues.ItemPrice(Functions.CString(grid["ItemId", i]), agentControl.Value, Functions.CInt(grid["OUTER_UNIT_FACTORCol", i]), _thePriceType, "",0,EndOfDayValue(), CostID, ProjectID, BranchID, StoreID, true) / Amount;
                        Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(i, XtrCol, grid);
                        grid.SetAfterCellValueChanged(i, "PriceCol");
                    }
                }
            }
            // Raised once per click, after all rows are written, with the clicked menu item as the
            // sender.
            this.PriceChanged(c, e);
        }
    }
}
