/*
 * A touch point-of-sale entry form that accumulates per-currency amounts in OrderItems and shows
 * their total against a balance. The constructor resets state and builds the controls. It also
 * hooks split tables so that clicking a row there moves quantity back into DetailsList.
 * LoadSettings runs a chain of customer, contract and price-table lookups, which must succeed
 * before it builds currency buttons, the ExtraToSave keys, the bill printers and the per-company
 * button styling. Each currency button click adds to a keyed OrderItems row and to Amount, and
 * every change to Amount refreshes the difference shown in PriceNumber.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public partial class FrmTouchPOS: Dalratra.Forms.InheritsDalratra.DataForm
    {
        /// <summary>
        /// Assigns every state field a known default before the controls are built, so nothing
        /// below reads an unset value.
        /// </summary>
        public FrmTouchPOS()
        {
            this.components = null;
            this.SelectedGuide = "";
            this.lastSelection = "";
            this.ShowItemPrice = true;
            this.MnPrice = PriceType.EndUserPrice;
            this.threeStringRows = null;
            this.twoStringRows = null;
            this.lastOrderNumber = "";
            this.isDirty = false;
            this.TaxInludeInValue = false;
            this.lastWindowState = System.Windows.Forms.FormWindowState.Normal;
            this.borderTimer = null;
            this.quantityValue = 0;
            this.guestCount = 0;
            this.isEditing = false;
            this.scannerReader = null;
            this.isPrinting = false;
            this.isReadOnly = false;
            this.splitCount = 1;
            this.dealerCode = "";
            this.accountCode = "";
            this.bondNumber = "";
            this.reference = "";
            this.rate = 0;
            this.pendingAmount = 0;
            this.hasFocus = false;
            InitializeControls();
            // The three fonts share the form's font family and differ only in point size: 11, 9
            // and 8.
            headerFont = new System.Drawing.Font(this.Font.Name, 11);
            bodyFont = new System.Drawing.Font(this.Font.Name, 9);
            totalFont = new System.Drawing.Font(this.Font.Name, 8);
            headerColor = System.Drawing.Color.Black;
            accentColor = System.Drawing.Color.White;
            highlightColor = System.Drawing.Color.Gainsboro;
            termCache = new Dalratra.Classes.TowStringsValueCollection();
            PriceButtonsGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // Re-anchors the add button only when the program language is right-to-left; otherwise
            // the button keeps its existing anchoring.
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
                RightAddButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            tagValues = new Dalratra.Classes.StringAndObjectCollection();
            this.SecurityType = SecurityType.ByLevel;
            // Both a successful insert and a successful update end in ExecuteGuideUpdate, so the
            // same cleanup follows either kind of save.
            DataInsertedSuccessfully += new System.EventHandler(OnDataInserted);
            DataUpdateSuccessfully += new System.EventHandler(OnDataUpdated);
            // DetailsList is given to the table panel as its clone grid, and each split table the
            // panel adds is passed to OnSplitTableAdded.
            TablePanel.CloneGrid = DetailsList;
            TablePanel.NewTableAdded += new Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTableEventHandler(OnSplitTableAdded);
        }
        /// <summary>
        /// Only split tables whose control is a DataListDetailsView are wired up; others are left
        /// as they are. For a wired table, its button saves the whole form.
        /// </summary>
        private void OnSplitTableAdded(Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable sForm)
        {
            if (sForm.MyControl is Dalratra.Controls.SpControls.DataListDetailsView)
            {
                ConfigureDetailsView((Dalratra.Controls.SpControls.DataListDetailsView)sForm.MyControl);
                sForm.ButtonClicked += new System.EventHandler(OnTableButtonClicked);
            }
        }
        private void OnTableButtonClicked(object sender, System.EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// Making the view read-only means its rows change only through HandleRowMouseDown.
        /// </summary>
        private void ConfigureDetailsView(Dalratra.Controls.SpControls.DataListDetailsView sForm)
        {
            sForm.ReadOnly = true;
            sForm.RowMouseDown += new System.Windows.Forms.MouseEventHandler(HandleRowMouseDown);
        }
        /// <summary>
        /// Moves one unit of Count from the clicked split-table row back to the DetailsList row
        /// with the same Key. For example, a row Count of 3 with a DetailsList Count of 0 becomes 2
        /// and 1. The DetailsList row for that key must exist.
        /// </summary>
        private void HandleRowMouseDown(object obj, System.Windows.Forms.MouseEventArgs e)
        {
            Dalratra.Controls.SpControls.SpDetailsView row = (Dalratra.Controls.SpControls.SpDetailsView)obj;
            double quantity = 1;
            // Caps the move at what the row holds, so a row Count of 0.5 moves 0.5 and never goes
            // negative.
            if (quantity > row.GetDouble("Count")) quantity = row.GetDouble("Count");
            DetailsList[row.Key]["Count"] = DetailsList[row.Key].GetDouble("Count") + quantity;
            row["Count"] = row.GetDouble("Count") - quantity;
            // The enclosing split table recomputes its total after the counts change.
            System.Windows.Forms.Control parent = Dalratra.Classes.Functions.FindParentByType(row, typeof(Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable));
            if (parent is Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable) ((Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable)parent).SetTotal();
            // A row emptied to 0 or less is removed from its view, and both sides are then
            // redrawn.
            if (row.GetDouble("Count") <= 0) row.MyDetailsView.Controls.Remove(row);
            row.ResitView();
            DetailsList[row.Key].ResitView();
        }
        private void OnDataUpdated(object sender, System.EventArgs e)
        {
            ExecuteGuideUpdate();
        }
        private void OnDataInserted(object sender, System.EventArgs e)
        {
            ExecuteGuideUpdate();
        }
        /// <summary>
        /// Runs only when TableSearch is in its Button2 state with a non-empty value. It looks up
        /// the default-state row for that tree guide and the current record, and deletes it. A
        /// looked-up Guide of 0 or less leaves the table unchanged.
        /// </summary>
        private void ExecuteGuideUpdate()
        {
            if (TableSearch.CurrentState == Dalratra.Controls.SpControls.SelectedState.Button2)
            {
                string treeGuide = TableSearch.Value;
                if (!Dalratra.Classes.Functions.NoText(treeGuide))
                {
                    int stateGuide = (int)Dalratra.Classes.Functions.GetNumber("Select Guide from LostObjectStatesInvalidated Where TreeGuide=" + treeGuide + " And LostObject = " + CurrentGuide + " And IsDefaultState = 1", DataAccessingType.NonQuery);
                    if (stateGuide > 0) Dalratra.Classes.Functions.ExcuteThis("Delete From LostObjectStatesInvalidated Where Guide = " + stateGuide);
                }
            }
        }
        /// <summary>
        /// Replaces any Condition_1 set earlier; LoadSettings calls this last, so its value wins
        /// over the grid-composition query.
        /// </summary>
        public void PublicPrepare()
        {
            TableSearch.Condition_1 = GenStr.CompanyStatesId;
        }
        /// <summary>
        /// Reads three records in turn: the customer, the contract price row keyed by the customer
        /// guide, and the price-table row that contract points to. If any of them is missing, the
        /// method returns early and none of the later setup happens.
        /// </summary>
        private void LoadSettings()
        {
            readerPrimary = Dalratra.Classes.Functions.GetTBReader("Select *From Customers Where Guide = " + GenStr.CustomerGuide + "", DataAccessingType.New);
            if (!readerPrimary.Read()) return;
            lastSelection = Dalratra.Classes.Functions.GetString("Select CompanyName From Customers Where Guide = " + GenStr.CustomerGuide + "", DataAccessingType.NonQuery);
            Reader = Dalratra.Classes.Functions.GetTBReader("Select *From ContractsPrices Where Guide = " + GenStr.CustomerGuide + "", DataAccessingType.New);
            if (!Reader.Read()) return;
            readerTertiary = Dalratra.Classes.Functions.GetTBReader("Select *From ContractsPrices Where Guide = " + Reader.GetString("PricesTableGuide") + "", DataAccessingType.New);
            if (!readerTertiary.Read()) return;
            // The tax-inclusion flag comes from the price-table record, not from the customer's
            // contract row.
            TaxInludeInValue = readerTertiary.GetBoolean("IncludeTaxInValue");
            // Adds one button per state row, ordered by Field. Each button's Tag pairs the row's
            // Guide with its IsMain value, which OnCurrencyButtonClicked reads back. Button names
            // are fresh GUIDs, so they never collide.
            Dalratra.Classes.TBReader currencyReader = Dalratra.Classes.Functions.GetTBReader("Select Guide,Name,IsMain from LostObjectStates order by Field", DataAccessingType.ViewStatic);
            StringAndDouble currency;
            System.Windows.Forms.Control button;
            while (currencyReader.Read())
            {
                currency = new StringAndDouble(currencyReader.GetString("Guide"), currencyReader.GetDouble("IsMain"));
                button = PriceButtonsGroup.AddButton(System.Guid.NewGuid().ToString(), currencyReader.GetString("Name"), System.Drawing.Color.Empty);
                button.Tag = currency;
                button.Click += new System.EventHandler(OnCurrencyButtonClicked);
            }
            // A further button, labelled through Term, opens the credit selector instead of adding
            // a currency amount.
            System.Windows.Forms.Control creditButton = CreateTermButton("BeginningBalance", PriceButtonsGroup, System.Drawing.Color.White);
            creditButton.Click += new System.EventHandler(ShowCreditSelector);
            // Each key is stored twice, once plain and once with the MyModify.Equal suffix. The
            // value is chosen by IsNull between the contract row's column and the price-table
            // row's column.
            ExtraToSave["PriceTable.Guide"] = ExtraToSave["PriceTable.Guide" + MyModify.Equal] = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(Reader["PricesTableGuide"], readerTertiary["PricesTableGuide"]));
            ExtraToSave["Contracts.Guide"] = ExtraToSave["Contracts.Guide" + MyModify.Equal] = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(Reader["ContractGuide"], readerTertiary["ContractGuide"]));
            ExtraToSave["Customers.Guide"] = ExtraToSave["Customers.Guide" + MyModify.Equal] = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(Reader["Guide"], readerTertiary["Guide"]));
            // If any of the three guides is empty, a message is shown and saving is disabled.
            // Otherwise, the contract's currency rate is cached in tagValues.
            if (Dalratra.Classes.Functions.NoText(ExtraToSave["PriceTable.Guide" + MyModify.Equal]) || Dalratra.Classes.Functions.NoText(ExtraToSave["Contracts.Guide" + MyModify.Equal]) || Dalratra.Classes.Functions.NoText(ExtraToSave["Customers.Guide"]))
            {
                Dalratra.Classes.Functions.MsgBox("228");
                SaveButton.Enabled = false;
            }
            else
            {
                tagValues["CurrencyRate"] = (object)Dalratra.Classes.DatabaseValues.CurrencyRate(ExtraToSave["Contracts.Guide" + MyModify.Equal]);
            }
            // Each grid option is optional; when it is set, the matching TableSearch condition
            // becomes a GridTables query filtered by that tag.
            string option = DatabaseProperties.GetGuidOption(DatabaseXtraProperties.DefaultSalesGridGuide);
            if (!Dalratra.Classes.Functions.NoText(option)) TableSearch.Condition_2 = "Select Guide, Name FROM GridTables WHERE TablegridTag = " + option + "";
            option = DatabaseProperties.GetGuidOption(DatabaseXtraProperties.DefaultSalesGridCompositionGuide);
            if (!Dalratra.Classes.Functions.NoText(option)) TableSearch.Condition_1 = "Select Guide, Name FROM GridTables WHERE TablegridTag = " + option + "";
            // Collects at most two bill printers as (printer name, bill option, empty) triples. A
            // pair is added only when both its option and its printer name are set.
            threeStringRows = new System.Collections.Generic.List<ThreeStringsValues>();
            option = DatabaseProperties.GetGuidOption(DatabaseXtraProperties.PrintBillGuide);
            string printerName = DatabaseProperties.GetXtrStrinOption(DatabaseXtraProperties.PrintBillPrinterName);
            if (!Dalratra.Classes.Functions.NoText(option) && !Dalratra.Classes.Functions.NoText(printerName)) threeStringRows.Add(new ThreeStringsValues(printerName, option, ""));
            option = DatabaseProperties.GetGuidOption(DatabaseXtraProperties.PrintBillGuide2);
            printerName = DatabaseProperties.GetXtrStrinOption(DatabaseXtraProperties.PrintBillPrinterName2);
            if (!Dalratra.Classes.Functions.NoText(option) && !Dalratra.Classes.Functions.NoText(printerName)) threeStringRows.Add(new ThreeStringsValues(printerName, option, ""));
            // The posted toggle receives the inverse of the contract row's Default column.
            Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(ToggleButton2, !Reader.GetBoolean("Default"), this, "LostObjects.Posted", "View_Tracking.Proc_TracingObjectPrint", (Dalratra.Controls.EnterDataXtra.SecurityComboBox)null);
            dealerCode = Dalratra.Classes.Functions.CString(Reader["PriceTable.Guide"]);
            accountCode = Dalratra.Classes.Functions.CString(Reader["Guide"]);
            bondNumber = Dalratra.Classes.Functions.GetString("Select Number From Customers Where Guide = " + Reader.GetString("Customers.Guide") + "", DataAccessingType.New);
            reference = Dalratra.Classes.Functions.CString(Dalratra.Classes.Functions.IsNull(Reader["ContractGuide"], readerTertiary["ContractGuide"]));
            // rate uses the same contract guide as the rate cached in tagValues, so the two agree
            // when both are set.
            rate = Dalratra.Classes.DatabaseValues.CurrencyRate(reference);
            // Applies per-company styling. The Number column picks the group, with BillPrinter
            // going to the left group and anything else to the right. GridName picks the setting,
            // and names other than Font and ButtonSize are ignored.
            Dalratra.Classes.TBReader gridReader = Dalratra.Classes.Functions.GetTBReader("Select * from View_PrintBillGrids Where Company = " + Reader.GetString("Customers.Guide") + "", DataAccessingType.ViewStatic);
            while (gridReader.Read())
            {
                Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup buttons = null;
                switch (gridReader.GetString("Number").Trim())
                {
                    case PrintType.BillPrinter:
                        buttons = LeftButtonsGroup;
                        break;
                    default:
                        buttons = RightButtonsGroup;
                        break;
                }
                string[] parts = new string[] { };
                switch (gridReader.GetString("GridName").Trim())
                {
                    case "Font":
                        // Location holds "name;size;bold;italic" and needs at least four parts. A
                        // name with a positive size is required before the font is applied. For
                        // example, "Arial;10;1;1" gives Arial 10 Bold|Italic and "Arial;10;0;1"
                        // gives Italic only.
                        parts = gridReader.GetString("Location").Split(';');
                        if (parts.Length > 3)
                        {
                            string fontName = parts[0];
                            float fontSize = (float)Dalratra.Classes.Functions.CNumber(parts[1]);
                            bool bold = Dalratra.Classes.Functions.CInt(parts[2]) > 0;
                            bool italic = Dalratra.Classes.Functions.CInt(parts[3]) > 0;
                            if (!Dalratra.Classes.Functions.NoText(fontName) && fontSize > 0)
                            {
                                System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                                if (bold) style = System.Drawing.FontStyle.Bold; else style = System.Drawing.FontStyle.Regular;
                                if (italic)
                                {
                                    if (style == System.Drawing.FontStyle.Bold) style |= System.Drawing.FontStyle.Italic; else style = System.Drawing.FontStyle.Italic;
                                }
                                buttons.Font = new System.Drawing.Font(fontName, fontSize, style);
                            }
                        }
                        break;
                    case "ButtonSize":
                        // Location holds "width;height", and both must be positive. For example,
                        // "80;60" sets 80×60 buttons, while "80;0" is ignored.
                        parts = gridReader.GetString("Location").Split(';');
                        if (parts.Length > 1)
                        {
                            int width = Dalratra.Classes.Functions.CInt(parts[0]), height = Dalratra.Classes.Functions.CInt(parts[1]);
                            if (width > 0 && height > 0)
                            {
                                buttons.DefaultButtonSize = new System.Drawing.Size(width, height);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            PublicPrepare();
            InitializeTouchPosColumns();
        }
        /// <summary>
        /// Passes whatever the credit selector dialog returns from ShowMe straight to
        /// AddDelvPaysToDetails.
        /// </summary>
        private void ShowCreditSelector(object o, System.EventArgs e)
        {
            AddDelvPaysToDetails(new Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.FrmSelectCredit().ShowMe());
        }
        /// <summary>
        /// Adds the button to PriceButtonsGroup under a fresh GUID name, with its caption from
        /// Term.
        /// </summary>
        private System.Windows.Forms.Control CreateTermButton(string term, System.Windows.Forms.Control parent, System.Drawing.Color color)
        {
            return PriceButtonsGroup.AddButton(System.Guid.NewGuid().ToString(), Term(term), color);
        }
        /// <summary>
        /// Reading returns the input as it is; writing also recomputes the difference, so every
        /// total change refreshes PriceNumber.
        /// </summary>
        private double Amount
        {
            get { return QuantityInput.Value; }
            set
            {
                QuantityInput.Value = value;
                UpdateDifference();
            }
        }
        /// <summary>
        /// The difference is the input minus the IsMain value of the "_Balance" row in itemsList;
        /// for example, an input of 50 against a balance of 35 shows 15.
        /// </summary>
        private void UpdateDifference()
        {
            PriceNumber.Value = QuantityInput.Value - Dalratra.Classes.Functions.CNumber(itemsList["_Balance"]["IsMain"]);
        }
        /// <summary>
        /// Fixed at 1, so the Ratio in the currency handler divides against a constant unit.
        /// </summary>
        private double UnitRate
        {
            get { return 1; }
        }
        /// <summary>
        /// Fills lastOrderNumber from the database default currency the first time it is empty,
        /// then returns that cached value.
        /// </summary>
        private string DefCurrency
        {
            get
            {
                if (Dalratra.Classes.Functions.NoText(lastOrderNumber)) lastOrderNumber = DatabaseProperties.DefaultCurrency;
                return lastOrderNumber;
            }
        }
        /// <summary>
        /// An empty currency guide falls back to the default currency. Each currency gets one
        /// OrderItems row, keyed by its guide plus Hash.ToBig, which is created on the first click.
        /// </summary>
        private void OnCurrencyButtonClicked(object sender, System.EventArgs e)
        {
            StringAndDouble currency = (StringAndDouble)((System.Windows.Forms.Control)sender).Tag;
            if (Dalratra.Classes.Functions.NoText(currency.Txt)) currency.Txt = DefCurrency;
            double amount = currency.Value;
            string key = currency.Txt + Dalratra.Classes.Hash.ToBig;
            if (!OrderItems.RowExists(key))
            {
                OrderItems.AddRow()[Dalratra.Classes.GeneralRoutines.Guide] = key;
            }
            // A pending TmpQty multiplies this one click and is then reset to 0. For example, an
            // IsMain value of 10 with TmpQty 3 adds 30, and the next click adds 10 again.
            if (TmpQty > 0)
            {
                amount *= TmpQty;
                TmpQty = 0;
            }
            OrderItems[key]["IsMain"] = Dalratra.Classes.Functions.CNumber(OrderItems[key]["IsMain"]) + amount;
            OrderItems[key]["CurrencyName"] = currency.Txt;
            // The row keeps the unscaled amount with a rate of 1; only the running Amount receives
            // the Ratio-scaled value computed next.
            OrderItems[key]["CurrencyRate"] = (object)1;
            amount *= Dalratra.Classes.Functions.Ratio(Dalratra.Classes.DatabaseValues.CurrencyRate(currency.Txt), UnitRate);
            OrderItems[key].ResitView();
            // Adding through the Amount setter also refreshes the difference against the balance.
            Amount = Amount + amount;
        }
    }
}
