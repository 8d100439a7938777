/*
 * ItemsCards is a data-entry form for item records, built on FormDataEntryDalratra, that holds a
 * large set of numeric, text, combo, search and grid controls created in InitializeComponent. The
 * constructor resets the form's flags, builds the controls and sets up the print button. On Load,
 * WireValidation hooks textData14 so that an empty textData14 is filled from textData02 when it
 * takes focus. PopulateLookupCombos fills three combos from in-memory and basic tables, applies
 * price-type security levels for non-admin users, loads grid styles and adjusts uniqueness and
 * search conditions. RecalculateAmounts derives amount01 and amount02 from baseAmount, and its
 * isRecalculating flag stops it from running again while it is still writing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using XtrDataRadio = Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry
{
    public partial class ItemsCards : FormDataEntryDalratra
    {
        private bool InPriceUnitChange;
        private bool isReady;
        /// <summary>
        /// Guard flag for RecalculateAmounts: it is true only while that method writes amount01 and
        /// amount02, so that a change event raised by those writes returns at once instead of
        /// starting a nested recalculation.
        /// </summary>
        private bool isRecalculating;
        private IContainer components;
        // Controls and flags the pieces use that no declaration held.
        private XtrDataNumber baseValue4;
        private XtrDataNumber unit3Price2;
        private XtrDataNumber sharesPriceType;
        private XtrDataNumber unit2StandardCost;
        private XtrDataNumber unit3StandardCost;
        private XtrDataNumber standardCost;
        private XtrDataNumber BQQVFpJOdF;
        private XtrDataNumber NUL4G9cnXW;
        private XtrDataNumber ScdVjUcXUL;
        private XtrDataNumber fqZVpH3lu3;
        private XtrDataNumber ugKVv9smTC;
        private XtrDataNumber x624tCcsmd;
        private XtrEnterDataGrid componentSharesGrid;
        private bool m_processingValues;
        private bool hadUnit2Factor;
        private bool hadUnit3Factor;
        private ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator separator01;
        private ObdavoToggleButton toggleButton01;
        private Elegant.Ui.Separator separator02;
        private ObdavoToggleButton toggleButton02;
        private Elegant.Ui.Separator separator03;
        private ObdavoToggleButton toggleButton03;
        private Elegant.Ui.Separator separator04;
        private ObdavoGroupBox groupBox01;
        private ObdavoGroupBox groupBox02;
        private ObdavoGroupBox groupBox03;
        private XtrDataText ArMSUQPXcA;
        private XtrDataText textData02;
        private XtrDataText HAoSebGGv9;
        private XtrSearchData searchData01;
        private XtrDataCombo comboData01;
        private XtrDataText unit3Name;
        private XtrDataText unit2Name;
        private XtrDataText textData06;
        private XtrDataCombo productGroup;
        private XtrDataRadio radio01;
        private XtrDataText textData07;
        private XtrDataCombo comboData03;
        private XtrDataRadio radio02;
        private XtrDataNumber ratio02;
        private XtrDataText textData08;
        private XtrDataCombo comboData04;
        private XtrDataRadio radio03;
        private XtrDataNumber firstCount;
        private XtrDataNumber baseAmount;
        private XtrDataNumber firstRate;
        private XtrDataNumber number03;
        private XtrDataNumber firstFieldC;
        private XtrDataNumber amount01;
        private XtrDataNumber number04;
        private XtrDataNumber number05;
        private XtrDataNumber number06;
        private ObdavoLabel label01;
        private ObdavoLabel label02;
        private XtrDataNumber number07;
        private XtrDataNumber number08;
        private XtrDataNumber number09;
        private XtrDataNumber amount02;
        private XtrDataText xkTS7vvc5V;
        private XtrDataText productCodeText;
        private XtrDataText productName;
        private XtrDataText g6WS3h3XlB;
        private XtrDataText textData13;
        private XtrDataNumber price3;
        private XtrDataNumber price4;
        private XtrDataNumber productTax;
        private Elegant.Ui.Label uiLabel01;
        private Elegant.Ui.Separator separator05;
        private ObdavoToggleButton toggleButton04;
        private ObdavoGroupBox groupBox04;
        private ObdavoButton button01;
        private EnterImageData imageData01;
        private Elegant.Ui.Separator separator06;
        private ObdavoToggleButton toggleButton05;
        private ObdavoGroupBox groupBox05;
        private ObdavoPanel panel01;
        private ObdavoLabel label04;
        private XtrEnterDataGrid detailItemsGrid;
        private XtrDataCombo comboData05;
        private XtrDataNumber amountSecondCountB;
        private XtrDataNumber amountFirstCountB;
        private XtrDataNumber number15;
        private XtrDataNumber basePriceForSecondCount;
        private XtrDataNumber basePriceForFirstCount;
        private XtrDataNumber basePrice;
        private ObdavoLabel label05;
        private ObdavoButton button02;
        private XtrComboBox comboBox01;
        private XtrDataText textData14;
        private SecurityComboBox securityCombo01;
        private XtrDataNumber number19;
        private XtrDataNumber number20;
        private XtrDataNumber number21;
        private XtrSearchData searchData02;
        private XtrDataColor color01;
        private EnterCheckBoxData checkBox01;
        private XtrDataNumber unit2Value1;
        private XtrDataNumber unit2Price4;
        private XtrDataNumber unit3Price1;
        private XtrDataNumber unit3Value5;
        private XtrDataNumber unit2Price3;
        private XtrDataNumber unit2Value4;
        private XtrDataNumber baseValue2;
        private XtrDataNumber unit3Value2;
        private XtrDataNumber unit2Factor;
        private XtrDataNumber unit2Value2;
        private XtrDataNumber price2;
        private XtrDataNumber price1;
        private XtrDataDate date01;
        private ObdavoToggleButton toggleButton06;
        private Elegant.Ui.Separator separator07;
        private ObdavoGroupBox groupBox06;
        private XtrEnterDataGrid billsGrid;
        private iGCellStyle cellStyle01;
        private iGColHdrStyle colHeaderStyle01;
        private iGCellStyle cellStyle02;
        private XtrDataNumber unit2Value5;
        private XtrDataNumber unit3Value1;
        private ObdavoLabel label06;
        private XtrDataNumber unit3Value3;
        private XtrDataNumber baseValue3;
        private XtrDataNumber baseValue1;
        private XtrDataNumber unit3Value4;
        private XtrDataNumber unit2Value3;
        private XtrDataNumber unit3Factor;
        private XtrDataNumber unit3Price4;
        private EnterCheckBoxData unit3CheckBox;
        private EnterCheckBoxData unit2CheckBox;
        private EnterCheckBoxData checkBox04;
        private XtrDataNumber unit2Price1;
        private XtrDataNumber amountSecondCountC;
        private XtrDataNumber amountFirstCountC;
        private XtrDataNumber number46;
        private ObdavoToggleButton toggleButton07;
        private Elegant.Ui.Separator separator08;
        private ObdavoGroupBox groupBox07;
        private XtrEnterDataGrid grid03;
        private ObdavoToggleButton toggleButton08;
        private ObdavoGroupBox groupBox08;
        private XtrEnterDataGrid grid04;
        private Elegant.Ui.Separator separator09;
        private XtrButton button03;
        private XtrSearchData searchData03;
        private XtrSearchData searchData04;
        private ObdavoToggleButton toggleButton09;
        private Elegant.Ui.Separator separator10;
        private ObdavoGroupBox groupBox09;
        private XtrButton button04;
        private XtrEnterDataGrid grid05;
        private XtrDataNumber unit3Price3;
        private XtrDataNumber unit2Price2;
        private XtrDataNumber baseValue5;
        private XtrSearchData searchData05;
        private ObdavoLabel label07;
        private XtrEnterDataGrid attachmentsGrid;
        private iGCellStyle cellStyle03;
        private iGColHdrStyle colHeaderStyle02;
        private iGCellStyle cellStyle04;
        private ObdavoLabel label08;
        private XtrSearchData searchData06;
        private XtrSearchData searchData07;
        private XtrSearchData searchData08;
        private XtrSearchData searchData09;
        private XtrSearchData searchData10;
        private XtrSearchData searchData11;
        private ObdavoLabel label09;
        private XtrSearchData searchData12;
        private XtrSearchData searchData13;
        private EnterCheckBoxData checkBox05;
        private XtrSearchData searchData14;

        // The designer method of ItemsCards in its plainest working form (no file of the tree holds it): every control
        // declared here is created, named, sized and added to the form; the handlers are wired to the events their names give.
        private void InitializeComponent()
        {
            this.baseValue4 = new XtrDataNumber();
            this.unit3Price2 = new XtrDataNumber();
            this.sharesPriceType = new XtrDataNumber();
            this.unit2StandardCost = new XtrDataNumber();
            this.unit3StandardCost = new XtrDataNumber();
            this.standardCost = new XtrDataNumber();
            this.BQQVFpJOdF = new XtrDataNumber();
            this.NUL4G9cnXW = new XtrDataNumber();
            this.ScdVjUcXUL = new XtrDataNumber();
            this.fqZVpH3lu3 = new XtrDataNumber();
            this.ugKVv9smTC = new XtrDataNumber();
            this.x624tCcsmd = new XtrDataNumber();
            this.componentSharesGrid = new XtrEnterDataGrid();
            this.navigationBar = new ObdavoNavigationBar();
            this.separator01 = new Elegant.Ui.Separator();
            this.toggleButton01 = new ObdavoToggleButton();
            this.separator02 = new Elegant.Ui.Separator();
            this.toggleButton02 = new ObdavoToggleButton();
            this.separator03 = new Elegant.Ui.Separator();
            this.toggleButton03 = new ObdavoToggleButton();
            this.separator04 = new Elegant.Ui.Separator();
            this.groupBox01 = new ObdavoGroupBox();
            this.groupBox02 = new ObdavoGroupBox();
            this.groupBox03 = new ObdavoGroupBox();
            this.ArMSUQPXcA = new XtrDataText();
            this.textData02 = new XtrDataText();
            this.HAoSebGGv9 = new XtrDataText();
            this.searchData01 = new XtrSearchData();
            this.comboData01 = new XtrDataCombo();
            this.unit3Name = new XtrDataText();
            this.unit2Name = new XtrDataText();
            this.textData06 = new XtrDataText();
            this.productGroup = new XtrDataCombo();
            this.radio01 = new XtrDataRadio();
            this.textData07 = new XtrDataText();
            this.comboData03 = new XtrDataCombo();
            this.radio02 = new XtrDataRadio();
            this.ratio02 = new XtrDataNumber();
            this.textData08 = new XtrDataText();
            this.comboData04 = new XtrDataCombo();
            this.radio03 = new XtrDataRadio();
            this.firstCount = new XtrDataNumber();
            this.baseAmount = new XtrDataNumber();
            this.firstRate = new XtrDataNumber();
            this.number03 = new XtrDataNumber();
            this.firstFieldC = new XtrDataNumber();
            this.amount01 = new XtrDataNumber();
            this.number04 = new XtrDataNumber();
            this.number05 = new XtrDataNumber();
            this.number06 = new XtrDataNumber();
            this.label01 = new ObdavoLabel();
            this.label02 = new ObdavoLabel();
            this.number07 = new XtrDataNumber();
            this.number08 = new XtrDataNumber();
            this.number09 = new XtrDataNumber();
            this.amount02 = new XtrDataNumber();
            this.xkTS7vvc5V = new XtrDataText();
            this.productCodeText = new XtrDataText();
            this.productName = new XtrDataText();
            this.g6WS3h3XlB = new XtrDataText();
            this.textData13 = new XtrDataText();
            this.price3 = new XtrDataNumber();
            this.price4 = new XtrDataNumber();
            this.productTax = new XtrDataNumber();
            this.uiLabel01 = new Elegant.Ui.Label();
            this.separator05 = new Elegant.Ui.Separator();
            this.toggleButton04 = new ObdavoToggleButton();
            this.groupBox04 = new ObdavoGroupBox();
            this.button01 = new ObdavoButton();
            this.imageData01 = new EnterImageData();
            this.separator06 = new Elegant.Ui.Separator();
            this.toggleButton05 = new ObdavoToggleButton();
            this.groupBox05 = new ObdavoGroupBox();
            this.panel01 = new ObdavoPanel();
            this.label04 = new ObdavoLabel();
            this.detailItemsGrid = new XtrEnterDataGrid();
            this.comboData05 = new XtrDataCombo();
            this.amountSecondCountB = new XtrDataNumber();
            this.amountFirstCountB = new XtrDataNumber();
            this.number15 = new XtrDataNumber();
            this.basePriceForSecondCount = new XtrDataNumber();
            this.basePriceForFirstCount = new XtrDataNumber();
            this.basePrice = new XtrDataNumber();
            this.label05 = new ObdavoLabel();
            this.button02 = new ObdavoButton();
            this.comboBox01 = new XtrComboBox();
            this.textData14 = new XtrDataText();
            this.securityCombo01 = new SecurityComboBox();
            this.number19 = new XtrDataNumber();
            this.number20 = new XtrDataNumber();
            this.number21 = new XtrDataNumber();
            this.searchData02 = new XtrSearchData();
            this.color01 = new XtrDataColor();
            this.checkBox01 = new EnterCheckBoxData();
            this.unit2Value1 = new XtrDataNumber();
            this.unit2Price4 = new XtrDataNumber();
            this.unit3Price1 = new XtrDataNumber();
            this.unit3Value5 = new XtrDataNumber();
            this.unit2Price3 = new XtrDataNumber();
            this.unit2Value4 = new XtrDataNumber();
            this.baseValue2 = new XtrDataNumber();
            this.unit3Value2 = new XtrDataNumber();
            this.unit2Factor = new XtrDataNumber();
            this.unit2Value2 = new XtrDataNumber();
            this.price2 = new XtrDataNumber();
            this.price1 = new XtrDataNumber();
            this.date01 = new XtrDataDate();
            this.toggleButton06 = new ObdavoToggleButton();
            this.separator07 = new Elegant.Ui.Separator();
            this.groupBox06 = new ObdavoGroupBox();
            this.billsGrid = new XtrEnterDataGrid();
            this.unit2Value5 = new XtrDataNumber();
            this.unit3Value1 = new XtrDataNumber();
            this.label06 = new ObdavoLabel();
            this.unit3Value3 = new XtrDataNumber();
            this.baseValue3 = new XtrDataNumber();
            this.baseValue1 = new XtrDataNumber();
            this.unit3Value4 = new XtrDataNumber();
            this.unit2Value3 = new XtrDataNumber();
            this.unit3Factor = new XtrDataNumber();
            this.unit3Price4 = new XtrDataNumber();
            this.unit3CheckBox = new EnterCheckBoxData();
            this.unit2CheckBox = new EnterCheckBoxData();
            this.checkBox04 = new EnterCheckBoxData();
            this.unit2Price1 = new XtrDataNumber();
            this.amountSecondCountC = new XtrDataNumber();
            this.amountFirstCountC = new XtrDataNumber();
            this.number46 = new XtrDataNumber();
            this.toggleButton07 = new ObdavoToggleButton();
            this.separator08 = new Elegant.Ui.Separator();
            this.groupBox07 = new ObdavoGroupBox();
            this.grid03 = new XtrEnterDataGrid();
            this.toggleButton08 = new ObdavoToggleButton();
            this.groupBox08 = new ObdavoGroupBox();
            this.grid04 = new XtrEnterDataGrid();
            this.separator09 = new Elegant.Ui.Separator();
            this.button03 = new XtrButton();
            this.searchData03 = new XtrSearchData();
            this.searchData04 = new XtrSearchData();
            this.toggleButton09 = new ObdavoToggleButton();
            this.separator10 = new Elegant.Ui.Separator();
            this.groupBox09 = new ObdavoGroupBox();
            this.button04 = new XtrButton();
            this.grid05 = new XtrEnterDataGrid();
            this.unit3Price3 = new XtrDataNumber();
            this.unit2Price2 = new XtrDataNumber();
            this.baseValue5 = new XtrDataNumber();
            this.searchData05 = new XtrSearchData();
            this.label07 = new ObdavoLabel();
            this.attachmentsGrid = new XtrEnterDataGrid();
            this.label08 = new ObdavoLabel();
            this.searchData06 = new XtrSearchData();
            this.searchData07 = new XtrSearchData();
            this.searchData08 = new XtrSearchData();
            this.searchData09 = new XtrSearchData();
            this.searchData10 = new XtrSearchData();
            this.searchData11 = new XtrSearchData();
            this.label09 = new ObdavoLabel();
            this.searchData12 = new XtrSearchData();
            this.searchData13 = new XtrSearchData();
            this.checkBox05 = new EnterCheckBoxData();
            this.searchData14 = new XtrSearchData();
            this.SuspendLayout();
            // 
            // baseValue4
            // 
            this.baseValue4.Location = new System.Drawing.Point(10, 10);
            this.baseValue4.Name = "yZSV0Q9VZ8";
            this.baseValue4.Size = new System.Drawing.Size(300, 21);
            this.baseValue4.TabIndex = 0;
            // 
            // unit3Price2
            // 
            this.unit3Price2.Location = new System.Drawing.Point(320, 10);
            this.unit3Price2.Name = "zpIVl1qk6s";
            this.unit3Price2.Size = new System.Drawing.Size(300, 21);
            this.unit3Price2.TabIndex = 1;
            // 
            // sharesPriceType
            // 
            this.sharesPriceType.Location = new System.Drawing.Point(10, 37);
            this.sharesPriceType.Name = "tppVH2qTmQ";
            this.sharesPriceType.Size = new System.Drawing.Size(300, 21);
            this.sharesPriceType.TabIndex = 2;
            // 
            // unit2StandardCost
            // 
            this.unit2StandardCost.Location = new System.Drawing.Point(320, 37);
            this.unit2StandardCost.Name = "VDfVMcJten";
            this.unit2StandardCost.Size = new System.Drawing.Size(300, 21);
            this.unit2StandardCost.TabIndex = 3;
            // 
            // unit3StandardCost
            // 
            this.unit3StandardCost.Location = new System.Drawing.Point(10, 64);
            this.unit3StandardCost.Name = "W7yVI858JM";
            this.unit3StandardCost.Size = new System.Drawing.Size(300, 21);
            this.unit3StandardCost.TabIndex = 4;
            // 
            // standardCost
            // 
            this.standardCost.Location = new System.Drawing.Point(320, 64);
            this.standardCost.Name = "b39Va3Hi3e";
            this.standardCost.Size = new System.Drawing.Size(300, 21);
            this.standardCost.TabIndex = 5;
            // 
            // BQQVFpJOdF
            // 
            this.BQQVFpJOdF.Location = new System.Drawing.Point(10, 91);
            this.BQQVFpJOdF.Name = "BQQVFpJOdF";
            this.BQQVFpJOdF.Size = new System.Drawing.Size(300, 21);
            this.BQQVFpJOdF.TabIndex = 6;
            // 
            // NUL4G9cnXW
            // 
            this.NUL4G9cnXW.Location = new System.Drawing.Point(320, 91);
            this.NUL4G9cnXW.Name = "NUL4G9cnXW";
            this.NUL4G9cnXW.Size = new System.Drawing.Size(300, 21);
            this.NUL4G9cnXW.TabIndex = 7;
            // 
            // ScdVjUcXUL
            // 
            this.ScdVjUcXUL.Location = new System.Drawing.Point(10, 118);
            this.ScdVjUcXUL.Name = "ScdVjUcXUL";
            this.ScdVjUcXUL.Size = new System.Drawing.Size(300, 21);
            this.ScdVjUcXUL.TabIndex = 8;
            // 
            // fqZVpH3lu3
            // 
            this.fqZVpH3lu3.Location = new System.Drawing.Point(320, 118);
            this.fqZVpH3lu3.Name = "fqZVpH3lu3";
            this.fqZVpH3lu3.Size = new System.Drawing.Size(300, 21);
            this.fqZVpH3lu3.TabIndex = 9;
            // 
            // ugKVv9smTC
            // 
            this.ugKVv9smTC.Location = new System.Drawing.Point(10, 145);
            this.ugKVv9smTC.Name = "ugKVv9smTC";
            this.ugKVv9smTC.Size = new System.Drawing.Size(300, 21);
            this.ugKVv9smTC.TabIndex = 10;
            // 
            // x624tCcsmd
            // 
            this.x624tCcsmd.Location = new System.Drawing.Point(320, 145);
            this.x624tCcsmd.Name = "x624tCcsmd";
            this.x624tCcsmd.Size = new System.Drawing.Size(300, 21);
            this.x624tCcsmd.TabIndex = 11;
            // 
            // componentSharesGrid
            // 
            this.componentSharesGrid.Location = new System.Drawing.Point(10, 172);
            this.componentSharesGrid.Name = "vhyVsZVIaE";
            this.componentSharesGrid.Size = new System.Drawing.Size(300, 21);
            this.componentSharesGrid.TabIndex = 12;
            // 
            // navigationBar
            // 
            this.navigationBar.Location = new System.Drawing.Point(320, 172);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new System.Drawing.Size(300, 21);
            this.navigationBar.TabIndex = 13;
            // 
            // separator01
            // 
            this.separator01.Location = new System.Drawing.Point(10, 199);
            this.separator01.Name = "separator01";
            this.separator01.Size = new System.Drawing.Size(300, 21);
            this.separator01.TabIndex = 14;
            // 
            // toggleButton01
            // 
            this.toggleButton01.Location = new System.Drawing.Point(320, 199);
            this.toggleButton01.Name = "toggleButton01";
            this.toggleButton01.Size = new System.Drawing.Size(300, 21);
            this.toggleButton01.TabIndex = 15;
            // 
            // separator02
            // 
            this.separator02.Location = new System.Drawing.Point(10, 226);
            this.separator02.Name = "separator02";
            this.separator02.Size = new System.Drawing.Size(300, 21);
            this.separator02.TabIndex = 16;
            // 
            // toggleButton02
            // 
            this.toggleButton02.Location = new System.Drawing.Point(320, 226);
            this.toggleButton02.Name = "toggleButton02";
            this.toggleButton02.Size = new System.Drawing.Size(300, 21);
            this.toggleButton02.TabIndex = 17;
            // 
            // separator03
            // 
            this.separator03.Location = new System.Drawing.Point(10, 253);
            this.separator03.Name = "separator03";
            this.separator03.Size = new System.Drawing.Size(300, 21);
            this.separator03.TabIndex = 18;
            // 
            // toggleButton03
            // 
            this.toggleButton03.Location = new System.Drawing.Point(320, 253);
            this.toggleButton03.Name = "toggleButton03";
            this.toggleButton03.Size = new System.Drawing.Size(300, 21);
            this.toggleButton03.TabIndex = 19;
            // 
            // separator04
            // 
            this.separator04.Location = new System.Drawing.Point(10, 280);
            this.separator04.Name = "separator04";
            this.separator04.Size = new System.Drawing.Size(300, 21);
            this.separator04.TabIndex = 20;
            // 
            // groupBox01
            // 
            this.groupBox01.Location = new System.Drawing.Point(320, 280);
            this.groupBox01.Name = "groupBox01";
            this.groupBox01.Size = new System.Drawing.Size(300, 21);
            this.groupBox01.TabIndex = 21;
            // 
            // groupBox02
            // 
            this.groupBox02.Location = new System.Drawing.Point(10, 307);
            this.groupBox02.Name = "groupBox02";
            this.groupBox02.Size = new System.Drawing.Size(300, 21);
            this.groupBox02.TabIndex = 22;
            // 
            // groupBox03
            // 
            this.groupBox03.Location = new System.Drawing.Point(320, 307);
            this.groupBox03.Name = "groupBox03";
            this.groupBox03.Size = new System.Drawing.Size(300, 21);
            this.groupBox03.TabIndex = 23;
            // 
            // ArMSUQPXcA
            // 
            this.ArMSUQPXcA.Location = new System.Drawing.Point(10, 334);
            this.ArMSUQPXcA.Name = "ArMSUQPXcA";
            this.ArMSUQPXcA.Size = new System.Drawing.Size(300, 21);
            this.ArMSUQPXcA.TabIndex = 24;
            // 
            // textData02
            // 
            this.textData02.Location = new System.Drawing.Point(320, 334);
            this.textData02.Name = "textData02";
            this.textData02.Size = new System.Drawing.Size(300, 21);
            this.textData02.TabIndex = 25;
            // 
            // HAoSebGGv9
            // 
            this.HAoSebGGv9.Location = new System.Drawing.Point(10, 361);
            this.HAoSebGGv9.Name = "HAoSebGGv9";
            this.HAoSebGGv9.Size = new System.Drawing.Size(300, 21);
            this.HAoSebGGv9.TabIndex = 26;
            // 
            // searchData01
            // 
            this.searchData01.Location = new System.Drawing.Point(320, 361);
            this.searchData01.Name = "searchData01";
            this.searchData01.Size = new System.Drawing.Size(300, 21);
            this.searchData01.TabIndex = 27;
            // 
            // comboData01
            // 
            this.comboData01.Location = new System.Drawing.Point(10, 388);
            this.comboData01.Name = "comboData01";
            this.comboData01.Size = new System.Drawing.Size(300, 21);
            this.comboData01.TabIndex = 28;
            // 
            // unit3Name
            // 
            this.unit3Name.Location = new System.Drawing.Point(320, 388);
            this.unit3Name.Name = "XGVSZmjoNX";
            this.unit3Name.Size = new System.Drawing.Size(300, 21);
            this.unit3Name.TabIndex = 29;
            // 
            // unit2Name
            // 
            this.unit2Name.Location = new System.Drawing.Point(10, 415);
            this.unit2Name.Name = "c7sS0QZtVm";
            this.unit2Name.Size = new System.Drawing.Size(300, 21);
            this.unit2Name.TabIndex = 30;
            // 
            // textData06
            // 
            this.textData06.Location = new System.Drawing.Point(320, 415);
            this.textData06.Name = "textData06";
            this.textData06.Size = new System.Drawing.Size(300, 21);
            this.textData06.TabIndex = 31;
            // 
            // productGroup
            // 
            this.productGroup.Location = new System.Drawing.Point(10, 442);
            this.productGroup.Name = "ogNSMrsXWq";
            this.productGroup.Size = new System.Drawing.Size(300, 21);
            this.productGroup.TabIndex = 32;
            // 
            // radio01
            // 
            this.radio01.Location = new System.Drawing.Point(320, 442);
            this.radio01.Name = "radio01";
            this.radio01.Size = new System.Drawing.Size(300, 21);
            this.radio01.TabIndex = 33;
            // 
            // textData07
            // 
            this.textData07.Location = new System.Drawing.Point(10, 469);
            this.textData07.Name = "textData07";
            this.textData07.Size = new System.Drawing.Size(300, 21);
            this.textData07.TabIndex = 34;
            // 
            // comboData03
            // 
            this.comboData03.Location = new System.Drawing.Point(320, 469);
            this.comboData03.Name = "comboData03";
            this.comboData03.Size = new System.Drawing.Size(300, 21);
            this.comboData03.TabIndex = 35;
            // 
            // radio02
            // 
            this.radio02.Location = new System.Drawing.Point(10, 496);
            this.radio02.Name = "radio02";
            this.radio02.Size = new System.Drawing.Size(300, 21);
            this.radio02.TabIndex = 36;
            // 
            // ratio02
            // 
            this.ratio02.Location = new System.Drawing.Point(320, 496);
            this.ratio02.Name = "ratio02";
            this.ratio02.Size = new System.Drawing.Size(300, 21);
            this.ratio02.TabIndex = 37;
            // 
            // textData08
            // 
            this.textData08.Location = new System.Drawing.Point(10, 523);
            this.textData08.Name = "textData08";
            this.textData08.Size = new System.Drawing.Size(300, 21);
            this.textData08.TabIndex = 38;
            // 
            // comboData04
            // 
            this.comboData04.Location = new System.Drawing.Point(320, 523);
            this.comboData04.Name = "comboData04";
            this.comboData04.Size = new System.Drawing.Size(300, 21);
            this.comboData04.TabIndex = 39;
            // 
            // radio03
            // 
            this.radio03.Location = new System.Drawing.Point(10, 550);
            this.radio03.Name = "radio03";
            this.radio03.Size = new System.Drawing.Size(300, 21);
            this.radio03.TabIndex = 40;
            // 
            // firstCount
            // 
            this.firstCount.Location = new System.Drawing.Point(320, 550);
            this.firstCount.Name = "firstCount";
            this.firstCount.Size = new System.Drawing.Size(300, 21);
            this.firstCount.TabIndex = 41;
            // 
            // baseAmount
            // 
            this.baseAmount.Location = new System.Drawing.Point(10, 577);
            this.baseAmount.Name = "baseAmount";
            this.baseAmount.Size = new System.Drawing.Size(300, 21);
            this.baseAmount.TabIndex = 42;
            // 
            // firstRate
            // 
            this.firstRate.Location = new System.Drawing.Point(320, 577);
            this.firstRate.Name = "firstRate";
            this.firstRate.Size = new System.Drawing.Size(300, 21);
            this.firstRate.TabIndex = 43;
            // 
            // number03
            // 
            this.number03.Location = new System.Drawing.Point(10, 604);
            this.number03.Name = "number03";
            this.number03.Size = new System.Drawing.Size(300, 21);
            this.number03.TabIndex = 44;
            // 
            // firstFieldC
            // 
            this.firstFieldC.Location = new System.Drawing.Point(320, 604);
            this.firstFieldC.Name = "firstFieldC";
            this.firstFieldC.Size = new System.Drawing.Size(300, 21);
            this.firstFieldC.TabIndex = 45;
            // 
            // amount01
            // 
            this.amount01.Location = new System.Drawing.Point(10, 631);
            this.amount01.Name = "amount01";
            this.amount01.Size = new System.Drawing.Size(300, 21);
            this.amount01.TabIndex = 46;
            // 
            // number04
            // 
            this.number04.Location = new System.Drawing.Point(320, 631);
            this.number04.Name = "number04";
            this.number04.Size = new System.Drawing.Size(300, 21);
            this.number04.TabIndex = 47;
            // 
            // number05
            // 
            this.number05.Location = new System.Drawing.Point(10, 658);
            this.number05.Name = "number05";
            this.number05.Size = new System.Drawing.Size(300, 21);
            this.number05.TabIndex = 48;
            // 
            // number06
            // 
            this.number06.Location = new System.Drawing.Point(320, 658);
            this.number06.Name = "number06";
            this.number06.Size = new System.Drawing.Size(300, 21);
            this.number06.TabIndex = 49;
            // 
            // label01
            // 
            this.label01.Location = new System.Drawing.Point(10, 685);
            this.label01.Name = "label01";
            this.label01.Size = new System.Drawing.Size(300, 21);
            this.label01.TabIndex = 50;
            // 
            // label02
            // 
            this.label02.Location = new System.Drawing.Point(320, 685);
            this.label02.Name = "label02";
            this.label02.Size = new System.Drawing.Size(300, 21);
            this.label02.TabIndex = 51;
            // 
            // number07
            // 
            this.number07.Location = new System.Drawing.Point(10, 712);
            this.number07.Name = "number07";
            this.number07.Size = new System.Drawing.Size(300, 21);
            this.number07.TabIndex = 52;
            // 
            // number08
            // 
            this.number08.Location = new System.Drawing.Point(320, 712);
            this.number08.Name = "number08";
            this.number08.Size = new System.Drawing.Size(300, 21);
            this.number08.TabIndex = 53;
            // 
            // number09
            // 
            this.number09.Location = new System.Drawing.Point(10, 739);
            this.number09.Name = "number09";
            this.number09.Size = new System.Drawing.Size(300, 21);
            this.number09.TabIndex = 54;
            // 
            // amount02
            // 
            this.amount02.Location = new System.Drawing.Point(320, 739);
            this.amount02.Name = "amount02";
            this.amount02.Size = new System.Drawing.Size(300, 21);
            this.amount02.TabIndex = 55;
            // 
            // xkTS7vvc5V
            // 
            this.xkTS7vvc5V.Location = new System.Drawing.Point(10, 766);
            this.xkTS7vvc5V.Name = "xkTS7vvc5V";
            this.xkTS7vvc5V.Size = new System.Drawing.Size(300, 21);
            this.xkTS7vvc5V.TabIndex = 56;
            // 
            // productCodeText
            // 
            this.productCodeText.Location = new System.Drawing.Point(320, 766);
            this.productCodeText.Name = "fmmSI7ENr4";
            this.productCodeText.Size = new System.Drawing.Size(300, 21);
            this.productCodeText.TabIndex = 57;
            // 
            // productName
            // 
            this.productName.Location = new System.Drawing.Point(10, 793);
            this.productName.Name = "FiES6aSW6d";
            this.productName.Size = new System.Drawing.Size(300, 21);
            this.productName.TabIndex = 58;
            // 
            // g6WS3h3XlB
            // 
            this.g6WS3h3XlB.Location = new System.Drawing.Point(320, 793);
            this.g6WS3h3XlB.Name = "g6WS3h3XlB";
            this.g6WS3h3XlB.Size = new System.Drawing.Size(300, 21);
            this.g6WS3h3XlB.TabIndex = 59;
            // 
            // textData13
            // 
            this.textData13.Location = new System.Drawing.Point(10, 820);
            this.textData13.Name = "textData13";
            this.textData13.Size = new System.Drawing.Size(300, 21);
            this.textData13.TabIndex = 60;
            // 
            // price3
            // 
            this.price3.Location = new System.Drawing.Point(320, 820);
            this.price3.Name = "D0US4aXBhb";
            this.price3.Size = new System.Drawing.Size(300, 21);
            this.price3.TabIndex = 61;
            // 
            // price4
            // 
            this.price4.Location = new System.Drawing.Point(10, 847);
            this.price4.Name = "FEMSV5qBGI";
            this.price4.Size = new System.Drawing.Size(300, 21);
            this.price4.TabIndex = 62;
            // 
            // productTax
            // 
            this.productTax.Location = new System.Drawing.Point(320, 847);
            this.productTax.Name = "JqQVyZrOJd";
            this.productTax.Size = new System.Drawing.Size(300, 21);
            this.productTax.TabIndex = 63;
            // 
            // uiLabel01
            // 
            this.uiLabel01.Location = new System.Drawing.Point(10, 874);
            this.uiLabel01.Name = "uiLabel01";
            this.uiLabel01.Size = new System.Drawing.Size(300, 21);
            this.uiLabel01.TabIndex = 64;
            // 
            // separator05
            // 
            this.separator05.Location = new System.Drawing.Point(320, 874);
            this.separator05.Name = "separator05";
            this.separator05.Size = new System.Drawing.Size(300, 21);
            this.separator05.TabIndex = 65;
            // 
            // toggleButton04
            // 
            this.toggleButton04.Location = new System.Drawing.Point(10, 901);
            this.toggleButton04.Name = "toggleButton04";
            this.toggleButton04.Size = new System.Drawing.Size(300, 21);
            this.toggleButton04.TabIndex = 66;
            // 
            // groupBox04
            // 
            this.groupBox04.Location = new System.Drawing.Point(320, 901);
            this.groupBox04.Name = "groupBox04";
            this.groupBox04.Size = new System.Drawing.Size(300, 21);
            this.groupBox04.TabIndex = 67;
            // 
            // button01
            // 
            this.button01.Location = new System.Drawing.Point(10, 928);
            this.button01.Name = "button01";
            this.button01.Size = new System.Drawing.Size(300, 21);
            this.button01.TabIndex = 68;
            // 
            // imageData01
            // 
            this.imageData01.Location = new System.Drawing.Point(320, 928);
            this.imageData01.Name = "imageData01";
            this.imageData01.Size = new System.Drawing.Size(300, 21);
            this.imageData01.TabIndex = 69;
            // 
            // separator06
            // 
            this.separator06.Location = new System.Drawing.Point(10, 955);
            this.separator06.Name = "separator06";
            this.separator06.Size = new System.Drawing.Size(300, 21);
            this.separator06.TabIndex = 70;
            // 
            // toggleButton05
            // 
            this.toggleButton05.Location = new System.Drawing.Point(320, 955);
            this.toggleButton05.Name = "toggleButton05";
            this.toggleButton05.Size = new System.Drawing.Size(300, 21);
            this.toggleButton05.TabIndex = 71;
            // 
            // groupBox05
            // 
            this.groupBox05.Location = new System.Drawing.Point(10, 982);
            this.groupBox05.Name = "groupBox05";
            this.groupBox05.Size = new System.Drawing.Size(300, 21);
            this.groupBox05.TabIndex = 72;
            // 
            // panel01
            // 
            this.panel01.Location = new System.Drawing.Point(320, 982);
            this.panel01.Name = "panel01";
            this.panel01.Size = new System.Drawing.Size(300, 21);
            this.panel01.TabIndex = 73;
            // 
            // label04
            // 
            this.label04.Location = new System.Drawing.Point(10, 1009);
            this.label04.Name = "label04";
            this.label04.Size = new System.Drawing.Size(300, 21);
            this.label04.TabIndex = 74;
            // 
            // detailItemsGrid
            // 
            this.detailItemsGrid.Location = new System.Drawing.Point(320, 1009);
            this.detailItemsGrid.Name = "detailItemsGrid";
            this.detailItemsGrid.Size = new System.Drawing.Size(300, 21);
            this.detailItemsGrid.TabIndex = 75;
            // 
            // comboData05
            // 
            this.comboData05.Location = new System.Drawing.Point(10, 1036);
            this.comboData05.Name = "comboData05";
            this.comboData05.Size = new System.Drawing.Size(300, 21);
            this.comboData05.TabIndex = 76;
            // 
            // amountSecondCountB
            // 
            this.amountSecondCountB.Location = new System.Drawing.Point(320, 1036);
            this.amountSecondCountB.Name = "amountSecondCountB";
            this.amountSecondCountB.Size = new System.Drawing.Size(300, 21);
            this.amountSecondCountB.TabIndex = 77;
            // 
            // amountFirstCountB
            // 
            this.amountFirstCountB.Location = new System.Drawing.Point(10, 1063);
            this.amountFirstCountB.Name = "amountFirstCountB";
            this.amountFirstCountB.Size = new System.Drawing.Size(300, 21);
            this.amountFirstCountB.TabIndex = 78;
            // 
            // number15
            // 
            this.number15.Location = new System.Drawing.Point(320, 1063);
            this.number15.Name = "number15";
            this.number15.Size = new System.Drawing.Size(300, 21);
            this.number15.TabIndex = 79;
            // 
            // basePriceForSecondCount
            // 
            this.basePriceForSecondCount.Location = new System.Drawing.Point(10, 1090);
            this.basePriceForSecondCount.Name = "basePriceForSecondCount";
            this.basePriceForSecondCount.Size = new System.Drawing.Size(300, 21);
            this.basePriceForSecondCount.TabIndex = 80;
            // 
            // basePriceForFirstCount
            // 
            this.basePriceForFirstCount.Location = new System.Drawing.Point(320, 1090);
            this.basePriceForFirstCount.Name = "basePriceForFirstCount";
            this.basePriceForFirstCount.Size = new System.Drawing.Size(300, 21);
            this.basePriceForFirstCount.TabIndex = 81;
            // 
            // basePrice
            // 
            this.basePrice.Location = new System.Drawing.Point(10, 1117);
            this.basePrice.Name = "basePrice";
            this.basePrice.Size = new System.Drawing.Size(300, 21);
            this.basePrice.TabIndex = 82;
            // 
            // label05
            // 
            this.label05.Location = new System.Drawing.Point(320, 1117);
            this.label05.Name = "label05";
            this.label05.Size = new System.Drawing.Size(300, 21);
            this.label05.TabIndex = 83;
            // 
            // button02
            // 
            this.button02.Location = new System.Drawing.Point(10, 1144);
            this.button02.Name = "button02";
            this.button02.Size = new System.Drawing.Size(300, 21);
            this.button02.TabIndex = 84;
            // 
            // comboBox01
            // 
            this.comboBox01.Location = new System.Drawing.Point(320, 1144);
            this.comboBox01.Name = "comboBox01";
            this.comboBox01.Size = new System.Drawing.Size(300, 21);
            this.comboBox01.TabIndex = 85;
            // 
            // textData14
            // 
            this.textData14.Location = new System.Drawing.Point(10, 1171);
            this.textData14.Name = "textData14";
            this.textData14.Size = new System.Drawing.Size(300, 21);
            this.textData14.TabIndex = 86;
            // 
            // securityCombo01
            // 
            this.securityCombo01.Location = new System.Drawing.Point(320, 1171);
            this.securityCombo01.Name = "securityCombo01";
            this.securityCombo01.Size = new System.Drawing.Size(300, 21);
            this.securityCombo01.TabIndex = 87;
            // 
            // number19
            // 
            this.number19.Location = new System.Drawing.Point(10, 1198);
            this.number19.Name = "number19";
            this.number19.Size = new System.Drawing.Size(300, 21);
            this.number19.TabIndex = 88;
            // 
            // number20
            // 
            this.number20.Location = new System.Drawing.Point(320, 1198);
            this.number20.Name = "number20";
            this.number20.Size = new System.Drawing.Size(300, 21);
            this.number20.TabIndex = 89;
            // 
            // number21
            // 
            this.number21.Location = new System.Drawing.Point(10, 1225);
            this.number21.Name = "number21";
            this.number21.Size = new System.Drawing.Size(300, 21);
            this.number21.TabIndex = 90;
            // 
            // searchData02
            // 
            this.searchData02.Location = new System.Drawing.Point(320, 1225);
            this.searchData02.Name = "searchData02";
            this.searchData02.Size = new System.Drawing.Size(300, 21);
            this.searchData02.TabIndex = 91;
            // 
            // color01
            // 
            this.color01.Location = new System.Drawing.Point(10, 1252);
            this.color01.Name = "color01";
            this.color01.Size = new System.Drawing.Size(300, 21);
            this.color01.TabIndex = 92;
            // 
            // checkBox01
            // 
            this.checkBox01.Location = new System.Drawing.Point(320, 1252);
            this.checkBox01.Name = "checkBox01";
            this.checkBox01.Size = new System.Drawing.Size(300, 21);
            this.checkBox01.TabIndex = 93;
            // 
            // unit2Value1
            // 
            this.unit2Value1.Location = new System.Drawing.Point(10, 1279);
            this.unit2Value1.Name = "LDxVR06W1W";
            this.unit2Value1.Size = new System.Drawing.Size(300, 21);
            this.unit2Value1.TabIndex = 94;
            // 
            // unit2Price4
            // 
            this.unit2Price4.Location = new System.Drawing.Point(320, 1279);
            this.unit2Price4.Name = "QIVShg0QeJ";
            this.unit2Price4.Size = new System.Drawing.Size(300, 21);
            this.unit2Price4.TabIndex = 95;
            // 
            // unit3Price1
            // 
            this.unit3Price1.Location = new System.Drawing.Point(10, 1306);
            this.unit3Price1.Name = "RAtV9xqGrw";
            this.unit3Price1.Size = new System.Drawing.Size(300, 21);
            this.unit3Price1.TabIndex = 96;
            // 
            // unit3Value5
            // 
            this.unit3Value5.Location = new System.Drawing.Point(320, 1306);
            this.unit3Value5.Name = "RqCVAhxhZL";
            this.unit3Value5.Size = new System.Drawing.Size(300, 21);
            this.unit3Value5.TabIndex = 97;
            // 
            // unit2Price3
            // 
            this.unit2Price3.Location = new System.Drawing.Point(10, 1333);
            this.unit2Price3.Name = "WLUS56K540";
            this.unit2Price3.Size = new System.Drawing.Size(300, 21);
            this.unit2Price3.TabIndex = 98;
            // 
            // unit2Value4
            // 
            this.unit2Value4.Location = new System.Drawing.Point(320, 1333);
            this.unit2Value4.Name = "WftVTyu6BA";
            this.unit2Value4.Size = new System.Drawing.Size(300, 21);
            this.unit2Value4.TabIndex = 99;
            // 
            // baseValue2
            // 
            this.baseValue2.Location = new System.Drawing.Point(10, 1360);
            this.baseValue2.Name = "X8wVUPBXIx";
            this.baseValue2.Size = new System.Drawing.Size(300, 21);
            this.baseValue2.TabIndex = 100;
            // 
            // unit3Value2
            // 
            this.unit3Value2.Location = new System.Drawing.Point(320, 1360);
            this.unit3Value2.Name = "YEvVZF11y7";
            this.unit3Value2.Size = new System.Drawing.Size(300, 21);
            this.unit3Value2.TabIndex = 101;
            // 
            // unit2Factor
            // 
            this.unit2Factor.Location = new System.Drawing.Point(10, 1387);
            this.unit2Factor.Name = "YtdSW372Js";
            this.unit2Factor.Size = new System.Drawing.Size(300, 21);
            this.unit2Factor.TabIndex = 102;
            // 
            // unit2Value2
            // 
            this.unit2Value2.Location = new System.Drawing.Point(320, 1387);
            this.unit2Value2.Name = "arJVhmgqcu";
            this.unit2Value2.Size = new System.Drawing.Size(300, 21);
            this.unit2Value2.TabIndex = 103;
            // 
            // price2
            // 
            this.price2.Location = new System.Drawing.Point(10, 1414);
            this.price2.Name = "c8qSwpH0DM";
            this.price2.Size = new System.Drawing.Size(300, 21);
            this.price2.TabIndex = 104;
            // 
            // price1
            // 
            this.price1.Location = new System.Drawing.Point(320, 1414);
            this.price1.Name = "eItSRaXCGv";
            this.price1.Size = new System.Drawing.Size(300, 21);
            this.price1.TabIndex = 105;
            // 
            // date01
            // 
            this.date01.Location = new System.Drawing.Point(10, 1441);
            this.date01.Name = "date01";
            this.date01.Size = new System.Drawing.Size(300, 21);
            this.date01.TabIndex = 106;
            // 
            // toggleButton06
            // 
            this.toggleButton06.Location = new System.Drawing.Point(320, 1441);
            this.toggleButton06.Name = "toggleButton06";
            this.toggleButton06.Size = new System.Drawing.Size(300, 21);
            this.toggleButton06.TabIndex = 107;
            // 
            // separator07
            // 
            this.separator07.Location = new System.Drawing.Point(10, 1468);
            this.separator07.Name = "separator07";
            this.separator07.Size = new System.Drawing.Size(300, 21);
            this.separator07.TabIndex = 108;
            // 
            // groupBox06
            // 
            this.groupBox06.Location = new System.Drawing.Point(320, 1468);
            this.groupBox06.Name = "groupBox06";
            this.groupBox06.Size = new System.Drawing.Size(300, 21);
            this.groupBox06.TabIndex = 109;
            // 
            // billsGrid
            // 
            this.billsGrid.Location = new System.Drawing.Point(10, 1495);
            this.billsGrid.Name = "billsGrid";
            this.billsGrid.Size = new System.Drawing.Size(300, 21);
            this.billsGrid.TabIndex = 110;
            // 
            // unit2Value5
            // 
            this.unit2Value5.Location = new System.Drawing.Point(320, 1495);
            this.unit2Value5.Name = "fSaVWmmDLw";
            this.unit2Value5.Size = new System.Drawing.Size(300, 21);
            this.unit2Value5.TabIndex = 111;
            // 
            // unit3Value1
            // 
            this.unit3Value1.Location = new System.Drawing.Point(10, 1522);
            this.unit3Value1.Name = "hV2V7I39Hg";
            this.unit3Value1.Size = new System.Drawing.Size(300, 21);
            this.unit3Value1.TabIndex = 112;
            // 
            // label06
            // 
            this.label06.Location = new System.Drawing.Point(320, 1522);
            this.label06.Name = "label06";
            this.label06.Size = new System.Drawing.Size(300, 21);
            this.label06.TabIndex = 113;
            // 
            // unit3Value3
            // 
            this.unit3Value3.Location = new System.Drawing.Point(10, 1549);
            this.unit3Value3.Name = "hb54uj3hSE";
            this.unit3Value3.Size = new System.Drawing.Size(300, 21);
            this.unit3Value3.TabIndex = 114;
            // 
            // baseValue3
            // 
            this.baseValue3.Location = new System.Drawing.Point(320, 1549);
            this.baseValue3.Name = "ldk4EnHRfb";
            this.baseValue3.Size = new System.Drawing.Size(300, 21);
            this.baseValue3.TabIndex = 115;
            // 
            // baseValue1
            // 
            this.baseValue1.Location = new System.Drawing.Point(10, 1576);
            this.baseValue1.Name = "mb6VrbWxuh";
            this.baseValue1.Size = new System.Drawing.Size(300, 21);
            this.baseValue1.TabIndex = 116;
            // 
            // unit3Value4
            // 
            this.unit3Value4.Location = new System.Drawing.Point(320, 1576);
            this.unit3Value4.Name = "mncVdDSf0W";
            this.unit3Value4.Size = new System.Drawing.Size(300, 21);
            this.unit3Value4.TabIndex = 117;
            // 
            // unit2Value3
            // 
            this.unit2Value3.Location = new System.Drawing.Point(10, 1603);
            this.unit2Value3.Name = "nRF4n1goIF";
            this.unit2Value3.Size = new System.Drawing.Size(300, 21);
            this.unit2Value3.TabIndex = 118;
            // 
            // unit3Factor
            // 
            this.unit3Factor.Location = new System.Drawing.Point(320, 1603);
            this.unit3Factor.Name = "pXoSA1p9Lr";
            this.unit3Factor.Size = new System.Drawing.Size(300, 21);
            this.unit3Factor.TabIndex = 119;
            // 
            // unit3Price4
            // 
            this.unit3Price4.Location = new System.Drawing.Point(10, 1630);
            this.unit3Price4.Name = "pY9SznJJ9p";
            this.unit3Price4.Size = new System.Drawing.Size(300, 21);
            this.unit3Price4.TabIndex = 120;
            // 
            // unit3CheckBox
            // 
            this.unit3CheckBox.Location = new System.Drawing.Point(320, 1630);
            this.unit3CheckBox.Name = "YhPSTMTxoB";
            this.unit3CheckBox.Size = new System.Drawing.Size(300, 21);
            this.unit3CheckBox.TabIndex = 121;
            // 
            // unit2CheckBox
            // 
            this.unit2CheckBox.Location = new System.Drawing.Point(10, 1657);
            this.unit2CheckBox.Name = "j5qSBAGoXI";
            this.unit2CheckBox.Size = new System.Drawing.Size(300, 21);
            this.unit2CheckBox.TabIndex = 122;
            // 
            // checkBox04
            // 
            this.checkBox04.Location = new System.Drawing.Point(320, 1657);
            this.checkBox04.Name = "checkBox04";
            this.checkBox04.Size = new System.Drawing.Size(300, 21);
            this.checkBox04.TabIndex = 123;
            // 
            // unit2Price1
            // 
            this.unit2Price1.Location = new System.Drawing.Point(10, 1684);
            this.unit2Price1.Name = "pYySSX8qe3";
            this.unit2Price1.Size = new System.Drawing.Size(300, 21);
            this.unit2Price1.TabIndex = 124;
            // 
            // amountSecondCountC
            // 
            this.amountSecondCountC.Location = new System.Drawing.Point(320, 1684);
            this.amountSecondCountC.Name = "amountSecondCountC";
            this.amountSecondCountC.Size = new System.Drawing.Size(300, 21);
            this.amountSecondCountC.TabIndex = 125;
            // 
            // amountFirstCountC
            // 
            this.amountFirstCountC.Location = new System.Drawing.Point(10, 1711);
            this.amountFirstCountC.Name = "amountFirstCountC";
            this.amountFirstCountC.Size = new System.Drawing.Size(300, 21);
            this.amountFirstCountC.TabIndex = 126;
            // 
            // number46
            // 
            this.number46.Location = new System.Drawing.Point(320, 1711);
            this.number46.Name = "number46";
            this.number46.Size = new System.Drawing.Size(300, 21);
            this.number46.TabIndex = 127;
            // 
            // toggleButton07
            // 
            this.toggleButton07.Location = new System.Drawing.Point(10, 1738);
            this.toggleButton07.Name = "toggleButton07";
            this.toggleButton07.Size = new System.Drawing.Size(300, 21);
            this.toggleButton07.TabIndex = 128;
            // 
            // separator08
            // 
            this.separator08.Location = new System.Drawing.Point(320, 1738);
            this.separator08.Name = "separator08";
            this.separator08.Size = new System.Drawing.Size(300, 21);
            this.separator08.TabIndex = 129;
            // 
            // groupBox07
            // 
            this.groupBox07.Location = new System.Drawing.Point(10, 1765);
            this.groupBox07.Name = "groupBox07";
            this.groupBox07.Size = new System.Drawing.Size(300, 21);
            this.groupBox07.TabIndex = 130;
            // 
            // grid03
            // 
            this.grid03.Location = new System.Drawing.Point(320, 1765);
            this.grid03.Name = "grid03";
            this.grid03.Size = new System.Drawing.Size(300, 21);
            this.grid03.TabIndex = 131;
            // 
            // toggleButton08
            // 
            this.toggleButton08.Location = new System.Drawing.Point(10, 1792);
            this.toggleButton08.Name = "toggleButton08";
            this.toggleButton08.Size = new System.Drawing.Size(300, 21);
            this.toggleButton08.TabIndex = 132;
            // 
            // groupBox08
            // 
            this.groupBox08.Location = new System.Drawing.Point(320, 1792);
            this.groupBox08.Name = "groupBox08";
            this.groupBox08.Size = new System.Drawing.Size(300, 21);
            this.groupBox08.TabIndex = 133;
            // 
            // grid04
            // 
            this.grid04.Location = new System.Drawing.Point(10, 1819);
            this.grid04.Name = "grid04";
            this.grid04.Size = new System.Drawing.Size(300, 21);
            this.grid04.TabIndex = 134;
            // 
            // separator09
            // 
            this.separator09.Location = new System.Drawing.Point(320, 1819);
            this.separator09.Name = "separator09";
            this.separator09.Size = new System.Drawing.Size(300, 21);
            this.separator09.TabIndex = 135;
            // 
            // button03
            // 
            this.button03.Location = new System.Drawing.Point(10, 1846);
            this.button03.Name = "button03";
            this.button03.Size = new System.Drawing.Size(300, 21);
            this.button03.TabIndex = 136;
            // 
            // searchData03
            // 
            this.searchData03.Location = new System.Drawing.Point(320, 1846);
            this.searchData03.Name = "searchData03";
            this.searchData03.Size = new System.Drawing.Size(300, 21);
            this.searchData03.TabIndex = 137;
            // 
            // searchData04
            // 
            this.searchData04.Location = new System.Drawing.Point(10, 1873);
            this.searchData04.Name = "searchData04";
            this.searchData04.Size = new System.Drawing.Size(300, 21);
            this.searchData04.TabIndex = 138;
            // 
            // toggleButton09
            // 
            this.toggleButton09.Location = new System.Drawing.Point(320, 1873);
            this.toggleButton09.Name = "toggleButton09";
            this.toggleButton09.Size = new System.Drawing.Size(300, 21);
            this.toggleButton09.TabIndex = 139;
            // 
            // separator10
            // 
            this.separator10.Location = new System.Drawing.Point(10, 1900);
            this.separator10.Name = "separator10";
            this.separator10.Size = new System.Drawing.Size(300, 21);
            this.separator10.TabIndex = 140;
            // 
            // groupBox09
            // 
            this.groupBox09.Location = new System.Drawing.Point(320, 1900);
            this.groupBox09.Name = "groupBox09";
            this.groupBox09.Size = new System.Drawing.Size(300, 21);
            this.groupBox09.TabIndex = 141;
            // 
            // button04
            // 
            this.button04.Location = new System.Drawing.Point(10, 1927);
            this.button04.Name = "button04";
            this.button04.Size = new System.Drawing.Size(300, 21);
            this.button04.TabIndex = 142;
            // 
            // grid05
            // 
            this.grid05.Location = new System.Drawing.Point(320, 1927);
            this.grid05.Name = "grid05";
            this.grid05.Size = new System.Drawing.Size(300, 21);
            this.grid05.TabIndex = 143;
            // 
            // unit3Price3
            // 
            this.unit3Price3.Location = new System.Drawing.Point(10, 1954);
            this.unit3Price3.Name = "tO5Vo7U8Ii";
            this.unit3Price3.Size = new System.Drawing.Size(300, 21);
            this.unit3Price3.TabIndex = 144;
            // 
            // unit2Price2
            // 
            this.unit2Price2.Location = new System.Drawing.Point(320, 1954);
            this.unit2Price2.Name = "w7XSPcHI7s";
            this.unit2Price2.Size = new System.Drawing.Size(300, 21);
            this.unit2Price2.TabIndex = 145;
            // 
            // baseValue5
            // 
            this.baseValue5.Location = new System.Drawing.Point(10, 1981);
            this.baseValue5.Name = "yO9VByRdlW";
            this.baseValue5.Size = new System.Drawing.Size(300, 21);
            this.baseValue5.TabIndex = 146;
            // 
            // searchData05
            // 
            this.searchData05.Location = new System.Drawing.Point(320, 1981);
            this.searchData05.Name = "searchData05";
            this.searchData05.Size = new System.Drawing.Size(300, 21);
            this.searchData05.TabIndex = 147;
            // 
            // label07
            // 
            this.label07.Location = new System.Drawing.Point(10, 2008);
            this.label07.Name = "label07";
            this.label07.Size = new System.Drawing.Size(300, 21);
            this.label07.TabIndex = 148;
            // 
            // attachmentsGrid
            // 
            this.attachmentsGrid.Location = new System.Drawing.Point(320, 2008);
            this.attachmentsGrid.Name = "attachmentsGrid";
            this.attachmentsGrid.Size = new System.Drawing.Size(300, 21);
            this.attachmentsGrid.TabIndex = 149;
            // 
            // label08
            // 
            this.label08.Location = new System.Drawing.Point(10, 2035);
            this.label08.Name = "label08";
            this.label08.Size = new System.Drawing.Size(300, 21);
            this.label08.TabIndex = 150;
            // 
            // searchData06
            // 
            this.searchData06.Location = new System.Drawing.Point(320, 2035);
            this.searchData06.Name = "searchData06";
            this.searchData06.Size = new System.Drawing.Size(300, 21);
            this.searchData06.TabIndex = 151;
            // 
            // searchData07
            // 
            this.searchData07.Location = new System.Drawing.Point(10, 2062);
            this.searchData07.Name = "searchData07";
            this.searchData07.Size = new System.Drawing.Size(300, 21);
            this.searchData07.TabIndex = 152;
            // 
            // searchData08
            // 
            this.searchData08.Location = new System.Drawing.Point(320, 2062);
            this.searchData08.Name = "searchData08";
            this.searchData08.Size = new System.Drawing.Size(300, 21);
            this.searchData08.TabIndex = 153;
            // 
            // searchData09
            // 
            this.searchData09.Location = new System.Drawing.Point(10, 2089);
            this.searchData09.Name = "searchData09";
            this.searchData09.Size = new System.Drawing.Size(300, 21);
            this.searchData09.TabIndex = 154;
            // 
            // searchData10
            // 
            this.searchData10.Location = new System.Drawing.Point(320, 2089);
            this.searchData10.Name = "searchData10";
            this.searchData10.Size = new System.Drawing.Size(300, 21);
            this.searchData10.TabIndex = 155;
            // 
            // searchData11
            // 
            this.searchData11.Location = new System.Drawing.Point(10, 2116);
            this.searchData11.Name = "searchData11";
            this.searchData11.Size = new System.Drawing.Size(300, 21);
            this.searchData11.TabIndex = 156;
            // 
            // label09
            // 
            this.label09.Location = new System.Drawing.Point(320, 2116);
            this.label09.Name = "label09";
            this.label09.Size = new System.Drawing.Size(300, 21);
            this.label09.TabIndex = 157;
            // 
            // searchData12
            // 
            this.searchData12.Location = new System.Drawing.Point(10, 2143);
            this.searchData12.Name = "searchData12";
            this.searchData12.Size = new System.Drawing.Size(300, 21);
            this.searchData12.TabIndex = 158;
            // 
            // searchData13
            // 
            this.searchData13.Location = new System.Drawing.Point(320, 2143);
            this.searchData13.Name = "searchData13";
            this.searchData13.Size = new System.Drawing.Size(300, 21);
            this.searchData13.TabIndex = 159;
            // 
            // checkBox05
            // 
            this.checkBox05.Location = new System.Drawing.Point(10, 2170);
            this.checkBox05.Name = "checkBox05";
            this.checkBox05.Size = new System.Drawing.Size(300, 21);
            this.checkBox05.TabIndex = 160;
            // 
            // searchData14
            // 
            this.searchData14.Location = new System.Drawing.Point(320, 2170);
            this.searchData14.Name = "searchData14";
            this.searchData14.Size = new System.Drawing.Size(300, 21);
            this.searchData14.TabIndex = 161;
            // 
            // ItemsCards
            // 
            this.ClientSize = new System.Drawing.Size(640, 2237);
            this.Controls.Add(this.baseValue4);
            this.Controls.Add(this.unit3Price2);
            this.Controls.Add(this.sharesPriceType);
            this.Controls.Add(this.unit2StandardCost);
            this.Controls.Add(this.unit3StandardCost);
            this.Controls.Add(this.standardCost);
            this.Controls.Add(this.BQQVFpJOdF);
            this.Controls.Add(this.NUL4G9cnXW);
            this.Controls.Add(this.ScdVjUcXUL);
            this.Controls.Add(this.fqZVpH3lu3);
            this.Controls.Add(this.ugKVv9smTC);
            this.Controls.Add(this.x624tCcsmd);
            this.Controls.Add(this.componentSharesGrid);
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.separator01);
            this.Controls.Add(this.toggleButton01);
            this.Controls.Add(this.separator02);
            this.Controls.Add(this.toggleButton02);
            this.Controls.Add(this.separator03);
            this.Controls.Add(this.toggleButton03);
            this.Controls.Add(this.separator04);
            this.Controls.Add(this.groupBox01);
            this.Controls.Add(this.groupBox02);
            this.Controls.Add(this.groupBox03);
            this.Controls.Add(this.ArMSUQPXcA);
            this.Controls.Add(this.textData02);
            this.Controls.Add(this.HAoSebGGv9);
            this.Controls.Add(this.searchData01);
            this.Controls.Add(this.comboData01);
            this.Controls.Add(this.unit3Name);
            this.Controls.Add(this.unit2Name);
            this.Controls.Add(this.textData06);
            this.Controls.Add(this.productGroup);
            this.Controls.Add(this.radio01);
            this.Controls.Add(this.textData07);
            this.Controls.Add(this.comboData03);
            this.Controls.Add(this.radio02);
            this.Controls.Add(this.ratio02);
            this.Controls.Add(this.textData08);
            this.Controls.Add(this.comboData04);
            this.Controls.Add(this.radio03);
            this.Controls.Add(this.firstCount);
            this.Controls.Add(this.baseAmount);
            this.Controls.Add(this.firstRate);
            this.Controls.Add(this.number03);
            this.Controls.Add(this.firstFieldC);
            this.Controls.Add(this.amount01);
            this.Controls.Add(this.number04);
            this.Controls.Add(this.number05);
            this.Controls.Add(this.number06);
            this.Controls.Add(this.label01);
            this.Controls.Add(this.label02);
            this.Controls.Add(this.number07);
            this.Controls.Add(this.number08);
            this.Controls.Add(this.number09);
            this.Controls.Add(this.amount02);
            this.Controls.Add(this.xkTS7vvc5V);
            this.Controls.Add(this.productCodeText);
            this.Controls.Add(this.productName);
            this.Controls.Add(this.g6WS3h3XlB);
            this.Controls.Add(this.textData13);
            this.Controls.Add(this.price3);
            this.Controls.Add(this.price4);
            this.Controls.Add(this.productTax);
            this.Controls.Add(this.uiLabel01);
            this.Controls.Add(this.separator05);
            this.Controls.Add(this.toggleButton04);
            this.Controls.Add(this.groupBox04);
            this.Controls.Add(this.button01);
            this.Controls.Add(this.imageData01);
            this.Controls.Add(this.separator06);
            this.Controls.Add(this.toggleButton05);
            this.Controls.Add(this.groupBox05);
            this.Controls.Add(this.panel01);
            this.Controls.Add(this.label04);
            this.Controls.Add(this.detailItemsGrid);
            this.Controls.Add(this.comboData05);
            this.Controls.Add(this.amountSecondCountB);
            this.Controls.Add(this.amountFirstCountB);
            this.Controls.Add(this.number15);
            this.Controls.Add(this.basePriceForSecondCount);
            this.Controls.Add(this.basePriceForFirstCount);
            this.Controls.Add(this.basePrice);
            this.Controls.Add(this.label05);
            this.Controls.Add(this.button02);
            this.Controls.Add(this.comboBox01);
            this.Controls.Add(this.textData14);
            this.Controls.Add(this.securityCombo01);
            this.Controls.Add(this.number19);
            this.Controls.Add(this.number20);
            this.Controls.Add(this.number21);
            this.Controls.Add(this.searchData02);
            this.Controls.Add(this.color01);
            this.Controls.Add(this.checkBox01);
            this.Controls.Add(this.unit2Value1);
            this.Controls.Add(this.unit2Price4);
            this.Controls.Add(this.unit3Price1);
            this.Controls.Add(this.unit3Value5);
            this.Controls.Add(this.unit2Price3);
            this.Controls.Add(this.unit2Value4);
            this.Controls.Add(this.baseValue2);
            this.Controls.Add(this.unit3Value2);
            this.Controls.Add(this.unit2Factor);
            this.Controls.Add(this.unit2Value2);
            this.Controls.Add(this.price2);
            this.Controls.Add(this.price1);
            this.Controls.Add(this.date01);
            this.Controls.Add(this.toggleButton06);
            this.Controls.Add(this.separator07);
            this.Controls.Add(this.groupBox06);
            this.Controls.Add(this.billsGrid);
            this.Controls.Add(this.unit2Value5);
            this.Controls.Add(this.unit3Value1);
            this.Controls.Add(this.label06);
            this.Controls.Add(this.unit3Value3);
            this.Controls.Add(this.baseValue3);
            this.Controls.Add(this.baseValue1);
            this.Controls.Add(this.unit3Value4);
            this.Controls.Add(this.unit2Value3);
            this.Controls.Add(this.unit3Factor);
            this.Controls.Add(this.unit3Price4);
            this.Controls.Add(this.unit3CheckBox);
            this.Controls.Add(this.unit2CheckBox);
            this.Controls.Add(this.checkBox04);
            this.Controls.Add(this.unit2Price1);
            this.Controls.Add(this.amountSecondCountC);
            this.Controls.Add(this.amountFirstCountC);
            this.Controls.Add(this.number46);
            this.Controls.Add(this.toggleButton07);
            this.Controls.Add(this.separator08);
            this.Controls.Add(this.groupBox07);
            this.Controls.Add(this.grid03);
            this.Controls.Add(this.toggleButton08);
            this.Controls.Add(this.groupBox08);
            this.Controls.Add(this.grid04);
            this.Controls.Add(this.separator09);
            this.Controls.Add(this.button03);
            this.Controls.Add(this.searchData03);
            this.Controls.Add(this.searchData04);
            this.Controls.Add(this.toggleButton09);
            this.Controls.Add(this.separator10);
            this.Controls.Add(this.groupBox09);
            this.Controls.Add(this.button04);
            this.Controls.Add(this.grid05);
            this.Controls.Add(this.unit3Price3);
            this.Controls.Add(this.unit2Price2);
            this.Controls.Add(this.baseValue5);
            this.Controls.Add(this.searchData05);
            this.Controls.Add(this.label07);
            this.Controls.Add(this.attachmentsGrid);
            this.Controls.Add(this.label08);
            this.Controls.Add(this.searchData06);
            this.Controls.Add(this.searchData07);
            this.Controls.Add(this.searchData08);
            this.Controls.Add(this.searchData09);
            this.Controls.Add(this.searchData10);
            this.Controls.Add(this.searchData11);
            this.Controls.Add(this.label09);
            this.Controls.Add(this.searchData12);
            this.Controls.Add(this.searchData13);
            this.Controls.Add(this.checkBox05);
            this.Controls.Add(this.searchData14);
            this.Name = "ItemsCards";
            this.ArMSUQPXcA.TextChanged += new System.EventHandler(this.ArMSUQPXcA_TextChanged);
            this.BQQVFpJOdF.TextChanged += new System.EventHandler(this.BQQVFpJOdF_TextChanged);
            this.unit3Price1.TextChanged += new System.EventHandler(this.unit3Price1_TextChanged);
            this.unit3Name.TextChanged += new System.EventHandler(this.unit3Name_TextChanged);
            this.unit2Factor.TextChanged += new System.EventHandler(this.unit2Factor_TextChanged);
            this.price1.TextChanged += new System.EventHandler(this.price1_TextChanged);
            this.unit2CheckBox.TextChanged += new System.EventHandler(this.unit2CheckBox_TextChanged);
            this.unit3Factor.TextChanged += new System.EventHandler(this.unit3Factor_TextChanged);
            this.price2.TextChanged += new System.EventHandler(this.XtrDataNumber8_TextChanged);
            this.price3.TextChanged += new System.EventHandler(this.XtrDataNumber10_TextChanged);
            this.price4.TextChanged += new System.EventHandler(this.XtrDataNumber12_TextChanged);
            this.productGroup.SelectedIndexChanged += new System.EventHandler(this.productGroup_SelectedIndexChanged);
            this.firstCount.ValueChanged += new System.EventHandler(this.EnableFirstCountFields);
            this.ratio02.ValueChanged += new System.EventHandler(this.EnableSecondCountFields);
            this.FormLoaded += new System.EventHandler(this.InitializeGridColumns);
            this.DataRecordLoaded += new System.EventHandler(this.OnRecordShown);
            this.DataRecordNew += new System.EventHandler(this.PrepareNewItem);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.ValidateBeforeSave);
            this.Load += new System.EventHandler(this.WireValidation);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the flags explicitly before InitializeComponent builds and wires the controls, and
        /// leaves components null.
        /// </summary>
        public ItemsCards()
        {
            InPriceUnitChange = false;
            isReady = false;
            isRecalculating = false;
            components = null;
            InitializeComponent();
            // Runs after InitializeComponent, so the print button from the base form gets the
            // large-print resource once the form's own controls exist.
            BtnPrint.SuportMultiGroup(ProgramResource.LargPrint);
        }

        /// <summary>
        /// Handler for the form's Load event; it adds the Enter handler to textData14 each time it
        /// runs, so with a single Load there is a single subscription.
        /// </summary>
        private void WireValidation(object c, EventArgs e)
        {
            textData14.Enter += new EventHandler(ValidateRequiredField);
        }

        /// <summary>
        /// Runs each time textData14 gains focus and copies textData02's text into it only when
        /// textData14 is empty. For example, if textData14 is "" and textData02 is "Bolt",
        /// textData14 becomes "Bolt"; if textData14 already holds "X", or just a space, nothing
        /// changes because its length is at least 1.
        /// </summary>
        private void ValidateRequiredField(object c, EventArgs e)
        {
            if (textData14.Text.Length < 1)
                textData14.Text = textData02.Text;
        }

        /// <summary>
        /// Builds the sources for comboData01, comboData05 and comboBox01, then applies per-user
        /// security, grid styles, default values and search conditions.
        /// </summary>
        private void PopulateLookupCombos()
        {
            // The key column is typed as byte. The display text comes from Translator, so the two
            // rows show localized terms while storing 1 and 0.
            var tCategory = new DataTable();
            tCategory.Columns.Add(Enums.TableName.Name, typeof(byte));
            tCategory.Columns.Add(Enums.TableField.Text, typeof(string));
            tCategory.Rows.Add(1, Translator.Term(Terms.Kilo));
            tCategory.Rows.Add(0, Translator.Term(Terms.Gram));
            // Each combo is given its display column and its key column before the data source is
            // assigned, so the data source binds against those names.
            comboData01.SetTableField(Enums.TableField.Text);
            comboData01.SetTableName(Enums.TableName.Name);
            comboData01.SetDataSource(tCategory);
            // These columns are left untyped. The keys 0 to 3 each pair with a translated format
            // term.
            var t_UFormat = new DataTable();
            t_UFormat.Columns.Add(Enums.TableName.Value);
            t_UFormat.Columns.Add(Enums.TableField.Text);
            t_UFormat.Rows.Add(0, Translator.Term(Terms._Value));
            t_UFormat.Rows.Add(1, Translator.Term(Terms.numberDotnumberUnit));
            t_UFormat.Rows.Add(2, Translator.Term(Terms.numberUnitnumber));
            t_UFormat.Rows.Add(3, Translator.Term(Terms.numberDotnumber));
            comboData05.SetTableField(Enums.TableField.Text);
            comboData05.SetTableName(Enums.TableName.Value);
            comboData05.SetDataSource(t_UFormat);
            // Rows come from the Unit_Search basic table with all access. A Text column is added
            // and filled by translating each row's Name value, so the combo shows localized names
            // while binding the Value column.
            var tuSearch = Functions.GetTable(Enums.BasicTables.Unit_Search, DataAccessingType.All);
            tuSearch.Columns.Add(Enums.TableField.Text, typeof(string));
            foreach (DataRow row in tuSearch.Rows)
                row[Enums.TableField.Text] = Translator.Term(row[Enums.TableField.Name].ToString());
            comboBox01.SetTableField(Enums.TableField.Text);
            comboBox01.SetTableName(Enums.TableField.Value);
            comboBox01.SetDataSource(tuSearch);
            // Selects the eighth row. If the table has fewer than eight rows, the setter's
            // exception is swallowed and the combo keeps its current selection.
            try
            {
                comboBox01.SelectedIndex = 7;
            }
            catch
            {
            }
            // Only for users outside the admin group: each price type's security level is applied
            // to a trio of numeric fields, for example AgentPrice to baseAmount, amount01 and
            // amount02. Admin users keep whatever MinSecurity the controls already have.
            if (!Statics.IsAdminGroup)
            {
                baseAmount.MinSecurity = amount01.MinSecurity = amount02.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.AgentPrice);
                number06.MinSecurity = firstFieldC.MinSecurity = number09.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.WholePrice);
                number05.MinSecurity = number03.MinSecurity = number08.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.EndUserPrice);
                basePrice.MinSecurity = basePriceForFirstCount.MinSecurity = basePriceForSecondCount.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.Price5);
                number15.MinSecurity = amountFirstCountB.MinSecurity = amountSecondCountB.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.Price6);
                number46.MinSecurity = amountFirstCountC.MinSecurity = amountSecondCountC.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.Price7);
                number04.MinSecurity = firstRate.MinSecurity = number07.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.StanderCost);
                number21.MinSecurity = number20.MinSecurity = number19.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.LastPurchasePrice);
            }
            // Loads the saved grid styles for billsGrid and detailItemsGrid before any record is
            // shown.
            billsGrid.LoadStyle();
            detailItemsGrid.LoadStyle();
            // Each new record's searchData01 starts with a fresh temporary GUID from
            // Functions.GetTempGuid.
            searchData01.DefaultValue = Functions.GetTempGuid();
            // When the AllowDuplicateItemCodes general property is true, uniqueness checks on
            // textData06, textData07 and textData08 are turned off. Otherwise their IsUnique
            // values stay as set.
            if (DatabaseProperties.GeneralProperties.GetBoolean(Enums.GeneralProperty.AllowDuplicateItemCodes))
                textData07.IsUnique = textData06.IsUnique = textData08.IsUnique = false;
            // searchData04 and searchData03 both get the Items card conditions, with 1 and 2 as
            // the final argument.
            InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.ResitGeneralConditions(searchData04, ICardType.Items, 1);
            InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.ResitGeneralConditions(searchData03, ICardType.Items, 2);
        }

        /// <summary>
        /// Event-handler signature. It writes amount01 = baseAmount × firstCount and amount02 =
        /// baseAmount × ratio02. For example, baseAmount 2.5 with firstCount 12 gives amount01 30,
        /// and ratio02 0 leaves amount02 at its old value.
        /// </summary>
        private void RecalculateAmounts(object sender, EventArgs e)
        {
            // Returns at once during a nested call, and also while the base form is showing a
            // record (InShowData), so that stored amounts loaded from the record are not
            // overwritten.
            if (isRecalculating || InShowData)
                return;
            // Set before the writes, since assigning amount01 or amount02 can raise value-change
            // events that lead back here.
            isRecalculating = true;
            // Only positive multipliers recalculate. Zero or negative counts leave the matching
            // amount untouched rather than zeroing it.
            if (firstCount.Value > 0)
                amount01.Value = baseAmount.Value * firstCount.Value;
            if (ratio02.Value > 0)
                amount02.Value = baseAmount.Value * ratio02.Value;
            // Cleared after both writes so that the next user edit can trigger a new
            // recalculation.
            isRecalculating = false;
        }
    }
}
