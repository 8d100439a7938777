/*
 * Runs a data-entry form for stock transfer bills: header controls for the source and target
 * store, cost center, dates and bill number, and an item grid saved to
 * s_integrated_store_bill_items. ShowMe first calls FirstLoadForms, which reads the bill
 * definition row into source_bill. It then calls Refresh_ to set the save keys and title, build
 * the BillsTools helper and hook save validation. When the form has loaded, a price controller and
 * a relations drop-down are attached to the grid and header controls. Before saving,
 * mainTools.AllowSave may cancel the save. After an insert or update,
 * DatabaseValues.CheckTransfareBill is called with the current guide.
 */
using Dalratra.Classes;
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Collections.Generic;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// StockTransfare form.
    /// </summary>
    public class StockTransfare : FormDataEntryDalratra
    {

        /// <summary>
        /// Holds the bill definition row read in FirstLoadForms; Refresh_ reads its isDone,
        /// price_control_by_store, UseDateToCheckType and pnInDateToCheckIsDone columns, and
        /// BillsTools receives it.
        /// </summary>
        TBReader source_bill;
        List<Strings6Int3> __derived_items;

        /// <summary>
        /// Set from pnInDateToCheckIsDone in Refresh_; while false, CheckTransfareBillIn leaves the
        /// column captions unchanged.
        /// </summary>
        bool InDateToCheckIsDone;
        bool AllowNoneZeroAmounts;
        /// <summary>
        /// Tab_from is the code looked up in ShowMe and stored as the BillCode save key; Tab_to is
        /// passed to DatabaseValues.CheckTransfareBill after each save.
        /// </summary>
        string Tab_from = "StockTransfare_From";
        string Tab_to = "StockTransfare_To";
        BalanceProperties __balance_props;
        bool canceled_cheks;
        DataView BillSource;
        string EqualStoreCodeAlert = "";
        double OldQuantity;

        double __old_quantity;
        double __old_price;
        bool wrong_entered;
        /// <summary>
        /// Translated column captions set in zzInitializeFiledsByCode; CheckTransfareBillIn appends
        /// totals to them in parentheses.
        /// </summary>
        string __height_code_1 = "";
        string __height_code_3 = "";
        /// <summary>
        /// Stays null until Refresh_ runs, which happens only when the definition row exists, so
        /// every user of this field checks for null.
        /// </summary>
        BillsTools mainTools;
        bool DontAllowNoneZeroAmounts;
        bool must_be_negative;
        double OldQuantityUsed;

        PriceControler __price_controller;
        List<string> __windows_mustnt_close = new List<string>();
        IContainer Fill_when_need_components = null;

        private XtrSearchData from_store_code;
        private XtrDataDate global_avarage_date_and_amount;
        private SecurityComboBox worker_code;
        public XtrDataDate InDate;
        private XtrDataText description;
        private XtrSearchData to_store_code;
        private XtrSearchData cost_center_code;
        private XtrDataNumber ItemsNo;
        private XtrToggleButton BillIsDone;
        private ObdavoButton _ObdavoButton1;
        private EnterImageData Picture;
        public XtrEnterDataGrid EGDetails;
        private SpDropDown Item_Control;

        /// <summary>
        /// Name is assigned again in InitializeComponent, and again in FirstLoadForms when the
        /// definition row is found; StockTransfare_Loaded passes whichever value is current to
        /// PriceControler.
        /// </summary>
        public StockTransfare()
        {
            this.Name = Tab_to;
            InitializeComponent();
            DataInsertedSuccessfully += new EventHandler(CheckTransfareBill);
            DataUpdateSuccessfully += new EventHandler(CheckTransfareBill);
            this.CardSecurityType = CardSecurityType.Bill;
            __derived_items = new List<Strings6Int3>();
            // A static event keeps a reference to this form, so Dispose removes the handler again.
            Statics.InfoWillShow += new EventHandler(Statics_InfoWillShow);
            FormLoaded += new EventHandler(StockTransfare_Loaded);
            EGDetails.AfterCellValueChanged += new CellEventHandler(CheckItem);
        }

        private void CheckItem(XtrEnterDataGrid sender, CellEventArgs e)
        {
        }


        /// <summary>
        /// Return quantity by unit
        /// </summary>
        private double GetItemsQuantityByUnit(int RowIndex)
        {
            double quantity = 0;
            string Value = Functions.CString(EGDetails[ItemsCols.ItemsByUnit.ToFieldName(), RowIndex]);
            if(AllowNoneZeroAmounts &&  ! Functions.NoText(Value))
            {
                quantity = Functions.GetNumber("your_choosed_number_not_mustbe_greater" + Value.Replace("'", "''") + "'", DataAccessingType.Normal);
            }

            return quantity / 1;
        }

        /// <summary>
        /// Re-compute the grid row state and values based on current cell values ignoring flags.
        /// </summary>
        private void TryToIgnoreIsNew(int RowIndex, XtrColInformations Cols, XtrEnterDataGrid Grid)
        {
            // Saves the grid's InRecalcRow flag and clears it so RecalcRow does its work, clears
            // CalcedFields so every field is computed again, and restores the flag at the end.
            bool __bool = Grid.InRecalcRow;
            Grid.InRecalcRow = false;
            Grid.CalcedFields.Clear();
            XtrGridTools.RecalcRow(RowIndex, Cols, Grid);
            Grid.InRecalcRow = __bool;
        }
        /// <summary>
        /// Links the price controller to the grid, source store and cost center, and registers the
        /// header controls with the relations drop-down so that its Calculated event reloads the
        /// form.
        /// </summary>
        private void StockTransfare_Loaded(object sender, EventArgs e)
        {
            __price_controller = new PriceControler(this.Name, false, EGDetails, null, null, null, from_store_code, null, null, cost_center_code);
            BillRelationsDropDown __btn = new BillRelationsDropDown(Item_Control, this, EGDetails, "", false);
            __btn.AddExtraGuideField("NoNeedToLoadPrices");
            __btn.AddControl(from_store_code);
            __btn.AddControl(cost_center_code);
            __btn.AddControl(to_store_code);
            __btn.AddControl(description);
            __btn.Calculated += new EventHandler(Propaties_Calculated);
            // Users whose ChangeQty access level is below 1 cannot select Quantity cells.
            if(this.AccessLevel.ChangeQty < 1)
            {
                EGDetails.Cols[ItemsCols.Quantity.ToFieldName()].CellStyle.Selectable = iGBool.False;
            }

            // mainTools is null if the definition lookup in ShowMe found no row.
            if(mainTools != null)
                mainTools.CheckItemsRules = true;
            BillStaticTools.AddItemsInputRules(this);
        }

        private void Propaties_Calculated(object sender, EventArgs e)
        {
            Reload_all_1();
        }

        /// <summary>
        /// Hides the base method instead of overriding it, so the definition row is loaded only
        /// when the call goes through a StockTransfare reference; loading happens before
        /// base.ShowMe opens the form.
        /// </summary>
        public new Form ShowMe(string OnKey)
        {
            FirstLoadForms(Tab_from);
            base.ShowMe(OnKey);
            return this;
        }

        private void FirstLoadForms(string Code)
        {
            // Quotes in Code are doubled inside the N'' literal; with no matching row the method
            // returns early, and Name, ExtraToSave and mainTools are left unchanged.
            source_bill = Functions.GetTBReader("SELECT * FROM [" + BillNames.StockTransfare + "] WHERE Code=N'" + Code.Replace("'", "''") + "'", DataAccessingType.Strict);
            if(! source_bill.Read())
            {
                return;
            }

            this.Name = Code;
            ExtraToSave.Add("TaxPercent", DatabaseProperties.DefaultCurrency);
            ExtraToSave.Add("Transfare", "أولاً");
            Refresh_();
        }

        private void Refresh_()
        {
            // The BillCode save key is always Tab_from, whatever code ShowMe looked up.
            KeysToSave[KeysOfSaving.SQL.BillCode] = Tab_from;
            this.Text = DatabaseValues.BillName(source_bill);
            zzInitializeFiledsByCode();
            // The posted toggle is prepared with the inverse of the row's isDone flag, together
            // with the worker combo.
            ControlsLibraries.PrepareXtrPostedToggleButton(BillIsDone, !Convert.ToBoolean(source_bill["isDone"]), this, worker_code);
            wrong_entered = source_bill.GetBoolean("price_control_by_store");
            // InitializeComponent also subscribes this handler, so it runs twice per save; the
            // second call skips AllowSave if the first one cancelled.
            BeforeDataSave += new CancelEventHandler(CheckTransfareBill);
            // The date check before update and the date-change handler are added only for
            // definitions with UseDateToCheckType set.
            if(source_bill.GetBoolean("UseDateToCheckType"))
            {
                this.BeforeDataUpdate += new CancelEventHandler(CheckTransfareBillDate);
                InDate.ValueChanged += new EventHandler(InDate_ValueChanged);
            }

            InDateToCheckIsDone = source_bill.GetBoolean("pnInDateToCheckIsDone");
        }

        private void ItemsTools_NeedToRecalc(object sender, EventArgs e)
        {
            Reload_all_1();
        }

        /// <summary>
        /// When restored is true, Quantity is summed and rows are counted over rows whose
        /// IsChanging cell has text. For example, flagged quantities 2 and 3.5 give "(5.5)" on the
        /// Quantity caption and "(2)" on the IsChanging caption. When restored is false, the plain
        /// captions are put back.
        /// </summary>
        private void CheckTransfareBillIn(bool restored)
        {
            if(InDateToCheckIsDone)
            {
                if(restored )
                {
                    double sum = 0;
                    double amount = 0;
                    int ischanging = EGDetails.Cols[ItemsCols.IsChanging.ToFieldName()].Index;
                    int amountcolumn = EGDetails.Cols[ItemsCols.Quantity.ToFieldName()].Index;
                    for(int i = 0; i < EGDetails.Rows.Count; i++)
                    {
                        if( ! Functions.NoText(EGDetails.Cells[i, ischanging].Value))
                        {
                            sum = sum + Functions.CNumber(EGDetails.Cells[i, amountcolumn].Value);
                            amount += 1;
                        }
                    }

                    EGDetails.Cols[ItemsCols.Quantity.ToFieldName()].Text = __height_code_1 + " (" + sum.ToString("0.##############") + ")";
                    EGDetails.Cols[ItemsCols.IsChanging.ToFieldName()].Text = __height_code_3 + " (" + amount.ToString() + ")";
                }
                else
                {
                    EGDetails.Cols[ItemsCols.Quantity.ToFieldName()].Text = __height_code_1;
                    EGDetails.Cols[ItemsCols.IsChanging.ToFieldName()].Text = __height_code_3;
                }
            }
        }

        /// <summary>
        /// Subscribed both in the constructor and in InitializeComponent, so it runs twice after
        /// each insert, and also after each update through the constructor's subscription.
        /// </summary>
        private void CheckTransfareBill(object sender, EventArgs e)
        {
            DatabaseValues.CheckTransfareBill(CurrentGuide, Tab_to, true);
        }

        private void CheckTransfareBillUpdated(object sender, EventArgs e)
        {
            DatabaseValues.CheckTransfareBill(CurrentGuide, Tab_to, true);
        }

        /// <summary>
        /// Cancels only if nothing earlier cancelled the save and mainTools exists; when mainTools
        /// is null, saving is not blocked here.
        /// </summary>
        private void CheckTransfareBill(object sender, CancelEventArgs e)
        {
            if( ! e.Cancel && mainTools != null)
                e.Cancel = !mainTools.AllowSave();
        }

        private void InDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void CheckTransfareBillDate(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Property bag passed to BillsTools, with ShowSizeWord turned off.
        /// </summary>
        private PropertiesCollection Fill_when_need()
        {
            PropertiesCollection __properties_collection = new PropertiesCollection();
            __properties_collection["ShowSizeWord"] = false;
            return __properties_collection;
        }

        /// <summary>
        /// Initializes fileds by code
        /// </summary>
        private void zzInitializeFiledsByCode()
        {
            __height_code_3 = Translator.Term("The_store_must_not_be_the_same");
            __height_code_1 = Translator.Term(ItemsCols.Quantity.ToFieldName());
            mainTools = new BillsTools(this, EGDetails, cost_center_code, null, from_store_code, null, null, source_bill, null, null, null, ControlsLibraries.UseLongCost_center, true, SpBoolean.NotSet, false, null, false, Fill_when_need(), false, iBillFeatures.None);
            mainTools.CheckForPricesOperation = false;
            mainTools.NeedToRecalc += new EventHandler(ItemsTools_NeedToRecalc1);
            mainTools.AddItemsGeneralMenues();
            mainTools.PrepareValueBuilder();
            mainTools.LoadItemsStyle();
            mainTools.SearchInPatchCode = Functions.CBoolean(source_bill["search_by_PatchCode"]);
        }

        private void ItemsTools_NeedToRecalc1(object sender, EventArgs e)
        {
            Reload_all_1();
        }

        /// <summary>
        /// Wired to DataRecordNew, so each new record starts with InDate set to Functions.Now().
        /// </summary>
        private void InDate_DecValueChanged(object sender, EventArgs e)
        {
            InDate.Value = Functions.Now();
        }

        /// <summary>
        /// Runs on Load and copies whether the Amount column is visible into must_be_negative.
        /// </summary>
        private void Fill_when_need_timer_Tick(object sender, EventArgs e)
        {
            must_be_negative = EGDetails.Cols[ItemsCols.Amount.ToFieldName()].Visible;
        }

        /// <summary>
        /// If both codes are longer than 5 characters, group membership is checked; otherwise the
        /// result depends only on SCode. For example, SCode "123456" with PCode "12" gives false,
        /// and SCode "123" gives true for any PCode.
        /// </summary>
        private bool IsSubCost(string PCode, string SCode)
        {
            if(PCode.Length > 5 && SCode.Length > 5)
                return DatabaseValues.AgentBelongsToGroup(PCode, SCode);
            else if(SCode.Length > 5)
                return false;
            else
                return true;
        }

        private void Reload_all_1()
        {
        }

        /// <summary>
        /// Wired to DataRecordLoaded, so the form reloads after each record is loaded.
        /// </summary>
        private void Fill_when_need_ExecuteCommand(object sender, EventArgs e)
        {
            Reload_all_1();
        }

        /// <summary>
        /// Removes the static InfoWillShow handler and disposes the components container, if one
        /// was created, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                Statics.InfoWillShow -= new EventHandler(Statics_InfoWillShow);
            }
            if(disposing && Fill_when_need_components != null)
            {
                Fill_when_need_components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the header controls and the grid. Each GuideField/SaveInField binds a control to
        /// a column of s_integrated_store_bill, and the grid to s_integrated_store_bill_items. The
        /// method also wires the save, update, load, new-record and record-loaded handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.from_store_code = new XtrSearchData();
            this.global_avarage_date_and_amount = new XtrDataDate();
            this.worker_code = new SecurityComboBox();
            this.InDate = new XtrDataDate();
            this.description = new XtrDataText();
            this.to_store_code = new XtrSearchData();
            this.cost_center_code = new XtrSearchData();
            this.ItemsNo = new XtrDataNumber();
            this.BillIsDone = new XtrToggleButton();
            this._ObdavoButton1 = new ObdavoButton();
            this.Picture = new EnterImageData();
            this.EGDetails = new XtrEnterDataGrid();
            this.Item_Control = new SpDropDown();
            ((ISupportInitialize)this.Errp).BeginInit();
            ((ISupportInitialize)this.Picture).BeginInit();
            ((ISupportInitialize)this.EGDetails).BeginInit();
            this.SuspendLayout();
            this.BtnClose.Location = new Point(668, 481);
            this.BtnDelete.Location = new Point(574, 481);
            this.BtnUpdate.Location = new Point(480, 481);
            this.BtnNew.Location = new Point(386, 481);
            this.BtnInsert.Location = new Point(292, 481);
            this.BtnPrint.Location = new Point(670, 451);
            this.from_store_code.ClearOnNew = true;
            this.from_store_code.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.from_store_code.DefaultValue = "";
            this.from_store_code.GuideField = "from_store_code";
            this.from_store_code.IsNeeded = false;
            this.from_store_code.IsUnique = false;
            this.from_store_code.LocationEquation = "";
            this.from_store_code.Location = new Point(213, 38);
            this.from_store_code.MaxLength = 256;
            this.from_store_code.Name = "from_store_code";
            this.from_store_code.RelatedLabel = null;
            this.from_store_code.SaveInField = "from_store_code";
            this.from_store_code.SearchAutoType = ICardType.Stores;
            this.from_store_code.SearchCondition = "";
            this.from_store_code.Size = new Size(275, 21);
            this.from_store_code.TabIndex = 55;
            this.from_store_code.Text = "text";
            this.from_store_code.Value = "";
            this.from_store_code.ValueEquation = "";
            this.from_store_code.Word = "to_store_code";
            this.global_avarage_date_and_amount.AllowNullValues = false;
            this.global_avarage_date_and_amount.DateFormat = DateFormats.MinusShort;
            this.global_avarage_date_and_amount.DateType = IDateType.Miladi;
            this.global_avarage_date_and_amount.DateValue = 44261d;
            this.global_avarage_date_and_amount.DefaultValue = new DateTime(0L);
            this.global_avarage_date_and_amount.DisplayAsNumbers = false;
            this.global_avarage_date_and_amount.GuideField = "global_date_amount";
            this.global_avarage_date_and_amount.LocationEquation = "";
            this.global_avarage_date_and_amount.Location = new Point(565, 30);
            this.global_avarage_date_and_amount.MinimumSize = new Size(50, 21);
            this.global_avarage_date_and_amount.Name = "global_avarage_date_and_amount";
            this.global_avarage_date_and_amount.OnlyDate = false;
            this.global_avarage_date_and_amount.SaveInField = "global_date_amount";
            this.global_avarage_date_and_amount.Size = new Size(172, 21);
            this.global_avarage_date_and_amount.TabIndex = 54;
            this.global_avarage_date_and_amount.TabStop = false;
            this.global_avarage_date_and_amount.Text = "date";
            this.global_avarage_date_and_amount.Value = new DateTime(2021, 3, 8, 0, 0, 0, 0);
            this.global_avarage_date_and_amount.ValueEquation = "";
            this.global_avarage_date_and_amount.Word = "global_avarage_date_and_amount";
            this.worker_code.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.worker_code.FormatInfo = null;
            this.worker_code.FormatString = "";
            this.worker_code.FormattingEnabled = false;
            this.worker_code.GuideField = "";
            this.worker_code.ItemHeight = 23;
            this.worker_code.LocationEquation = "";
            this.worker_code.Location = new Point(213, 7);
            this.worker_code.Name = "worker_code";
            this.worker_code.Size = new Size(203, 21);
            this.worker_code.Sorted = false;
            this.worker_code.TabIndex = 49;
            this.worker_code.TabStop = false;
            this.InDate.AllowNullValues = false;
            this.InDate.DateFormat = DateFormats.MinusShort;
            this.InDate.DateType = IDateType.Miladi;
            this.InDate.DateValue = 44261d;
            this.InDate.DefaultValue = new DateTime(0L);
            this.InDate.GuideField = "global_date_and_time";
            this.InDate.LocationEquation = "";
            this.InDate.Location = new Point(7, 38);
            this.InDate.MinimumSize = new Size(50, 21);
            this.InDate.Name = "InDate";
            this.InDate.OnlyDate = false;
            this.InDate.SaveInField = "global_date_and_time";
            this.InDate.Size = new Size(198, 21);
            this.InDate.TabIndex = 50;
            this.InDate.Text = "date";
            this.InDate.Value = new DateTime(2021, 3, 8, 0, 0, 0, 0);
            this.InDate.ValueEquation = "";
            this.InDate.Word = "to_store_code";
            this.InDate.ValueChanged += new EventHandler(InDate_ValueChanged);
            this.description.CharsList = "";
            this.description.ClearOnNew = true;
            this.description.GuideField = "description";
            this.description.IsNeeded = false;
            this.description.IsUnique = false;
            this.description.LocationEquation = "";
            this.description.Location = new Point(7, 98);
            this.description.MaxLength = 256;
            this.description.Name = "description";
            this.description.RelatedLabel = null;
            this.description.ReserveWord = "";
            this.description.SaveInField = "description";
            this.description.Size = new Size(751, 21);
            this.description.TabIndex = 53;
            this.description.ValueEquation = "";
            this.description.Word = "description";
            this.to_store_code.ClearOnNew = true;
            this.to_store_code.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.to_store_code.DefaultValue = "";
            this.to_store_code.GuideField = "to_store_code";
            this.to_store_code.IsNeeded = true;
            this.to_store_code.IsUnique = false;
            this.to_store_code.LocationEquation = "";
            this.to_store_code.Location = new Point(403, 68);
            this.to_store_code.MaxLength = 256;
            this.to_store_code.Name = "to_store_code";
            this.to_store_code.RelatedLabel = null;
            this.to_store_code.SaveInField = "to_store_code";
            this.to_store_code.SearchAutoType = ICardType.Stores;
            this.to_store_code.SearchCondition = "";
            this.to_store_code.Size = new Size(302, 21);
            this.to_store_code.TabIndex = 52;
            this.to_store_code.Text = "text";
            this.to_store_code.Value = "";
            this.to_store_code.ValueEquation = "";
            this.to_store_code.Word = "to_store_code";
            this.cost_center_code.ClearOnNew = true;
            this.cost_center_code.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.cost_center_code.DefaultValue = "";
            this.cost_center_code.GuideField = "cost_center_code";
            this.cost_center_code.IsNeeded = true;
            this.cost_center_code.IsUnique = false;
            this.cost_center_code.LocationEquation = "";
            this.cost_center_code.Location = new Point(7, 68);
            this.cost_center_code.MaxLength = 256;
            this.cost_center_code.Name = "cost_center_code";
            this.cost_center_code.RelatedLabel = null;
            this.cost_center_code.SaveInField = "cost_center_code";
            this.cost_center_code.SearchAutoType = ICardType.CostCenters;
            this.cost_center_code.SearchCondition = "";
            this.cost_center_code.Size = new Size(306, 21);
            this.cost_center_code.TabIndex = 51;
            this.cost_center_code.Text = "text";
            this.cost_center_code.Value = "";
            this.cost_center_code.ValueEquation = "";
            this.cost_center_code.Word = "cost_center_code";
            this.ItemsNo.AllowNegative = true;
            this.ItemsNo.AllowPart = false;
            this.ItemsNo.AutoNumber = true;
            this.ItemsNo.CharsList = "";
            this.ItemsNo.ClearOnNew = true;
            this.ItemsNo.DefaultValue = 0d;
            this.ItemsNo.FormatCostom = "0.##############";
            this.ItemsNo.FormatType = IFormatetype.Custom;
            this.ItemsNo.GuideField = "bill_no";
            this.ItemsNo.IsNeeded = true;
            this.ItemsNo.IsUnique = true;
            this.ItemsNo.LocationEquation = "";
            this.ItemsNo.Location = new Point(7, 7);
            this.ItemsNo.MaxLength = 256;
            this.ItemsNo.Name = "ItemsNo";
            this.ItemsNo.RelatedLabel = null;
            this.ItemsNo.ReserveWord = "";
            this.ItemsNo.SaveInField = "bill_number";
            this.ItemsNo.Size = new Size(198, 21);
            this.ItemsNo.TabIndex = 48;
            this.ItemsNo.TabStop = false;
            this.ItemsNo.Text = "number";
            this.ItemsNo.UseGroupStartNumber = true;
            this.ItemsNo.Value = 1d;
            this.ItemsNo.ValueEquation = "";
            this.ItemsNo.Word = "bill_number";
            this.BillIsDone.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.BillIsDone.GuideField = "WasDone";
            this.BillIsDone.Location = new Point(291, 451);
            this.BillIsDone.Name = "BillIsDone";
            this.BillIsDone.Size = new Size(183, 22);
            this.BillIsDone.TabIndex = 59;
            this.BillIsDone.Word = "";
            this._ObdavoButton1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this._ObdavoButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this._ObdavoButton1.GuideField = "";
            this._ObdavoButton1.Location = new Point(61, 453);
            this._ObdavoButton1.MyCommand = "";
            this._ObdavoButton1.Name = "_ObdavoButton1";
            this._ObdavoButton1.Size = new Size(103, 51);
            this._ObdavoButton1.StartLocation = new Point(0, 0);
            this._ObdavoButton1.TabIndex = 57;
            this._ObdavoButton1.Text = "";
            this._ObdavoButton1.Word = "";
            this.Picture.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Picture.BorderStyle = BorderStyle.FixedSingle;
            this.Picture.BrowseButton = this._ObdavoButton1;
            this.Picture.FileType = IFileType.Image;
            this.Picture.ImageLocation = "";
            this.Picture.Location = new Point(7, 453);
            this.Picture.MyFunction = "";
            this.Picture.Name = "Picture";
            this.Picture.SaveInField = "";
            this.Picture.Size = new Size(51, 51);
            this.Picture.SizeMode = PictureBoxSizeMode.Zoom;
            this.Picture.TabIndex = 58;
            this.Picture.TabStop = false;
            this.Picture.Word = "";
            this.EGDetails.AfectRowSaveEvent = false;
            this.EGDetails.AllowAddRows = true;
            this.EGDetails.AllowDeleteRows = true;
            this.EGDetails.AllowUserToSortData = true;
            this.EGDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.EGDetails.AutoLoadData = true;
            this.EGDetails.AutoSaveData = true;
            this.EGDetails.BorderStyle = iGBorderStyle.Etched3D;
            this.EGDetails.ClearOnNew = true;
            this.EGDetails.CurrencyField = "";
            this.EGDetails.DisabledColor = Color.Silver;
            this.EGDetails.Header.Height = 20;
            this.EGDetails.IsNeeded = true;
            this.EGDetails.Location = new Point(7, 126);
            this.EGDetails.MainField = "Code";
            this.EGDetails.MinRowsCount = 1000;
            this.EGDetails.Name = "EGDetails";
            this.EGDetails.NeedToSetChange = true;
            this.EGDetails.Page1MainCols = false;
            this.EGDetails.Page2MainCols = false;
            this.EGDetails.RecordGuideField = "";
            this.EGDetails.SaveinTable = "s_integrated_store_bill_items";
            this.EGDetails.SelectionMode = iGSelectionMode.MultiExtended;
            this.EGDetails.ShowDeleteMessage = false;
            this.EGDetails.ShowNumbers = true;
            this.EGDetails.Size = new Size(751, 321);
            this.EGDetails.TabIndex = 56;
            this.EGDetails.Tag = null;
            this.EGDetails.TreeLines.Color = Color.Silver;
            this.EGDetails.UseProgramStyle = true;
            this.EGDetails.WindowKey = "";
            this.EGDetails.Word = "BillItems";
            this.Item_Control.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Item_Control.AutoSize = false;
            this.Item_Control.GuideField = "";
            this.Item_Control.Location = new Point(170, 453);
            this.Item_Control.Name = "Item_Control";
            this.Item_Control.PrepareChildItems = false;
            this.Item_Control.Size = new Size(102, 52);
            this.Item_Control.TabIndex = 60;
            this.Item_Control.Text = "PriceControl";
            this.Item_Control.Word = "PriceControl";
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardDateControl = this.global_avarage_date_and_amount;
            this.ClientSize = new Size(764, 511);
            this.Controls.Add(Item_Control);
            this.Controls.Add(BillIsDone);
            this.Controls.Add(_ObdavoButton1);
            this.Controls.Add(Picture);
            this.Controls.Add(EGDetails);
            this.Controls.Add(from_store_code);
            this.Controls.Add(global_avarage_date_and_amount);
            this.Controls.Add(worker_code);
            this.Controls.Add(InDate);
            this.Controls.Add(description);
            this.Controls.Add(to_store_code);
            this.Controls.Add(cost_center_code);
            this.Controls.Add(ItemsNo);
            this.DataDateControl = this.InDate;
            this.Name = "Fill_when_need";
            this.PostedField = "IsPost";
            this.SaveInTable = "s_integrated_store_bill";
            this.Text = "StockTransfare";
            this.Word = "StockTransfare";
            this.BeforeDataSave += new CancelEventHandler(CheckTransfareBill);
            this.DataUpdateSuccessfully += new EventHandler(CheckTransfareBillUpdated);
            this.Load += new EventHandler(Fill_when_need_timer_Tick);
            this.BeforeDataUpdate += new CancelEventHandler(CheckTransfareBillDate);
            this.DataRecordLoaded += new EventHandler(Fill_when_need_ExecuteCommand);
            this.DataRecordNew += new EventHandler(InDate_DecValueChanged);
            this.DataInsertedSuccessfully += new EventHandler(CheckTransfareBill);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.ItemsNo, 0);
            this.Controls.SetChildIndex(this.cost_center_code, 0);
            this.Controls.SetChildIndex(this.to_store_code, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.InDate, 0);
            this.Controls.SetChildIndex(this.worker_code, 0);
            this.Controls.SetChildIndex(this.global_avarage_date_and_amount, 0);
            this.Controls.SetChildIndex(this.from_store_code, 0);
            this.Controls.SetChildIndex(this.EGDetails, 0);
            this.Controls.SetChildIndex(this.Picture, 0);
            this.Controls.SetChildIndex(this._ObdavoButton1, 0);
            this.Controls.SetChildIndex(this.BillIsDone, 0);
            this.Controls.SetChildIndex(this.Item_Control, 0);
            ((ISupportInitialize)this.Errp).EndInit();
            ((ISupportInitialize)this.Picture).EndInit();
            ((ISupportInitialize)this.EGDetails).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Whenever the shared info event fires, the current cost center code is published in
        /// Statics.TempKeyForInformations.
        /// </summary>
        private void Statics_InfoWillShow(object sender, EventArgs e)
        {
            Statics.TempKeyForInformations = cost_center_code.Value;
        }

    }
}
