namespace Dalratra.Forms.DataEntry.Tools
{
    partial class FrmNotePaperAdministration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.grpReferenceNumbers = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.txtSecondaryReferenceNumber = new Dalratra.Controls.EnterData.EnterTextData();
            this.txtPrimaryReferenceNumber = new Dalratra.Controls.EnterData.EnterTextData();
            this.chkUseFullScale = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.srchAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.srchCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.txtMobileNumber = new Dalratra.Controls.EnterData.EnterTextData();
            this.txtNumber = new Dalratra.Controls.EnterData.EnterTextData();
            this.explorerOptions = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.chkListShow = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.chkListPrint = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.chkOnly = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.srchDefaultHand = new Dalratra.Controls.EnterData.EnterBySearch();
            this.srchSaveAs = new Dalratra.Controls.EnterData.EnterBySearch();
            this.numCircleNumberCount = new Dalratra.Controls.EnterData.EnterNumberData();
            this.cmbDigitalMethod = new Dalratra.Controls.EnterData.EnterComboData();
            this.cmbText4HC = new Dalratra.Controls.EnterData.EnterComboData();
            this.grpPrinter = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.cmbDefSelectAll = new Dalratra.Controls.EnterData.EnterComboData();
            this.cmbDefSignAll = new Dalratra.Controls.EnterData.EnterComboData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.grpReferenceNumbers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerOptions)).BeginInit();
            this.explorerOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkListShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnly)).BeginInit();
            this.grpPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.Location = new System.Drawing.Point(214, 9);
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.grpPrinter);
            this.obdavoPanel1.Controls.Add(this.cmbText4HC);
            this.obdavoPanel1.Controls.Add(this.cmbDigitalMethod);
            this.obdavoPanel1.Controls.Add(this.numCircleNumberCount);
            this.obdavoPanel1.Controls.Add(this.srchSaveAs);
            this.obdavoPanel1.Controls.Add(this.srchDefaultHand);
            this.obdavoPanel1.Controls.Add(this.grpReferenceNumbers);
            this.obdavoPanel1.Controls.Add(this.chkUseFullScale);
            this.obdavoPanel1.Controls.Add(this.srchAccount);
            this.obdavoPanel1.Controls.Add(this.srchCurrency);
            this.obdavoPanel1.Controls.Add(this.txtMobileNumber);
            this.obdavoPanel1.Controls.Add(this.txtNumber);
            this.obdavoPanel1.Controls.Add(this.explorerOptions);
            this.obdavoPanel1.Size = new System.Drawing.Size(765, 459);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.explorerOptions, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtNumber, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtMobileNumber, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.srchCurrency, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.srchAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.chkUseFullScale, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.grpReferenceNumbers, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.srchDefaultHand, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.srchSaveAs, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numCircleNumberCount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cmbDigitalMethod, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cmbText4HC, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.grpPrinter, 0);
            // 
            // grpReferenceNumbers
            // 
            SlotHolderAC.AddControl(this.grpReferenceNumbers, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.Slot01);
            this.grpReferenceNumbers.Controls.Add(this.txtSecondaryReferenceNumber);
            this.grpReferenceNumbers.Controls.Add(this.txtPrimaryReferenceNumber);
            ProductFields.Apply(this.grpReferenceNumbers, false, ProductFields.Enabled);
            this.grpReferenceNumbers.Location = new System.Drawing.Point(215, 283);
            this.grpReferenceNumbers.Name = "grpReferenceNumbers";
            this.grpReferenceNumbers.ReplasmentLabel = "";
            this.grpReferenceNumbers.Size = new System.Drawing.Size(540, 49);
            this.grpReferenceNumbers.TabIndex = 13;
            this.grpReferenceNumbers.UsesBackground = false;
            this.grpReferenceNumbers.Word = "";
            // 
            // txtSecondaryReferenceNumber
            // 
            this.txtSecondaryReferenceNumber.CaptionLenght = 18;
            this.txtSecondaryReferenceNumber.CaptionWidth = 125;
            CommandHolder.Apply(this.txtSecondaryReferenceNumber, StringTable.StringTable.GetString2(1563820), CommandHolder.Id);
            this.txtSecondaryReferenceNumber.IsNeeded = false;
            this.txtSecondaryReferenceNumber.IsUnique = false;
            this.txtSecondaryReferenceNumber.LabelKey = "-1";
            this.txtSecondaryReferenceNumber.Location = new System.Drawing.Point(277, 17);
            this.txtSecondaryReferenceNumber.MaximumSize = new System.Drawing.Size(100, 21);
            this.txtSecondaryReferenceNumber.MinLength = 0;
            this.txtSecondaryReferenceNumber.Name = "txtSecondaryReferenceNumber";
            this.txtSecondaryReferenceNumber.PassChar = '\0';
            this.txtSecondaryReferenceNumber.RelatedLabel = null;
            this.txtSecondaryReferenceNumber.SaveInField = "SecondaryReferenceNumber";
            this.txtSecondaryReferenceNumber.Size = new System.Drawing.Size(252, 21);
            this.txtSecondaryReferenceNumber.TabIndex = 1;
            this.txtSecondaryReferenceNumber.Text = StringTable.StringTable.GetString2(112208);
            GammaFourStateHolder.Apply(this.txtSecondaryReferenceNumber, 183, GammaFourStateHolder.TextEditorWidth);
            this.txtSecondaryReferenceNumber.Value = "-1";
            this.txtSecondaryReferenceNumber.Word = "-1";
            // 
            // txtPrimaryReferenceNumber
            // 
            this.txtPrimaryReferenceNumber.CaptionLenght = 18;
            this.txtPrimaryReferenceNumber.CaptionWidth = 125;
            CommandHolder.Apply(this.txtPrimaryReferenceNumber, StringTable.StringTable.GetString2(1563896), CommandHolder.Id);
            this.txtPrimaryReferenceNumber.IsNeeded = false;
            this.txtPrimaryReferenceNumber.IsUnique = false;
            this.txtPrimaryReferenceNumber.LabelKey = "-1";
            this.txtPrimaryReferenceNumber.Location = new System.Drawing.Point(11, 17);
            this.txtPrimaryReferenceNumber.MaximumSize = new System.Drawing.Size(100, 21);
            this.txtPrimaryReferenceNumber.MinLength = 0;
            this.txtPrimaryReferenceNumber.Name = "txtPrimaryReferenceNumber";
            this.txtPrimaryReferenceNumber.PassChar = '\0';
            this.txtPrimaryReferenceNumber.RelatedLabel = null;
            this.txtPrimaryReferenceNumber.SaveInField = "PrimaryReferenceNumber";
            this.txtPrimaryReferenceNumber.Size = new System.Drawing.Size(252, 21);
            this.txtPrimaryReferenceNumber.TabIndex = 0;
            this.txtPrimaryReferenceNumber.Text = StringTable.StringTable.GetString2(111996);
            GammaFourStateHolder.Apply(this.txtPrimaryReferenceNumber, 183, GammaFourStateHolder.TextEditorWidth);
            this.txtPrimaryReferenceNumber.Value = "-1";
            this.txtPrimaryReferenceNumber.Word = "-1";
            // 
            // chkUseFullScale
            // 
            this.chkUseFullScale.CommandKey = "";
            this.chkUseFullScale.DefaultValue = false;
            CommandHolder.Apply(this.chkUseFullScale, StringTable.StringTable.GetString2(1563972), CommandHolder.Id);
            this.chkUseFullScale.Location = new System.Drawing.Point(215, 261);
            this.chkUseFullScale.Name = "chkUseFullScale";
            this.chkUseFullScale.SaveInField = "UseFullScale";
            this.chkUseFullScale.Size = new System.Drawing.Size(299, 23);
            this.chkUseFullScale.TabIndex = 12;
            this.chkUseFullScale.Text = StringTable.StringTable.GetString2(646310);
            this.chkUseFullScale.Value = 0;
            this.chkUseFullScale.Word = "-1";
            // 
            // srchAccount
            // 
            this.srchAccount.AlwaysSearch = false;
            this.srchAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.srchAccount.AutoSave = true;
            this.srchAccount.AutoSetButtonLeft = true;
            this.srchAccount.ClearOnNew = true;
            this.srchAccount.DefaultKey = "";
            CommandHolder.Apply(this.srchAccount, StringTable.StringTable.GetString2(1564048), CommandHolder.Id);
            this.srchAccount.IsNeeded = false;
            this.srchAccount.LabelKey = "-1251";
            this.srchAccount.Location = new System.Drawing.Point(274, 111);
            this.srchAccount.Name = "srchAccount";
            this.srchAccount.OrderByColumn = "";
            this.srchAccount.RelatedLabel = null;
            this.srchAccount.ReturnFields = "AccountName";
            this.srchAccount.SaveInField = "AccountGUID";
            this.srchAccount.SearchFor = SearchControlType.Accounts;
            this.srchAccount.SearchIDField = "GUID";
            this.srchAccount.SearchinFields = "AccountName";
            this.srchAccount.SearchSource = "Account";
            this.srchAccount.Size = new System.Drawing.Size(428, 21);
            this.srchAccount.TabIndex = 2;
            GammaFourStateHolder.Apply(this.srchAccount, 311, GammaFourStateHolder.TextEditorWidth);
            this.srchAccount.Value = "";
            this.srchAccount.Word = "AccountGUID";
            // 
            // srchCurrency
            // 
            this.srchCurrency.AlwaysSearch = false;
            this.srchCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.srchCurrency.AutoSave = true;
            this.srchCurrency.AutoSetButtonLeft = true;
            this.srchCurrency.ClearOnNew = true;
            this.srchCurrency.DefaultKey = "";
            CommandHolder.Apply(this.srchCurrency, StringTable.StringTable.GetString2(1564124), CommandHolder.Id);
            this.srchCurrency.IsNeeded = true;
            this.srchCurrency.LabelKey = "-1251";
            this.srchCurrency.Location = new System.Drawing.Point(274, 204);
            this.srchCurrency.Name = "srchCurrency";
            this.srchCurrency.OrderByColumn = "";
            this.srchCurrency.RelatedLabel = null;
            this.srchCurrency.ReturnFields = "CurrencyName";
            this.srchCurrency.SaveInField = "CurrencyGUID";
            this.srchCurrency.SearchFor = SearchControlType.Currencies;
            this.srchCurrency.SearchIDField = "GUID";
            this.srchCurrency.SearchinFields = "CurrencyName";
            this.srchCurrency.SearchSource = "Currency";
            this.srchCurrency.Size = new System.Drawing.Size(314, 21);
            this.srchCurrency.TabIndex = 5;
            GammaFourStateHolder.Apply(this.srchCurrency, 161, GammaFourStateHolder.TextEditorWidth);
            this.srchCurrency.Value = "";
            this.srchCurrency.Word = "ByHandCurrencyName";
            // 
            // txtMobileNumber
            // 
            this.txtMobileNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMobileNumber.CaptionLenght = 18;
            this.txtMobileNumber.CaptionWidth = 125;
            CommandHolder.Apply(this.txtMobileNumber, StringTable.StringTable.GetString2(1564200), CommandHolder.Id);
            this.txtMobileNumber.IsNeeded = false;
            this.txtMobileNumber.IsUnique = true;
            this.txtMobileNumber.LabelKey = "-1";
            this.txtMobileNumber.Location = new System.Drawing.Point(274, 80);
            this.txtMobileNumber.MaximumSize = new System.Drawing.Size(100, 21);
            this.txtMobileNumber.MinLength = 0;
            this.txtMobileNumber.Name = "txtMobileNumber";
            this.txtMobileNumber.PassChar = '\0';
            this.txtMobileNumber.RelatedLabel = null;
            this.txtMobileNumber.SaveInField = "MobileNumber";
            this.txtMobileNumber.Size = new System.Drawing.Size(428, 21);
            this.txtMobileNumber.TabIndex = 1;
            this.txtMobileNumber.Text = StringTable.StringTable.GetString2(156646);
            GammaFourStateHolder.Apply(this.txtMobileNumber, 311, GammaFourStateHolder.TextEditorWidth);
            this.txtMobileNumber.Value = "-1";
            this.txtMobileNumber.Word = "rscMobileNumber";
            // 
            // txtNumber
            // 
            this.txtNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNumber.CaptionLenght = 18;
            this.txtNumber.CaptionWidth = 125;
            CommandHolder.Apply(this.txtNumber, StringTable.StringTable.GetString2(1564276), CommandHolder.Id);
            this.txtNumber.IsNeeded = true;
            this.txtNumber.IsUnique = true;
            this.txtNumber.LabelKey = "-1";
            this.txtNumber.Location = new System.Drawing.Point(274, 49);
            this.txtNumber.MaximumSize = new System.Drawing.Size(100, 21);
            this.txtNumber.MinLength = 0;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.PassChar = '\0';
            this.txtNumber.RelatedLabel = null;
            this.txtNumber.SaveInField = "Number";
            this.txtNumber.Size = new System.Drawing.Size(428, 21);
            this.txtNumber.TabIndex = 0;
            this.txtNumber.Text = StringTable.StringTable.GetString2(215796);
            GammaFourStateHolder.Apply(this.txtNumber, 311, GammaFourStateHolder.TextEditorWidth);
            this.txtNumber.Value = "-1";
            this.txtNumber.Word = "rscNumber";
            // 
            // explorerOptions
            // 
            TemplateEngine.SetSize(this.explorerOptions, new System.Drawing.Size(12, 12), TemplateEngine.Slot14);
            this.explorerOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.explorerOptions.Expandos.AddRange(new XPExplorerBar.Expando[] {
        this.chkListShow,
        this.chkListPrint,
        this.chkOnly});
            this.explorerOptions.Location = new System.Drawing.Point(0, 0);
            this.explorerOptions.Name = "explorerOptions";
            this.explorerOptions.Size = new System.Drawing.Size(210, 459);
            this.explorerOptions.TabIndex = 24;
            this.explorerOptions.Text = StringTable.StringTable.GetString2(643998);
            // 
            // chkListShow
            // 
            this.chkListShow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ExpandoFlagSetter.Apply(this.chkListShow, true, ExpandoFlagSetter.Slot04);
            ExpandoFlagSetter.Apply(this.chkListShow, true, ExpandoFlagSetter.Slot05);
            this.chkListShow.DefaultValue = new string[0];
            this.chkListShow.GridHeight = 275;
            this.chkListShow.GridSize = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.chkListShow.Location = new System.Drawing.Point(12, 12);
            this.chkListShow.Name = "chkListShow";
            this.chkListShow.SaveInField = "Options";
            this.chkListShow.Size = new System.Drawing.Size(186, 23);
            this.chkListShow.TabIndex = 2;
            this.chkListShow.Text = StringTable.StringTable.GetString2(644034);
            this.chkListShow.Value = "";
            this.chkListShow.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.chkListShow.Word = "rscShow";
            // 
            // chkListPrint
            // 
            this.chkListPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ExpandoFlagSetter.Apply(this.chkListPrint, true, ExpandoFlagSetter.Slot04);
            ExpandoFlagSetter.Apply(this.chkListPrint, true, ExpandoFlagSetter.Slot05);
            this.chkListPrint.DefaultValue = new string[0];
            this.chkListPrint.GridHeight = 275;
            this.chkListPrint.GridSize = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.chkListPrint.Location = new System.Drawing.Point(12, 47);
            this.chkListPrint.Name = "chkListPrint";
            this.chkListPrint.SaveInField = "PrintSettings";
            this.chkListPrint.Size = new System.Drawing.Size(186, 23);
            this.chkListPrint.TabIndex = 3;
            this.chkListPrint.Text = StringTable.StringTable.GetString2(644034);
            this.chkListPrint.Value = "";
            this.chkListPrint.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.chkListPrint.Word = "rscPrint";
            // 
            // chkOnly
            // 
            this.chkOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            ExpandoFlagSetter.Apply(this.chkOnly, true, ExpandoFlagSetter.Slot04);
            ExpandoFlagSetter.Apply(this.chkOnly, true, ExpandoFlagSetter.Slot05);
            this.chkOnly.DefaultValue = new string[0];
            this.chkOnly.GridHeight = 275;
            this.chkOnly.GridSize = new System.Drawing.Font("Arial Unicode MS", 8.25F);
            this.chkOnly.Location = new System.Drawing.Point(12, 82);
            this.chkOnly.Name = "chkOnly";
            this.chkOnly.SaveInField = "";
            this.chkOnly.Size = new System.Drawing.Size(186, 23);
            this.chkOnly.TabIndex = 4;
            this.chkOnly.Text = StringTable.StringTable.GetString2(644088);
            this.chkOnly.Value = "";
            this.chkOnly.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.chkOnly.Word = "rscAll";
            // 
            // srchDefaultHand
            // 
            this.srchDefaultHand.AlwaysSearch = false;
            this.srchDefaultHand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.srchDefaultHand.AutoSave = true;
            this.srchDefaultHand.AutoSetButtonLeft = true;
            this.srchDefaultHand.ClearOnNew = true;
            this.srchDefaultHand.DefaultKey = "";
            CommandHolder.Apply(this.srchDefaultHand, StringTable.StringTable.GetString2(1564352), CommandHolder.Id);
            this.srchDefaultHand.IsNeeded = false;
            this.srchDefaultHand.LabelKey = "-1251";
            this.srchDefaultHand.Location = new System.Drawing.Point(274, 173);
            this.srchDefaultHand.Name = "srchDefaultHand";
            this.srchDefaultHand.OrderByColumn = "";
            this.srchDefaultHand.RelatedLabel = null;
            this.srchDefaultHand.ReturnFields = "AccountName";
            this.srchDefaultHand.SaveInField = "DefHand";
            this.srchDefaultHand.SearchFor = SearchControlType.Accounts;
            this.srchDefaultHand.SearchIDField = "GUID";
            this.srchDefaultHand.SearchinFields = "AccountName";
            this.srchDefaultHand.SearchSource = "Account";
            this.srchDefaultHand.Size = new System.Drawing.Size(428, 21);
            this.srchDefaultHand.TabIndex = 4;
            GammaFourStateHolder.Apply(this.srchDefaultHand, 311, GammaFourStateHolder.TextEditorWidth);
            this.srchDefaultHand.Value = "";
            this.srchDefaultHand.Word = "rscDefaultHand";
            // 
            // srchSaveAs
            // 
            this.srchSaveAs.AlwaysSearch = false;
            this.srchSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.srchSaveAs.AutoSave = true;
            this.srchSaveAs.AutoSetButtonLeft = true;
            this.srchSaveAs.ClearOnNew = true;
            this.srchSaveAs.DefaultKey = "";
            CommandHolder.Apply(this.srchSaveAs, StringTable.StringTable.GetString2(1564490), CommandHolder.Id);
            this.srchSaveAs.IsNeeded = false;
            this.srchSaveAs.LabelKey = "-1251";
            this.srchSaveAs.Location = new System.Drawing.Point(274, 142);
            this.srchSaveAs.Name = "srchSaveAs";
            this.srchSaveAs.OrderByColumn = "";
            this.srchSaveAs.RelatedLabel = null;
            this.srchSaveAs.ReturnFields = "AccountName";
            this.srchSaveAs.SaveInField = "SaveAs";
            this.srchSaveAs.SearchFor = SearchControlType.Accounts;
            this.srchSaveAs.SearchIDField = "GUID";
            this.srchSaveAs.SearchinFields = "AccountName";
            this.srchSaveAs.SearchSource = "Account";
            this.srchSaveAs.Size = new System.Drawing.Size(428, 21);
            this.srchSaveAs.TabIndex = 3;
            GammaFourStateHolder.Apply(this.srchSaveAs, 311, GammaFourStateHolder.TextEditorWidth);
            this.srchSaveAs.Value = "";
            this.srchSaveAs.Word = "rscSaveAs";
            // 
            // numCircleNumberCount
            // 
            this.numCircleNumberCount.AllowPart = true;
            this.numCircleNumberCount.AutoNumber = false;
            this.numCircleNumberCount.CaptionLenght = 18;
            this.numCircleNumberCount.CaptionWidth = 125;
            this.numCircleNumberCount.ClearOnNew = false;
            this.numCircleNumberCount.Formatetype = IFormatetype.Custom;
            CommandHolder.Apply(this.numCircleNumberCount, StringTable.StringTable.GetString2(1564606), CommandHolder.Id);
            this.numCircleNumberCount.IsNeeded = false;
            this.numCircleNumberCount.IsUnique = false;
            this.numCircleNumberCount.LabelKey = "-1";
            this.numCircleNumberCount.Location = new System.Drawing.Point(480, 14);
            this.numCircleNumberCount.MaximumSize = new System.Drawing.Size(100, 21);
            this.numCircleNumberCount.MinLength = 0;
            this.numCircleNumberCount.Name = "numCircleNumberCount";
            this.numCircleNumberCount.Number = 0;
            this.numCircleNumberCount.NumberCustomFormat = "0.###";
            this.numCircleNumberCount.PassChar = '\0';
            this.numCircleNumberCount.RelatedLabel = null;
            this.numCircleNumberCount.ReserveWord = "";
            this.numCircleNumberCount.SaveInField = "CircleNumberCount";
            this.numCircleNumberCount.Size = new System.Drawing.Size(275, 21);
            this.numCircleNumberCount.TabIndex = 33;
            this.numCircleNumberCount.Text = StringTable.StringTable.GetString2(1564708);
            this.numCircleNumberCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            GammaFourStateHolder.Apply(this.numCircleNumberCount, 158, GammaFourStateHolder.TextEditorWidth);
            this.numCircleNumberCount.Value = "-1";
            this.numCircleNumberCount.Visible = false;
            this.numCircleNumberCount.Word = "";
            // 
            // cmbDigitalMethod
            // 
            this.cmbDigitalMethod.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.cmbDigitalMethod, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.cmbDigitalMethod, false, ProductFields.Editable);
            this.cmbDigitalMethod.Font = null;
            CommandHolder.Apply(this.cmbDigitalMethod, "", CommandHolder.FormatString);
            this.cmbDigitalMethod.FormattingEnabled = false;
            CommandHolder.Apply(this.cmbDigitalMethod, StringTable.StringTable.GetString2(1564720), CommandHolder.Id);
            this.cmbDigitalMethod.IsNeeded = true;
            this.cmbDigitalMethod.LabelKey = "-1";
            this.cmbDigitalMethod.LoadFromTable = "";
            this.cmbDigitalMethod.Location = new System.Drawing.Point(298, 235);
            this.cmbDigitalMethod.MaximumSize = new System.Drawing.Size(150, 21);
            this.cmbDigitalMethod.Name = "cmbDigitalMethod";
            this.cmbDigitalMethod.SaveInField = "DigitalMethodGUID";
            this.cmbDigitalMethod.Size = new System.Drawing.Size(233, 21);
            this.cmbDigitalMethod.SortList = false;
            this.cmbDigitalMethod.TabIndex = 11;
            this.cmbDigitalMethod.TermValueMember = "";
            GammaFourStateHolder.Apply(this.cmbDigitalMethod, 127, GammaFourStateHolder.TextEditorWidth);
            this.cmbDigitalMethod.ValueText = "";
            this.cmbDigitalMethod.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.cmbDigitalMethod.Visible = false;
            this.cmbDigitalMethod.Word = "rscDigitalMethod";
            // 
            // cmbText4HC
            // 
            this.cmbText4HC.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.cmbText4HC, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.cmbText4HC, false, ProductFields.Editable);
            this.cmbText4HC.Font = null;
            CommandHolder.Apply(this.cmbText4HC, "", CommandHolder.FormatString);
            this.cmbText4HC.FormattingEnabled = false;
            CommandHolder.Apply(this.cmbText4HC, StringTable.StringTable.GetString2(1564796), CommandHolder.Id);
            this.cmbText4HC.IsNeeded = true;
            this.cmbText4HC.LabelKey = "-1";
            this.cmbText4HC.LoadFromTable = "";
            this.cmbText4HC.Location = new System.Drawing.Point(215, 339);
            this.cmbText4HC.MaximumSize = new System.Drawing.Size(150, 21);
            this.cmbText4HC.Name = "cmbText4HC";
            this.cmbText4HC.SaveInField = "Text4HC";
            this.cmbText4HC.Size = new System.Drawing.Size(263, 21);
            this.cmbText4HC.SortList = false;
            this.cmbText4HC.TabIndex = 12;
            this.cmbText4HC.TermValueMember = "";
            GammaFourStateHolder.Apply(this.cmbText4HC, 157, GammaFourStateHolder.TextEditorWidth);
            this.cmbText4HC.ValueText = "";
            this.cmbText4HC.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.cmbText4HC.Word = "rscSaveAs";
            // 
            // grpPrinter
            // 
            SlotHolderAC.AddControl(this.grpPrinter, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.Slot01);
            this.grpPrinter.Controls.Add(this.cmbDefSelectAll);
            this.grpPrinter.Controls.Add(this.cmbDefSignAll);
            this.grpPrinter.Location = new System.Drawing.Point(215, 363);
            this.grpPrinter.Name = "grpPrinter";
            this.grpPrinter.ReplasmentLabel = "";
            this.grpPrinter.Size = new System.Drawing.Size(540, 49);
            this.grpPrinter.TabIndex = 34;
            this.grpPrinter.UsesBackground = false;
            this.grpPrinter.Visible = false;
            this.grpPrinter.Word = "";
            // 
            // cmbDefSelectAll
            // 
            this.cmbDefSelectAll.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.cmbDefSelectAll, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.cmbDefSelectAll, false, ProductFields.Editable);
            this.cmbDefSelectAll.Font = null;
            CommandHolder.Apply(this.cmbDefSelectAll, "", CommandHolder.FormatString);
            this.cmbDefSelectAll.FormattingEnabled = false;
            CommandHolder.Apply(this.cmbDefSelectAll, StringTable.StringTable.GetString2(1564954), CommandHolder.Id);
            this.cmbDefSelectAll.IsNeeded = true;
            this.cmbDefSelectAll.LabelKey = "-1";
            this.cmbDefSelectAll.LoadFromTable = "";
            this.cmbDefSelectAll.Location = new System.Drawing.Point(286, 18);
            this.cmbDefSelectAll.MaximumSize = new System.Drawing.Size(150, 21);
            this.cmbDefSelectAll.Name = "cmbDefSelectAll";
            this.cmbDefSelectAll.SaveInField = "DefSelectAll";
            this.cmbDefSelectAll.Size = new System.Drawing.Size(243, 21);
            this.cmbDefSelectAll.SortList = false;
            this.cmbDefSelectAll.TabIndex = 13;
            this.cmbDefSelectAll.TermValueMember = "";
            GammaFourStateHolder.Apply(this.cmbDefSelectAll, 161, GammaFourStateHolder.TextEditorWidth);
            this.cmbDefSelectAll.ValueText = "";
            this.cmbDefSelectAll.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.cmbDefSelectAll.Word = "rscSaveAs";
            // 
            // cmbDefSignAll
            // 
            this.cmbDefSignAll.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.cmbDefSignAll, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.cmbDefSignAll, false, ProductFields.Editable);
            this.cmbDefSignAll.Font = null;
            CommandHolder.Apply(this.cmbDefSignAll, "", CommandHolder.FormatString);
            this.cmbDefSignAll.FormattingEnabled = false;
            CommandHolder.Apply(this.cmbDefSignAll, StringTable.StringTable.GetString2(1565052), CommandHolder.Id);
            this.cmbDefSignAll.IsNeeded = true;
            this.cmbDefSignAll.LabelKey = "-1";
            this.cmbDefSignAll.LoadFromTable = "";
            this.cmbDefSignAll.Location = new System.Drawing.Point(11, 18);
            this.cmbDefSignAll.MaximumSize = new System.Drawing.Size(150, 21);
            this.cmbDefSignAll.Name = "cmbDefSignAll";
            this.cmbDefSignAll.SaveInField = "DefSignAll";
            this.cmbDefSignAll.Size = new System.Drawing.Size(243, 21);
            this.cmbDefSignAll.SortList = false;
            this.cmbDefSignAll.TabIndex = 13;
            this.cmbDefSignAll.TermValueMember = "";
            GammaFourStateHolder.Apply(this.cmbDefSignAll, 161, GammaFourStateHolder.TextEditorWidth);
            this.cmbDefSignAll.ValueText = "";
            this.cmbDefSignAll.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.cmbDefSignAll.Word = "rscSaveAs";
            // 
            // FrmNotePaperAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 459);
            this.MyDataSource = "NotePaper";
            this.MySecurityType = SecurityType.ByAllow;
            this.Name = "FrmNotePaperAdministration";
            this.Text = StringTable.StringTable.GetString2(1565164);
            this.Word = "rscFrmNotePaperAdmin";
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.FrmNotePaperAdministration_BeforeDataUpdate);
            this.FormLoaded += new System.EventHandler(this.FrmNotePaperAdministration_FormLoaded);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.FrmNotePaperAdministration_BeforeDataInsert);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.grpReferenceNumbers.ResumeLayout(false);
            this.grpReferenceNumbers.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerOptions)).EndInit();
            this.explorerOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkListShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOnly)).EndInit();
            this.grpPrinter.ResumeLayout(false);
            this.grpPrinter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpReferenceNumbers;
        private Dalratra.Controls.EnterData.EnterTextData txtSecondaryReferenceNumber;
        private Dalratra.Controls.EnterData.EnterTextData txtPrimaryReferenceNumber;
        private Dalratra.Controls.EnterData.EnterCheckBoxData chkUseFullScale;
        private Dalratra.Controls.EnterData.EnterBySearch srchAccount;
        private Dalratra.Controls.EnterData.EnterBySearch srchCurrency;
        private Dalratra.Controls.EnterData.EnterTextData txtMobileNumber;
        private Dalratra.Controls.EnterData.EnterTextData txtNumber;
        private Dalratra.Controls.Explorer.ObdavoUnderControl explorerOptions;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls chkListShow;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls chkListPrint;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls chkOnly;
        private Dalratra.Controls.EnterData.EnterBySearch srchDefaultHand;
        private Dalratra.Controls.EnterData.EnterBySearch srchSaveAs;
        private Dalratra.Controls.EnterData.EnterNumberData numCircleNumberCount;
        private Dalratra.Controls.EnterData.EnterComboData cmbDigitalMethod;
        private Dalratra.Controls.EnterData.EnterComboData cmbText4HC;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox grpPrinter;
        private Dalratra.Controls.EnterData.EnterComboData cmbDefSelectAll;
        private Dalratra.Controls.EnterData.EnterComboData cmbDefSignAll;
    }
}
