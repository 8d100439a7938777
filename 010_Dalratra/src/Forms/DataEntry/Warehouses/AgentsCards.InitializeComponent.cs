// AgentsCards's designer part in its plainest form: the controls its other pieces declare, created, named, placed and added, and the handlers they name wired.

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class AgentsCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private void InitializeComponent()
        {
            this.cmbMainCategory = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.cmbSecondaryCategory = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.txtAccountName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtAgentCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtContactName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtEmail = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtFax = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtMobile = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtPostalCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.agentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtDescription = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.chkAutoAccount = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.groupAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.chkActive = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.btnNew = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.imgLogo = new Dalratra.Controls.EnterData.EnterImageData();
            this.cmbSecurityLevel = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.txtFirstName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtLastName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.numCreditLimit = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.agentTypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.txtCity = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtStreet = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtPhoneTwo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtWebsite = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtBankName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtBankAccount = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtIdNumber = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtTaxNumber = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.chkIsTaxable = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.navBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.separatorLeft = new Elegant.Ui.Separator();
            this.toggleDetails = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.separatorRight = new Elegant.Ui.Separator();
            this.toggleHistory = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.separatorBottom = new Elegant.Ui.Separator();
            this.groupGeneral = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.numOpeningBalance = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.groupAccounts = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.searchParentGroup = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.groupContact = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.chkNotify = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.gridCards = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.txtUniqueCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.searchCardKind = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.dateRegistered = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.dropDownActions = new Dalratra.Controls.GenaralControls.SpDropDown();
            this.txtSecondaryEmail = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtMail = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.groupFinancial = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.numDiscount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.numCommission = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.groupLimits = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.numMaxDebt = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.cmbCurrency = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.TxPhone = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.searchAccountLink = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.toggleActive = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.separatorMiddle = new Elegant.Ui.Separator();
            this.txtNote = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtReference = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.groupBanking = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.searchGeneral4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchGeneral3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchGeneral2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchGeneral1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchGeneral5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchExtra1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchExtra2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchExtra3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchExtra4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchExtra5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchExtra6 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.groupRegional = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.numTaxRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.numCreditDays = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.referenceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.referenceNameSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.chkIsVip = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.numSortOrder = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.cellStyleNormal = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.headerStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.cellStyleAlternate = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCards)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMainCategory
            // 
            this.cmbMainCategory.Location = new System.Drawing.Point(10, 10);
            this.cmbMainCategory.Name = "cmbMainCategory";
            this.cmbMainCategory.Size = new System.Drawing.Size(300, 21);
            this.cmbMainCategory.TabIndex = 0;
            // 
            // cmbSecondaryCategory
            // 
            this.cmbSecondaryCategory.Location = new System.Drawing.Point(10, 37);
            this.cmbSecondaryCategory.Name = "cmbSecondaryCategory";
            this.cmbSecondaryCategory.Size = new System.Drawing.Size(300, 21);
            this.cmbSecondaryCategory.TabIndex = 1;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(10, 64);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(300, 21);
            this.txtAccountName.TabIndex = 2;
            // 
            // txtAgentCode
            // 
            this.txtAgentCode.Location = new System.Drawing.Point(10, 91);
            this.txtAgentCode.Name = "txtAgentCode";
            this.txtAgentCode.Size = new System.Drawing.Size(300, 21);
            this.txtAgentCode.TabIndex = 3;
            // 
            // txtContactName
            // 
            this.txtContactName.Location = new System.Drawing.Point(10, 118);
            this.txtContactName.Name = "txtContactName";
            this.txtContactName.Size = new System.Drawing.Size(300, 21);
            this.txtContactName.TabIndex = 4;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(10, 145);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(300, 21);
            this.txtEmail.TabIndex = 5;
            // 
            // txtFax
            // 
            this.txtFax.Location = new System.Drawing.Point(10, 172);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(300, 21);
            this.txtFax.TabIndex = 6;
            // 
            // txtMobile
            // 
            this.txtMobile.Location = new System.Drawing.Point(10, 199);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(300, 21);
            this.txtMobile.TabIndex = 7;
            // 
            // txtPostalCode
            // 
            this.txtPostalCode.Location = new System.Drawing.Point(10, 226);
            this.txtPostalCode.Name = "txtPostalCode";
            this.txtPostalCode.Size = new System.Drawing.Size(300, 21);
            this.txtPostalCode.TabIndex = 8;
            // 
            // agentSearch
            // 
            this.agentSearch.Location = new System.Drawing.Point(10, 253);
            this.agentSearch.Name = "agentSearch";
            this.agentSearch.Size = new System.Drawing.Size(300, 21);
            this.agentSearch.TabIndex = 9;
            this.agentSearch.ValueChanged += new System.EventHandler(this.OnGuideChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(10, 280);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(300, 21);
            this.txtDescription.TabIndex = 10;
            // 
            // chkAutoAccount
            // 
            this.chkAutoAccount.Location = new System.Drawing.Point(10, 307);
            this.chkAutoAccount.Name = "chkAutoAccount";
            this.chkAutoAccount.Size = new System.Drawing.Size(300, 21);
            this.chkAutoAccount.TabIndex = 11;
            this.chkAutoAccount.CheckedChanged += new System.EventHandler(this.OnAutoAccountToggled);
            // 
            // groupAccountSearch
            // 
            this.groupAccountSearch.Location = new System.Drawing.Point(10, 334);
            this.groupAccountSearch.Name = "groupAccountSearch";
            this.groupAccountSearch.Size = new System.Drawing.Size(300, 21);
            this.groupAccountSearch.TabIndex = 12;
            // 
            // chkActive
            // 
            this.chkActive.Location = new System.Drawing.Point(10, 361);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new System.Drawing.Size(300, 21);
            this.chkActive.TabIndex = 13;
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(10, 388);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(120, 23);
            this.btnNew.TabIndex = 14;
            // 
            // imgLogo
            // 
            this.imgLogo.Location = new System.Drawing.Point(10, 417);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(130, 100);
            this.imgLogo.TabIndex = 15;
            // 
            // cmbSecurityLevel
            // 
            this.cmbSecurityLevel.Location = new System.Drawing.Point(10, 523);
            this.cmbSecurityLevel.Name = "cmbSecurityLevel";
            this.cmbSecurityLevel.Size = new System.Drawing.Size(300, 21);
            this.cmbSecurityLevel.TabIndex = 16;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(10, 550);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(300, 21);
            this.txtFirstName.TabIndex = 17;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(10, 577);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(300, 21);
            this.txtLastName.TabIndex = 18;
            // 
            // numCreditLimit
            // 
            this.numCreditLimit.Location = new System.Drawing.Point(10, 604);
            this.numCreditLimit.Name = "numCreditLimit";
            this.numCreditLimit.Size = new System.Drawing.Size(300, 21);
            this.numCreditLimit.TabIndex = 19;
            // 
            // agentTypeCombo
            // 
            this.agentTypeCombo.Location = new System.Drawing.Point(330, 10);
            this.agentTypeCombo.Name = "agentTypeCombo";
            this.agentTypeCombo.Size = new System.Drawing.Size(300, 21);
            this.agentTypeCombo.TabIndex = 20;
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(330, 37);
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(300, 21);
            this.txtCity.TabIndex = 21;
            // 
            // txtStreet
            // 
            this.txtStreet.Location = new System.Drawing.Point(330, 64);
            this.txtStreet.Name = "txtStreet";
            this.txtStreet.Size = new System.Drawing.Size(300, 21);
            this.txtStreet.TabIndex = 22;
            // 
            // txtPhoneTwo
            // 
            this.txtPhoneTwo.Location = new System.Drawing.Point(330, 91);
            this.txtPhoneTwo.Name = "txtPhoneTwo";
            this.txtPhoneTwo.Size = new System.Drawing.Size(300, 21);
            this.txtPhoneTwo.TabIndex = 23;
            // 
            // txtWebsite
            // 
            this.txtWebsite.Location = new System.Drawing.Point(330, 118);
            this.txtWebsite.Name = "txtWebsite";
            this.txtWebsite.Size = new System.Drawing.Size(300, 21);
            this.txtWebsite.TabIndex = 24;
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(330, 145);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(300, 21);
            this.txtBankName.TabIndex = 25;
            // 
            // txtBankAccount
            // 
            this.txtBankAccount.Location = new System.Drawing.Point(330, 172);
            this.txtBankAccount.Name = "txtBankAccount";
            this.txtBankAccount.Size = new System.Drawing.Size(300, 21);
            this.txtBankAccount.TabIndex = 26;
            // 
            // txtIdNumber
            // 
            this.txtIdNumber.Location = new System.Drawing.Point(330, 199);
            this.txtIdNumber.Name = "txtIdNumber";
            this.txtIdNumber.Size = new System.Drawing.Size(300, 21);
            this.txtIdNumber.TabIndex = 27;
            // 
            // txtTaxNumber
            // 
            this.txtTaxNumber.Location = new System.Drawing.Point(330, 226);
            this.txtTaxNumber.Name = "txtTaxNumber";
            this.txtTaxNumber.Size = new System.Drawing.Size(300, 21);
            this.txtTaxNumber.TabIndex = 28;
            // 
            // chkIsTaxable
            // 
            this.chkIsTaxable.Location = new System.Drawing.Point(330, 253);
            this.chkIsTaxable.Name = "chkIsTaxable";
            this.chkIsTaxable.Size = new System.Drawing.Size(300, 21);
            this.chkIsTaxable.TabIndex = 29;
            // 
            // navBar
            // 
            this.navBar.Location = new System.Drawing.Point(330, 280);
            this.navBar.Name = "navBar";
            this.navBar.Size = new System.Drawing.Size(300, 60);
            this.navBar.TabIndex = 30;
            // 
            // separatorLeft
            // 
            this.separatorLeft.Location = new System.Drawing.Point(330, 346);
            this.separatorLeft.Name = "separatorLeft";
            this.separatorLeft.Size = new System.Drawing.Size(300, 6);
            this.separatorLeft.TabIndex = 31;
            // 
            // toggleDetails
            // 
            this.toggleDetails.Location = new System.Drawing.Point(330, 358);
            this.toggleDetails.Name = "toggleDetails";
            this.toggleDetails.Size = new System.Drawing.Size(120, 23);
            this.toggleDetails.TabIndex = 32;
            // 
            // separatorRight
            // 
            this.separatorRight.Location = new System.Drawing.Point(330, 387);
            this.separatorRight.Name = "separatorRight";
            this.separatorRight.Size = new System.Drawing.Size(300, 6);
            this.separatorRight.TabIndex = 33;
            // 
            // toggleHistory
            // 
            this.toggleHistory.Location = new System.Drawing.Point(330, 399);
            this.toggleHistory.Name = "toggleHistory";
            this.toggleHistory.Size = new System.Drawing.Size(120, 23);
            this.toggleHistory.TabIndex = 34;
            // 
            // separatorBottom
            // 
            this.separatorBottom.Location = new System.Drawing.Point(330, 428);
            this.separatorBottom.Name = "separatorBottom";
            this.separatorBottom.Size = new System.Drawing.Size(300, 6);
            this.separatorBottom.TabIndex = 35;
            // 
            // groupGeneral
            // 
            this.groupGeneral.Location = new System.Drawing.Point(330, 440);
            this.groupGeneral.Name = "groupGeneral";
            this.groupGeneral.Size = new System.Drawing.Size(300, 60);
            this.groupGeneral.TabIndex = 36;
            // 
            // numOpeningBalance
            // 
            this.numOpeningBalance.Location = new System.Drawing.Point(330, 506);
            this.numOpeningBalance.Name = "numOpeningBalance";
            this.numOpeningBalance.Size = new System.Drawing.Size(300, 21);
            this.numOpeningBalance.TabIndex = 37;
            // 
            // groupAccounts
            // 
            this.groupAccounts.Location = new System.Drawing.Point(330, 533);
            this.groupAccounts.Name = "groupAccounts";
            this.groupAccounts.Size = new System.Drawing.Size(300, 60);
            this.groupAccounts.TabIndex = 38;
            // 
            // searchParentGroup
            // 
            this.searchParentGroup.Location = new System.Drawing.Point(330, 599);
            this.searchParentGroup.Name = "searchParentGroup";
            this.searchParentGroup.Size = new System.Drawing.Size(300, 21);
            this.searchParentGroup.TabIndex = 39;
            this.searchParentGroup.ValueChanged += new System.EventHandler(this.OnParentAgentChanged);
            // 
            // groupContact
            // 
            this.groupContact.Location = new System.Drawing.Point(650, 10);
            this.groupContact.Name = "groupContact";
            this.groupContact.Size = new System.Drawing.Size(300, 60);
            this.groupContact.TabIndex = 40;
            // 
            // chkNotify
            // 
            this.chkNotify.Location = new System.Drawing.Point(650, 76);
            this.chkNotify.Name = "chkNotify";
            this.chkNotify.Size = new System.Drawing.Size(300, 21);
            this.chkNotify.TabIndex = 41;
            // 
            // gridCards
            // 
            this.gridCards.Location = new System.Drawing.Point(650, 103);
            this.gridCards.Name = "gridCards";
            this.gridCards.Size = new System.Drawing.Size(600, 200);
            this.gridCards.TabIndex = 42;
            // 
            // txtUniqueCode
            // 
            this.txtUniqueCode.Location = new System.Drawing.Point(650, 309);
            this.txtUniqueCode.Name = "txtUniqueCode";
            this.txtUniqueCode.Size = new System.Drawing.Size(300, 21);
            this.txtUniqueCode.TabIndex = 43;
            // 
            // searchCardKind
            // 
            this.searchCardKind.Location = new System.Drawing.Point(650, 336);
            this.searchCardKind.Name = "searchCardKind";
            this.searchCardKind.Size = new System.Drawing.Size(300, 21);
            this.searchCardKind.TabIndex = 44;
            // 
            // dateRegistered
            // 
            this.dateRegistered.Location = new System.Drawing.Point(650, 363);
            this.dateRegistered.Name = "dateRegistered";
            this.dateRegistered.Size = new System.Drawing.Size(300, 21);
            this.dateRegistered.TabIndex = 45;
            // 
            // dropDownActions
            // 
            this.dropDownActions.Location = new System.Drawing.Point(650, 390);
            this.dropDownActions.Name = "dropDownActions";
            this.dropDownActions.Size = new System.Drawing.Size(120, 23);
            this.dropDownActions.TabIndex = 46;
            // 
            // txtSecondaryEmail
            // 
            this.txtSecondaryEmail.Location = new System.Drawing.Point(650, 419);
            this.txtSecondaryEmail.Name = "txtSecondaryEmail";
            this.txtSecondaryEmail.Size = new System.Drawing.Size(300, 21);
            this.txtSecondaryEmail.TabIndex = 47;
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(650, 446);
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new System.Drawing.Size(300, 21);
            this.txtMail.TabIndex = 48;
            // 
            // groupFinancial
            // 
            this.groupFinancial.Location = new System.Drawing.Point(650, 473);
            this.groupFinancial.Name = "groupFinancial";
            this.groupFinancial.Size = new System.Drawing.Size(300, 60);
            this.groupFinancial.TabIndex = 49;
            // 
            // numDiscount
            // 
            this.numDiscount.Location = new System.Drawing.Point(650, 539);
            this.numDiscount.Name = "numDiscount";
            this.numDiscount.Size = new System.Drawing.Size(300, 21);
            this.numDiscount.TabIndex = 50;
            // 
            // numCommission
            // 
            this.numCommission.Location = new System.Drawing.Point(650, 566);
            this.numCommission.Name = "numCommission";
            this.numCommission.Size = new System.Drawing.Size(300, 21);
            this.numCommission.TabIndex = 51;
            // 
            // groupLimits
            // 
            this.groupLimits.Location = new System.Drawing.Point(1270, 10);
            this.groupLimits.Name = "groupLimits";
            this.groupLimits.Size = new System.Drawing.Size(300, 60);
            this.groupLimits.TabIndex = 52;
            // 
            // numMaxDebt
            // 
            this.numMaxDebt.Location = new System.Drawing.Point(1270, 76);
            this.numMaxDebt.Name = "numMaxDebt";
            this.numMaxDebt.Size = new System.Drawing.Size(300, 21);
            this.numMaxDebt.TabIndex = 53;
            // 
            // cmbCurrency
            // 
            this.cmbCurrency.Location = new System.Drawing.Point(1270, 103);
            this.cmbCurrency.Name = "cmbCurrency";
            this.cmbCurrency.Size = new System.Drawing.Size(300, 21);
            this.cmbCurrency.TabIndex = 54;
            // 
            // TxPhone
            // 
            this.TxPhone.Location = new System.Drawing.Point(1270, 130);
            this.TxPhone.Name = "TxPhone";
            this.TxPhone.Size = new System.Drawing.Size(300, 21);
            this.TxPhone.TabIndex = 55;
            // 
            // searchAccountLink
            // 
            this.searchAccountLink.Location = new System.Drawing.Point(1270, 157);
            this.searchAccountLink.Name = "searchAccountLink";
            this.searchAccountLink.Size = new System.Drawing.Size(300, 21);
            this.searchAccountLink.TabIndex = 56;
            // 
            // toggleActive
            // 
            this.toggleActive.Location = new System.Drawing.Point(1270, 184);
            this.toggleActive.Name = "toggleActive";
            this.toggleActive.Size = new System.Drawing.Size(120, 23);
            this.toggleActive.TabIndex = 57;
            // 
            // separatorMiddle
            // 
            this.separatorMiddle.Location = new System.Drawing.Point(1270, 213);
            this.separatorMiddle.Name = "separatorMiddle";
            this.separatorMiddle.Size = new System.Drawing.Size(300, 6);
            this.separatorMiddle.TabIndex = 58;
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(1270, 225);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(300, 21);
            this.txtNote.TabIndex = 59;
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(1270, 252);
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(300, 21);
            this.txtReference.TabIndex = 60;
            // 
            // groupBanking
            // 
            this.groupBanking.Location = new System.Drawing.Point(1270, 279);
            this.groupBanking.Name = "groupBanking";
            this.groupBanking.Size = new System.Drawing.Size(300, 60);
            this.groupBanking.TabIndex = 61;
            // 
            // searchGeneral4
            // 
            this.searchGeneral4.Location = new System.Drawing.Point(1270, 345);
            this.searchGeneral4.Name = "searchGeneral4";
            this.searchGeneral4.Size = new System.Drawing.Size(300, 21);
            this.searchGeneral4.TabIndex = 62;
            // 
            // searchGeneral3
            // 
            this.searchGeneral3.Location = new System.Drawing.Point(1270, 372);
            this.searchGeneral3.Name = "searchGeneral3";
            this.searchGeneral3.Size = new System.Drawing.Size(300, 21);
            this.searchGeneral3.TabIndex = 63;
            // 
            // searchGeneral2
            // 
            this.searchGeneral2.Location = new System.Drawing.Point(1270, 399);
            this.searchGeneral2.Name = "searchGeneral2";
            this.searchGeneral2.Size = new System.Drawing.Size(300, 21);
            this.searchGeneral2.TabIndex = 64;
            // 
            // searchGeneral1
            // 
            this.searchGeneral1.Location = new System.Drawing.Point(1270, 426);
            this.searchGeneral1.Name = "searchGeneral1";
            this.searchGeneral1.Size = new System.Drawing.Size(300, 21);
            this.searchGeneral1.TabIndex = 65;
            // 
            // searchGeneral5
            // 
            this.searchGeneral5.Location = new System.Drawing.Point(1270, 453);
            this.searchGeneral5.Name = "searchGeneral5";
            this.searchGeneral5.Size = new System.Drawing.Size(300, 21);
            this.searchGeneral5.TabIndex = 66;
            // 
            // searchExtra1
            // 
            this.searchExtra1.Location = new System.Drawing.Point(1270, 480);
            this.searchExtra1.Name = "searchExtra1";
            this.searchExtra1.Size = new System.Drawing.Size(300, 21);
            this.searchExtra1.TabIndex = 67;
            // 
            // searchExtra2
            // 
            this.searchExtra2.Location = new System.Drawing.Point(1270, 507);
            this.searchExtra2.Name = "searchExtra2";
            this.searchExtra2.Size = new System.Drawing.Size(300, 21);
            this.searchExtra2.TabIndex = 68;
            // 
            // searchExtra3
            // 
            this.searchExtra3.Location = new System.Drawing.Point(1270, 534);
            this.searchExtra3.Name = "searchExtra3";
            this.searchExtra3.Size = new System.Drawing.Size(300, 21);
            this.searchExtra3.TabIndex = 69;
            // 
            // searchExtra4
            // 
            this.searchExtra4.Location = new System.Drawing.Point(1270, 561);
            this.searchExtra4.Name = "searchExtra4";
            this.searchExtra4.Size = new System.Drawing.Size(300, 21);
            this.searchExtra4.TabIndex = 70;
            // 
            // searchExtra5
            // 
            this.searchExtra5.Location = new System.Drawing.Point(1270, 588);
            this.searchExtra5.Name = "searchExtra5";
            this.searchExtra5.Size = new System.Drawing.Size(300, 21);
            this.searchExtra5.TabIndex = 71;
            // 
            // searchExtra6
            // 
            this.searchExtra6.Location = new System.Drawing.Point(1270, 615);
            this.searchExtra6.Name = "searchExtra6";
            this.searchExtra6.Size = new System.Drawing.Size(300, 21);
            this.searchExtra6.TabIndex = 72;
            // 
            // groupRegional
            // 
            this.groupRegional.Location = new System.Drawing.Point(1590, 10);
            this.groupRegional.Name = "groupRegional";
            this.groupRegional.Size = new System.Drawing.Size(300, 60);
            this.groupRegional.TabIndex = 73;
            // 
            // numTaxRate
            // 
            this.numTaxRate.Location = new System.Drawing.Point(1590, 76);
            this.numTaxRate.Name = "numTaxRate";
            this.numTaxRate.Size = new System.Drawing.Size(300, 21);
            this.numTaxRate.TabIndex = 74;
            // 
            // numCreditDays
            // 
            this.numCreditDays.Location = new System.Drawing.Point(1590, 103);
            this.numCreditDays.Name = "numCreditDays";
            this.numCreditDays.Size = new System.Drawing.Size(300, 21);
            this.numCreditDays.TabIndex = 75;
            // 
            // referenceSearch
            // 
            this.referenceSearch.Location = new System.Drawing.Point(1590, 130);
            this.referenceSearch.Name = "referenceSearch";
            this.referenceSearch.Size = new System.Drawing.Size(300, 21);
            this.referenceSearch.TabIndex = 76;
            // 
            // referenceNameSearch
            // 
            this.referenceNameSearch.Location = new System.Drawing.Point(1590, 157);
            this.referenceNameSearch.Name = "referenceNameSearch";
            this.referenceNameSearch.Size = new System.Drawing.Size(300, 21);
            this.referenceNameSearch.TabIndex = 77;
            // 
            // chkIsVip
            // 
            this.chkIsVip.Location = new System.Drawing.Point(1590, 184);
            this.chkIsVip.Name = "chkIsVip";
            this.chkIsVip.Size = new System.Drawing.Size(300, 21);
            this.chkIsVip.TabIndex = 78;
            // 
            // numSortOrder
            // 
            this.numSortOrder.Location = new System.Drawing.Point(1590, 211);
            this.numSortOrder.Name = "numSortOrder";
            this.numSortOrder.Size = new System.Drawing.Size(300, 21);
            this.numSortOrder.TabIndex = 79;
            this.gridCards.DefaultCol.CellStyle = this.cellStyleNormal;
            this.gridCards.DefaultCol.ColHdrStyle = this.headerStyle;
            this.gridCards.RowTextCol.CellStyle = this.cellStyleAlternate;
            // 
            // AgentsCards
            // 
            this.ClientSize = new System.Drawing.Size(1920, 680);
            this.Controls.Add(this.numSortOrder);
            this.Controls.Add(this.chkIsVip);
            this.Controls.Add(this.referenceNameSearch);
            this.Controls.Add(this.referenceSearch);
            this.Controls.Add(this.numCreditDays);
            this.Controls.Add(this.numTaxRate);
            this.Controls.Add(this.groupRegional);
            this.Controls.Add(this.searchExtra6);
            this.Controls.Add(this.searchExtra5);
            this.Controls.Add(this.searchExtra4);
            this.Controls.Add(this.searchExtra3);
            this.Controls.Add(this.searchExtra2);
            this.Controls.Add(this.searchExtra1);
            this.Controls.Add(this.searchGeneral5);
            this.Controls.Add(this.searchGeneral1);
            this.Controls.Add(this.searchGeneral2);
            this.Controls.Add(this.searchGeneral3);
            this.Controls.Add(this.searchGeneral4);
            this.Controls.Add(this.groupBanking);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.separatorMiddle);
            this.Controls.Add(this.toggleActive);
            this.Controls.Add(this.searchAccountLink);
            this.Controls.Add(this.TxPhone);
            this.Controls.Add(this.cmbCurrency);
            this.Controls.Add(this.numMaxDebt);
            this.Controls.Add(this.groupLimits);
            this.Controls.Add(this.numCommission);
            this.Controls.Add(this.numDiscount);
            this.Controls.Add(this.groupFinancial);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.txtSecondaryEmail);
            this.Controls.Add(this.dropDownActions);
            this.Controls.Add(this.dateRegistered);
            this.Controls.Add(this.searchCardKind);
            this.Controls.Add(this.txtUniqueCode);
            this.Controls.Add(this.gridCards);
            this.Controls.Add(this.chkNotify);
            this.Controls.Add(this.groupContact);
            this.Controls.Add(this.searchParentGroup);
            this.Controls.Add(this.groupAccounts);
            this.Controls.Add(this.numOpeningBalance);
            this.Controls.Add(this.groupGeneral);
            this.Controls.Add(this.separatorBottom);
            this.Controls.Add(this.toggleHistory);
            this.Controls.Add(this.separatorRight);
            this.Controls.Add(this.toggleDetails);
            this.Controls.Add(this.separatorLeft);
            this.Controls.Add(this.navBar);
            this.Controls.Add(this.chkIsTaxable);
            this.Controls.Add(this.txtTaxNumber);
            this.Controls.Add(this.txtIdNumber);
            this.Controls.Add(this.txtBankAccount);
            this.Controls.Add(this.txtBankName);
            this.Controls.Add(this.txtWebsite);
            this.Controls.Add(this.txtPhoneTwo);
            this.Controls.Add(this.txtStreet);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.agentTypeCombo);
            this.Controls.Add(this.numCreditLimit);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.cmbSecurityLevel);
            this.Controls.Add(this.imgLogo);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.chkActive);
            this.Controls.Add(this.groupAccountSearch);
            this.Controls.Add(this.chkAutoAccount);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.agentSearch);
            this.Controls.Add(this.txtPostalCode);
            this.Controls.Add(this.txtMobile);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.txtContactName);
            this.Controls.Add(this.txtAgentCode);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.cmbSecondaryCategory);
            this.Controls.Add(this.cmbMainCategory);
            this.Name = "AgentsCards";
            this.BeforeDataDelete += new System.ComponentModel.CancelEventHandler(this.CheckBeforeClosing);
            this.BeforeDataDelete += new System.ComponentModel.CancelEventHandler(this.CheckBeforeSaving);
            this.DataUpdateSuccessfully += new System.EventHandler(this.ExecuteAndCheckTax);
            this.DataWillBeInserted += new BooleanEventHandler(this.OnAccountsCreating);
            this.DataRecordNew += new System.EventHandler(this.OnNewRecord);
            this.DataRecordLoaded += new System.EventHandler(this.ClearAccountSearches);
            this.FormLoaded += new System.EventHandler(this.OnLookupsLoaded);
            this.Load += new System.EventHandler(this.ApplyUniqueRules);
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCards)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
