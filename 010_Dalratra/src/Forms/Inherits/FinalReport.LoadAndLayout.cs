/*
 * Provides the load, layout and option handling shared by the final report forms. On load it fills
 * the sort combo and the print-option choices, builds the settings grid when IsAllChecked is set,
 * and presets the from and closing dates from database properties. On show it prepares the report
 * grid and wires the footer and colored-print inputs to PrintView. The sort combo and the
 * auto-date control both lead to UpdateReconcileDates, which sets FromDate2 from the chosen
 * account's last reconciliation or close date. ApplyAccessRules enables buttons from AccessRules,
 * loads the selected option's fields and grid style, and then raises OptionLoaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Reports;
using static Dalratra.Classes.FormOperations;

namespace Dalratra.Forms.Inherits
{
    /// <summary>
    ///     Base form for the final reports.
    /// </summary>
    public partial class FinalReport : XtraForm
    {
        /// <summary>
        ///     Event invokes when after prepare the rules that show print options.
        /// </summary>
        public event EventHandler OptionLoaded
        {
            // OptionLoaded has no storage of its own: subscribers are kept in
            // SearchChangedHandler, which ApplyAccessRules invokes last, with SelectionCombo as
            // the sender.
            add { SearchChangedHandler += value; }
            remove { SearchChangedHandler -= value; }
        }

        /// <summary>
        /// Subscribers are kept in PreviewingHandler; as a CancelEventHandler, a subscriber can set
        /// Cancel on the CancelEventArgs it receives.
        /// </summary>
        public event CancelEventHandler BeforeReportLoad
        {
            add { PreviewingHandler += value; }
            remove { PreviewingHandler -= value; }
        }

        /// <summary>
        /// The form load event.
        /// </summary>
        private void HandleFormLoad(object c, EventArgs e)
        {
            // LoadComboData runs before the ProgramLoaded check, so the combos are filled even
            // when the guarded block below is skipped.
            LoadComboData();
            
            // When ProgramLoaded is false, the zoom handler is not attached,
            // SelectionChangedHandler is not invoked, and the currency default and tooltip title
            // stay unset.
            if (ProgramProperties.ProgramLoaded)
            {
                EndNumeric.ValueChanged += OnZoomChanged;
                // The delegate is invoked without a null check and with null sender and args, so
                // at least one handler must already be attached by this point.
                SelectionChangedHandler.Invoke(null, null);
                CurrencySearch2.Value = DatabaseProperties.DefaultCurrency;
                // DefaultValue is copied from the value just assigned, so the database default
                // currency also becomes the control's default.
                CurrencySearch2.DefaultValue = CurrencySearch2.Value;
                HelpToolTip.ToolTipTitle = Translator.Term(StringTable.StringTable.GetString2(2216));
            }

            SelectionCombo.Visible = false;
            // Three items are added; HandleModeChanged and UpdateReconcileDates branch on
            // SortCombo.ValueAsInt values 0, 1 and 2.
            SortCombo.AddItem(Translator.Term(StringTable.StringTable.GetString2(117932)));
            SortCombo.AddItem(Translator.Term(StringTable.StringTable.GetString2(133964)));
            SortCombo.AddItem(Translator.Term(StringTable.StringTable.GetString2(134016)));
            // The initial selection is made before ValueChanged is subscribed below, so
            // HandleModeChanged does not run for it during load.
            SortCombo.SelectedIndex = 0;
            SortCombo.ValueChanged += HandleModeChanged;
            // AutoDateControl wraps SearchDataInput, which may be null; the date handler is
            // attached only when it exists.
            if (AutoDateControl != null) AutoDateControl.ValueChanged += HandleAutoDateChanged;
            // The field is added to the report grid, then its column is given a width of 50 and
            // hidden, so it exists but is not displayed.
            AddField(StringTable.StringTable.GetString2(129500), StringTable.StringTable.GetString2(129500), false);
            ReportGrid.Details.Cols[StringTable.StringTable.GetString2(129500)].Width = 50;
            ReportGrid.Details.Cols[StringTable.StringTable.GetString2(129500)].Visible = false;
            // Eleven choices are registered in a fixed order; each one takes two strings and a
            // boolean flag.
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134054), StringTable.StringTable.GetString2(134090), false);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(113526), StringTable.StringTable.GetString2(113526), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134152), StringTable.StringTable.GetString2(134174), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(30860), StringTable.StringTable.GetString2(30860), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134198), StringTable.StringTable.GetString2(134220), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134244), StringTable.StringTable.GetString2(134266), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134290), StringTable.StringTable.GetString2(134316), false);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134356), StringTable.StringTable.GetString2(134388), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134426), StringTable.StringTable.GetString2(134456), false);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134490), StringTable.StringTable.GetString2(134524), true);
            ChkPrintOptions.AddChoice(StringTable.StringTable.GetString2(134562), StringTable.StringTable.GetString2(134594), true);
            // The settings grid and its data are built only when IsAllChecked is true.
            if (IsAllChecked) SetupGridColumns();
            // Date presetting depends on a boolean general database property; when it is false,
            // FromDate2 and ClosingDate keep their existing values.
            if (DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(134630)))
            {
                if (DatabaseProperties.StartDate != null)
                    FromDate2.Value = DatabaseProperties.StartDate.Value;
                // The close date is used only while it is still in the future; once it has passed,
                // or when it is null, ClosingDate gets today's date with the time part removed.
                if (DatabaseProperties.CloseDate != null && DateTime.Now < DatabaseProperties.CloseDate.Value)
                    ClosingDate.Value = DatabaseProperties.CloseDate.Value;
                else ClosingDate.Value = DateTime.Now.Date;
            }
            // Block rules are applied last, after all the controls above have been filled.
            if (DatabaseProperties.IsUsingBlockCards) StaticForms.LoadBlockRules(this);

        }



        /// <summary>
        ///     Enables customizing by user permission and prepares the settings grid.
        /// </summary>
        private void SetupGridColumns()
        {
            // Customizing is allowed for the admin group or when the named operation is permitted
            // for the current user.
            CustomizeTab.Enabled = Statics.IsAdminGroup || DatabaseValues.OperationIsAllowed(StringTable.StringTable.GetString2(134690));
            DataGrid.AddTextColumn(StringTable.StringTable.GetString2(15324), StringTable.StringTable.GetString2(15324), 125, true);
            XtrGridTools.AddScriptCol(DataGrid, StringTable.StringTable.GetString2(134742), StringTable.StringTable.GetString2(134742), "", 150, true, ExtraStringItems);
            DataGrid.AddTextColumn(StringTable.StringTable.GetString2(134762), StringTable.StringTable.GetString2(134762), 125, false);
            DataGrid.AddTextColumn(StringTable.StringTable.GetString2(6924), StringTable.StringTable.GetString2(6924), 125, true).CellStyle.ReadOnly = default(iGBool);
         
            // LoadGridData writes cells by column key, so it must run after the four columns above
            // have been added.
            LoadGridData();
        }



        /// <summary>
        ///     Load report option setting.
        /// </summary>
        private void LoadGridData()
        {
            // The query text embeds the runtime type name, so each derived report form reads its
            // own settings rows rather than the base class's.
            TBReader dReader = Dalratra.Classes.Functions.GetTBReader(StringTable.StringTable.GetString2(134778) + GetType().Name + StringTable.StringTable.GetString2(135246), DataAccessingType.Settings);
            DataGrid.NewRecord();
            // The row count is set to the reader's record count before reading, so every record
            // has a row waiting at its CurrentRowIndex.
            XtrGridTools.SetRowsCount(dReader.Count, DataGrid);
            while (dReader.Read())
            {
                // The row Tag keeps a key field from the record, alongside the four visible
                // columns filled below.
                DataGrid.Rows[dReader.CurrentRowIndex].Tag = dReader[StringTable.StringTable.GetString2(5704)];
                DataGrid[StringTable.StringTable.GetString2(15324), dReader.CurrentRowIndex] = dReader[StringTable.StringTable.GetString2(7278)];
                DataGrid[StringTable.StringTable.GetString2(134742), dReader.CurrentRowIndex] = dReader[StringTable.StringTable.GetString2(14244)];
                DataGrid[StringTable.StringTable.GetString2(134762), dReader.CurrentRowIndex] = dReader["PropertyValue"];
                DataGrid[StringTable.StringTable.GetString2(6924), dReader.CurrentRowIndex] = dReader[StringTable.StringTable.GetString2(7012)];
            }
        }



        /// <summary>
        /// Handles the ValueChanged event of the automatic date control.
        /// </summary>
        private void HandleAutoDateChanged(object c, EventArgs e)
        {
            // This handler only recomputes FromDate2 for the newly chosen card.
            UpdateReconcileDates();
        }

        /// <summary>
        /// Gets or sets the automatic date control.
        /// </summary>
        /// <value>The automatic date control.</value>
        public Dalratra.Controls.EnterDataXtra.XtrSearchData AutoDateControl
        {
            get { return SearchDataInput; }
            set { SearchDataInput = value; }
        }

        /// <summary>
        /// Loads the default date.
        /// </summary>
        private void UpdateReconcileDates()
        {
            // With no control nothing changes; an empty value resets FromDate2.DateValue to 0; a
            // sort mode other than 1 or 2 leaves FromDate2 untouched.
            if (AutoDateControl != null)
            {
                if (AutoDateControl.Value.Length > 0)
                {
                    // Mode 1 takes the last reconciliation date, mode 2 the last close date; Items
                    // cards fall through with no change in either mode.
                    switch (SortCombo.ValueAsInt)
                    {
                        case 1:
                            switch (AutoDateControl.SearchAutoType)
                            {
                                case ICardType.AllAccounts:
                                case ICardType.MainAccounts:
                                case ICardType.NormalAccounts:
                                    FromDate2.DateValue = DatabaseValues.AccountLastReconciliationDate(AutoDateControl.Value);
                                    break;
                                case ICardType.AgentsCards:
                                    // An agent card is first mapped to its account, and that
                                    // account's last reconciliation date is used.
                                    FromDate2.DateValue = 
                                        DatabaseValues.AccountLastReconciliationDate(DatabaseValues.AgentAccount(AutoDateControl.Value));
                                    break;
                                    case ICardType.Items:
                                    break;
                            }
                            break;
                        case 2:
                            // The all-companies flag stays false unless the check box item exists,
                            // which avoids indexing a missing item.
                            bool dbyAllCom = false;
                            if (CheckBoxes.Items.GetIndexByValue(StringTable.StringTable.GetString2(129650)) > -1)
                                dbyAllCom = CheckBoxes[StringTable.StringTable.GetString2(129650)].Checked;
                            switch (AutoDateControl.SearchAutoType)
                            {
                                case ICardType.AllAccounts:
                                case ICardType.MainAccounts:
                                case ICardType.NormalAccounts:
                                    // For account card types the account value is used as is;
                                    // agent cards are mapped to an account below, as in mode 1.
                                    FromDate2.DateValue = DatabaseValues.AccountLastCloseDate(AutoDateControl.Value, dbyAllCom);
                                    break;
                                case ICardType.AgentsCards:
                                    FromDate2.DateValue =
                                        DatabaseValues.AccountLastCloseDate(DatabaseValues.AgentAccount(AutoDateControl.Value),
                                            dbyAllCom);
                                    break;
                                case ICardType.Items:
                                    break;
                            }
                            break;
                    }
                }
                else FromDate2.DateValue = 0;
            }
        }


     

        /// <summary>
        /// Handles the ValueChanged event of the sort combo.
        /// </summary>
        private void HandleModeChanged(object c, EventArgs e)
        {

            // FromDate2 is shown only in mode 0, yet in modes 1 and 2 its value is still
            // recomputed below while it is hidden.
            FromDate2.Visible = SortCombo.ValueAsInt == 0;
            UpdateReconcileDates();
        }

        /// <summary>
        /// Applies the access rules of the selected print option.
        /// </summary>
        private void ApplyAccessRules(object c, EventArgs e)
        {

            // A positive selection takes save and delete rights from AccessRules; otherwise all
            // four buttons are disabled.
            if (SelectionCombo.ValueAsInt > 0)
            {
                ApplyButton.Enabled = AddButton.Enabled = AccessRules.Value.AllowSave;
                EditButton.Enabled = AccessRules.Value.AllowDelete;
                ApplyButton2.Enabled = AccessRules.Value.AllowSave;
            }
            else ApplyButton.Enabled =AddButton.Enabled= EditButton.Enabled =ApplyButton2.Enabled = false;
            // ColumnsButton follows AddButton only when IsAllChecked; otherwise it keeps its
            // current state.
            if (IsAllChecked)
                ColumnsButton.Enabled = AddButton.Enabled;
            // A selected option loads its saved fields and its grid style by value; with no
            // selection the grid falls back to the default style.
            if (SelectionCombo.ValueAsInt > 0)
            {
                LoadReportOptions(SelectionCombo.Value.ToString());
                ReportGrid.Details.LoadStyle(SelectionCombo.Value);
                
            }
            else ReportGrid.Details.LoadStyle();
            // OptionLoaded subscribers are raised here, after buttons, fields and style are
            // updated, with SelectionCombo as sender.
            SearchChangedHandler?.Invoke(SelectionCombo, e);
        }

        /// <summary>
        /// Syncs the field check box with the visibility of the changed column.
        /// </summary>
        private void HandleFieldChecked(object c, ColEventArgs e)
        {
            // IsHtmlPreview serves here as a re-entry guard: changing Checked can raise events
            // that come back into this handler, and the flag stops that loop.
            if (!IsHtmlPreview)
            {
                IsHtmlPreview = true;
                if (ChkFields.Items.GetIndexByValue(e.Key) > -1)
                    ChkFields[e.Key].Checked = ReportGrid.Details.Cols[e.ColIndex].Visible;

                // The flag is cleared before TriggregeVisiblMethod runs, so that call is not
                // blocked by the guard.
                IsHtmlPreview = false;
                TriggregeVisiblMethod();
            }
        }

        /// <summary>
        /// Close form.
        /// </summary>
        private void HandleRefreshRequest(object c, EventArgs e)
        {
            // Both this handler and HandleReloadRequest only close the form.
            Close();
        }

        /// <summary>
        /// Close form.
        /// </summary>
        private void HandleReloadRequest(object c, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Goes to the main tab page.
        /// </summary>
        private void HandleTabLayout(object c, EventArgs e)
        {
            // Switches the ribbon back to the main tab page.
            MainRibbon.CurrentTabPage = mainTabPage;
        }

        /// <summary>
        /// Handles the layout of the application menu.
        /// </summary>
        private void HandleMenuLayout(object c, EventArgs e)
        {
            LayoutMenu();
        }

        /// <summary>
        /// Sizes the application menu.
        /// </summary>
        private void LayoutMenu()
        {
            // The height is fixed at 400 while the width follows the form: a form 900 pixels wide
            // gives a menu 800 pixels wide.
            appMenu.Height = 400;
            appMenu.Width = Width - 100;
        }

        /// <summary>
        /// Handles the layout of the options group.
        /// </summary>
        private void HandleGroupLayout(object c, EventArgs e)
        {
            LayoutContent();
        }

        /// <summary>
        /// Places the options group and the preview below the ribbon.
        /// </summary>
        private void LayoutContent()
        {
            // A 2-pixel gap is kept below MainRibbon. For a form Height of 600 and a
            // MainRibbon.Height of 120, OptionsGroup.Height is 478, and the preview sits at (4,
            // 122) with a height of 468.
            OptionsGroup.Height = Height - (MainRibbon.Height + 2);
            Preview.Location = new Point(4, MainRibbon.Height + 2);
            // The preview is 24 pixels narrower than the form and 10 pixels shorter than
            // OptionsGroup.
            Preview.Size = new Size(Width - 24, OptionsGroup.Height - 10);
        }

        /// <summary>
        /// Prepares the form once it is shown.
        /// </summary>
        private void HandleFormShown(object c, EventArgs e)
        {
            if (ProgramProperties.ProgramLoaded)
            {
                // Grid preparation, the button swap, the form image and the colored-print handler
                // are skipped when ProgramLoaded is false.
                ReportGrid.PrepareMe();
                TabPanel.IsExpand = false;
                if (RightToLeft == RightToLeft.Yes)
                {
                    // Under right-to-left layout, SaveButton and ClearButton swap their Left
                    // positions through a temporary variable.
                    int left = SaveButton.Left;
                    SaveButton.Left = ClearButton.Left;
                    ClearButton.Left = left;
                }

                SetReportImage(DatabaseProperties.GetFormImage(Name));
                IsRefreshing = true;
                // The colored-print handler is attached only after the form is shown, so earlier
                // changes to BillsCheckBox do not reach PrintView.
                BillsCheckBox.CheckedChanged += HandleColoredChanged;
            }
            // The footer text is copied in before TextChanged is subscribed, so this first
            // assignment is not written back to PrintView.
            FilterComboInput.Text = PrintView.FooterString;
            FilterComboInput.TextChanged += HandleFooterChanged;
        }

        /// <summary>
        ///     Handles the TextChanged event of the footer input.
        /// </summary>
        private void HandleFooterChanged(object c, EventArgs e)
        {
            PrintView.FooterString = FilterComboInput.Text;
        }

        /// <summary>
        ///     Handles the CheckedChanged event of the colored print check box.
        /// </summary>
        private void HandleColoredChanged(object c, EventArgs e)
        {
            PrintView.PrintColored = BillsCheckBox.Checked;
        }

        /// <summary>
        /// Loads the fiscal year desired.
        /// </summary>
        private void LoadAccountReconciliation()
        {
            // When previous years are loaded, each fiscal year whose first column matches a key in
            // BillSourceCheckBoxes is unchecked.
            if (LoadPreviusYears)
            {
                TBReader dReader =
                    Dalratra.Classes.Functions.GetTBReader(
                        StringTable.StringTable.GetString2(135438),
                        DataAccessingType.FiscalYears);
                while (dReader.Read())
                {
                    if (BillSourceCheckBoxes.Items.ContainsKey(dReader.GetString(0)))
                        BillSourceCheckBoxes[dReader.GetString(0)].Checked =  false;
                }
            }
            // Once a checked item is found, every later item in SelectedColumns is checked. With
            // items at indices 1, 2 and 3 and only the second checked, the third becomes checked
            // and the first is unchanged. The test is greater than 0, so an item at index 0 is
            // never touched.
            bool dbOne = false;
            foreach (string sPhase in SelectedColumns)
            {
                if (CheckBoxes.Items.GetIndexByValue(sPhase) > 0)
                {
                    if (dbOne) CheckBoxes[sPhase].Checked = true;
                    else if (CheckBoxes[sPhase].Checked) dbOne= true;
                }
            }
        }


    }
}
