/*
 * Turns the rows of a bill details grid into per-row records of product, base-unit quantity, unit
 * price and totals, and tracks how much of each row has been booked to offers. BillRowsCollection
 * reads the grid once at construction through LoadFromBillGrid. It can first clear fixed prices
 * and gift quantities in the grid, and it keeps one BillRowinfo per priced product row, keyed by
 * its grid row index. Booking goes through BillRowsCollection.BookToOffer, which copies the row
 * struct, records a RelatedOffer on it and writes it back; the unbooked Quantity, OfferTotalValue
 * and TotalValue are then derived from those bookings. OffersProperties creates the offer tools
 * for a form and reads whether offers are enabled, caching that setting in the general properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra;

using C = Xtra.Constants.Enumerations;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Pairs a bill row with a single flag saying whether it is in an offer.
    /// </summary>
    public struct OfferBillRowInfo
    {
        public bool InOffer;

        public OfferBillRowInfo( bool _inOffer )
        {
            InOffer = _inOffer;
        }
    }

    #region COffersProperties: Class

    public static class OffersProperties
    {
        #region CheckAndPrepareOffersSQL( EGDetails, _frm ): SpOffersTools

        /// <summary>
        /// Builds an SpOffersTools over the details grid and the cost centre, project, branch and
        /// agent search controls, with AfterCheckOffers already wired to the shared handler below;
        /// the caller owns the returned instance.
        /// </summary>
        public static SpOffersTools CheckAndPrepareOffersSQL(XtrEnterDataGrid EGDetails, DataForm _frm, XtrSearchData _costCr, XtrSearchData _projectCr, XtrSearchData _branchCr, XtrSearchData _agentCr)
        {
            SpOffersTools TempToolsForOffers = new SpOffersTools(EGDetails, _frm, _costCr, _projectCr, _branchCr, _agentCr);
            TempToolsForOffers.AfterCheckOffers += new EventHandler(TempToolsForOffers_AfterCheckOffers);
            return TempToolsForOffers;
        }

        #endregion

        #region CheckAndPrepareOffers( EGDetails, _frm ): ToolsForOffers

        /// <summary>
        /// Same wiring as CheckAndPrepareOffersSQL, but for a ToolsForOffers instance.
        /// </summary>
        public static ToolsForOffers CheckAndPrepareOffers( XtrEnterDataGrid EGDetails, DataForm _frm, XtrSearchData _costCr, XtrSearchData _projectCr, XtrSearchData _branchCr, XtrSearchData _agentCr )
        {
            ToolsForOffers TempToolsForOffers = new ToolsForOffers( EGDetails, _frm, _costCr, _projectCr, _branchCr, _agentCr );
            TempToolsForOffers.AfterCheckOffers += new EventHandler( TempToolsForOffers_AfterCheckOffers );
            return TempToolsForOffers;
        }

        #endregion

        /// <summary>
        /// Shared AfterCheckOffers handler for both factory methods.
        /// </summary>
        private static void TempToolsForOffers_AfterCheckOffers(object sender, EventArgs e)
        {

        }
        

        #region UseOffers: bool

        /// <summary>
        /// Reads the offers switch at most once per cached state and answers true only for a
        /// positive setting.
        /// </summary>
        public static bool UseOffers
        {
            get
            {
                // A stored 0 means the setting has not been read yet, a positive value means on,
                // and -1 means it was read and is off.
                int Permission=DatabaseProperties.GeneralProperties.GetInt(C.BaseTableValues.UseOffers);

                if (Permission == 0)
                {
                    // Reads the exact value of the Generals UseOffers field; a result of 0 or less
                    // is cached as -1, so later calls skip this read.
                    Permission = (int)Functions.GetNumber(System.String.Concat(C.T.Generals,".",C.G.UseOffers), DataAccessingType.ExactValue);

                    if (Permission > 0)
                        DatabaseProperties.GeneralProperties[(C.BaseTableValues.UseOffers)] = Permission;
                    else
                        DatabaseProperties.GeneralProperties[(C.BaseTableValues.UseOffers)] = -1;
                }

                // Example: a stored -1 returns false at once with no database read, while a stored
                // 3 returns true.
                return (Permission > 0);
            }
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// One booking of part of a bill row to an offer.
    /// </summary>
    public struct RelatedOffer
    {
        public DefinedOffer Offer;

        /// <summary>
        /// Booked quantity, in the same base units as the row's MainQuantity.
        /// </summary>
        public double Quantity;

        /// <summary>
        /// BillRowinfo.BookToOffer creates bookings with this set to 0.
        /// </summary>
        public double TotalValue;

        #region OfferID: string

        public string OfferID
        {
            get
            {
                return this.Offer.OfferID;
            }
        }

        #endregion

        public RelatedOffer(DefinedOffer _relatedOffer, double _quantity, double _totalValue)
        {
            Offer = _relatedOffer;
            Quantity = _quantity;
            TotalValue = _totalValue;
        }

        #region Clone:RelatedOffer

        /// <summary>
        /// Field-by-field copy; Offer is assigned, not cloned.
        /// </summary>
        public RelatedOffer Clone()
        {
            RelatedOffer TempRO = new RelatedOffer();
            TempRO.Offer = Offer;
            TempRO.Quantity = Quantity;
            TempRO.TotalValue = TotalValue;
            return TempRO;
        }

        #endregion
 
    }

    #region struct: BillRowInfo, useful for a lot of things

    /// <summary>
    /// Per-row data for one priced grid row. Because it is a struct, changes made to a copy taken
    /// from a list do not reach the list until that copy is written back, which is why
    /// BillRowsCollection.BookToOffer reassigns this[i].
    /// </summary>
    public struct BillRowinfo
    {
        /// <summary>
        /// Bookings of this row to offers; it stays null until the first successful BookToOffer,
        /// and null counts as nothing booked.
        /// </summary>
        private List<RelatedOffer> OffersInfo;

        /// <summary>
        /// Sum of the booked quantities over all bookings, 0 when there are none.
        /// </summary>
        public double QuantityInOffer
        {
            get
            {
                double Result = 0;

                if (OffersInfo != null)
                {
                    foreach (RelatedOffer RO in this.OffersInfo)
                        Result += RO.Quantity;
                }

                return Result;
            }
        }

        public double DiscountedValue;

        public double FixedTotalPrice;
    
        public double TotalValueInOffer;

        #region Clone: BillRowInfo

        /// <summary>
        /// Rebuilds the row through the constructor and passes Quantity, the unbooked rest, as the
        /// new MainQuantity: a row with MainQuantity 10 and 4 booked clones to MainQuantity 6.
        /// FixedTotalPrice, Gifts and TotalValueInOffer take the constructor's zero values, and the
        /// group id is looked up again on demand.
        /// </summary>
        public BillRowinfo Clone()
        {
            BillRowinfo TempRI = new BillRowinfo(this.RowIndex, this.ProductID, this.Quantity, this.Price, this.MainTotal, this.AgentID, this.AgentGroupID, this.CostCenterID, this.ProjectID, this.BranchID);
            TempRI.DiscountedValue = this.DiscountedValue;

            if (TempRI.OffersInfo != null)
            {
                foreach (RelatedOffer RO in TempRI.OffersInfo)
                {
                    if (TempRI.OffersInfo == null)
                        TempRI.OffersInfo = new List<RelatedOffer>();
                    TempRI.OffersInfo.Add(RO.Clone());
                }
            }
            return TempRI;
        }

        #endregion

        #region BookToOffer(): void

        /// <summary>
        /// Books Qty of the still unbooked quantity to ForOffer. Example: MainQuantity 10 with 6
        /// booked leaves Quantity 4. Asking for 5 shows a message and books nothing; asking for 4
        /// adds a RelatedOffer and Quantity drops to 0.
        /// </summary>
        public void BookToOffer(DefinedOffer ForOffer, double Qty)
        {
            if (Qty > Quantity)
            {
                MessageBox.Show(String.Concat("Can't book Offer, because Bill Row have only ", Quantity.ToString(), ", However Required ", Qty.ToString()));
            }
            else
            {
                if (OffersInfo == null)
                    OffersInfo = new List<RelatedOffer>();
                OffersInfo.Add(new RelatedOffer(ForOffer, Qty, 0));
            }
        }

        #endregion

        #region Construct: BillRowInfo

        /// <summary>
        /// _quantity becomes MainQuantity and _total becomes MainTotal; the group id starts empty,
        /// so GroupID looks it up on first read.
        /// </summary>
        public BillRowinfo(int _rowIndex, string _productID, double _quantity, double _price,double _total, string _agentID, string _agentGroupID, string _costCeterID, string _project, string _branch)
        {
            RowIndex = _rowIndex;
            ProductID = _productID;
            MainQuantity = _quantity;
            Price = _price;
            MainTotal = _total;
            TotalValueInOffer = 0;
            OffersInfo = null;
            AgentID = _agentID;
            AgentGroupID = _agentGroupID;
            groupId = "";
            CostCenterID = _costCeterID;
            ProjectID = _project;
            BranchID = _branch;
            DiscountedValue = 0.0;
            FixedTotalPrice = 0.0;
            Gifts = 0.0;
        }

        #endregion
 
        public int RowIndex;

        public string ProductID;

        #region GroupID: string

        /// <summary>
        /// Fetches the product's item group lazily while groupId has no text; the cached value
        /// stays only in the struct instance the getter ran on, not in copies held elsewhere.
        /// </summary>
        public string GroupID
        {
            get
            {

                if (Functions.NoText(groupId))
                    groupId = DatabaseValues.ItemGroup(ProductID);
                return groupId;

            }
        }
        string groupId;

        #endregion

        #region MainQuantity: double

        /// <summary>
        /// Row quantity in base units before any booking, as loaded from the grid.
        /// </summary>
        public double MainQuantity;

        #endregion

 

        public string AgentID;

        public string AgentGroupID;

        public string CostCenterID;

        public string ProjectID;

        public string BranchID;

        public double Gifts;

        #region Quantity: double

        /// <summary>
        /// The part of MainQuantity not yet booked to offers.
        /// </summary>
        public double Quantity
        {
            get
            {
                return this.MainQuantity - this.QuantityInOffer;
            }
        }

        #endregion



        public double Price;

        public double MainTotal;

        #region OfferTotalValue: double

        /// <summary>
        /// Value of the booked part at the unit price: 4 booked at 2.5 gives 10.
        /// </summary>
        public double OfferTotalValue
        {
            get
            {
                return QuantityInOffer * Price;
            }
        }

        #endregion


        #region TotalValue: double

        /// <summary>
        /// MainTotal minus the booked value: a total of 25 with OfferTotalValue 10 leaves 15.
        /// </summary>
        public double TotalValue
        {
            get
            {
                return MainTotal - OfferTotalValue;
            }
        }

        #endregion
    }

    #endregion

    #region BillRowCollection

    /// <summary>
    /// List of BillRowinfo built from one bill grid, together with the grid and search controls it
    /// was built from.
    /// </summary>
    public class BillRowsCollection : List<BillRowinfo>
    {
        #region RestQuantity: double

        /// <summary>
        /// Total unbooked quantity over all rows, summed across products.
        /// </summary>
        public double RestQuantity
        {
            get
            {
                double RQty = 0.0;

                foreach (BillRowinfo BRI in this)
                    RQty += BRI.Quantity;

                return RQty;
            }
        }

        #endregion

        #region Clone(): BillRowsCollection

        /// <summary>
        /// Shares the grid and search controls with this collection and clones each row. taxInTotal
        /// and the clear flags keep the parameterless constructor's false values, so
        /// LoadFromBillGrid on the clone neither subtracts taxes nor clears anything.
        /// </summary>
        public BillRowsCollection Clone()
        {
            BillRowsCollection BRCTemp = new BillRowsCollection();
            BRCTemp.AgentGroupChecked = AgentGroupChecked;
            BRCTemp.agentGroup = agentGroup;
            BRCTemp.srhAgent = srhAgent;
            BRCTemp.srhCostCenter = srhCostCenter;
            BRCTemp.srhProject = srhProject;
            BRCTemp.srhBranch = srhBranch;
            BRCTemp.egDetails = egDetails;

            foreach (BillRowinfo Bri in this)
            {
                BRCTemp.Add(Bri.Clone());
            }

            return BRCTemp;
        }

        #endregion
 
        /// <summary>
        /// loads the rows from the bill details grid, clearing the discounts and the gifts first when asked.
        /// </summary>
        /// <param name="_eGDetails">the bill details grid</param>
        /// <param name="_clearDiscounts">is to clear the discounts even used already</param>
        /// <param name="_clearGifts">is to clear the gifts</param>
        public BillRowsCollection(XtrEnterDataGrid _eGDetails, XtrSearchData _srhAgent, XtrSearchData _srhCostCenter, XtrSearchData _srhProject, XtrSearchData _srhBranch, bool _taxInTotal, bool _clearDiscounts, bool _clearGifts)
        {
            // Field setup must finish before LoadFromBillGrid, which reads the grid and the search
            // controls and uses AgentGroupID.
            AgentGroupChecked = false;
            GiftAgentGroupChecked = false;
            noClearDiscounts = false;
            noClearGifts = false;
            agentGroup = "";

            taxInTotal = _taxInTotal;
            egDetails = _eGDetails;

            srhAgent = _srhAgent;
            srhCostCenter = _srhCostCenter;
            srhProject = _srhProject;
            srhBranch = _srhBranch;

            // _clearDiscounts and _clearGifts land in noClearDiscounts and noClearGifts; true
            // means the grid is cleared while loading.
            this.noClearDiscounts = _clearDiscounts;
            this.noClearGifts = _clearGifts;

            LoadFromBillGrid();
        }

        #region AgentGroupID: string

        /// <summary>
        /// Looked up once from the agent control. The flag is set even when the agent is empty, so
        /// an empty result is kept and an agent chosen later is not picked up while the flag stays
        /// set.
        /// </summary>
        public string AgentGroupID
        {
            get
            {
                if (AgentGroupChecked)
                    return agentGroup;

                if (!Functions.NoText(srhAgent.Value))
                    agentGroup = DatabaseValues.AgentGroup(srhAgent.Value);

                AgentGroupChecked = true;

                return agentGroup;
            }
        }

        #endregion

        #region Construct: BillRowsCollection

        /// <summary>
        /// Used by Clone, which fills in the grid, the controls and the cache afterwards.
        /// </summary>
        public BillRowsCollection()
        {
            AgentGroupChecked = false;
            GiftAgentGroupChecked = false;
            noClearDiscounts = false;
            noClearGifts = false;
            agentGroup = "";
        }

        #endregion
 
        #region LoadFromBillGrid(): void

        /// <summary>
        /// Rebuilds the list from the grid, one entry per row that has a product and a final price.
        /// The grid itself may change: fixed prices can be cleared and rows recalculated, and gift
        /// quantities can be cleared, with rows left at zero quantity removed.
        /// </summary>
        public void LoadFromBillGrid()
        {
            Clear();

            for (int i = 0; i < egDetails.Rows.Count; i++)
            {
                if (noClearDiscounts)
                {
                    // Drops the fixed price and fixed total so the recalculation below starts
                    // without them.
                    egDetails.Cells[i, C.DetailColumns.FixedPrice].Value = null;
                    egDetails.Cells[i, C.DetailColumns.FixedPrice].AuxValue = null;
                    egDetails.Cells[i, C.DetailColumns.FixedTotal].Value = null;
                    egDetails.Cells[i, C.DetailColumns.FixedTotal].AuxValue = null;
                    // Resets the grid's recalc flag and marks BasicPrice as calculated before
                    // recalculating row i with the column information on the FinalPrice column's
                    // Tag.
                    egDetails.InRecalcRow = false;

                    egDetails.CalcedFields.Add(C.FinalColumns.BasicPrice);
                    XtrGridTools.RecalcRow(i, (XtrColInformations)egDetails.Cols[C.DetailColumns.FinalPrice].Tag, egDetails);
                }

                if (noClearGifts)
                {
                    // Clears the gift quantity. If the row then has zero quantity, it is removed
                    // and the row that moves up into i is checked the same way; the loop stops at
                    // the first row that keeps a quantity or when no rows remain.
                    while (Functions.CNumber(egDetails[C.DetailColumns.GiftQuantity,i]) > 0)
                    {
                        egDetails[C.DetailColumns.GiftQuantity,i] = null;

                        if (Functions.CNumber(egDetails[C.DetailColumns.Quantity,i]) == 0)
                        {
                            egDetails.Rows.RemoveAt(i);

                            if( i<egDetails.Rows.Count)
                                continue;
                        }

                        break;
                    }
                }

                // A removal of the last row can leave i past the end.
                if (i >= egDetails.Rows.Count)
                    break;

                if (!Functions.NoText(egDetails[C.DetailColumns.ProductID,i]) && !Functions.NoNumber(egDetails[C.DetailColumns.FinalPrice,i]))
                {
                    // Negative quantity and final price are turned positive.
                    double Numtp = Functions.CNumber(egDetails[C.DetailColumns.Quantity,i]), TheRatio = 1.0;

                    double Resulttp = Functions.CNumber(egDetails[C.DetailColumns.FinalPrice,i]);

                    if (Numtp < 0)
                        Numtp *= -1;
                    if (Resulttp < 0)
                        Resulttp *= -1;

                    // Units with an index above 1 are converted to the base unit by the factor
                    // from ItemUnitVactor.
                    if (Functions.CInt(egDetails[C.DetailColumns.UnitIndex,i]) > 1)
                        TheRatio *= DatabaseValues.ItemUnitVactor(Functions.CString(egDetails[C.DetailColumns.ProductID,i]), (byte)Functions.CInt(egDetails[C.DetailColumns.UnitIndex,i]));

                    // Example: quantity 2 in a unit with factor 12, final price 240 and taxes 40
                    // with taxInTotal gives MainQuantity 24, MainTotal 200 and Price
                    // Functions.Ratio(200, 24); without taxInTotal these are 240 and
                    // Functions.Ratio(240, 24). Agent, agent group, project and branch come from
                    // the form controls for every row, and RowIndex is i after any removals.
                    Add(new BillRowinfo(i, Functions.CString(egDetails[C.DetailColumns.ProductID,i]), Numtp * TheRatio, this.taxInTotal ? Functions.Ratio(Resulttp - (double)egDetails.GetNumber(i, C.DetailColumns.Taxes), Numtp * TheRatio) : Functions.Ratio(Resulttp, Numtp * TheRatio), this.taxInTotal ? Resulttp - (double)egDetails.GetNumber(i, C.DetailColumns.Taxes) : Resulttp, srhAgent.Value, AgentGroupID, Functions.IsEmpty(Functions.CString(egDetails[C.DetailColumns.CostCenterID,i]), srhCostCenter.Value), srhProject.Value, srhBranch.Value));
                }
            }
        }

        #endregion

        #region BookToOffer(): void

        /// <summary>
        /// Books to the first entry whose RowIndex equals the grid row index, writing the changed
        /// struct copy back into the list; with no match nothing happens.
        /// </summary>
        public void BookToOffer(int RwIndex, DefinedOffer OfferID, double Qty)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].RowIndex == RwIndex)
                {
                    BillRowinfo Row = this[i];
                    Row.BookToOffer(OfferID, Qty);
                    this[i] = Row;
                    return;
                }
            }
        }

        #endregion

        /// <summary>
        /// Together with agentGroup, caches the AgentGroupID lookup.
        /// </summary>
        protected bool AgentGroupChecked;

        protected string agentGroup;

        XtrSearchData srhAgent, srhCostCenter, srhProject, srhBranch;

        XtrEnterDataGrid egDetails;

        #region Protected Variables

        protected bool taxInTotal, noClearDiscounts, noClearGifts, GiftAgentGroupChecked;

        #endregion
    }

    #endregion

}
