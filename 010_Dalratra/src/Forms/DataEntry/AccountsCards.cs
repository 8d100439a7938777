/*
 * Builds the account card of a tree of accounts, whose controls save into TR_ACCOUNTS fields named
 * by each control's SaveInField. The base form raises DataRecordNew, DataRecordLoaded and the
 * insert and update success events. The handlers here fill the code and closing account from the
 * chosen parent group, gate the related-balances button, and run a tax check on each saved record.
 * Load turns the uniqueness of name, other name and tax number on or off from general settings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsXtra;
using Controls = Dalratra.Controls;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.DataEntry
{
    public class AccountsCards : InheritsDalratra.FormDataEntryDalratra
    {
        private Controls.EnterDataDalratra.XtrDataText TxtCode;
        private Controls.EnterDataDalratra.XtrDataText TxtName;
        private Controls.EnterDataDalratra.XtrDataText TxtOtherName;
        private Controls.EnterDataXtra.XtrSearchData SrhParent;
        private Controls.EnterDataXtra.XtrSearchData SrhClosingAccount;
        private Controls.EnterDataDalratra.XtrDataText TxtComment;
        public Controls.EnterDataXtra.XtrSearchData SrhCurrency;
        private Controls.EnterDataXtra.XtrSearchData SrhCostCenter;
        private Controls.EnterDataXtra.XtrSearchData SrhProject;
        private Controls.EnterDataXtra.XtrSearchData SrhBranch;
        private Controls.Ribbon.ObdavoButton BtnChangeImage;
        private Controls.EnterData.EnterImageData ImgLogo;
        private Controls.EnterDataXtra.SecurityComboBox CmbType;
        private Controls.Ribbon.ObdavoButton BtnRelatedBalances;
        private Controls.EnterData.EnterCheckBoxData ChkAutoClosure;
        private Controls.EnterDataXtra.XtrDataNumber NumCreditorSource;
        private Controls.EnterDataXtra.XtrDataNumber NumDebtorSource;
        private Controls.Ribbon.ObdavoGroupBox GrpOpeningBalance;
        private Controls.EnterDataDalratra.XtrDataText TxtTaxNumber;
        private Controls.EnterDataXtra.XtrDataNumber NumCreditorOrigin;
        private Controls.EnterDataXtra.XtrDataNumber NumDebtorOrigin;

        public AccountsCards()
        {
            InitializeComponent();

            this.BtnPrint.Image = Classes.ProgramResource.BTPrint1;

            this.DataInsertedSuccessfully += OnDataInsertedSuccessfully;
            this.DataUpdateSuccessfully += OnDataUpdateSuccessfully;
            // Only the next assignment depends on this flag: users with LockAccounts read records
            // through the view that GroupOperations returns.
            if (DatabaseProperties.CurrentUser.LockAccounts)
            this.ViewSource = Dalratra.Classes.DatabaseValues.GroupOperations.GetViewName(174);
        }

        /// <summary>
        /// Insert and update both pass the current record's guide to CheckTaxForAccount, so the
        /// check runs after every successful save.
        /// </summary>
        private void OnDataUpdateSuccessfully(object c, EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckTaxForAccount(CurrentGuide);
        }

        private void OnDataInsertedSuccessfully(object c , EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckTaxForAccount(CurrentGuide);
        }

        /// <summary>
        /// The check on InShowData keeps the code of a record being loaded from being overwritten.
        /// An empty parent clears the code rather than leaving a stale one.
        /// </summary>
        private void SetAccountCode()
        {
            if (InShowData == false)
            {
                if (SrhParent.Value.Length > 0)
                    TxtCode.Text = Dalratra.Classes.DatabaseValues.NewAccountCode(SrhParent.Value, 1);
                else TxtCode.Text = "";
            }
        }

        /// <summary>
        /// A new record has no saved balances yet, so the button stays off until DataRecordLoaded
        /// enables it again.
        /// </summary>
        private void OnDataRecordNew(object c, EventArgs e)
        {
            BtnRelatedBalances.Enabled = false;

            SetAccountCode();
        }

        /// <summary>
        /// SetAccountCode runs first. The closing account is then copied from the parent, but only
        /// when a parent is chosen, so clearing the parent keeps the current closing account.
        /// </summary>
        private void SrhParent_ValueChanged(object c, EventArgs e)
        {
            SetAccountCode();
            if (SrhParent.Value.Length > 0)
                SrhClosingAccount.Value = Dalratra.Classes.DatabaseValues.AccountClosingAccount(SrhParent.Value);
        }

        private void AccountsCards_Load(object c, EventArgs e)
        {
            // An empty CurrentGuide means no record is loaded, so leftover dynamic search text
            // becomes the default name.
            if (CurrentGuide.Length == 0 && Classes.Statics.DynamicSearchText.Length > 0)
                TxtName.Text = Classes.Statics.DynamicSearchText;

            // Uniqueness is the inverse of the setting. When the setting is true, duplicate values
            // are accepted.
            TxtTaxNumber.IsUnique = !DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(352114));

            TxtName.IsUnique = TxtOtherName.IsUnique =
                    !DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(351076));
        }

        private void BtnRelatedBalances_Click(object c, EventArgs e)
        {
            new FrmReconciliation().ShowMe(ICardType.NormalAccounts, CurrentGuide);
        }

        private void OnDataRecordLoaded(object c, EventArgs e)
        {
            // A non-admin whose CurrentSecurity is above ShowBalance sees the button disabled.
            // Main accounts disable it for every user.
            BtnRelatedBalances.Enabled =
                !Dalratra.Classes.DatabaseValues.IsMainAccount(CurrentGuide) && (Classes.Statics.IsAdminGroup || !(CurrentSecurity > AccessLevel.ShowBalance));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// TxtName receives new text from the base form, SrhParent is the main card control, and
        /// SrhParent's ValueChanged drives code generation.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxtCode = new Controls.EnterDataDalratra.XtrDataText();
            this.TxtName = new Controls.EnterDataDalratra.XtrDataText();
            this.TxtOtherName = new Controls.EnterDataDalratra.XtrDataText();
            this.SrhParent = new Controls.EnterDataXtra.XtrSearchData();
            this.SrhClosingAccount = new Controls.EnterDataXtra.XtrSearchData();
            this.TxtComment = new Controls.EnterDataDalratra.XtrDataText();
            this.SrhCurrency = new Controls.EnterDataXtra.XtrSearchData();
            this.SrhCostCenter = new Controls.EnterDataXtra.XtrSearchData();
            this.SrhProject = new Controls.EnterDataXtra.XtrSearchData();
            this.SrhBranch = new Controls.EnterDataXtra.XtrSearchData();
            this.BtnChangeImage = new Controls.Ribbon.ObdavoButton();
            this.ImgLogo = new Controls.EnterData.EnterImageData();
            this.CmbType = new Controls.EnterDataXtra.SecurityComboBox();
            this.BtnRelatedBalances = new Controls.Ribbon.ObdavoButton();
            this.ChkAutoClosure = new Controls.EnterData.EnterCheckBoxData();
            this.NumCreditorSource = new Controls.EnterDataXtra.XtrDataNumber();
            this.NumDebtorSource = new Controls.EnterDataXtra.XtrDataNumber();
            this.GrpOpeningBalance = new Controls.Ribbon.ObdavoGroupBox();
            this.NumCreditorOrigin = new Controls.EnterDataXtra.XtrDataNumber();
            this.NumDebtorOrigin = new Controls.EnterDataXtra.XtrDataNumber();
            this.TxtTaxNumber = new Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgLogo)).BeginInit();
            this.GrpOpeningBalance.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(580, 487);
            this.BtnClose.TabIndex = 18;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(486, 487);
            this.BtnDelete.TabIndex = 17;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(392, 487);
            this.BtnUpdate.TabIndex = 16;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(298, 487);
            this.BtnNew.TabIndex = 15;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(204, 487);
            this.BtnInsert.TabIndex = 14;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(494, 256);
            this.BtnPrint.Size = new System.Drawing.Size(170, 23);
            this.BtnPrint.TabIndex = 20;
            this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // TxtCode
            // 
            this.TxtCode.ActivateAltAction = false;
            this.TxtCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtCode.CharsList = "";
            this.TxtCode.ClearOnNew = true;
            this.TxtCode.Guide = Strings.GetString2(1002474);
            this.TxtCode.IsNeeded = true;
            this.TxtCode.IsUnique = true;
            this.TxtCode.KeyboardLayout = Strings.GetString2(171806);
            this.TxtCode.Label = "كود الحساب";
            this.TxtCode.Location = new System.Drawing.Point(21, 46);
            this.TxtCode.MaxLength = 256;
            this.TxtCode.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtCode.Name = Strings.GetString2(171162);
            this.TxtCode.RelatedLabel = null;
            this.TxtCode.ReserveWord = "";
            this.TxtCode.SaveInField = "CODE";
            this.TxtCode.Size = new System.Drawing.Size(339, 21);
            this.TxtCode.TabIndex = 1;
            this.TxtCode.TextBoxWidth = 144;
            this.TxtCode.ValueEquation = "";
            this.TxtCode.Word = "كود الحساب";
            // 
            // TxtName
            // 
            this.TxtName.ActivateAltAction = false;
            this.TxtName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtName.CharsList = "";
            this.TxtName.ClearOnNew = true;
            this.TxtName.Guide = Strings.GetString2(1002550);
            this.TxtName.IsNeeded = true;
            this.TxtName.IsUnique = true;
            this.TxtName.KeyboardLayout = Strings.GetString2(171806);
            this.TxtName.Label = "الاسم";
            this.TxtName.Location = new System.Drawing.Point(21, 78);
            this.TxtName.MaxLength = 256;
            this.TxtName.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtName.Name = Strings.GetString2(112116);
            this.TxtName.RelatedLabel = null;
            this.TxtName.ReserveWord = "";
            this.TxtName.SaveInField = "AC_NAME";
            this.TxtName.Size = new System.Drawing.Size(415, 21);
            this.TxtName.TabIndex = 3;
            this.TxtName.TextBoxWidth = 214;
            this.TxtName.ValueEquation = "";
            this.TxtName.Word = "الاسم";
            // 
            // TxtOtherName
            // 
            this.TxtOtherName.ActivateAltAction = false;
            this.TxtOtherName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtOtherName.CharsList = "";
            this.TxtOtherName.ClearOnNew = true;
            this.TxtOtherName.Guide = Strings.GetString2(1002626);
            this.TxtOtherName.IsNeeded = false;
            this.TxtOtherName.IsUnique = true;
            this.TxtOtherName.KeyboardLayout = Strings.GetString2(171806);
            this.TxtOtherName.Label = "الاسم لاغة اخرى";
            this.TxtOtherName.Location = new System.Drawing.Point(21, 110);
            this.TxtOtherName.MaxLength = 256;
            this.TxtOtherName.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtOtherName.Name = Strings.GetString2(111996);
            this.TxtOtherName.RelatedLabel = null;
            this.TxtOtherName.ReserveWord = "";
            this.TxtOtherName.SaveInField = "Name";
            this.TxtOtherName.Size = new System.Drawing.Size(415, 21);
            this.TxtOtherName.TabIndex = 4;
            this.TxtOtherName.TextBoxWidth = 214;
            this.TxtOtherName.ValueEquation = "";
            this.TxtOtherName.Word = "الاسم لاغة اخرى";
            // 
            // SrhParent
            // 
            this.SrhParent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhParent.ClearOnNew = false;
            this.SrhParent.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhParent.DefaultValue = "";
            this.SrhParent.Guide = Strings.GetString2(1002702);
            this.SrhParent.IsNeeded = false;
            this.SrhParent.IsUnique = false;
            this.SrhParent.KeyboardLayout = Strings.GetString2(171806);
            this.SrhParent.Label = "المجموعة الرئيسية";
            this.SrhParent.Location = new System.Drawing.Point(21, 142);
            this.SrhParent.MaxLength = 256;
            this.SrhParent.Name = Strings.GetString2(111852);
            this.SrhParent.RelatedLabel = null;
            this.SrhParent.SaveInField = "PARENTGUIDE";
            this.SrhParent.SearchAutoType = ICardType.MainAccounts;
            this.SrhParent.SearchCondition = "";
            this.SrhParent.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhParent.Size = new System.Drawing.Size(415, 21);
            this.SrhParent.TabIndex = 5;
            this.SrhParent.Text = Strings.GetString2(8186);
            this.SrhParent.TextBoxWidth = 214;
            this.SrhParent.Value = "";
            this.SrhParent.ValueEquation = "";
            this.SrhParent.Word = "المجموعة الرئيسية";
            this.SrhParent.ValueChanged += new System.EventHandler(this.SrhParent_ValueChanged);
            // 
            // SrhClosingAccount
            // 
            this.SrhClosingAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhClosingAccount.ClearOnNew = false;
            this.SrhClosingAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhClosingAccount.DefaultValue = "";
            this.SrhClosingAccount.Guide = Strings.GetString2(1002778);
            this.SrhClosingAccount.IsNeeded = true;
            this.SrhClosingAccount.IsUnique = false;
            this.SrhClosingAccount.KeyboardLayout = Strings.GetString2(171806);
            this.SrhClosingAccount.Label = "حساب المقابل في القيود الختامية";
            this.SrhClosingAccount.Location = new System.Drawing.Point(21, 174);
            this.SrhClosingAccount.MaxLength = 256;
            this.SrhClosingAccount.Name = Strings.GetString2(1002854);
            this.SrhClosingAccount.RelatedLabel = null;
            this.SrhClosingAccount.SaveInField = "MainClosingAccount";
            this.SrhClosingAccount.SearchAutoType = ICardType.ClosingAccounts;
            this.SrhClosingAccount.SearchCondition = "";
            this.SrhClosingAccount.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhClosingAccount.Size = new System.Drawing.Size(415, 21);
            this.SrhClosingAccount.TabIndex = 6;
            this.SrhClosingAccount.Text = Strings.GetString2(8186);
            this.SrhClosingAccount.TextBoxWidth = 214;
            this.SrhClosingAccount.Value = "";
            this.SrhClosingAccount.ValueEquation = "";
            this.SrhClosingAccount.Word = "حساب المقابل في القيود الختامية";
            // 
            // TxtComment
            // 
            this.TxtComment.ActivateAltAction = false;
            this.TxtComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtComment.CharsList = "";
            this.TxtComment.ClearOnNew = true;
            this.TxtComment.Guide = Strings.GetString2(1002892);
            this.TxtComment.IsNeeded = false;
            this.TxtComment.IsUnique = false;
            this.TxtComment.KeyboardLayout = Strings.GetString2(171806);
            this.TxtComment.Label = "البيان";
            this.TxtComment.Location = new System.Drawing.Point(21, 444);
            this.TxtComment.MaxLength = 256;
            this.TxtComment.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtComment.Multiline = true;
            this.TxtComment.Name = Strings.GetString2(32314);
            this.TxtComment.RelatedLabel = null;
            this.TxtComment.ReserveWord = "";
            this.TxtComment.SaveInField = "البيان";
            this.TxtComment.Size = new System.Drawing.Size(643, 35);
            this.TxtComment.TabIndex = 13;
            this.TxtComment.TextBoxWidth = 448;
            this.TxtComment.ValueEquation = "";
            this.TxtComment.Word = "البيان";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCurrency.DefaultValue = "";
            this.SrhCurrency.Guide = Strings.GetString2(1002968);
            this.SrhCurrency.IsNeeded = false;
            this.SrhCurrency.IsUnique = false;
            this.SrhCurrency.KeyboardLayout = Strings.GetString2(171806);
            this.SrhCurrency.Label = "رمز العملة";
            this.SrhCurrency.Location = new System.Drawing.Point(21, 238);
            this.SrhCurrency.MaxLength = 256;
            this.SrhCurrency.Name = Strings.GetString2(30880);
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.SaveInField = "Coin";
            this.SrhCurrency.SearchAutoType = ICardType.Currency;
            this.SrhCurrency.SearchCondition = "";
            this.SrhCurrency.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCurrency.Size = new System.Drawing.Size(415, 21);
            this.SrhCurrency.TabIndex = 8;
            this.SrhCurrency.Text = Strings.GetString2(8186);
            this.SrhCurrency.TextBoxWidth = 220;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.ValueEquation = "";
            this.SrhCurrency.Word = "رمز العملة";
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhCostCenter.ClearOnNew = false;
            this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.Guide = Strings.GetString2(1003044);
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.KeyboardLayout = Strings.GetString2(171806);
            this.SrhCostCenter.Label = "حس.مرك.تكاليف";
            this.SrhCostCenter.Location = new System.Drawing.Point(21, 270);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = Strings.GetString2(236400);
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = "COST_CENTER";
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            this.SrhCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCostCenter.Size = new System.Drawing.Size(415, 21);
            this.SrhCostCenter.TabIndex = 9;
            this.SrhCostCenter.Text = Strings.GetString2(8186);
            this.SrhCostCenter.TextBoxWidth = 220;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = "حس.مرك.تكاليف";
            // 
            // SrhProject
            // 
            this.SrhProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhProject.ClearOnNew = false;
            this.SrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhProject.DefaultValue = "";
            this.SrhProject.Guide = Strings.GetString2(1003120);
            this.SrhProject.IsNeeded = false;
            this.SrhProject.IsUnique = false;
            this.SrhProject.KeyboardLayout = Strings.GetString2(171806);
            this.SrhProject.Label = "المشروع";
            this.SrhProject.Location = new System.Drawing.Point(21, 302);
            this.SrhProject.MaxLength = 256;
            this.SrhProject.Name = Strings.GetString2(784988);
            this.SrhProject.RelatedLabel = null;
            this.SrhProject.SaveInField = "PROJECT";
            this.SrhProject.SearchAutoType = ICardType.Projects;
            this.SrhProject.SearchCondition = "";
            this.SrhProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhProject.Size = new System.Drawing.Size(415, 21);
            this.SrhProject.TabIndex = 10;
            this.SrhProject.Text = Strings.GetString2(8186);
            this.SrhProject.TextBoxWidth = 220;
            this.SrhProject.Value = "";
            this.SrhProject.ValueEquation = "";
            this.SrhProject.Word = "المشروع";
            // 
            // SrhBranch
            // 
            this.SrhBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhBranch.ClearOnNew = false;
            this.SrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhBranch.DefaultValue = "";
            this.SrhBranch.Guide = Strings.GetString2(1003196);
            this.SrhBranch.IsNeeded = false;
            this.SrhBranch.IsUnique = false;
            this.SrhBranch.KeyboardLayout = Strings.GetString2(171806);
            this.SrhBranch.Label = "الفرع";
            this.SrhBranch.Location = new System.Drawing.Point(21, 334);
            this.SrhBranch.MaxLength = 256;
            this.SrhBranch.Name = Strings.GetString2(784880);
            this.SrhBranch.RelatedLabel = null;
            this.SrhBranch.SaveInField = "BRANCH";
            this.SrhBranch.SearchAutoType = ICardType.Branches;
            this.SrhBranch.SearchCondition = "";
            this.SrhBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhBranch.Size = new System.Drawing.Size(415, 21);
            this.SrhBranch.TabIndex = 11;
            this.SrhBranch.Text = Strings.GetString2(8186);
            this.SrhBranch.TextBoxWidth = 220;
            this.SrhBranch.Value = "";
            this.SrhBranch.ValueEquation = "";
            this.SrhBranch.Word = "الفرع";
            // 
            // BtnChangeImage
            // 
            this.BtnChangeImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnChangeImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnChangeImage.Guide = Strings.GetString2(1003272);
            this.BtnChangeImage.Location = new System.Drawing.Point(494, 226);
            this.BtnChangeImage.MyCommand = "";
            this.BtnChangeImage.Name = "ALcOjNwTDk5CWpevgzh";
            this.BtnChangeImage.Size = new System.Drawing.Size(170, 23);
            this.BtnChangeImage.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnChangeImage.TabIndex = 19;
            this.BtnChangeImage.Text = "تغيير الصورة";
            this.BtnChangeImage.Word = "تغيير الصورة";
            // 
            // ImgLogo
            // 
            this.ImgLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImgLogo.BackColor = System.Drawing.Color.White;
            this.ImgLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgLogo.BrowseButton = this.BtnChangeImage;
            this.ImgLogo.FileType = 0;
            this.ImgLogo.ImageLocation = "";
            this.ImgLogo.Location = new System.Drawing.Point(494, 42);
            this.ImgLogo.MyFunction = "";
            this.ImgLogo.Name = "TGGDjHWsLquxeLyqpWx";
            this.ImgLogo.SaveInField = "TGGLOGO";
            this.ImgLogo.Size = new System.Drawing.Size(170, 177);
            this.ImgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgLogo.TabIndex = 31;
            this.ImgLogo.TabStop = false;
            this.ImgLogo.Word = "تغيير الصورة";
            // 
            // CmbType
            // 
            this.CmbType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbType.AllowAdd = false;
            this.CmbType.AllowEdit = false;
            this.CmbType.DataSource = null;
            this.CmbType.DisplayMember = "";
            this.CmbType.DroppedDown = false;
            this.CmbType.Guide = Strings.GetString2(1003348);
            this.CmbType.ItemHeight = 23;
            this.CmbType.KeyboardLayout = Strings.GetString2(171806);
            this.CmbType.Label = "النوع";
            this.CmbType.Location = new System.Drawing.Point(21, 14);
            this.CmbType.Name = Strings.GetString2(31138);
            this.CmbType.Size = new System.Drawing.Size(261, 21);
            this.CmbType.Sorted = false;
            this.CmbType.TabIndex = 0;
            this.CmbType.TabStop = false;
            this.CmbType.TextBoxWidth = 131;
            // 
            // BtnRelatedBalances
            // 
            this.BtnRelatedBalances.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnRelatedBalances.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnRelatedBalances.Guide = Strings.GetString2(1003424);
            this.BtnRelatedBalances.Location = new System.Drawing.Point(494, 287);
            this.BtnRelatedBalances.MyCommand = "";
            this.BtnRelatedBalances.Name = "BpGDjLiznyjMzyxKcI1";
            this.BtnRelatedBalances.Size = new System.Drawing.Size(170, 23);
            this.BtnRelatedBalances.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnRelatedBalances.TabIndex = 21;
            this.BtnRelatedBalances.Text = "ارصدة صاحبة العلاقة";
            this.BtnRelatedBalances.Word = "ارصدة صاحبة العلاقة";
            this.BtnRelatedBalances.Click += new System.EventHandler(this.BtnRelatedBalances_Click);
            // 
            // ChkAutoClosure
            // 
            this.ChkAutoClosure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkAutoClosure.CommandKey = "";
            this.ChkAutoClosure.DefaultValue = false;
            this.ChkAutoClosure.Guide = Strings.GetString2(166188);
            this.ChkAutoClosure.Location = new System.Drawing.Point(371, 46);
            this.ChkAutoClosure.Name = "xcSDjlRE6JBLj7QbJjT";
            this.ChkAutoClosure.SaveInField = "AUTO_CLOSURE";
            this.ChkAutoClosure.Size = new System.Drawing.Size(109, 21);
            this.ChkAutoClosure.TabIndex = 2;
            this.ChkAutoClosure.Text = Strings.GetString2(85512);
            this.ChkAutoClosure.Value = 0;
            this.ChkAutoClosure.Word = Strings.GetString2(85512);
            // 
            // NumCreditorSource
            // 
            this.NumCreditorSource.ActivateAltAction = false;
            this.NumCreditorSource.AllowNegative = true;
            this.NumCreditorSource.AllowPart = true;
            this.NumCreditorSource.AutoNumber = false;
            this.NumCreditorSource.CharsList = "";
            this.NumCreditorSource.ClearOnNew = true;
            this.NumCreditorSource.DefaultValue = ((double)(0));
            this.NumCreditorSource.FormatCostom = "n2";
            this.NumCreditorSource.FormatType = IFormatetype.Ammount;
            this.NumCreditorSource.Guide = Strings.GetString2(1003544);
            this.NumCreditorSource.IsNeeded = false;
            this.NumCreditorSource.IsUnique = false;
            this.NumCreditorSource.KeyboardLayout = Strings.GetString2(171806);
            this.NumCreditorSource.Label = "دائن افتتاحي";
            this.NumCreditorSource.Location = new System.Drawing.Point(13, 17);
            this.NumCreditorSource.MaxLength = 256;
            this.NumCreditorSource.Name = Strings.GetString2(31452);
            this.NumCreditorSource.RelatedLabel = null;
            this.NumCreditorSource.ReserveWord = "";
            this.NumCreditorSource.SaveInField = "creditor_source";
            this.NumCreditorSource.Size = new System.Drawing.Size(310, 21);
            this.NumCreditorSource.TabIndex = 0;
            this.NumCreditorSource.TextBoxWidth = 193;
            this.NumCreditorSource.UseGroupStartNumber = false;
            this.NumCreditorSource.Value = ((double)(0));
            this.NumCreditorSource.ValueEquation = "";
            this.NumCreditorSource.Word = "دائن افتتاحي";
            // 
            // NumDebtorSource
            // 
            this.NumDebtorSource.ActivateAltAction = false;
            this.NumDebtorSource.AllowNegative = true;
            this.NumDebtorSource.AllowPart = true;
            this.NumDebtorSource.AutoNumber = false;
            this.NumDebtorSource.CharsList = "";
            this.NumDebtorSource.ClearOnNew = true;
            this.NumDebtorSource.DefaultValue = ((double)(0));
            this.NumDebtorSource.FormatCostom = "n2";
            this.NumDebtorSource.FormatType = IFormatetype.Ammount;
            this.NumDebtorSource.Guide = Strings.GetString2(1003640);
            this.NumDebtorSource.IsNeeded = false;
            this.NumDebtorSource.IsUnique = false;
            this.NumDebtorSource.KeyboardLayout = Strings.GetString2(171806);
            this.NumDebtorSource.Label = "مدين افتتاحي";
            this.NumDebtorSource.Location = new System.Drawing.Point(13, 49);
            this.NumDebtorSource.MaxLength = 256;
            this.NumDebtorSource.Name = Strings.GetString2(70604);
            this.NumDebtorSource.RelatedLabel = null;
            this.NumDebtorSource.ReserveWord = "";
            this.NumDebtorSource.SaveInField = "debtor_source";
            this.NumDebtorSource.Size = new System.Drawing.Size(310, 21);
            this.NumDebtorSource.TabIndex = 1;
            this.NumDebtorSource.TextBoxWidth = 193;
            this.NumDebtorSource.UseGroupStartNumber = false;
            this.NumDebtorSource.Value = ((double)(0));
            this.NumDebtorSource.ValueEquation = "";
            this.NumDebtorSource.Word = "مدين افتتاحي";
            // 
            // GrpOpeningBalance
            // 
            this.GrpOpeningBalance.BackColor = System.Drawing.Color.White;
            this.GrpOpeningBalance.Controls.Add(this.NumCreditorOrigin);
            this.GrpOpeningBalance.Controls.Add(this.NumDebtorOrigin);
            this.GrpOpeningBalance.Controls.Add(this.NumCreditorSource);
            this.GrpOpeningBalance.Controls.Add(this.NumDebtorSource);
            this.GrpOpeningBalance.Location = new System.Drawing.Point(8, 358);
            this.GrpOpeningBalance.Name = "SqUDjE1zCH1QzSOUbjI";
            this.GrpOpeningBalance.RelatedControl = null;
            this.GrpOpeningBalance.ReplasmentLabel = "";
            this.GrpOpeningBalance.Size = new System.Drawing.Size(656, 79);
            this.GrpOpeningBalance.TabIndex = 12;
            this.GrpOpeningBalance.TabStop = false;
            this.GrpOpeningBalance.Text = Strings.GetString2(1003738);
            this.GrpOpeningBalance.Word = Strings.GetString2(1003738);
            // 
            // NumCreditorOrigin
            // 
            this.NumCreditorOrigin.ActivateAltAction = false;
            this.NumCreditorOrigin.AllowNegative = true;
            this.NumCreditorOrigin.AllowPart = true;
            this.NumCreditorOrigin.AutoNumber = false;
            this.NumCreditorOrigin.CharsList = "";
            this.NumCreditorOrigin.ClearOnNew = true;
            this.NumCreditorOrigin.DefaultValue = ((double)(0));
            this.NumCreditorOrigin.FormatCostom = "n2";
            this.NumCreditorOrigin.FormatType = IFormatetype.Ammount;
            this.NumCreditorOrigin.Guide = Strings.GetString2(1003756);
            this.NumCreditorOrigin.IsNeeded = false;
            this.NumCreditorOrigin.IsUnique = false;
            this.NumCreditorOrigin.KeyboardLayout = Strings.GetString2(171806);
            this.NumCreditorOrigin.Label = "دائن المبالغ الأصلية";
            this.NumCreditorOrigin.Location = new System.Drawing.Point(335, 17);
            this.NumCreditorOrigin.MaxLength = 256;
            this.NumCreditorOrigin.Name = Strings.GetString2(72942);
            this.NumCreditorOrigin.RelatedLabel = null;
            this.NumCreditorOrigin.ReserveWord = "";
            this.NumCreditorOrigin.SaveInField = "creditor_origin";
            this.NumCreditorOrigin.Size = new System.Drawing.Size(310, 21);
            this.NumCreditorOrigin.TabIndex = 0;
            this.NumCreditorOrigin.TextBoxWidth = 193;
            this.NumCreditorOrigin.UseGroupStartNumber = false;
            this.NumCreditorOrigin.Value = ((double)(0));
            this.NumCreditorOrigin.ValueEquation = "";
            this.NumCreditorOrigin.Word = "دائن المبالغ الأصلية";
            // 
            // NumDebtorOrigin
            // 
            this.NumDebtorOrigin.ActivateAltAction = false;
            this.NumDebtorOrigin.AllowNegative = true;
            this.NumDebtorOrigin.AllowPart = true;
            this.NumDebtorOrigin.AutoNumber = false;
            this.NumDebtorOrigin.CharsList = "";
            this.NumDebtorOrigin.ClearOnNew = true;
            this.NumDebtorOrigin.DefaultValue = ((double)(0));
            this.NumDebtorOrigin.FormatCostom = "n2";
            this.NumDebtorOrigin.FormatType = IFormatetype.Ammount;
            this.NumDebtorOrigin.Guide = Strings.GetString2(1003940);
            this.NumDebtorOrigin.IsNeeded = false;
            this.NumDebtorOrigin.IsUnique = false;
            this.NumDebtorOrigin.KeyboardLayout = Strings.GetString2(171806);
            this.NumDebtorOrigin.Label = "مدين المبالغ الاصلية";
            this.NumDebtorOrigin.Location = new System.Drawing.Point(335, 49);
            this.NumDebtorOrigin.MaxLength = 256;
            this.NumDebtorOrigin.Name = Strings.GetString2(69966);
            this.NumDebtorOrigin.RelatedLabel = null;
            this.NumDebtorOrigin.ReserveWord = "";
            this.NumDebtorOrigin.SaveInField = "debtor_origin";
            this.NumDebtorOrigin.Size = new System.Drawing.Size(310, 21);
            this.NumDebtorOrigin.TabIndex = 1;
            this.NumDebtorOrigin.TextBoxWidth = 193;
            this.NumDebtorOrigin.UseGroupStartNumber = false;
            this.NumDebtorOrigin.Value = ((double)(0));
            this.NumDebtorOrigin.ValueEquation = "";
            this.NumDebtorOrigin.Word = "مدين المبالغ الاصلية";
            // 
            // TxtTaxNumber
            // 
            this.TxtTaxNumber.ActivateAltAction = false;
            this.TxtTaxNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTaxNumber.CharsList = "";
            this.TxtTaxNumber.ClearOnNew = true;
            this.TxtTaxNumber.Guide = Strings.GetString2(1004128);
            this.TxtTaxNumber.IsNeeded = false;
            this.TxtTaxNumber.IsUnique = true;
            this.TxtTaxNumber.KeyboardLayout = Strings.GetString2(171806);
            this.TxtTaxNumber.Label = "الرقم الاحتساب";
            this.TxtTaxNumber.Location = new System.Drawing.Point(21, 206);
            this.TxtTaxNumber.MaxLength = 256;
            this.TxtTaxNumber.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtTaxNumber.Name = Strings.GetString2(1004204);
            this.TxtTaxNumber.RelatedLabel = null;
            this.TxtTaxNumber.ReserveWord = "";
            this.TxtTaxNumber.SaveInField = "TAX_NUMBER";
            this.TxtTaxNumber.Size = new System.Drawing.Size(415, 21);
            this.TxtTaxNumber.TabIndex = 7;
            this.TxtTaxNumber.TextBoxWidth = 214;
            this.TxtTaxNumber.ValueEquation = "";
            this.TxtTaxNumber.Word = "الرقم الاحتساب";
            // 
            // AccountsCards
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 517);
            this.Controls.Add(this.TxtTaxNumber);
            this.Controls.Add(this.GrpOpeningBalance);
            this.Controls.Add(this.ChkAutoClosure);
            this.Controls.Add(this.BtnRelatedBalances);
            this.Controls.Add(this.CmbType);
            this.Controls.Add(this.BtnChangeImage);
            this.Controls.Add(this.ImgLogo);
            this.Controls.Add(this.SrhBranch);
            this.Controls.Add(this.SrhProject);
            this.Controls.Add(this.SrhCostCenter);
            this.Controls.Add(this.SrhCurrency);
            this.Controls.Add(this.TxtComment);
            this.Controls.Add(this.SrhClosingAccount);
            this.Controls.Add(this.SrhParent);
            this.Controls.Add(this.TxtOtherName);
            this.Controls.Add(this.TxtName);
            this.Controls.Add(this.TxtCode);
            this.ControlToGetNewText = this.TxtName;
            this.MainCardControl = this.SrhParent;
            this.Name = "AccountsCards";
            this.SaveInTable = "TR_ACCOUNTS";
            this.Text = "الحسابات الشجرية";
            this.Word = "الحسابات الشجرية";
            this.Load += new System.EventHandler(this.AccountsCards_Load);
            this.DataRecordNew += new System.EventHandler(this.OnDataRecordNew);
            this.DataRecordLoaded += new System.EventHandler(this.OnDataRecordLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.TxtCode, 0);
            this.Controls.SetChildIndex(this.TxtName, 0);
            this.Controls.SetChildIndex(this.TxtOtherName, 0);
            this.Controls.SetChildIndex(this.SrhParent, 0);
            this.Controls.SetChildIndex(this.SrhClosingAccount, 0);
            this.Controls.SetChildIndex(this.TxtComment, 0);
            this.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
            this.Controls.SetChildIndex(this.SrhProject, 0);
            this.Controls.SetChildIndex(this.SrhBranch, 0);
            this.Controls.SetChildIndex(this.ImgLogo, 0);
            this.Controls.SetChildIndex(this.BtnChangeImage, 0);
            this.Controls.SetChildIndex(this.CmbType, 0);
            this.Controls.SetChildIndex(this.BtnRelatedBalances, 0);
            this.Controls.SetChildIndex(this.ChkAutoClosure, 0);
            this.Controls.SetChildIndex(this.GrpOpeningBalance, 0);
            this.Controls.SetChildIndex(this.TxtTaxNumber, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgLogo)).EndInit();
            this.GrpOpeningBalance.ResumeLayout(false);
            this.GrpOpeningBalance.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
