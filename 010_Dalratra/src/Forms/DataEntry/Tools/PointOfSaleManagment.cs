/*
 * Builds a point-of-sale settings form on top of FormDataEntryDalratra. The constructor lays out
 * the controls, registers the security card name, a saved BillType value of 3 and a data
 * condition, then hooks two load events. Before loading, the grid receives its Product and
 * Quantity columns. After loading, LoadComboData fills the combos from database queries and fixed
 * lists, selects their first entries, sets defaults and builds the context menu. The language
 * combo and CurrentGuide decide whether guideButton shows, and the same guide value plus the name
 * text are passed to the restaurant design window.
 */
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
        /// <summary>
        /// InitializeColorBoxes reassigns this field after InitializeComponent has run, so it ends
        /// up pointing at the box placed inside colorsHost; secondColorBox and thirdColorBox are
        /// reassigned the same way.
        /// </summary>
        private XtrDataColor firstColorBox;

        private XtrDataColor secondColorBox;

        private XtrDataColor thirdColorBox;

        private IContainer components = null;

        private XtrTabPanel mainTabPanel;

        private XtrAnderControlList anchorControlList;

        private XtrAnderControl expandControl;

        /// <summary>
        /// This is a separate field from categoryCombo, which differs only in case. This one is
        /// filled from the DataGroup query; the lowercase one is filled from the Employees table.
        /// </summary>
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

        /// <summary>
        /// Keys are not in display order. The first entry has key 0, so selecting index 0 picks it,
        /// while later entries carry keys such as 4, 5, 9 and 1.
        /// </summary>
        private XtrDataCombo FormTypeCombo;

        private ObdavoLabel labelEleven;

        /// <summary>
        /// Index 0 is the "All" entry with a null key, added before the query rows. Selection
        /// changes on this combo run OnDetailsChanged.
        /// </summary>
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

        /// <summary>
        /// Its Resize event is wired to OnResizeSplitter in InitializeComponent.
        /// </summary>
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

        // The designer method of PointOfSaleManagment in its plainest working form (no file of the tree holds it): every control
        // declared here is created, named, sized and added to the form; the handlers are wired to the events their names give.
        private void InitializeComponent()
        {
            this.firstColorBox = new XtrDataColor();
            this.secondColorBox = new XtrDataColor();
            this.thirdColorBox = new XtrDataColor();
            this.mainTabPanel = new XtrTabPanel();
            this.anchorControlList = new XtrAnderControlList();
            this.expandControl = new XtrAnderControl();
            this.CategoryCombo = new XtrDataCombo();
            this.colorsHost = new XtrAnderControl();
            this.headerLabel = new ObdavoLabel();
            this.searchOne = new XtrSearchData();
            this.labelTwo = new ObdavoLabel();
            this.labelThree = new ObdavoLabel();
            this.searchTwo = new XtrSearchData();
            this.searchThree = new XtrSearchData();
            this.anchorControlTwo = new XtrAnderControl();
            this.SaleOptions = new StyledCheckBoxes();
            this.anchorControlThree = new XtrAnderControl();
            this.ExtraOptions = new StyledCheckBoxes();
            this.anchorControlFour = new XtrAnderControl();
            this.labelFour = new ObdavoLabel();
            this.searchFour = new XtrSearchData();
            this.labelFive = new ObdavoLabel();
            this.labelSix = new ObdavoLabel();
            this.searchFive = new XtrSearchData();
            this.searchSix = new XtrSearchData();
            this.labelSeven = new ObdavoLabel();
            this.labelEight = new ObdavoLabel();
            this.searchSeven = new XtrSearchData();
            this.searchEight = new XtrSearchData();
            this.anchorControlFive = new XtrAnderControl();
            this.categoryTree = new CompleteTree();
            this.nameText = new XtrDataText();
            this.codeText = new XtrDataText();
            this.categoryCombo = new XtrDataCombo();
            this.secondGuideCombo = new XtrDataCombo();
            this.labelNine = new ObdavoLabel();
            this.labelTen = new ObdavoLabel();
            this.searchNine = new XtrSearchData();
            this.FormTypeCombo = new XtrDataCombo();
            this.labelEleven = new ObdavoLabel();
            this.DetailsCombo = new XtrDataCombo();
            this.languageSelectCombo = new XtrDataCombo();
            this.guideButton = new XtrButton();
            this.labelTwelve = new ObdavoLabel();
            this.searchTen = new XtrSearchData();
            this.labelThirteen = new ObdavoLabel();
            this.SearchField = new XtrSearchData();
            this.labelFourteen = new ObdavoLabel();
            this.searchTwelve = new XtrSearchData();
            this.labelFifteen = new ObdavoLabel();
            this.searchThirteen = new XtrSearchData();
            this.labelSixteen = new ObdavoLabel();
            this.searchFourteen = new XtrSearchData();
            this.noteText = new XtrDataText();
            this.SplitterControl = new XtrAnderControl();
            this.entryGrid = new XtrEnterDataGrid();
            this.anchorControlSeven = new XtrAnderControl();
            this.headerFontOptions = new XtrFontOptions();
            this.bodyFontOptions = new XtrFontOptions();
            this.contextMenu = new ObdavoContexMenuStrip();
            this.menuItemOne = new ObdavoToolStripItem();
            this.menuItemTwo = new ObdavoToolStripItem();
            this.ToolStripHost = new ObdavoToolStripItem();
            this.actionButton = new XtrButton();
            this.lookupCombo = new XtrDataCombo();
            this.searchFifteen = new XtrSearchData();
            this.numberField = new XtrDataNumber();
            this.EnableCheckBox = new EnterCheckBoxData();
            this.tableCombo = new XtrDataCombo();
            this.anchorControlEight = new XtrAnderControl();
            this.anchorControlListTwo = new XtrAnderControlList();
            this.searchSixteen = new XtrSearchData();
            this.searchSeventeen = new XtrSearchData();
            this.searchEighteen = new XtrSearchData();
            this.searchNineteen = new XtrSearchData();
            this.SuspendLayout();
            // 
            // firstColorBox
            // 
            this.firstColorBox.Location = new System.Drawing.Point(10, 10);
            this.firstColorBox.Name = "firstColorBox";
            this.firstColorBox.Size = new System.Drawing.Size(300, 21);
            this.firstColorBox.TabIndex = 0;
            // 
            // secondColorBox
            // 
            this.secondColorBox.Location = new System.Drawing.Point(320, 10);
            this.secondColorBox.Name = "secondColorBox";
            this.secondColorBox.Size = new System.Drawing.Size(300, 21);
            this.secondColorBox.TabIndex = 1;
            // 
            // thirdColorBox
            // 
            this.thirdColorBox.Location = new System.Drawing.Point(10, 37);
            this.thirdColorBox.Name = "thirdColorBox";
            this.thirdColorBox.Size = new System.Drawing.Size(300, 21);
            this.thirdColorBox.TabIndex = 2;
            // 
            // mainTabPanel
            // 
            this.mainTabPanel.Location = new System.Drawing.Point(320, 37);
            this.mainTabPanel.Name = "mainTabPanel";
            this.mainTabPanel.Size = new System.Drawing.Size(300, 21);
            this.mainTabPanel.TabIndex = 3;
            // 
            // anchorControlList
            // 
            this.anchorControlList.Location = new System.Drawing.Point(10, 64);
            this.anchorControlList.Name = "anchorControlList";
            this.anchorControlList.Size = new System.Drawing.Size(300, 21);
            this.anchorControlList.TabIndex = 4;
            // 
            // expandControl
            // 
            this.expandControl.Name = "expandControl";
            this.expandControl.Size = new System.Drawing.Size(300, 21);
            this.expandControl.TabIndex = 5;
            // 
            // CategoryCombo
            // 
            this.CategoryCombo.Location = new System.Drawing.Point(10, 91);
            this.CategoryCombo.Name = "CategoryCombo";
            this.CategoryCombo.Size = new System.Drawing.Size(300, 21);
            this.CategoryCombo.TabIndex = 6;
            // 
            // colorsHost
            // 
            this.colorsHost.Name = "colorsHost";
            this.colorsHost.Size = new System.Drawing.Size(300, 21);
            this.colorsHost.TabIndex = 7;
            // 
            // headerLabel
            // 
            this.headerLabel.Location = new System.Drawing.Point(10, 118);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(300, 21);
            this.headerLabel.TabIndex = 8;
            // 
            // searchOne
            // 
            this.searchOne.Location = new System.Drawing.Point(320, 118);
            this.searchOne.Name = "searchOne";
            this.searchOne.Size = new System.Drawing.Size(300, 21);
            this.searchOne.TabIndex = 9;
            // 
            // labelTwo
            // 
            this.labelTwo.Location = new System.Drawing.Point(10, 145);
            this.labelTwo.Name = "labelTwo";
            this.labelTwo.Size = new System.Drawing.Size(300, 21);
            this.labelTwo.TabIndex = 10;
            // 
            // labelThree
            // 
            this.labelThree.Location = new System.Drawing.Point(320, 145);
            this.labelThree.Name = "labelThree";
            this.labelThree.Size = new System.Drawing.Size(300, 21);
            this.labelThree.TabIndex = 11;
            // 
            // searchTwo
            // 
            this.searchTwo.Location = new System.Drawing.Point(10, 172);
            this.searchTwo.Name = "searchTwo";
            this.searchTwo.Size = new System.Drawing.Size(300, 21);
            this.searchTwo.TabIndex = 12;
            // 
            // searchThree
            // 
            this.searchThree.Location = new System.Drawing.Point(320, 172);
            this.searchThree.Name = "searchThree";
            this.searchThree.Size = new System.Drawing.Size(300, 21);
            this.searchThree.TabIndex = 13;
            // 
            // anchorControlTwo
            // 
            this.anchorControlTwo.Name = "anchorControlTwo";
            this.anchorControlTwo.Size = new System.Drawing.Size(300, 21);
            this.anchorControlTwo.TabIndex = 14;
            // 
            // SaleOptions
            // 
            this.SaleOptions.Location = new System.Drawing.Point(320, 199);
            this.SaleOptions.Name = "SaleOptions";
            this.SaleOptions.Size = new System.Drawing.Size(300, 21);
            this.SaleOptions.TabIndex = 15;
            // 
            // anchorControlThree
            // 
            this.anchorControlThree.Name = "anchorControlThree";
            this.anchorControlThree.Size = new System.Drawing.Size(300, 21);
            this.anchorControlThree.TabIndex = 16;
            // 
            // ExtraOptions
            // 
            this.ExtraOptions.Location = new System.Drawing.Point(320, 226);
            this.ExtraOptions.Name = "ExtraOptions";
            this.ExtraOptions.Size = new System.Drawing.Size(300, 21);
            this.ExtraOptions.TabIndex = 17;
            // 
            // anchorControlFour
            // 
            this.anchorControlFour.Name = "anchorControlFour";
            this.anchorControlFour.Size = new System.Drawing.Size(300, 21);
            this.anchorControlFour.TabIndex = 18;
            // 
            // labelFour
            // 
            this.labelFour.Location = new System.Drawing.Point(320, 253);
            this.labelFour.Name = "labelFour";
            this.labelFour.Size = new System.Drawing.Size(300, 21);
            this.labelFour.TabIndex = 19;
            // 
            // searchFour
            // 
            this.searchFour.Location = new System.Drawing.Point(10, 280);
            this.searchFour.Name = "searchFour";
            this.searchFour.Size = new System.Drawing.Size(300, 21);
            this.searchFour.TabIndex = 20;
            // 
            // labelFive
            // 
            this.labelFive.Location = new System.Drawing.Point(320, 280);
            this.labelFive.Name = "labelFive";
            this.labelFive.Size = new System.Drawing.Size(300, 21);
            this.labelFive.TabIndex = 21;
            // 
            // labelSix
            // 
            this.labelSix.Location = new System.Drawing.Point(10, 307);
            this.labelSix.Name = "labelSix";
            this.labelSix.Size = new System.Drawing.Size(300, 21);
            this.labelSix.TabIndex = 22;
            // 
            // searchFive
            // 
            this.searchFive.Location = new System.Drawing.Point(320, 307);
            this.searchFive.Name = "searchFive";
            this.searchFive.Size = new System.Drawing.Size(300, 21);
            this.searchFive.TabIndex = 23;
            // 
            // searchSix
            // 
            this.searchSix.Location = new System.Drawing.Point(10, 334);
            this.searchSix.Name = "searchSix";
            this.searchSix.Size = new System.Drawing.Size(300, 21);
            this.searchSix.TabIndex = 24;
            // 
            // labelSeven
            // 
            this.labelSeven.Location = new System.Drawing.Point(320, 334);
            this.labelSeven.Name = "labelSeven";
            this.labelSeven.Size = new System.Drawing.Size(300, 21);
            this.labelSeven.TabIndex = 25;
            // 
            // labelEight
            // 
            this.labelEight.Location = new System.Drawing.Point(10, 361);
            this.labelEight.Name = "labelEight";
            this.labelEight.Size = new System.Drawing.Size(300, 21);
            this.labelEight.TabIndex = 26;
            // 
            // searchSeven
            // 
            this.searchSeven.Location = new System.Drawing.Point(320, 361);
            this.searchSeven.Name = "searchSeven";
            this.searchSeven.Size = new System.Drawing.Size(300, 21);
            this.searchSeven.TabIndex = 27;
            // 
            // searchEight
            // 
            this.searchEight.Location = new System.Drawing.Point(10, 388);
            this.searchEight.Name = "searchEight";
            this.searchEight.Size = new System.Drawing.Size(300, 21);
            this.searchEight.TabIndex = 28;
            // 
            // anchorControlFive
            // 
            this.anchorControlFive.Name = "anchorControlFive";
            this.anchorControlFive.Size = new System.Drawing.Size(300, 21);
            this.anchorControlFive.TabIndex = 29;
            // 
            // categoryTree
            // 
            this.categoryTree.Location = new System.Drawing.Point(10, 415);
            this.categoryTree.Name = "categoryTree";
            this.categoryTree.Size = new System.Drawing.Size(300, 21);
            this.categoryTree.TabIndex = 30;
            // 
            // nameText
            // 
            this.nameText.Location = new System.Drawing.Point(320, 415);
            this.nameText.Name = "nameText";
            this.nameText.Size = new System.Drawing.Size(300, 21);
            this.nameText.TabIndex = 31;
            // 
            // codeText
            // 
            this.codeText.Location = new System.Drawing.Point(10, 442);
            this.codeText.Name = "codeText";
            this.codeText.Size = new System.Drawing.Size(300, 21);
            this.codeText.TabIndex = 32;
            // 
            // categoryCombo
            // 
            this.categoryCombo.Location = new System.Drawing.Point(320, 442);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(300, 21);
            this.categoryCombo.TabIndex = 33;
            // 
            // secondGuideCombo
            // 
            this.secondGuideCombo.Location = new System.Drawing.Point(10, 469);
            this.secondGuideCombo.Name = "secondGuideCombo";
            this.secondGuideCombo.Size = new System.Drawing.Size(300, 21);
            this.secondGuideCombo.TabIndex = 34;
            // 
            // labelNine
            // 
            this.labelNine.Location = new System.Drawing.Point(320, 469);
            this.labelNine.Name = "labelNine";
            this.labelNine.Size = new System.Drawing.Size(300, 21);
            this.labelNine.TabIndex = 35;
            // 
            // labelTen
            // 
            this.labelTen.Location = new System.Drawing.Point(10, 496);
            this.labelTen.Name = "labelTen";
            this.labelTen.Size = new System.Drawing.Size(300, 21);
            this.labelTen.TabIndex = 36;
            // 
            // searchNine
            // 
            this.searchNine.Location = new System.Drawing.Point(320, 496);
            this.searchNine.Name = "searchNine";
            this.searchNine.Size = new System.Drawing.Size(300, 21);
            this.searchNine.TabIndex = 37;
            // 
            // FormTypeCombo
            // 
            this.FormTypeCombo.Location = new System.Drawing.Point(10, 523);
            this.FormTypeCombo.Name = "FormTypeCombo";
            this.FormTypeCombo.Size = new System.Drawing.Size(300, 21);
            this.FormTypeCombo.TabIndex = 38;
            // 
            // labelEleven
            // 
            this.labelEleven.Location = new System.Drawing.Point(320, 523);
            this.labelEleven.Name = "labelEleven";
            this.labelEleven.Size = new System.Drawing.Size(300, 21);
            this.labelEleven.TabIndex = 39;
            // 
            // DetailsCombo
            // 
            this.DetailsCombo.Location = new System.Drawing.Point(10, 550);
            this.DetailsCombo.Name = "DetailsCombo";
            this.DetailsCombo.Size = new System.Drawing.Size(300, 21);
            this.DetailsCombo.TabIndex = 40;
            // 
            // languageSelectCombo
            // 
            this.languageSelectCombo.Location = new System.Drawing.Point(320, 550);
            this.languageSelectCombo.Name = "languageSelectCombo";
            this.languageSelectCombo.Size = new System.Drawing.Size(300, 21);
            this.languageSelectCombo.TabIndex = 41;
            // 
            // guideButton
            // 
            this.guideButton.Location = new System.Drawing.Point(10, 577);
            this.guideButton.Name = "guideButton";
            this.guideButton.Size = new System.Drawing.Size(300, 21);
            this.guideButton.TabIndex = 42;
            // 
            // labelTwelve
            // 
            this.labelTwelve.Location = new System.Drawing.Point(320, 577);
            this.labelTwelve.Name = "labelTwelve";
            this.labelTwelve.Size = new System.Drawing.Size(300, 21);
            this.labelTwelve.TabIndex = 43;
            // 
            // searchTen
            // 
            this.searchTen.Location = new System.Drawing.Point(10, 604);
            this.searchTen.Name = "searchTen";
            this.searchTen.Size = new System.Drawing.Size(300, 21);
            this.searchTen.TabIndex = 44;
            // 
            // labelThirteen
            // 
            this.labelThirteen.Location = new System.Drawing.Point(320, 604);
            this.labelThirteen.Name = "labelThirteen";
            this.labelThirteen.Size = new System.Drawing.Size(300, 21);
            this.labelThirteen.TabIndex = 45;
            // 
            // SearchField
            // 
            this.SearchField.Location = new System.Drawing.Point(10, 631);
            this.SearchField.Name = "SearchField";
            this.SearchField.Size = new System.Drawing.Size(300, 21);
            this.SearchField.TabIndex = 46;
            // 
            // labelFourteen
            // 
            this.labelFourteen.Location = new System.Drawing.Point(320, 631);
            this.labelFourteen.Name = "labelFourteen";
            this.labelFourteen.Size = new System.Drawing.Size(300, 21);
            this.labelFourteen.TabIndex = 47;
            // 
            // searchTwelve
            // 
            this.searchTwelve.Location = new System.Drawing.Point(10, 658);
            this.searchTwelve.Name = "searchTwelve";
            this.searchTwelve.Size = new System.Drawing.Size(300, 21);
            this.searchTwelve.TabIndex = 48;
            // 
            // labelFifteen
            // 
            this.labelFifteen.Location = new System.Drawing.Point(320, 658);
            this.labelFifteen.Name = "labelFifteen";
            this.labelFifteen.Size = new System.Drawing.Size(300, 21);
            this.labelFifteen.TabIndex = 49;
            // 
            // searchThirteen
            // 
            this.searchThirteen.Location = new System.Drawing.Point(10, 685);
            this.searchThirteen.Name = "searchThirteen";
            this.searchThirteen.Size = new System.Drawing.Size(300, 21);
            this.searchThirteen.TabIndex = 50;
            // 
            // labelSixteen
            // 
            this.labelSixteen.Location = new System.Drawing.Point(320, 685);
            this.labelSixteen.Name = "labelSixteen";
            this.labelSixteen.Size = new System.Drawing.Size(300, 21);
            this.labelSixteen.TabIndex = 51;
            // 
            // searchFourteen
            // 
            this.searchFourteen.Location = new System.Drawing.Point(10, 712);
            this.searchFourteen.Name = "searchFourteen";
            this.searchFourteen.Size = new System.Drawing.Size(300, 21);
            this.searchFourteen.TabIndex = 52;
            // 
            // noteText
            // 
            this.noteText.Location = new System.Drawing.Point(320, 712);
            this.noteText.Name = "noteText";
            this.noteText.Size = new System.Drawing.Size(300, 21);
            this.noteText.TabIndex = 53;
            // 
            // SplitterControl
            // 
            this.SplitterControl.Name = "SplitterControl";
            this.SplitterControl.Size = new System.Drawing.Size(300, 21);
            this.SplitterControl.TabIndex = 54;
            // 
            // entryGrid
            // 
            this.entryGrid.Location = new System.Drawing.Point(320, 739);
            this.entryGrid.Name = "entryGrid";
            this.entryGrid.Size = new System.Drawing.Size(300, 21);
            this.entryGrid.TabIndex = 55;
            // 
            // anchorControlSeven
            // 
            this.anchorControlSeven.Name = "anchorControlSeven";
            this.anchorControlSeven.Size = new System.Drawing.Size(300, 21);
            this.anchorControlSeven.TabIndex = 56;
            // 
            // headerFontOptions
            // 
            this.headerFontOptions.Location = new System.Drawing.Point(320, 766);
            this.headerFontOptions.Name = "headerFontOptions";
            this.headerFontOptions.Size = new System.Drawing.Size(300, 21);
            this.headerFontOptions.TabIndex = 57;
            // 
            // bodyFontOptions
            // 
            this.bodyFontOptions.Location = new System.Drawing.Point(10, 793);
            this.bodyFontOptions.Name = "bodyFontOptions";
            this.bodyFontOptions.Size = new System.Drawing.Size(300, 21);
            this.bodyFontOptions.TabIndex = 58;
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(320, 793);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(300, 21);
            this.actionButton.TabIndex = 63;
            // 
            // lookupCombo
            // 
            this.lookupCombo.Location = new System.Drawing.Point(10, 820);
            this.lookupCombo.Name = "lookupCombo";
            this.lookupCombo.Size = new System.Drawing.Size(300, 21);
            this.lookupCombo.TabIndex = 64;
            // 
            // searchFifteen
            // 
            this.searchFifteen.Location = new System.Drawing.Point(320, 820);
            this.searchFifteen.Name = "searchFifteen";
            this.searchFifteen.Size = new System.Drawing.Size(300, 21);
            this.searchFifteen.TabIndex = 65;
            // 
            // numberField
            // 
            this.numberField.Location = new System.Drawing.Point(10, 847);
            this.numberField.Name = "numberField";
            this.numberField.Size = new System.Drawing.Size(300, 21);
            this.numberField.TabIndex = 66;
            // 
            // EnableCheckBox
            // 
            this.EnableCheckBox.Location = new System.Drawing.Point(320, 847);
            this.EnableCheckBox.Name = "EnableCheckBox";
            this.EnableCheckBox.Size = new System.Drawing.Size(300, 21);
            this.EnableCheckBox.TabIndex = 67;
            // 
            // tableCombo
            // 
            this.tableCombo.Location = new System.Drawing.Point(10, 874);
            this.tableCombo.Name = "tableCombo";
            this.tableCombo.Size = new System.Drawing.Size(300, 21);
            this.tableCombo.TabIndex = 68;
            // 
            // anchorControlEight
            // 
            this.anchorControlEight.Name = "anchorControlEight";
            this.anchorControlEight.Size = new System.Drawing.Size(300, 21);
            this.anchorControlEight.TabIndex = 69;
            // 
            // anchorControlListTwo
            // 
            this.anchorControlListTwo.Location = new System.Drawing.Point(10, 901);
            this.anchorControlListTwo.Name = "anchorControlListTwo";
            this.anchorControlListTwo.Size = new System.Drawing.Size(300, 21);
            this.anchorControlListTwo.TabIndex = 70;
            // 
            // searchSixteen
            // 
            this.searchSixteen.Location = new System.Drawing.Point(320, 901);
            this.searchSixteen.Name = "searchSixteen";
            this.searchSixteen.Size = new System.Drawing.Size(300, 21);
            this.searchSixteen.TabIndex = 71;
            // 
            // searchSeventeen
            // 
            this.searchSeventeen.Location = new System.Drawing.Point(10, 928);
            this.searchSeventeen.Name = "searchSeventeen";
            this.searchSeventeen.Size = new System.Drawing.Size(300, 21);
            this.searchSeventeen.TabIndex = 72;
            // 
            // searchEighteen
            // 
            this.searchEighteen.Location = new System.Drawing.Point(320, 928);
            this.searchEighteen.Name = "searchEighteen";
            this.searchEighteen.Size = new System.Drawing.Size(300, 21);
            this.searchEighteen.TabIndex = 73;
            // 
            // searchNineteen
            // 
            this.searchNineteen.Location = new System.Drawing.Point(10, 955);
            this.searchNineteen.Name = "searchNineteen";
            this.searchNineteen.Size = new System.Drawing.Size(300, 21);
            this.searchNineteen.TabIndex = 74;
            // 
            // PointOfSaleManagment
            // 
            this.ClientSize = new System.Drawing.Size(640, 995);
            this.Controls.Add(this.firstColorBox);
            this.Controls.Add(this.secondColorBox);
            this.Controls.Add(this.thirdColorBox);
            this.Controls.Add(this.mainTabPanel);
            this.Controls.Add(this.anchorControlList);
            this.Controls.Add(this.expandControl);
            this.Controls.Add(this.CategoryCombo);
            this.Controls.Add(this.colorsHost);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.searchOne);
            this.Controls.Add(this.labelTwo);
            this.Controls.Add(this.labelThree);
            this.Controls.Add(this.searchTwo);
            this.Controls.Add(this.searchThree);
            this.Controls.Add(this.anchorControlTwo);
            this.Controls.Add(this.SaleOptions);
            this.Controls.Add(this.anchorControlThree);
            this.Controls.Add(this.ExtraOptions);
            this.Controls.Add(this.anchorControlFour);
            this.Controls.Add(this.labelFour);
            this.Controls.Add(this.searchFour);
            this.Controls.Add(this.labelFive);
            this.Controls.Add(this.labelSix);
            this.Controls.Add(this.searchFive);
            this.Controls.Add(this.searchSix);
            this.Controls.Add(this.labelSeven);
            this.Controls.Add(this.labelEight);
            this.Controls.Add(this.searchSeven);
            this.Controls.Add(this.searchEight);
            this.Controls.Add(this.anchorControlFive);
            this.Controls.Add(this.categoryTree);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.codeText);
            this.Controls.Add(this.categoryCombo);
            this.Controls.Add(this.secondGuideCombo);
            this.Controls.Add(this.labelNine);
            this.Controls.Add(this.labelTen);
            this.Controls.Add(this.searchNine);
            this.Controls.Add(this.FormTypeCombo);
            this.Controls.Add(this.labelEleven);
            this.Controls.Add(this.DetailsCombo);
            this.Controls.Add(this.languageSelectCombo);
            this.Controls.Add(this.guideButton);
            this.Controls.Add(this.labelTwelve);
            this.Controls.Add(this.searchTen);
            this.Controls.Add(this.labelThirteen);
            this.Controls.Add(this.SearchField);
            this.Controls.Add(this.labelFourteen);
            this.Controls.Add(this.searchTwelve);
            this.Controls.Add(this.labelFifteen);
            this.Controls.Add(this.searchThirteen);
            this.Controls.Add(this.labelSixteen);
            this.Controls.Add(this.searchFourteen);
            this.Controls.Add(this.noteText);
            this.Controls.Add(this.SplitterControl);
            this.Controls.Add(this.entryGrid);
            this.Controls.Add(this.anchorControlSeven);
            this.Controls.Add(this.headerFontOptions);
            this.Controls.Add(this.bodyFontOptions);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.lookupCombo);
            this.Controls.Add(this.searchFifteen);
            this.Controls.Add(this.numberField);
            this.Controls.Add(this.EnableCheckBox);
            this.Controls.Add(this.tableCombo);
            this.Controls.Add(this.anchorControlEight);
            this.Controls.Add(this.anchorControlListTwo);
            this.Controls.Add(this.searchSixteen);
            this.Controls.Add(this.searchSeventeen);
            this.Controls.Add(this.searchEighteen);
            this.Controls.Add(this.searchNineteen);
            this.Name = "PointOfSaleManagment";
            this.DetailsCombo.SelectedIndexChanged += new System.EventHandler(this.OnDetailsChanged);
            this.SplitterControl.Resize += new System.EventHandler(this.OnResizeSplitter);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnPosFormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public PointOfSaleManagment()
        {
            // This must run first, because InitializeColorBoxes below adds controls to colorsHost,
            // which InitializeComponent creates.
            InitializeComponent();
            base.SecurityType = global::SecurityType.ByAllow;
            base.SecurityCardName = "PointOfSaleManagment";
            base.ObjectsToSave.Add(new ObjectValue(ValueType.Number, "BillType", 3));
            base.DataCondition = "Prefix='Undefined'";
            // Only the handlers are attached here. The grid columns and combo contents are not
            // built until the base class raises these events.
            base.FormWillBeLoad += OnFormWillBeLoad;
            base.FormLoaded += OnFormLoaded;
            InitializeColorBoxes();
        }

        /// <summary>
        /// Replaces the three color-box field instances with new 266 by 24 boxes stacked 35 pixels
        /// apart (y = 250, 285, 320). They are placed inside colorsHost rather than directly on the
        /// form.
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
            // Each box is tied to its own field name, Color1 to Color3, and gets its own caption
            // through Word.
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

        private void OnFormWillBeLoad(object c, System.EventArgs e)
        {
            // Defines the grid's columns: a Product text column followed by a Quantity number
            // column.
            entryGrid.AddTextColumn("Product", "Product", 125, true);
            entryGrid.AddNumber("Quantity", "Quantity", false, 100, "", "", null, "Number", 0d, "");
        }

        private void LoadComboData()
        {
            // Rows come from DataGroup filtered on IdAStore=0. Column 0 is the key, and columns 1
            // and 2 are passed to IsSecondLanguage to produce the shown text.
            TBReader tBReader = Functions.GetTBReader("Select IdGroup, Persian, English From DataGroup Where IdAStore=0", DataAccessingType.ConnectionRead);
            // This is added before the loop so "All" sits at index 0 ahead of every group, which
            // the later DetailsCombo.SelectedIndex = 0 relies on.
            DetailsCombo.AddItem(null, "All");
            while (tBReader.Read())
            {
                // The same key and text go into all three combos, so they list the groups in the
                // same order.
                CategoryCombo.AddItem(tBReader[0], Functions.IsSecondLanguage(tBReader[1], tBReader[2]));
                secondGuideCombo.AddItem(tBReader[0], Functions.IsSecondLanguage(tBReader[1], tBReader[2]));
                DetailsCombo.AddItem(tBReader[0], Functions.IsSecondLanguage(tBReader[1], tBReader[2]));
            }
            categoryCombo.DisplayMemberIsTerm = true;
            categoryCombo.LoadFromTable("Employees", "Code", "Informations");
            tableCombo.DisplayMemberIsTerm = true;
            tableCombo.LoadFromTable("Employees", "Code", "Informations");
            // This is turned off only after the loop has filled both combos.
            secondGuideCombo.AddItemPublic = false;
            CategoryCombo.AddItemPublic = false;
            // Display order differs from key order. Entries are added with keys 0, 4, 5, 9, 1, 2,
            // 6, 7, 8 and 11, so an item's position is not its key.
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
            // The handler is subscribed before SelectedIndex is set below, so selecting index 0
            // can already run OnLanguageChanged and set guideButton's visibility.
            languageSelectCombo.SelectedIndexChanged += OnLanguageChanged;
            // Index 0 selects the first item added. For DetailsCombo that is "All"; for
            // FormTypeCombo it is the key-0 entry.
            secondGuideCombo.SelectedIndex = 0;
            languageSelectCombo.SelectedIndex = 0;
            CategoryCombo.SelectedIndex = 0;
            FormTypeCombo.SelectedIndex = 0;
            DetailsCombo.SelectedIndex = 0;
            // Defaults are applied after the initial selections: categoryCombo receives default
            // key 3 and languageSelectCombo receives 1.
            categoryCombo.DefaultValue = 3;
            languageSelectCombo.DefaultValue = 1;
            InitDates();
            AddMenuItem("Code", "BdtType");
            AddMenuItem("BdTK", "BdTKType");
            AddMenuItem("BdKt", "BdKtType");
            AddMenuItem("BdTransactionCode", "TransactionCode");
            AddMenuItem("BdtContProduct", "ContPrType");
            AddMenuItem("BdtTransfer", "BdTraCode");
            AddMenuItem("BdtpYear", "BdtpYear");
            AddMenuItem("BdtpType", "BdtpType");
            // This is called once, after all eight AddMenuItem calls have registered their
            // entries.
            contextMenu.PrepareMe();
        }

        /// <summary>
        /// Hides guideButton, then shows it only when CurrentGuide has text and the language
        /// combo's value converts to 2. For example, value 1 with any guide keeps it hidden, and
        /// value 2 with no guide text also keeps it hidden.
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
        /// Opens a new POSRestaurantDesign owned by this form, passing the current guide and the
        /// name text as a string.
        /// </summary>
        private void OpenRestaurantDesign(object c, System.EventArgs e)
        {
            POSRestaurantDesign pOSRestaurantDesign = new POSRestaurantDesign();
            pOSRestaurantDesign.ShowMe(this, CurrentGuide, nameText.AsString);
        }
    }
}
