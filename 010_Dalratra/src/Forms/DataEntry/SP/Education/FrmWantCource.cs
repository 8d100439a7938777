/*
 * Records a student's course charge in the SuSPBonEntry table, on top of FormDataEntryDalratra,
 * which runs insert, update and save through the events wired at the end of InitializeComponent.
 * FormWillBeLoad reads the entry whose guide is the form's Name. It then attaches helper objects
 * that tie together the agent, contra account, currency, cost center and account fields.
 * FormLoaded picks the columns the amounts save into and registers the other pair as zero extras.
 * Before an insert or an update, CheckStatus compares the entries already made for the agent and
 * course with the course's capacity in SuSPArchive, and an insert adds a duplicate check.
 */
using Elegant.Ui;
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class FrmWantCource : FormDataEntryDalratra
    {
        private System.ComponentModel.IContainer components = null;
        // The bond type the form is opened on: DatabaseVoids (trEduActiveNowCard) sets it by name.
        public string DefaultGuide = "";
        private XtrToggleButton XtrTBtnPosted;
        private ObdavoButton BtnBrowseImage;
        private XtrButton BtnShowEntry;
        private EnterImageData ImgPicture;
        private SecurityComboBox CmbSecurity;
        private XtrDataText TxtNote;
        private XtrDataNumber NRat;
        private XtrSearchData SrhCurrency;
        private XtrDataDate DtCardDate;
        private XtrDataDate DtDate;
        private XtrDataNumber NmbNumber;
        private XtrRelatedWindow xrdrData;
        private XtrDataNumber NmbValueLoc;
        public XtrDataNumber NmbValue;
        public XtrSearchData SrhAccount;
        private XtrSearchData SrhDescription;
        public XtrSearchData SrhCostCenter;
        public XtrSearchData SrhCource;
        private XtrDataNumber NmbDescLoc;
        public XtrDataNumber NmbDesc;
        public XtrSearchData SrhDsAcc;
        public XtrSearchData SrhAgent;
        public XtrSearchData SrhContraAccount;
        /// <summary>
        /// Read only in FormLoaded, where it picks which pair of columns NmbValue and NmbValueLoc
        /// save into; as a bool field it starts false.
        /// </summary>
        private bool Changeداين;
        private AddAgentAccountLoc AgentAccountLoc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.XtrTBtnPosted = new XtrToggleButton();
            this.BtnBrowseImage = new ObdavoButton();
            this.BtnShowEntry = new XtrButton();
            this.ImgPicture = new EnterImageData();
            this.CmbSecurity = new SecurityComboBox();
            this.TxtNote = new XtrDataText();
            this.SrhContraAccount = new XtrSearchData();
            this.NRat = new XtrDataNumber();
            this.SrhCurrency = new XtrSearchData();
            this.DtCardDate = new XtrDataDate();
            this.DtDate = new XtrDataDate();
            this.NmbNumber = new XtrDataNumber();
            this.xrdrData = new XtrRelatedWindow();
            this.NmbDescLoc = new XtrDataNumber();
            this.NmbDesc = new XtrDataNumber();
            this.NmbValueLoc = new XtrDataNumber();
            this.NmbValue = new XtrDataNumber();
            this.SrhCostCenter = new XtrSearchData();
            this.SrhDsAcc = new XtrSearchData();
            this.SrhAccount = new XtrSearchData();
            this.SrhAgent = new XtrSearchData();
            this.SrhDescription = new XtrSearchData();
            this.SrhCource = new XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPicture)).BeginInit();
            this.xrdrData.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(539, 421);
            this.BtnClose.TabIndex = 16;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(445, 421);
            this.BtnDelete.TabIndex = 15;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(351, 421);
            this.BtnUpdate.TabIndex = 14;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(257, 421);
            this.BtnNew.TabIndex = 13;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(163, 421);
            this.BtnInsert.TabIndex = 12;
            // 
            // BtnPrint
            // 
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(7, 420);
            this.BtnPrint.Size = new System.Drawing.Size(143, 23);
            this.BtnPrint.TabIndex = 11;
            // 
            // XtrTBtnPosted
            // 
            this.XtrTBtnPosted.Location = new System.Drawing.Point(201, 392);
            this.XtrTBtnPosted.Name = "XtrTBtnPosted";
            this.XtrTBtnPosted.Size = new System.Drawing.Size(186, 23);
            this.XtrTBtnPosted.TabIndex = 10;
            this.XtrTBtnPosted.Word = "";
            // 
            // BtnBrowseImage
            // 
            this.BtnBrowseImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnBrowseImage.Location = new System.Drawing.Point(421, 391);
            this.BtnBrowseImage.MyCommand = "";
            this.BtnBrowseImage.Name = "BtnBrowseImage";
            this.BtnBrowseImage.Size = new System.Drawing.Size(202, 23);
            this.BtnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnBrowseImage.TabIndex = 17;
            // 
            // BtnShowEntry
            // 
            this.BtnShowEntry.Location = new System.Drawing.Point(8, 391);
            this.BtnShowEntry.MyCommand = FormCommand.None;
            this.BtnShowEntry.Name = "BtnShowEntry";
            this.BtnShowEntry.Size = new System.Drawing.Size(186, 23);
            this.BtnShowEntry.TabIndex = 9;
            this.BtnShowEntry.Word = "";
            // 
            // ImgPicture
            // 
            this.ImgPicture.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ImgPicture.BackColor = System.Drawing.Color.Transparent;
            this.ImgPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgPicture.BrowseButton = this.BtnBrowseImage;
            this.ImgPicture.FileType = 0;
            this.ImgPicture.Location = new System.Drawing.Point(421, 296);
            this.ImgPicture.MyFunction = "";
            this.ImgPicture.Name = "ImgPicture";
            this.ImgPicture.Size = new System.Drawing.Size(202, 90);
            this.ImgPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgPicture.TabIndex = 70;
            this.ImgPicture.TabStop = false;
            // 
            // CmbSecurity
            // 
            this.CmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbSecurity.FormatInfo = null;
            this.CmbSecurity.FormatString = "";
            this.CmbSecurity.FormattingEnabled = false;
            this.CmbSecurity.ItemHeight = 23;
            this.CmbSecurity.Location = new System.Drawing.Point(255, 6);
            this.CmbSecurity.Name = "CmbSecurity";
            this.CmbSecurity.Size = new System.Drawing.Size(157, 21);
            this.CmbSecurity.Sorted = false;
            this.CmbSecurity.TabIndex = 55;
            this.CmbSecurity.TabStop = false;
            // 
            // TxtNote
            // 
            this.TxtNote.CharsList = "";
            this.TxtNote.ClearOnNew = true;
            this.TxtNote.IsNeeded = false;
            this.TxtNote.IsUnique = false;
            this.TxtNote.Location = new System.Drawing.Point(7, 269);
            this.TxtNote.MaxLength = 256;
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.RelatedLabel = null;
            this.TxtNote.ReserveWord = "";
            this.TxtNote.Size = new System.Drawing.Size(613, 21);
            this.TxtNote.TabIndex = 6;
            this.TxtNote.ValueEquation = "";
            // 
            // SrhContraAccount
            // 
            this.SrhContraAccount.ClearOnNew = true;
            this.SrhContraAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhContraAccount.DefaultValue = "";
            this.SrhContraAccount.IsNeeded = true;
            this.SrhContraAccount.IsUnique = false;
            this.SrhContraAccount.Location = new System.Drawing.Point(7, 331);
            this.SrhContraAccount.MaxLength = 256;
            this.SrhContraAccount.Name = "SrhContraAccount";
            this.SrhContraAccount.RelatedLabel = null;
            this.SrhContraAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhContraAccount.SearchCondition = "";
            this.SrhContraAccount.Size = new System.Drawing.Size(378, 21);
            this.SrhContraAccount.TabIndex = 7;
            this.SrhContraAccount.Value = "";
            this.SrhContraAccount.ValueEquation = "";
            // 
            // NRat
            // 
            this.NRat.AllowNegative = true;
            this.NRat.AllowPart = true;
            this.NRat.AutoNumber = false;
            this.NRat.CharsList = "";
            this.NRat.ClearOnNew = false;
            this.NRat.DefaultValue = 0d;
            this.NRat.FormatType = IFormatetype.Rate;
            this.NRat.IsNeeded = false;
            this.NRat.IsUnique = false;
            this.NRat.Location = new System.Drawing.Point(475, 37);
            this.NRat.MaxLength = 256;
            this.NRat.Name = "NRat";
            this.NRat.RelatedLabel = null;
            this.NRat.ReserveWord = "";
            this.NRat.Size = new System.Drawing.Size(144, 21);
            this.NRat.TabIndex = 3;
            this.NRat.UseGroupStartNumber = false;
            this.NRat.Value = 1d;
            this.NRat.ValueEquation = "";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCurrency.DefaultValue = "";
            this.SrhCurrency.IsNeeded = false;
            this.SrhCurrency.IsUnique = false;
            this.SrhCurrency.Location = new System.Drawing.Point(250, 37);
            this.SrhCurrency.MaxLength = 256;
            this.SrhCurrency.Name = "SrhCurrency";
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.SaveInField = "SuSPBonEntryCurrency";
            this.SrhCurrency.SearchAutoType = ICardType.Currency;
            this.SrhCurrency.SearchCondition = "";
            this.SrhCurrency.Size = new System.Drawing.Size(176, 21);
            this.SrhCurrency.TabIndex = 2;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.ValueEquation = "";
            // 
            // DtCardDate
            // 
            this.DtCardDate.AllowNullValues = false;
            this.DtCardDate.DateFormat = DateFormats.MinusShort;
            this.DtCardDate.DateType = IDateType.Miladi;
            this.DtCardDate.DateValue = 44441d;
            this.DtCardDate.DefaultValue = new System.DateTime(0L);
            this.DtCardDate.Location = new System.Drawing.Point(469, 67);
            this.DtCardDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DtCardDate.Name = "DtCardDate";
            this.DtCardDate.OnlyDate = false;
            this.DtCardDate.Size = new System.Drawing.Size(150, 21);
            this.DtCardDate.TabIndex = 61;
            this.DtCardDate.TabStop = false;
            this.DtCardDate.Value = new System.DateTime(2021, 9, 4, 0, 0, 0, 0);
            this.DtCardDate.ValueEquation = "";
            // 
            // DtDate
            // 
            this.DtDate.AllowNullValues = false;
            this.DtDate.DateFormat = DateFormats.MinusShort;
            this.DtDate.DateType = IDateType.Miladi;
            this.DtDate.DateValue = 44441d;
            this.DtDate.DefaultValue = new System.DateTime(0L);
            this.DtDate.Location = new System.Drawing.Point(9, 37);
            this.DtDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DtDate.Name = "DtDate";
            this.DtDate.OnlyDate = false;
            this.DtDate.Size = new System.Drawing.Size(234, 21);
            this.DtDate.TabIndex = 1;
            this.DtDate.Value = new System.DateTime(2021, 9, 4, 0, 0, 0, 0);
            this.DtDate.ValueEquation = "";
            // 
            // NmbNumber
            // 
            this.NmbNumber.AllowNegative = true;
            this.NmbNumber.AllowPart = true;
            this.NmbNumber.AutoNumber = true;
            this.NmbNumber.CharsList = "";
            this.NmbNumber.ClearOnNew = true;
            this.NmbNumber.DefaultValue = 0d;
            this.NmbNumber.FormatType = IFormatetype.Custom;
            this.NmbNumber.IsNeeded = true;
            this.NmbNumber.IsUnique = true;
            this.NmbNumber.Location = new System.Drawing.Point(10, 6);
            this.NmbNumber.MaxLength = 256;
            this.NmbNumber.Name = "NmbNumber";
            this.NmbNumber.RelatedLabel = null;
            this.NmbNumber.ReserveWord = "";
            this.NmbNumber.Size = new System.Drawing.Size(234, 21);
            this.NmbNumber.TabIndex = 0;
            this.NmbNumber.TabStop = false;
            this.NmbNumber.UseGroupStartNumber = false;
            this.NmbNumber.Value = 1d;
            this.NmbNumber.ValueEquation = "";
            // 
            // xrdrData
            // 
            this.xrdrData.BackColor = System.Drawing.Color.Transparent;
            this.xrdrData.Controls.Add(this.NmbDescLoc);
            this.xrdrData.Controls.Add(this.NmbDesc);
            this.xrdrData.Controls.Add(this.NmbValueLoc);
            this.xrdrData.Controls.Add(this.NmbValue);
            this.xrdrData.Controls.Add(this.SrhCostCenter);
            this.xrdrData.Controls.Add(this.SrhDsAcc);
            this.xrdrData.Controls.Add(this.SrhAccount);
            this.xrdrData.DataChanged = false;
            this.xrdrData.DataMainGuideField = "SuSPBonEntryCurrency";
            this.xrdrData.InShowData = false;
            this.xrdrData.Location = new System.Drawing.Point(9, 91);
            this.xrdrData.Name = "xrdrData";
            this.xrdrData.RelatedControl = null;
            this.xrdrData.Size = new System.Drawing.Size(611, 170);
            this.xrdrData.TabIndex = 5;
            this.xrdrData.TabStop = false;
            this.xrdrData.Word = "";
            // 
            // NmbDescLoc
            // 
            this.NmbDescLoc.AllowNegative = true;
            this.NmbDescLoc.AllowPart = true;
            this.NmbDescLoc.AutoNumber = false;
            this.NmbDescLoc.CharsList = "";
            this.NmbDescLoc.ClearOnNew = true;
            this.NmbDescLoc.DefaultValue = 0d;
            this.NmbDescLoc.FormatType = IFormatetype.Ammount;
            this.NmbDescLoc.IsNeeded = false;
            this.NmbDescLoc.IsUnique = false;
            this.NmbDescLoc.Location = new System.Drawing.Point(319, 109);
            this.NmbDescLoc.MaxLength = 256;
            this.NmbDescLoc.Name = "NmbDescLoc";
            this.NmbDescLoc.RelatedLabel = null;
            this.NmbDescLoc.ReserveWord = "";
            this.NmbDescLoc.Size = new System.Drawing.Size(275, 21);
            this.NmbDescLoc.TabIndex = 3;
            this.NmbDescLoc.UseGroupStartNumber = false;
            this.NmbDescLoc.Value = 0d;
            this.NmbDescLoc.ValueEquation = "";
            // 
            // NmbDesc
            // 
            this.NmbDesc.AllowNegative = true;
            this.NmbDesc.AllowPart = true;
            this.NmbDesc.AutoNumber = false;
            this.NmbDesc.CharsList = "";
            this.NmbDesc.ClearOnNew = true;
            this.NmbDesc.DefaultValue = 0d;
            this.NmbDesc.FormatType = IFormatetype.Ammount;
            this.NmbDesc.IsNeeded = false;
            this.NmbDesc.IsUnique = false;
            this.NmbDesc.Location = new System.Drawing.Point(10, 109);
            this.NmbDesc.MaxLength = 256;
            this.NmbDesc.Name = "NmbDesc";
            this.NmbDesc.RelatedLabel = null;
            this.NmbDesc.ReserveWord = "";
            this.NmbDesc.Size = new System.Drawing.Size(300, 21);
            this.NmbDesc.TabIndex = 1;
            this.NmbDesc.UseGroupStartNumber = false;
            this.NmbDesc.Value = 0d;
            this.NmbDesc.ValueEquation = "";
            // 
            // NmbValueLoc
            // 
            this.NmbValueLoc.AllowNegative = true;
            this.NmbValueLoc.AllowPart = true;
            this.NmbValueLoc.AutoNumber = false;
            this.NmbValueLoc.CharsList = "";
            this.NmbValueLoc.ClearOnNew = true;
            this.NmbValueLoc.DefaultValue = 0d;
            this.NmbValueLoc.FormatType = IFormatetype.Ammount;
            this.NmbValueLoc.IsNeeded = false;
            this.NmbValueLoc.IsUnique = false;
            this.NmbValueLoc.Location = new System.Drawing.Point(319, 48);
            this.NmbValueLoc.MaxLength = 256;
            this.NmbValueLoc.Name = "NmbValueLoc";
            this.NmbValueLoc.RelatedLabel = null;
            this.NmbValueLoc.ReserveWord = "";
            this.NmbValueLoc.SaveInField = "";
            this.NmbValueLoc.Size = new System.Drawing.Size(275, 21);
            this.NmbValueLoc.TabIndex = 3;
            this.NmbValueLoc.UseGroupStartNumber = false;
            this.NmbValueLoc.Value = 0d;
            this.NmbValueLoc.ValueEquation = "";
            // 
            // NmbValue
            // 
            this.NmbValue.AllowNegative = true;
            this.NmbValue.AllowPart = true;
            this.NmbValue.AutoNumber = false;
            this.NmbValue.CharsList = "";
            this.NmbValue.ClearOnNew = true;
            this.NmbValue.DefaultValue = 0d;
            this.NmbValue.FormatType = IFormatetype.Ammount;
            this.NmbValue.IsNeeded = false;
            this.NmbValue.IsUnique = false;
            this.NmbValue.Location = new System.Drawing.Point(10, 48);
            this.NmbValue.MaxLength = 256;
            this.NmbValue.Name = "NmbValue";
            this.NmbValue.RelatedLabel = null;
            this.NmbValue.ReserveWord = "";
            this.NmbValue.SaveInField = "";
            this.NmbValue.Size = new System.Drawing.Size(300, 21);
            this.NmbValue.TabIndex = 1;
            this.NmbValue.UseGroupStartNumber = false;
            this.NmbValue.Value = 0d;
            this.NmbValue.ValueEquation = "";
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.IsNeeded = true;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.Location = new System.Drawing.Point(10, 19);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = "SrhCostCenter";
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            this.SrhCostCenter.Size = new System.Drawing.Size(362, 21);
            this.SrhCostCenter.TabIndex = 0;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.ValueChanged += new System.EventHandler(this.SrhCostCenter_ValueChanged);
            // 
            // SrhDsAcc
            // 
            this.SrhDsAcc.ClearOnNew = true;
            this.SrhDsAcc.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhDsAcc.DefaultValue = "";
            this.SrhDsAcc.IsNeeded = false;
            this.SrhDsAcc.IsUnique = false;
            this.SrhDsAcc.Location = new System.Drawing.Point(10, 138);
            this.SrhDsAcc.MaxLength = 256;
            this.SrhDsAcc.Name = "SrhDsAcc";
            this.SrhDsAcc.RelatedLabel = null;
            this.SrhDsAcc.SearchAutoType = ICardType.NormalAccounts;
            this.SrhDsAcc.SearchCondition = "";
            this.SrhDsAcc.Size = new System.Drawing.Size(362, 21);
            this.SrhDsAcc.TabIndex = 2;
            this.SrhDsAcc.Value = "";
            this.SrhDsAcc.ValueEquation = "";
            // 
            // SrhAccount
            // 
            this.SrhAccount.ClearOnNew = true;
            this.SrhAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhAccount.DefaultValue = "";
            this.SrhAccount.IsNeeded = true;
            this.SrhAccount.IsUnique = false;
            this.SrhAccount.Location = new System.Drawing.Point(10, 79);
            this.SrhAccount.MaxLength = 256;
            this.SrhAccount.Name = "SrhAccount";
            this.SrhAccount.RelatedLabel = null;
            this.SrhAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhAccount.SearchCondition = "";
            this.SrhAccount.Size = new System.Drawing.Size(362, 21);
            this.SrhAccount.TabIndex = 2;
            this.SrhAccount.Value = "";
            this.SrhAccount.ValueEquation = "";
            // 
            // SrhAgent
            // 
            this.SrhAgent.ClearOnNew = true;
            this.SrhAgent.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhAgent.DefaultValue = "";
            this.SrhAgent.IsNeeded = true;
            this.SrhAgent.IsUnique = false;
            this.SrhAgent.Location = new System.Drawing.Point(9, 67);
            this.SrhAgent.MaxLength = 256;
            this.SrhAgent.Name = "SrhAgent";
            this.SrhAgent.RelatedLabel = null;
            this.SrhAgent.SearchAutoType = ICardType.AgentsCards;
            this.SrhAgent.SearchCondition = "";
            this.SrhAgent.Size = new System.Drawing.Size(378, 21);
            this.SrhAgent.TabIndex = 4;
            this.SrhAgent.Value = "";
            this.SrhAgent.ValueEquation = "";
            // 
            // SrhDescription
            // 
            this.SrhDescription.ClearOnNew = true;
            this.SrhDescription.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhDescription.DefaultValue = "";
            this.SrhDescription.IsNeeded = false;
            this.SrhDescription.IsUnique = false;
            this.SrhDescription.Location = new System.Drawing.Point(7, 362);
            this.SrhDescription.MaxLength = 256;
            this.SrhDescription.Name = "SrhDescription";
            this.SrhDescription.RelatedLabel = null;
            this.SrhDescription.SearchAutoType = ICardType.CostCenters;
            this.SrhDescription.SearchCondition = "";
            this.SrhDescription.Size = new System.Drawing.Size(378, 21);
            this.SrhDescription.TabIndex = 8;
            this.SrhDescription.Value = "";
            this.SrhDescription.ValueEquation = "";
            this.SrhDescription.ValueChanged += new System.EventHandler(this.SrhDesciption_ValueChanged);
            // 
            // SrhCource
            // 
            this.SrhCource.ClearOnNew = true;
            this.SrhCource.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCource.DefaultValue = "";
            this.SrhCource.IsNeeded = false;
            this.SrhCource.IsUnique = false;
            this.SrhCource.Location = new System.Drawing.Point(7, 300);
            this.SrhCource.MaxLength = 256;
            this.SrhCource.Name = "SrhCource";
            this.SrhCource.RelatedLabel = null;
            this.SrhCource.SaveInField = "SuSPBonEntryCource";
            this.SrhCource.SearchAutoType = ICardType.ArchiveCostCards;
            this.SrhCource.Size = new System.Drawing.Size(378, 21);
            this.SrhCource.TabIndex = 7;
            this.SrhCource.Value = "";
            this.SrhCource.ValueEquation = "";
            // 
            // FrmWantCource
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.SrhCurrency;
            this.CardDateControl = this.DtCardDate;
            this.CardRate = this.NRat;
            this.ClientSize = new System.Drawing.Size(635, 451);
            this.Controls.Add(this.SrhDescription);
            this.Controls.Add(this.XtrTBtnPosted);
            this.Controls.Add(this.BtnBrowseImage);
            this.Controls.Add(this.BtnShowEntry);
            this.Controls.Add(this.ImgPicture);
            this.Controls.Add(this.DtCardDate);
            this.Controls.Add(this.NRat);
            this.Controls.Add(this.CmbSecurity);
            this.Controls.Add(this.SrhCurrency);
            this.Controls.Add(this.TxtNote);
            this.Controls.Add(this.SrhAgent);
            this.Controls.Add(this.SrhCource);
            this.Controls.Add(this.SrhContraAccount);
            this.Controls.Add(this.DtDate);
            this.Controls.Add(this.NmbNumber);
            this.Controls.Add(this.xrdrData);
            this.DataDateControl = this.DtDate;
            this.Name = "FrmWantCource";
            this.FormWillBeLoad += new System.EventHandler(this.FrmBonCard_FormWillBeLoad);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.FrmBonCard_DataUpdatePostedField);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmBonCard_BeforeDataSave);
            this.DataWillBeUpdated += new System.EventHandler(this.FrmBonCard_DataWillBeUpdated);
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmBonCard_DataUpdateSuccessfully);
            this.DataWillBeInserted += new BooleanEventHandler(this.FrmBonCard_DataWillBeInserted);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmBonCard_DataInsertedSuccessfully);
            this.FormLoaded += new System.EventHandler(this.FrmBonCard_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.xrdrData, 0);
            this.Controls.SetChildIndex(this.NmbNumber, 0);
            this.Controls.SetChildIndex(this.DtDate, 0);
            this.Controls.SetChildIndex(this.SrhContraAccount, 0);
            this.Controls.SetChildIndex(this.SrhCource, 0);
            this.Controls.SetChildIndex(this.SrhAgent, 0);
            this.Controls.SetChildIndex(this.TxtNote, 0);
            this.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.Controls.SetChildIndex(this.CmbSecurity, 0);
            this.Controls.SetChildIndex(this.NRat, 0);
            this.Controls.SetChildIndex(this.DtCardDate, 0);
            this.Controls.SetChildIndex(this.ImgPicture, 0);
            this.Controls.SetChildIndex(this.BtnShowEntry, 0);
            this.Controls.SetChildIndex(this.BtnBrowseImage, 0);
            this.Controls.SetChildIndex(this.XtrTBtnPosted, 0);
            this.Controls.SetChildIndex(this.SrhDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgPicture)).EndInit();
            this.xrdrData.ResumeLayout(false);
            this.xrdrData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// BeforeDataInsert is hooked here rather than in InitializeComponent. Name is cleared
        /// after designer setup, and the load handlers later read Name as the guide of the entry to
        /// show.
        /// </summary>
        public FrmWantCource()
        {
            InitializeComponent();
            CardSecurityType = CardSecurityType.Bond;
            BtnPrint.Image = ProgramResource.BTPrint1;
            CardSecurityType = CardSecurityType.Bond;
            ControlsLibraries.PrepareButtonForShowEntry(BtnShowEntry, this, false);

            Name = "";
            SrhAgent.CutomNewCard = SpCardType.StudentsCards;
            BeforeDataInsert += new System.ComponentModel.CancelEventHandler(FrmBonCard_BeforeDataInsert);
            BlockRulesReadOnly = true;
        }

        /// <summary>
        /// Cancels the insert when CheckStatus reports the course full, and stops there when no
        /// course is chosen. Otherwise it reads each entry for the same agent, course and cost
        /// center whose Doc is not -2. It cancels with a message on the first row whose course
        /// equals the selection or is empty, or whose course's SuSPArchive time is earlier than
        /// now.
        /// </summary>
        private void FrmBonCard_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CheckStatus(""))
            {
                e.Cancel = true;
            }
            else
            {
                if (SrhCource.IsEmpty) return;
                TBReader TBR1 = Functions.GetTBReader("SELECT * FROM SuSPBonEntry WHERE SuSPBonEntry.SuSPBonEntryAgent='" + SrhAgent.Value + "' AND SuSPBonEntry.SuSPBonEntryCource='" + SrhCource.Value + "' AND SuSPBonEntry.SuSPBonEntryCostCenter='" + SrhCostCenter.Value + "' AND SuSPBonEntry.SuSPBonEntryDoc<>-2 ", DataAccessingType.ToReadData);
                while (TBR1.Read())
                {
                    if (Functions.IsEqualString(TBR1["SuSPBonEntryCource"], SrhCource.Value))
                    {

                        Functions.MsgBox("این کورس قبلا برای این دانشجو و مرکز هزینه ثبت شده است");
                        e.Cancel = true;
                        return;
                    };
                    if (Functions.NoText(TBR1["SuSPBonEntryCource"]))
                    {
                        Functions.MsgBox("این کورس قبلا برای این دانشجو و مرکز هزینه ثبت شده است");
                        e.Cancel = true;
                        return;
                    };
                    // Reached only for a row that passed both checks above; a course with no
                    // archive row lets the loop move on to the next entry.
                    TBReader TBR2 = Functions.GetTBReader("SELECT SuSPArchive.SuSPArchiveTime FROM SuSPArchive WHERE SuSPArchiveGuide ='" + TBR1.GetString("SuSPBonEntryCource") + "' ", DataAccessingType.ToReadData);
                    if (TBR2.Read())
                        if (TBR2.GetDate("SuSPArchiveTime") < DateTime.Now)
                        {
                            Functions.MsgBox("این کورس قبلا برای این دانشجو و مرکز هزینه ثبت شده است");
                            e.Cancel = true;
                            return;
                        }
                }
            }
        }

        /// <summary>
        /// Returns true, after showing a message, when the course has no places left. Returns false
        /// when no course is chosen, when the DDCheckEducationPayment setting is off, or when the
        /// course has no SuSPArchive row.
        /// </summary>
        private bool CheckStatus(string guide)
        {
            if (!SrhCource.IsEmpty && DatabaseProperties.GeneralProperties.GetBoolean("DDCheckEducationPayment"))
            {
                string Archive = Functions.GetString("SELECT * FROM SuSPArchive WHERE SuSPArchiveGuide='" + SrhCource.Value + "'", DataAccessingType.ToReadData);
                if (Functions.NoText(Archive)) return false;
                string Query = "SELECT COUNT(SuSPBonEntry.SuSPBonEntryGuide) FROM SuSPBonEntry WHERE SuSPBonEntryAgent ='" + SrhAgent.Value + "' AND SuSPBonEntryCource ='" + SrhCource.Value + "' ";
                // A non-empty guide leaves the record being edited out of the count, so an update
                // does not count itself; an insert passes an empty string and counts every entry.
                if (!Functions.NoText(guide)) Query += "AND SuSPBonEntryGuide <> '" + guide +"' ";
             
                int A = (int)Functions.GetNumber(Query, DataAccessingType.ToReadData);
                int B = (int)Functions.GetNumber("SELECT SuSPArchive.SuSPArchiveCourceNumber FROM SuSPArchive WHERE SuSPArchiveGuide='" + Archive + "'", DataAccessingType.ToReadData);
                // Example: SuSPArchiveCourceNumber 3 with 2 existing entries gives 3 > 2, so the
                // entry is allowed; with 3 entries, 3 > 3 fails and the caller cancels.
                if (B > A) return false;
                Functions.MsgBox("امکان پشت نویسی بر روی کورس وجود ندارد");
                return true;
            }
            return false;
        }

        private void FrmBonCard_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Puts the currency as it stands at save time into the related window's extra values,
            // so the detail rows carry the header currency.
            xrdrData.ReAddExtraValueToSave("SuSPBonEntryCurrency", SrhCurrency.Value);
        }

        /// <summary>
        /// Runs after both a successful insert and a successful update, with the saved record's
        /// guide.
        /// </summary>
        private void FrmBonCard_DataInsertedSuccessfully(object sender, System.EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void FrmBonCard_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void SetCustomFilter()
        {
            // AutoSave of the detail window is on only for a positive amount; 0 or a negative
            // value leaves it off. Called before every insert and update.
            xrdrData.AutoSave = NmbValue.Value > 0;
        }
         
        private void FrmBonCard_FormLoaded(object sender, EventArgs e)
        {                 
            SrhCurrency.DefaultValue =DatabaseValues.BondDefaultCurrency(Name);

            // Each helper links an amount to its local counterpart through the rate in NRat; both
            // are held only in locals, so the form keeps no reference to them.
            AddNmbLocRate AddLocNmb = new AddNmbLocRate(NmbValue, NmbValueLoc, NRat, this);
            AddNmbLocRate AddDesLocNmb = new AddNmbLocRate(NmbDesc, NmbDescLoc, NRat, this);

            // With Changeداين false, NmbValue saves into SBonEntryAmountLocal and NmbValueLoc into
            // SBonEntryRate, and the SuSPBonEntryBoan pair is added below as extra zeros; true
            // swaps the roles.
            NmbValue.SaveInField = Changeداين ? "SuSPBonEntryBoanLocal" : "SBonEntryAmountLocal";
            NmbValueLoc.SaveInField = Changeداين ? "SuSPBonEntryBoanRate" : "SBonEntryRate";
            Text = DatabaseValues.EntryName(Name);
            if (Changeداين)
            {
                xrdrData.AddExtraNumberToSave("SBonEntryRate", 0);
                xrdrData.AddExtraNumberToSave("SBonEntryAmountLocal", 0);
            }
            else
            {
                xrdrData.AddExtraNumberToSave("SuSPBonEntryBoanRate", 0);
                xrdrData.AddExtraNumberToSave("SuSPBonEntryBoanLocal", 0);
            }
            // Links the two trial balance views to the account field by its control name.
            AddSpecialValue("PhTrialBalance", "PhTrialBalance.SuSPTrialBalanceAccount", SrhAccount.Name, ValueColType.None);
            AddSpecialValue("PhTrialVerifyBalance", "PhTrialVerifyBalance.SuSPTrialVerifyBalanceAccount", SrhAccount.Name, ValueColType.None);
        }

        private void FrmBonCard_FormWillBeLoad(object sender, EventArgs e)
        {
            // Selects the stored entry whose guide equals Name and keeps the reader in BoCashier.
            BoCashier = Functions.GetTBReader("SELECT SuSPBonEntry.SuSPBonEntryGuide,SuSPBonEntry.SuSPBonEntryCurrency," +
               "SuSPBonEntry.SuSPBonEntryDate,SuSPBonEntry.SuSPBonEntryNumber,SuSPBonEntry.SuSPBonEntryDocType," +
               "SuSPBonEntry.SuSPBonEntryDoc,SuSPBonEntry.SuSPBonEntryAgent,SuSPBonEntry.SuSPBonEntryDescription," +
               "SuSPBonEntry.SuSPBonEntryCource,SuSPBonEntry.SuSPBonEntryCostCenter,SuSPBonEntry.SuSPBonEntryNumber," +
               "SuSPBonEntry.SuSPBonEntryBoanRate,SuSPBonEntry.SuSPBonEntryBoanLocal,SuSPBonEntry.SuSPBonEntryAccount,SuSPBonEntry.SuSPBonEntryDsAcc," +
               "SuSPBonEntry.SuSPBonEntryContraAccount " +
               "FROM SuSPBonEntry WHERE SuSPBonEntry.SuSPBonEntryGuide='" + Name + "'", DataAccessingType.ToWriteData);
            KeysToSave["SuSPBonEntryCurrency"] = Name;
            try
            {
                // The posted toggle gets the negation of SuSPBonEntryDoc converted to bool. If
                // this throws, a message is shown and the method returns before the agent and cost
                // center helpers below are created.
                if (BoCashier.Read())
                    ControlsLibraries.PrepareXtrPostedToggleButton(XtrTBtnPosted, !Convert.ToBoolean(BoCashier["SuSPBonEntryDoc"]), this, CmbSecurity);
            } catch { Functions.MsgBox("ڪارت با موفقیت بازیابي شد؟"); return; }
            AgentAccountLoc = new AddAgentAccountLoc(SrhAgent, SrhContraAccount, this, SrhCurrency, SrhDescription, null);
            CostCenterLocker CostCntLkr = new CostCenterLocker(SrhCostCenter, SrhAccount,NmbValue, this, NRat);
        }
        /// <summary>
        /// Guard shared by the two ValueChanged handlers while they set each other's field.
        /// </summary>
        bool Im;
        Dalratra.Classes.TBReader BoCashier;

        private void SrhDesciption_ValueChanged(object sender, System.EventArgs e)
        {
            // Setting SrhCostCenter fires its handler, which would set this field again; Im stops
            // that loop. InShowData skips the mirroring while a stored record is being shown.
            if (Im || InShowData) return;
            Im = true;
            SrhCostCenter.Value = SrhDescription.Value;

            Im = false;
        }

        private void FrmBonCard_DataWillBeUpdated(object sender, System.EventArgs e)
        {
            SetCustomFilter();
        }

       

        private void FrmBonCard_DataWillBeInserted(object sender, BooleanEventArgs e)
        {
            SetCustomFilter();
        }

        private void SrhCostCenter_ValueChanged(object sender, System.EventArgs e)
        {            if (Im || InShowData) return;
            Im = true;
            SrhDescription.Value = SrhCostCenter.Value;
            // An empty cost center still copies into the description but leaves SrhDsAcc
            // unchanged. Otherwise the cost center's default account from
            // SuSPCostCntDefaultAccount and the current SrhDsAcc go to Functions.IsEmpty, whose
            // result is stored.
            if (!SrhCostCenter.IsEmpty)
                SrhDsAcc.Value = Functions.IsEmpty(Functions.GetString("SELECT SuSPCostCntDefaultAccount.SuSPCostCntDefaultAccountAccount FROM SuSPCostCntDefaultAccount WHERE SuSPCostCntDefaultAccount.SuSPCostCntDefaultAccountCostCnt=" + SrhCostCenter.Value, DataAccessingType.ToReadData), SrhDsAcc.Value);
            Im = false;
        }
        private void FrmBonCard_DataUpdatePostedField(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Passes the current guide so the record being updated is not counted against the
            // course's capacity.
            if (CheckStatus(CurrentGuide))
            {
                e.Cancel = true;
            }
        }
    }
}
