/*
 * Sets up a data-entry form for offer cards on top of FormDataEntryDalratra. InitializeGrids adds
 * columns to three grid bars and tags each with its own BillCode key value: Buy, Sell or Order. It
 * also fills the discount-rate combo and selects its first item. Two action handlers share one
 * routine that passes a fixed SELECT statement to Functions.ExcuteThis. ConfigureTypeCombo fills
 * the price-type combo, selects entry 0, and sets conditions on two controls with
 * ICardType.AgentsCards.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;
using static Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class OffersCards : FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components = null;
        private XtrDataNumber quantityNumber;
        private SecurityComboBox securityCombo;
        private XtrEnterDataGrid detailsGrid;
        private iGCellStyle cellStyle;
        private iGColHdrStyle columnHeaderStyle;
        private iGCellStyle altCellStyle;
        private XtrDataDate startDate;
        private XtrDataDate finishDate;
        private ObdavoLabel captionLabel;
        private ObdavoLabel noteLabel;
        private XtrDataTime startTime;
        /// <summary>
        /// TmEndIn is the only public field in this list, so code outside the form can reach it
        /// directly.
        /// </summary>
        public XtrDataTime TmEndIn;
        private XtrDataDate expiryDate;
        private XtrDataText titleText;
        private EnterCheckBoxData activeCheck;
        private XtrDataText codeText;
        private ObdavoGroupBox detailsGroup;
        private ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator firstSeparator;
        private ObdavoToggleButton firstToggle;
        private Elegant.Ui.Separator secondSeparator;
        private ObdavoToggleButton secondToggle;
        private Elegant.Ui.Separator thirdSeparator;
        private ObdavoToggleButton thirdToggle;
        private Elegant.Ui.Separator fourthSeparator;
        private ObdavoGroupBox searchGroup;
        private ObdavoGroupBox priceGroup;
        private ObdavoGroupBox stockGroup;
        private XtrEnterDataGrid stockGrid;
        private XtrDataCombo statusCombo;
        private XtrDataNumeric discountNumeric;
        private XtrSearchData agentSearch;
        private XtrSearchData warehouseSearch;
        private XtrSearchData customerSearch;
        private ObdavoToggleButton fourthToggle;
        private Elegant.Ui.Separator fifthSeparator;
        private ObdavoGroupBox linesGroup;
        private XtrEnterDataGrid linesGrid;
        private XtrDataNumber numberOne;
        private XtrDataCombo offerCombo;
        private XtrDataNumber numberTwo;
        private EnterCheckBoxData approvedCheck;
        private ObdavoToggleButton fifthToggle;
        private Elegant.Ui.Separator sixthSeparator;
        private ObdavoGroupBox notesGroup;
        private XtrSearchData supplierSearch;
        private XtrSearchData carrierSearch;
        private XtrSearchData regionSearch;
        private XtrSearchData ownerSearch;
        private XtrSearchData contactSearch;
        private XtrSearchData shipToSearch;
        private XtrSearchData billToSearch;
        private XtrSearchData currencySearch;

        public OffersCards()
        {
            // Runs first in the constructor, before any of the handlers below can run.
            InitializeComponent();
        }

        /// <summary>
        /// Has the event-handler signature, so it runs only when some event calls it. It adds every
        /// grid column before the BillCode keys are set and the extra keys are reset.
        /// </summary>
        private void InitializeGrids(object c, EventArgs e)
        {
            #region Details Grid

            // The first two columns of grid bar 1 are lookup columns that pair a code field with a
            // name field. One searches ICardType.ItemsGroups and the other searches
            // ICardType.Items.
            XTRDataGridViewBar1.AddSearchColumn("CardCode", "CardName", false, ICardType.ItemsGroups);
            XTRDataGridViewBar1.AddSearchColumn("ItemCode", "ItemName", false, ICardType.Items, 125, "", null, "", "", "CodeLink");
            XTRDataGridViewBar1.AddNumber("Quantity", "Quantity", false, "", "", DatabaseProperties.QuantityFormat);

            // NetValue and VatValue are the only grid-1 columns whose returned column goes through
            // InstanceHolder67.Apply, with false and InstanceHolder67.Visible.
            InstanceHolder67.Apply(XTRDataGridViewBar1.AddNumber("NetValue", "VatlessValue", false, "", "", DatabaseProperties.ValuesFormat), false, InstanceHolder67.Visible);
            InstanceHolder67.Apply(XTRDataGridViewBar1.AddNumber("VatValue", "VatValue", false, "", "", DatabaseProperties.RatioFormat), false, InstanceHolder67.Visible);

            XTRDataGridViewBar1.AddNumber("GrossValue", "GrossValue", false, "", "", DatabaseProperties.QuantityFormat);

            var typeItems = new System.Collections.Generic.List<TowStringsValue>
            {
                new TowStringsValue("Buy", "إلى الموردين"),
                new TowStringsValue("Sell", "لعملاء"),
                new TowStringsValue("Order", "إلى الموردين ( الطلبيات )")
            };
            // This combo column gets an empty first argument, while the next one gets "Buy". Both
            // map each stored key to the display text shown beside it.
            XTRDataGridViewBar1.AddComo("", "Type", 100, typeItems, true);

            var orderItems = new System.Collections.Generic.List<TowStringsValue>
            {
                new TowStringsValue("Sell", "الطلبيات"),
                new TowStringsValue("Order", "طلبيات العملاء "),
                new TowStringsValue("Offers", "العروض")
            };
            // The same orderItems list object is passed here and again for grid bar 2, so both
            // grids offer identical Sell/Order/Offers choices.
            XTRDataGridViewBar1.AddComo("Buy", "Buy", 100, orderItems, true);

            XTRDataGridViewBar1.AddTextColumn("Notes");

            #endregion Details Grid

            // Grid bar 2's item lookup passes true as its third argument, where grid bar 1's
            // lookups pass false.
            XTRDataGridViewBar2.AddSearchColumn("ItemCode", "ItemName", true, ICardType.Items);
            XTRDataGridViewBar2.AddNumber("Quantity", "Quantity", false, "", "", DatabaseProperties.QuantityFormat);
            XTRDataGridViewBar2.AddComo("Buy", "Buy", 100, orderItems, true);
            XTRDataGridViewBar2.AddNumber("NetValue", "VatlessValue", false, "", "", DatabaseProperties.ValuesFormat);

            XTRDataGridViewBar3.AddNumber("TransNo", "TransNo", false, "", "", DatabaseProperties.ValuesFormat);
            XTRDataGridViewBar3.AddNumber("TransValue", "TransValue", false, "", "", DatabaseProperties.ValuesFormat);
            // The last arguments of Ratio and VatValue name each other: Ratio names "VatValue" and
            // VatValue names "Ratio".
            XTRDataGridViewBar3.AddNumber("Ratio", "نسبة التحويل", true, 150, "", "", null, DatabaseProperties.ValuesFormat, 0, "VatValue");
            XTRDataGridViewBar3.AddNumber("VatValue", "Quantity", true, 150, "", "", null, DatabaseProperties.ValuesFormat, 0, "Ratio");

            // Each grid bar adds one BillCode pair: Buy for bar 1, Sell for bar 2 and Order for
            // bar 3. This keeps their saved rows apart. ResetExtraKeys is called on the same bar
            // only after its pair has been added.
            XTRDataGridViewBar1.KeysToSave.Add(new TowStringsValue("BillCode", "Buy"));
            XTRDataGridViewBar1.ResetExtraKeys();

            XTRDataGridViewBar2.KeysToSave.Add(new TowStringsValue("BillCode", "Sell"));
            XTRDataGridViewBar2.ResetExtraKeys();

            XTRDataGridViewBar3.KeysToSave.Add(new TowStringsValue("BillCode", "Order"));
            XTRDataGridViewBar3.ResetExtraKeys();

            // Items use indices 0 to 2. The Apply call below then selects index 0, so the combo
            // starts on the first entry.
            cbxDiscountRate.AddItem(0, "إلى الموردين");
            cbxDiscountRate.AddItem(1, "بداية الجدول");
            cbxDiscountRate.AddItem(2, "خانة الجدول");
            GammaFourStateHolder.Apply(cbxDiscountRate, 0, GammaFourStateHolder.SelectedIndex);
        }

        /// <summary>
        /// Sends one fixed query string to Functions.ExcuteThis. Nothing is returned to the
        /// callers.
        /// </summary>
        private void ExecuteRoutine()
        {
            Functions.ExcuteThis("SELECT Code,PurchaseNo,PurchasePrice FROM [Items] WHERE ID = ''");
        }

        /// <summary>
        /// Does the same work as HandleSecondAction, so either trigger gives the same effect.
        /// </summary>
        private void HandleFirstAction(object c, EventArgs e)
        {
            ExecuteRoutine();
        }

        private void HandleSecondAction(object c, EventArgs e)
        {
            ExecuteRoutine();
        }

        /// <summary>
        /// Makes txtTypePriceData not editable through ProductFields.Apply before adding entries 0
        /// to 5, then selects entry 0.
        /// </summary>
        private void ConfigureTypeCombo(object c, EventArgs e)
        {
            ProductFields.Apply(txtTypePriceData, false, ProductFields.Editable);
            txtTypePriceData.AddItem(0, "GrossValue");
            txtTypePriceData.AddItem(1, "سعر شراء معدل");
            txtTypePriceData.AddItem(2, "خصم نسبي");
            txtTypePriceData.AddItem(3, "خصم قيمي");
            txtTypePriceData.AddItem(4, "بونص");
            txtTypePriceData.AddItem(5, "VatlessValue");

            GammaFourStateHolder.Apply(txtTypePriceData, 0, GammaFourStateHolder.SelectedIndex);
            // Both controls get AgentsCards conditions. They differ only in the last argument: 1
            // for the account control and 2 for the category control.
            ControlsAdjustment.ResitGeneralConditions(txtAccount_NoOff, ICardType.AgentsCards, 1);
            ControlsAdjustment.ResitGeneralConditions(txtCategoryNoResources, ICardType.AgentsCards, 2);
        }
    }
}
