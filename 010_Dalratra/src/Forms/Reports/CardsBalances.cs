/*
 * Builds a balances report form grouped by one of four card kinds chosen in PeriodCombo: agents
 * cards, cost centers, projects or branches. When the form raises FormReady, OnReportLoad fills
 * the combo, and selecting an entry runs OnCardTypeChanged, which rebuilds the ChkFields checklist
 * for that kind. GetCardType maps the combo index to an ICardType that GetSelectedFields,
 * BuildFieldList and the grid's details command all read, so they stay consistent with the current
 * selection. BuildDateParameters pairs the filter and the two dates with the keys that
 * OnReportLoad registers as extra fields. The constructor also adds a details menu item to
 * ReportGrid that runs a command for the selected row's card.
 */
using System;

namespace Dalratra.Forms.Reports
{
    public partial class CardsBalances : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Initializes the string table and bootstrap first, because every caption and key used
        /// afterwards comes from StringTable.GetString2. The reader, table and flag fields are then
        /// reset to empty defaults before InitializeComponents creates the controls, and only after
        /// that are the grid menu item and the group rules attached, since both need the controls
        /// to exist.
        /// </summary>
        public CardsBalances()
        {
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
            components = null;
            detailsTable = null;
            CardTable = null;
            DetailMode = false;
            columnNames = new System.Collections.Generic.List<string>();
            UseSourceOne = false;
            UseSourceTwo = false;
            ReaderOne = null;
            ReaderTwo = null;
            MainReader = null;
            ShowSummary = false;
            InitializeComponents();
            // The menu item's Click goes to OnDetailsClicked, which opens a command for the card
            // in the selected grid row.
            SlotHolderAM.AddHandler(ReportGrid.AddMenu(StringTable.StringTable.GetString2(700848), StringTable.StringTable.GetString2(145542)), new System.EventHandler(OnDetailsClicked), SlotHolderAM.Click);
            // When the user's group keeps financial reports separate, the three search boxes are
            // handed to ReportsTools so the group rules can apply to them.
            if (Dalratra.Classes.Database.UserProperties.Group.SeparateFinancialReports) ReportsTools.PrepareReportWithGroupRules(this, BalanceSearch, AgentSearch, CardSearch);
        }

        /// <summary>
        /// Returns early when the selection count read through ProductCategories.Compare is below
        /// one, so nothing runs without a selected cell. Otherwise item 0 of the selection is
        /// passed through TextConverter and Functions.CString and given to RunCommand together with
        /// GetCardType(), so the command targets the kind of card that the report is grouped by.
        /// </summary>
        private void OnDetailsClicked(object sender, System.EventArgs e)
        {
            if (ProductCategories.Compare(BillingPlan.GetSelected(ReportGrid.Details, BillingPlan.SelectedCells), ProductCategories.Count) < 1) return;
            Dalratra.Classes.DatabaseVoids.RunCommand(GetCardType(), Dalratra.Classes.Functions.CString(TextConverter.ToUpperText(StateHolder78.GetItem(BillingPlan.GetSelected(ReportGrid.Details, BillingPlan.SelectedCells), 0, StateHolder78.Item), TextConverter.Slot19)));
        }

        /// <summary>
        /// The combo is made non-editable so that only the four listed entries can be chosen; their
        /// indices 0 to 3 are the values that OnCardTypeChanged and GetCardType switch on. The
        /// handler is attached before the initial index is set, so a change event raised by that
        /// assignment reaches OnCardTypeChanged and builds the first field list.
        /// </summary>
        private void LoadCardTypes()
        {
            ProductFields.SetFlag(PeriodCombo, false, ProductFields.Editable);
            PeriodCombo.AddItem(0, StringTable.StringTable.GetString2(3274));
            PeriodCombo.AddItem(1, StringTable.StringTable.GetString2(302464));
            PeriodCombo.AddItem(2, StringTable.StringTable.GetString2(183040));
            PeriodCombo.AddItem(3, StringTable.StringTable.GetString2(194678));
            SlotHolderAM.AddHandler(PeriodCombo, new System.EventHandler(OnCardTypeChanged), SlotHolderAM.Slot09);
            GammaFourStateHolder.SetValue(PeriodCombo, 0, GammaFourStateHolder.SelectedIndex);
        }

        /// <summary>
        /// Rebuilds the field checklist from scratch. Grid rows and columns and every ChkFields
        /// item are cleared first, so no field from the previously selected kind survives. Next
        /// come a leading common field, the fields specific to the kind, the fields of the other
        /// kinds, and finally a fixed tail of amount and extra columns.
        /// </summary>
        private void OnCardTypeChanged(object sender, System.EventArgs e)
        {
            ControlInitializer.Clear(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), ControlInitializer.ColumnsSlot);
            ControlInitializer.Clear(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), ControlInitializer.RowsSlot);
            ItemsHelper.Reset(ChkFields.Items, ItemsHelper.Clear);
            AddField(StringTable.StringTable.GetString2(129500), StringTable.StringTable.GetString2(129500), false);
            // The agents group filter is hidden and emptied here, and only case 0 shows it again,
            // so a group value never carries over into another kind.
            SlotHolderV.Apply(agentsGroupFilter, false, SlotHolderV.Visible);
            agentsGroupFilter.Value = "";
            // Case 0 adds this checkbox choice again, so it is removed first, but only when it
            // exists. This keeps the choice from being duplicated when the user comes back to
            // index 0.
            if (GridLayout.IndexOf(CheckBoxes.Items, StringTable.StringTable.GetString2(1365156), GridLayout.IndexOfKey) > -1) MonsterRoster.Remove(CheckBoxes.Items, StringTable.StringTable.GetString2(1365156), MonsterRoster.RemoveByKey);
            switch (ProductCategories.Compare(PeriodCombo, ProductCategories.SelectedIndex))
            {
                // Agents cards get two fields, only the second of them checked, plus two option
                // choices, one on by default and one off. The option keyed by string 286132 is the
                // one that BuildFieldList checks.
                case 0:
                    AddField(StringTable.StringTable.GetString2(19160), StringTable.StringTable.GetString2(150778), false);
                    AddField(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(145942), true);
                    CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1365156), StringTable.StringTable.GetString2(1365186), true);
                    CheckBoxes.AddChoice(StringTable.StringTable.GetString2(286132), StringTable.StringTable.GetString2(286170), false);
                    SlotHolderV.Apply(agentsGroupFilter, true, SlotHolderV.Visible);
                    break;
                // Cases 1 to 3 add the same checked first field and differ only in the caption of
                // the second one, which names the chosen kind.
                case 1:
                    AddField(StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(85392), true);
                    AddField(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(32698), true);
                    break;
                case 2:
                    AddField(StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(85392), true);
                    AddField(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(36596), true);
                    break;
                case 3:
                    AddField(StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(85392), true);
                    AddField(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(36484), true);
                    break;
            }
            AddField(StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(12554), false);
            // Each of these three fields is skipped for the one index whose case above already
            // added a field with the same caption. For index 2, for example, case 2 already used
            // caption 36596, so the second of these is skipped and the caption appears only once.
            if (!(ProductCategories.Compare(PeriodCombo, ProductCategories.SelectedIndex) == 1)) AddField(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
            if (!(ProductCategories.Compare(PeriodCombo, ProductCategories.SelectedIndex) == 2)) AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            if (!(ProductCategories.Compare(PeriodCombo, ProductCategories.SelectedIndex) == 3)) AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            // The third argument is the initial checked state. Fields given
            // DatabaseProperties.ValuesFormat are created with the shared value format.
            AddField(StringTable.StringTable.GetString2(1256576), StringTable.StringTable.GetString2(1256620), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256668), StringTable.StringTable.GetString2(1256714), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(30860), StringTable.StringTable.GetString2(30860), false);
            AddField(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(12478), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(176228), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(12514), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(176284), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(899734), StringTable.StringTable.GetString2(899762), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(899792), StringTable.StringTable.GetString2(899822), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256764), StringTable.StringTable.GetString2(1256800), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256840), StringTable.StringTable.GetString2(1256878), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1256920), StringTable.StringTable.GetString2(1256962), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(1257008), StringTable.StringTable.GetString2(1257052), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(33276), StringTable.StringTable.GetString2(33276), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(777840), StringTable.StringTable.GetString2(777866), true, DatabaseProperties.ValuesFormat);
            // These five keys are the same five that GetSelectedFields appends at its end when
            // they are checked.
            AddField(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(139220), false);
            AddField(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(139292), false);
            AddField(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(249654), false);
            AddField(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(502218), false);
            AddField(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(502394), false);
        }

        /// <summary>
        /// Runs on FormReady. LoadCardTypes comes first so the field list exists before the option
        /// choices are added.
        /// </summary>
        private void OnReportLoad(object sender, System.EventArgs e)
        {
            LoadCardTypes();
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(678604), StringTable.StringTable.GetString2(678624), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(235720), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(235762), false);
            // This choice's default is read from the general property that has the same key, and
            // the other choices here use fixed defaults.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1365234), StringTable.StringTable.GetString2(1365268), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1307660), StringTable.StringTable.GetString2(17726), false);
            // These three extra-field keys are the same names that BuildDateParameters uses for
            // its parameters, so each extra field gets its value from there.
            AddExtraField(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(338554));
            AddExtraField(StringTable.StringTable.GetString2(380542), StringTable.StringTable.GetString2(117932));
            AddExtraField(StringTable.StringTable.GetString2(380558), StringTable.StringTable.GetString2(118146));
        }

        /// <summary>
        /// Returns three name/value pairs in a fixed order: the filter merged with a fixed string,
        /// then FromDate2 and ClosingDate, each formatted through SessionToken.FormatDate.
        /// </summary>
        private System.Collections.Generic.List<TowStringsValue> BuildDateParameters(string filter)
        {
            System.Collections.Generic.List<TowStringsValue> parameters = new System.Collections.Generic.List<TowStringsValue>();
            parameters.Add(new TowStringsValue(StringTable.StringTable.GetString2(286226), UploadLimiter.MergeText(filter, StringTable.StringTable.GetString2(553916), UploadLimiter.ConcatToken)));
            // FormatDate takes its date by ref, so the control value is copied into a local first,
            // and that local is reused for the closing date.
            double date = FromDate2.DateValue;
            parameters.Add(new TowStringsValue(StringTable.StringTable.GetString2(380542), SessionToken.FormatDate(ref date, SessionToken.ToStringCall)));
            date = ClosingDate.DateValue;
            parameters.Add(new TowStringsValue(StringTable.StringTable.GetString2(380558), SessionToken.FormatDate(ref date, SessionToken.ToStringCall)));
            return parameters;
        }

        /// <summary>
        /// Index 1 maps to CostCenters, 2 to Projects and 3 to Branches. Any other value, 0
        /// included, falls to AgentsCards, so even a combo with no selection gives the agents kind.
        /// </summary>
        private ICardType GetCardType()
        {
            switch (ProductCategories.Compare(PeriodCombo, ProductCategories.SelectedIndex))
            {
                case 3:
                    return ICardType.Branches;
                case 2:
                    return ICardType.Projects;
                case 1:
                    return ICardType.CostCenters;
                default:
                    return ICardType.AgentsCards;
            }
        }

        /// <summary>
        /// The kind's own key column is always added first, whether or not it is checked. Agents
        /// cards get two keys and each other kind gets one. The key columns of the other kinds and
        /// the trailing five fields are added only when they are present in ChkFields and checked.
        /// </summary>
        private System.Collections.Generic.List<string> GetSelectedFields(bool forDisplay)
        {
            System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
            switch (GetCardType())
            {
                case ICardType.CostCenters:
                    fields.Add(StringTable.StringTable.GetString2(30210));
                    break;
                case ICardType.Projects:
                    fields.Add(StringTable.StringTable.GetString2(36596));
                    break;
                case ICardType.Branches:
                    fields.Add(StringTable.StringTable.GetString2(36484));
                    break;
                default:
                    fields.Add(StringTable.StringTable.GetString2(83526));
                    fields.Add(StringTable.StringTable.GetString2(29764));
                    break;
            }
            if (!(GetCardType() == ICardType.CostCenters)) AddIfAvailable(ref fields, StringTable.StringTable.GetString2(30210));
            if (!(GetCardType() == ICardType.Projects)) AddIfAvailable(ref fields, StringTable.StringTable.GetString2(36596));
            if (!(GetCardType() == ICardType.Branches)) AddIfAvailable(ref fields, StringTable.StringTable.GetString2(36484));
            // For the three kinds other than agents, the agent key 83526 is added when it is
            // available. With forDisplay, the test uses field 12554 instead. For example, with
            // Projects and forDisplay true, checking 12554 gives a list that starts 36596, 83526.
            if (!(GetCardType() == ICardType.AgentsCards))
            {
                if (forDisplay)
                {
                    if (IsFieldAvailable(StringTable.StringTable.GetString2(12554))) fields.Add(StringTable.StringTable.GetString2(83526));
                }
                else AddIfAvailable(ref fields, StringTable.StringTable.GetString2(83526));
            }
            AddIfAvailable(ref fields, StringTable.StringTable.GetString2(11760));
            AddIfAvailable(ref fields, StringTable.StringTable.GetString2(30010));
            AddIfAvailable(ref fields, StringTable.StringTable.GetString2(30060));
            AddIfAvailable(ref fields, StringTable.StringTable.GetString2(30110));
            AddIfAvailable(ref fields, StringTable.StringTable.GetString2(30160));
            return fields;
        }

        /// <summary>
        /// Appends the name only when IsFieldAvailable returns true, so the list holds only fields
        /// that exist in ChkFields and are checked.
        /// </summary>
        private void AddIfAvailable(ref System.Collections.Generic.List<string> fields, string name)
        {
            if (IsFieldAvailable(name)) fields.Add(name);
        }

        /// <summary>
        /// A key missing from ChkFields gives false without looking up ChkFields[name], so the
        /// indexer is used only for keys that exist. For a key that exists, the result is its
        /// Checked state read through WorkbookHolder.MoveNext.
        /// </summary>
        private bool IsFieldAvailable(string name)
        {
            if (GridLayout.IndexOf(ChkFields.Items, name, GridLayout.IndexOfKey) > -1) return WorkbookHolder.MoveNext(ChkFields[name], WorkbookHolder.Checked);
            else return false;
        }

        /// <summary>
        /// Always yields an empty string.
        /// </summary>
        private string MainField
        {
            get
            {
                string @field = "";
                return @field;
            }
        }

        /// <summary>
        /// Builds the field list from GetSelectedFields(true), so the kind's key columns lead. A
        /// mode above 0 adds the filter forms of the special fields. Mode 2 skips all special
        /// handling, so every field goes through the generic concatenation at the end of the loop.
        /// </summary>
        private string BuildFieldList(int mode)
        {
            bool withFilter = mode > 0;
            string fields = "";
            foreach (string field in GetSelectedFields(true))
            {
                // A separator is added only when the list already holds text, so the first field
                // is never preceded by one.
                if (ProductCategories.Compare(fields, ProductCategories.Length) > 0) fields = UploadLimiter.MergeText(fields, StringTable.StringTable.GetString2(5004), UploadLimiter.ConcatToken);
                if (!(mode == 2))
                {
                    string upper = TextConverter.ToUpperText(field, TextConverter.ToUpper);
                    if (upper != null)
                    {
                        // The field matching string 859906 has three outcomes. It is wrapped when
                        // the kind is agents and option 286132 is off, concatenated plainly when
                        // that option is on, and otherwise either written in a filter form or
                        // dropped. In the dropped case the list is cut to Length - 1. Every branch
                        // ends with continue, so this field never reaches the generic append
                        // below.
                        if (StringMatcher.MatchesText(upper, StringTable.StringTable.GetString2(859906), StringMatcher.EqualsOperation))
                        {
                            if (GetCardType() == ICardType.AgentsCards || this[StringTable.StringTable.GetString2(286132)])
                            {
                                if (GetCardType() == ICardType.AgentsCards && !this[StringTable.StringTable.GetString2(286132)])
                                {
                                    fields = SlotHolderD.Concatenate(fields, StringTable.StringTable.GetString2(414982), field, StringTable.StringTable.GetString2(1365306), SlotHolderD.ConcatOperation);
                                    if (withFilter) fields = InstanceHolder26.Concatenate(fields, StringTable.StringTable.GetString2(8656), field, InstanceHolder26.Concat);
                                }
                                else fields = InstanceHolder26.Concatenate(fields, StringTable.StringTable.GetString2(562592), field, InstanceHolder26.Concat);
                            }
                            else if (withFilter) fields = InstanceHolder26.Concatenate(fields, StringTable.StringTable.GetString2(1365340), field, InstanceHolder26.Concat);
                            else fields = InstanceHolder50.Cut(fields, 0, ProductCategories.Compare(fields, ProductCategories.Length) - 1, InstanceHolder50.Substring);
                            continue;
                        }
                        // For the three keys matched here, only the non-agent kinds build the
                        // six-part expression, and the continue inside the switch moves straight
                        // to the next field. With AgentsCards no case matches, so these keys fall
                        // through to the generic append.
                        if (StringMatcher.MatchesText(upper, StringTable.StringTable.GetString2(759834), StringMatcher.EqualsOperation) || StringMatcher.MatchesText(upper, StringTable.StringTable.GetString2(759816), StringMatcher.EqualsOperation) || StringMatcher.MatchesText(upper, StringTable.StringTable.GetString2(759800), StringMatcher.EqualsOperation))
                        {
                            switch (GetCardType())
                            {
                                case ICardType.CostCenters:
                                case ICardType.Branches:
                                case ICardType.Projects:
                                    string current = fields;
                                    fields = PrinterSetup.Join(new string[] { current, StringTable.StringTable.GetString2(414982), field, StringTable.StringTable.GetString2(897370), field, StringTable.StringTable.GetString2(8254) }, PrinterSetup.Concat);
                                    if (withFilter) fields = InstanceHolder26.Concatenate(fields, StringTable.StringTable.GetString2(8656), field, InstanceHolder26.Concat);
                                    continue;
                            }
                        }
                    }
                }
                // The default path, reached in mode 2 and by every field that no special case
                // above handled.
                fields = InstanceHolder26.Concatenate(fields, StringTable.StringTable.GetString2(562592), field, InstanceHolder26.Concat);
            }
            return fields;
        }
            // The designer part of the form, missing from the tree, in its plainest form: the search boxes and the period
        // combo that the other pieces read, created and placed on the constants panel.
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;
        /// <summary>
        /// InitializeComponents sets each box's search kind: BalanceSearch searches cost centers,
        /// AgentSearch projects, CardSearch branches, AccountSearch agents cards and
        /// agentsGroupFilter agents groups.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData BalanceSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AgentSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CardSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData agentsGroupFilter;
        /// <summary>
        /// Its selected index drives GetCardType and the field list that OnCardTypeChanged builds.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrComboBox PeriodCombo;
        private System.Windows.Forms.Control agentsMenu;
        /// <summary>
        /// The readers, tables, totals and flags are all reset by the constructor before
        /// InitializeComponents runs.
        /// </summary>
        private Dalratra.Classes.TBReader MainReader;
        private Dalratra.Classes.TBReader ReaderOne;
        private Dalratra.Classes.TBReader ReaderTwo;
        private System.Data.DataTable SourceTable;
        private System.Data.DataTable CardTable;
        private Double4Values Totals;
        private bool UseSourceOne;
        private bool UseSourceTwo;
        private bool ShowSummary;
        private bool DetailMode;

        /// <summary>
        /// Creates the six controls and stacks them in one column at x 13, starting at y 37 and 31
        /// pixels apart, with tab order 0 to 5 from top to bottom. Layout is suspended on TbConsts
        /// and on the form while the controls are placed and resumed at the end.
        /// </summary>
        private void InitializeComponents()
        {
            this.AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BalanceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.AgentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CardSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.agentsGroupFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.PeriodCombo = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
            this.TbConsts.SuspendLayout();
            this.SuspendLayout();
            this.PeriodCombo.Location = new System.Drawing.Point(13, 37);
            this.PeriodCombo.Name = "PeriodCombo";
            this.PeriodCombo.Size = new System.Drawing.Size(222, 21);
            this.PeriodCombo.TabIndex = 0;
            this.AccountSearch.Location = new System.Drawing.Point(13, 68);
            this.AccountSearch.Name = "AccountSearch";
            this.AccountSearch.Size = new System.Drawing.Size(222, 21);
            this.AccountSearch.TabIndex = 1;
            this.AccountSearch.SearchAutoType = ICardType.AgentsCards;
            this.agentsGroupFilter.Location = new System.Drawing.Point(13, 99);
            this.agentsGroupFilter.Name = "agentsGroupFilter";
            this.agentsGroupFilter.Size = new System.Drawing.Size(222, 21);
            this.agentsGroupFilter.TabIndex = 2;
            this.agentsGroupFilter.SearchAutoType = ICardType.AgentsGroups;
            this.BalanceSearch.Location = new System.Drawing.Point(13, 130);
            this.BalanceSearch.Name = "BalanceSearch";
            this.BalanceSearch.Size = new System.Drawing.Size(222, 21);
            this.BalanceSearch.TabIndex = 3;
            this.BalanceSearch.SearchAutoType = ICardType.CostCenters;
            this.AgentSearch.Location = new System.Drawing.Point(13, 161);
            this.AgentSearch.Name = "AgentSearch";
            this.AgentSearch.Size = new System.Drawing.Size(222, 21);
            this.AgentSearch.TabIndex = 4;
            this.AgentSearch.SearchAutoType = ICardType.Projects;
            this.CardSearch.Location = new System.Drawing.Point(13, 192);
            this.CardSearch.Name = "CardSearch";
            this.CardSearch.Size = new System.Drawing.Size(222, 21);
            this.CardSearch.TabIndex = 5;
            this.CardSearch.SearchAutoType = ICardType.Branches;
            this.TbConsts.Controls.Add(this.PeriodCombo);
            this.TbConsts.Controls.Add(this.AccountSearch);
            this.TbConsts.Controls.Add(this.agentsGroupFilter);
            this.TbConsts.Controls.Add(this.BalanceSearch);
            this.TbConsts.Controls.Add(this.AgentSearch);
            this.TbConsts.Controls.Add(this.CardSearch);
            this.Name = "CardsBalances";
            // FormReady runs OnReportLoad, which fills the combo and the checklist, and loading in
            // a thread runs LoadBalances.
            this.FormReady += new System.EventHandler(this.OnReportLoad);
            this.ReportWillBeLoadInThread += new System.EventHandler(this.LoadBalances);
            this.TbConsts.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
