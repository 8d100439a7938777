// EmployeesCards: its designer part, which no file holds, in its plainest working form (the fields of EmployeesCards.cs
// created, named and added; the group boxes stacked at one place under the navigation bar, as the toggles show one
// at a time), the handlers of the pieces wired by what their names and bodies name, and the obfuscated names the
// pieces read kept at their call sites and declared once here, pointing at the controls they stand for.
using System;
using System.ComponentModel;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterData;
using System.Data.SqlClient;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class EmployeesCards
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.navigationBar = new ObdavoNavigationBar();
            this.separator1 = new Elegant.Ui.Separator();
            this.toggleButton1 = new ObdavoToggleButton();
            this.separator2 = new Elegant.Ui.Separator();
            this.numberData1 = new XtrDataNumber();
            this.agentCodeText = new XtrDataText();
            this.securityComboBox = new SecurityComboBox();
            this.groupBox1 = new ObdavoGroupBox();
            this.textData2 = new XtrDataText();
            this.textData3 = new XtrDataText();
            this.textData4 = new XtrDataText();
            this.textData5 = new XtrDataText();
            this.primaryText = new XtrDataText();
            this.agentAccountSearch = new XtrSearchData();
            this.agentNameText = new XtrDataText();
            this.agentCategorySearch = new XtrSearchData();
            this.toggleButton2 = new ObdavoToggleButton();
            this.separator3 = new Elegant.Ui.Separator();
            this.groupBox2 = new ObdavoGroupBox();
            this.dateData1 = new XtrDataDate();
            this.groupBox3 = new ObdavoGroupBox();
            this.discountsGrid = new XtrEnterDataGrid();
            this.cellStyle1 = new iGCellStyle(true);
            this.columnHeaderStyle1 = new iGColHdrStyle(true);
            this.cellStyle2 = new iGCellStyle(true);
            this.toggleButton3 = new ObdavoToggleButton();
            this.separator4 = new Elegant.Ui.Separator();
            this.dateData2 = new XtrDataDate();
            this.dateData3 = new XtrDataDate();
            this.checkBoxData1 = new EnterCheckBoxData();
            this.groupBox4 = new ObdavoGroupBox();
            this.baseNumber = new XtrDataNumber();
            this.numberData3 = new XtrDataNumber();
            this.button1 = new ObdavoButton();
            this.imageData1 = new EnterImageData();
            this.documentsGrid = new XtrEnterDataGrid();
            this.button2 = new ObdavoButton();
            this.imageData2 = new EnterImageData();
            this.textData8 = new XtrDataText();
            this.firstNameText = new XtrDataText();
            this.lastNameText = new XtrDataText();
            this.addressText = new XtrDataText();
            this.phoneText = new XtrDataText();
            this.label1 = new ObdavoLabel();
            this.textData13 = new XtrDataText();
            this.jobSearch = new XtrSearchData();
            this.groupBox5 = new ObdavoGroupBox();
            this.checkBoxData2 = new EnterCheckBoxData();
            this.checkBoxData3 = new EnterCheckBoxData();
            this.checkBoxData4 = new EnterCheckBoxData();
            this.checkBoxData5 = new EnterCheckBoxData();
            this.checkBoxData6 = new EnterCheckBoxData();
            this.checkBoxData7 = new EnterCheckBoxData();
            this.checkBoxData8 = new EnterCheckBoxData();
            this.toggleButton4 = new ObdavoToggleButton();
            this.separator5 = new Elegant.Ui.Separator();
            this.groupBox6 = new ObdavoGroupBox();
            this.groupBox7 = new ObdavoGroupBox();
            this.historyGrid = new XtrEnterDataGrid();
            this.cellStyle3 = new iGCellStyle(true);
            this.columnHeaderStyle2 = new iGColHdrStyle(true);
            this.cellStyle4 = new iGCellStyle(true);
            this.groupBox8 = new ObdavoGroupBox();
            this.permissionsGrid = new XtrEnterDataGrid();
            this.searchData4 = new XtrSearchData();
            this.label2 = new ObdavoLabel();
            this.radioData1 = new XtrRadioButton.XtrDataRadio();
            this.radioData2 = new XtrRadioButton.XtrDataRadio();
            this.numberData4 = new XtrDataNumber();
            this.leaveNumber = new XtrDataNumber();
            this.hoursNumber = new XtrDataNumber();
            this.searchData5 = new XtrSearchData();
            this.toggleButton5 = new ObdavoToggleButton();
            this.separator6 = new Elegant.Ui.Separator();
            this.groupBox9 = new ObdavoGroupBox();
            this.groupBox10 = new ObdavoGroupBox();
            this.vacationGrid = new XtrEnterDataGrid();
            this.cellStyle5 = new iGCellStyle(true);
            this.columnHeaderStyle3 = new iGColHdrStyle(true);
            this.cellStyle6 = new iGCellStyle(true);
            this.groupBox11 = new ObdavoGroupBox();
            this.insuranceGrid = new XtrEnterDataGrid();
            this.groupBox12 = new ObdavoGroupBox();
            this.toggleButton6 = new ObdavoToggleButton();
            this.groupBox13 = new ObdavoGroupBox();
            this.operationsGrid = new XtrEnterDataGrid();
            this.separator7 = new Elegant.Ui.Separator();
            this.checkBoxData9 = new EnterCheckBoxData();
            this.searchData6 = new XtrSearchData();
            this.searchData7 = new XtrSearchData();
            this.agentBranchSearch = new XtrSearchData();
            this.dateData4 = new XtrDataDate();
            this.groupBox14 = new ObdavoGroupBox();
            this.benefitsGrid = new XtrEnterDataGrid();
            this.dateData5 = new XtrDataDate();
            this.searchData9 = new XtrSearchData();
            this.toggleButton7 = new ObdavoToggleButton();
            this.separator8 = new Elegant.Ui.Separator();
            this.textData14 = new XtrDataText();
            this.searchFilter1 = new XtrSearchData();
            this.searchFilter5 = new XtrSearchData();
            this.searchFilter4 = new XtrSearchData();
            this.searchFilter3 = new XtrSearchData();
            this.searchFilter2 = new XtrSearchData();
            this.groupBox15 = new ObdavoGroupBox();
            this.label3 = new ObdavoLabel();
            this.attendanceGrid = new XtrEnterDataGrid();
            this.SuspendLayout();
            // 
            // separator1
            // 
            this.separator1.Location = new System.Drawing.Point(2, 2);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(111, 5);
            this.separator1.TabIndex = 0;
            // 
            // toggleButton1
            // 
            this.toggleButton1.Location = new System.Drawing.Point(2, 9);
            this.toggleButton1.Name = "toggleButton1";
            this.toggleButton1.Size = new System.Drawing.Size(111, 28);
            this.toggleButton1.TabIndex = 1;
            this.toggleButton1.Text = "toggleButton1";
            // 
            // separator2
            // 
            this.separator2.Location = new System.Drawing.Point(2, 39);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(111, 5);
            this.separator2.TabIndex = 2;
            // 
            // toggleButton2
            // 
            this.toggleButton2.Location = new System.Drawing.Point(2, 46);
            this.toggleButton2.Name = "toggleButton2";
            this.toggleButton2.Size = new System.Drawing.Size(111, 28);
            this.toggleButton2.TabIndex = 3;
            this.toggleButton2.Text = "toggleButton2";
            // 
            // separator3
            // 
            this.separator3.Location = new System.Drawing.Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(111, 5);
            this.separator3.TabIndex = 4;
            // 
            // toggleButton3
            // 
            this.toggleButton3.Location = new System.Drawing.Point(2, 83);
            this.toggleButton3.Name = "toggleButton3";
            this.toggleButton3.Size = new System.Drawing.Size(111, 28);
            this.toggleButton3.TabIndex = 5;
            this.toggleButton3.Text = "toggleButton3";
            // 
            // separator4
            // 
            this.separator4.Location = new System.Drawing.Point(2, 113);
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(111, 5);
            this.separator4.TabIndex = 6;
            // 
            // toggleButton4
            // 
            this.toggleButton4.Location = new System.Drawing.Point(2, 120);
            this.toggleButton4.Name = "toggleButton4";
            this.toggleButton4.Size = new System.Drawing.Size(111, 28);
            this.toggleButton4.TabIndex = 7;
            this.toggleButton4.Text = "toggleButton4";
            // 
            // separator5
            // 
            this.separator5.Location = new System.Drawing.Point(2, 150);
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(111, 5);
            this.separator5.TabIndex = 8;
            // 
            // toggleButton5
            // 
            this.toggleButton5.Location = new System.Drawing.Point(2, 157);
            this.toggleButton5.Name = "toggleButton5";
            this.toggleButton5.Size = new System.Drawing.Size(111, 28);
            this.toggleButton5.TabIndex = 9;
            this.toggleButton5.Text = "toggleButton5";
            // 
            // separator6
            // 
            this.separator6.Location = new System.Drawing.Point(2, 187);
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(111, 5);
            this.separator6.TabIndex = 10;
            // 
            // toggleButton6
            // 
            this.toggleButton6.Location = new System.Drawing.Point(2, 194);
            this.toggleButton6.Name = "toggleButton6";
            this.toggleButton6.Size = new System.Drawing.Size(111, 28);
            this.toggleButton6.TabIndex = 11;
            this.toggleButton6.Text = "toggleButton6";
            // 
            // separator7
            // 
            this.separator7.Location = new System.Drawing.Point(2, 224);
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(111, 5);
            this.separator7.TabIndex = 12;
            // 
            // toggleButton7
            // 
            this.toggleButton7.Location = new System.Drawing.Point(2, 231);
            this.toggleButton7.Name = "toggleButton7";
            this.toggleButton7.Size = new System.Drawing.Size(111, 28);
            this.toggleButton7.TabIndex = 13;
            this.toggleButton7.Text = "toggleButton7";
            // 
            // separator8
            // 
            this.separator8.Location = new System.Drawing.Point(2, 261);
            this.separator8.Name = "separator8";
            this.separator8.Size = new System.Drawing.Size(111, 5);
            this.separator8.TabIndex = 14;
            // 
            // navigationBar
            // 
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator1);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton1);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator2);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton2);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator3);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton3);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator4);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton4);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator5);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton5);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator6);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton6);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator7);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton7);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator8);
            this.navigationBar.Location = new System.Drawing.Point(13, 80);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new System.Drawing.Size(115, 272);
            this.navigationBar.TabIndex = 15;
            this.navigationBar.Text = "navigationBar";
            // 
            // numberData1
            // 
            this.numberData1.Location = new System.Drawing.Point(10, 20);
            this.numberData1.Name = "numberData1";
            this.numberData1.Size = new System.Drawing.Size(300, 21);
            this.numberData1.TabIndex = 16;
            // 
            // agentCodeText
            // 
            this.agentCodeText.Location = new System.Drawing.Point(10, 47);
            this.agentCodeText.Name = "agentCodeText";
            this.agentCodeText.Size = new System.Drawing.Size(300, 21);
            this.agentCodeText.TabIndex = 17;
            // 
            // securityComboBox
            // 
            this.securityComboBox.Location = new System.Drawing.Point(10, 74);
            this.securityComboBox.Name = "securityComboBox";
            this.securityComboBox.Size = new System.Drawing.Size(300, 21);
            this.securityComboBox.TabIndex = 18;
            // 
            // textData2
            // 
            this.textData2.Location = new System.Drawing.Point(10, 20);
            this.textData2.Name = "textData2";
            this.textData2.Size = new System.Drawing.Size(300, 21);
            this.textData2.TabIndex = 19;
            // 
            // textData3
            // 
            this.textData3.Location = new System.Drawing.Point(10, 47);
            this.textData3.Name = "textData3";
            this.textData3.Size = new System.Drawing.Size(300, 21);
            this.textData3.TabIndex = 20;
            // 
            // textData4
            // 
            this.textData4.Location = new System.Drawing.Point(10, 74);
            this.textData4.Name = "textData4";
            this.textData4.Size = new System.Drawing.Size(300, 21);
            this.textData4.TabIndex = 21;
            // 
            // textData5
            // 
            this.textData5.Location = new System.Drawing.Point(10, 101);
            this.textData5.Name = "textData5";
            this.textData5.Size = new System.Drawing.Size(300, 21);
            this.textData5.TabIndex = 22;
            // 
            // primaryText
            // 
            this.primaryText.Location = new System.Drawing.Point(10, 128);
            this.primaryText.Name = "primaryText";
            this.primaryText.Size = new System.Drawing.Size(300, 21);
            this.primaryText.TabIndex = 23;
            // 
            // agentAccountSearch
            // 
            this.agentAccountSearch.Location = new System.Drawing.Point(10, 155);
            this.agentAccountSearch.Name = "agentAccountSearch";
            this.agentAccountSearch.Size = new System.Drawing.Size(300, 21);
            this.agentAccountSearch.TabIndex = 24;
            // 
            // agentNameText
            // 
            this.agentNameText.Location = new System.Drawing.Point(10, 182);
            this.agentNameText.Name = "agentNameText";
            this.agentNameText.Size = new System.Drawing.Size(300, 21);
            this.agentNameText.TabIndex = 25;
            // 
            // agentCategorySearch
            // 
            this.agentCategorySearch.Location = new System.Drawing.Point(10, 209);
            this.agentCategorySearch.Name = "agentCategorySearch";
            this.agentCategorySearch.Size = new System.Drawing.Size(300, 21);
            this.agentCategorySearch.TabIndex = 26;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textData2);
            this.groupBox1.Controls.Add(this.textData3);
            this.groupBox1.Controls.Add(this.textData4);
            this.groupBox1.Controls.Add(this.textData5);
            this.groupBox1.Controls.Add(this.primaryText);
            this.groupBox1.Controls.Add(this.agentAccountSearch);
            this.groupBox1.Controls.Add(this.agentNameText);
            this.groupBox1.Controls.Add(this.agentCategorySearch);
            this.groupBox1.Location = new System.Drawing.Point(132, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(640, 246);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = true;
            // 
            // dateData1
            // 
            this.dateData1.Location = new System.Drawing.Point(10, 20);
            this.dateData1.Name = "dateData1";
            this.dateData1.Size = new System.Drawing.Size(300, 21);
            this.dateData1.TabIndex = 28;
            // 
            // discountsGrid
            // 
            this.discountsGrid.Location = new System.Drawing.Point(10, 20);
            this.discountsGrid.Name = "discountsGrid";
            this.discountsGrid.Size = new System.Drawing.Size(600, 180);
            this.discountsGrid.TabIndex = 29;
            // 
            // dateData2
            // 
            this.dateData2.Location = new System.Drawing.Point(10, 206);
            this.dateData2.Name = "dateData2";
            this.dateData2.Size = new System.Drawing.Size(300, 21);
            this.dateData2.TabIndex = 30;
            // 
            // dateData3
            // 
            this.dateData3.Location = new System.Drawing.Point(10, 233);
            this.dateData3.Name = "dateData3";
            this.dateData3.Size = new System.Drawing.Size(300, 21);
            this.dateData3.TabIndex = 31;
            // 
            // checkBoxData1
            // 
            this.checkBoxData1.Location = new System.Drawing.Point(10, 260);
            this.checkBoxData1.Name = "checkBoxData1";
            this.checkBoxData1.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData1.TabIndex = 32;
            this.checkBoxData1.Text = "checkBoxData1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.discountsGrid);
            this.groupBox3.Controls.Add(this.dateData2);
            this.groupBox3.Controls.Add(this.dateData3);
            this.groupBox3.Controls.Add(this.checkBoxData1);
            this.groupBox3.Location = new System.Drawing.Point(10, 47);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(620, 299);
            this.groupBox3.TabIndex = 33;
            this.groupBox3.Text = "groupBox3";
            this.groupBox3.Visible = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dateData1);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Location = new System.Drawing.Point(132, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 362);
            this.groupBox2.TabIndex = 34;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.Visible = false;
            // 
            // baseNumber
            // 
            this.baseNumber.Location = new System.Drawing.Point(10, 20);
            this.baseNumber.Name = "baseNumber";
            this.baseNumber.Size = new System.Drawing.Size(300, 21);
            this.baseNumber.TabIndex = 35;
            // 
            // numberData3
            // 
            this.numberData3.Location = new System.Drawing.Point(10, 47);
            this.numberData3.Name = "numberData3";
            this.numberData3.Size = new System.Drawing.Size(300, 21);
            this.numberData3.TabIndex = 36;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 74);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(200, 23);
            this.button1.TabIndex = 37;
            this.button1.Text = "button1";
            // 
            // imageData1
            // 
            this.imageData1.Location = new System.Drawing.Point(10, 103);
            this.imageData1.Name = "imageData1";
            this.imageData1.Size = new System.Drawing.Size(150, 150);
            this.imageData1.TabIndex = 38;
            // 
            // documentsGrid
            // 
            this.documentsGrid.Location = new System.Drawing.Point(10, 259);
            this.documentsGrid.Name = "documentsGrid";
            this.documentsGrid.Size = new System.Drawing.Size(600, 180);
            this.documentsGrid.TabIndex = 39;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 445);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(200, 23);
            this.button2.TabIndex = 40;
            this.button2.Text = "button2";
            // 
            // imageData2
            // 
            this.imageData2.Location = new System.Drawing.Point(10, 474);
            this.imageData2.Name = "imageData2";
            this.imageData2.Size = new System.Drawing.Size(150, 150);
            this.imageData2.TabIndex = 41;
            // 
            // textData8
            // 
            this.textData8.Location = new System.Drawing.Point(10, 630);
            this.textData8.Name = "textData8";
            this.textData8.Size = new System.Drawing.Size(300, 21);
            this.textData8.TabIndex = 42;
            // 
            // firstNameText
            // 
            this.firstNameText.Location = new System.Drawing.Point(10, 657);
            this.firstNameText.Name = "firstNameText";
            this.firstNameText.Size = new System.Drawing.Size(300, 21);
            this.firstNameText.TabIndex = 43;
            // 
            // lastNameText
            // 
            this.lastNameText.Location = new System.Drawing.Point(10, 684);
            this.lastNameText.Name = "lastNameText";
            this.lastNameText.Size = new System.Drawing.Size(300, 21);
            this.lastNameText.TabIndex = 44;
            // 
            // addressText
            // 
            this.addressText.Location = new System.Drawing.Point(10, 711);
            this.addressText.Name = "addressText";
            this.addressText.Size = new System.Drawing.Size(300, 21);
            this.addressText.TabIndex = 45;
            // 
            // phoneText
            // 
            this.phoneText.Location = new System.Drawing.Point(10, 738);
            this.phoneText.Name = "phoneText";
            this.phoneText.Size = new System.Drawing.Size(300, 21);
            this.phoneText.TabIndex = 46;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 765);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 23);
            this.label1.TabIndex = 47;
            this.label1.Text = "label1";
            // 
            // textData13
            // 
            this.textData13.Location = new System.Drawing.Point(10, 794);
            this.textData13.Name = "textData13";
            this.textData13.Size = new System.Drawing.Size(300, 21);
            this.textData13.TabIndex = 48;
            // 
            // jobSearch
            // 
            this.jobSearch.Location = new System.Drawing.Point(10, 821);
            this.jobSearch.Name = "jobSearch";
            this.jobSearch.Size = new System.Drawing.Size(300, 21);
            this.jobSearch.TabIndex = 49;
            // 
            // checkBoxData2
            // 
            this.checkBoxData2.Location = new System.Drawing.Point(10, 20);
            this.checkBoxData2.Name = "checkBoxData2";
            this.checkBoxData2.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData2.TabIndex = 50;
            this.checkBoxData2.Text = "checkBoxData2";
            // 
            // checkBoxData3
            // 
            this.checkBoxData3.Location = new System.Drawing.Point(10, 49);
            this.checkBoxData3.Name = "checkBoxData3";
            this.checkBoxData3.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData3.TabIndex = 51;
            this.checkBoxData3.Text = "checkBoxData3";
            // 
            // checkBoxData4
            // 
            this.checkBoxData4.Location = new System.Drawing.Point(10, 78);
            this.checkBoxData4.Name = "checkBoxData4";
            this.checkBoxData4.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData4.TabIndex = 52;
            this.checkBoxData4.Text = "checkBoxData4";
            // 
            // checkBoxData5
            // 
            this.checkBoxData5.Location = new System.Drawing.Point(10, 107);
            this.checkBoxData5.Name = "checkBoxData5";
            this.checkBoxData5.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData5.TabIndex = 53;
            this.checkBoxData5.Text = "checkBoxData5";
            // 
            // checkBoxData6
            // 
            this.checkBoxData6.Location = new System.Drawing.Point(10, 136);
            this.checkBoxData6.Name = "checkBoxData6";
            this.checkBoxData6.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData6.TabIndex = 54;
            this.checkBoxData6.Text = "checkBoxData6";
            // 
            // checkBoxData7
            // 
            this.checkBoxData7.Location = new System.Drawing.Point(10, 165);
            this.checkBoxData7.Name = "checkBoxData7";
            this.checkBoxData7.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData7.TabIndex = 55;
            this.checkBoxData7.Text = "checkBoxData7";
            // 
            // checkBoxData8
            // 
            this.checkBoxData8.Location = new System.Drawing.Point(10, 194);
            this.checkBoxData8.Name = "checkBoxData8";
            this.checkBoxData8.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData8.TabIndex = 56;
            this.checkBoxData8.Text = "checkBoxData8";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBoxData2);
            this.groupBox5.Controls.Add(this.checkBoxData3);
            this.groupBox5.Controls.Add(this.checkBoxData4);
            this.groupBox5.Controls.Add(this.checkBoxData5);
            this.groupBox5.Controls.Add(this.checkBoxData6);
            this.groupBox5.Controls.Add(this.checkBoxData7);
            this.groupBox5.Controls.Add(this.checkBoxData8);
            this.groupBox5.Location = new System.Drawing.Point(10, 848);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(620, 233);
            this.groupBox5.TabIndex = 57;
            this.groupBox5.Text = "groupBox5";
            this.groupBox5.Visible = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.baseNumber);
            this.groupBox4.Controls.Add(this.numberData3);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.imageData1);
            this.groupBox4.Controls.Add(this.documentsGrid);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.imageData2);
            this.groupBox4.Controls.Add(this.textData8);
            this.groupBox4.Controls.Add(this.firstNameText);
            this.groupBox4.Controls.Add(this.lastNameText);
            this.groupBox4.Controls.Add(this.addressText);
            this.groupBox4.Controls.Add(this.phoneText);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.textData13);
            this.groupBox4.Controls.Add(this.jobSearch);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Location = new System.Drawing.Point(132, 64);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(640, 1097);
            this.groupBox4.TabIndex = 58;
            this.groupBox4.Text = "groupBox4";
            this.groupBox4.Visible = false;
            // 
            // historyGrid
            // 
            this.historyGrid.Location = new System.Drawing.Point(10, 20);
            this.historyGrid.Name = "historyGrid";
            this.historyGrid.Size = new System.Drawing.Size(600, 180);
            this.historyGrid.TabIndex = 59;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.historyGrid);
            this.groupBox7.Location = new System.Drawing.Point(10, 20);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(620, 216);
            this.groupBox7.TabIndex = 60;
            this.groupBox7.Text = "groupBox7";
            this.groupBox7.Visible = true;
            // 
            // permissionsGrid
            // 
            this.permissionsGrid.Location = new System.Drawing.Point(10, 20);
            this.permissionsGrid.Name = "permissionsGrid";
            this.permissionsGrid.Size = new System.Drawing.Size(600, 180);
            this.permissionsGrid.TabIndex = 61;
            // 
            // searchData4
            // 
            this.searchData4.Location = new System.Drawing.Point(10, 206);
            this.searchData4.Name = "searchData4";
            this.searchData4.Size = new System.Drawing.Size(300, 21);
            this.searchData4.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 233);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 23);
            this.label2.TabIndex = 63;
            this.label2.Text = "label2";
            // 
            // radioData1
            // 
            this.radioData1.Location = new System.Drawing.Point(10, 262);
            this.radioData1.Name = "radioData1";
            this.radioData1.Size = new System.Drawing.Size(200, 23);
            this.radioData1.TabIndex = 64;
            this.radioData1.Text = "radioData1";
            // 
            // radioData2
            // 
            this.radioData2.Location = new System.Drawing.Point(10, 291);
            this.radioData2.Name = "radioData2";
            this.radioData2.Size = new System.Drawing.Size(200, 23);
            this.radioData2.TabIndex = 65;
            this.radioData2.Text = "radioData2";
            // 
            // numberData4
            // 
            this.numberData4.Location = new System.Drawing.Point(10, 320);
            this.numberData4.Name = "numberData4";
            this.numberData4.Size = new System.Drawing.Size(300, 21);
            this.numberData4.TabIndex = 66;
            // 
            // leaveNumber
            // 
            this.leaveNumber.Location = new System.Drawing.Point(10, 347);
            this.leaveNumber.Name = "leaveNumber";
            this.leaveNumber.Size = new System.Drawing.Size(300, 21);
            this.leaveNumber.TabIndex = 67;
            // 
            // hoursNumber
            // 
            this.hoursNumber.Location = new System.Drawing.Point(10, 374);
            this.hoursNumber.Name = "hoursNumber";
            this.hoursNumber.Size = new System.Drawing.Size(300, 21);
            this.hoursNumber.TabIndex = 68;
            // 
            // searchData5
            // 
            this.searchData5.Location = new System.Drawing.Point(10, 401);
            this.searchData5.Name = "searchData5";
            this.searchData5.Size = new System.Drawing.Size(300, 21);
            this.searchData5.TabIndex = 69;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.permissionsGrid);
            this.groupBox8.Controls.Add(this.searchData4);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.radioData1);
            this.groupBox8.Controls.Add(this.radioData2);
            this.groupBox8.Controls.Add(this.numberData4);
            this.groupBox8.Controls.Add(this.leaveNumber);
            this.groupBox8.Controls.Add(this.hoursNumber);
            this.groupBox8.Controls.Add(this.searchData5);
            this.groupBox8.Location = new System.Drawing.Point(10, 242);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(620, 438);
            this.groupBox8.TabIndex = 70;
            this.groupBox8.Text = "groupBox8";
            this.groupBox8.Visible = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Location = new System.Drawing.Point(132, 64);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(640, 696);
            this.groupBox6.TabIndex = 71;
            this.groupBox6.Text = "groupBox6";
            this.groupBox6.Visible = false;
            // 
            // vacationGrid
            // 
            this.vacationGrid.Location = new System.Drawing.Point(10, 20);
            this.vacationGrid.Name = "vacationGrid";
            this.vacationGrid.Size = new System.Drawing.Size(600, 180);
            this.vacationGrid.TabIndex = 72;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.vacationGrid);
            this.groupBox10.Location = new System.Drawing.Point(10, 20);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(620, 216);
            this.groupBox10.TabIndex = 73;
            this.groupBox10.Text = "groupBox10";
            this.groupBox10.Visible = true;
            // 
            // insuranceGrid
            // 
            this.insuranceGrid.Location = new System.Drawing.Point(10, 20);
            this.insuranceGrid.Name = "insuranceGrid";
            this.insuranceGrid.Size = new System.Drawing.Size(600, 180);
            this.insuranceGrid.TabIndex = 74;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.insuranceGrid);
            this.groupBox11.Location = new System.Drawing.Point(10, 242);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(620, 216);
            this.groupBox11.TabIndex = 75;
            this.groupBox11.Text = "groupBox11";
            this.groupBox11.Visible = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new System.Drawing.Point(10, 464);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(620, 100);
            this.groupBox12.TabIndex = 76;
            this.groupBox12.Text = "groupBox12";
            this.groupBox12.Visible = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.groupBox10);
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Controls.Add(this.groupBox12);
            this.groupBox9.Location = new System.Drawing.Point(132, 64);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(640, 580);
            this.groupBox9.TabIndex = 77;
            this.groupBox9.Text = "groupBox9";
            this.groupBox9.Visible = false;
            // 
            // operationsGrid
            // 
            this.operationsGrid.Location = new System.Drawing.Point(10, 20);
            this.operationsGrid.Name = "operationsGrid";
            this.operationsGrid.Size = new System.Drawing.Size(600, 180);
            this.operationsGrid.TabIndex = 78;
            // 
            // checkBoxData9
            // 
            this.checkBoxData9.Location = new System.Drawing.Point(10, 206);
            this.checkBoxData9.Name = "checkBoxData9";
            this.checkBoxData9.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData9.TabIndex = 79;
            this.checkBoxData9.Text = "checkBoxData9";
            // 
            // searchData6
            // 
            this.searchData6.Location = new System.Drawing.Point(10, 235);
            this.searchData6.Name = "searchData6";
            this.searchData6.Size = new System.Drawing.Size(300, 21);
            this.searchData6.TabIndex = 80;
            // 
            // searchData7
            // 
            this.searchData7.Location = new System.Drawing.Point(10, 262);
            this.searchData7.Name = "searchData7";
            this.searchData7.Size = new System.Drawing.Size(300, 21);
            this.searchData7.TabIndex = 81;
            // 
            // agentBranchSearch
            // 
            this.agentBranchSearch.Location = new System.Drawing.Point(10, 289);
            this.agentBranchSearch.Name = "agentBranchSearch";
            this.agentBranchSearch.Size = new System.Drawing.Size(300, 21);
            this.agentBranchSearch.TabIndex = 82;
            // 
            // dateData4
            // 
            this.dateData4.Location = new System.Drawing.Point(10, 316);
            this.dateData4.Name = "dateData4";
            this.dateData4.Size = new System.Drawing.Size(300, 21);
            this.dateData4.TabIndex = 83;
            // 
            // benefitsGrid
            // 
            this.benefitsGrid.Location = new System.Drawing.Point(10, 20);
            this.benefitsGrid.Name = "benefitsGrid";
            this.benefitsGrid.Size = new System.Drawing.Size(600, 180);
            this.benefitsGrid.TabIndex = 84;
            // 
            // dateData5
            // 
            this.dateData5.Location = new System.Drawing.Point(10, 206);
            this.dateData5.Name = "dateData5";
            this.dateData5.Size = new System.Drawing.Size(300, 21);
            this.dateData5.TabIndex = 85;
            // 
            // searchData9
            // 
            this.searchData9.Location = new System.Drawing.Point(10, 233);
            this.searchData9.Name = "searchData9";
            this.searchData9.Size = new System.Drawing.Size(300, 21);
            this.searchData9.TabIndex = 86;
            // 
            // textData14
            // 
            this.textData14.Location = new System.Drawing.Point(10, 260);
            this.textData14.Name = "textData14";
            this.textData14.Size = new System.Drawing.Size(300, 21);
            this.textData14.TabIndex = 87;
            // 
            // searchFilter1
            // 
            this.searchFilter1.Location = new System.Drawing.Point(10, 287);
            this.searchFilter1.Name = "searchFilter1";
            this.searchFilter1.Size = new System.Drawing.Size(300, 21);
            this.searchFilter1.TabIndex = 88;
            // 
            // searchFilter5
            // 
            this.searchFilter5.Location = new System.Drawing.Point(10, 314);
            this.searchFilter5.Name = "searchFilter5";
            this.searchFilter5.Size = new System.Drawing.Size(300, 21);
            this.searchFilter5.TabIndex = 89;
            // 
            // searchFilter4
            // 
            this.searchFilter4.Location = new System.Drawing.Point(10, 341);
            this.searchFilter4.Name = "searchFilter4";
            this.searchFilter4.Size = new System.Drawing.Size(300, 21);
            this.searchFilter4.TabIndex = 90;
            // 
            // searchFilter3
            // 
            this.searchFilter3.Location = new System.Drawing.Point(10, 368);
            this.searchFilter3.Name = "searchFilter3";
            this.searchFilter3.Size = new System.Drawing.Size(300, 21);
            this.searchFilter3.TabIndex = 91;
            // 
            // searchFilter2
            // 
            this.searchFilter2.Location = new System.Drawing.Point(10, 395);
            this.searchFilter2.Name = "searchFilter2";
            this.searchFilter2.Size = new System.Drawing.Size(300, 21);
            this.searchFilter2.TabIndex = 92;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.benefitsGrid);
            this.groupBox14.Controls.Add(this.dateData5);
            this.groupBox14.Controls.Add(this.searchData9);
            this.groupBox14.Controls.Add(this.textData14);
            this.groupBox14.Controls.Add(this.searchFilter1);
            this.groupBox14.Controls.Add(this.searchFilter5);
            this.groupBox14.Controls.Add(this.searchFilter4);
            this.groupBox14.Controls.Add(this.searchFilter3);
            this.groupBox14.Controls.Add(this.searchFilter2);
            this.groupBox14.Location = new System.Drawing.Point(10, 343);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(620, 432);
            this.groupBox14.TabIndex = 93;
            this.groupBox14.Text = "groupBox14";
            this.groupBox14.Visible = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.operationsGrid);
            this.groupBox13.Controls.Add(this.checkBoxData9);
            this.groupBox13.Controls.Add(this.searchData6);
            this.groupBox13.Controls.Add(this.searchData7);
            this.groupBox13.Controls.Add(this.agentBranchSearch);
            this.groupBox13.Controls.Add(this.dateData4);
            this.groupBox13.Controls.Add(this.groupBox14);
            this.groupBox13.Location = new System.Drawing.Point(132, 64);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(640, 791);
            this.groupBox13.TabIndex = 94;
            this.groupBox13.Text = "groupBox13";
            this.groupBox13.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 23);
            this.label3.TabIndex = 95;
            this.label3.Text = "label3";
            // 
            // attendanceGrid
            // 
            this.attendanceGrid.Location = new System.Drawing.Point(10, 49);
            this.attendanceGrid.Name = "attendanceGrid";
            this.attendanceGrid.Size = new System.Drawing.Size(600, 180);
            this.attendanceGrid.TabIndex = 96;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label3);
            this.groupBox15.Controls.Add(this.attendanceGrid);
            this.groupBox15.Location = new System.Drawing.Point(132, 64);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(640, 245);
            this.groupBox15.TabIndex = 97;
            this.groupBox15.Text = "groupBox15";
            this.groupBox15.Visible = false;
            // 
            // each toggle of the navigation bar shows the group box declared after it
            // 
            this.toggleButton1.MyGroupBox = this.groupBox1;
            this.toggleButton2.MyGroupBox = this.groupBox2;
            this.toggleButton3.MyGroupBox = this.groupBox4;
            this.toggleButton4.MyGroupBox = this.groupBox6;
            this.toggleButton5.MyGroupBox = this.groupBox9;
            this.toggleButton6.MyGroupBox = this.groupBox13;
            this.toggleButton7.MyGroupBox = this.groupBox15;
            this.toggleButton1.Checked = true;
            // 
            // the handlers of the pieces
            // 
            this.agentCategorySearch.Leave += new System.EventHandler(this.OnLookupLeave);
            this.agentCategorySearch.ValueChanged += new System.EventHandler(this.agentCategorySearch_ValueChanged);
            this.searchData4.ValueChanged += new System.EventHandler(this.OnDepartmentChanged);
            this.hoursNumber.ValueChanged += new System.EventHandler(this.OnAmountsChanged);
            this.documentsGrid.CurRowChanged += new System.EventHandler(this.OnPhotoRowChanged);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.OnSaveClosing);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.DataRecordLoaded += new System.EventHandler(this.OnGuideChanged);
            // The grid columns are added only by OnRefreshClicked (InitializeExtraColumns), so it runs once the form is loaded.
            this.FormLoaded += new System.EventHandler(this.LoadLookupDefault);
            this.FormLoaded += new System.EventHandler(this.OnRefreshClicked);
            // 
            // EmployeesCards
            // 
            this.Controls.Add(this.numberData1);
            this.Controls.Add(this.agentCodeText);
            this.Controls.Add(this.securityComboBox);
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox15);
            this.ClientSize = new System.Drawing.Size(812, 593);
            this.Name = "EmployeesCards";
            this.Text = "EmployeesCards";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
