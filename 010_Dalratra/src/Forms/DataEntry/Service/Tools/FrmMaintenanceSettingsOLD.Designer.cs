namespace Dalratra.Forms.DataEntry.Service.Tools
{
    partial class FrmMaintenanceSettingsOLD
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
        private void InitializeComponent()
        {
            this.btnCancel = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            this.btnOK = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            this.navigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.tglGeneral = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.grpGeneral = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.srhOperationsTemplate = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srhReceiver = new Dalratra.Controls.EnterData.EnterBySearch();
            this.SrhCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.srhFeesAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.srhProfitAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.srhCashAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.chkGeneral = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.separator1 = new Elegant.Ui.Separator();
            this.tglItems = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.grpItems = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.srhItemsStore = new Dalratra.Controls.EnterData.EnterBySearch();
            this.chkAutoGenerateBill = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.cmbFixingItems = new Dalratra.Controls.EnterData.EnterComboData();
            this.separator2 = new Elegant.Ui.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.navigationBar.SuspendLayout();
            this.grpGeneral.SuspendLayout();
            this.grpItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(425, 321);
            this.btnCancel.MyCommand = "";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 44);
            this.btnCancel.ImageBox.Add(new Elegant.Ui.ControlImage("", global::Dalratra.Properties.Resources.cancel_Small));
            this.btnCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "";
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.Word = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.Location = new System.Drawing.Point(540, 321);
            this.btnOK.MyCommand = "";
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(108, 44);
            this.btnOK.ImageBox.Add(new Elegant.Ui.ControlImage("", global::Dalratra.Properties.Resources.checkmark));
            this.btnOK.StartLocation = new System.Drawing.Point(0, 0);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.Word = "";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // navigationBar
            // 
            this.navigationBar.Controls.Add(this.tglGeneral);
            this.navigationBar.Controls.Add(this.separator1);
            this.navigationBar.Controls.Add(this.tglItems);
            this.navigationBar.Controls.Add(this.separator2);
            this.navigationBar.Location = new System.Drawing.Point(9, 9);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new System.Drawing.Size(156, 226);
            this.navigationBar.TabIndex = 12;
            this.navigationBar.Text = "navigationBar";
            // 
            // tglGeneral
            // 
            this.tglGeneral.Location = new System.Drawing.Point(2, 2);
            this.tglGeneral.MyGroupBox = this.grpGeneral;
            this.tglGeneral.Name = "tglGeneral";
            this.tglGeneral.Size = new System.Drawing.Size(152, 28);
            this.tglGeneral.TabIndex = 5;
            this.tglGeneral.Text = "";
            this.tglGeneral.Word = "";
            this.tglGeneral.ImageBox.Add(new Elegant.Ui.ControlImage("", global::Dalratra.Properties.Resources.Settings_x));
            this.tglGeneral.Checked = true;
            this.tglGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tglGeneral.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // grpGeneral
            // 
            this.grpGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpGeneral.Controls.Add(this.srhOperationsTemplate);
            this.grpGeneral.Controls.Add(this.srhReceiver);
            this.grpGeneral.Controls.Add(this.SrhCurrency);
            this.grpGeneral.Controls.Add(this.srhFeesAccount);
            this.grpGeneral.Controls.Add(this.srhProfitAccount);
            this.grpGeneral.Controls.Add(this.srhCashAccount);
            this.grpGeneral.Controls.Add(this.chkGeneral);
            this.grpGeneral.Location = new System.Drawing.Point(177, 9);
            this.grpGeneral.Name = "grpGeneral";
            this.grpGeneral.RelatedControl = null;
            this.grpGeneral.ReplasmentLabel = "";
            this.grpGeneral.Size = new System.Drawing.Size(471, 299);
            this.grpGeneral.TabIndex = 13;
            this.grpGeneral.TabStop = false;
            this.grpGeneral.Word = "";
            // 
            // srhOperationsTemplate
            // 
            this.srhOperationsTemplate.ClearOnNew = true;
            this.srhOperationsTemplate.DefaultValue = "";
            this.srhOperationsTemplate.IsNeeded = false;
            this.srhOperationsTemplate.IsUnique = false;
            this.srhOperationsTemplate.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.srhOperationsTemplate.Location = new System.Drawing.Point(17, 241);
            this.srhOperationsTemplate.MaxLength = 256;
            this.srhOperationsTemplate.Name = "srhOperationsTemplate";
            this.srhOperationsTemplate.RelatedLabel = null;
            this.srhOperationsTemplate.SaveInField = "";
            this.srhOperationsTemplate.SearchAutoType = ICardType.ArchiveTypes;
            this.srhOperationsTemplate.SearchCondition = "";
            this.srhOperationsTemplate.Size = new System.Drawing.Size(302, 21);
            this.srhOperationsTemplate.TabIndex = 23;
            this.srhOperationsTemplate.Value = "";
            this.srhOperationsTemplate.Word = "246558";
            // 
            // srhReceiver
            // 
            this.srhReceiver.AlwaysSearch = false;
            this.srhReceiver.AutoSave = true;
            this.srhReceiver.AutoSetButtonLeft = true;
            this.srhReceiver.ClearOnNew = true;
            this.srhReceiver.DefaultKey = "";
            this.srhReceiver.IsNeeded = false;
            this.srhReceiver.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.srhReceiver.Location = new System.Drawing.Point(17, 205);
            this.srhReceiver.MaxLength = 256;
            this.srhReceiver.Name = "srhReceiver";
            this.srhReceiver.OrderByColumn = "";
            this.srhReceiver.RelatedLabel = null;
            this.srhReceiver.ReturnFields = "";
            this.srhReceiver.SaveInField = "";
            this.srhReceiver.SearchFor = Dalratra.Controls.Ribbon.SearchControlType.Receivers;
            this.srhReceiver.SearchIDField = "ID";
            this.srhReceiver.SearchinFields = "";
            this.srhReceiver.SearchSource = "";
            this.srhReceiver.Size = new System.Drawing.Size(302, 21);
            this.srhReceiver.TabIndex = 22;
            this.srhReceiver.Value = "";
            this.srhReceiver.Word = "";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.AlwaysSearch = false;
            this.SrhCurrency.AutoSave = true;
            this.SrhCurrency.AutoSetButtonLeft = true;
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.DefaultKey = "";
            this.SrhCurrency.IsNeeded = false;
            this.SrhCurrency.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.SrhCurrency.Location = new System.Drawing.Point(17, 166);
            this.SrhCurrency.MaxLength = 256;
            this.SrhCurrency.Name = "SrhCurrency";
            this.SrhCurrency.OrderByColumn = "";
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.ReturnFields = "";
            this.SrhCurrency.SaveInField = "";
            this.SrhCurrency.SearchFor = Dalratra.Controls.Ribbon.SearchControlType.Currencies;
            this.SrhCurrency.SearchIDField = "ID";
            this.SrhCurrency.SearchinFields = "";
            this.SrhCurrency.SearchSource = "";
            this.SrhCurrency.Size = new System.Drawing.Size(302, 21);
            this.SrhCurrency.TabIndex = 21;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.Word = "";
            // 
            // srhFeesAccount
            // 
            this.srhFeesAccount.AlwaysSearch = false;
            this.srhFeesAccount.AutoSave = true;
            this.srhFeesAccount.AutoSetButtonLeft = true;
            this.srhFeesAccount.ClearOnNew = true;
            this.srhFeesAccount.DefaultKey = "";
            this.srhFeesAccount.IsNeeded = true;
            this.srhFeesAccount.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.srhFeesAccount.Location = new System.Drawing.Point(17, 126);
            this.srhFeesAccount.MaximumSize = new System.Drawing.Size(302, 21);
            this.srhFeesAccount.MaxLength = 256;
            this.srhFeesAccount.Name = "srhFeesAccount";
            this.srhFeesAccount.OrderByColumn = "";
            this.srhFeesAccount.RelatedLabel = null;
            this.srhFeesAccount.ReturnFields = "";
            this.srhFeesAccount.SaveInField = "";
            this.srhFeesAccount.SearchFor = Dalratra.Controls.Ribbon.SearchControlType.Accounts;
            this.srhFeesAccount.SearchIDField = "ID";
            this.srhFeesAccount.SearchinFields = "";
            this.srhFeesAccount.SearchSource = "";
            this.srhFeesAccount.Size = new System.Drawing.Size(302, 21);
            this.srhFeesAccount.TabIndex = 14;
            this.srhFeesAccount.Value = "";
            this.srhFeesAccount.Word = "";
            // 
            // srhProfitAccount
            // 
            this.srhProfitAccount.AlwaysSearch = false;
            this.srhProfitAccount.AutoSave = true;
            this.srhProfitAccount.AutoSetButtonLeft = true;
            this.srhProfitAccount.ClearOnNew = true;
            this.srhProfitAccount.DefaultKey = "";
            this.srhProfitAccount.IsNeeded = true;
            this.srhProfitAccount.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.srhProfitAccount.Location = new System.Drawing.Point(17, 90);
            this.srhProfitAccount.MaximumSize = new System.Drawing.Size(302, 21);
            this.srhProfitAccount.MaxLength = 256;
            this.srhProfitAccount.Name = "srhProfitAccount";
            this.srhProfitAccount.OrderByColumn = "";
            this.srhProfitAccount.RelatedLabel = null;
            this.srhProfitAccount.ReturnFields = "";
            this.srhProfitAccount.SaveInField = "";
            this.srhProfitAccount.SearchFor = Dalratra.Controls.Ribbon.SearchControlType.Accounts;
            this.srhProfitAccount.SearchIDField = "ID";
            this.srhProfitAccount.SearchinFields = "";
            this.srhProfitAccount.SearchSource = "";
            this.srhProfitAccount.Size = new System.Drawing.Size(302, 21);
            this.srhProfitAccount.TabIndex = 13;
            this.srhProfitAccount.Value = "";
            this.srhProfitAccount.Word = "";
            // 
            // srhCashAccount
            // 
            this.srhCashAccount.AlwaysSearch = false;
            this.srhCashAccount.AutoSave = true;
            this.srhCashAccount.AutoSetButtonLeft = true;
            this.srhCashAccount.ClearOnNew = true;
            this.srhCashAccount.DefaultKey = "";
            this.srhCashAccount.IsNeeded = true;
            this.srhCashAccount.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.srhCashAccount.Location = new System.Drawing.Point(17, 53);
            this.srhCashAccount.MaximumSize = new System.Drawing.Size(302, 21);
            this.srhCashAccount.MaxLength = 256;
            this.srhCashAccount.Name = "srhCashAccount";
            this.srhCashAccount.OrderByColumn = "";
            this.srhCashAccount.RelatedLabel = null;
            this.srhCashAccount.ReturnFields = "";
            this.srhCashAccount.SaveInField = "";
            this.srhCashAccount.SearchFor = Dalratra.Controls.Ribbon.SearchControlType.Accounts;
            this.srhCashAccount.SearchIDField = "ID";
            this.srhCashAccount.SearchinFields = "";
            this.srhCashAccount.SearchSource = "";
            this.srhCashAccount.Size = new System.Drawing.Size(302, 21);
            this.srhCashAccount.TabIndex = 12;
            this.srhCashAccount.Value = "";
            this.srhCashAccount.Word = "";
            // 
            // chkGeneral
            // 
            this.chkGeneral.Location = new System.Drawing.Point(17, 16);
            this.chkGeneral.Name = "chkGeneral";
            this.chkGeneral.Size = new System.Drawing.Size(298, 23);
            this.chkGeneral.TabIndex = 0;
            this.chkGeneral.Word = "";
            this.chkGeneral.Text = "";
            // 
            // separator1
            // 
            this.separator1.Location = new System.Drawing.Point(2, 32);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(152, 5);
            this.separator1.TabIndex = 6;
            // 
            // tglItems
            // 
            this.tglItems.Location = new System.Drawing.Point(2, 39);
            this.tglItems.MyGroupBox = this.grpItems;
            this.tglItems.Name = "tglItems";
            this.tglItems.Size = new System.Drawing.Size(152, 28);
            this.tglItems.TabIndex = 1;
            this.tglItems.Text = "";
            this.tglItems.Word = "";
            this.tglItems.ImageBox.Add(new Elegant.Ui.ControlImage("", global::Dalratra.Properties.Resources.Settings_x));
            this.tglItems.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tglItems.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // grpItems
            // 
            this.grpItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpItems.Controls.Add(this.srhItemsStore);
            this.grpItems.Controls.Add(this.chkAutoGenerateBill);
            this.grpItems.Controls.Add(this.cmbFixingItems);
            this.grpItems.Location = new System.Drawing.Point(177, 9);
            this.grpItems.Name = "grpItems";
            this.grpItems.RelatedControl = null;
            this.grpItems.ReplasmentLabel = "";
            this.grpItems.Size = new System.Drawing.Size(471, 299);
            this.grpItems.TabIndex = 14;
            this.grpItems.TabStop = false;
            this.grpItems.Visible = false;
            this.grpItems.Word = "";
            // 
            // srhItemsStore
            // 
            this.srhItemsStore.AlwaysSearch = false;
            this.srhItemsStore.AutoSave = true;
            this.srhItemsStore.AutoSetButtonLeft = true;
            this.srhItemsStore.ClearOnNew = true;
            this.srhItemsStore.DefaultKey = "";
            this.srhItemsStore.IsNeeded = false;
            this.srhItemsStore.Language = Dalratra.Controls.ForProgram.CardLanguages.ArAll;
            this.srhItemsStore.Location = new System.Drawing.Point(17, 105);
            this.srhItemsStore.MaxLength = 256;
            this.srhItemsStore.Name = "srhItemsStore";
            this.srhItemsStore.OrderByColumn = "";
            this.srhItemsStore.RelatedLabel = null;
            this.srhItemsStore.ReturnFields = "";
            this.srhItemsStore.SaveInField = "";
            this.srhItemsStore.SearchFor = Dalratra.Controls.Ribbon.SearchControlType.Stors;
            this.srhItemsStore.SearchIDField = "ID";
            this.srhItemsStore.SearchinFields = "";
            this.srhItemsStore.SearchSource = "";
            this.srhItemsStore.Size = new System.Drawing.Size(302, 21);
            this.srhItemsStore.TabIndex = 17;
            this.srhItemsStore.Value = "";
            this.srhItemsStore.Word = "";
            // 
            // chkAutoGenerateBill
            // 
            this.chkAutoGenerateBill.Location = new System.Drawing.Point(17, 23);
            this.chkAutoGenerateBill.Name = "chkAutoGenerateBill";
            this.chkAutoGenerateBill.Size = new System.Drawing.Size(339, 23);
            this.chkAutoGenerateBill.TabIndex = 0;
            this.chkAutoGenerateBill.Word = "";
            this.chkAutoGenerateBill.Text = "";
            // 
            // cmbFixingItems
            // 
            this.cmbFixingItems.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbFixingItems.IsNeeded = true;
            this.cmbFixingItems.LoadFromTable = "";
            this.cmbFixingItems.Location = new System.Drawing.Point(17, 53);
            this.cmbFixingItems.MinimumSize = new System.Drawing.Size(150, 21);
            this.cmbFixingItems.Name = "cmbFixingItems";
            this.cmbFixingItems.SaveInField = "";
            this.cmbFixingItems.Size = new System.Drawing.Size(294, 21);
            this.cmbFixingItems.TabIndex = 13;
            this.cmbFixingItems.TermValueMember = "";
            this.cmbFixingItems.ValueText = "";
            this.cmbFixingItems.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.cmbFixingItems.Word = "57997";
            // 
            // separator2
            // 
            this.separator2.Location = new System.Drawing.Point(2, 69);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new System.Drawing.Size(152, 5);
            this.separator2.TabIndex = 7;
            // 
            // FrmMaintenanceSettingsOLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(657, 374);
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpGeneral);
            this.Controls.Add(this.grpItems);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmMaintenanceSettingsOLD";
            this.ShowCostomizeButton = false;
            this.Text = "393972";
            this.Word = "393972";
            this.FormLoaded += new System.EventHandler(this.FrmMaintenanceSettingsOLD_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.navigationBar.ResumeLayout(false);
            this.navigationBar.PerformLayout();
            this.grpGeneral.ResumeLayout(false);
            this.grpGeneral.PerformLayout();
            this.grpItems.ResumeLayout(false);
            this.grpItems.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private global::Dalratra.Controls.ForProgram.ObdavoCancelButton btnCancel;
        private global::Dalratra.Controls.ForProgram.ObdavoOKButton btnOK;
        private global::Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar;
        private global::Dalratra.Controls.Ribbon.ObdavoToggleButton tglGeneral;
        private global::Dalratra.Controls.Ribbon.ObdavoGroupBox grpGeneral;
        private global::Elegant.Ui.Separator separator1;
        private global::Dalratra.Controls.Ribbon.ObdavoToggleButton tglItems;
        private global::Elegant.Ui.Separator separator2;
        private global::Dalratra.Controls.Ribbon.ObdavoGroupBox grpItems;
        private global::Dalratra.Controls.Ribbon.XtrCheckBox chkGeneral;
        private global::Dalratra.Controls.EnterData.EnterBySearch srhCashAccount;
        private global::Dalratra.Controls.Ribbon.XtrCheckBox chkAutoGenerateBill;
        private global::Dalratra.Controls.EnterData.EnterComboData cmbFixingItems;
        private global::Dalratra.Controls.EnterData.EnterBySearch srhFeesAccount;
        private global::Dalratra.Controls.EnterData.EnterBySearch srhProfitAccount;
        private global::Dalratra.Controls.EnterData.EnterBySearch srhItemsStore;
        public global::Dalratra.Controls.EnterData.EnterBySearch SrhCurrency;
        private global::Dalratra.Controls.EnterData.EnterBySearch srhReceiver;
        private global::Dalratra.Controls.EnterDataXtra.XtrSearchData srhOperationsTemplate;
    }
}
