using System.ComponentModel;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class PointOfSaleManagment : FormDataEntryDalratra
    {
        private XtrDataColor firstColorBox;

        private XtrDataColor secondColorBox;

        private XtrDataColor thirdColorBox;

        private IContainer components = null;

        private XtrTabPanel mainTabPanel;

        private XtrAnderControlList anchorControlList;

        private XtrAnderControl expandControl;

        private XtrDataCombo CategoryCombo;

        private XtrAnderControl colorsHost;

        private ObdavoLabel headerLabel;

        private XtrSearchData searchOne;

        private ObdavoLabel labelTwo;

        private ObdavoLabel labelThree;

        private XtrSearchData searchTwo;

        private XtrSearchData searchThree;

        private XtrAnderControl anchorControlTwo;

        internal StyledCheckBoxes SaleOptions;

        private XtrAnderControl anchorControlThree;

        internal StyledCheckBoxes ExtraOptions;

        private XtrAnderControl anchorControlFour;

        private ObdavoLabel labelFour;

        private XtrSearchData searchFour;

        private ObdavoLabel labelFive;

        private ObdavoLabel labelSix;

        private XtrSearchData searchFive;

        private XtrSearchData searchSix;

        private ObdavoLabel labelSeven;

        private ObdavoLabel labelEight;

        private XtrSearchData searchSeven;

        private XtrSearchData searchEight;

        private XtrAnderControl anchorControlFive;

        private CompleteTree categoryTree;

        private XtrDataText nameText;

        private XtrDataText codeText;

        private XtrDataCombo categoryCombo;

        private XtrDataCombo secondGuideCombo;

        private ObdavoLabel labelNine;

        private ObdavoLabel labelTen;

        private XtrSearchData searchNine;

        private XtrDataCombo FormTypeCombo;

        private ObdavoLabel labelEleven;

        private XtrDataCombo DetailsCombo;

        private XtrDataCombo languageSelectCombo;

        private XtrButton guideButton;

        private ObdavoLabel labelTwelve;

        private XtrSearchData searchTen;

        private ObdavoLabel labelThirteen;

        private XtrSearchData SearchField;

        private ObdavoLabel labelFourteen;

        private XtrSearchData searchTwelve;

        private ObdavoLabel labelFifteen;

        private XtrSearchData searchThirteen;

        private ObdavoLabel labelSixteen;

        private XtrSearchData searchFourteen;

        private XtrDataText noteText;

        private XtrAnderControl SplitterControl;

        private XtrEnterDataGrid entryGrid;

        private iGCellStyle cellStyleOne;

        private iGColHdrStyle headerStyle;

        private iGCellStyle cellStyleTwo;

        private XtrAnderControl anchorControlSeven;

        private XtrFontOptions headerFontOptions;

        private XtrFontOptions bodyFontOptions;

        private ObdavoContexMenuStrip contextMenu;

        private ObdavoToolStripItem menuItemOne;

        private ObdavoToolStripItem menuItemTwo;

        private ObdavoToolStripItem ToolStripHost;

        private XtrButton actionButton;

        private XtrDataCombo lookupCombo;

        private XtrSearchData searchFifteen;

        private XtrDataNumber numberField;

        private EnterCheckBoxData EnableCheckBox;

        private XtrDataCombo tableCombo;

        private XtrAnderControl anchorControlEight;

        private XtrAnderControlList anchorControlListTwo;

        private XtrSearchData searchSixteen;

        private XtrSearchData searchSeventeen;

        private XtrSearchData searchEighteen;

        private XtrSearchData searchNineteen;

        public PointOfSaleManagment()
        {
            InitializeComponent();
            // Each record is saved with the number 3 under "BillType", whatever the user enters.
            base.SecurityType = global::SecurityType.ByAllow;
            base.SecurityCardName = "PointOfSaleManagment";
            base.ObjectsToSave.Add(new ObjectValue(ValueType.Number, "BillType", 3));
            base.DataCondition = "Prefix='Undefined'";
            base.FormWillBeLoad += OnFormWillBeLoad;
            base.FormLoaded += OnFormLoaded;
            // Must run after InitializeComponent, because the colour boxes are added to
            // colorsHost, which is created there.
            InitializeColorBoxes();
        }

        /// <summary>
        /// Builds the three invoice row colour pickers in code. They are stacked 35 px apart (250,
        /// 285, 320). Each is 24 px high, which leaves an 11 px gap. Each one saves to its own
        /// field, Color1 to Color3.
        /// </summary>
        private void InitializeColorBoxes()
        {
            firstColorBox = new XtrDataColor();
            secondColorBox = new XtrDataColor();
            thirdColorBox = new XtrDataColor();
            Size colorBoxSize = new Size(266, 24);
            thirdColorBox.Size = colorBoxSize;
            secondColorBox.Size = colorBoxSize;
            firstColorBox.Size = colorBoxSize;
            firstColorBox.Location = new Point(10, 250);
            secondColorBox.Location = new Point(10, 285);
            thirdColorBox.Location = new Point(10, 320);
            firstColorBox.SaveInField = "Color1";
            secondColorBox.SaveInField = "Color2";
            thirdColorBox.SaveInField = "Color3";
            firstColorBox.Word = "تنظیم رنگ ردیف اول فاکتور";
            secondColorBox.Word = "تنظیم رنگ ردیف دوم فاکتور";
            thirdColorBox.Word = "تنظیم رنگ ردیف سوم فاکتور";
            colorsHost.Controls.Add(firstColorBox);
            colorsHost.Controls.Add(secondColorBox);
            colorsHost.Controls.Add(thirdColorBox);
        }

        private void OnFormLoaded(object c, System.EventArgs e)
        {
            LoadComboData();
        }

        /// <summary>
        /// Runs before the form loads, so the grid has its Product and Quantity columns before any
        /// record fills it.
        /// </summary>
        private void OnFormWillBeLoad(object c, System.EventArgs e)
        {
            entryGrid.AddTextColumn("Product", "Product", 125, true);
            entryGrid.AddNumber("Quantity", "Quantity", false, 100, "", "", null, "Number", 0d, "");
        }

        /// <summary>
        /// Fills every list once the form has loaded. It must run after the form load, since it
        /// sets default selections and attaches the language handler.
        /// </summary>
        private void LoadComboData()
        {
            TBReader tBReader = Functions.GetTBReader("Select IdGroup, Persian, English From DataGroup Where IdAStore=0", DataAccessingType.ConnectionRead);
            // Only DetailsCombo gets a leading "All" entry with a null key. So index 0 there means
            // all groups, while index 0 in the other two group combos is the first group read.
            DetailsCombo.AddItem(null, "All");
            while (tBReader.Read())
            {
                CategoryCombo.AddItem(tBReader[0], Functions.IsSecondLanguage(tBReader[1], tBReader[2]));
                secondGuideCombo.AddItem(tBReader[0], Functions.IsSecondLanguage(tBReader[1], tBReader[2]));
                DetailsCombo.AddItem(tBReader[0], Functions.IsSecondLanguage(tBReader[1], tBReader[2]));
            }
            categoryCombo.DisplayMemberIsTerm = true;
            // categoryCombo and tableCombo both list staff from Employees, keyed by Code.
            categoryCombo.LoadFromTable("Employees", "Code", "Informations");
            tableCombo.DisplayMemberIsTerm = true;
            tableCombo.LoadFromTable("Employees", "Code", "Informations");
            secondGuideCombo.AddItemPublic = false;
            CategoryCombo.AddItemPublic = false;
            // The key, not the position, is what gets stored. Items are grouped by unit for
            // display, so the keys are not in order, and 3 and 10 are not used. Keep each key with
            // its label when reordering.
            FormTypeCombo.AddItem(0, Translator.Term("Knots per hour"));
            FormTypeCombo.AddItem(4, Functions.AddDigitToPointInName(Translator.Term("Knots per hour"), "Cmp.Tr.Speed2"));
            FormTypeCombo.AddItem(5, Functions.AddDigitToPointInName(Translator.Term("Knots per hour"), "Cmp.Tr.Speed3"));
            FormTypeCombo.AddItem(9, Functions.AddDigitToPointInName(Translator.Term("Knots per hour"), "Cmp.Tr.Speed8"));
            FormTypeCombo.AddItem(1, Translator.Term("Kilometers per hour"));
            FormTypeCombo.AddItem(2, Functions.AddDigitToPointInName(Translator.Term("Kilometers per hour"), "Cmp.Tr.Speed2"));
            FormTypeCombo.AddItem(6, Functions.AddDigitToPointInName(Translator.Term("Kilometers per hour"), "Cmp.Tr.Speed3"));
            FormTypeCombo.AddItem(7, Functions.AddDigitToPointInName(Translator.Term("Kilometers per hour"), "Cmp.Tr.Speed8"));
            FormTypeCombo.AddItem(8, Functions.AddDigitToPointInName(Translator.Term("Kilometers per hour"), "Cmp.Tr.Speed9"));
            FormTypeCombo.AddItem(11, Translator.Term("Miles per hour"));
            lookupCombo.DisplayMemberIsTerm = true;
            lookupCombo.LoadFromTable("DataBridge", "Code", "Prefix");
            languageSelectCombo.DisplayMemberIsTerm = true;
            languageSelectCombo.LoadFromTable("Courts", "Code", "Special");
            // The handler is attached before the index is set below, so the first selection can
            // run the visibility check too.
            languageSelectCombo.SelectedIndexChanged += OnLanguageChanged;
            secondGuideCombo.SelectedIndex = 0;
            languageSelectCombo.SelectedIndex = 0;
            CategoryCombo.SelectedIndex = 0;
            FormTypeCombo.SelectedIndex = 0;
            DetailsCombo.SelectedIndex = 0;
            categoryCombo.DefaultValue = 3;
            languageSelectCombo.DefaultValue = 1;
            InitializeChoices();
            AddMenuItem("Code", "BdtType");
            AddMenuItem("BdTK", "BdTKType");
            AddMenuItem("BdKt", "BdKtType");
            AddMenuItem("BdTransactionCode", "TransactionCode");
            AddMenuItem("BdtContProduct", "ContPrType");
            AddMenuItem("BdtTransfer", "BdTraCode");
            AddMenuItem("BdtpYear", "BdtpYear");
            AddMenuItem("BdtpType", "BdtpType");
            // Called after the last AddMenuItem, so the menu is prepared with all eight items.
            contextMenu.PrepareMe();
        }

        /// <summary>
        /// The guide button is shown only when there is a current guide and the selected key is 2.
        /// It is hidden first, so any other key, or an empty guide, leaves it hidden.
        /// </summary>
        private void OnLanguageChanged(object c, System.EventArgs e)
        {
            guideButton.Visible = false;
            if (!Functions.NoText(CurrentGuide) && (int)EnCoding.Val(languageSelectCombo.GetValue()) == 2)
            {
                guideButton.Visible = true;
            }
        }

        /// <summary>
        /// Opens the table layout designer for the current guide and the entered name. The designer
        /// gets nothing else from this form.
        /// </summary>
        private void OpenRestaurantDesign(object c, System.EventArgs e)
        {
            POSRestaurantDesign pOSRestaurantDesign = new POSRestaurantDesign();
            pOSRestaurantDesign.ShowMe(this, CurrentGuide, nameText.AsString);
        }
    }
}
