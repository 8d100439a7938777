/*
 * Edits the gym's settings in one dialog: account, group, bond, sport and category codes, three
 * SMS texts each paired with a category code, a tax account and ratio, and the SMS modem choice.
 * Before the form shows, LoadPorts fills the modem list. Once the form is loaded, LetsWork fills
 * the fields from GymProperties, from the PlayersIds, AttendanceIds and LateIds options, and from
 * the two tax properties. Accept writes each of those fields back to the same stores, registers
 * the attendance bond type, then closes; Cancel has no save handler. Any close calls
 * DatabaseProperties.ClearProperties.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Properties;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Gym
{
    public class FrmGymSettings : Dalratra.Controls.Forms.XtrForm
    {
        #region Attribute

        private List<string> Invalidphone;


        #endregion
        #region Control_Tools
        private System.ComponentModel.IContainer components = null;

        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btAccept;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btCancel;
        
        private XtrSearchData wdFirstAccountName;
        private XtrSearchData wdPlayersGroup;
        private XtrSearchData wdContractPlayer;
        private XtrSearchData wdSalaryAccount;
        private iGCellStyle iGridStyle;
        private iGColHdrStyle iGridHeaderStyle;
        private iGCellStyle iGridHeaderCellStyle;
        private XtrSearchData wdMainSalaryAccount;
        private XtrSearchData wdCollectionAccount;
        private XtrSearchData wdTaxAccount;
        private XtrDataText wdPlayerSmsText;
        private XtrDataText wdAttendsSmsText;
        private XtrDataText wdLatesSmsText;
        private XtrSearchData wdCoachesGroup;
        private XtrSearchData wdAttendanceBond;
        private XtrSearchData wdMainGroup;
        private XtrSearchData wdGymDefaultSport;
        private XtrDataCombo wdSmsModem;
        private XtrSearchData wdAttendsCategory;
        private XtrSearchData wdTaxAccount0;
        private XtrSearchData wdTaxAccount1;
        private XtrSearchData wdTaxAccount2;
        private XtrDataNumber wdGymTaxRatio;
        #endregion

        /// <summary>
        /// InitializeComponent must run first, because it creates the two buttons that
        /// CreateToolTip then styles.
        /// </summary>
        public FrmGymSettings()
        {
            InitializeComponent();

            Invalidphone = new List<string>();

            CreateToolTip(btCancel, Classes.ProgramResource.BtCancel, TipsType.Cancel);
            CreateToolTip(btAccept, Classes.ProgramResource.BtAccept, TipsType.Save);
        }

        // The form's title under the name its designer sets it by.
        public string Caption { get { return Text; } set { Text = value; } }

        // The button takes the image and, as its tool tip, the word of its kind (save or cancel).
        private void CreateToolTip(Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton button, Image image, TipsType type)
        {
            button.Image = image;
            button.ToolTip = Term(type.ToString());
        }

        #region Form Load Events

        private void FrmGymSettings_FormWillBeLoad(object sender, EventArgs e)
        {
            LoadPorts();
        }

        private void FrmGymSettings_FormLoaded(object sender, EventArgs e)
        {
            LetsWork();
        }
        

        /// <summary>
        /// Runs from FormLoaded, after LoadPorts has already filled the modem list. Each value read
        /// here has a matching write in UpdateMyReleventData, so any field added here needs a write
        /// there too.
        /// </summary>
        private void LetsWork()
        {
            // Load My Regsitry
            wdFirstAccountName.Value = GymProperties.KidsPlayerMainAccount;
            wdPlayersGroup.Value = GymProperties.SubscriptionsContract;
            wdContractPlayer.Value = GymProperties.EmployeesPlayerMainAccount;
            wdSalaryAccount.Value = GymProperties.CashAccount;
            wdCoachesGroup.Value = GymProperties.CoachesGroup;
            wdAttendanceBond.Value = GymProperties.AttendaceBond;
            wdMainGroup.Value = GymProperties.GymPlayersGroup;
            wdGymDefaultSport.Value = GymProperties.GymDefaultSport;
            wdAttendsCategory.Value = GymProperties.AttendancesSubscriptionCategory;
            wdTaxAccount2.Value = GymTaxAccount;
            wdGymTaxRatio.Value = GymTaxRatio;

         

            // Each of the three options holds an SL1 code and an SL2 SMS text. PlayersIds feeds
            // the play-fee code and the subscription text, AttendanceIds the incentives code and
            // the attendance text, and LateIds the guest-tax code and the late text.
            ValuesCollections vr = DatabaseProperties.GetOption("PlayersIds");
            this.wdMainSalaryAccount.Value = vr["SL1"].StringValue;
            wdPlayerSmsText.Text = vr["SL2"].StringValue;
            vr = DatabaseProperties.GetOption("AttendanceIds");
          this.wdCollectionAccount.Value = vr["SL1"].StringValue;
            wdAttendsSmsText.Text = vr["SL2"].StringValue;
            vr = DatabaseProperties.GetOption("LateIds");
            this.wdTaxAccount.Value = vr["SL1"].StringValue;
            wdLatesSmsText.Text = vr["SL2"].StringValue;

            TBReader reader = Functions.GetTBReader("SELECT TOP (1) [SL1] FROM [EQU2] WHERE (([SL1] <> N'') AND ([SL1] IS NOT NULL)) ORDER BY [ID]", DataAccessingType.NetInquires);
        }

        /// <summary>
        /// Runs from FormWillBeLoad, so the list is ready before LetsWork and before the form
        /// shows.
        /// </summary>
        private void LoadPorts()
        {
            DvicesCollection devices = new DvicesCollection(DeviceType.FingerPrint);
            // The first item has an empty value, so index 0 stands for no modem chosen.
            wdSmsModem.AddItem("", ProgramLanguage.Term("SELECT A SMS MOST"));
            if (devices.Items.Count > 0)
                foreach (DeviceInfo device in devices.Items)
                    wdSmsModem.AddItem(device.DeviceGuide, Functions.IsEmpty(device.DeviceTypeName, device.DeviceType.ToString()));

            string tempSmSModem = DatabaseProperties.GetStringOption("SmsModem");

            // A saved value of 10 characters or fewer, including an empty one, falls back to the
            // blank first item.
            if (tempSmSModem.Length > 10)
                wdSmsModem.SetValue(tempSmSModem);
            else
                this.wdSmsModem.SelectedIndex = 0;

            // The combo stays read-only, so the save step writes back whatever value was selected
            // here.
            this.wdSmsModem.Enabled = false;
            
        }

        #endregion

        /// <summary>
        /// The getter reads the SL1 part of the GymTaxAccount option. The setter writes the whole
        /// value through SetValue.
        /// </summary>
        public string GymTaxAccount
        {
            get { return DatabaseProperties.GetXtrStrinOption("GymTaxAccount", "SL1"); }
            set { DatabaseProperties.SetValue(value, "GymTaxAccount"); }
        }

        public double GymTaxRatio
        {
            get { return DatabaseProperties.GetXtrNumberOption("GymTaxRatio"); }
            set { DatabaseProperties.SetXtrNumberOption("GymTaxRatio", value); }
        }


      
        private void UpdateMyReleventData()
        {
            //Save My Regestry
            GymProperties.KidsPlayerMainAccount = wdFirstAccountName.Value;
            GymProperties.SubscriptionsContract = wdPlayersGroup.Value;
            GymProperties.EmployeesPlayerMainAccount = wdContractPlayer.Value;
            GymProperties.CashAccount = wdSalaryAccount.Value;
            GymProperties.CoachesGroup = wdCoachesGroup.Value;
            GymProperties.AttendancesSubscriptionCategory = wdAttendsCategory.Value;
            GymTaxAccount = wdTaxAccount2.Value;
            GymTaxRatio = wdGymTaxRatio.Value;

            // The old bond must be read here, before it is replaced with the new field value
            // further down.
            string AttendaceBond = GymProperties.AttendaceBond;
            string name = "";
            // A code of 5 characters or fewer counts as no bond, so there is no old name to read
            // and no EQU2 rows to reset.
            if (AttendaceBond.Length > 5)
            {
                string oldBond = SqlTextLiteral(AttendaceBond);
                name = Functions.GetString("SELECT [NAME] FROM [BONDTYPES] WHERE ([TYPE] = " + oldBond + " )", DataAccessingType.NetInquires);

               // Rows that pointed at the old bond through BTSTATUS are set back to 0 before the
               // new bond is registered.
               Functions.ExcuteThis("UPDATE [EQU2] SET [BTSTATUS] = 0 WHERE ([BTSTATUS] =" + oldBond + " )");
                
            }
            AttendaceBond = wdAttendanceBond.Value;
            // A missing or short stored name is replaced by the same text as the bond field's
            // header.
            if (name.Length < 10)
            {
                name = "سند حضور موظفي جيم";
            }
            // By this point name is always at least 10 characters, so only the new bond's length
            // decides whether the insert runs.
            if (AttendaceBond.Length > 5 && name.Length > 5)
            {
                string bond = SqlTextLiteral(AttendaceBond);
                // BTCODE and BTTYPE both take the BTCODE of the BONDTYPES row whose TYPE equals
                // the new bond. If no such row exists, they take MAX(TYPE) + 1 + 100, for example
                // 108 when the highest TYPE is 7, or 101 on an empty table. BTSTATUS receives the
                // bond code itself, and the name is quote-escaped the same way SqlTextLiteral
                // escapes its input.
                Functions.InsertValues(94, "BTCODE, BTTYPE, BTSTATUS, PRINTT, XTRAACTVITY, NAME, PREFIX, INACTIVE, STARTNUMBER, RESETONNEW, SERVERBOND, ND1, PRIORT",
                                              "(Case When Exists (SELECT TOP (1) BTCODE FROM [BONDTYPES] WHERE ([TYPE] = "+bond+"))Then (SELECT TOP (1) BTCODE FROM [BONDTYPES] WHERE ([TYPE] = "+
                                                bond+"))  Else (("+
                                              "SELECT ISNULL(MAX([TYPE]),0) FROM [BONDTYPES]) + 1 + 100) End), Case When Exists (SELECT TOP (1) BTCODE FROM [BONDTYPES] WHERE ([TYPE] = "+
                                             bond+"))  Then (SELECT TOP (1) BTCODE FROM [BONDTYPES] WHERE ([TYPE] = "+bond+")) Else (SELECT ISNULL(MAX([TYPE]),0) FROM [BONDTYPES]) + 1 + 100 End," +
                                              " "+bond+",0,170,0,N'"+name.Replace("'", "''")+"',N'G',0,0,0,0,0,1", true);
            }
            GymProperties.AttendaceBond = wdAttendanceBond.Value;
            GymProperties.GymPlayersGroup = wdMainGroup.Value;
            GymProperties.GymDefaultSport = wdGymDefaultSport.Value;

            // One collection is reused for all three options, and both keys are overwritten before
            // each SetOption call.
            ValuesCollections r = new ValuesCollections();
            r["SL1"] = new SingleValue("SL1", ValueType.Text, wdMainSalaryAccount.Value);
            r["SL2"] = new SingleValue("SL2", ValueType.Text, wdPlayerSmsText.Text);
            DatabaseProperties.SetOption("PlayersIds", r);

            r["SL1"] = new SingleValue("SL1", ValueType.Text, wdCollectionAccount.Value);
            r["SL2"] = new SingleValue("SL2", ValueType.Text, wdAttendsSmsText.Text);
            DatabaseProperties.SetOption("AttendanceIds", r);

            r["SL1"] = new SingleValue("SL1", ValueType.Text, wdTaxAccount.Value);
            r["SL2"] = new SingleValue("SL2", ValueType.Text, wdLatesSmsText.Text);
            DatabaseProperties.SetOption("LateIds", r);

            // Stores the modem selection unchanged from LoadPorts, because the combo is disabled.
            DatabaseProperties.SetStringValue(wdSmsModem.Value, "SmsModem");

        }

        /// <summary>
        /// Builds a Unicode SQL text literal by doubling single quotes, so O'Neil becomes
        /// N'O''Neil'.
        /// </summary>
        private static string SqlTextLiteral(string value)
        {
            return "N'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// Saving comes before closing, so FormClosed clears the properties only after they have
        /// been written.
        /// </summary>
        private void btAccept_Click(object sender, EventArgs e)
        {
            UpdateMyReleventData();
            Close();
        }

        /// <summary>
        /// Runs on every close, including Cancel, so the next read of DatabaseProperties goes
        /// through ClearProperties first.
        /// </summary>
        private void FrmGymSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            DatabaseProperties.ClearProperties();
        }

        #region Dispose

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

        #endregion


        #region Control

        /// <summary>
        /// Builds and lays out the controls and wires the three form events. Caption and Text both
        /// set the form's title, so the later Text assignment is the one that stays.
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.btAccept = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
           
            
            this.wdFirstAccountName = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdPlayersGroup = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdContractPlayer = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdSalaryAccount = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.iGridStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridHeaderCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.wdMainSalaryAccount = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdCollectionAccount = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdTaxAccount = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdPlayerSmsText = new global::Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.wdAttendsSmsText = new global::Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.wdLatesSmsText = new global::Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.wdCoachesGroup = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdAttendanceBond = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdMainGroup = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdGymDefaultSport = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdSmsModem = new global::Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.wdAttendsCategory = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdTaxAccount0 = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdTaxAccount1 = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdTaxAccount2 = new global::Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.wdGymTaxRatio = new global::Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btCancel.Location = new System.Drawing.Point(523, 320);
            this.btCancel.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(107, 30);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "CanceL";
            this.btCancel.Word = "CanceL";
            // 
            // btAccept
            // 
            this.btAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAccept.Location = new System.Drawing.Point(639, 320);
            this.btAccept.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(107, 30);
            this.btAccept.TabIndex = 9;
            this.btAccept.Text = "AcCept";
            this.btAccept.Word = "AcCept";
            this.btAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // wdFirstAccountName
            // 
            this.wdFirstAccountName.ClearOnNew = true;
            this.wdFirstAccountName.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdFirstAccountName.DefaultValue = "";
            this.wdFirstAccountName.HeaderText = "أسم أول حساب ";
            this.wdFirstAccountName.IsNeeded = false;
            this.wdFirstAccountName.IsUnique = false;
            this.wdFirstAccountName.Location = new System.Drawing.Point(10, 39);
            this.wdFirstAccountName.MaxLength = 256;
            this.wdFirstAccountName.Name = "wdFirstAccountName";
            this.wdFirstAccountName.RelatedLabel = null;
            this.wdFirstAccountName.SaveInField = "";
            this.wdFirstAccountName.SearchAutoType = ICardType.MainAccounts;
            this.wdFirstAccountName.SearchCondition = "";
            this.wdFirstAccountName.Size = new System.Drawing.Size(334, 21);
            this.wdFirstAccountName.TabIndex = 12;
            this.wdFirstAccountName.Value = "";
            this.wdFirstAccountName.ValueEquation = "";
            this.wdFirstAccountName.Word = "FirstAccountName";
            // 
            // wdPlayersGroup
            // 
            this.wdPlayersGroup.ClearOnNew = true;
            this.wdPlayersGroup.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdPlayersGroup.DefaultValue = "";
            this.wdPlayersGroup.HeaderText = "أسم عقد الإشتراك ال";
            this.wdPlayersGroup.IsNeeded = false;
            this.wdPlayersGroup.IsUnique = false;
            this.wdPlayersGroup.Location = new System.Drawing.Point(10, 99);
            this.wdPlayersGroup.MaxLength = 256;
            this.wdPlayersGroup.Name = "wdPlayersGroup";
            this.wdPlayersGroup.RelatedLabel = null;
            this.wdPlayersGroup.SaveInField = "";
            this.wdPlayersGroup.SearchAutoType = ICardType.Contracts;
            this.wdPlayersGroup.SearchCondition = "";
            this.wdPlayersGroup.Size = new System.Drawing.Size(334, 21);
            this.wdPlayersGroup.TabIndex = 13;
            this.wdPlayersGroup.Value = "";
            this.wdPlayersGroup.ValueEquation = "";
            this.wdPlayersGroup.Word = "PlayersGroup";
            // 
            // wdContractPlayer
            // 
            this.wdContractPlayer.ClearOnNew = true;
            this.wdContractPlayer.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdContractPlayer.DefaultValue = "";
            this.wdContractPlayer.HeaderText = "أسم حساب لاعبي عقود المستمر ال";
            this.wdContractPlayer.IsNeeded = false;
            this.wdContractPlayer.IsUnique = false;
            this.wdContractPlayer.Location = new System.Drawing.Point(10, 69);
            this.wdContractPlayer.MaxLength = 256;
            this.wdContractPlayer.Name = "wdContractPlayer";
            this.wdContractPlayer.RelatedLabel = null;
            this.wdContractPlayer.SaveInField = "";
            this.wdContractPlayer.SearchAutoType = ICardType.MainAccounts;
            this.wdContractPlayer.SearchCondition = "";
            this.wdContractPlayer.Size = new System.Drawing.Size(334, 21);
            this.wdContractPlayer.TabIndex = 12;
            this.wdContractPlayer.Value = "";
            this.wdContractPlayer.ValueEquation = "";
            this.wdContractPlayer.Word = "ContractPlayer";
            // 
            // wdSalaryAccount
            // 
            this.wdSalaryAccount.ClearOnNew = true;
            this.wdSalaryAccount.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdSalaryAccount.DefaultValue = "";
            this.wdSalaryAccount.HeaderText = "أسم حساب الخزينة ال";
            this.wdSalaryAccount.IsNeeded = false;
            this.wdSalaryAccount.IsUnique = false;
            this.wdSalaryAccount.Location = new System.Drawing.Point(10, 129);
            this.wdSalaryAccount.MaxLength = 256;
            this.wdSalaryAccount.Name = "wdSalaryAccount";
            this.wdSalaryAccount.RelatedLabel = null;
            this.wdSalaryAccount.SaveInField = "";
            this.wdSalaryAccount.SearchAutoType = ICardType.NormalAccounts;
            this.wdSalaryAccount.SearchCondition = "";
            this.wdSalaryAccount.Size = new System.Drawing.Size(334, 21);
            this.wdSalaryAccount.TabIndex = 12;
            this.wdSalaryAccount.Value = "";
            this.wdSalaryAccount.ValueEquation = "";
            this.wdSalaryAccount.Word = "SalaryAccount";
            // 
            // wdMainSalaryAccount
            // 
            this.wdMainSalaryAccount.ClearOnNew = true;
            this.wdMainSalaryAccount.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdMainSalaryAccount.DefaultValue = "";
            this.wdMainSalaryAccount.HeaderText = "كود الصنف الخاص برسوم اللعب";
            this.wdMainSalaryAccount.IsNeeded = false;
            this.wdMainSalaryAccount.IsUnique = false;
            this.wdMainSalaryAccount.Location = new System.Drawing.Point(403, 9);
            this.wdMainSalaryAccount.MaxLength = 256;
            this.wdMainSalaryAccount.Name = "wdMainSalaryAccount";
            this.wdMainSalaryAccount.RelatedLabel = null;
            this.wdMainSalaryAccount.SaveInField = "";
            this.wdMainSalaryAccount.SearchAutoType = ICardType.CategoriesTypes;
            this.wdMainSalaryAccount.SearchCondition = "";
            this.wdMainSalaryAccount.Size = new System.Drawing.Size(286, 21);
            this.wdMainSalaryAccount.TabIndex = 12;
            this.wdMainSalaryAccount.Value = "";
            this.wdMainSalaryAccount.ValueEquation = "";
            this.wdMainSalaryAccount.Word = "MainCode";
            // 
            // wdCollectionAccount
            // 
            this.wdCollectionAccount.ClearOnNew = true;
            this.wdCollectionAccount.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdCollectionAccount.DefaultValue = "";
            this.wdCollectionAccount.HeaderText = "كود الصنف الخاص بالحوافز والخصومات";
            this.wdCollectionAccount.IsNeeded = false;
            this.wdCollectionAccount.IsUnique = false;
            this.wdCollectionAccount.Location = new System.Drawing.Point(403, 69);
            this.wdCollectionAccount.MaxLength = 256;
            this.wdCollectionAccount.Name = "wdCollectionAccount";
            this.wdCollectionAccount.RelatedLabel = null;
            this.wdCollectionAccount.SaveInField = "";
            this.wdCollectionAccount.SearchAutoType = ICardType.CategoriesTypes;
            this.wdCollectionAccount.SearchCondition = "";
            this.wdCollectionAccount.Size = new System.Drawing.Size(286, 21);
            this.wdCollectionAccount.TabIndex = 12;
            this.wdCollectionAccount.Value = "";
            this.wdCollectionAccount.ValueEquation = "";
            this.wdCollectionAccount.Word = "InforSms";
            // 
            // wdTaxAccount
            // 
            this.wdTaxAccount.ClearOnNew = true;
            this.wdTaxAccount.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdTaxAccount.DefaultValue = "";
            this.wdTaxAccount.HeaderText = "كود الصنف الخاص بضرائب الضيف";
            this.wdTaxAccount.IsNeeded = false;
            this.wdTaxAccount.IsUnique = false;
            this.wdTaxAccount.Location = new System.Drawing.Point(403, 129);
            this.wdTaxAccount.MaxLength = 256;
            this.wdTaxAccount.Name = "wdTaxAccount";
            this.wdTaxAccount.RelatedLabel = null;
            this.wdTaxAccount.SaveInField = "";
            this.wdTaxAccount.SearchAutoType = ICardType.CategoriesTypes;
            this.wdTaxAccount.SearchCondition = "";
            this.wdTaxAccount.Size = new System.Drawing.Size(286, 21);
            this.wdTaxAccount.TabIndex = 12;
            this.wdTaxAccount.Value = "";
            this.wdTaxAccount.ValueEquation = "";
            this.wdTaxAccount.Word = "SmsText";
            // 
            // wdPlayerSmsText
            // 
            this.wdPlayerSmsText.CharsList = "";
            this.wdPlayerSmsText.ClearOnNew = true;
            this.wdPlayerSmsText.HeaderText = "نص رسالة إشتراك لاعب ال";
            this.wdPlayerSmsText.IsNeeded = false;
            this.wdPlayerSmsText.IsUnique = false;
            this.wdPlayerSmsText.Location = new System.Drawing.Point(438, 39);
            this.wdPlayerSmsText.MaxLength = 256;
            this.wdPlayerSmsText.Name = "wdPlayerSmsText";
            this.wdPlayerSmsText.RelatedLabel = null;
            this.wdPlayerSmsText.ReserveWord = "";
            this.wdPlayerSmsText.SaveInField = "";
            this.wdPlayerSmsText.Size = new System.Drawing.Size(299, 21);
            this.wdPlayerSmsText.TabIndex = 16;
            this.wdPlayerSmsText.ValueEquation = "";
            this.wdPlayerSmsText.Word = "SubscribeSMS";
            // 
            // wdAttendsSmsText
            // 
            this.wdAttendsSmsText.CharsList = "";
            this.wdAttendsSmsText.ClearOnNew = true;
            this.wdAttendsSmsText.HeaderText = "نص رسالة الحضور ال";
            this.wdAttendsSmsText.IsNeeded = false;
            this.wdAttendsSmsText.IsUnique = false;
            this.wdAttendsSmsText.Location = new System.Drawing.Point(438, 99);
            this.wdAttendsSmsText.MaxLength = 256;
            this.wdAttendsSmsText.Name = "wdAttendsSmsText";
            this.wdAttendsSmsText.RelatedLabel = null;
            this.wdAttendsSmsText.ReserveWord = "";
            this.wdAttendsSmsText.SaveInField = "";
            this.wdAttendsSmsText.Size = new System.Drawing.Size(299, 21);
            this.wdAttendsSmsText.TabIndex = 16;
            this.wdAttendsSmsText.ValueEquation = "";
            this.wdAttendsSmsText.Word = "SubscribeSMS";
            // 
            // wdLatesSmsText
            // 
            this.wdLatesSmsText.CharsList = "";
            this.wdLatesSmsText.ClearOnNew = true;
            this.wdLatesSmsText.HeaderText = "نص رسالة التاخر ال";
            this.wdLatesSmsText.IsNeeded = false;
            this.wdLatesSmsText.IsUnique = false;
            this.wdLatesSmsText.Location = new System.Drawing.Point(438, 159);
            this.wdLatesSmsText.MaxLength = 256;
            this.wdLatesSmsText.Name = "wdLatesSmsText";
            this.wdLatesSmsText.RelatedLabel = null;
            this.wdLatesSmsText.ReserveWord = "";
            this.wdLatesSmsText.SaveInField = "";
            this.wdLatesSmsText.Size = new System.Drawing.Size(299, 21);
            this.wdLatesSmsText.TabIndex = 16;
            this.wdLatesSmsText.ValueEquation = "";
            this.wdLatesSmsText.Word = "SubscribeSMS";
            // 
            // wdCoachesGroup
            // 
            this.wdCoachesGroup.ClearOnNew = true;
            this.wdCoachesGroup.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdCoachesGroup.DefaultValue = "";
            this.wdCoachesGroup.HeaderText = "مجموعة التدريب";
            this.wdCoachesGroup.IsNeeded = true;
            this.wdCoachesGroup.IsUnique = false;
            this.wdCoachesGroup.Location = new System.Drawing.Point(10, 159);
            this.wdCoachesGroup.MaxLength = 256;
            this.wdCoachesGroup.Name = "wdCoachesGroup";
            this.wdCoachesGroup.RelatedLabel = null;
            this.wdCoachesGroup.SaveInField = "GymCoachGroup";
            this.wdCoachesGroup.SearchAutoType = ICardType.AgentsGroups;
            this.wdCoachesGroup.SearchCondition = "";
            this.wdCoachesGroup.Size = new System.Drawing.Size(334, 21);
            this.wdCoachesGroup.TabIndex = 17;
            this.wdCoachesGroup.Value = "";
            this.wdCoachesGroup.ValueEquation = "";
            this.wdCoachesGroup.Word = "CustomersGroup";
            // 
            // wdAttendanceBond
            // 
            this.wdAttendanceBond.ClearOnNew = true;
            this.wdAttendanceBond.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdAttendanceBond.DefaultValue = "";
            this.wdAttendanceBond.HeaderText = "سند حضور موظفي جيم";
            this.wdAttendanceBond.IsNeeded = true;
            this.wdAttendanceBond.IsUnique = false;
            this.wdAttendanceBond.Location = new System.Drawing.Point(10, 189);
            this.wdAttendanceBond.MaxLength = 256;
            this.wdAttendanceBond.Name = "wdAttendanceBond";
            this.wdAttendanceBond.RelatedLabel = null;
            this.wdAttendanceBond.SaveInField = "EmployeesAttendanceBond";
            this.wdAttendanceBond.SearchAutoType = ICardType.NormalBonds;
            this.wdAttendanceBond.SearchCondition = "";
            this.wdAttendanceBond.Size = new System.Drawing.Size(334, 21);
            this.wdAttendanceBond.TabIndex = 18;
            this.wdAttendanceBond.Value = "";
            this.wdAttendanceBond.ValueEquation = "";
            this.wdAttendanceBond.Word = "NCustID";
            // 
            // wdMainGroup
            // 
            this.wdMainGroup.ClearOnNew = true;
            this.wdMainGroup.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdMainGroup.DefaultValue = "";
            this.wdMainGroup.HeaderText = "مجموعة موظفي اللعب";
            this.wdMainGroup.IsNeeded = true;
            this.wdMainGroup.IsUnique = false;
            this.wdMainGroup.Location = new System.Drawing.Point(10, 9);
            this.wdMainGroup.MaxLength = 256;
            this.wdMainGroup.Name = "wdMainGroup";
            this.wdMainGroup.RelatedLabel = null;
            this.wdMainGroup.SaveInField = "GymMainGroup";
            this.wdMainGroup.SearchAutoType = ICardType.AgentsGroups;
            this.wdMainGroup.SearchCondition = "";
            this.wdMainGroup.Size = new System.Drawing.Size(334, 21);
            this.wdMainGroup.TabIndex = 19;
            this.wdMainGroup.Value = "";
            this.wdMainGroup.ValueEquation = "";
            this.wdMainGroup.Word = "MainGroup";
            // 
            // wdGymDefaultSport
            // 
            this.wdGymDefaultSport.ClearOnNew = true;
            this.wdGymDefaultSport.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdGymDefaultSport.DefaultValue = "";
            this.wdGymDefaultSport.HeaderText = "الرياضة الافتراضية للجيم";
            this.wdGymDefaultSport.IsNeeded = true;
            this.wdGymDefaultSport.IsUnique = false;
            this.wdGymDefaultSport.Location = new System.Drawing.Point(10, 219);
            this.wdGymDefaultSport.MaxLength = 256;
            this.wdGymDefaultSport.Name = "wdGymDefaultSport";
            this.wdGymDefaultSport.RelatedLabel = null;
            this.wdGymDefaultSport.SaveInField = "GymDefaultSport";
            this.wdGymDefaultSport.SearchAutoType = ICardType.CostCenters;
            this.wdGymDefaultSport.SearchCondition = "COST.TYPE <> 3";
            this.wdGymDefaultSport.Size = new System.Drawing.Size(334, 21);
            this.wdGymDefaultSport.TabIndex = 20;
            this.wdGymDefaultSport.Value = "";
            this.wdGymDefaultSport.ValueEquation = "";
            this.wdGymDefaultSport.Word = "CostCenterCode";
            // 
            // wdSmsModem
            // 
            this.wdSmsModem.ClearOnNew = false;
            this.wdSmsModem.DataValue = null;
            this.wdSmsModem.DefaultValue = null;
            this.wdSmsModem.DisplayMemberIsTerm = false;
            this.wdSmsModem.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.wdSmsModem.IsForOrderConditions = false;
            this.wdSmsModem.Enabled = false;
            this.wdSmsModem.ItemsComboList = null;
            this.wdSmsModem.LabelText = "";
            this.wdSmsModem.IsMasterFilter = false;
            this.wdSmsModem.IsNeeded = false;
            this.wdSmsModem.Location = new System.Drawing.Point(403, 189);
            this.wdSmsModem.Name = "wdSmsModem";
            this.wdSmsModem.OrderField = "PRT";
            this.wdSmsModem.ReserveWord = "";
            this.wdSmsModem.SaveInField = "";
            this.wdSmsModem.SearchCondition = "";
            this.wdSmsModem.Size = new System.Drawing.Size(334, 21);
            this.wdSmsModem.Sorted = false;
            this.wdSmsModem.SourceStatement = "";
            this.wdSmsModem.TabIndex = 21;
            this.wdSmsModem.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.wdSmsModem.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.wdSmsModem.Word = "Port";
            // 
            // wdAttendsCategory
            // 
            this.wdAttendsCategory.ClearOnNew = true;
            this.wdAttendsCategory.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdAttendsCategory.DefaultValue = "";
            this.wdAttendsCategory.HeaderText = "فئة اشتراكات الحضور اليومي";
            this.wdAttendsCategory.IsNeeded = false;
            this.wdAttendsCategory.IsUnique = false;
            this.wdAttendsCategory.Location = new System.Drawing.Point(10, 249);
            this.wdAttendsCategory.MaxLength = 256;
            this.wdAttendsCategory.Name = "wdAttendsCategory";
            this.wdAttendsCategory.RelatedLabel = null;
            this.wdAttendsCategory.SaveInField = "";
            this.wdAttendsCategory.SearchAutoType = ICardType.CategoriesTypes;
            this.wdAttendsCategory.SearchCondition = "";
            this.wdAttendsCategory.Size = new System.Drawing.Size(334, 21);
            this.wdAttendsCategory.TabIndex = 22;
            this.wdAttendsCategory.Value = "";
            this.wdAttendsCategory.ValueEquation = "";
            this.wdAttendsCategory.Word = "BondDefaultCategory";
            // 
            // wdTaxAccount0
            // 
            this.wdTaxAccount0.ClearOnNew = true;
            this.wdTaxAccount0.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdTaxAccount0.DefaultValue = "";
            this.wdTaxAccount0.HeaderText = "حساب التحصيلات";
            this.wdTaxAccount0.IsNeeded = false;
            this.wdTaxAccount0.IsUnique = false;
            this.wdTaxAccount0.Location = new System.Drawing.Point(10, 281);
            this.wdTaxAccount0.MaxLength = 256;
            this.wdTaxAccount0.Name = "wdTaxAccount0";
            this.wdTaxAccount0.RelatedLabel = null;
            this.wdTaxAccount0.SaveInField = "GymPaiedAcingOn";
            this.wdTaxAccount0.SearchAutoType = ICardType.NormalAccounts;
            this.wdTaxAccount0.SearchCondition = "";
            this.wdTaxAccount0.Size = new System.Drawing.Size(334, 21);
            this.wdTaxAccount0.TabIndex = 22;
            this.wdTaxAccount0.Value = "";
            this.wdTaxAccount0.ValueEquation = "";
            this.wdTaxAccount0.Word = "BondDefaultCategory";
            // 
            // wdTaxAccount1
            // 
            this.wdTaxAccount1.ClearOnNew = true;
            this.wdTaxAccount1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdTaxAccount1.DefaultValue = "";
            this.wdTaxAccount1.HeaderText = "حساب المقدمات";
            this.wdTaxAccount1.IsNeeded = false;
            this.wdTaxAccount1.IsUnique = false;
            this.wdTaxAccount1.Location = new System.Drawing.Point(10, 311);
            this.wdTaxAccount1.MaxLength = 256;
            this.wdTaxAccount1.Name = "wdTaxAccount1";
            this.wdTaxAccount1.RelatedLabel = null;
            this.wdTaxAccount1.SaveInField = "GymTaxPrepaidIn";
            this.wdTaxAccount1.SearchAutoType = ICardType.NormalAccounts;
            this.wdTaxAccount1.SearchCondition = "";
            this.wdTaxAccount1.Size = new System.Drawing.Size(334, 21);
            this.wdTaxAccount1.TabIndex = 22;
            this.wdTaxAccount1.Value = "";
            this.wdTaxAccount1.ValueEquation = "";
            this.wdTaxAccount1.Word = "BondDefaultCategory";
            // 
            // wdTaxAccount2
            // 
            this.wdTaxAccount2.ClearOnNew = true;
            this.wdTaxAccount2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.wdTaxAccount2.DefaultValue = "";
            this.wdTaxAccount2.HeaderText = "حساب الضرائب";
            this.wdTaxAccount2.IsNeeded = false;
            this.wdTaxAccount2.IsUnique = false;
            this.wdTaxAccount2.Location = new System.Drawing.Point(403, 249);
            this.wdTaxAccount2.MaxLength = 256;
            this.wdTaxAccount2.Name = "wdTaxAccount2";
            this.wdTaxAccount2.RelatedLabel = null;
            this.wdTaxAccount2.SaveInField = "GymTaxAccount";
            this.wdTaxAccount2.SearchAutoType = ICardType.NormalAccounts;
            this.wdTaxAccount2.SearchCondition = "";
            this.wdTaxAccount2.Size = new System.Drawing.Size(286, 21);
            this.wdTaxAccount2.TabIndex = 12;
            this.wdTaxAccount2.Value = "";
            this.wdTaxAccount2.ValueEquation = "";
            this.wdTaxAccount2.Word = "SmsText";
            // 
            // wdGymTaxRatio
            // 
            this.wdGymTaxRatio.AllowNegative = true;
            this.wdGymTaxRatio.AllowPart = true;
            this.wdGymTaxRatio.AutoNumber = false;
            this.wdGymTaxRatio.CharsList = "";
            this.wdGymTaxRatio.ClearOnNew = true;
            this.wdGymTaxRatio.DefaultValue = ((double)(0));
            this.wdGymTaxRatio.FormatCostom = null;
            this.wdGymTaxRatio.FormatType = IFormatetype.Custom;
            this.wdGymTaxRatio.HeaderText = "نسبة الضريبة";
            this.wdGymTaxRatio.IsNeeded = false;
            this.wdGymTaxRatio.IsUnique = false;
            this.wdGymTaxRatio.Location = new System.Drawing.Point(403, 281);
            this.wdGymTaxRatio.MaxLength = 256;
            this.wdGymTaxRatio.Name = "wdGymTaxRatio";
            this.wdGymTaxRatio.RelatedLabel = null;
            this.wdGymTaxRatio.ReserveWord = "";
            this.wdGymTaxRatio.SaveInField = "GymTaxRatio";
            this.wdGymTaxRatio.Size = new System.Drawing.Size(286, 21);
            this.wdGymTaxRatio.TabIndex = 23;
            this.wdGymTaxRatio.UseGroupStartNumber = false;
            this.wdGymTaxRatio.Value = ((double)(0));
            this.wdGymTaxRatio.ValueEquation = "";
            this.wdGymTaxRatio.Word = "GymTaxRatio";
            // 
            // FrmGymSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Caption = "الخطوط الارتشادية";
            this.ClientSize = new System.Drawing.Size(755, 359);
            this.Controls.Add(this.wdGymTaxRatio);
            this.Controls.Add(this.wdAttendsCategory);
            this.Controls.Add(this.wdTaxAccount0);
            this.Controls.Add(this.wdTaxAccount1);
            this.Controls.Add(this.wdSmsModem);
            this.Controls.Add(this.wdGymDefaultSport);
            this.Controls.Add(this.wdMainGroup);
            this.Controls.Add(this.wdFirstAccountName);
            this.Controls.Add(this.wdAttendanceBond);
            this.Controls.Add(this.wdCoachesGroup);
            this.Controls.Add(this.wdLatesSmsText);
            this.Controls.Add(this.wdAttendsSmsText);
            this.Controls.Add(this.wdPlayerSmsText);
            this.Controls.Add(this.wdPlayersGroup);
            this.Controls.Add(this.wdContractPlayer);
            this.Controls.Add(this.wdSalaryAccount);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.wdTaxAccount);
            this.Controls.Add(this.wdTaxAccount2);
            this.Controls.Add(this.wdCollectionAccount);
            this.Controls.Add(this.wdMainSalaryAccount);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("AL-Mohanad", 8.5F);
            this.Text = "10047";
            this.Word = "10047";
            this.FormWillBeLoad += new System.EventHandler(this.FrmGymSettings_FormWillBeLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGymSettings_FormClosed);
            this.FormLoaded += new System.EventHandler(this.FrmGymSettings_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
