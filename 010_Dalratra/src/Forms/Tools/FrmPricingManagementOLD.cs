/*
 * Builds a pricing form that fills its combo boxes from database queries and then links numeric
 * inputs to the chosen price book. Picking a price book in either book combo sets the matching
 * numeric input's range from the database minimum and maximum price functions. Changing the
 * quantity re-queries a checklist of items. Two shared flags coordinate the handlers: isRefreshing
 * stops OnMainChanged's own quantity edits from reloading the checklist, and isPricingLoaded makes
 * the tree load only once. OnFormLoad loads all combo data first and only then attaches the change
 * handlers.
 */
using System;

using System.Data;
using System.Linq.Expressions;
using System.Threading;

using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagementOLD : XtrForm
    {
        #region Fields (31) 

        /// <summary>
        /// Set after the first TreeData.LoadMain call, so later toggles of the filter only show or
        /// hide the tree.
        /// </summary>
        private bool isPricingLoaded;
        /// <summary>
        /// True while OnMainChanged rewrites QuantityNumeric, so OnAmountChanged skips reloading
        /// the checklist for those intermediate values.
        /// </summary>
        private bool isRefreshing;

        private System.Threading.Thread ReportThread;
        private System.ComponentModel.IContainer components;
        private EnterBySearch searchByName;
        private EnterBySearch searchByCode;
        private CompleteTree TreeData;
        private XtrCheckBox filterCheckBox;
        private EnterTextBox layoutControl;
        private System.Windows.Forms.Panel panel;
        private ObdavoLabel typeLabel;
        private ObdavoComboBox PricingCombo;
        private ObdavoComboBox secondaryCombo;
        private ObdavoLabel secondaryLabel;
        private ObdavoButton searchButton;
        private ObdavoProgressBar progressBar;
        private Elegant.Ui.Label amountLabel;
        private ObdavoButton applyButton;
        private Elegant.Ui.Label quantityLabel;
        private XtrCheckBox UseGuideCheckBox;
        private ObdavoGroupBox optionsGroup;
        private XtrComboBox SecondCombo;
        private ObdavoNumeric QuantityNumeric;
        private StyledCheckBoxes ItemCheckList;
        private XtrDataNumber dataNumber;
        private ObdavoComboBox RoundingModeComboBox;
        private XtrCheckBox printCheckBox;
        private XtrCheckBox activeCheckBox;
        private XtrCheckBox taxCheckBox;
        private ObdavoNumeric AmountInput;
        private XtrComboBox FirstCombo;
        #endregion Fields 

        #region Constructors (1) 

        public FrmPricingManagementOLD()
        {
            // The string table is initialized before the controls and before any GetString2 lookup
            // made by the load handlers.
            StringResources.StringTable.InitializeStrings();

            isPricingLoaded = false;
            isRefreshing = false;
            ReportThread = null;
            components = null;

            InitializeControls();
        }

        #endregion Constructors 

        #region Methods (11) 

        // Private Methods (11) 
        private void OnTreeShown(object sender, System.EventArgs e)
        {

            TreeData.Visible = filterCheckBox.Checked;
            // The filter and guide check boxes act as alternatives: checking one clears the other,
            // and OnEnableChanged does the reverse.
            if (filterCheckBox.Checked) UseGuideCheckBox.Checked = false;
            if (!isPricingLoaded)
            {
                TreeData.LoadMain();
                isPricingLoaded = true;
            }

        }

        private void LoadComboData()
        {

            DataTable dt1 = Functions.GetTable("SELECT PriceCode,PriceNameAr FROM GetPriceBook(null) ");
            // FirstCombo gets its rows from a second run of the same query, so the two combos do
            // not share one DataTable.
            FirstCombo.LoadRows(Functions.GetTable("SELECT PriceCode,PriceNameAr FROM GetPriceBook(null) "));
            SecondCombo.LoadRows(dt1);
            SecondCombo.ValueMember = "PriceCode";
            FirstCombo.ValueMember = "PriceCode";
            // The display column name comes from the string table, while the value column is the
            // literal PriceCode.
            SecondCombo.DisplayMember = StringResources.StringTable.GetString2(66242);
            FirstCombo.DisplayMember = StringResources.StringTable.GetString2(66242);
        }



        private void OnFormLoad(object sender, System.EventArgs e)
        {
            layoutControl.RightToLeft = RightToLeft.No;
            Voids.PrepareForLanguage(PricingCombo);
            Voids.PrepareForLanguage(typeLabel);
            Voids.PrepareForLanguage(FirstCombo);
            Voids.PrepareForLanguage(AmountInput);

          
            amountLabel.RightToLeft = RightToLeft.No;
            LoadTypeData();
            LoadComboData();

            // Handlers are attached after LoadTypeData and LoadComboData, so filling these combos
            // does not run them.
            UseGuideCheckBox.EvCheckedChanged += new EventHandler(OnEnableChanged);
            SecondCombo.EvIndexChanged += new EventHandler(OnMainChanged);
            FirstCombo.EvIndexChanged += new EventHandler(OnPriceBookChanged);
            QuantityNumeric.EvValueChanged += new EventHandler(OnAmountChanged);



            // Four rounding choices are added in this order, and index 0 selects the first.
            RoundingModeComboBox.Items.Add(Translator.Term(StringResources.StringTable.GetString2(1522506)));
            RoundingModeComboBox.Items.Add(Translator.Term(StringResources.StringTable.GetString2(1522528)));
            RoundingModeComboBox.Items.Add(Translator.Term(StringResources.StringTable.GetString2(36014)));
            RoundingModeComboBox.Items.Add(Translator.Term(StringResources.StringTable.GetString2(1522552)));

            RoundingModeComboBox.SelectedIndex = 0;


        }

        private void OnPriceBookChanged(object sender, EventArgs e)
        {
            // The input is reset to 0 within 0..1,000,000 before the lookup. A price-book value
            // shorter than five characters returns early and leaves the input in this reset state.
            AmountInput.MinValue = 0;
            AmountInput.Value = 0;
            AmountInput.MaxValue = 1000000;

            string Category = Functions.CString(FirstCombo.Value);
            if (Category.Length < 5) return;
            // Single quotes are doubled so the value can sit inside a SQL string literal; for
            // example, a'b becomes a''b.
            Category = Category.Replace("'", "''");
            // ISNULL turns a missing minimum into 0. The value is raised to the minimum before
            // MinValue is set, so it never lies below the lower bound.
            AmountInput.Value = Convert.ToDecimal(Functions.GetNumber("SELECT ISNULL(dbo.GetMinPrice('" + Category + "')                ,0)"));
            AmountInput.MinValue = AmountInput.Value;

            AmountInput.MaxValue = Convert.ToDecimal(Functions.GetNumber("SELECT ISNULL(dbo.GetMaxPrice('" + Category + "')                ,0)"));
            // The input ends at its minimum; for example, a minimum of 50 and a maximum of 200
            // leave Value at 50 within 50..200.
            AmountInput.Value = AmountInput.MinValue;




        }

        private void OnAmountChanged(object sender, System.EventArgs e)
        {
            // Quantity changes made inside OnMainChanged are ignored here, because that method
            // refreshes the list once itself.
            if (!isRefreshing) RefreshCheckedItems();
        }

        private void OnMainChanged(object sender, System.EventArgs e)
        {
            isRefreshing = true;


            QuantityNumeric.MinValue = 0;
            QuantityNumeric.Value = 0;
            QuantityNumeric.MaxValue = 1000000;

            string Category = Functions.CString(SecondCombo.Value);
            if (Category.Length < 5)
            {
                // The flag must be cleared on this early return, or later quantity edits would
                // never refresh the checklist.
                isRefreshing = false;
                return;
            }
            Category = Category.Replace("'", "''");
            QuantityNumeric.Value = Convert.ToDecimal(Functions.GetNumber("SELECT ISNULL(dbo.GetMinPrice('" + Category + "')                ,0)"));
            QuantityNumeric.MinValue = QuantityNumeric.Value;

            QuantityNumeric.MaxValue = Convert.ToDecimal(Functions.GetNumber("SELECT ISNULL(dbo.GetMaxPrice('" + Category + "')                ,0)"));
            QuantityNumeric.Value = QuantityNumeric.MinValue;

            // The checklist is reloaded once, after the final quantity is set, and only while the
            // options group is shown.
            if (optionsGroup.Visible) RefreshCheckedItems();

            isRefreshing = false;

        }



        private void RefreshCheckedItems()
        {

            string Category = Functions.CString(SecondCombo.Value).Replace("'", "''");

            // The query is built from three string-table fragments around the current quantity and
            // the escaped price-book value.
            string Sql = StringResources.StringTable.GetString2(1522636) + QuantityNumeric.Value + StringResources.StringTable.GetString2(1320516) + Category + StringResources.StringTable.GetString2(2094);

            // The list is rebuilt from scratch: each returned row adds an entry keyed by Code,
            // labelled with DescriptionAr, and checked.
            ItemCheckList.Items.Clear();

            foreach (DataRow row in Functions.GetTable(Sql).Rows)
            {
                ItemCheckList.Items.Add(Functions.CString(row["Code"]), Functions.CString(row["DescriptionAr"]), 0).Checked = true;
            }


        }

        private void OnEnableChanged(object sender, System.EventArgs e)
        {

            // When the guide is switched on, OnMainChanged runs with null arguments to load the
            // quantity range. Because the options group is already visible, that call also fills
            // the checklist.
            optionsGroup.Visible = UseGuideCheckBox.Checked;
            if (UseGuideCheckBox.Checked)
            {
                OnMainChanged(null, null);
                filterCheckBox.Checked = false;
            }

        }

        private void OnSearchByNameChanged(object sender, System.EventArgs e)
        {
            // Typing a name clears the code search. The resulting change event then sees an empty
            // code and does nothing, so only one criterion holds text.
            if (searchByName.Value.Length > 0) searchByCode.Value = "";
        }

        private void OnSearchByCodeChanged(object sender, System.EventArgs e)
        {
            if (searchByCode.Value.Length > 0) searchByName.Value = "";
        }


        private void LoadTypeData()
        {

            // All three column names come from the string table. nameColumn is added to both
            // tables and filled with the translated text of sourceColumn.
            string nameColumn = StringResources.StringTable.GetString2(174788);
            string sourceColumn = StringResources.StringTable.GetString2(59164);
            string codeColumn = StringResources.StringTable.GetString2(217602);

            DataTable dt = Functions.GetTable(StringResources.StringTable.GetString2(4315290));
            dt.Columns.Add(nameColumn, typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                dr[nameColumn] = Translator.Term(dr[sourceColumn].ToString());
            }
            secondaryCombo.DisplayMember = nameColumn;
            secondaryCombo.ValueMember = codeColumn;
            secondaryCombo.LoadRows(dt);

            DataTable pricing = Functions.GetTable(StringResources.StringTable.GetString2(1522366));
            pricing.Columns.Add(nameColumn, typeof(string));
            // The two fixed rows, with codes 20 and 10, are appended before the translation loop,
            // so they also get a translated name.
            pricing.Rows.Add(new object[] { 20, StringResources.StringTable.GetString2(1522464), StringResources.StringTable.GetString2(1522486) });
            pricing.Rows.Add(new object[] { 10, StringResources.StringTable.GetString2(12122), StringResources.StringTable.GetString2(12122) });
            foreach (DataRow dr in pricing.Rows)
            {
                dr[nameColumn] = Translator.Term(dr[sourceColumn].ToString());
            }
            PricingCombo.DisplayMember = nameColumn;
            PricingCombo.ValueMember = codeColumn;
            PricingCombo.LoadRows(pricing);
            // The handler is attached before the index is set, so the selection below can raise
            // it.
            PricingCombo.EvIndexChanged += new EventHandler(HandleApplyClick);

            try
            {
                // Any exception from this assignment is swallowed, including one from a list with
                // fewer than five rows or one from the handler. The combo then keeps its previous
                // selection.
                PricingCombo.SelectedIndex = 4;
            }
            catch
            {
            }
        }
        #endregion Methods 
    }
}
