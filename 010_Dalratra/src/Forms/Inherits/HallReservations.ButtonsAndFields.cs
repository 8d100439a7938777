/*
 * Builds and wires a report form for hall reservations. ShowMe sets up the ribbon, panels, reading
 * direction and size. It fills ServiceCheckBoxes with bill and/or entry choices depending on
 * loadBills and loadEntries, raises formReadyHandlers, then shows the form over an owner. AddField
 * keeps ColumnChecks, the Details grid columns and filterList in step, and OnColumnItemChecked and
 * RefreshDetailValues use that list to sync check state and column visibility in either direction.
 * SetHeaderCell stacks text down a header column, keeping the used-row count in that column's Tag;
 * FillDateColumns uses it for the from/to dates.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.Inherits
{
    public partial class HallReservations : Dalratra.Controls.Forms.XtraForm
    {
        /// <summary>
        /// AsModal picks dialog versus modeless display, and Frm is the owner; a null Frm falls
        /// back to Launcher.ProgramEntry.MainForm. formReadyHandlers is raised after all setup and
        /// before the form is shown, so handlers see the configured form.
        /// </summary>
        public void ShowMe(bool AsModal, System.Windows.Forms.Form Frm)
        {
            ApplyFormStyle();
            PropertyWriter.Apply(ReportGrid.Header, true, PropertyWriter.CheckedProperty);
            Dalratra.Classes.Voids.PrepareForLanguage((System.Windows.Forms.Control)Ribbon);
            TabPageBindings.Apply(Ribbon, TbReport, TabPageBindings.SelectedTabPage);
            StateHolder97.Apply(mainPanel, System.Windows.Forms.DockStyle.Fill, StateHolder97.DockModeFill);
            ControlInitializer.Apply(mainPanel, ControlInitializer.InitializeMethod);
            // Both flags may be set, in which case entry choices are added first and bill choices
            // are appended to the same ServiceCheckBoxes list.
            if (loadEntries)
                LoadEntryChoices();
            if (loadBills)
                LoadBillChoices();
            // With neither choice list loaded, the panel entry at guestControl's index is removed
            // from ControlList.XPanderPanels.
            if (!loadBills && !loadEntries)
                ControlList.XPanderPanels.RemoveAt(InstanceHolder04.GetIndex(guestControl, InstanceHolder04.Slot08));
            // The handler is attached before the default currency is assigned, so if that
            // assignment raises ValueChanged, numberEntry receives the default currency's rate.
            SearchData.ValueChanged += new System.EventHandler(OnCurrencyChanged);
            SearchData.Value = DatabaseProperties.DefaultCurrency;
            // In right-to-left languages mainPanel is set to RightToLeft.No while TabPanel and
            // filterPanel are set to RightToLeft.Yes. The next and previous page buttons get
            // ArrLeft and ArrRight respectively.
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
            {
                ControlList.SetAllCanSet(false);
                AttributeHolder.SetDirection(mainPanel, System.Windows.Forms.RightToLeft.No, AttributeHolder.RightToLeft);
                AttributeHolder.SetDirection(TabPanel, System.Windows.Forms.RightToLeft.Yes, AttributeHolder.RightToLeft);
                AttributeHolder.SetDirection(filterPanel, System.Windows.Forms.RightToLeft.Yes, AttributeHolder.RightToLeft);
                ChatRoom.SetDataSource(NextPageButton, Dalratra.Properties.Resources.ArrLeft, ChatRoom.Private);
                ChatRoom.SetDataSource(PreviousPageButton, Dalratra.Properties.Resources.ArrRight, ChatRoom.Private);
            }
            // The toolPanel values below are computed from the form after this fixed 884 by 660
            // size is applied, so moving this line changes the results of the subtractions of 195
            // and 17.
            TemplateEngine.SetSize(this, new System.Drawing.Size(884, 660), TemplateEngine.Slot9);
            ControlLayoutHelper.Apply(toolPanel, ProductCategories.Compare(this, ProductCategories.Frozen) - 195, ControlLayoutHelper.Instance18);
            ControlLayoutHelper.Apply(toolPanel, ProductCategories.Compare(this, ProductCategories.HeightProperty) - 17, ControlLayoutHelper.Instance07);
            ControlLayoutHelper.Apply(toolPanel, 0, ControlLayoutHelper.Instance08);
            ControlLayoutHelper.Apply(toolPanel, 157, ControlLayoutHelper.Instance09);
            ReportGrid.ClearCols();
            TbConsts.IsExpand = true;
            formReadyHandlers.Invoke((object)this, new System.EventArgs());
            if (Frm != null)
            {
                if (AsModal)
                    CellHolder.ShowDialog(this, Frm, CellHolder.DialogMethod);
                else
                    FormLinker.ShowForm(this, Frm, FormLinker.ShowFormMethod);
            }
            else
            {
                if (AsModal)
                    CellHolder.ShowDialog(this, Launcher.ProgramEntry.MainForm, CellHolder.DialogMethod);
                else
                    FormLinker.ShowForm(this, Launcher.ProgramEntry.MainForm, FormLinker.ShowFormMethod);
            }
        }
        /// <summary>
        /// The rate is updated only when the length check on SearchData.Value is positive;
        /// otherwise numberEntry keeps its previous number.
        /// </summary>
        void OnCurrencyChanged(object sender, System.EventArgs e)
        {
            if (ProductCategories.Compare(SearchData.Value, ProductCategories.Length) > 0)
                numberEntry.Number = Dalratra.Classes.DatabaseValues.CurrencyRate(SearchData.Value);
        }
        /// <summary>
        /// The button name is derived from Trm by PublisherHolder.FormatText with a string-table
        /// value and an empty string. Trm itself is still passed on as the term to translate for
        /// the caption.
        /// </summary>
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string Trm)
        {
            return AddRpButton(PublisherHolder.FormatText(Trm, StringTable.StringResources.GetString2(8186), "", PublisherHolder.ReplaceMethod), Trm, (System.Drawing.Image)Dalratra.Forms.Reports.Resources.ReportsResource.RpShow, (System.Drawing.Image)Dalratra.Forms.Reports.Resources.ReportsResource.ShowRpS);
        }
        /// <summary>
        /// Uses the standard report images RpShow and ShowRpS for the two image slots.
        /// </summary>
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm)
        {
            return AddRpButton(BtName, Trm, (System.Drawing.Image)Dalratra.Forms.Reports.Resources.ReportsResource.RpShow, (System.Drawing.Image)Dalratra.Forms.Reports.Resources.ReportsResource.ShowRpS);
        }
        /// <summary>
        /// Passes the same image for both image slots.
        /// </summary>
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm, System.Drawing.Image BtImg)
        {
            return AddRpButton(BtName, Trm, BtImg, BtImg);
        }
        /// <summary>
        /// Every overload ends here. The button gets its name, translated caption and two images,
        /// and is added to RgRefresh's controls. It is returned so the caller can attach handlers.
        /// </summary>
        public Dalratra.Controls.Ribbon.ObdavoButton AddRpButton(string BtName, string Trm, System.Drawing.Image BtImg, System.Drawing.Image BtImgS)
        {
            Dalratra.Controls.Ribbon.ObdavoButton button = new Dalratra.Controls.Ribbon.ObdavoButton();
            CommandHolder.Apply(button, BtName, CommandHolder.Name);
            CommandHolder.Apply(button, Translator.Term(Trm), CommandHolder.TextProperty);
            ChatRoom.SetDataSource(button, BtImg, ChatRoom.Muted);
            ChatRoom.SetDataSource(button, BtImgS, ChatRoom.Private);
            TransformHolder.AddChild(((System.Windows.Forms.Control)RgRefresh).Controls, button, TransformHolder.Add2);
            return button;
        }
        /// <summary>
        /// Picks one of six query texts by two conditions: admin group or not, and movementType
        /// All, InPut, or anything else (the third query). Admin queries use
        /// DataAccessingType.Direct. Non-admin queries splice Statics.CurrentGroup between
        /// string-table fragments and use ByGroup.
        /// </summary>
        internal void LoadBillChoices()
        {
            System.Data.DataTable table;
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
            {
                if (movementType == BillMovementType.All)
                    table = Dalratra.Classes.Functions.GetTable(StringTable.StringResources.GetString2(468838), DataAccessingType.Direct);
                else
                {
                    if (movementType == BillMovementType.InPut)
                        table = Dalratra.Classes.Functions.GetTable(StringTable.StringResources.GetString2(468940), DataAccessingType.Direct);
                    else
                        table = Dalratra.Classes.Functions.GetTable(StringTable.StringResources.GetString2(469188), DataAccessingType.Direct);
                }
            }
            else
            {
                if (movementType == BillMovementType.All)
                    table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringResources.GetString2(469436), Dalratra.Classes.Statics.CurrentGroup, StringTable.StringResources.GetString2(469534), InstanceHolder26.Concat), DataAccessingType.ByGroup);
                else
                {
                    if (movementType == BillMovementType.InPut)
                        table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringResources.GetString2(469436), Dalratra.Classes.Statics.CurrentGroup, StringTable.StringResources.GetString2(132876), InstanceHolder26.Concat), DataAccessingType.ByGroup);
                    else
                        table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringResources.GetString2(469436), Dalratra.Classes.Statics.CurrentGroup, StringTable.StringResources.GetString2(133148), InstanceHolder26.Concat), DataAccessingType.ByGroup);
                }
            }
            System.Data.DataRow row;
            // The rows are walked by hand with an enumerator. The finally block disposes it when
            // it implements IDisposable, as a foreach would.
            System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(table, SlotHolder02.RowsName), SlotHolderAD.GetEnumerator);
            try
            {
                while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextMethod))
                {
                    row = (System.Data.DataRow)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.CurrentProperty);
                    // Column 0 of each row, as text, is the choice key; it is added checked, with
                    // a caption taken from DatabaseValues.BillName for that same key.
                    ServiceCheckBoxes.AddChoice(TextConverter.ToUpperText(CellValueReader.GetValue(row, 0, CellValueReader.ItemGetter), TextConverter.ToStringCall), true, Dalratra.Classes.DatabaseValues.BillName(TextConverter.ToUpperText(CellValueReader.GetValue(row, 0, CellValueReader.ItemGetter), TextConverter.ToStringCall)));
                }
            }
            finally
            {
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null)
                    DisposeHelper.Apply(disposable, DisposeHelper.DisposeAction);
            }
        }
        /// <summary>
        /// loadEntriesCondition is optional. When it is non-empty it is prefixed with a
        /// string-table fragment before being spliced into the query; when empty, nothing is added.
        /// Both branches use DataAccessingType.Direct. The non-admin query also embeds the view
        /// from GroupOperations.GetViewName(25) and Statics.CurrentGroup.
        /// </summary>
        internal void LoadEntryChoices()
        {
            System.Data.DataTable table;
            string condition = loadEntriesCondition;
            if (ProductCategories.Compare(condition, ProductCategories.Length) > 0)
                condition = UploadLimiter.MergeText(StringTable.StringResources.GetString2(8702), condition, UploadLimiter.ConcatMethod);
            if (Dalratra.Classes.DatabaseValues.IsAdminGroup)
                table = Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringResources.GetString2(469666), condition, StringTable.StringResources.GetString2(7398), InstanceHolder26.Concat), DataAccessingType.Direct);
            else
                table = Dalratra.Classes.Functions.GetTable(PrinterSetup.Join(new string[] { StringTable.StringResources.GetString2(469764), Dalratra.Classes.DatabaseValues.GroupOperations.GetViewName(25), StringTable.StringResources.GetString2(469812), Dalratra.Classes.Statics.CurrentGroup, StringTable.StringResources.GetString2(469854), condition, StringTable.StringResources.GetString2(7398) }, PrinterSetup.Concat), DataAccessingType.Direct);
            System.Data.DataRow row;
            System.Collections.IEnumerator enumerator = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(table, SlotHolder02.RowsName), SlotHolderAD.GetEnumerator);
            try
            {
                while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextMethod))
                {
                    row = (System.Data.DataRow)SlotHolderA.ReadCurrent(enumerator, SlotHolderA.CurrentProperty);
                    // Same key rule as bill choices, but the caption comes from
                    // DatabaseValues.EntryName.
                    ServiceCheckBoxes.AddChoice(TextConverter.ToUpperText(CellValueReader.GetValue(row, 0, CellValueReader.ItemGetter), TextConverter.ToStringCall), true, Dalratra.Classes.DatabaseValues.EntryName(TextConverter.ToUpperText(CellValueReader.GetValue(row, 0, CellValueReader.ItemGetter), TextConverter.ToStringCall)));
                }
            }
            finally
            {
                System.IDisposable disposable = (object)enumerator as System.IDisposable;
                if (disposable != null)
                    DisposeHelper.Apply(disposable, DisposeHelper.DisposeAction);
            }
        }
        /// <summary>
        /// Dates go to column 2 by default, or to the last header column when there are more than
        /// 3. For example, 5 columns gives column 4, while 3 columns keeps column 2 even though the
        /// Count is not above 3. Both dates target the same column, so SetHeaderCell stacks the
        /// from line above the to line.
        /// </summary>
        internal void FillDateColumns()
        {
            int column = 2;
            if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), ProductCategories.Count) > 3)
                column = ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), ProductCategories.Count) - 1;
            System.DateTime date;
            // A date box with DateValue of zero or less is skipped, leaving no line for it.
            if (fromDateBox.DateValue > 0d)
            {
                int fromColumn = column;
                // Each line is the box's text, a string-table separator, then the date formatted
                // with DatabaseProperties.DateFormat.
                string fromText = TextConverter.ToUpperText(fromDateBox, TextConverter.SearchText);
                string fromSeparator = StringTable.StringResources.GetString2(12032);
                date = fromDateBox.Value;
                SetHeaderCell(fromColumn, InstanceHolder26.Concatenate(fromText, fromSeparator, SlotHolderBJ.FormatDate(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall), InstanceHolder26.Concat));
            }

            if (toDateBox.DateValue > 0d)
            {
                int toColumn = column;
                string toText = TextConverter.ToUpperText(toDateBox, TextConverter.SearchText);
                string toSeparator = StringTable.StringResources.GetString2(12032);
                date = toDateBox.Value;
                SetHeaderCell(toColumn, InstanceHolder26.Concatenate(toText, toSeparator, SlotHolderBJ.FormatDate(ref date, DatabaseProperties.DateFormat, SlotHolderBJ.ToStringCall), InstanceHolder26.Concat));
            }
        }
        /// <summary>
        /// The column's Tag holds how many header rows that column has used. The value is read
        /// through Functions.CNumber, incremented, and used as the target row. Example: Tag 0 gives
        /// rowCount 1, so the text is written to row 0 and Tag becomes 1; the next call writes row
        /// 1. At most one header row is added per call, when rowCount exceeds the current row
        /// count.
        /// </summary>
        internal void SetHeaderCell(int column, string text)
        {
            EnsureHeaderColumns(column);
            int rowCount = (int)Dalratra.Classes.Functions.CNumber(SlotHolderA.ReadCurrent(CalendarView.GetCell(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), column, CalendarView.Item), SlotHolderA.Tag)) + 1;
            if (rowCount > LambdaTwoStateHolder.GetCount(InstanceHolder59.GetRows(ReportGrid.Header, InstanceHolder59.Rows), LambdaTwoStateHolder.CountProperty))
                RowFactory.GetGridRow(InstanceHolder59.GetRows(ReportGrid.Header, InstanceHolder59.Rows), RowFactory.Add);
            CellWriter.SetCellValue2(SupplierOptions.GetCell(GridAccess.GetGridCells(ReportGrid.Header, GridAccess.CellsKey), rowCount - 1, column, SupplierOptions.ItemProperty), text, CellWriter.Value);
            CellWriter.SetCellValue2(CalendarView.GetCell(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), column, CalendarView.Item), (object)rowCount, CellWriter.Tag);
        }

        /// <summary>
        /// Adds columns one at a time until the header has at least column + 1, recalculating
        /// widths after each. For example, column 4 with 3 existing columns adds two.
        /// </summary>
        void EnsureHeaderColumns(int column)
        {
            while (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), ProductCategories.Count) < column + 1)
            {
                ButtonStyles.AddColumn(UpsilonStateHolder.GetColumns(ReportGrid.Header, UpsilonStateHolder.ColsProperty), ButtonStyles.DefaultColumnType);
                ReportGrid.Header.SetColsWidth();
            }
        }
        /// <summary>
        /// The PageNumber value sets two PrintView settings (Slot17 and Slot18). For 1 to 3 pages
        /// they are 1 and pages; for 4 to 6 they are 2 and pages rounded up by halves; otherwise 3
        /// and pages rounded up by thirds. Example: 5 pages gives 2 and (4/2)+1 = 3, and 7 pages
        /// gives 3 and (6/3)+1 = 3.
        /// </summary>
        void ArrangePreviewPages()
        {
            int pages = ImageCache.ToInt(ControlValueReader.Read(PageNumber, ControlValueReader.ValueProperty), ImageCache.ToInt32);
            InstanceHolder67.SetValue(PrintView, true, InstanceHolder67.Slot11);
            switch (pages)
            {
                case 1:
                case 2:
                case 3:
                    SlotHolderBB.Apply(PrintView, 1, SlotHolderBB.Slot17);
                    SlotHolderBB.Apply(PrintView, pages, SlotHolderBB.Slot18);
                    break;
                case 4:
                case 5:
                case 6:
                    SlotHolderBB.Apply(PrintView, 2, SlotHolderBB.Slot17);
                    SlotHolderBB.Apply(PrintView, (pages - 1) / 2 + 1, SlotHolderBB.Slot18);
                    break;
                // Zero or negative values also land here. With 0, integer division gives (-1)/3 =
                // 0, so the second setting becomes 1.
                default:
                    SlotHolderBB.Apply(PrintView, 3, SlotHolderBB.Slot17);
                    SlotHolderBB.Apply(PrintView, (pages - 1) / 3 + 1, SlotHolderBB.Slot18);
                    break;
            }
        }
        /// <summary>
        /// Re-arranges preview pages whenever the layout changes.
        /// </summary>
        void HandleLayoutChanged(object sender, System.EventArgs e)
        {
            ArrangePreviewPages();
        }
        /// <summary>
        /// A refresh request rebuilds the report header through BuildReportHeader.
        /// </summary>
        void HandleRefreshRequested(object sender, System.EventArgs e)
        {
            BuildReportHeader();
        }
        void OnFormShownNoOp(object sender, System.EventArgs e)
        {
        }
        void OnFormActivatedNoOp(object sender, System.EventArgs e)
        {
        }
        void OnFormClosingNoOp(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        void OnFormResizeNoOp(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// This is the reverse direction of OnColumnItemChecked. Each filter's check item (keyed by
        /// ValueOne) is set to the visibility of the Details column keyed by ValueTwo.
        /// </summary>
        void RefreshDetailValues(object sender, System.EventArgs e)
        {
            for (int i = 0; i < filterList.Count; i++)
            {
                MenuItems.SetFlag(ColumnChecks[filterList[i].ValueOne], WorkbookHolder.MoveNext(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), filterList[i].ValueTwo, FieldHolder.ItemByKey), WorkbookHolder.Visible), MenuItems.Checked);
            }
        }
        /// <summary>
        /// The key doubles as the caption term.
        /// </summary>
        public void AddField(string KeyField, bool Chk)
        {
            AddField(KeyField, KeyField, Chk);
        }
        /// <summary>
        /// No extra columns are given; Col2 and Col3 are passed as empty strings.
        /// </summary>
        public void AddField(string KeyField, string Trm, bool Chk, string Frmt)
        {
            AddField(KeyField, Trm, "", "", Chk, Frmt);
        }
        /// <summary>
        /// Passes empty extra columns and an empty format.
        /// </summary>
        public void AddField(string KeyField, string Trm, bool Chk)
        {
            AddField(KeyField, Trm, "", "", Chk, "");
        }
        /// <summary>
        /// Every field is registered in three places under the same key: a ColumnChecks choice, a
        /// Details column 150 wide whose visibility follows Chk, and a ReservationFilter in
        /// filterList. ValueOne and ValueTwo both hold KeyField, and ValueThree and ValueFour hold
        /// Col2 and Col3. filterList keeps the order of the AddField calls.
        /// </summary>
        public void AddField(string KeyField, string Trm, string Col2, string Col3, bool Chk, string Frmt)
        {
            string caption = Translator.Term(Trm);
            ColumnChecks.AddChoice(KeyField, Chk, caption);
            InstanceHolder67.SetValue(ReportGrid.Details.AddColumn(KeyField, caption, 150, Frmt), Chk, InstanceHolder67.Visible);
            HallReservations.ReservationFilter filter;
            filter = new HallReservations.ReservationFilter();
            filter.ValueOne = KeyField;
            filter.ValueTwo = KeyField;
            filter.ValueThree = Col2;
            filter.ValueFour = Col3;
            filterList.Add(filter);
        }
        /// <summary>
        /// IsUpdatingCell makes the handler return at once while a column is being updated, so
        /// check events raised by that update do not run this logic again.
        /// </summary>
        void OnColumnItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            if (IsUpdatingCell)
                return;
            // The key is read from the checked item's text and compared with each filter's
            // ValueOne. Only the first matching filter is applied; the Details column keyed by its
            // ValueTwo is shown or hidden to match the check.
            string key = Dalratra.Classes.Functions.CString((object)TextConverter.ToUpperText(CheckedItemReader.GetItem(e, CheckedItemReader.ItemProperty), TextConverter.Slot06));
            for (int i = 0; i < filterList.Count; i++)
            {
                if (StringMatcher.MatchesText(key, filterList[i].ValueOne, StringMatcher.EqualsOperation))
                {
                    IsUpdatingCell = true;
                    InstanceHolder67.SetValue(FieldHolder.GetColumn(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), filterList[i].ValueTwo, FieldHolder.ItemByKey), WorkbookHolder.MoveNext(CheckedItemReader.GetItem(e, CheckedItemReader.ItemProperty), WorkbookHolder.Checked), InstanceHolder67.Visible);
                    IsUpdatingCell = false;
                    return;
                }
            }
        }
        /// <summary>
        /// LoadReportCombo runs on every load. The zoom handler, reportViewHandlers, the default
        /// currency and the header caption are set only once ProgramProperties.ProgramLoaded is
        /// true. reportViewHandlers is raised with a null sender and null args, so its handlers
        /// must accept both.
        /// </summary>
        void OnFormLoad2(object sender, System.EventArgs e)
        {
            LoadReportCombo();
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
            {
                DeltaTwoStateHolder.Bind(ZoomPercent, new System.EventHandler(OnZoomChanged), DeltaTwoStateHolder.EventMode);
                reportViewHandlers.Invoke((object)null, (System.EventArgs)null);
                SearchData.Value = DatabaseProperties.DefaultCurrency;
                // The current currency is stored as SearchData.DefaultValue, so it becomes the
                // value the control treats as its default.
                SearchData.DefaultValue = SearchData.Value;
                CommandHolder.Apply(headerLabel, Translator.Term(StringTable.StringResources.GetString2(2216)), CommandHolder.CaptionProperty);
            }
            ReportGrid.Details.ColVisibleChanged += new Dalratra.Controls.EnterData.ColEventHandler(OnCellValueChanged);
            ProductFields.Apply(ReportCombo, false, ProductFields.Editable);
            // Index 0 is selected before OnReportComboChanged is attached, so this first selection
            // does not run that handler; PeriodCombo follows the same order with its three
            // translated items.
            ControlLayoutHelper.Apply(ReportCombo, 0, ControlLayoutHelper.SelectedIndex);
            SlotHolderAM.AttachHandler(ReportCombo, new System.EventHandler(OnReportComboChanged), SlotHolderAM.SelectedValueChanged);
            PeriodCombo.AddItem(Translator.Term(StringTable.StringResources.GetString2(117932)));
            PeriodCombo.AddItem(Translator.Term(StringTable.StringResources.GetString2(133964)));
            PeriodCombo.AddItem(Translator.Term(StringTable.StringResources.GetString2(134016)));
            ControlLayoutHelper.Apply(PeriodCombo, 0, ControlLayoutHelper.SelectedIndex);
            SlotHolderAM.AttachHandler(PeriodCombo, new System.EventHandler(OnPeriodChanged), SlotHolderAM.SelectedValueChanged);
            // AccountSearch is optional. Its handler is attached only if AutoDateControl was set
            // before the form loads, so assigning it later does not wire UpdateDateFromSearch.
            if ((object)AccountSearch != null)
                AccountSearch.ValueChanged += new System.EventHandler(OnAutoDateValueChanged);
        }
        void OnAutoDateValueChanged(object sender, System.EventArgs e)
        {
            UpdateDateFromSearch();
        }
        /// <summary>
        /// Gets or sets AccountSearch directly. The setter does not attach or detach the
        /// ValueChanged handler.
        /// </summary>
        public Dalratra.Controls.EnterDataXtra.XtrSearchData AutoDateControl
        {
            get
            {
                return AccountSearch;
            }
            set
            {
                AccountSearch = value;
            }
        }
    }
}
