/*
 * A stock-transfer data-entry form: the constructor wires grid and save events, OnFormLoaded
 * builds the price controller and bill-relations drop-down and applies access and group rules, and
 * LoadBill reads the card-type record that sets dependencies and item records. When a cvalue cell
 * is edited, the row's quantity is copied into the second quantity and its price is recomputed.
 * The price comes either from arithmetic text in the cell, evaluated by a query, or from the price
 * controller, and is always divided by amountBox.Value. The price controller is given mainKeyValue
 * as it stands when FormLoaded fires, so a later reassignment of the field does not reach it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class EntryStockTransfer : FormDataEntryDalratra
    {
        /// <summary>
        /// Card-type record read in LoadBill; OnFormLoaded checks it for null because nothing else
        /// shown assigns it.
        /// </summary>
        TBReader DBCard;
        AddAgentAccountLoc AgentAccountLinker;
        AddAgentAccountLoc AgentAccountLinkerSecond;
        /// <summary>
        /// Created once in the constructor and appended to by LoadBill, one entry per row of the
        /// item-settings query.
        /// </summary>
        List<Strings6Int3> billItemRecords;
        bool enableTotals = false;

        #region Variables

        /// <summary>
        /// While this is None, RecalcRowPrice returns at once and grid prices are left as entered.
        /// </summary>
        PriceType priceType = PriceType.None;
        /// <summary>
        /// When true, CalcRowPrice tries to evaluate the cValue cell text as an arithmetic
        /// expression before asking the price controller.
        /// </summary>
        bool parseTextAmounts = false;
        string reportName = "";
        /// <summary>
        /// Both keys come from the card's StoreFromTo value in LoadBill, and each must be longer
        /// than 5 characters or LoadBill throws.
        /// </summary>
        string mainKeyValue = "";
        string relatedKeyValue = "";
        bool WithSal = false;

        BalanceProperties balanceSettings = default(BalanceProperties);
        bool isCalculating = false;
        DataView itemsView;
        string notes = "";

        double totalAmount2 = 0;
        double discountAmount = 0;
        double taxAmount = 0;

        /// <summary>
        /// Taken from the card's mEntry flag in LoadBill.
        /// </summary>
        bool showPosted = false;
        string outputAccount = "";
        string inputAccount = "";
        BillsTools billsTools;
        bool isInitialized = false;
        bool isFormReady = false;
        double agentDiscount = 0;
        PriceControler priceController;
        List<string> defaultAccounts = new List<string>();
        bool isDirty = false;
        #endregion

        private IContainer components = null;
        private XtrDataNumber totalAmount;
        public XtrDataDate InDate;
        private XtrRelatedWindow relatedWindow;
        private ObdavoGroupBox detailsGroup;
        private SecurityComboBox securityCombo;
        private XtrDataDate cardDate;
        private XtrSearchData currencySearch;
        private XtrDataNumber amountBox;
        public XtrSearchData SrhProductsAccount;
        public XtrSearchData SrhAgAccount;
        private XtrSearchData storeSearch;
        private XtrEnterDataGrid itemsGrid;
        private ObdavoLabel firstLabel;
        private XtrDataNumber quantityOne;
        private XtrDataNumber quantityTwo;
        private ObdavoLabel thirdLabel;
        private XtrDataNumber quantityThree;
        private ObdavoLabel secondLabel;
        public XtrSearchData SrhAgAccountI;
        private XtrButton relateButton;
        private XtrDataNumber quantityFour;
        private ObdavoLabel fourthLabel;
        private XtrDataNumber quantityFive;
        private ObdavoLabel fifthLabel;
        private XtrDataNumber quantitySix;
        private ObdavoLabel sixthLabel;
        private XtrEnterDataGrid relatedGrid;
        public XtrSearchData SrhProductsAccountI;
        private XtrSearchData productSearch;
        public XtrDataDate InDateI;
        private XtrToggleButton postedToggle;
        private XtrButton showEntryButton;
        private ObdavoButton browseButton;
        private EnterImageData attachmentImage;
        private XtrDataNumber countBox;
        private ObdavoLabel countLabel;
        public XtrEnterDataGrid EGDetails;
        private XtrSearchData projectSearch;
        private XtrDataText noteText;
        private SpDropDown processingDropDown;
        public XtrSearchData SrhBranch;
        public XtrSearchData SrhProject;
        public XtrSearchData SrhBranchI;
        public XtrSearchData SrhProjectI;
        public XtrSearchData SrhFromStore;
        public XtrDataText TxNote2;
        public XtrDataText TxNote3;
        private EnterCheckBoxData useDefaultCheck;
        public XtrSearchData SrhCostCenter;
        public XtrSearchData SrhCostCenterI;

        /// <summary>
        /// بطاقة مناقلة مخزنية
        /// </summary>
        public EntryStockTransfer()
        {
            this.InitializeControls();
            // The same OnCopyGuide handler runs after both a successful insert and a successful
            // update.
            this.DataInsertedSuccessfully += new EventHandler(this.OnCopyGuide);
            this.DataUpdateSuccessfully += new EventHandler(this.OnCopyGuide);
            this.CardSecurityType = CardSecurityType.OperationBill;
            billItemRecords = new List<Strings6Int3>();
            // Subscribes to a static event, so CaptureSearchedStore runs on this instance whenever
            // Statics raises InfoWillShow.
            Statics.InfoWillShow += new EventHandler(this.CaptureSearchedStore);
            this.FormLoaded += new EventHandler(this.OnFormLoaded);
            this.EGDetails.AfterCellValueChanged += new CellEventHandler(this.OnGridCellValueChanged);
        }

        private void OnGridCellValueChanged(XtrEnterDataGrid grid, CellEventArgs e)
        {
            // The column name is compared in lower case, so a column named "cValue" matches the
            // "cvalue" case.
            var ColNoLower = EGDetails.Cols[e.ColIndex].Name.ToLower();
            switch (ColNoLower)
            {
                // Editing cvalue copies the first quantity into the second and then reprices the
                // row.
                case "cvalue":
                    {
                        EGDetails[Strings.gQty2, e.RowIndex] = EGDetails[Strings.gQty, e.RowIndex];
                        RecalcRowPrice(e.RowIndex);
                        break;
                    }
                // Editing column2 only copies the quantity; the price is not recomputed.
                case "column2":
                    {
                        EGDetails[Strings.gQty2, e.RowIndex] = EGDetails[Strings.gQty, e.RowIndex];
                        break;
                    }
            }
        }

        /// <summary>
        /// Two paths give Value1: arithmetic text in cValue that evaluates above zero, or the price
        /// controller's result for the current priceType; either way it is divided by
        /// amountBox.Value. Example: text "10*3" with amountBox 2 gives 30 / 2 = 15. Callers need
        /// amountBox.Value above zero; RecalcRowPrice checks this first.
        /// </summary>
        private Double4Values CalcRowPrice(int RowIndex)
        {
            double Price = 0;
            Double4Values Prc = new Double4Values(0);
            bool recal = true;
            string StrPrice = Functions.CString(EGDetails[Strings.cValue, RowIndex]);
            // Text reaches the query only if parseTextAmounts is set, the text is non-empty and
            // every character passes IsArithmeticText.
            if (parseTextAmounts && !Functions.NoText(StrPrice) && IsArithmeticText(StrPrice))
            {
                // The expression is run as a query built from Strings.Select, the text and a
                // closing semicolon.
                Price = Functions.GetNumber(Strings.Select + StrPrice + ";", DataAccessingType.RunningInsert);

                // A result of zero or below leaves recal true, so the price controller is used
                // instead.
                if (Price > 0)
                    recal = false;
            }
            if (recal)
            {
                Prc = priceController.GetPrice(RowIndex, priceType);
                Prc.Value1 = Prc.Value1 / amountBox.Value;
                return Prc;
            }
            else
            {
                Prc.Value1 = Price / amountBox.Value;
                return Prc;
            }
        }

        /// <summary>
        /// Accepts only digits, the four operators, parentheses, dots and spaces; "12.5*(2+1)"
        /// passes, "1e3" fails on the 'e'. An empty string returns true because the loop never
        /// runs. char.IsDigit also accepts non-ASCII Unicode digits.
        /// </summary>
        private static bool IsArithmeticText(string text)
        {
            foreach (char c in text)
                if (!char.IsDigit(c) && "+-*/(). ".IndexOf(c) < 0)
                    return false;
            return true;
        }

        /// <summary>
        /// Clears InRecalcRow and the grid's CalcedFields for the XtrGridTools.RecalcRow call, then
        /// puts the caller's InRecalcRow value back.
        /// </summary>
        void RecalcGridRow(int Row, XtrColInformations CurrCol, XtrEnterDataGrid Grid)
        {
            bool LockedLock = Grid.InRecalcRow;
            Grid.InRecalcRow = false;
            Grid.CalcedFields.Clear();
            XtrGridTools.RecalcRow(Row, CurrCol, Grid);
            Grid.InRecalcRow = LockedLock;
        }

        /// <summary>
        /// Does nothing when priceType is None or amountBox.Value is not above zero, which also
        /// keeps CalcRowPrice from dividing by zero.
        /// </summary>
        void RecalcRowPrice(int RowIndex)
        {
            if (priceType == PriceType.None)
                return;
            EGDetails.InRecalcRow = false;
            if (amountBox.Value > 0)
            {
                string StrUnit = Functions.CString(EGDetails[Strings.cUnitOf, RowIndex]);
                int CodeUnit = (int)EGDetails.GetNumber(RowIndex, Strings.cCodeUnit);

                string StrSum = CodeUnit > 1 ? Tables.SystemType(ref CodeUnit, Strings.SUnit) : "";

                // Writes the new price, then recalculates the row starting from the Price column
                // so columns computed from it follow.
                EGDetails[Strings.Price, RowIndex] = CalcRowPrice(RowIndex).Value1;

                // Since the flag is false just before RecalcGridRow, that method saves and
                // restores false.
                EGDetails.InRecalcRow = false;
                RecalcGridRow(RowIndex, (XtrColInformations)EGDetails.Cols[Strings.Price].Tag, EGDetails);
            }
        }

        void OnFormLoaded(object sender, EventArgs e)
        {
            // Receives the store, currency, amount, cost-centre, project, branch and source-store
            // controls together with the key value held at this moment.
            priceController = new PriceControler(mainKeyValue, true, EGDetails,
                storeSearch, currencySearch, amountBox, SrhCostCenter,
                SrhProject, SrhBranch, SrhFromStore);


            // Bound to processingDropDown and the details grid; the controls added below are
            // registered with it, and its Calculated event triggers RecalculateTotals.
            BillRelationsDropDown billRelations = new BillRelationsDropDown(processingDropDown,
                (DataForm)this, EGDetails, "", false, false);
            billRelations.IsOperationBill = true;

            billRelations.AddExtraGuideField(Strings.password);
            billRelations.AddControl(storeSearch);
            billRelations.AddControl(SrhAgAccount);
            billRelations.AddControl(SrhCostCenter);
            billRelations.AddControl(productSearch);
            billRelations.AddControl(SrhAgAccountI);
            billRelations.AddControl(SrhCostCenterI);
            billRelations.AddControl(SrhFromStore);
            billRelations.AddControl(projectSearch);
            billRelations.AddControl(noteText);
            billRelations.Calculated += OnCalculated;

            // An access level below 1 makes the quantity column read-only; for example, ChangeQty
            // 0 disables gQty cells.
            if (AccessLevel.ChangeQty < 1)
                this.EGDetails.Cols[Strings.gQty].CellStyle.Enabled = iGBool.False;
            if (AccessLevel.ChangeQty2 < 1)
                this.EGDetails.Cols[Strings.gQty2].CellStyle.Enabled = iGBool.False;
            // Group rules cover the first cost-centre, project, branch and project-search
            // controls, then the second set; ForceEnableControls runs after both sets are
            // prepared.
            GroupLockDataEntry lockDataEntry1 = DataEntryMethods.PrepareFormWithGroupRules((DataForm)this,
                SrhCostCenter, SrhProject, SrhBranch, projectSearch);
            lockDataEntry1.PrepareControls2(SrhCostCenterI, SrhProjectI, SrhBranchI);
            lockDataEntry1.ForceEnableControls();
            DataEntryMethods.CheckAndPrepareDataNumber(totalAmount, this, SrhCostCenter, SrhProject, SrhBranch);
            // DBCard is null unless LoadBill has run; when the card's failed flag is set, item
            // input rules are switched on.
            if (this.DBCard != null)
            {
                if (this.DBCard.GetBoolean(Strings.failed))
                {
                    billsTools.CheckItemsRules = true;
                    BillStaticTools.AddItemsInputRules(this);
                }
            }
        }

        private void OnCalculated(object sender, EventArgs e)
        {
            RecalculateTotals();
        }

        private void OnImportItemsClicked(object sender, EventArgs e)
        {
            // Import uses the current currency and amount values at the moment of the click.
            XtrGridTools.ImportBillItems(EGDetails, currencySearch.Value, amountBox.Value);
        }

        private void OnExportItemsClicked(object sender, EventArgs e)
        {
            XtrGridTools.ExportBillItems(EGDetails, currencySearch.Value, amountBox.Value);
        }
        /// <summary>
        /// بطاقة مناقلة مخزنية
        /// </summary>
        /// <param name="_TypeID">
        /// تحمل قيمة نوعها القيد يجب ان تكون النوع  fromID
        /// </param>
        /// <param name="OnKey">الفقرة الموقف عليها</param>
        public Form ShowMe(string _TypeID, string OnKey)
        {
            // The type ID is kept in reportName before the one-argument ShowMe runs; the form
            // itself is returned to the caller.
            reportName = _TypeID;
            ShowMe(OnKey);
            return this;
        }

        void LoadBill(string Value)
        {
            // Two linkers pair each store search with its account search and cost-centre control,
            // sharing the currency control.
            AgentAccountLinker = new AddAgentAccountLoc(storeSearch, SrhAgAccount, this, currencySearch, SrhCostCenter, null);
            AgentAccountLinkerSecond = new AddAgentAccountLoc(productSearch, SrhAgAccountI, this, currencySearch, SrhCostCenterI, null);
            // A GUID Value selects the card by ID; any other Value is ignored here and the card is
            // selected by FbCode instead.
            DBCard = Functions.IsGuid(Value) ? Functions.GetTBReader(Strings.Select +
                Strings.DBaseNum + "," + Strings.StoreFromTo + " From " + Tables.FromID + " Where " +
                Strings.ID + "=" + Value + ";", DataAccessingType.Background)
                : Functions.GetTBReader(Strings.Select + Strings.DBaseNum + "," + Strings.StoreFromTo + " From " +
                Tables.FromID + " Where " + Strings.FbCode + "=" + Strings.FromID + ";", DataAccessingType.Background);
            // Every saved record gets FbCode set to FromID, and the related window saves FbCode as
            // 2.
            ExtraToSave[Strings.FbCode] = Strings.FromID;
            relatedWindow.NumbersToSave[Strings.FbCode] = 2;
            // No matching card row throws an exception carrying an English and an Arabic message.
            if (!DBCard.Read())
                throw new Exception("There Are No Records !" + "\r" + "يوجد خطأ في القيد الدفتري");
            // Both keys are fetched by wrapping StoreFromTo in split markers: the first-end marker
            // gives mainKeyValue and the second-end marker gives relatedKeyValue.
            mainKeyValue = Functions.GetString(Strings.SplitStart + DBCard.GetString(Strings.StoreFromTo) + Strings.SplitFirstEnd, DataAccessingType.Background);
            relatedKeyValue = Functions.GetString(Strings.SplitStart + DBCard.GetString(Strings.StoreFromTo) + Strings.SplitSecondEnd, DataAccessingType.Background);

            // A key of 5 characters or fewer, including an empty result, throws the same exception
            // as a missing card.
            if (mainKeyValue.Length > 5 && relatedKeyValue.Length > 5)
            {
                FormMethods.TakeCroOfStores(this, Value);
                showPosted = DBCard.GetBoolean(Strings.mEntry);

                LoadSettings();
            }
            else
            {
                throw new Exception("There Are No Records !" + "\r" + "يوجد خطأ في القيد الدفتري");
            }
            // The card's BillFee flag adds an expiry-date checker on the details grid.
            if (DBCard.GetBoolean(Strings.BillFee))
            {
                new BillExpiryDateChecker(this, EGDetails);
            }
            // Unlike the card flags above, this check reads the general database properties.
            if (DatabaseProperties.GeneralProperties.GetBoolean(Strings.failed))
            {
                new BillVerifyExpiryDate(this, EGDetails, SrhFromStore);
            }
            // Value is placed directly into this query's Where clause.
            TBReader DReader = Functions.GetTBReader(Strings.Select + Strings.acType + "," + Strings.accSearch + " From "
                + Tables.at06 + " Where " + Strings.arNum + "=" + Value + ";", DataAccessingType.Background);
            // Each dependency flag switches a pair of search controls to the matching automatic
            // type; a cleared flag leaves their type unchanged.
            if (DBCard.GetBoolean(Strings.StoreDependency))
                SrhFromStore.SearchAutoType = projectSearch.SearchAutoType = ICardType.StoreAuto;
            if (DBCard.GetBoolean(Strings.CostDependency))
                SrhCostCenter.SearchAutoType = SrhCostCenterI.SearchAutoType = ICardType.CostCenterAuto;
            if (DBCard.GetBoolean(Strings.ProjectDependency))
                SrhProject.SearchAutoType = SrhProjectI.SearchAutoType = ICardType.ProjectAuto;
            if (DBCard.GetBoolean(Strings.BranchDependency))
                SrhBranch.SearchAutoType = SrhBranchI.SearchAutoType = ICardType.BranchAuto;
            if (DBCard.GetBoolean(Strings.AccountDependency))
                SrhAgAccount.SearchAutoType = SrhAgAccountI.SearchAutoType = ICardType.Debit;
            if (DBCard.GetBoolean(Strings.AccountCreditDependency))
                storeSearch.SearchAutoType = productSearch.SearchAutoType = ICardType.Credit;
            // Each row becomes one entry whose genSearch value is stored in lower case and whose
            // last integer is always 0. Because the list is not cleared here, a second LoadBill
            // call adds to the earlier entries.
            while (DReader.Read())
                billItemRecords.Add(new Strings6Int3(DReader.GetString(Strings.acType), DReader.GetString(Strings.accSearch),
                    DReader.GetString(Strings.password), DReader.GetString(Strings.choiceTable), DReader.GetString(Strings.genSearch).ToLower(),
                    DReader.GetString(Strings.MainSpecType), DReader.GetInt(Strings.MainType), DReader.GetInt(Strings.MinifiedSpecType), 0));
        }

    }
}
