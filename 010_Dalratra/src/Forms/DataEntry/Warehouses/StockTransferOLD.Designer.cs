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
            CommandHolder.Apply(this, Localization.StringTable.GetString2(46280), CommandHolder.Name);
            TauThreeStateHolder.SetLocation(addButton, new System.Drawing.Point(500, 450), TauThreeStateHolder.Location);
            TemplateEngine.SetSize(addButton, new System.Drawing.Size(100, 25), TemplateEngine.Size);
            ChatRoom.SetDataSource(addButton, Dalratra.Properties.Resources.BTPrint, ChatRoom.Private);
            TemplateHolder.Apply(addButton, System.Drawing.ContentAlignment.MiddleLeft, TemplateHolder.ImageAlign);
        }
        private void Init_Controles()
        {
            System.Data.DataRow CkjlUjUK0 = NavigationBar.GetItem2(SlotHolder02.GetRows(Dalratra.Classes.Functions.GetTable(Localization.StringTable.GetString2(1313954), DataAccessingType._SQLAccess), SlotHolder02.Rows), 0, NavigationBar.Item);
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
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(1314202), EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)), Localization.StringTable.GetString2(1314278), InstanceHolder26.Concat));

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
            Dalratra.Classes.Functions.ExcuteThis(PrinterSetup.Join(parts, PrinterSetup.Concat));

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
            CardTaker.Value = Dalratra.Classes.Functions.GetString(UploadLimiter.MergeText(Localization.StringTable.GetString2(1314928), EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)), UploadLimiter.Concat), DataAccessingType._MSAccess);
        }

        private void Form_DataDeleted(object sender, System.EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(1314202), EscapeSql(ValueAccessor.ToUpperText(CardBillID, ValueAccessor.Slot07)), Localization.StringTable.GetString2(1314278), InstanceHolder26.Concat));
        }
        
        private void Form_Shown(object sender, System.EventArgs e)
        {
            AnchorSetter.SetAnchor(MySec, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
        }
        
        private void Form_FormLoaded(object sender, System.EventArgs e)
        {
            Init_Controles();
        }
        
        private void FillItemName(int index)
        {
            if (!WorkbookHolder.MoveNext(ColumnLookup.Find(GridColumns.GetColumns(CardDataGrid, GridColumns.Instance01), Localization.StringTable.GetString2(29954), ColumnLookup.Item), WorkbookHolder.Visible))
                return;

            string ItemID = Dalratra.Classes.Functions.CString(CardDataGrid[Localization.StringTable.GetString2(21854), index]);

            if (ProductCategories.Compare(ItemID, ProductCategories.Length) > 0)
            {
                string ItemName = Dalratra.Classes.DatabaseValues.ItemStatementName(ItemID);
                CardDataGrid[Localization.StringTable.GetString2(29954), index] = ItemName;
            }
        }

        private string GetColumnKey(int colIndex)
        {
            return Dalratra.Classes.Functions.CString(ValueAccessor.ToUpperText(CalendarView.GetCell(GridColumns.GetColumns(CardDataGrid, GridColumns.Instance01), colIndex, CalendarView.ItemProperty), ValueAccessor.Slot13));
        }

        private void CardDataGrid_AfterCommitEdit(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            if (StringMatcher.MatchesText(GetColumnKey(e.ColIndex), Localization.StringTable.GetString2(21854), StringMatcher.EqualsOperation))
            {
                FillItemName(e.RowIndex);
            }
        }

        private void CardDataGrid_EllipsisButtonClick(object sender, TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            if (StringMatcher.MatchesText(GetColumnKey(e.ColIndex), Localization.StringTable.GetString2(21854), StringMatcher.EqualsOperation))
            {
                FillItemName(e.RowIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ComponentActions.Apply(components, ComponentActions.Dispose);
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
            ComponentActions.Apply(obdavoPanel1, ComponentActions.SuspendLayout);
            ComponentActions.Apply(Errp, ComponentActions.BeginInit);
            ComponentActions.Apply(CardDataGrid, ComponentActions.BeginInit);
            ComponentActions.Apply(CardImage, ComponentActions.BeginInit);
            ComponentActions.Apply(this, ComponentActions.SuspendLayout);
            // MySec
            TauThreeStateHolder.SetLocation(MySec, new System.Drawing.Point(367, 77), TauThreeStateHolder.Location);
            TemplateEngine.SetSize(MySec, new System.Drawing.Size(254, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(MySec, 124, GammaFourStateHolder.TextEditorWidth);
            // obdavoPanel1
            TransformHolder.AddChild(panel.Controls, CardObdavoButton1, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardImage, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardRateData, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardCurrencySearch, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardSourceStore, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardDataGrid, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardReciver, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardTaker, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardSalesDate, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardBillID, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardInputDate, TransformHolder.Add);
            TransformHolder.AddChild(panel.Controls, CardAdvertis, TransformHolder.Add);
            TemplateEngine.SetSize(obdavoPanel1, new System.Drawing.Size(644, 511), TemplateEngine.Size);
            ProductReview.AddOrdered(panel.Controls, CardAdvertis, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardInputDate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardBillID, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardSalesDate, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardTaker, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardReciver, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardDataGrid, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardSourceStore, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardCurrencySearch, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, MySec, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardRateData, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardImage, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(panel.Controls, CardObdavoButton1, 0, ProductReview.SetChildIndex);
            // CardInputDate
            CardInputDate.ClearOnNew = false;
            BetaTwoStateHolder.Apply(CardInputDate, Localization.StringTable.GetString2(252870), BetaTwoStateHolder.CustomFormat);
            CardInputDate.DateValue = 40614d;
            CardInputDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 45, 58, 194);
            ProductFields.Apply(CardInputDate, false, ProductFields.Enabled);
            SlotHolder09.Apply(CardInputDate, Elegant.Ui.DateTimePickerFormat.Time, SlotHolder09.Format);
            CommandHolder.Apply(CardInputDate, Localization.StringTable.GetString2(1315132), CommandHolder.Id);
            CommandHolder.Apply(CardInputDate, Localization.StringTable.GetString2(89344), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardInputDate, new System.Drawing.Point(266, 10), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardInputDate, Localization.StringTable.GetString2(252966), CommandHolder.Name);
            CardInputDate.ReadOnly = false;
            CardInputDate.SaveInField = Localization.StringTable.GetString2(13190);
            CardInputDate.SaveLoadTime = false;
            TemplateEngine.SetSize(CardInputDate, new System.Drawing.Size(181, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardInputDate, 22, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(CardInputDate, 81, GammaFourStateHolder.TextEditorWidth);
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
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(1315208), CommandHolder.Id);
            CardBillID.IsNeeded = false;
            CardBillID.IsUnique = false;
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(150870), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardBillID, new System.Drawing.Point(25, 10), TauThreeStateHolder.Location);
            TemplateEngine.SetSize(CardBillID, new System.Drawing.Size(264, 21), TemplateEngine.MaximumSize);
            TemplateEngine.SetSize(CardBillID, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(175188), CommandHolder.Name);
            CardBillID.Number = 0d;
            CardBillID.NumberCustomFormat = Localization.StringTable.GetString2(369864);
            CardBillID.PassChar = '\0';
            CardBillID.RelatedLabel = null;
            CardBillID.ReserveWord = "";
            CardBillID.SaveInField = Localization.StringTable.GetString2(25270);
            TemplateEngine.SetSize(CardBillID, new System.Drawing.Size(228, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardBillID, 23, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(CardBillID, Localization.StringTable.GetString2(10162), CommandHolder.Text);
            SlotHolder60.Apply(CardBillID, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.TextAlign);
            GammaFourStateHolder.Apply(CardBillID, 129, GammaFourStateHolder.TextEditorWidth);
            CardBillID.Value = Localization.StringTable.GetString2(10162);
            CardBillID.Word = Localization.StringTable.GetString2(31426);
            // CardSalesDate
            CardSalesDate.ClearOnNew = false;
            BetaTwoStateHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(252870), BetaTwoStateHolder.CustomFormat);
            CardSalesDate.DateValue = 40614d;
            CardSalesDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 45, 58, 261);
            SlotHolder09.Apply(CardSalesDate, Elegant.Ui.DateTimePickerFormat.Time, SlotHolder09.Format);
            CommandHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(1315284), CommandHolder.Id);
            CommandHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(150870), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardSalesDate, new System.Drawing.Point(25, 44), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardSalesDate, Localization.StringTable.GetString2(1315360), CommandHolder.Name);
            CardSalesDate.ReadOnly = false;
            CardSalesDate.SaveInField = Localization.StringTable.GetString2(31634);
            CardSalesDate.SaveLoadTime = false;
            TemplateEngine.SetSize(CardSalesDate, new System.Drawing.Size(228, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardSalesDate, 18, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(CardSalesDate, 116, GammaFourStateHolder.TextEditorWidth);
            CardSalesDate.UseDefaultDate = false;
            SlotHolderQ.Apply(CardSalesDate, new System.DateTime?(new System.DateTime(2011, 3, 14, 17, 16, 10, 120)), SlotHolderQ.Value);
            CardSalesDate.Word = Localization.StringTable.GetString2(31606);
            // CardAdvertis
            AnchorSetter.SetAnchor(CardAdvertis, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardAdvertis.CaptionLenght = 18;
            CardAdvertis.CaptionWidth = 125;
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(1315376), CommandHolder.Id);
            CardAdvertis.IsNeeded = false;
            CardAdvertis.IsUnique = false;
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(150870), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardAdvertis, new System.Drawing.Point(289, 44), TauThreeStateHolder.Location);
            TemplateEngine.SetSize(CardAdvertis, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(32314), CommandHolder.Name);
            CardAdvertis.PassChar = '\0';
            CardAdvertis.RelatedLabel = null;
            CardAdvertis.SaveInField = Localization.StringTable.GetString2(13206);
            TemplateEngine.SetSize(CardAdvertis, new System.Drawing.Size(332, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardAdvertis, 24, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(CardAdvertis, Localization.StringTable.GetString2(215796), CommandHolder.Text);
            GammaFourStateHolder.Apply(CardAdvertis, 233, GammaFourStateHolder.TextEditorWidth);
            CardAdvertis.Value = Localization.StringTable.GetString2(215796);
            CardAdvertis.Word = Localization.StringTable.GetString2(13206);
            // CardTaker
            CardTaker.AlwaysSearch = false;
            AnchorSetter.SetAnchor(CardTaker, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardTaker.AutoSave = false;
            CardTaker.ClearOnNew = true;
            CardTaker.DefaultKey = "";
            CommandHolder.Apply(CardTaker, Localization.StringTable.GetString2(1315452), CommandHolder.Id);
            CardTaker.IsNeeded = true;
            CommandHolder.Apply(CardTaker, Localization.StringTable.GetString2(150870), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardTaker, new System.Drawing.Point(25, 77), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardTaker, Localization.StringTable.GetString2(47212), CommandHolder.Name);
            CardTaker.OrderByColumn = "";
            CardTaker.RelatedLabel = null;
            CardTaker.ReturnFields = Localization.StringTable.GetString2(183350);
            CardTaker.SaveInField = "";
            CardTaker.SearchFor = SearchControlType.Stors;
            CardTaker.SearchIDField = Localization.StringTable.GetString2(6330);
            CardTaker.SearchinFields = Localization.StringTable.GetString2(183350);
            CardTaker.SearchSource = Localization.StringTable.GetString2(183194);
            TemplateEngine.SetSize(CardTaker, new System.Drawing.Size(300, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardTaker, 27, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(CardTaker, 201, GammaFourStateHolder.TextEditorWidth);
            CardTaker.Value = "";
            CardTaker.Word = Localization.StringTable.GetString2(47188);
            // CardReciver
            CardReciver.AlwaysSearch = false;
            AnchorSetter.SetAnchor(CardReciver, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardReciver.AutoSave = true;
            CardReciver.ClearOnNew = true;
            CardReciver.DefaultKey = "";
            CommandHolder.Apply(CardReciver, Localization.StringTable.GetString2(1315528), CommandHolder.Id);
            CardReciver.IsNeeded = true;
            CommandHolder.Apply(CardReciver, Localization.StringTable.GetString2(150870), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardReciver, new System.Drawing.Point(25, 109), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardReciver, Localization.StringTable.GetString2(47062), CommandHolder.Name);
            CardReciver.OrderByColumn = "";
            CardReciver.RelatedLabel = null;
            CardReciver.ReturnFields = Localization.StringTable.GetString2(183350);
            CardReciver.SaveInField = Localization.StringTable.GetString2(31776);
            CardReciver.SearchFor = SearchControlType.Stors;
            CardReciver.SearchIDField = Localization.StringTable.GetString2(6330);
            CardReciver.SearchinFields = Localization.StringTable.GetString2(183350);
            CardReciver.SearchSource = Localization.StringTable.GetString2(183194);
            TemplateEngine.SetSize(CardReciver, new System.Drawing.Size(300, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardReciver, 27, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(CardReciver, 201, GammaFourStateHolder.TextEditorWidth);
            CardReciver.Value = "";
            CardReciver.Word = Localization.StringTable.GetString2(47042);
            // CardDataGrid
            CardDataGrid.AllowAddRows = true;
            CardDataGrid.AllowDeleteRow = true;
            CardDataGrid.AllowPasteData = true;
            AnchorSetter.SetAnchor(CardDataGrid, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardDataGrid.AutoFillColumnSize = false;
            CardDataGrid.AutoLoadFormData = true;
            CardDataGrid.AutoRecalc = true;
            CardDataGrid.AutoSaveWithForm = true;
            CardDataGrid.CurrentID = "";
            CardDataGrid.EntersColumns = new string[0];
            CardDataGrid.FieldsToFill = "";
            CardDataGrid.FieldToReturn = "";
            ColorPalette3.SetFont(CardDataGrid, new System.Drawing.Font(Localization.StringTable.GetString2(1246), 8.5f), ColorPalette3.Font);
            SlotHolderAC.AddControl(CardDataGrid, ColorResolver.LookupSetting(ColorResolver.WindowColor), SlotHolderAC.ForeColor);
            RowRemover.Apply(ZipArchive.Get(CardDataGrid, ZipArchive.DefaultRow), 20, RowRemover.Height);
            CardDataGrid.IDField = Localization.StringTable.GetString2(5704);
            CardDataGrid.IsNeeded = true;
            CardDataGrid.KeyField = "";
            CardDataGrid.LoadFromSource = "";
            TauThreeStateHolder.SetLocation(CardDataGrid, new System.Drawing.Point(12, 141), TauThreeStateHolder.Location);
            CardDataGrid.MainField = Localization.StringTable.GetString2(13880);
            CommandHolder.Apply(CardDataGrid, Localization.StringTable.GetString2(30712), CommandHolder.Name);
            CardDataGrid.OrderByColumn = "";
            ProductFields.Apply(CardDataGrid, false, ProductFields.Image);
            CardDataGrid.RecalcCol1 = false;
            CardDataGrid.ReCalcMyForm = false;
            CardDataGrid.RowHieght = 16;
            TenTec.Windows.iGridLib.iGRowCollection gridRows = GridMembers.GetRows(CardDataGrid, GridMembers.RowsProperty);
            SigmaStateHolder.Apply(gridRows, rowPatterns, cellPatterns, SigmaStateHolder.Instance01);
            CardDataGrid.RowsCount = 9999;
            CardDataGrid.SaveInTable = Localization.StringTable.GetString2(30734);
            ProductFields.Apply(CardDataGrid, false, ProductFields.ShowControlsInAllCells);
            TemplateEngine.SetSize(CardDataGrid, new System.Drawing.Size(620, 298), TemplateEngine.Size);
            MenuItems.SetFlag(CardDataGrid, true, MenuItems.DeleteItem);
            GammaFourStateHolder.Apply(CardDataGrid, 28, GammaFourStateHolder.TabIndex);
            DateRange.Apply(CardDataGrid, null, DateRange.Shared);
            SlotHolderAC.AddControl(SocketOptions.Get(CardDataGrid, SocketOptions.NoDelay), ColorResolver.LookupSetting(ColorResolver.WindowColor), SlotHolderAC.Slot06);
            CardDataGrid.UseProgramStyle = true;
            CardDataGrid.UseUltraColors = true;
            CardDataGrid.Word = "";
            UserProfile2.Bind(CardDataGrid, new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(CardDataGrid_AfterCommitEdit), UserProfile2.AfterCommitEdit);
            EllipsisClickBinder.Bind(CardDataGrid, new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(CardDataGrid_EllipsisButtonClick), EllipsisClickBinder.EllipsisButtonClick);
            // CardSourceStore
            CardSourceStore.AlwaysSearch = false;
            CardSourceStore.AutoSave = true;
            CardSourceStore.ClearOnNew = false;
            CardSourceStore.DefaultKey = Localization.StringTable.GetString2(46280);
            CommandHolder.Apply(CardSourceStore, Localization.StringTable.GetString2(1315604), CommandHolder.Id);
            CardSourceStore.IsNeeded = false;
            CommandHolder.Apply(CardSourceStore, Localization.StringTable.GetString2(171806), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardSourceStore, new System.Drawing.Point(417, 77), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardSourceStore, Localization.StringTable.GetString2(436106), CommandHolder.Name);
            CardSourceStore.OrderByColumn = "";
            CardSourceStore.RelatedLabel = null;
            CardSourceStore.ReturnFields = Localization.StringTable.GetString2(66242);
            CardSourceStore.SaveInField = Localization.StringTable.GetString2(13880);
            CardSourceStore.SearchFor = SearchControlType.None;
            CardSourceStore.SearchIDField = Localization.StringTable.GetString2(6330);
            CardSourceStore.SearchinFields = Localization.StringTable.GetString2(66242);
            CardSourceStore.SearchSource = Localization.StringTable.GetString2(78700);
            TemplateEngine.SetSize(CardSourceStore, new System.Drawing.Size(204, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardSourceStore, 29, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(CardSourceStore, 87, GammaFourStateHolder.TextEditorWidth);
            CardSourceStore.Value = "";
            SlotHolderV.Apply(CardSourceStore, false, SlotHolderV.Visible);
            CardSourceStore.Word = Localization.StringTable.GetString2(58806);
            // CardRateData
            CardRateData.AllowPart = true;
            AnchorSetter.SetAnchor(CardRateData, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardRateData.AutoNumber = false;
            CardRateData.CaptionLenght = 18;
            CardRateData.CaptionWidth = 125;
            CardRateData.ClearOnNew = false;
            CardRateData.Formatetype = IFormatetype.Rate;
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(1315680), CommandHolder.Id);
            CardRateData.IsNeeded = true;
            CardRateData.IsUnique = false;
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(32290), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardRateData, new System.Drawing.Point(345, 109), TauThreeStateHolder.Location);
            TemplateEngine.SetSize(CardRateData, new System.Drawing.Size(206, 21), TemplateEngine.MaximumSize);
            TemplateEngine.SetSize(CardRateData, new System.Drawing.Size(100, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(31024), CommandHolder.Name);
            CardRateData.Number = 0d;
            CardRateData.NumberCustomFormat = Localization.StringTable.GetString2(220178);
            CardRateData.PassChar = '\0';
            CardRateData.RelatedLabel = null;
            CardRateData.ReserveWord = "";
            CardRateData.SaveInField = Localization.StringTable.GetString2(31012);
            TemplateEngine.SetSize(CardRateData, new System.Drawing.Size(206, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardRateData, 31, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(CardRateData, Localization.StringTable.GetString2(644330), CommandHolder.Text);
            SlotHolder60.Apply(CardRateData, System.Windows.Forms.HorizontalAlignment.Center, SlotHolder60.TextAlign);
            GammaFourStateHolder.Apply(CardRateData, 89, GammaFourStateHolder.TextEditorWidth);
            CardRateData.Value = Localization.StringTable.GetString2(644330);
            SlotHolderV.Apply(CardRateData, false, SlotHolderV.Visible);
            CardRateData.Word = Localization.StringTable.GetString2(31012);
            // CardCurrencySearch
            CardCurrencySearch.AlwaysSearch = false;
            AnchorSetter.SetAnchor(CardCurrencySearch, System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardCurrencySearch.AutoSave = true;
            CardCurrencySearch.ClearOnNew = true;
            CardCurrencySearch.DefaultKey = "";
            CommandHolder.Apply(CardCurrencySearch, Localization.StringTable.GetString2(1315756), CommandHolder.Id);
            CardCurrencySearch.IsNeeded = true;
            CommandHolder.Apply(CardCurrencySearch, Localization.StringTable.GetString2(32290), CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(CardCurrencySearch, new System.Drawing.Point(345, 77), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardCurrencySearch, Localization.StringTable.GetString2(30880), CommandHolder.Name);
            CardCurrencySearch.OrderByColumn = "";
            CardCurrencySearch.RelatedLabel = null;
            CardCurrencySearch.ReturnFields = Localization.StringTable.GetString2(12672);
            CardCurrencySearch.SaveInField = Localization.StringTable.GetString2(11784);
            CardCurrencySearch.SearchFor = SearchControlType.None;
            CardCurrencySearch.SearchIDField = Localization.StringTable.GetString2(6330);
            CardCurrencySearch.SearchinFields = Localization.StringTable.GetString2(12672);
            CardCurrencySearch.SearchSource = Localization.StringTable.GetString2(180188);
            TemplateEngine.SetSize(CardCurrencySearch, new System.Drawing.Size(230, 21), TemplateEngine.Size);
            GammaFourStateHolder.Apply(CardCurrencySearch, 30, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(CardCurrencySearch, 161, GammaFourStateHolder.TextEditorWidth);
            CardCurrencySearch.Value = "";
            SlotHolderV.Apply(CardCurrencySearch, false, SlotHolderV.Visible);
            CardCurrencySearch.Word = Localization.StringTable.GetString2(30860);
            // CardObdavoButton1
            AnchorSetter.SetAnchor(CardObdavoButton1, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            CardObdavoButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            CommandHolder.Apply(CardObdavoButton1, Localization.StringTable.GetString2(1315832), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(CardObdavoButton1, new System.Drawing.Point(73, 442), TauThreeStateHolder.Location);
            CardObdavoButton1.MyCommand = "";
            CommandHolder.Apply(CardObdavoButton1, Localization.StringTable.GetString2(47468), CommandHolder.Name);
            TemplateEngine.SetSize(CardObdavoButton1, new System.Drawing.Size(117, 60), TemplateEngine.Size);
            CardObdavoButton1.StartLocation = new System.Drawing.Point(0, 0);
            GammaFourStateHolder.Apply(CardObdavoButton1, 44, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(CardObdavoButton1, Localization.StringTable.GetString2(47488), CommandHolder.Text);
            CardObdavoButton1.Word = Localization.StringTable.GetString2(47488);
            // CardImage
            AnchorSetter.SetAnchor(CardImage, System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right, AnchorSetter.Anchor);
            SlotHolderAC.AddControl(CardImage, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.Slot01);
            BorderStyleSetter.SetBorder(CardImage, System.Windows.Forms.BorderStyle.FixedSingle, BorderStyleSetter.BorderStyle);
            CardImage.BrowseButton = CardObdavoButton1;
            TauThreeStateHolder.SetLocation(CardImage, new System.Drawing.Point(11, 442), TauThreeStateHolder.Location);
            CommandHolder.Apply(CardImage, Localization.StringTable.GetString2(47520), CommandHolder.Name);
            CardImage.SaveInField = Localization.StringTable.GetString2(7304);
            TemplateEngine.SetSize(CardImage, new System.Drawing.Size(59, 60), TemplateEngine.Size);
            SlotHolderG.Apply(CardImage, System.Windows.Forms.PictureBoxSizeMode.Zoom, SlotHolderG.SizeMode);
            GammaFourStateHolder.Apply(CardImage, 43, GammaFourStateHolder.Instance16);
            ProductFields.Apply(CardImage, false, ProductFields.Model);
            CardImage.Word = Localization.StringTable.GetString2(47488);
            // StockTransferOLD
            StateHolder41.SetAutoScale(this, new System.Drawing.SizeF(6f, 13f), StateHolder41.AutoScaleDimensions);
            TaxGroups.SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font, TaxGroups.AutoScaleMode);
            Card_SecurityType = CardSecurityType.Bill;
            CardCurrency = CardCurrencySearch;
            CardCurrencyRate = CardRateData;
            CardDate = CardInputDate;
            TemplateEngine.SetSize(this, new System.Drawing.Size(644, 511), TemplateEngine.FormSize);
            MyDataSource = Localization.StringTable.GetString2(36930);
            MyDataSourceCondition = Localization.StringTable.GetString2(1315908);
            MySecurityType = SecurityType.ByLevel;
            CommandHolder.Apply(this, Localization.StringTable.GetString2(590582), CommandHolder.Name);
            CommandHolder.Apply(this, Localization.StringTable.GetString2(47662), CommandHolder.Text);
            Word = Localization.StringTable.GetString2(47662);
            SlotHolderAM.AttachHandler(this, new System.EventHandler(Form_Deactivate), SlotHolderAM.Load);
            DataInsertSuccessfuly += new System.EventHandler(Form_DataInsertSuccessfuly);
            SlotHolderAM.AttachHandler(this, new System.EventHandler(Form_Shown), SlotHolderAM.Shown);
            RecordShown += new System.EventHandler(Form_RecordShown);
            DataDeleted += new System.EventHandler(Form_DataDeleted);
            DataUpdatedSuccessfuly += new System.EventHandler(Form_DataUpdatedSuccessfuly);
            FormLoaded += new System.EventHandler(Form_FormLoaded);
            ProductReview.AddOrdered(Controls, obdavoPanel1, 0, ProductReview.SetChildIndex);
            SlotHolderV.Apply(obdavoPanel1, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Apply(obdavoPanel1, ControlInitializer.PerformLayout);
            ComponentActions.Apply(Errp, ComponentActions.EndInit);
            ComponentActions.Apply(CardDataGrid, ComponentActions.EndInit);
            ComponentActions.Apply(CardImage, ComponentActions.EndInit);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
        }
    }
}
