using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class StockTransferOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        private bool IsAllowInsert;
        private bool IsAllowUpdate;
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterData.EnterDateData CardInputDate;
        private Dalratra.Controls.EnterData.EnterNumberData CardBillID;
        private Dalratra.Controls.EnterData.EnterDateData CardSalesDate;
        private Dalratra.Controls.EnterData.EnterTextData CardAdvertis;
        private Dalratra.Controls.EnterData.EnterBySearch CardTaker;
        private Dalratra.Controls.EnterData.EnterBySearch CardReciver;
        private Dalratra.Controls.EnterData.EnterDataGrid CardDataGrid;
        private Dalratra.Controls.EnterData.EnterBySearch CardSourceStore;
        private Dalratra.Controls.EnterData.EnterNumberData CardRateData;
        private Dalratra.Controls.EnterData.EnterBySearch CardCurrencySearch;
        private Dalratra.Controls.Ribbon.ObdavoButton CardObdavoButton1;
        private Dalratra.Controls.EnterData.EnterImageData CardImage;
        
        public StockTransferOLD()
        {
            InitializeComponent();
            CommandHolder.Apply(this, Localization.StringTable.GetString2(46280), CommandHolder.Delta);
            TauThreeStateHolder.SetLocation(addButton, new System.Drawing.Point(500, 450), TauThreeStateHolder.Instance01);
            TemplateEngine.SetSize(addButton, new System.Drawing.Size(100, 25), TemplateEngine.Slot1);
            ChatRoom.SetDataSource(addButton, Dalratra.Properties.Resources.BTPrint, ChatRoom.Private);
            TemplateHolder.Apply(addButton, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.Alpha);
        }
        private void Init_Controles()
        {
            System.Data.DataRow CkjlUjUK0 = NavigationBar.GetItem2(SlotHolder02.GetRows(Dalratra.Classes.Functions.GetTable(Localization.StringTable.GetString2(1313954), DataAccessingType._SQLAccess), SlotHolder02.Slot1), 0, NavigationBar.Shared);
            CardDataGrid.AddSearchColumn(Localization.StringTable.GetString2(21854), Translator.Term(Localization.StringTable.GetString2(25644)), Localization.StringTable.GetString2(218394), Localization.StringTable.GetString2(1314108), Localization.StringTable.GetString2(436908), true, Localization.StringTable.GetString2(6330), null, "", "", Localization.StringTable.GetString2(26258), "", "", "", 175, false, Localization.StringTable.GetString2(46156), SearchControlType.Items);
            CardDataGrid.AddNumber(Localization.StringTable.GetString2(22378),true,DatabaseProperties.QuantityFormat,"","","");
            CardDataGrid.AddSearchColumn(Localization.StringTable.GetString2(26258), Translator.Term(Localization.StringTable.GetString2(26258)), Localization.StringTable.GetString2(447308), Localization.StringTable.GetString2(190836), Localization.StringTable.GetString2(190836), false, Localization.StringTable.GetString2(5704), null, Localization.StringTable.GetString2(447324), Localization.StringTable.GetString2(447380), "", Localization.StringTable.GetString2(447458), "", Localization.StringTable.GetString2(21854), 100, true, "", SearchControlType.None);
            CardDataGrid.AddText(Localization.StringTable.GetString2(12624));
            CardDataGrid.AddExtraCol(Localization.StringTable.GetString2(49400),Translator.Term(Localization.StringTable.GetString2(49460)),Localization.StringTable.GetString2(447164),Localization.StringTable.GetString2(21854));
            CardDataGrid.AddExtraCol(Localization.StringTable.GetString2(49440), Translator.Term(Localization.StringTable.GetString2(49482)), Localization.StringTable.GetString2(447180), Localization.StringTable.GetString2(21854));
            CardDataGrid.AddExtraCol(Localization.StringTable.GetString2(447196), Translator.Term(Localization.StringTable.GetString2(146286)), Localization.StringTable.GetString2(447004), Localization.StringTable.GetString2(21854));
            CardDataGrid.AddExtraCol(Localization.StringTable.GetString2(19232), Translator.Term(Localization.StringTable.GetString2(19254)), Localization.StringTable.GetString2(446988), Localization.StringTable.GetString2(21854));
            CardDataGrid.AddExtraCol(Localization.StringTable.GetString2(448522), Translator.Term(Localization.StringTable.GetString2(192466)), Localization.StringTable.GetString2(1314186), Localization.StringTable.GetString2(21854));
            CardCurrencySearch.DefaultKey = DatabaseProperties.DefaultCurrency;
            CardDataGrid.AddText(Localization.StringTable.GetString2(29954),Translator.Term(Localization.StringTable.GetString2(61816)),150,false);
            CardSourceStore.Value = Localization.StringTable.GetString2(46280);
            CardDataGrid.LoadStyle();
            IsAllowInsert = !Dalratra.Classes.DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25080),false);
            IsAllowUpdate = !Dalratra.Classes.DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25128),false);
        }

        private void Form_Deactivate(object sender, System.EventArgs e)
        {
        }

        private void Form_DataUpdatedSuccessfuly(object sender, System.EventArgs e)
        {
            InsertStoreTransfareOut(CurrentGuide);
        }
        
        public void InsertStoreTransfareOut(string BillID)
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(1314202), EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)), Localization.StringTable.GetString2(1314278), InstanceHolder26.Slot01));

            double salesDate = CardSalesDate.DateValue;
            double inputDate = CardInputDate.DateValue;
            string[] parts = new string[]
            {
                Localization.StringTable.GetString2(1314388),
                EscapeSql(CardTaker.Value),
                Localization.StringTable.GetString2(4984),
                NumberFormatter.Format(ref salesDate, NumberFormatter.Current),
                Localization.StringTable.GetString2(5004),
                NumberFormatter.Format(ref inputDate, NumberFormatter.Current),
                Localization.StringTable.GetString2(5020),
                EscapeSql(DatabaseProperties.DefaultCurrency),
                Localization.StringTable.GetString2(4984),
                EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)),
                Localization.StringTable.GetString2(1314670),
                EscapeSql(ValueAccessor.ToUpperText(CardAdvertis, ValueAccessor.Slot07)),
                Localization.StringTable.GetString2(2094)
            };
            Dalratra.Classes.Functions.ExcuteThis(PrinterSetup.Join(parts, PrinterSetup.Default));

           string sql=Dalratra.Classes.Functions.GetString(Localization.StringTable.GetString2(1314682), DataAccessingType._MSAccess);
            
           CardDataGrid.SaveData(sql);
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        private void Form_DataInsertSuccessfuly(object sender, System.EventArgs e)
        {
            InsertStoreTransfareOut(CurrentGuide);
        }
        
        private void Form_RecordShown(object sender, System.EventArgs e)
        {
            CardTaker.Value = Dalratra.Classes.Functions.GetString(UploadLimiter.MergeText(Localization.StringTable.GetString2(1314928), EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)), UploadLimiter.Joiner), DataAccessingType._MSAccess);
        }

        private void Form_DataDeleted(object sender, System.EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(1314202), EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)), Localization.StringTable.GetString2(1314278), InstanceHolder26.Slot01));
        }
        
        private void Form_Shown(object sender, System.EventArgs e)
        {
            AnchorSetter.SetAnchor(MySec, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
        }
        
        private void Form_FormLoaded(object sender, System.EventArgs e)
        {
            Init_Controles();
        }
        
        private void FillItemName(int index)
        {
            if (!WorkbookHolder.MoveNext(ColumnLookup.Find(GridColumns.GetColumns(CardDataGrid, GridColumns.Instance01), Localization.StringTable.GetString2(29954), ColumnLookup.ByKey), WorkbookHolder.Xi))
                return;

            string ItemID = Dalratra.Classes.Functions.CString(CardDataGrid[Localization.StringTable.GetString2(21854), index]);

            if (ProductCategories.Compare(ItemID, ProductCategories.Produce) > 0)
            {
                string ItemName = Dalratra.Classes.DatabaseValues.ItemStatementName(ItemID);
                CardDataGrid[Localization.StringTable.GetString2(29954), index] = ItemName;
            }
        }

        private string GetColumnKey(int colIndex)
        {
            return Dalratra.Classes.Functions.CString(ValueAccessor.ToUpperText(CalendarView.GetCell(GridColumns.GetColumns(CardDataGrid, GridColumns.Instance01), colIndex, CalendarView.Month), ValueAccessor.Slot13));
        }

        private void CardDataGrid_AfterCommitEdit(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            if (StringMatcher.MatchesText(GetColumnKey(e.ColIndex), Localization.StringTable.GetString2(21854), StringMatcher.Ordinal))
            {
                FillItemName(e.RowIndex);
            }
        }

        private void CardDataGrid_EllipsisButtonClick(object sender, TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            if (StringMatcher.MatchesText(GetColumnKey(e.ColIndex), Localization.StringTable.GetString2(21854), StringMatcher.Ordinal))
            {
                FillItemName(e.RowIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ComponentActions.Apply(components, ComponentActions.OpenPrice);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGRowPattern[] rowPatterns = new TenTec.Windows.iGridLib.iGRowPattern[38];
            TenTec.Windows.iGridLib.iGCellPattern[] cellPatterns = new TenTec.Windows.iGridLib.iGCellPattern[38];
            for (int index = 0; index < rowPatterns.Length; index++)
            {
                rowPatterns[index] = new TenTec.Windows.iGridLib.iGRowPattern();
                cellPatterns[index] = new TenTec.Windows.iGridLib.iGCellPattern();
            }
            CardInputDate = new Dalratra.Controls.EnterData.EnterDateData();
            CardBillID = new Dalratra.Controls.EnterData.EnterNumberData();
            CardSalesDate = new Dalratra.Controls.EnterData.EnterDateData();
            CardAdvertis = new Dalratra.Controls.EnterData.EnterTextData();
            CardTaker = new Dalratra.Controls.EnterData.EnterBySearch();
            CardReciver = new Dalratra.Controls.EnterData.EnterBySearch();
            CardDataGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            CardSourceStore = new Dalratra.Controls.EnterData.EnterBySearch();
            CardRateData = new Dalratra.Controls.EnterData.EnterNumberData();
            CardCurrencySearch = new Dalratra.Controls.EnterData.EnterBySearch();
            CardObdavoButton1 = new Dalratra.Controls.Ribbon.ObdavoButton();
            CardImage = new Dalratra.Controls.EnterData.EnterImageData();
            System.Windows.Forms.Control panel = obdavoPanel1;
            ComponentActions.Apply(obdavoPanel1, ComponentActions.AskPrice);
            ComponentActions.Apply(Errp, ComponentActions.BidPrice);
            ComponentActions.Apply(CardDataGrid, ComponentActions.BidPrice);
            ComponentActions.Apply(CardImage, ComponentActions.BidPrice);
            ComponentActions.Apply(this, ComponentActions.BidSize);
            // MySec
            TauThreeStateHolder.SetLocation(MySec, new System.Drawing.Point(367, 77), TauThreeStateHolder.Instance01);
            TemplateEngine.SetSize(MySec, new System.Drawing.Size(254, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(MySec, 124, GammaFourStateHolder.Instance15);
            // obdavoPanel1
            TransformHolder.AddChild(panel.Controls, CardObdavoButton1, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardImage, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardRateData, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardCurrencySearch, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardSourceStore, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardDataGrid, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardReciver, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardTaker, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardSalesDate, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardBillID, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardInputDate, TransformHolder.Primary);
            TransformHolder.AddChild(panel.Controls, CardAdvertis, TransformHolder.Primary);
            TemplateEngine.SetSize(obdavoPanel1, new System.Drawing.Size(644, 511), TemplateEngine.Slot1);
            ProductReview.AddOrdered(panel.Controls, CardAdvertis, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardInputDate, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardBillID, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardSalesDate, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardTaker, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardReciver, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardDataGrid, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardSourceStore, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardCurrencySearch, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, MySec, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardRateData, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardImage, 0, ProductReview.Shared);
            ProductReview.AddOrdered(panel.Controls, CardObdavoButton1, 0, ProductReview.Shared);
            // CardInputDate
            CardInputDate.ClearOnNew = false;
            BetaTwoStateHolder.Apply(CardInputDate, Localization.StringTable.GetString2(252870), BetaTwoStateHolder.Instance09);
            CardInputDate.DateValue = 40614d;
            CardInputDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 45, 58, 194);
            ProductFields.Apply(CardInputDate, false, ProductFields.Manufacturer);
            SlotHolder09.Apply(CardInputDate, Elegant.Ui.DateTimePickerFormat.Time, SlotHolder09.Slot1);
            CommandHolder.Apply(CardInputDate, Localization.StringTable.GetString2(1315132), CommandHolder.Theta);
            CommandHolder.Apply(CardInputDate, Localization.StringTable.GetString2(89344), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardInputDate, new System.Drawing.Point(266, 10), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardInputDate, Localization.StringTable.GetString2(252966), CommandHolder.Alpha);
            CardInputDate.ReadOnly = false;
            CardInputDate.SaveInField = Localization.StringTable.GetString2(13190);
            CardInputDate.SaveLoadTime = false;
            TemplateEngine.SetSize(CardInputDate, new System.Drawing.Size(181, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardInputDate, 22, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(CardInputDate, 81, GammaFourStateHolder.Instance15);
            CardInputDate.UseDefaultDate = false;
            SlotHolderQ.Apply(CardInputDate, new System.DateTime?(new System.DateTime(2011, 3, 14, 17, 16, 10, 120)), SlotHolderQ.Value);
            CardInputDate.Word = Localization.StringTable.GetString2(31268);
            // CardBillID
            CardBillID.AllowPart = true;
            CardBillID.AutoNumber = true;
            CardBillID.CaptionLenght = 18;
            CardBillID.CaptionWidth = 125;
            CardBillID.ClearOnNew = false;
            CardBillID.Formatetype = IFormatetype.Custom;
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(1315208), CommandHolder.Theta);
            CardBillID.IsNeeded = false;
            CardBillID.IsUnique = false;
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(150870), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardBillID, new System.Drawing.Point(25, 10), TauThreeStateHolder.Instance01);
            TemplateEngine.SetSize(CardBillID, new System.Drawing.Size(264, 21), TemplateEngine.Slot8);
            TemplateEngine.SetSize(CardBillID, new System.Drawing.Size(100, 21), TemplateEngine.Slot4);
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(175188), CommandHolder.Alpha);
            CardBillID.Number = 0d;
            CardBillID.NumberCustomFormat = Localization.StringTable.GetString2(369864);
            CardBillID.PassChar = '\0';
            CardBillID.RelatedLabel = null;
            CardBillID.ReserveWord = "";
            CardBillID.SaveInField = Localization.StringTable.GetString2(25270);
            TemplateEngine.SetSize(CardBillID, new System.Drawing.Size(228, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardBillID, 23, GammaFourStateHolder.Instance05);
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(10162), CommandHolder.Epsilon);
            SlotHolder60.Apply(CardBillID, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.Slot2);
            GammaFourStateHolder.Apply(CardBillID, 129, GammaFourStateHolder.Instance15);
            CardBillID.Value = Localization.StringTable.GetString2(10162);
            CardBillID.Word = Localization.StringTable.GetString2(31426);
            // CardSalesDate
            CardSalesDate.ClearOnNew = false;
            BetaTwoStateHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(252870), BetaTwoStateHolder.Instance09);
            CardSalesDate.DateValue = 40614d;
            CardSalesDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 45, 58, 261);
            SlotHolder09.Apply(CardSalesDate, Elegant.Ui.DateTimePickerFormat.Time, SlotHolder09.Slot1);
            CommandHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(1315284), CommandHolder.Theta);
            CommandHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(150870), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardSalesDate, new System.Drawing.Point(25, 44), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(1315360), CommandHolder.Alpha);
            CardSalesDate.ReadOnly = false;
            CardSalesDate.SaveInField = Localization.StringTable.GetString2(31634);
            CardSalesDate.SaveLoadTime = false;
            TemplateEngine.SetSize(CardSalesDate, new System.Drawing.Size(228, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardSalesDate, 18, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(CardSalesDate, 116, GammaFourStateHolder.Instance15);
            CardSalesDate.UseDefaultDate = false;
            SlotHolderQ.Apply(CardSalesDate, new System.DateTime?(new System.DateTime(2011, 3, 14, 17, 16, 10, 120)), SlotHolderQ.Value);
            CardSalesDate.Word = Localization.StringTable.GetString2(31606);
            // CardAdvertis
            AnchorSetter.SetAnchor(CardAdvertis, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardAdvertis.CaptionLenght = 18;
            CardAdvertis.CaptionWidth = 125;
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(1315376), CommandHolder.Theta);
            CardAdvertis.IsNeeded = false;
            CardAdvertis.IsUnique = false;
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(150870), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardAdvertis, new System.Drawing.Point(289, 44), TauThreeStateHolder.Instance01);
            TemplateEngine.SetSize(CardAdvertis, new System.Drawing.Size(100, 21), TemplateEngine.Slot4);
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(32314), CommandHolder.Alpha);
            CardAdvertis.PassChar = '\0';
            CardAdvertis.RelatedLabel = null;
            CardAdvertis.SaveInField = Localization.StringTable.GetString2(13206);
            TemplateEngine.SetSize(CardAdvertis, new System.Drawing.Size(332, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardAdvertis, 24, GammaFourStateHolder.Instance05);
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(215796), CommandHolder.Epsilon);
            GammaFourStateHolder.Apply(CardAdvertis, 233, GammaFourStateHolder.Instance15);
            CardAdvertis.Value = Localization.StringTable.GetString2(215796);
            CardAdvertis.Word = Localization.StringTable.GetString2(13206);
            // CardTaker
            CardTaker.AlwaysSearch = false;
            AnchorSetter.SetAnchor(CardTaker, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardTaker.AutoSave = false;
            CardTaker.ClearOnNew = true;
            CardTaker.DefaultKey = "";
            CommandHolder.Apply(CardTaker, Localization.StringTable.GetString2(1315452), CommandHolder.Theta);
            CardTaker.IsNeeded = true;
            CommandHolder.Apply(CardTaker, Localization.StringTable.GetString2(150870), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardTaker, new System.Drawing.Point(25, 77), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardTaker, Localization.StringTable.GetString2(47212), CommandHolder.Alpha);
            CardTaker.OrderByColumn = "";
            CardTaker.RelatedLabel = null;
            CardTaker.ReturnFields = Localization.StringTable.GetString2(183350);
            CardTaker.SaveInField = "";
            CardTaker.SearchFor = SearchControlType.Stors;
            CardTaker.SearchIDField = Localization.StringTable.GetString2(6330);
            CardTaker.SearchinFields = Localization.StringTable.GetString2(183350);
            CardTaker.SearchSource = Localization.StringTable.GetString2(183194);
            TemplateEngine.SetSize(CardTaker, new System.Drawing.Size(300, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardTaker, 27, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(CardTaker, 201, GammaFourStateHolder.Instance15);
            CardTaker.Value = "";
            CardTaker.Word = Localization.StringTable.GetString2(47188);
            // CardReciver
            CardReciver.AlwaysSearch = false;
            AnchorSetter.SetAnchor(CardReciver, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardReciver.AutoSave = true;
            CardReciver.ClearOnNew = true;
            CardReciver.DefaultKey = "";
            CommandHolder.Apply(CardReciver, Localization.StringTable.GetString2(1315528), CommandHolder.Theta);
            CardReciver.IsNeeded = true;
            CommandHolder.Apply(CardReciver, Localization.StringTable.GetString2(150870), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardReciver, new System.Drawing.Point(25, 109), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardReciver, Localization.StringTable.GetString2(47062), CommandHolder.Alpha);
            CardReciver.OrderByColumn = "";
            CardReciver.RelatedLabel = null;
            CardReciver.ReturnFields = Localization.StringTable.GetString2(183350);
            CardReciver.SaveInField = Localization.StringTable.GetString2(31776);
            CardReciver.SearchFor = SearchControlType.Stors;
            CardReciver.SearchIDField = Localization.StringTable.GetString2(6330);
            CardReciver.SearchinFields = Localization.StringTable.GetString2(183350);
            CardReciver.SearchSource = Localization.StringTable.GetString2(183194);
            TemplateEngine.SetSize(CardReciver, new System.Drawing.Size(300, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardReciver, 27, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(CardReciver, 201, GammaFourStateHolder.Instance15);
            CardReciver.Value = "";
            CardReciver.Word = Localization.StringTable.GetString2(47042);
            // CardDataGrid
            CardDataGrid.AllowAddRows = true;
            CardDataGrid.AllowDeleteRow = true;
            CardDataGrid.AllowPasteData = true;
            AnchorSetter.SetAnchor(CardDataGrid, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardDataGrid.AutoFillColumnSize = false;
            CardDataGrid.AutoLoadFormData = true;
            CardDataGrid.AutoRecalc = true;
            CardDataGrid.AutoSaveWithForm = true;
            CardDataGrid.CurrentID = "";
            CardDataGrid.EntersColumns = new string[0];
            CardDataGrid.FieldsToFill = "";
            CardDataGrid.FieldToReturn = "";
            ColorPalette3.SetFont(CardDataGrid, new System.Drawing.Font(Localization.StringTable.GetString2(1246), 8.5f), ColorPalette3.Font);
            SlotHolderAC.AddControl(CardDataGrid, ColorResolver.LookupSetting(ColorResolver.WindowColor), SlotHolderAC.Slot05);
            RowRemover.Apply(ZipArchive.Get(CardDataGrid, ZipArchive.Part), 20, RowRemover.Slot03);
            CardDataGrid.IDField = Localization.StringTable.GetString2(5704);
            CardDataGrid.IsNeeded = true;
            CardDataGrid.KeyField = "";
            CardDataGrid.LoadFromSource = "";
            TauThreeStateHolder.SetLocation(CardDataGrid, new System.Drawing.Point(12, 141), TauThreeStateHolder.Instance01);
            CardDataGrid.MainField = Localization.StringTable.GetString2(13880);
            CommandHolder.Apply(CardDataGrid, Localization.StringTable.GetString2(30712), CommandHolder.Alpha);
            CardDataGrid.OrderByColumn = "";
            ProductFields.Apply(CardDataGrid, false, ProductFields.Image);
            CardDataGrid.RecalcCol1 = false;
            CardDataGrid.ReCalcMyForm = false;
            CardDataGrid.RowHieght = 16;
            TenTec.Windows.iGridLib.iGRowCollection gridRows = GridMembers.GetRows(CardDataGrid, GridMembers.Slot01);
            SigmaStateHolder.Apply(gridRows, rowPatterns, cellPatterns, SigmaStateHolder.Instance01);
            CardDataGrid.RowsCount = 9999;
            CardDataGrid.SaveInTable = Localization.StringTable.GetString2(30734);
            ProductFields.Apply(CardDataGrid, false, ProductFields.Warranty);
            TemplateEngine.SetSize(CardDataGrid, new System.Drawing.Size(620, 298), TemplateEngine.Slot1);
            MenuItems.SetFlag(CardDataGrid, true, MenuItems.DeleteItem);
            GammaFourStateHolder.Apply(CardDataGrid, 28, GammaFourStateHolder.Instance05);
            DateRange.Apply(CardDataGrid, null, DateRange.Shared);
            SlotHolderAC.AddControl(SocketOptions.Get(CardDataGrid, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.WindowColor), SlotHolderAC.Slot06);
            CardDataGrid.UseProgramStyle = true;
            CardDataGrid.UseUltraColors = true;
            CardDataGrid.Word = "";
            UserProfile2.Bind(CardDataGrid, new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(CardDataGrid_AfterCommitEdit), UserProfile2.Primary);
            EllipsisClickBinder.Bind(CardDataGrid, new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(CardDataGrid_EllipsisButtonClick), EllipsisClickBinder.Handler);
            // CardSourceStore
            CardSourceStore.AlwaysSearch = false;
            CardSourceStore.AutoSave = true;
            CardSourceStore.ClearOnNew = false;
            CardSourceStore.DefaultKey = Localization.StringTable.GetString2(46280);
            CommandHolder.Apply(CardSourceStore, Localization.StringTable.GetString2(1315604), CommandHolder.Theta);
            CardSourceStore.IsNeeded = false;
            CommandHolder.Apply(CardSourceStore, Localization.StringTable.GetString2(171806), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardSourceStore, new System.Drawing.Point(417, 77), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardSourceStore, Localization.StringTable.GetString2(436106), CommandHolder.Alpha);
            CardSourceStore.OrderByColumn = "";
            CardSourceStore.RelatedLabel = null;
            CardSourceStore.ReturnFields = Localization.StringTable.GetString2(66242);
            CardSourceStore.SaveInField = Localization.StringTable.GetString2(13880);
            CardSourceStore.SearchFor = SearchControlType.None;
            CardSourceStore.SearchIDField = Localization.StringTable.GetString2(6330);
            CardSourceStore.SearchinFields = Localization.StringTable.GetString2(66242);
            CardSourceStore.SearchSource = Localization.StringTable.GetString2(78700);
            TemplateEngine.SetSize(CardSourceStore, new System.Drawing.Size(204, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardSourceStore, 29, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(CardSourceStore, 87, GammaFourStateHolder.Instance15);
            CardSourceStore.Value = "";
            SlotHolderV.Apply(CardSourceStore, false, SlotHolderV.Slot18);
            CardSourceStore.Word = Localization.StringTable.GetString2(58806);
            // CardRateData
            CardRateData.AllowPart = true;
            AnchorSetter.SetAnchor(CardRateData, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardRateData.AutoNumber = false;
            CardRateData.CaptionLenght = 18;
            CardRateData.CaptionWidth = 125;
            CardRateData.ClearOnNew = false;
            CardRateData.Formatetype = IFormatetype.Rate;
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(1315680), CommandHolder.Theta);
            CardRateData.IsNeeded = true;
            CardRateData.IsUnique = false;
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(32290), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardRateData, new System.Drawing.Point(345, 109), TauThreeStateHolder.Instance01);
            TemplateEngine.SetSize(CardRateData, new System.Drawing.Size(206, 21), TemplateEngine.Slot8);
            TemplateEngine.SetSize(CardRateData, new System.Drawing.Size(100, 21), TemplateEngine.Slot4);
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(31024), CommandHolder.Alpha);
            CardRateData.Number = 0d;
            CardRateData.NumberCustomFormat = Localization.StringTable.GetString2(220178);
            CardRateData.PassChar = '\0';
            CardRateData.RelatedLabel = null;
            CardRateData.ReserveWord = "";
            CardRateData.SaveInField = Localization.StringTable.GetString2(31012);
            TemplateEngine.SetSize(CardRateData, new System.Drawing.Size(206, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardRateData, 31, GammaFourStateHolder.Instance05);
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(644330), CommandHolder.Epsilon);
            SlotHolder60.Apply(CardRateData, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.Slot2);
            GammaFourStateHolder.Apply(CardRateData, 89, GammaFourStateHolder.Instance15);
            CardRateData.Value = Localization.StringTable.GetString2(644330);
            SlotHolderV.Apply(CardRateData, false, SlotHolderV.Slot18);
            CardRateData.Word = Localization.StringTable.GetString2(31012);
            // CardCurrencySearch
            CardCurrencySearch.AlwaysSearch = false;
            AnchorSetter.SetAnchor(CardCurrencySearch, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardCurrencySearch.AutoSave = true;
            CardCurrencySearch.ClearOnNew = true;
            CardCurrencySearch.DefaultKey = "";
            CommandHolder.Apply(CardCurrencySearch, Localization.StringTable.GetString2(1315756), CommandHolder.Theta);
            CardCurrencySearch.IsNeeded = true;
            CommandHolder.Apply(CardCurrencySearch, Localization.StringTable.GetString2(32290), CommandHolder.Sigma);
            TauThreeStateHolder.SetLocation(CardCurrencySearch, new System.Drawing.Point(345, 77), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardCurrencySearch, Localization.StringTable.GetString2(30880), CommandHolder.Alpha);
            CardCurrencySearch.OrderByColumn = "";
            CardCurrencySearch.RelatedLabel = null;
            CardCurrencySearch.ReturnFields = Localization.StringTable.GetString2(12672);
            CardCurrencySearch.SaveInField = Localization.StringTable.GetString2(11784);
            CardCurrencySearch.SearchFor = SearchControlType.None;
            CardCurrencySearch.SearchIDField = Localization.StringTable.GetString2(6330);
            CardCurrencySearch.SearchinFields = Localization.StringTable.GetString2(12672);
            CardCurrencySearch.SearchSource = Localization.StringTable.GetString2(180188);
            TemplateEngine.SetSize(CardCurrencySearch, new System.Drawing.Size(230, 21), TemplateEngine.Slot1);
            GammaFourStateHolder.Apply(CardCurrencySearch, 30, GammaFourStateHolder.Instance05);
            GammaFourStateHolder.Apply(CardCurrencySearch, 161, GammaFourStateHolder.Instance15);
            CardCurrencySearch.Value = "";
            SlotHolderV.Apply(CardCurrencySearch, false, SlotHolderV.Slot18);
            CardCurrencySearch.Word = Localization.StringTable.GetString2(30860);
            // CardObdavoButton1
            AnchorSetter.SetAnchor(CardObdavoButton1, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            CardObdavoButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(CardObdavoButton1, Localization.StringTable.GetString2(1315832), CommandHolder.Theta);
            TauThreeStateHolder.SetLocation(CardObdavoButton1, new System.Drawing.Point(73, 442), TauThreeStateHolder.Instance01);
            CardObdavoButton1.MyCommand = "";
            CommandHolder.Apply(CardObdavoButton1, Localization.StringTable.GetString2(47468), CommandHolder.Alpha);
            TemplateEngine.SetSize(CardObdavoButton1, new System.Drawing.Size(117, 60), TemplateEngine.Slot1);
            CardObdavoButton1.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(CardObdavoButton1, 44, GammaFourStateHolder.Instance05);
            CommandHolder.Apply(CardObdavoButton1, Localization.StringTable.GetString2(47488), CommandHolder.Epsilon);
            CardObdavoButton1.Word = Localization.StringTable.GetString2(47488);
            // CardImage
            AnchorSetter.SetAnchor(CardImage, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Target);
            SlotHolderAC.AddControl(CardImage, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.Slot01);
            BorderStyleSetter.SetBorder(CardImage, System.Windows.Forms.BorderStyle.FixedSingle, BorderStyleSetter.Border);
            CardImage.BrowseButton = CardObdavoButton1;
            TauThreeStateHolder.SetLocation(CardImage, new System.Drawing.Point(11, 442), TauThreeStateHolder.Instance01);
            CommandHolder.Apply(CardImage, Localization.StringTable.GetString2(47520), CommandHolder.Alpha);
            CardImage.SaveInField = Localization.StringTable.GetString2(7304);
            TemplateEngine.SetSize(CardImage, new System.Drawing.Size(59, 60), TemplateEngine.Slot1);
            SlotHolderG.Apply(CardImage, System.Windows.Forms.PictureBoxSizeMode.Zoom, SlotHolderG.Primary);
            GammaFourStateHolder.Apply(CardImage, 43, GammaFourStateHolder.Instance16);
            ProductFields.Apply(CardImage, false, ProductFields.Model);
            CardImage.Word = Localization.StringTable.GetString2(47488);
            // StockTransferOLD
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.Value01);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.Mode);
            Card_SecurityType = CardSecurityType.Bill;
            CardCurrency = CardCurrencySearch;
            CardCurrencyRate = CardRateData;
            CardDate = CardInputDate;
            TemplateEngine.SetSize(this, new System.Drawing.Size(644, 511), TemplateEngine.FormSize);
            MyDataSource = Localization.StringTable.GetString2(36930);
            MyDataSourceCondition = Localization.StringTable.GetString2(1315908);
            MySecurityType = SecurityType.ByLevel;
            CommandHolder.Apply(this, Localization.StringTable.GetString2(590582), CommandHolder.Delta);
            CommandHolder.Apply(this, Localization.StringTable.GetString2(47662), CommandHolder.Epsilon);
            Word = Localization.StringTable.GetString2(47662);
            SlotHolderAM.AttachHandler(this, new System.EventHandler(Form_Deactivate), SlotHolderAM.Slot02);
            DataInsertSuccessfuly += new System.EventHandler(Form_DataInsertSuccessfuly);
            SlotHolderAM.AttachHandler(this, new System.EventHandler(Form_Shown), SlotHolderAM.Slot07);
            RecordShown += new System.EventHandler(Form_RecordShown);
            DataDeleted += new System.EventHandler(Form_DataDeleted);
            DataUpdatedSuccessfuly += new System.EventHandler(Form_DataUpdatedSuccessfuly);
            FormLoaded += new System.EventHandler(Form_FormLoaded);
            ProductReview.AddOrdered(Controls, obdavoPanel1, 0, ProductReview.Shared);
            SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.Slot05);
            ControlInitializer.Apply(obdavoPanel1, ControlInitializer.Layout);
            ComponentActions.Apply(Errp, ComponentActions.AskSize);
            ComponentActions.Apply(CardDataGrid, ComponentActions.AskSize);
            ComponentActions.Apply(CardImage, ComponentActions.AskSize);
            SlotHolderV.Apply(this, false, SlotHolderV.Slot06);
        }
    }
}
