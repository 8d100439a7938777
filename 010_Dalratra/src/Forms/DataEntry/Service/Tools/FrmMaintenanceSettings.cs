/*
 * Dialog that edits the maintenance settings held in Dalratra.Classes.Jobs.Maintenance.Properties.
 * When the form loads, it fills the two combo lists and then copies each stored property into its
 * control. When the dialog is accepted, it copies the controls back and runs two updates on
 * stk.AccountsProperties; acceptance is cancelled if DataNotReady reports a problem. Two group
 * boxes occupy the same spot, and each navigation toggle button is linked to one of them through
 * MyGroupBox; the processes box starts hidden.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Globalization;


using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Service.Tools
{
    public class FrmMaintenanceSettings : FormOKCancel
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, then the base form cleans up its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and, near the end, subscribes FrmMaintenanceSettings_Load to
        /// FormLoaded and FrmMaintenanceSettings_Accepted to Accepted, which drive all loading and
        /// saving.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceSettings));
            this.navigationBar1 = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.ribbonGroupSystem = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoGroupBoxSystem = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.DefaultItemsStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TechniciansGroup = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ReceiversGroup = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ProfitAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.FeesAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DefaultCurrency1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CashAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DefaultReceiver = new Dalratra.Controls.EnterData.EnterBySearch();
            this.separator1 = new Elegant.Ui.Separator();
            this.ribbonGroupOperations = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.obdavoGroupBoxProcesses = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.OperationsTemplate = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BillOfFixingItems = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.GenerateEntry = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.AutoGenerateBill = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.separator2 = new Elegant.Ui.Separator();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.navigationBar1.SuspendLayout();
            this.obdavoGroupBoxSystem.SuspendLayout();
            this.obdavoGroupBoxProcesses.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigationBar1
            // 
            this.navigationBar1.Controls.Add(this.ribbonGroupSystem);
            this.navigationBar1.Controls.Add(this.separator1);
            this.navigationBar1.Controls.Add(this.ribbonGroupOperations);
            this.navigationBar1.Controls.Add(this.separator2);
            this.navigationBar1.Location = new System.Drawing.Point(9, 10);
            this.navigationBar1.Name = "navigationBar1";
            this.navigationBar1.Size = new System.Drawing.Size(156, 226);
            this.navigationBar1.TabIndex = 15;
            this.navigationBar1.Text = "navigationBar1";
            // 
            // ribbonGroupSystem
            // 
            this.ribbonGroupSystem.Location = new System.Drawing.Point(2, 2);
            this.ribbonGroupSystem.MyGroupBox = this.obdavoGroupBoxSystem;
            this.ribbonGroupSystem.Name = "ribbonGroupSystem";
            this.ribbonGroupSystem.Size = new System.Drawing.Size(152, 28);
            this.ribbonGroupSystem.TabIndex = 5;
            this.ribbonGroupSystem.Text = "ribbonGroupSystem";
            this.ribbonGroupSystem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonGroupSystem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ribbonGroupSystem.Word = "ribbonGroupSystem";
            // 
            // obdavoGroupBoxSystem
            // 
            this.obdavoGroupBoxSystem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBoxSystem.Controls.Add(this.GenerateEntry);
            this.obdavoGroupBoxSystem.Controls.Add(this.TechniciansGroup);
            this.obdavoGroupBoxSystem.Controls.Add(this.ReceiversGroup);
            this.obdavoGroupBoxSystem.Controls.Add(this.OperationsTemplate);
            this.obdavoGroupBoxSystem.Controls.Add(this.ProfitAccount);
            this.obdavoGroupBoxSystem.Controls.Add(this.FeesAccount);
            this.obdavoGroupBoxSystem.Controls.Add(this.DefaultCurrency1);
            this.obdavoGroupBoxSystem.Controls.Add(this.CashAccount);
            this.obdavoGroupBoxSystem.Controls.Add(this.DefaultReceiver);
            this.obdavoGroupBoxSystem.Location = new System.Drawing.Point(177, 10);
            this.obdavoGroupBoxSystem.Name = "obdavoGroupBoxSystem";
            this.obdavoGroupBoxSystem.RelatedControl = null;
            this.obdavoGroupBoxSystem.ReplasmentLabel = "";
            this.obdavoGroupBoxSystem.Size = new System.Drawing.Size(471, 314);
            this.obdavoGroupBoxSystem.TabIndex = 16;
            this.obdavoGroupBoxSystem.TabStop = false;
            this.obdavoGroupBoxSystem.Word = "";
            // 
            // GenerateEntry
            // 
            this.GenerateEntry.ClearOnNew = false;
            this.GenerateEntry.DataValue = null;
            this.GenerateEntry.DefaultValue = null;
            this.GenerateEntry.DisplayMemberIsTerm = false;
            this.GenerateEntry.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.GenerateEntry.IsNeeded = false;
            this.GenerateEntry.Location = new System.Drawing.Point(17, 18);
            this.GenerateEntry.Name = "GenerateEntry";
            this.GenerateEntry.OrderField = "FDESC";
            this.GenerateEntry.ReserveWord = "";
            this.GenerateEntry.SearchCondition = "";
            this.GenerateEntry.Size = new System.Drawing.Size(339, 21);
            this.GenerateEntry.SortAutoList = false;
            this.GenerateEntry.SourceStatement = "";
            this.GenerateEntry.TabIndex = 31;
            this.GenerateEntry.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.GenerateEntry.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            // 
            // DefaultItemsStore
            // 
            this.DefaultItemsStore.ClearOnNew = true;
            this.DefaultItemsStore.DefaultValue = "";
            this.DefaultItemsStore.IsNeeded = false;
            this.DefaultItemsStore.IsUnique = false;
            this.DefaultItemsStore.Location = new System.Drawing.Point(17, 90);
            this.DefaultItemsStore.MaxLength = 256;
            this.DefaultItemsStore.Name = "DefaultItemsStore";
            this.DefaultItemsStore.RelatedLabel = null;
            this.DefaultItemsStore.SaveInField = "";
            this.DefaultItemsStore.SearchAutoType = ICardType.Stores;
            this.DefaultItemsStore.SearchCondition = "";
            this.DefaultItemsStore.Size = new System.Drawing.Size(339, 21);
            this.DefaultItemsStore.TabIndex = 25;
            this.DefaultItemsStore.Value = "";
            this.DefaultItemsStore.Word = "تخزين المواد";
            // 
            // TechniciansGroup
            // 
            this.TechniciansGroup.ClearOnNew = true;
            this.TechniciansGroup.DefaultValue = "";
            this.TechniciansGroup.IsNeeded = false;
            this.TechniciansGroup.IsUnique = false;
            this.TechniciansGroup.Location = new System.Drawing.Point(17, 242);
            this.TechniciansGroup.MaxLength = 256;
            this.TechniciansGroup.Name = "TechniciansGroup";
            this.TechniciansGroup.RelatedLabel = null;
            this.TechniciansGroup.SaveInField = "";
            this.TechniciansGroup.SearchAutoType = ICardType.AgentsGroups;
            this.TechniciansGroup.SearchCondition = "";
            this.TechniciansGroup.Size = new System.Drawing.Size(339, 21);
            this.TechniciansGroup.TabIndex = 30;
            this.TechniciansGroup.Value = "";
            this.TechniciansGroup.Word = "المجموعة الفنية";
            // 
            // ReceiversGroup
            // 
            this.ReceiversGroup.ClearOnNew = true;
            this.ReceiversGroup.DefaultValue = "";
            this.ReceiversGroup.IsNeeded = false;
            this.ReceiversGroup.IsUnique = false;
            this.ReceiversGroup.Location = new System.Drawing.Point(17, 210);
            this.ReceiversGroup.MaxLength = 256;
            this.ReceiversGroup.Name = "ReceiversGroup";
            this.ReceiversGroup.RelatedLabel = null;
            this.ReceiversGroup.SaveInField = "";
            this.ReceiversGroup.SearchAutoType = ICardType.AgentsGroups;
            this.ReceiversGroup.SearchCondition = "";
            this.ReceiversGroup.Size = new System.Drawing.Size(339, 21);
            this.ReceiversGroup.TabIndex = 29;
            this.ReceiversGroup.Value = "";
            this.ReceiversGroup.Word = "المجموعة العادية";
            // 
            // ProfitAccount
            // 
            this.ProfitAccount.ClearOnNew = true;
            this.ProfitAccount.DefaultValue = "";
            this.ProfitAccount.IsNeeded = true;
            this.ProfitAccount.IsUnique = false;
            this.ProfitAccount.Location = new System.Drawing.Point(17, 82);
            this.ProfitAccount.MaxLength = 256;
            this.ProfitAccount.Name = "ProfitAccount";
            this.ProfitAccount.RelatedLabel = null;
            this.ProfitAccount.SaveInField = "";
            this.ProfitAccount.SearchAutoType = ICardType.NormalAccounts;
            this.ProfitAccount.SearchCondition = "";
            this.ProfitAccount.Size = new System.Drawing.Size(339, 21);
            this.ProfitAccount.TabIndex = 27;
            this.ProfitAccount.Value = "";
            this.ProfitAccount.Word = "ربح معاملات الصيانة";
            // 
            // FeesAccount
            // 
            this.FeesAccount.ClearOnNew = true;
            this.FeesAccount.DefaultValue = "";
            this.FeesAccount.IsNeeded = true;
            this.FeesAccount.IsUnique = false;
            this.FeesAccount.Location = new System.Drawing.Point(17, 114);
            this.FeesAccount.MaxLength = 256;
            this.FeesAccount.Name = "FeesAccount";
            this.FeesAccount.RelatedLabel = null;
            this.FeesAccount.SaveInField = "";
            this.FeesAccount.SearchAutoType = ICardType.NormalAccounts;
            this.FeesAccount.SearchCondition = "";
            this.FeesAccount.Size = new System.Drawing.Size(339, 21);
            this.FeesAccount.TabIndex = 26;
            this.FeesAccount.Value = "";
            this.FeesAccount.Word = "حساب  تكاليف الصيانة";
            // 
            // DefaultCurrency1
            // 
            this.DefaultCurrency1.ClearOnNew = true;
            this.DefaultCurrency1.DefaultValue = "";
            this.DefaultCurrency1.IsNeeded = false;
            this.DefaultCurrency1.IsUnique = false;
            this.DefaultCurrency1.Location = new System.Drawing.Point(17, 146);
            this.DefaultCurrency1.MaxLength = 256;
            this.DefaultCurrency1.Name = "DefaultCurrency1";
            this.DefaultCurrency1.RelatedLabel = null;
            this.DefaultCurrency1.SaveInField = "";
            this.DefaultCurrency1.SearchAutoType = ICardType.Currency;
            this.DefaultCurrency1.SearchCondition = "";
            this.DefaultCurrency1.Size = new System.Drawing.Size(339, 21);
            this.DefaultCurrency1.TabIndex = 25;
            this.DefaultCurrency1.Value = "";
            this.DefaultCurrency1.Word = "العملة الفرعية";
            // 
            // CashAccount
            // 
            this.CashAccount.ClearOnNew = true;
            this.CashAccount.DefaultValue = "";
            this.CashAccount.IsNeeded = false;
            this.CashAccount.IsUnique = false;
            this.CashAccount.Location = new System.Drawing.Point(17, 50);
            this.CashAccount.MaxLength = 256;
            this.CashAccount.Name = "CashAccount";
            this.CashAccount.RelatedLabel = null;
            this.CashAccount.SaveInField = "";
            this.CashAccount.SearchAutoType = ICardType.NormalAccounts;
            this.CashAccount.SearchCondition = "";
            this.CashAccount.Size = new System.Drawing.Size(339, 21);
            this.CashAccount.TabIndex = 24;
            this.CashAccount.Value = "";
            this.CashAccount.Word = "حساب الصندوق";
            // 
            // DefaultReceiver
            // 
            this.DefaultReceiver.AlwaysSearch = false;
            this.DefaultReceiver.AutoSave = true;
            this.DefaultReceiver.AutoSetButtonLeft = true;
            this.DefaultReceiver.ClearOnNew = true;
            this.DefaultReceiver.DefaultKey = "";
            this.DefaultReceiver.IsNeeded = false;
            this.DefaultReceiver.Location = new System.Drawing.Point(17, 274);
            this.DefaultReceiver.MaxLength = 256;
            this.DefaultReceiver.Name = "DefaultReceiver";
            this.DefaultReceiver.OrderByColumn = "";
            this.DefaultReceiver.RelatedLabel = null;
            this.DefaultReceiver.ReturnFields = "fid_kind";
            this.DefaultReceiver.SaveInField = "";
            this.DefaultReceiver.SearchFor = SearchControlType.Receivers;
            this.DefaultReceiver.SearchIDField = "fst_stkcode";
            this.DefaultReceiver.SearchinFields = "fid_kind";
            this.DefaultReceiver.SearchSource = "";
            this.DefaultReceiver.Size = new System.Drawing.Size(339, 21);
            this.DefaultReceiver.TabIndex = 22;
            this.DefaultReceiver.Value = "";
            this.DefaultReceiver.Word = "العميل الاساسي";
            // 
            // separator1
            // 
            this.separator1.Location = new System.Drawing.Point(2, 32);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(152, 5);
            this.separator1.TabIndex = 6;
            // 
            // ribbonGroupOperations
            // 
            this.ribbonGroupOperations.Location = new System.Drawing.Point(2, 39);
            this.ribbonGroupOperations.MyGroupBox = this.obdavoGroupBoxProcesses;
            this.ribbonGroupOperations.Name = "ribbonGroupOperations";
            this.ribbonGroupOperations.Size = new System.Drawing.Size(152, 28);
            this.ribbonGroupOperations.TabIndex = 1;
            this.ribbonGroupOperations.Text = "ribbonGroupOperations";
            this.ribbonGroupOperations.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ribbonGroupOperations.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ribbonGroupOperations.Word = "ribbonGroupOperations";
            // 
            // obdavoGroupBoxProcesses
            // 
            this.obdavoGroupBoxProcesses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoGroupBoxProcesses.Controls.Add(this.BillOfFixingItems);
            this.obdavoGroupBoxProcesses.Controls.Add(this.DefaultItemsStore);
            this.obdavoGroupBoxProcesses.Controls.Add(this.AutoGenerateBill);
            this.obdavoGroupBoxProcesses.Location = new System.Drawing.Point(177, 10);
            this.obdavoGroupBoxProcesses.Name = "obdavoGroupBoxProcesses";
            this.obdavoGroupBoxProcesses.RelatedControl = null;
            this.obdavoGroupBoxProcesses.ReplasmentLabel = "";
            this.obdavoGroupBoxProcesses.Size = new System.Drawing.Size(471, 314);
            this.obdavoGroupBoxProcesses.TabIndex = 17;
            this.obdavoGroupBoxProcesses.TabStop = false;
            this.obdavoGroupBoxProcesses.Visible = false;
            this.obdavoGroupBoxProcesses.Word = "";
            // 
            // OperationsTemplate
            // 
            this.OperationsTemplate.ClearOnNew = true;
            this.OperationsTemplate.DefaultValue = "";
            this.OperationsTemplate.IsNeeded = false;
            this.OperationsTemplate.IsUnique = false;
            this.OperationsTemplate.Location = new System.Drawing.Point(17, 178);
            this.OperationsTemplate.MaxLength = 256;
            this.OperationsTemplate.Name = "OperationsTemplate";
            this.OperationsTemplate.RelatedLabel = null;
            this.OperationsTemplate.SaveInField = "";
            this.OperationsTemplate.SearchAutoType = ICardType.CategoriesTypes;
            this.OperationsTemplate.SearchCondition = "";
            this.OperationsTemplate.Size = new System.Drawing.Size(339, 21);
            this.OperationsTemplate.TabIndex = 28;
            this.OperationsTemplate.Value = "";
            this.OperationsTemplate.Word = "تصنيفات التكاليف المباشر";
            // 
            // BillOfFixingItems
            // 
            this.BillOfFixingItems.ClearOnNew = false;
            this.BillOfFixingItems.DataValue = null;
            this.BillOfFixingItems.DefaultValue = null;
            this.BillOfFixingItems.DisplayMemberIsTerm = false;
            this.BillOfFixingItems.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.BillOfFixingItems.IsNeeded = false;
            this.BillOfFixingItems.Location = new System.Drawing.Point(17, 53);
            this.BillOfFixingItems.Name = "BillOfFixingItems";
            this.BillOfFixingItems.OrderField = "FDESC";
            this.BillOfFixingItems.ReserveWord = "";
            this.BillOfFixingItems.SaveInField = "";
            this.BillOfFixingItems.SearchCondition = "";
            this.BillOfFixingItems.Size = new System.Drawing.Size(339, 21);
            this.BillOfFixingItems.SortAutoList = false;
            this.BillOfFixingItems.SourceStatement = "";
            this.BillOfFixingItems.TabIndex = 26;
            this.BillOfFixingItems.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.BillOfFixingItems.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.BillOfFixingItems.Word = "فاتورة مواد الاصلاح";
            // 
            // AutoGenerateBill
            // 
            this.AutoGenerateBill.Location = new System.Drawing.Point(17, 23);
            this.AutoGenerateBill.Name = "AutoGenerateBill";
            this.AutoGenerateBill.Size = new System.Drawing.Size(339, 23);
            this.AutoGenerateBill.TabIndex = 0;
            this.AutoGenerateBill.Text = "فاتورة تلقائية عن الصيانة";
            this.AutoGenerateBill.Word = "فاتورة تلقائية عن الصيانة";
            // 
            // separator2
            // 
            this.separator2.Location = new System.Drawing.Point(2, 69);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new System.Drawing.Size(152, 5);
            this.separator2.TabIndex = 7;
            // 
            // FrmMaintenanceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(657, 374);
            this.Controls.Add(this.navigationBar1);
            this.Controls.Add(this.obdavoGroupBoxSystem);
            this.Controls.Add(this.obdavoGroupBoxProcesses);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmMaintenanceSettings";
            this.Text = "إعدادات الصيانة";
            this.Word = "إعدادات الصيانة";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FrmMaintenanceSettings_Accepted);
            this.FormLoaded += new System.EventHandler(this.FrmMaintenanceSettings_Load);
            this.Controls.SetChildIndex(this.obdavoGroupBoxProcesses, 0);
            this.Controls.SetChildIndex(this.obdavoGroupBoxSystem, 0);
            this.Controls.SetChildIndex(this.navigationBar1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.navigationBar1.ResumeLayout(false);
            this.navigationBar1.PerformLayout();
            this.obdavoGroupBoxSystem.ResumeLayout(false);
            this.obdavoGroupBoxSystem.PerformLayout();
            this.obdavoGroupBoxProcesses.ResumeLayout(false);
            this.obdavoGroupBoxProcesses.PerformLayout();
            this.ResumeLayout(false);

        }
        Dalratra.Controls.Ribbon.ObdavoNavigationBar navigationBar1;
        Dalratra.Controls.Ribbon.ObdavoToggleButton ribbonGroupSystem;
        Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBoxSystem;
        Dalratra.Controls.EnterData.EnterBySearch DefaultReceiver;
        Elegant.Ui.Separator separator1;
        Dalratra.Controls.Ribbon.ObdavoToggleButton ribbonGroupOperations;
        Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBoxProcesses;
        Dalratra.Controls.Ribbon.XtrCheckBox AutoGenerateBill;
        Elegant.Ui.Separator separator2;
        XtrSearchData ReceiversGroup;
        XtrSearchData ProfitAccount;
        XtrSearchData FeesAccount;
        XtrSearchData DefaultCurrency1;
        XtrSearchData CashAccount;
        XtrSearchData TechniciansGroup;
        XtrSearchData DefaultItemsStore;
        XtrSearchData OperationsTemplate;
        XtrDataCombo BillOfFixingItems;
        XtrDataCombo GenerateEntry;

        #region Constructor
        public FrmMaintenanceSettings()
        {
            InitializeComponent();
        }
        #endregion 
        #region Functions
        /// <summary>
        /// تعبئة مواد الاصلاح
        /// </summary>
        private void FillBillsOfFix()
        {
            // Each row the reader returns becomes one combo item keyed by fbt_kind; in the second
            // language the caption comes from FESAM and FSAM through Reader.IsNull, otherwise from
            // FSAM alone.
            TBReader Reader = DatabaseValues.UserBills(PermissionsCommand.InsertPosted);
            while (Reader.Read())
            {
                if (ProgramLanguage.IsSecondLang)
                    BillOfFixingItems.AddItem(Reader["fbt_kind"], Functions.CString(Reader.IsNull("FESAM", "FSAM")), (Image)null);
                else
                    BillOfFixingItems.AddItem(Reader["fbt_kind"], Reader.GetString("FSAM"), (Image)null);
            }
            // Turning sorting off keeps the items in insertion order, so GenerateEntry lists -1,
            // 0, 1, 2, 3 exactly as added.
            BillOfFixingItems.SortAutoList = false;
            // Keys are integers to match ValueMemberType.Number; -1 means no accounting entry is
            // generated, and 0 to 3 choose the state of the generated entry.
            GenerateEntry.AddItem(-1, "عدم توليد القيد المحاسبي");
            GenerateEntry.AddItem(0, "0 قيد غير مرحل");
            GenerateEntry.AddItem(1, "1 مسودة قيد");
            GenerateEntry.AddItem(2, "2 قيد مؤرشف");
            GenerateEntry.AddItem(3, "3 قيد مرحل");
            GenerateEntry.SortAutoList = false;
        }
        /// <summary>
        /// تعبئة صفحات الاعدادات
        /// </summary>
        private void FillSettingPages()
        {
            AutoGenerateBill.Checked = Dalratra.Classes.Jobs.Maintenance.Properties.AutoGenerateBill;

            // SetValue can only select an item that already exists, so FillBillsOfFix must run
            // first.
            GenerateEntry.SetValue(Dalratra.Classes.Jobs.Maintenance.Properties.GenerateEntry);
            CashAccount.Value               = Dalratra.Classes.Jobs.Maintenance.Properties.CashAccount;
            FeesAccount.Value               = Dalratra.Classes.Jobs.Maintenance.Properties.FeesAccount;
            ProfitAccount.Value             = Dalratra.Classes.Jobs.Maintenance.Properties.ProfitAccount;
            DefaultItemsStore.Value         = Dalratra.Classes.Jobs.Maintenance.Properties.DefaultItemsStore;
            DefaultCurrency1.Value          = Dalratra.Classes.Jobs.Maintenance.Properties.DefaultCurrency1;
            DefaultReceiver.Value           = Dalratra.Classes.Jobs.Maintenance.Properties.DefaultReceiver;
            OperationsTemplate.Value        = Dalratra.Classes.Jobs.Maintenance.Properties.OperationsTemplate;
            // TechniciansGroup is loaded from the ReceiversGroup property and ReceiversGroup from
            // TechnicalsGroup. GetDataFromPages mirrors this crossing, so editing one side alone
            // would swap the stored values.
            TechniciansGroup.Value          = Dalratra.Classes.Jobs.Maintenance.Properties.ReceiversGroup;
            ReceiversGroup.Value            = Dalratra.Classes.Jobs.Maintenance.Properties.TechnicalsGroup;
            string BillOfFixing = Dalratra.Classes.Jobs.Maintenance.Properties.BillOfFixingItems;
            // The stored bill is applied only when '_' sits past index 5. For example, "ABCDEF_1"
            // has it at 6 and is selected, while "AB_1" (index 2) or a value with no underscore
            // (-1) leaves the combo unselected.
            if(BillOfFixing.IndexOf('_') > 5)
                BillOfFixingItems.SetValue(BillOfFixing);
        }
        /// <summary>
        /// استقبال البيانات
        /// </summary>
        private bool GetDataFromPages()
        {
            // Returning here happens before any property is written, so a rejected save leaves
            // Properties exactly as loaded.
            if (DataNotReady()) return false;

            Dalratra.Classes.Jobs.Maintenance.Properties.AutoGenerateBill = AutoGenerateBill.Checked;
            Dalratra.Classes.Jobs.Maintenance.Properties.GenerateEntry       = Functions.CInt(GenerateEntry.Value);
            Dalratra.Classes.Jobs.Maintenance.Properties.CashAccount               = CashAccount.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.FeesAccount               = FeesAccount.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.ProfitAccount             = ProfitAccount.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.BillOfFixingItems   = Functions.CString(BillOfFixingItems.Value);
            Dalratra.Classes.Jobs.Maintenance.Properties.DefaultItemsStore         = DefaultItemsStore.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.DefaultCurrency1          = DefaultCurrency1.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.DefaultReceiver           = DefaultReceiver.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.OperationsTemplate        = OperationsTemplate.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.ReceiversGroup            = TechniciansGroup.Value;
            Dalratra.Classes.Jobs.Maintenance.Properties.TechnicalsGroup           = ReceiversGroup.Value;
            // Any rows still stored under the device key Maintenance_FollowingCost are moved to
            // MaintenanceCostTreat; the count check skips the update when there are none.
            if (Functions.GetNumber(
                "Select COUNT(*) From stk.AccountsProperties Where fst_device = N'Service.Maintenance_FollowingCost'",
                        DataAccessingType.FoxPro) > 0d)
                    Functions.ExcuteThis("UPDATE stk.AccountsProperties SET fst_device = N'Service.MaintenanceCostTreat', fst_propertyid = fst_propertyid WHERE fst_device = N'Service.Maintenance_FollowingCost'");
            double technicalsGroupIndex;
            // The update runs only when the saved group parses as a number under the invariant
            // culture. For example, "12" becomes "fbt_groupindex = 12", while an empty or
            // non-numeric value skips the update.
            if (double.TryParse(Dalratra.Classes.Jobs.Maintenance.Properties.TechnicalsGroup, NumberStyles.Float, CultureInfo.InvariantCulture, out technicalsGroupIndex))
                Functions.ExcuteThis("UPDATE stk.AccountsProperties SET fbt_groupindex = " +
                    technicalsGroupIndex.ToString(CultureInfo.InvariantCulture) + " WHERE fst_device = 'TechnicalsGroup'");
            return true;
        }
        #endregion
        #region Form_Events
        /// <summary>
        /// عند التحميل 
        /// </summary>
        private void FrmMaintenanceSettings_Load(object sender, EventArgs e)
        {
            // Filling must come first because FillSettingPages selects values from these lists.
            FillBillsOfFix();
            FillSettingPages();            
        }
        /// <summary>
        /// عند حفظ البيانات
        /// </summary>
        private void FrmMaintenanceSettings_Accepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the dialog open so the user can correct the input.
            if (!GetDataFromPages())
                e.Cancel = true;
        }
        #endregion
    }
}
