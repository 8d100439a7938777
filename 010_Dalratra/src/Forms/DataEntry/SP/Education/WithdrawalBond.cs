/*
 * Runs a data-entry form for one bond type. The designer code binds header fields and a
 * RelatedInvoices panel of per-line amount, cost-center and account fields to save fields. Before
 * load, the bond type's row keys the record to EntryType and sets up the posted toggle. On load,
 * ItsWorkingEntry picks which amount columns are saved. Change handlers chain lookups: a delivery
 * card fills both cost centers, a line cost center fills the line account, and a contra account
 * fills and filters the agent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class WithdrawalBond : FormDataEntryDalratra
    {
		private System.ComponentModel.IContainer components = null;
		// The bond type the form is opened on: DatabaseVoids (trPullbackBond) sets it by name as DefaultGuide.
		public string EntryType = "";
		public string DefaultGuide { get { return EntryType; } set { EntryType = value; } }
		// The form's title prefix, set by its designer and cleared by its constructor; nothing reads it.
		public string FormPreName;
		private XtrToggleButton btnPosted;
		private ObdavoButton btnBrowse;
		private XtrButton btnAgent;
		private EnterImageData PicFile;
		private SecurityComboBox AccountSecurity;
		private XtrDataText Description;
		private XtrDataNumber RegNbr;
		private XtrSearchData Doer;
		private XtrDataDate RegDate;
		private XtrDataDate DataDate;
		private XtrDataNumber DataRate;
		private XtrRelatedWindow RelatedInvoices;
		private XtrDataNumber ExtraValue;
		public XtrDataNumber NmbValue;
		public XtrSearchData SrhAccount;
		private XtrSearchData SrhFormCostCenter;
		public XtrSearchData SrhCostCenter;
		public XtrSearchData SrhCource;
		public XtrSearchData SrhAgent;
		public XtrSearchData SrhContraAccount;

		/// <summary>
		/// Decides in FormLoaded which columns NmbValue and ExtraValue save to, and which opposite
		/// pair is saved as zero on each line.
		/// </summary>
		private bool ItsWorkingEntry = true;
		private AddAgentAccountLoc AddAgentAccountLoc;
		/// <summary>
		/// Reader over the ExtraBond row for EntryType; FormWillBeLoad reads it once and takes its
		/// posted flag.
		/// </summary>
		private TBReader GuidesSpecialInfo;	

        /// <summary>
        /// Guard that keeps SrhCostCenter and SrhFormCostCenter from copying into each other
        /// without end while one handler is mirroring.
        /// </summary>
        private bool Settling = false;
		
		protected override void Dispose(bool disposing )
		{
			if(disposing && (components != null ) )
			{
                components.Dispose();

            }
			base.Dispose( disposing );
			
		}

		/// <summary>
		/// ExtraValue and NmbValue have no save field here; FormLoaded assigns one. The four
		/// controls added to RelatedInvoices save per line into BondsDayInvoices rather than the
		/// form's own table.
		/// </summary>
		private void InitializeComponent()
		{
		    btnPosted = new XtrToggleButton();
		    btnBrowse = new ObdavoButton();
		    btnAgent = new XtrButton();
		    PicFile = new EnterImageData();
		    AccountSecurity = new SecurityComboBox();
		    Description = new XtrDataText();
		    SrhContraAccount = new XtrSearchData();
		    RegNbr = new XtrDataNumber();
		    Doer = new XtrSearchData();
		    RegDate = new XtrDataDate();
		    DataDate = new XtrDataDate();
		    DataRate = new XtrDataNumber();
		    RelatedInvoices = new XtrRelatedWindow();
		    ExtraValue = new XtrDataNumber();
		    NmbValue = new XtrDataNumber();
		    SrhCostCenter = new XtrSearchData();
		    SrhAccount = new XtrSearchData();
		    SrhAgent = new XtrSearchData();
		    SrhFormCostCenter = new XtrSearchData();
		    SrhCource = new XtrSearchData();
		    ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.PicFile)).BeginInit();
		    this.RelatedInvoices.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // BtnClose
		    // 
		    this.BtnClose.Location = new Point(541, 364);
		    this.BtnClose.TabIndex = 16;
		    // 
		    // BtnDelete
		    // 
		    this.BtnDelete.Location = new Point(447, 364);
		    this.BtnDelete.TabIndex = 15;
		    // 
		    // BtnUpdate
		    // 
		    this.BtnUpdate.Location = new Point(353, 364);
		    this.BtnUpdate.TabIndex = 14;
		    // 
		    // BtnNew
		    // 
		    this.BtnNew.Location = new Point(259, 364);
		    this.BtnNew.TabIndex = 13;
		    // 
		    // BtnInsert
		    // 
		    this.BtnInsert.Location = new Point(165, 364);
		    this.BtnInsert.TabIndex = 12;
		    // 
		    // BtnPrint
		    // 
		    this.BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
		    this.BtnPrint.Location = new Point(7, 371);
		    this.BtnPrint.Size = new Size(143, 23);
		    this.BtnPrint.TabIndex = 11;
		    // 
		    // btnPosted
		    // 
		    this.btnPosted.Location = new Point(201, 341);
		    this.btnPosted.Name = "btnPosted";
		    this.btnPosted.Size = new Size(186, 23);
		    this.btnPosted.TabIndex = 10;
		    this.btnPosted.Word = "";
		    // 
		    // btnBrowse
		    // 
		    this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		    this.btnBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
		    this.btnBrowse.Location = new Point(421, 340);
		    this.btnBrowse.MyCommand = "";
		    this.btnBrowse.Name = "btnBrowse";
		    this.btnBrowse.Size = new Size(202, 23);
		    this.btnBrowse.StartLocation = new Point(0, 0);
		    this.btnBrowse.TabIndex = 17;
		    this.btnBrowse.Text = "---------------";
		    this.btnBrowse.Word = "---------------";
		    // 
		    // btnAgent
		    // 
		    this.btnAgent.Location = new Point(8, 340);
		    this.btnAgent.MyCommand = FormCommand.None;
		    this.btnAgent.Name = "btnAgent";
		    this.btnAgent.Size = new Size(186, 23);
		    this.btnAgent.TabIndex = 9;
		    this.btnAgent.Word = "";
		    // 
		    // PicFile
		    // 
		    this.PicFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		    this.PicFile.BackColor = Color.Transparent;
		    this.PicFile.BorderStyle = BorderStyle.FixedSingle;
		    this.PicFile.BrowseButton = btnBrowse;
		    this.PicFile.FileType = 0;
		    this.PicFile.ImageLocation = "";
		    this.PicFile.Location = new Point(421, 248);
		    this.PicFile.Name = "PicFile";
		    this.PicFile.SaveInField = "Default";
		    this.PicFile.Size = new Size(202, 90);
		    this.PicFile.SizeMode = PictureBoxSizeMode.Zoom;
		    this.PicFile.TabIndex = 70;
		    this.PicFile.UpdateSecurity = false;
		    this.PicFile.Word = "---------------";
		    // 
		    // AccountSecurity
		    // 
		    this.AccountSecurity.DrawMode = DrawMode.Normal;
		    this.AccountSecurity.NotShowInNew = false;
		    this.AccountSecurity.PreSecurityTable = false;
		    this.AccountSecurity.RelatedFormObject = null;
		    this.AccountSecurity.Security = "";
		    this.AccountSecurity.SecurityText = false;
		    this.AccountSecurity.DisplayMember = "الدليل";
		    this.AccountSecurity.ItemHeight = 23;
		    this.AccountSecurity.Location = new Point(255, 6);
		    this.AccountSecurity.Name = "AccountSecurity";
		    this.AccountSecurity.Size = new Size(157, 21);
		    this.AccountSecurity.Sorted = false;
		    this.AccountSecurity.TabIndex = 55;
		    this.AccountSecurity.TabStop = false;
		    // 
		    // Description
		    // 
		    this.Description.ClearOnNew = true;
		    this.Description.IsNeeded = false;
		    this.Description.IsUnique = false;
		    this.Description.Location = new Point(7, 247);
		    this.Description.MaxLength = 256;
		    this.Description.Name = "Description";
		    this.Description.RelatedLabel = null;
		    this.Description.ReserveWord = "";
		    this.Description.SaveInField = "Note";
		    this.Description.Size = new Size(378, 21);
		    this.Description.TabIndex = 6;
		    this.Description.ValueEquation = "";
		    this.Description.Word = "Note";
		    // 
		    // SrhContraAccount
		    // 
		    this.SrhContraAccount.ClearOnNew = true;
		    this.SrhContraAccount.DefaultValue = "";
		    this.SrhContraAccount.DisplayMember = "الحساب المقابل";
		    this.SrhContraAccount.IsNeeded = true;
		    this.SrhContraAccount.IsUnique = false;
		    this.SrhContraAccount.Location = new Point(7, 279);
		    this.SrhContraAccount.MaxLength = 256;
		    this.SrhContraAccount.Name = "SrhContraAccount";
		    this.SrhContraAccount.RelatedLabel = null;
		    this.SrhContraAccount.SaveInField = "AccountRef";
		    this.SrhContraAccount.SearchAutoType = ICardType.NormalAccounts;
		    this.SrhContraAccount.SearchCondition = "";
		    this.SrhContraAccount.Size = new Size(378, 21);
		    this.SrhContraAccount.TabIndex = 7;
		    this.SrhContraAccount.Value = "";
		    this.SrhContraAccount.ValueEquation = "";
		    this.SrhContraAccount.Word = "Contra_card";
		    this.SrhContraAccount.ValueChanged += this.SrhContraAccount_ValueChanged;
		    // 
		    // RegNbr
		    // 
		    this.RegNbr.AllowNegative = true;
		    this.RegNbr.AllowPart = true;
		    this.RegNbr.AutoNumber = false;
		    this.RegNbr.ClearOnNew = false;
		    this.RegNbr.DefaultValue = 0;
		    this.RegNbr.FormatCostom = "";
		    this.RegNbr.FormatType = IFormatetype.Rate;
		    this.RegNbr.IsNeeded = false;
		    this.RegNbr.IsUnique = false;
		    this.RegNbr.Location = new Point(475, 37);
		    this.RegNbr.MaxLength = 256;
		    this.RegNbr.Name = "RegNbr";
		    this.RegNbr.RelatedLabel = null;
		    this.RegNbr.ReserveWord = "";
		    this.RegNbr.SaveInField = "RegNbr";
		    this.RegNbr.Size = new Size(144, 21);
		    this.RegNbr.TabIndex = 3;
		    this.RegNbr.Value = 1;
		    this.RegNbr.ValueEquation = "";
		    this.RegNbr.Word = "RegNbr";
		    // 
		    // Doer
		    // 
		    this.Doer.ClearOnNew = true;
		    this.Doer.DefaultValue = "";
		    this.Doer.IsNeeded = false;
		    this.Doer.IsUnique = false;
		    this.Doer.Location = new Point(250, 37);
		    this.Doer.MaxLength = 256;
		    this.Doer.Name = "Doer";
		    this.Doer.RelatedLabel = null;
		    this.Doer.SaveInField = "Default_currency";
		    this.Doer.SearchAutoType = ICardType.Currency;
		    this.Doer.SearchCondition = "";
		    this.Doer.Size = new Size(176, 21);
		    this.Doer.TabIndex = 2;
		    this.Doer.Value = "";
		    this.Doer.ValueEquation = "";
		    this.Doer.Word = "Currency";
		    // 
		    // RegDate
		    // 
		    this.RegDate.AllowNullValues = false;
		    this.RegDate.DateFormat = DateFormats.MinusShort;
		    this.RegDate.DateType = IDateType.Miladi;
		    this.RegDate.DateValue = 43047D;
		    this.RegDate.DefaultValue = new DateTime(0L);
		    this.RegDate.IsNeeded = false;
		    this.RegDate.Location = new Point(469, 67);
		    this.RegDate.MinimumSize = new Size(50, 21);
		    this.RegDate.Name = "RegDate";
		    this.RegDate.Text = "";
		    this.RegDate.SaveInField = "RegDate";
		    this.RegDate.OnlyDate = false;
		    this.RegDate.Size = new Size(150, 21);
		    this.RegDate.TabIndex = 61;
		    this.RegDate.TabStop = false;
		    this.RegDate.Value = new DateTime(2017, 11, 10, 0, 0, 0, 0);
		    this.RegDate.ValueEquation = "";
		    this.RegDate.Word = "RegDate";
		    // 
		    // DataDate
		    // 
		    this.DataDate.AllowNullValues = false;
		    this.DataDate.DateFormat = DateFormats.MinusShort;
		    this.DataDate.DateType = IDateType.Miladi;
		    this.DataDate.DateValue = 43047D;
		    this.DataDate.DefaultValue = new DateTime(0L);
		    this.DataDate.Location = new Point(9, 37);
		    this.DataDate.MinimumSize = new Size(50, 21);
		    this.DataDate.Name = "DataDate";
		    this.DataDate.Text = "";
		    this.DataDate.SaveInField = "DataDate";
		    this.DataDate.OnlyDate = false;
		    this.DataDate.Size = new Size(234, 21);
		    this.DataDate.TabIndex = 1;
		    this.DataDate.Value = new DateTime(2017, 11, 10, 0, 0, 0, 0);
		    this.DataDate.ValueEquation = "";
		    this.DataDate.Word = "DataDate";
		    // 
		    // DataRate
		    // 
		    this.DataRate.AllowNegative = true;
		    this.DataRate.AllowPart = true;
		    this.DataRate.AutoNumber = true;
		    this.DataRate.ClearOnNew = true;
		    this.DataRate.DefaultValue = 0;
		    this.DataRate.FormatCostom = "";
		    this.DataRate.FormatType = IFormatetype.Custom;
		    this.DataRate.IsNeeded = true;
		    this.DataRate.IsUnique = true;
		    this.DataRate.Location = new Point(10, 6);
		    this.DataRate.MaxLength = 256;
		    this.DataRate.Name = "DataRate";
		    this.DataRate.RelatedLabel = null;
		    this.DataRate.ReserveWord = "";
		    this.DataRate.SaveInField = "DataRate";
		    this.DataRate.Size = new Size(234, 21);
		    this.DataRate.TabIndex = 0;
		    this.DataRate.TabStop = false;
		    this.DataRate.Value = 1;
		    this.DataRate.ValueEquation = "";
		    this.DataRate.Word = "DataRate";
		    // 
		    // RelatedInvoices
		    // 
		    this.RelatedInvoices.BackColor = Color.Transparent;
		    this.RelatedInvoices.Controls.Add(this.ExtraValue);
		    this.RelatedInvoices.Controls.Add(this.NmbValue);
		    this.RelatedInvoices.Controls.Add(this.SrhCostCenter);
		    this.RelatedInvoices.Controls.Add(this.SrhAccount);
		    this.RelatedInvoices.DataChanged = false;
		    this.RelatedInvoices.DataGuideField = "DataNmbr";
		    this.RelatedInvoices.DataMainGuideField = "IDEntry";
		    this.RelatedInvoices.InShowData = false;
		    this.RelatedInvoices.Location = new Point(9, 124);
		    this.RelatedInvoices.Name = "RelatedInvoices";
		    this.RelatedInvoices.RelatedControl = null;
		    this.RelatedInvoices.ReplasmentLabel = "موجودة على";
		    this.RelatedInvoices.SaveInTable = "BondsDayInvoices";
		    this.RelatedInvoices.Size = new Size(611, 114);
		    this.RelatedInvoices.TabIndex = 5;
		    this.RelatedInvoices.UseInherits = false;
		    this.RelatedInvoices.Word = "";
		    // 
		    // ExtraValue
		    // 
		    this.ExtraValue.AllowNegative = true;
		    this.ExtraValue.AllowPart = true;
		    this.ExtraValue.AutoNumber = false;
		    this.ExtraValue.ClearOnNew = true;
		    this.ExtraValue.DefaultValue = 0;
		    this.ExtraValue.FormatCostom = "";
		    this.ExtraValue.FormatType = IFormatetype.Ammount;
		    this.ExtraValue.IsNeeded = true;
		    this.ExtraValue.IsUnique = false;
		    this.ExtraValue.Location = new Point(319, 48);
		    this.ExtraValue.MaxLength = 256;
		    this.ExtraValue.Name = "ExtraValue";
		    this.ExtraValue.RelatedLabel = null;
		    this.ExtraValue.ReserveWord = "";
		    this.ExtraValue.SaveInField = "";
		    this.ExtraValue.Size = new Size(275, 21);
		    this.ExtraValue.TabIndex = 3;
		    this.ExtraValue.Value = 0;
		    this.ExtraValue.ValueEquation = "";
		    this.ExtraValue.Word = "AmmountToSave";
		    // 
		    // NmbValue
		    // 
		    this.NmbValue.AllowNegative = true;
		    this.NmbValue.AllowPart = true;
		    this.NmbValue.AutoNumber = false;
		    this.NmbValue.ClearOnNew = true;
		    this.NmbValue.DefaultValue = 0;
		    this.NmbValue.FormatCostom = "";
		    this.NmbValue.FormatType = IFormatetype.Ammount;
		    this.NmbValue.IsNeeded = true;
		    this.NmbValue.IsUnique = false;
		    this.NmbValue.Location = new Point(10, 48);
		    this.NmbValue.MaxLength = 256;
		    this.NmbValue.Name = "NmbValue";
		    this.NmbValue.RelatedLabel = null;
		    this.NmbValue.ReserveWord = "";
		    this.NmbValue.SaveInField = "";
		    this.NmbValue.Size = new Size(300, 21);
		    this.NmbValue.TabIndex = 1;
		    this.NmbValue.Value = 0;
		    this.NmbValue.ValueEquation = "";
		    this.NmbValue.Word = "NumeralValue";
		    // 
		    // SrhCostCenter
		    // 
		    this.SrhCostCenter.ClearOnNew = true;
		    this.SrhCostCenter.DefaultValue = "";
		    this.SrhCostCenter.DisplayMember = "مركز الكلفة";
		    this.SrhCostCenter.IsNeeded = false;
		    this.SrhCostCenter.IsUnique = false;
		    this.SrhCostCenter.Location = new Point(10, 19);
		    this.SrhCostCenter.MaxLength = 256;
		    this.SrhCostCenter.Name = "SrhCostCenter";
		    this.SrhCostCenter.RelatedLabel = null;
		    this.SrhCostCenter.SaveInField = "CostCenter";
		    this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
		    this.SrhCostCenter.SearchCondition = "";
		    this.SrhCostCenter.Size = new Size(362, 21);
		    this.SrhCostCenter.TabIndex = 0;
		    this.SrhCostCenter.Value = "";
		    this.SrhCostCenter.ValueEquation = "";
		    this.SrhCostCenter.Word = "Cost_center";
		    this.SrhCostCenter.ValueChanged += this.SrhCostCenter_ValueChanged;
		    // 
		    // SrhAccount
		    // 
		    this.SrhAccount.ClearOnNew = true;
		    this.SrhAccount.DefaultValue = "";
		    this.SrhAccount.DisplayMember = "حساب العملاء";
		    this.SrhAccount.IsNeeded = true;
		    this.SrhAccount.IsUnique = false;
		    this.SrhAccount.Location = new Point(10, 79);
		    this.SrhAccount.MaxLength = 256;
		    this.SrhAccount.Name = "SrhAccount";
		    this.SrhAccount.RelatedLabel = null;
		    this.SrhAccount.SaveInField = "AccountRef";
		    this.SrhAccount.SearchAutoType = ICardType.NormalAccounts;
		    this.SrhAccount.SearchCondition = "";
		    this.SrhAccount.Size = new Size(362, 21);
		    this.SrhAccount.TabIndex = 2;
		    this.SrhAccount.Value = "";
		    this.SrhAccount.ValueEquation = "";
		    this.SrhAccount.Word = "AccountsOfDebitors";
		    // 
		    // SrhAgent
		    // 
		    this.SrhAgent.ClearOnNew = true;
		    this.SrhAgent.DefaultValue = "";
		    this.SrhAgent.DisplayMember = "المندوب";
		    this.SrhAgent.IsNeeded = false;
		    this.SrhAgent.IsUnique = false;
		    this.SrhAgent.Location = new Point(9, 67);
		    this.SrhAgent.MaxLength = 256;
		    this.SrhAgent.Name = "SrhAgent";
		    this.SrhAgent.RelatedLabel = null;
		    this.SrhAgent.SaveInField = "Doer";
		    this.SrhAgent.SearchAutoType = ICardType.AgentsCards;
		    this.SrhAgent.SearchCondition = "";
		    this.SrhAgent.Size = new Size(378, 21);
		    this.SrhAgent.TabIndex = 4;
		    this.SrhAgent.Value = "";
		    this.SrhAgent.ValueEquation = "";
		    this.SrhAgent.Word = "Agent";
		    // 
		    // SrhFormCostCenter
		    // 
		    this.SrhFormCostCenter.ClearOnNew = true;
		    this.SrhFormCostCenter.DefaultValue = "";
		    this.SrhFormCostCenter.IsNeeded = false;
		    this.SrhFormCostCenter.IsUnique = false;
		    this.SrhFormCostCenter.Location = new Point(7, 310);
		    this.SrhFormCostCenter.MaxLength = 256;
		    this.SrhFormCostCenter.Name = "SrhFormCostCenter";
		    this.SrhFormCostCenter.RelatedLabel = null;
		    this.SrhFormCostCenter.SaveInField = "CostCenter";
		    this.SrhFormCostCenter.SearchAutoType = ICardType.CostCenters;
		    this.SrhFormCostCenter.SearchCondition = "";
		    this.SrhFormCostCenter.Size = new Size(378, 21);
		    this.SrhFormCostCenter.TabIndex = 8;
		    this.SrhFormCostCenter.Value = "";
		    this.SrhFormCostCenter.ValueEquation = "";
		    this.SrhFormCostCenter.ValueChanged += this.SrhFormCostCenter_ValueChanged;
		    // 
		    // SrhCource
		    // 
		    this.SrhCource.ClearOnNew = true;
		    this.SrhCource.DefaultValue = "";
		    this.SrhCource.DisplayMember = EntrySystem.Entry_Delivery_Note;
		    this.SrhCource.IsNeeded = false;
		    this.SrhCource.IsUnique = false;
		    this.SrhCource.Location = new Point(9, 100);
		    this.SrhCource.MaxLength = 256;
		    this.SrhCource.Name = "SrhCource";
		    this.SrhCource.RelatedLabel = null;
		    this.SrhCource.SaveInField = IField.AccountCardRef;
		    this.SrhCource.SearchAutoType = ICardType.ArchiveCostCards;
		    this.SrhCource.SearchCondition = "";
		    this.SrhCource.Size = new Size(378, 21);
		    this.SrhCource.TabIndex = 7;
		    this.SrhCource.Value = "";
		    this.SrhCource.ValueEquation = "";
		    this.SrhCource.Word = "Contra_delivery_card";
		    // 
		    // WithdrawalBond
		    // 
		    this.AllowPrinting = true;
		    this.AutoScaleDimensions = new SizeF(6F, 13F);
		    this.AutoScaleMode = AutoScaleMode.Font;
		    this.CardCurrency = this.Doer;
		    this.CardDateControl = this.RegDate;
		    this.CardRate = this.RegNbr;
		    this.ClientSize = new Size(635, 402);
		    this.Controls.Add(this.SrhFormCostCenter);
		    this.Controls.Add(this.btnPosted);
		    this.Controls.Add(this.btnBrowse);
		    this.Controls.Add(this.btnAgent);
		    this.Controls.Add(this.SrhCource);
		    this.Controls.Add(this.PicFile);
		    this.Controls.Add(this.RegDate);
		    this.Controls.Add(this.RegNbr);
		    this.Controls.Add(this.AccountSecurity);
		    this.Controls.Add(this.Doer);
		    this.Controls.Add(this.Description);
		    this.Controls.Add(this.SrhAgent);
		    this.Controls.Add(this.SrhContraAccount);
		    this.Controls.Add(this.DataDate);
		    this.Controls.Add(this.DataRate);
		    this.Controls.Add(this.RelatedInvoices);
		    this.DataDateControl = this.DataDate;
		    this.FormPreName = "سند قبض/صرف";
		    this.PostedField = "Posted";
		    this.SaveInTable = "1540258949ag11vp19011b10mt";
		    this.Text = "سند مشترك";
		    this.Word = "سند مشترك";
		    this.BeforeDataSave += this.WithdrawalBond_BeforeDataSave;
		    this.FormWillBeLoad += this.WithdrawalBond_FormWillBeLoad;
		    this.DataUpdateSuccessfully += this.WithdrawalBond_DataUpdateSuccessfully;
		    this.DataInsertedSuccessfully += this.WithdrawalBond_DataInsertedSuccessfully;
		    this.FormLoaded += this.WithdrawalBond_FormLoaded;
		    this.Controls.SetChildIndex(this.BtnClose, 0);
		    this.Controls.SetChildIndex(this.BtnPrint, 0);
		    this.Controls.SetChildIndex(this.BtnDelete, 0);
		    this.Controls.SetChildIndex(this.BtnUpdate, 0);
		    this.Controls.SetChildIndex(this.BtnNew, 0);
		    this.Controls.SetChildIndex(this.BtnInsert, 0);
		    this.Controls.SetChildIndex(this.RelatedInvoices, 0);
		    this.Controls.SetChildIndex(this.DataRate, 0);
		    this.Controls.SetChildIndex(this.DataDate, 0);
		    this.Controls.SetChildIndex(this.SrhContraAccount, 0);
		    this.Controls.SetChildIndex(this.SrhAgent, 0);
		    this.Controls.SetChildIndex(this.Description, 0);
		    this.Controls.SetChildIndex(this.Doer, 0);
		    this.Controls.SetChildIndex(this.AccountSecurity, 0);
		    this.Controls.SetChildIndex(this.RegNbr, 0);
		    this.Controls.SetChildIndex(this.RegDate, 0);
		    this.Controls.SetChildIndex(this.PicFile, 0);
		    this.Controls.SetChildIndex(this.SrhCource, 0);
		    this.Controls.SetChildIndex(this.btnAgent, 0);
		    this.Controls.SetChildIndex(this.btnBrowse, 0);
		    this.Controls.SetChildIndex(this.btnPosted, 0);
		    this.Controls.SetChildIndex(this.SrhFormCostCenter, 0);
		    ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.PicFile)).EndInit();
		    this.RelatedInvoices.ResumeLayout(false);
		    this.RelatedInvoices.PerformLayout();
		    this.ResumeLayout(false);
		    this.PerformLayout();
		}

		/// <summary>
		/// Every record saved from this form carries EntryTypeCode 2 through ObjectsToSave.
		/// </summary>
		public WithdrawalBond()
		{
		    InitializeComponent();
		    
            // 
            // BtnPrint
            // 
            BtnPrint.Image = global::Dalratra.Classes.ProgramResource.BTPrint1;
		    CardSecurityType = global::CardSecurityType.Bond;
			Dalratra.Controls.ControlsLibraries.PrepareButtonForShowEntry(btnAgent, (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra) this, false);
			SrhAgent.ValueChanged += this.SrhAgent_ValueChanged;
			SrhCource.ValueChanged += this.SrhCource_ValueChanged;
			SrhCostCenter.ValueChanged += SrhCostCenter_ValueChanged;
			FormPreName = "";
			ObjectsToSave.Add(new ObjectValue(ValueType.Number, "EntryTypeCode", 2));
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, for example O'Hara
		/// becomes O''Hara; null passes through as null.
		/// </summary>
		private static string EscapeSql(string text)
		{
		    return text == null ? null : text.Replace("'", "''");
		}

		private void RefreshRelatedInfo()
		{
		}

		/// <summary>
		/// Any digits in the line cost center set the line account to the first account number
		/// whose cost center matches; the value is then mirrored into the form-level cost center.
		/// </summary>
		private void SrhCostCenter_ValueChanged(object c, System.EventArgs e)
		{
		    if (SrhCostCenter.Value.NumberLength() > 0)
		        SrhAccount.Value = Functions.GetString(
		            String.Format( "SELECT TOP(1) [{0}] FROM [{1}] WHERE ([{2}] = '{3}') ", Entry.NormalAccounts_AccountNmb, Entry.CrdAccounts, Entry.NormalAccounts_CostCenter, EscapeSql(SrhCostCenter.Value) ), DataAccessingType.Query );
		
		    RefreshRelatedInfo();
		    // When data is being shown, or this change came from the mirror handler, copying back
		    // would loop or overwrite loaded values.
		    if (Settling || InShowData)
		        return;
		    Settling = true;
		    SrhFormCostCenter.Value = SrhCostCenter.Value;
		    Settling = false;
		}

		private void SrhAgent_ValueChanged(object c, System.EventArgs e)
		{
		    RefreshRelatedInfo();
		}

		/// <summary>
		/// Only a delivery card with more than five digits is looked up; a shorter or empty one
		/// clears both cost centers. The chained assignment sets SrhFormCostCenter first, and its
		/// handler mirrors into SrhCostCenter.
		/// </summary>
		private void SrhCource_ValueChanged(object c, System.EventArgs e)
		{
		    SrhCostCenter.Value = SrhFormCostCenter.Value = SrhCource.Value.NumberLength() > 5
		        ? Functions.GetString(
		            String.Format("SELECT [{0}] FROM [{1}] WHERE ([{2}] = '{3}') ", Entry.DeliveryCostCenter, Entry.CdrCrdDelivery, Entry.MoveHeader_DelevryNbr, EscapeSql(SrhCource.Value) ), DataAccessingType.Query)
		        : "";
		}

		/// <summary>
		/// Re-adds the header currency as Default_currency on the related lines just before saving,
		/// so lines pick up the currency chosen last.
		/// </summary>
		private void WithdrawalBond_BeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
		{
		    RelatedInvoices.ReAddExtraValueToSave("Default_currency", Doer.Value);
		}

		/// <summary>
		/// Runs the bond-entry check for the record just inserted, keyed by CurrentGuide.
		/// </summary>
		private void WithdrawalBond_DataInsertedSuccessfully(object c, System.EventArgs e)
		{
		    DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		private void WithdrawalBond_DataUpdateSuccessfully(object c, System.EventArgs e)
		{
		    DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		/// <summary>
		/// With ItsWorkingEntry true, NmbValue saves to ValueByCur and ExtraValue to Value, while
		/// Ex_local_value and ValueEx are saved as 0 on each line. Otherwise the roles swap.
		/// </summary>
		private void WithdrawalBond_FormLoaded(object c, System.EventArgs e)
		{
		    Doer.DefaultValue = DatabaseValues.BondDefaultCurrency(EntryType);
		    AddNmbLocRate AddNmbLocRate = new AddNmbLocRate( NmbValue, ExtraValue, RegNbr, this );
		    NmbValue.SaveInField = this.ItsWorkingEntry ? "ValueByCur" : "ValueEx";
		    ExtraValue.SaveInField = this.ItsWorkingEntry ? "Value" : "Ex_local_value";
		    String closingWord = Functions.GetString( "old_exchange_rate", DataAccessingType.IntegratedTable );
		    Text = DatabaseValues.EntryName( EntryType );
		    if (this.ItsWorkingEntry)
		    {
				RelatedInvoices.AddExtraNumberToSave( "Ex_local_value", 0d);
				RelatedInvoices.AddExtraNumberToSave( "ValueEx", 0d);
		    }
		    else
		    {
				RelatedInvoices.AddExtraNumberToSave( "Value", 0d);
				RelatedInvoices.AddExtraNumberToSave( "ValueByCur", 0d);
		    }
		    this.AddSpecialValue( "AmmountTermedInAcc", "AccountRef", this.SrhAccount.ValueCode, ValueColType.None );
		    this.AddSpecialValue( "AmmountTermedIn", "AccountRef", this.SrhAccount.ValueCode, ValueColType.None );
		}

		/// <summary>
		/// Stores EntryType as the IDEntry key so records are saved under this bond type. The
		/// toggle gets the negation of the type's NewDatyPosted flag.
		/// </summary>
		private void WithdrawalBond_FormWillBeLoad(object c, System.EventArgs e)
		{
		    GuidesSpecialInfo = Functions.GetTBReader(
		        String.Format( "SELECT *  FROM [{0}] WHERE ([{1}] = '{2}') ", Entry.ExtraBond, Entry.IDEntry, EscapeSql(EntryType) ), DataAccessingType.Reader );
		    GuidesSpecialInfo.Read();
		    KeysToSave[Entry.IDEntry] = EntryType;
		    Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton( btnPosted, !Functions.ConvertDbValueToBool( GuidesSpecialInfo[Entry.NewDatyPosted] ), (Dalratra.Forms.InheritsDalratra.DataForm) this, AccountSecurity);
		    AddAgentAccountLoc = new AddAgentAccountLoc( SrhAgent, SrhContraAccount, this, this.Doer, this.SrhFormCostCenter, null);
		}

		private void SrhFormCostCenter_ValueChanged(object c, System.EventArgs e)
		{
		    if (Settling || InShowData)
		        return;
		    Settling = true;
		    SrhCostCenter.Value = SrhFormCostCenter.Value;
		    Settling = false;
		}

		/// <summary>
		/// When the contra account has an agent, that agent is set and the agent search is limited
		/// to it. With no agent, or no contra account, the filter is cleared and the current agent
		/// is left as it is.
		/// </summary>
		private void SrhContraAccount_ValueChanged(object c, System.EventArgs e)
		{
		    if (SrhContraAccount.Value.NumberLength() > 0)
		    {
		        String agent = DatabaseValues.AccountAgent(SrhContraAccount.Value);
		        if (!Functions.NoText(agent))
		        {
		            SrhAgent.Value = agent;
		            SrhAgent.SearchCondition = String.Format( "{0} = '{1}'", IField.IDEntry, EscapeSql(agent) );
		            return;
		        }
		    }
		    SrhAgent.SearchCondition = "";
		}
    }
}
