// RefinementCards: its designer part (InitializeControls, as its constructor calls it), which no file holds, in its plainest
// working form: the fields of RefinementCards.cs created, named and added (toggles and separators in the navigation bar,
// each group box with the controls declared after it, the group boxes at one place with the first shown), and the
// handlers whose names and bodies name their control or event wired.
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Controls;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RefinementCards
    {

        private void InitializeControls()
        {
            this.components = new System.ComponentModel.Container();
            this.amountInput = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.securityComboBox = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.agentCodeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.navigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.firstSeparator = new Elegant.Ui.Separator();
            this.firstToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.secondSeparator = new Elegant.Ui.Separator();
            this.secondToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.thirdSeparator = new Elegant.Ui.Separator();
            this.thirdToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.fourthSeparator = new Elegant.Ui.Separator();
            this.firstGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.fourthToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.fifthSeparator = new Elegant.Ui.Separator();
            this.secondGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.thirdGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.fourthGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.mainDataGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.primaryCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.columnHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.secondaryCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.optionsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.deductionsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.descriptionText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.documentDateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.noteTextInput = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.grossAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.dueDateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.netAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.accountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.guideSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.activeCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.printButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.fifthToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.sixthSeparator = new Elegant.Ui.Separator();
            this.fifthGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.dataGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.createdDateInput = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.SrhAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.sixthToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.seventhSeparator = new Elegant.Ui.Separator();
            this.sixthGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.groupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.rateDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.SrhAccountGuide02 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.negatedNetAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.checkBoxData = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.SrhCurrencyGuide02 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.balanceInput = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.currencyRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.descriptionInput = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.SuspendLayout();
            // 
            // firstSeparator
            // 
            this.firstSeparator.Location = new System.Drawing.Point(2, 2);
            this.firstSeparator.Name = "firstSeparator";
            this.firstSeparator.Size = new System.Drawing.Size(111, 28);
            this.firstSeparator.TabIndex = 0;
            this.firstSeparator.Text = "firstSeparator";
            // 
            // firstToggleButton
            // 
            this.firstToggleButton.Location = new System.Drawing.Point(2, 32);
            this.firstToggleButton.Name = "firstToggleButton";
            this.firstToggleButton.Size = new System.Drawing.Size(111, 28);
            this.firstToggleButton.TabIndex = 1;
            this.firstToggleButton.Text = "firstToggleButton";
            // 
            // secondSeparator
            // 
            this.secondSeparator.Location = new System.Drawing.Point(2, 62);
            this.secondSeparator.Name = "secondSeparator";
            this.secondSeparator.Size = new System.Drawing.Size(111, 28);
            this.secondSeparator.TabIndex = 2;
            this.secondSeparator.Text = "secondSeparator";
            // 
            // secondToggleButton
            // 
            this.secondToggleButton.Location = new System.Drawing.Point(2, 92);
            this.secondToggleButton.Name = "secondToggleButton";
            this.secondToggleButton.Size = new System.Drawing.Size(111, 28);
            this.secondToggleButton.TabIndex = 3;
            this.secondToggleButton.Text = "secondToggleButton";
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Location = new System.Drawing.Point(2, 122);
            this.thirdSeparator.Name = "thirdSeparator";
            this.thirdSeparator.Size = new System.Drawing.Size(111, 28);
            this.thirdSeparator.TabIndex = 4;
            this.thirdSeparator.Text = "thirdSeparator";
            // 
            // thirdToggleButton
            // 
            this.thirdToggleButton.Location = new System.Drawing.Point(2, 152);
            this.thirdToggleButton.Name = "thirdToggleButton";
            this.thirdToggleButton.Size = new System.Drawing.Size(111, 28);
            this.thirdToggleButton.TabIndex = 5;
            this.thirdToggleButton.Text = "thirdToggleButton";
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Location = new System.Drawing.Point(2, 182);
            this.fourthSeparator.Name = "fourthSeparator";
            this.fourthSeparator.Size = new System.Drawing.Size(111, 28);
            this.fourthSeparator.TabIndex = 6;
            this.fourthSeparator.Text = "fourthSeparator";
            // 
            // fourthToggleButton
            // 
            this.fourthToggleButton.Location = new System.Drawing.Point(2, 212);
            this.fourthToggleButton.Name = "fourthToggleButton";
            this.fourthToggleButton.Size = new System.Drawing.Size(111, 28);
            this.fourthToggleButton.TabIndex = 7;
            this.fourthToggleButton.Text = "fourthToggleButton";
            // 
            // fifthSeparator
            // 
            this.fifthSeparator.Location = new System.Drawing.Point(2, 242);
            this.fifthSeparator.Name = "fifthSeparator";
            this.fifthSeparator.Size = new System.Drawing.Size(111, 28);
            this.fifthSeparator.TabIndex = 8;
            this.fifthSeparator.Text = "fifthSeparator";
            // 
            // fifthToggleButton
            // 
            this.fifthToggleButton.Location = new System.Drawing.Point(2, 272);
            this.fifthToggleButton.Name = "fifthToggleButton";
            this.fifthToggleButton.Size = new System.Drawing.Size(111, 28);
            this.fifthToggleButton.TabIndex = 9;
            this.fifthToggleButton.Text = "fifthToggleButton";
            // 
            // sixthSeparator
            // 
            this.sixthSeparator.Location = new System.Drawing.Point(2, 302);
            this.sixthSeparator.Name = "sixthSeparator";
            this.sixthSeparator.Size = new System.Drawing.Size(111, 28);
            this.sixthSeparator.TabIndex = 10;
            this.sixthSeparator.Text = "sixthSeparator";
            // 
            // sixthToggleButton
            // 
            this.sixthToggleButton.Location = new System.Drawing.Point(2, 332);
            this.sixthToggleButton.Name = "sixthToggleButton";
            this.sixthToggleButton.Size = new System.Drawing.Size(111, 28);
            this.sixthToggleButton.TabIndex = 11;
            this.sixthToggleButton.Text = "sixthToggleButton";
            // 
            // seventhSeparator
            // 
            this.seventhSeparator.Location = new System.Drawing.Point(2, 362);
            this.seventhSeparator.Name = "seventhSeparator";
            this.seventhSeparator.Size = new System.Drawing.Size(111, 28);
            this.seventhSeparator.TabIndex = 12;
            this.seventhSeparator.Text = "seventhSeparator";
            // 
            // navigationBar
            // 
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.firstSeparator);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.firstToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.secondSeparator);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.secondToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.thirdSeparator);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.thirdToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.fourthSeparator);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.fourthToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.fifthSeparator);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.fifthToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.sixthSeparator);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.sixthToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.seventhSeparator);
            this.navigationBar.Location = new System.Drawing.Point(13, 80);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new System.Drawing.Size(115, 396);
            this.navigationBar.TabIndex = 13;
            this.navigationBar.Text = "navigationBar";
            // 
            // amountInput
            // 
            this.amountInput.Location = new System.Drawing.Point(10, 20);
            this.amountInput.Name = "amountInput";
            this.amountInput.Size = new System.Drawing.Size(300, 21);
            this.amountInput.TabIndex = 14;
            // 
            // securityComboBox
            // 
            this.securityComboBox.Location = new System.Drawing.Point(10, 47);
            this.securityComboBox.Name = "securityComboBox";
            this.securityComboBox.Size = new System.Drawing.Size(300, 21);
            this.securityComboBox.TabIndex = 15;
            // 
            // agentCodeSearch
            // 
            this.agentCodeSearch.Location = new System.Drawing.Point(10, 74);
            this.agentCodeSearch.Name = "agentCodeSearch";
            this.agentCodeSearch.Size = new System.Drawing.Size(300, 21);
            this.agentCodeSearch.TabIndex = 16;
            // 
            // firstGroupBox
            // 
            this.firstGroupBox.Location = new System.Drawing.Point(132, 64);
            this.firstGroupBox.Name = "firstGroupBox";
            this.firstGroupBox.Size = new System.Drawing.Size(640, 100);
            this.firstGroupBox.TabIndex = 17;
            this.firstGroupBox.Text = "firstGroupBox";
            this.firstGroupBox.Visible = true;
            // 
            // secondGroupBox
            // 
            this.secondGroupBox.Location = new System.Drawing.Point(132, 64);
            this.secondGroupBox.Name = "secondGroupBox";
            this.secondGroupBox.Size = new System.Drawing.Size(640, 100);
            this.secondGroupBox.TabIndex = 18;
            this.secondGroupBox.Text = "secondGroupBox";
            this.secondGroupBox.Visible = false;
            // 
            // thirdGroupBox
            // 
            this.thirdGroupBox.Location = new System.Drawing.Point(132, 64);
            this.thirdGroupBox.Name = "thirdGroupBox";
            this.thirdGroupBox.Size = new System.Drawing.Size(640, 100);
            this.thirdGroupBox.TabIndex = 19;
            this.thirdGroupBox.Text = "thirdGroupBox";
            this.thirdGroupBox.Visible = false;
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.Location = new System.Drawing.Point(10, 20);
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.Size = new System.Drawing.Size(600, 180);
            this.mainDataGrid.TabIndex = 20;
            // 
            // optionsGrid
            // 
            this.optionsGrid.Location = new System.Drawing.Point(10, 206);
            this.optionsGrid.Name = "optionsGrid";
            this.optionsGrid.Size = new System.Drawing.Size(600, 180);
            this.optionsGrid.TabIndex = 21;
            // 
            // deductionsGrid
            // 
            this.deductionsGrid.Location = new System.Drawing.Point(10, 392);
            this.deductionsGrid.Name = "deductionsGrid";
            this.deductionsGrid.Size = new System.Drawing.Size(600, 180);
            this.deductionsGrid.TabIndex = 22;
            // 
            // descriptionText
            // 
            this.descriptionText.Location = new System.Drawing.Point(10, 578);
            this.descriptionText.Name = "descriptionText";
            this.descriptionText.Size = new System.Drawing.Size(300, 21);
            this.descriptionText.TabIndex = 23;
            // 
            // documentDateInput
            // 
            this.documentDateInput.Location = new System.Drawing.Point(10, 605);
            this.documentDateInput.Name = "documentDateInput";
            this.documentDateInput.Size = new System.Drawing.Size(300, 21);
            this.documentDateInput.TabIndex = 24;
            // 
            // noteTextInput
            // 
            this.noteTextInput.Location = new System.Drawing.Point(10, 632);
            this.noteTextInput.Name = "noteTextInput";
            this.noteTextInput.Size = new System.Drawing.Size(300, 21);
            this.noteTextInput.TabIndex = 25;
            // 
            // grossAmount
            // 
            this.grossAmount.Location = new System.Drawing.Point(10, 659);
            this.grossAmount.Name = "grossAmount";
            this.grossAmount.Size = new System.Drawing.Size(300, 21);
            this.grossAmount.TabIndex = 26;
            // 
            // dueDateInput
            // 
            this.dueDateInput.Location = new System.Drawing.Point(10, 686);
            this.dueDateInput.Name = "dueDateInput";
            this.dueDateInput.Size = new System.Drawing.Size(300, 21);
            this.dueDateInput.TabIndex = 27;
            // 
            // netAmount
            // 
            this.netAmount.Location = new System.Drawing.Point(10, 713);
            this.netAmount.Name = "netAmount";
            this.netAmount.Size = new System.Drawing.Size(300, 21);
            this.netAmount.TabIndex = 28;
            // 
            // accountSearch
            // 
            this.accountSearch.Location = new System.Drawing.Point(10, 740);
            this.accountSearch.Name = "accountSearch";
            this.accountSearch.Size = new System.Drawing.Size(300, 21);
            this.accountSearch.TabIndex = 29;
            // 
            // guideSearch
            // 
            this.guideSearch.Location = new System.Drawing.Point(10, 767);
            this.guideSearch.Name = "guideSearch";
            this.guideSearch.Size = new System.Drawing.Size(300, 21);
            this.guideSearch.TabIndex = 30;
            // 
            // activeCheckBox
            // 
            this.activeCheckBox.Location = new System.Drawing.Point(10, 794);
            this.activeCheckBox.Name = "activeCheckBox";
            this.activeCheckBox.Size = new System.Drawing.Size(200, 23);
            this.activeCheckBox.TabIndex = 31;
            this.activeCheckBox.Text = "activeCheckBox";
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(10, 823);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(300, 21);
            this.printButton.TabIndex = 32;
            // 
            // fourthGroupBox
            // 
            this.fourthGroupBox.Controls.Add(this.mainDataGrid);
            this.fourthGroupBox.Controls.Add(this.optionsGrid);
            this.fourthGroupBox.Controls.Add(this.deductionsGrid);
            this.fourthGroupBox.Controls.Add(this.descriptionText);
            this.fourthGroupBox.Controls.Add(this.documentDateInput);
            this.fourthGroupBox.Controls.Add(this.noteTextInput);
            this.fourthGroupBox.Controls.Add(this.grossAmount);
            this.fourthGroupBox.Controls.Add(this.dueDateInput);
            this.fourthGroupBox.Controls.Add(this.netAmount);
            this.fourthGroupBox.Controls.Add(this.accountSearch);
            this.fourthGroupBox.Controls.Add(this.guideSearch);
            this.fourthGroupBox.Controls.Add(this.activeCheckBox);
            this.fourthGroupBox.Controls.Add(this.printButton);
            this.fourthGroupBox.Location = new System.Drawing.Point(132, 64);
            this.fourthGroupBox.Name = "fourthGroupBox";
            this.fourthGroupBox.Size = new System.Drawing.Size(640, 860);
            this.fourthGroupBox.TabIndex = 33;
            this.fourthGroupBox.Text = "fourthGroupBox";
            this.fourthGroupBox.Visible = false;
            // 
            // dataGrid
            // 
            this.dataGrid.Location = new System.Drawing.Point(10, 20);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(600, 180);
            this.dataGrid.TabIndex = 34;
            // 
            // createdDateInput
            // 
            this.createdDateInput.Location = new System.Drawing.Point(10, 206);
            this.createdDateInput.Name = "createdDateInput";
            this.createdDateInput.Size = new System.Drawing.Size(300, 21);
            this.createdDateInput.TabIndex = 35;
            // 
            // SrhAgent
            // 
            this.SrhAgent.Location = new System.Drawing.Point(10, 233);
            this.SrhAgent.Name = "SrhAgent";
            this.SrhAgent.Size = new System.Drawing.Size(300, 21);
            this.SrhAgent.TabIndex = 36;
            // 
            // fifthGroupBox
            // 
            this.fifthGroupBox.Controls.Add(this.dataGrid);
            this.fifthGroupBox.Controls.Add(this.createdDateInput);
            this.fifthGroupBox.Controls.Add(this.SrhAgent);
            this.fifthGroupBox.Location = new System.Drawing.Point(132, 64);
            this.fifthGroupBox.Name = "fifthGroupBox";
            this.fifthGroupBox.Size = new System.Drawing.Size(640, 270);
            this.fifthGroupBox.TabIndex = 37;
            this.fifthGroupBox.Text = "fifthGroupBox";
            this.fifthGroupBox.Visible = false;
            // 
            // rateDate
            // 
            this.rateDate.Location = new System.Drawing.Point(10, 20);
            this.rateDate.Name = "rateDate";
            this.rateDate.Size = new System.Drawing.Size(300, 21);
            this.rateDate.TabIndex = 38;
            // 
            // SrhAccountGuide02
            // 
            this.SrhAccountGuide02.Location = new System.Drawing.Point(10, 47);
            this.SrhAccountGuide02.Name = "SrhAccountGuide02";
            this.SrhAccountGuide02.Size = new System.Drawing.Size(300, 21);
            this.SrhAccountGuide02.TabIndex = 39;
            // 
            // negatedNetAmount
            // 
            this.negatedNetAmount.Location = new System.Drawing.Point(10, 74);
            this.negatedNetAmount.Name = "negatedNetAmount";
            this.negatedNetAmount.Size = new System.Drawing.Size(300, 21);
            this.negatedNetAmount.TabIndex = 40;
            // 
            // checkBoxData
            // 
            this.checkBoxData.Location = new System.Drawing.Point(10, 101);
            this.checkBoxData.Name = "checkBoxData";
            this.checkBoxData.Size = new System.Drawing.Size(200, 23);
            this.checkBoxData.TabIndex = 41;
            this.checkBoxData.Text = "checkBoxData";
            // 
            // SrhCurrencyGuide02
            // 
            this.SrhCurrencyGuide02.Location = new System.Drawing.Point(10, 130);
            this.SrhCurrencyGuide02.Name = "SrhCurrencyGuide02";
            this.SrhCurrencyGuide02.Size = new System.Drawing.Size(300, 21);
            this.SrhCurrencyGuide02.TabIndex = 42;
            // 
            // balanceInput
            // 
            this.balanceInput.Location = new System.Drawing.Point(10, 157);
            this.balanceInput.Name = "balanceInput";
            this.balanceInput.Size = new System.Drawing.Size(300, 21);
            this.balanceInput.TabIndex = 43;
            // 
            // currencyRate
            // 
            this.currencyRate.Location = new System.Drawing.Point(10, 184);
            this.currencyRate.Name = "currencyRate";
            this.currencyRate.Size = new System.Drawing.Size(300, 21);
            this.currencyRate.TabIndex = 44;
            // 
            // descriptionInput
            // 
            this.descriptionInput.Location = new System.Drawing.Point(10, 211);
            this.descriptionInput.Name = "descriptionInput";
            this.descriptionInput.Size = new System.Drawing.Size(300, 21);
            this.descriptionInput.TabIndex = 45;
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.rateDate);
            this.groupBox.Controls.Add(this.SrhAccountGuide02);
            this.groupBox.Controls.Add(this.negatedNetAmount);
            this.groupBox.Controls.Add(this.checkBoxData);
            this.groupBox.Controls.Add(this.SrhCurrencyGuide02);
            this.groupBox.Controls.Add(this.balanceInput);
            this.groupBox.Controls.Add(this.currencyRate);
            this.groupBox.Controls.Add(this.descriptionInput);
            this.groupBox.Location = new System.Drawing.Point(10, 20);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(620, 248);
            this.groupBox.TabIndex = 46;
            this.groupBox.Text = "groupBox";
            this.groupBox.Visible = true;
            // 
            // sixthGroupBox
            // 
            this.sixthGroupBox.Controls.Add(this.groupBox);
            this.sixthGroupBox.Location = new System.Drawing.Point(132, 64);
            this.sixthGroupBox.Name = "sixthGroupBox";
            this.sixthGroupBox.Size = new System.Drawing.Size(640, 284);
            this.sixthGroupBox.TabIndex = 47;
            this.sixthGroupBox.Text = "sixthGroupBox";
            this.sixthGroupBox.Visible = false;
            // 
            // each toggle of the navigation bar shows the group box declared after it
            // 
            this.firstToggleButton.MyGroupBox = this.firstGroupBox;
            this.secondToggleButton.MyGroupBox = this.secondGroupBox;
            this.thirdToggleButton.MyGroupBox = this.thirdGroupBox;
            this.fourthToggleButton.MyGroupBox = this.fourthGroupBox;
            this.fifthToggleButton.MyGroupBox = this.fifthGroupBox;
            this.sixthToggleButton.MyGroupBox = this.sixthGroupBox;
            this.firstToggleButton.Checked = true;
            // 
            // the handlers of the pieces
            // 
            this.SrhCurrencyGuide02.ValueChanged += new System.EventHandler(this.HandleCurrencyChanged);
            this.agentCodeSearch.ValueChanged += new System.EventHandler(this.HandleAgentChanged);
            this.checkBoxData.CheckedChanged += new System.EventHandler(this.OnCheckBoxChanged);
            this.Load += new System.EventHandler(this.BuildGridsOnLoad);
            this.Load += new System.EventHandler(this.WireNewRecordEvent);
            // 
            // RefinementCards
            // 
            this.Controls.Add(this.amountInput);
            this.Controls.Add(this.securityComboBox);
            this.Controls.Add(this.agentCodeSearch);
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.firstGroupBox);
            this.Controls.Add(this.secondGroupBox);
            this.Controls.Add(this.thirdGroupBox);
            this.Controls.Add(this.fourthGroupBox);
            this.Controls.Add(this.fifthGroupBox);
            this.Controls.Add(this.sixthGroupBox);
            this.ClientSize = new System.Drawing.Size(812, 593);
            this.Name = "RefinementCards";
            this.Text = "RefinementCards";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
