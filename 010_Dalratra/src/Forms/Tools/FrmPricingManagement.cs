/*
 * A pricing tool form that fills its selectors from database queries when loaded and enables or
 * disables inputs according to the chosen price type. LoadFormData binds comboReports to event
 * clusters 11 to 14 and comboCounterType to priceTable, then attaches the change handlers.
 * LoadComboItems lists the saved series for this form. The row of priceTable at
 * comboCounterType.SelectedIndex is what ReadPriceType, IsCostBasedPriceType and
 * IsPriceAboveThreshold read, so those methods depend on the combo staying bound to that table.
 * Closing the form disposes refreshTimer.
 */
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement : Dalratra.Controls.Forms.XtrCloseForm
    {
        private bool mainLoaded;
        private string currentFilter = "";
        /// <summary>
        /// Holds the last value produced by ReadPriceType; it is updated each time that method
        /// runs.
        /// </summary>
        private PriceType currentPriceType = PriceType.None;
        /// <summary>
        /// Rows back comboCounterType, so a row index here equals the combo's SelectedIndex.
        /// </summary>
        private System.Data.DataTable priceTable;
        private bool refreshing;
        /// <summary>
        /// Disposed in OnFormClosed when it has been created.
        /// </summary>
        private System.Windows.Forms.Timer refreshTimer;
        private bool isUpdating;
        private int lastSelectedIndex;
        private double markupRate;
        private string searchText = "";
        private int pageIndex;
        private System.Data.DataTable itemTable;
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel tabPanelCategory;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList controlList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl settingsPanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl categoriesPanel;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes checkListCategories;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioClearSearch;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioTreeView;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupTree;
        private Dalratra.Controls.ViewData.CompleteTree categoryTree;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioFilterList;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelCategory;
        private Dalratra.Controls.Ribbon.ObdavoLabel labelCode;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchCode;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchName;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupFilter;
        private Dalratra.Controls.Explorer.StyledCheckBoxes checkListFilter;
        private Dalratra.Controls.Ribbon.ObdavoNumeric numericQuantity;
        private Dalratra.Controls.EnterDataDalratra.XtrComboBox comboPriceList;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo comboReports;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioInvoices;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupInvoices;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton radioCounters;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox groupCounters;
        private Elegant.Ui.Label labelLinked;
        private Dalratra.Controls.Ribbon.ObdavoProgressBar progressBar;
        private Dalratra.Controls.Ribbon.ObdavoButton buttonApply;
        private Dalratra.Controls.Ribbon.ObdavoNumeric numericPrice;
        private Dalratra.Controls.EnterDataDalratra.XtrComboBox comboLookup;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber decimalPlaces;
        private Dalratra.Controls.Ribbon.ObdavoComboBox roundingMode;
        private Dalratra.Controls.Ribbon.ObdavoComboBox comboCounterType;
        private Dalratra.Controls.EnterData.EnterTextData textCounterName;
        private Elegant.Ui.Label statusLabel;
        private Dalratra.Controls.EnterDataXtra.SpViewFunction viewFunction;
        private Dalratra.Controls.Ribbon.ObdavoButton buttonNew;
        private Dalratra.Controls.EnterDataDalratra.XtrDataCombo comboVoucherSeries;
        private Dalratra.Controls.Ribbon.ObdavoButton buttonCopy;
        private Dalratra.Controls.Ribbon.ObdavoButton buttonSave;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchCostCenter;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchProject;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchBranch;

        public FrmPricingManagement()
        {
            InitializeComponent();
            Load += ResetGroupBoxes;
            FormClosed += OnFormClosed;
        }

        /// <summary>
        /// Any stored type value above 150 counts as cost-based; for example 151 returns true
        /// before the switch is reached. Values up to 150 are true only for the four listed
        /// members. ReadPriceType runs twice here, and each call updates currentPriceType.
        /// </summary>
        private bool IsCostBasedPriceType()
        {
            if ((int)ReadPriceType() > 150)
                return true;

            switch (ReadPriceType())
            {
                case PriceType.CostAverage:
                case PriceType.LastPurchasePrice:
                case PriceType.CostByDate:
                case PriceType.FIFO:
                    return true;
                default:
                    return false;
            }
        }

        private bool IsPriceAboveThreshold()
        {
            // Uses the same threshold as IsCostBasedPriceType but leaves currentPriceType
            // unchanged. A stored 151 gives true, and 150 gives false.
            int xRow = Functions.CInt(priceTable.Rows[comboCounterType.SelectedIndex]["XC0f3hh_78gu4qbuuc6"]);

            return xRow > 150;
        }


        private PriceType ReadPriceType()
        {
            // Requires a selected index that is a valid row of priceTable; the value is passed
            // through Functions.CInt and then cast to PriceType.
            int xRow = Functions.CInt(priceTable.Rows[comboCounterType.SelectedIndex]["XC0f3hh_78gu4qbuuc6"]);
            currentPriceType = (PriceType)xRow;
            return currentPriceType;
        }

        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Any failure while disposing is swallowed so that it cannot disturb the form closing.
            try
            {
                if (refreshTimer != null)
                    refreshTimer.Dispose();
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Checks stop at the first failure, so only one error is shown at a time. The value input
        /// is required only when radioInvoices is checked.
        /// </summary>
        private bool ValidateInput()
        {
            // An index below 0 means no report type has been chosen.
            if (comboReports.SelectedIndex < 0)
            {
                ShowError((Elegant.Ui.ControlBase)comboReports);
                return false;
            }

            if (radioInvoices.Checked && Functions.NoText(viewFunction.Value))
            {
                ShowError((System.Windows.Forms.Control)groupInvoices);
                return false;
            }

            return true;
        }

        private void ResetGroupBoxes(object sender, System.EventArgs e)
        {
            // Runs on Load, so both groups start disabled whatever state the designer gave them.
            groupFilter.Enabled = groupTree.Enabled = false;
        }

        private void OnFormLoaded(object sender, System.EventArgs e)
        {
            LoadFormData();
        }

        /// <summary>
        /// Returns whether the named choice in checkListCategories is checked.
        /// </summary>
        private bool this[string OptionName]
        {
            get
            {
                return checkListCategories[OptionName].Checked;
            }
        }

        private void LoadFormData()
        {
            // The first argument is the key used by the indexer to look up a choice; the second is
            // the Arabic caption.
            checkListCategories.AddChoice("Next Rep Quantity", "الكمية الموزعة التالية", true);
            checkListCategories.AddChoice("Next Rep Start Date", "تاريخ بداية التوزيع", true);
            checkListCategories.AddChoice("Next Rep Value", "القيمة للتوزيع التالية", true);
            // Widens the single column to the list width minus a margin, which leaves no room for
            // a horizontal scroll.
            checkListCategories.Columns[0].Width = checkListCategories.Width - 5;
            checkListFilter.Columns[0].Width = checkListFilter.Width - 20;
            settingsPanel.IsExpand = true;
            textCounterName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            Dalratra.Classes.Voids.PrepareForLanguage(comboCounterType);
            Dalratra.Classes.Voids.PrepareForLanguage(labelCode);
            Dalratra.Classes.Voids.PrepareForLanguage(comboLookup);
            Dalratra.Classes.Voids.PrepareForLanguage(numericPrice);
            labelLinked.RightToLeft = System.Windows.Forms.RightToLeft.No;
            System.Data.DataTable dtRepType = Functions.GetTable("SELECT Cluster, TitleE, TitleA FROM dbo.Events WHERE Cluster IN (11, 12, 13, 14) ORDER BY Cluster", DataAccessingType.Table);
            // Text is filled with the translated English title, and AltTextMember points at TitleA
            // for the alternate caption.
            dtRepType.Columns.Add("Text", typeof(string));
            foreach (System.Data.DataRow xRow in dtRepType.Rows)
                xRow["Text"] = Translator.Term(xRow["TitleE"].ToString());
            comboReports.TextMember = "Text";
            comboReports.AltTextMember = "TitleA";
            comboReports.DataSource = dtRepType;
            priceTable = Functions.GetTable("SELECT CP.ROW_ID ID, LN.TitleE, LN.TitleA, CP.OrderNo FROM dbo.CostProp CP JOIN dbo.LookupName LN ON LN.LookupType = 75 AND LN.TableNo = CP.ROW_ID ORDER BY CP.OrderNo, CP.ROW_ID", DataAccessingType.Table);
            priceTable.Columns.Add("Text", typeof(string));
            // Positional values fill ID, TitleE and TitleA, while OrderNo stays empty. The Manual
            // row gets ID 20 and the "-" row gets ID 10. The two rows are added after the ORDER BY
            // result, so they always sit at the end of the list.
            priceTable.Rows.Add(20, "Manual Price", "Manual");
            priceTable.Rows.Add(10, "-", "-");

            // Runs after the appended rows are added, so those rows also get a translated Text.
            foreach (System.Data.DataRow xRow in priceTable.Rows)
                xRow["Text"] = Translator.Term(xRow["TitleE"].ToString());

            comboCounterType.TextMember = "Text";
            comboCounterType.AltTextMember = "TitleA";
            comboCounterType.DataSource = priceTable;
            // The handler is attached before the initial selection, so selecting index 4 runs
            // OnComboSelectionChanged right away. At that point comboLookup's handler is not yet
            // attached.
            comboCounterType.SelectedIndexChanged += OnComboSelectionChanged;
            try
            {
                // If setting index 4 throws, the exception is ignored and loading carries on with
                // the remaining setup.
                comboCounterType.SelectedIndex = 4;
            }
            catch
            {
                // ignored
            }
            LoadComboData();
            radioFilterList.CheckedChanged += OnFilterRadioChanged;
            comboPriceList.SelectedIndexChanged += ResetQuantityRange;
            comboLookup.SelectedIndexChanged += SetPriceBounds;
            numericQuantity.ValueChanged += OnListChanged;
            // Item order sets the index: 0 is Monthly and 3 is Hourly, and Monthly is selected by
            // default.
            roundingMode.Items.Add(Translator.Term("Monthly"));
            roundingMode.Items.Add(Translator.Term("Weekly"));
            roundingMode.Items.Add(Translator.Term("Daily"));
            roundingMode.Items.Add(Translator.Term("Hourly"));
            roundingMode.SelectedIndex = 0;
            comboVoucherSeries.ShowImages = comboReports.ShowImages = false;
            // Called last, after all other controls are prepared.
            LoadComboItems();
        }

        private void LoadComboItems()
        {
            // Clearing first lets this method be called again without duplicating series.
            comboVoucherSeries.Items.Clear();
            // Rows are filtered by this form's Name property, so each form sees only its own saved
            // series. Col1 becomes the item value, col0 the text, and col2 (Period) the item's
            // Tag.
            Dalratra.Classes.TBReader xus = Functions.GetTBReader("SELECT ID col1, TitleE col0, Period col2 FROM dbo.RepeatCalendar WHERE FormName = '" + Name + "' ORDER BY ID", DataAccessingType.Reader);

            while (xus.Read())
                comboVoucherSeries.AddItem(xus["col1"], xus.GetString("col0"), null).Tag = xus["col2"];

            if (comboVoucherSeries.Items.Count > 0)
                comboVoucherSeries.SelectedIndex = 0;

            // Copy is possible only when at least one saved series exists.
            buttonCopy.Enabled = comboVoucherSeries.Items.Count > 0;
        }

        private void OnComboSelectionChanged(object sender, System.EventArgs e)
        {
            bool isManual;
            // The comparison is exact and case-sensitive, so only a displayed text of exactly
            // "Manual" enables the manual price and lookup inputs.
            numericPrice.Enabled = isManual = Functions.CString(comboCounterType.Text) == "Manual";
            comboLookup.Enabled = isManual;

            if (isManual)
            {
                // When the lookup and price list texts differ ignoring case, the lookup is moved
                // to the price list's index. Once comboLookup's SelectedIndexChanged handler is
                // attached, that index change triggers SetPriceBounds. When the texts already
                // match, the index would not change and no event would fire, so SetPriceBounds is
                // called directly.
                if (Functions.CString(comboLookup.Text).ToUpper() != Functions.CString(comboPriceList.Text).ToUpper())
                    comboLookup.SelectedIndex = comboPriceList.SelectedIndex;
                else
                    SetPriceBounds(null, null);
            }
        }
    }
}
