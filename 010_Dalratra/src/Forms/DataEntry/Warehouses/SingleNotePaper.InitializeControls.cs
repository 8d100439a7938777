// SingleNotePaper's designer part in its plainest form: the controls its other pieces declare, created, named, placed and added, and the handlers they name wired (SingleNotePaper.Designer.cs is another version's designer).

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class SingleNotePaper : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private void InitializeControls()
        {
            this.allowSaveNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.uniqueNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.noteDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DteBondDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.referenceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.numberField = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.securityCombo = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.groupSearchOne = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.groupSearchTwo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.groupSearchThree = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.dataButton = new Dalratra.Controls.EnterDataXtra.XtrDataButton();
            this.postedToggle = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.BtnCopy = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.showEntryButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.relateButtonOne = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.relateButtonTwo = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.relateButtonThree = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.imageData = new Dalratra.Controls.EnterData.EnterImageData();
            this.relatedWindow = new Dalratra.Controls.EnterDataXtra.XtrRelatedWindow();
            this.NmbValue = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.rateAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SrhAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.agentSearchOne = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.defaultSearchOne = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.defaultSearchTwo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhSetoffAcc = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.setoffSearchOne = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.setoffSearchTwo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.setoffText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.labelOne = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.primaryText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.labelTwo = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.secondaryText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.noteTextOne = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.noteTextTwo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.firstCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.secondCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.thirdCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.confirmCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.dueDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.fourthDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.firstRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.secondRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.thirdRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.secondGroupRadio = new Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio();
            this.firstGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.firstDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.secondGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.secondDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.secondGroupText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.thirdGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.thirdSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.thirdDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.xtrSearchData5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.imageData)).BeginInit();
            this.relatedWindow.SuspendLayout();
            this.firstGroupBox.SuspendLayout();
            this.secondGroupBox.SuspendLayout();
            this.thirdGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // allowSaveNumber
            // 
            this.allowSaveNumber.Location = new System.Drawing.Point(10, 10);
            this.allowSaveNumber.Name = "allowSaveNumber";
            this.allowSaveNumber.Size = new System.Drawing.Size(300, 21);
            this.allowSaveNumber.TabIndex = 0;
            // 
            // uniqueNumber
            // 
            this.uniqueNumber.Location = new System.Drawing.Point(10, 37);
            this.uniqueNumber.Name = "uniqueNumber";
            this.uniqueNumber.Size = new System.Drawing.Size(300, 21);
            this.uniqueNumber.TabIndex = 1;
            // 
            // noteDate
            // 
            this.noteDate.Location = new System.Drawing.Point(10, 64);
            this.noteDate.Name = "noteDate";
            this.noteDate.Size = new System.Drawing.Size(300, 21);
            this.noteDate.TabIndex = 2;
            // 
            // DteBondDate
            // 
            this.DteBondDate.Location = new System.Drawing.Point(10, 91);
            this.DteBondDate.Name = "DteBondDate";
            this.DteBondDate.Size = new System.Drawing.Size(300, 21);
            this.DteBondDate.TabIndex = 3;
            // 
            // referenceSearch
            // 
            this.referenceSearch.Location = new System.Drawing.Point(10, 118);
            this.referenceSearch.Name = "referenceSearch";
            this.referenceSearch.Size = new System.Drawing.Size(300, 21);
            this.referenceSearch.TabIndex = 4;
            // 
            // numberField
            // 
            this.numberField.Location = new System.Drawing.Point(10, 145);
            this.numberField.Name = "numberField";
            this.numberField.Size = new System.Drawing.Size(300, 21);
            this.numberField.TabIndex = 5;
            // 
            // securityCombo
            // 
            this.securityCombo.Location = new System.Drawing.Point(10, 172);
            this.securityCombo.Name = "securityCombo";
            this.securityCombo.Size = new System.Drawing.Size(300, 21);
            this.securityCombo.TabIndex = 6;
            // 
            // groupSearchOne
            // 
            this.groupSearchOne.Location = new System.Drawing.Point(10, 199);
            this.groupSearchOne.Name = "groupSearchOne";
            this.groupSearchOne.Size = new System.Drawing.Size(300, 21);
            this.groupSearchOne.TabIndex = 7;
            // 
            // groupSearchTwo
            // 
            this.groupSearchTwo.Location = new System.Drawing.Point(10, 226);
            this.groupSearchTwo.Name = "groupSearchTwo";
            this.groupSearchTwo.Size = new System.Drawing.Size(300, 21);
            this.groupSearchTwo.TabIndex = 8;
            // 
            // groupSearchThree
            // 
            this.groupSearchThree.Location = new System.Drawing.Point(330, 10);
            this.groupSearchThree.Name = "groupSearchThree";
            this.groupSearchThree.Size = new System.Drawing.Size(300, 21);
            this.groupSearchThree.TabIndex = 9;
            // 
            // dataButton
            // 
            this.dataButton.Location = new System.Drawing.Point(330, 37);
            this.dataButton.Name = "dataButton";
            this.dataButton.Size = new System.Drawing.Size(137, 23);
            this.dataButton.TabIndex = 10;
            // 
            // postedToggle
            // 
            this.postedToggle.Location = new System.Drawing.Point(330, 66);
            this.postedToggle.Name = "postedToggle";
            this.postedToggle.Size = new System.Drawing.Size(137, 23);
            this.postedToggle.TabIndex = 11;
            // 
            // BtnCopy
            // 
            this.BtnCopy.Location = new System.Drawing.Point(330, 95);
            this.BtnCopy.Name = "BtnCopy";
            this.BtnCopy.Size = new System.Drawing.Size(137, 23);
            this.BtnCopy.TabIndex = 12;
            // 
            // showEntryButton
            // 
            this.showEntryButton.Location = new System.Drawing.Point(330, 124);
            this.showEntryButton.Name = "showEntryButton";
            this.showEntryButton.Size = new System.Drawing.Size(137, 23);
            this.showEntryButton.TabIndex = 13;
            // 
            // relateButtonOne
            // 
            this.relateButtonOne.Location = new System.Drawing.Point(330, 153);
            this.relateButtonOne.Name = "relateButtonOne";
            this.relateButtonOne.Size = new System.Drawing.Size(137, 23);
            this.relateButtonOne.TabIndex = 14;
            // 
            // relateButtonTwo
            // 
            this.relateButtonTwo.Location = new System.Drawing.Point(330, 182);
            this.relateButtonTwo.Name = "relateButtonTwo";
            this.relateButtonTwo.Size = new System.Drawing.Size(137, 23);
            this.relateButtonTwo.TabIndex = 15;
            // 
            // relateButtonThree
            // 
            this.relateButtonThree.Location = new System.Drawing.Point(330, 211);
            this.relateButtonThree.Name = "relateButtonThree";
            this.relateButtonThree.Size = new System.Drawing.Size(137, 23);
            this.relateButtonThree.TabIndex = 16;
            // 
            // imageData
            // 
            this.imageData.Location = new System.Drawing.Point(980, 10);
            this.imageData.Name = "imageData";
            this.imageData.Size = new System.Drawing.Size(137, 100);
            this.imageData.TabIndex = 17;
            // 
            // relatedWindow
            // 
            this.relatedWindow.Controls.Add(this.NmbValue);
            this.relatedWindow.Controls.Add(this.rateAmount);
            this.relatedWindow.Controls.Add(this.SrhAccount);
            this.relatedWindow.Controls.Add(this.SrhAgent);
            this.relatedWindow.Controls.Add(this.agentSearchOne);
            this.relatedWindow.Controls.Add(this.defaultSearchOne);
            this.relatedWindow.Controls.Add(this.defaultSearchTwo);
            this.relatedWindow.Controls.Add(this.SrhSetoffAcc);
            this.relatedWindow.Controls.Add(this.setoffSearchOne);
            this.relatedWindow.Controls.Add(this.setoffSearchTwo);
            this.relatedWindow.Controls.Add(this.setoffText);
            this.relatedWindow.Controls.Add(this.labelOne);
            this.relatedWindow.Controls.Add(this.primaryText);
            this.relatedWindow.Controls.Add(this.labelTwo);
            this.relatedWindow.Controls.Add(this.secondaryText);
            this.relatedWindow.Controls.Add(this.noteTextOne);
            this.relatedWindow.Controls.Add(this.noteTextTwo);
            this.relatedWindow.Controls.Add(this.firstCheckBox);
            this.relatedWindow.Controls.Add(this.secondCheckBox);
            this.relatedWindow.Controls.Add(this.thirdCheckBox);
            this.relatedWindow.Controls.Add(this.confirmCheckBox);
            this.relatedWindow.Controls.Add(this.dueDate);
            this.relatedWindow.Controls.Add(this.fourthDate);
            this.relatedWindow.Controls.Add(this.firstRadio);
            this.relatedWindow.Controls.Add(this.secondRadio);
            this.relatedWindow.Controls.Add(this.thirdRadio);
            this.relatedWindow.Controls.Add(this.secondGroupRadio);
            this.relatedWindow.Controls.Add(this.firstGroupBox);
            this.relatedWindow.Controls.Add(this.secondGroupBox);
            this.relatedWindow.Controls.Add(this.thirdGroupBox);
            this.relatedWindow.Location = new System.Drawing.Point(10, 260);
            this.relatedWindow.Name = "relatedWindow";
            this.relatedWindow.Size = new System.Drawing.Size(980, 330);
            this.relatedWindow.TabIndex = 18;
            this.relatedWindow.DataRecordShown += new System.EventHandler(this.OnDataRowChanged);
            // 
            // NmbValue
            // 
            this.NmbValue.Location = new System.Drawing.Point(8, 20);
            this.NmbValue.Name = "NmbValue";
            this.NmbValue.Size = new System.Drawing.Size(300, 21);
            this.NmbValue.TabIndex = 0;
            // 
            // rateAmount
            // 
            this.rateAmount.Location = new System.Drawing.Point(8, 47);
            this.rateAmount.Name = "rateAmount";
            this.rateAmount.Size = new System.Drawing.Size(300, 21);
            this.rateAmount.TabIndex = 1;
            // 
            // SrhAccount
            // 
            this.SrhAccount.Location = new System.Drawing.Point(8, 74);
            this.SrhAccount.Name = "SrhAccount";
            this.SrhAccount.Size = new System.Drawing.Size(300, 21);
            this.SrhAccount.TabIndex = 2;
            // 
            // SrhAgent
            // 
            this.SrhAgent.Location = new System.Drawing.Point(8, 101);
            this.SrhAgent.Name = "SrhAgent";
            this.SrhAgent.Size = new System.Drawing.Size(300, 21);
            this.SrhAgent.TabIndex = 3;
            this.SrhAgent.ValueChanged += new System.EventHandler(this.OnAgentChanged);
            // 
            // agentSearchOne
            // 
            this.agentSearchOne.Location = new System.Drawing.Point(8, 128);
            this.agentSearchOne.Name = "agentSearchOne";
            this.agentSearchOne.Size = new System.Drawing.Size(300, 21);
            this.agentSearchOne.TabIndex = 4;
            // 
            // defaultSearchOne
            // 
            this.defaultSearchOne.Location = new System.Drawing.Point(8, 155);
            this.defaultSearchOne.Name = "defaultSearchOne";
            this.defaultSearchOne.Size = new System.Drawing.Size(300, 21);
            this.defaultSearchOne.TabIndex = 5;
            // 
            // defaultSearchTwo
            // 
            this.defaultSearchTwo.Location = new System.Drawing.Point(8, 182);
            this.defaultSearchTwo.Name = "defaultSearchTwo";
            this.defaultSearchTwo.Size = new System.Drawing.Size(300, 21);
            this.defaultSearchTwo.TabIndex = 6;
            // 
            // SrhSetoffAcc
            // 
            this.SrhSetoffAcc.Location = new System.Drawing.Point(8, 209);
            this.SrhSetoffAcc.Name = "SrhSetoffAcc";
            this.SrhSetoffAcc.Size = new System.Drawing.Size(300, 21);
            this.SrhSetoffAcc.TabIndex = 7;
            // 
            // setoffSearchOne
            // 
            this.setoffSearchOne.Location = new System.Drawing.Point(8, 236);
            this.setoffSearchOne.Name = "setoffSearchOne";
            this.setoffSearchOne.Size = new System.Drawing.Size(300, 21);
            this.setoffSearchOne.TabIndex = 8;
            // 
            // setoffSearchTwo
            // 
            this.setoffSearchTwo.Location = new System.Drawing.Point(8, 263);
            this.setoffSearchTwo.Name = "setoffSearchTwo";
            this.setoffSearchTwo.Size = new System.Drawing.Size(300, 21);
            this.setoffSearchTwo.TabIndex = 9;
            // 
            // setoffText
            // 
            this.setoffText.Location = new System.Drawing.Point(328, 20);
            this.setoffText.Name = "setoffText";
            this.setoffText.Size = new System.Drawing.Size(300, 21);
            this.setoffText.TabIndex = 10;
            // 
            // labelOne
            // 
            this.labelOne.Location = new System.Drawing.Point(328, 47);
            this.labelOne.Name = "labelOne";
            this.labelOne.Size = new System.Drawing.Size(300, 21);
            this.labelOne.TabIndex = 11;
            // 
            // primaryText
            // 
            this.primaryText.Location = new System.Drawing.Point(328, 74);
            this.primaryText.Name = "primaryText";
            this.primaryText.Size = new System.Drawing.Size(300, 21);
            this.primaryText.TabIndex = 12;
            // 
            // labelTwo
            // 
            this.labelTwo.Location = new System.Drawing.Point(328, 101);
            this.labelTwo.Name = "labelTwo";
            this.labelTwo.Size = new System.Drawing.Size(300, 21);
            this.labelTwo.TabIndex = 13;
            // 
            // secondaryText
            // 
            this.secondaryText.Location = new System.Drawing.Point(328, 128);
            this.secondaryText.Name = "secondaryText";
            this.secondaryText.Size = new System.Drawing.Size(300, 21);
            this.secondaryText.TabIndex = 14;
            // 
            // noteTextOne
            // 
            this.noteTextOne.Location = new System.Drawing.Point(328, 155);
            this.noteTextOne.Name = "noteTextOne";
            this.noteTextOne.Size = new System.Drawing.Size(300, 21);
            this.noteTextOne.TabIndex = 15;
            // 
            // noteTextTwo
            // 
            this.noteTextTwo.Location = new System.Drawing.Point(328, 182);
            this.noteTextTwo.Name = "noteTextTwo";
            this.noteTextTwo.Size = new System.Drawing.Size(300, 21);
            this.noteTextTwo.TabIndex = 16;
            // 
            // firstCheckBox
            // 
            this.firstCheckBox.Location = new System.Drawing.Point(328, 209);
            this.firstCheckBox.Name = "firstCheckBox";
            this.firstCheckBox.Size = new System.Drawing.Size(300, 21);
            this.firstCheckBox.TabIndex = 17;
            // 
            // secondCheckBox
            // 
            this.secondCheckBox.Location = new System.Drawing.Point(328, 236);
            this.secondCheckBox.Name = "secondCheckBox";
            this.secondCheckBox.Size = new System.Drawing.Size(300, 21);
            this.secondCheckBox.TabIndex = 18;
            // 
            // thirdCheckBox
            // 
            this.thirdCheckBox.Location = new System.Drawing.Point(328, 263);
            this.thirdCheckBox.Name = "thirdCheckBox";
            this.thirdCheckBox.Size = new System.Drawing.Size(300, 21);
            this.thirdCheckBox.TabIndex = 19;
            // 
            // confirmCheckBox
            // 
            this.confirmCheckBox.Location = new System.Drawing.Point(648, 20);
            this.confirmCheckBox.Name = "confirmCheckBox";
            this.confirmCheckBox.Size = new System.Drawing.Size(300, 21);
            this.confirmCheckBox.TabIndex = 20;
            this.confirmCheckBox.CheckedChanged += new System.EventHandler(this.OnConfirmChanged);
            // 
            // dueDate
            // 
            this.dueDate.Location = new System.Drawing.Point(648, 47);
            this.dueDate.Name = "dueDate";
            this.dueDate.Size = new System.Drawing.Size(300, 21);
            this.dueDate.TabIndex = 21;
            this.dueDate.ValueChanged += new System.EventHandler(this.OnDueDateChanged);
            // 
            // fourthDate
            // 
            this.fourthDate.Location = new System.Drawing.Point(648, 74);
            this.fourthDate.Name = "fourthDate";
            this.fourthDate.Size = new System.Drawing.Size(300, 21);
            this.fourthDate.TabIndex = 22;
            // 
            // firstRadio
            // 
            this.firstRadio.Location = new System.Drawing.Point(648, 101);
            this.firstRadio.Name = "firstRadio";
            this.firstRadio.Size = new System.Drawing.Size(300, 21);
            this.firstRadio.TabIndex = 23;
            this.firstRadio.CheckedChanged += new System.EventHandler(this.ToggleThirdGroup);
            // 
            // secondRadio
            // 
            this.secondRadio.Location = new System.Drawing.Point(648, 128);
            this.secondRadio.Name = "secondRadio";
            this.secondRadio.Size = new System.Drawing.Size(300, 21);
            this.secondRadio.TabIndex = 24;
            this.secondRadio.CheckedChanged += new System.EventHandler(this.ToggleFirstGroup);
            // 
            // thirdRadio
            // 
            this.thirdRadio.Location = new System.Drawing.Point(648, 155);
            this.thirdRadio.Name = "thirdRadio";
            this.thirdRadio.Size = new System.Drawing.Size(300, 21);
            this.thirdRadio.TabIndex = 25;
            // 
            // secondGroupRadio
            // 
            this.secondGroupRadio.Location = new System.Drawing.Point(648, 182);
            this.secondGroupRadio.Name = "secondGroupRadio";
            this.secondGroupRadio.Size = new System.Drawing.Size(300, 21);
            this.secondGroupRadio.TabIndex = 26;
            this.secondGroupRadio.CheckedChanged += new System.EventHandler(this.ToggleSecondGroup);
            // 
            // firstGroupBox
            // 
            this.firstGroupBox.Controls.Add(this.firstDate);
            this.firstGroupBox.Location = new System.Drawing.Point(648, 209);
            this.firstGroupBox.Name = "firstGroupBox";
            this.firstGroupBox.Size = new System.Drawing.Size(300, 50);
            this.firstGroupBox.TabIndex = 27;
            // 
            // firstDate
            // 
            this.firstDate.Location = new System.Drawing.Point(8, 20);
            this.firstDate.Name = "firstDate";
            this.firstDate.Size = new System.Drawing.Size(280, 21);
            this.firstDate.TabIndex = 0;
            // 
            // secondGroupBox
            // 
            this.secondGroupBox.Controls.Add(this.secondDate);
            this.secondGroupBox.Controls.Add(this.secondGroupText);
            this.secondGroupBox.Location = new System.Drawing.Point(648, 265);
            this.secondGroupBox.Name = "secondGroupBox";
            this.secondGroupBox.Size = new System.Drawing.Size(300, 80);
            this.secondGroupBox.TabIndex = 28;
            // 
            // secondDate
            // 
            this.secondDate.Location = new System.Drawing.Point(8, 20);
            this.secondDate.Name = "secondDate";
            this.secondDate.Size = new System.Drawing.Size(280, 21);
            this.secondDate.TabIndex = 0;
            // 
            // secondGroupText
            // 
            this.secondGroupText.Location = new System.Drawing.Point(8, 47);
            this.secondGroupText.Name = "secondGroupText";
            this.secondGroupText.Size = new System.Drawing.Size(280, 21);
            this.secondGroupText.TabIndex = 1;
            // 
            // thirdGroupBox
            // 
            this.thirdGroupBox.Controls.Add(this.thirdSearch);
            this.thirdGroupBox.Controls.Add(this.thirdDate);
            this.thirdGroupBox.Controls.Add(this.xtrSearchData5);
            this.thirdGroupBox.Location = new System.Drawing.Point(648, 351);
            this.thirdGroupBox.Name = "thirdGroupBox";
            this.thirdGroupBox.Size = new System.Drawing.Size(300, 100);
            this.thirdGroupBox.TabIndex = 29;
            // 
            // thirdSearch
            // 
            this.thirdSearch.Location = new System.Drawing.Point(8, 20);
            this.thirdSearch.Name = "thirdSearch";
            this.thirdSearch.Size = new System.Drawing.Size(280, 21);
            this.thirdSearch.TabIndex = 0;
            // 
            // thirdDate
            // 
            this.thirdDate.Location = new System.Drawing.Point(8, 47);
            this.thirdDate.Name = "thirdDate";
            this.thirdDate.Size = new System.Drawing.Size(280, 21);
            this.thirdDate.TabIndex = 1;
            // 
            // xtrSearchData5
            // 
            this.xtrSearchData5.Location = new System.Drawing.Point(8, 74);
            this.xtrSearchData5.Name = "xtrSearchData5";
            this.xtrSearchData5.Size = new System.Drawing.Size(280, 21);
            this.xtrSearchData5.TabIndex = 2;
            // 
            // SingleNotePaper
            // 
            this.ClientSize = new System.Drawing.Size(1130, 620);
            this.Controls.Add(this.relatedWindow);
            this.Controls.Add(this.imageData);
            this.Controls.Add(this.relateButtonThree);
            this.Controls.Add(this.relateButtonTwo);
            this.Controls.Add(this.relateButtonOne);
            this.Controls.Add(this.showEntryButton);
            this.Controls.Add(this.BtnCopy);
            this.Controls.Add(this.postedToggle);
            this.Controls.Add(this.dataButton);
            this.Controls.Add(this.groupSearchThree);
            this.Controls.Add(this.groupSearchTwo);
            this.Controls.Add(this.groupSearchOne);
            this.Controls.Add(this.securityCombo);
            this.Controls.Add(this.numberField);
            this.Controls.Add(this.referenceSearch);
            this.Controls.Add(this.DteBondDate);
            this.Controls.Add(this.noteDate);
            this.Controls.Add(this.uniqueNumber);
            this.Controls.Add(this.allowSaveNumber);
            this.Name = "SingleNotePaper";
            this.FormWillBeLoad += new System.EventHandler(this.OnFormLoad);
            this.FormLoaded += new System.EventHandler(this.LoadFormData);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.OnFormValidating);
            this.DataInsertedSuccessfully += new System.EventHandler(this.OnBondEntryChanged);
            this.DataUpdateSuccessfully += new System.EventHandler(this.OnBondCheckRequested);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Shown += new System.EventHandler(this.OnFormShown);
            ((System.ComponentModel.ISupportInitialize)(this.imageData)).EndInit();
            this.relatedWindow.ResumeLayout(false);
            this.relatedWindow.PerformLayout();
            this.firstGroupBox.ResumeLayout(false);
            this.firstGroupBox.PerformLayout();
            this.secondGroupBox.ResumeLayout(false);
            this.secondGroupBox.PerformLayout();
            this.thirdGroupBox.ResumeLayout(false);
            this.thirdGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
