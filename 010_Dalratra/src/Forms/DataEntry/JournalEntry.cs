/*
 * Runs a journal-entry form whose header fields are saved to the Entry table and whose debit and
 * credit lines are saved to the Journal table through EntryGrid. Setup runs in a fixed order: the
 * constructor builds the controls and wires events, then FormWillBeLoad reads the form's Entry
 * settings row, builds the grid columns and creates grdLocker, which keeps the total, difference
 * and rate-difference boxes. FormLoaded then adds the currency, date and group rules. Row deletes,
 * pastes, rate changes, record loads and the Ctrl+= shortcut recompute the totals through
 * SetTotals. Saving is refused unless the entry balances overall and per line date and passes the
 * lock-date and account checks. A loaded record that is posted or year-closed has editing blocked
 * and shows a button to undo that link.
 */
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using RowEventHandler = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;

/// <summary>
/// //!FormName:: نموذج قيد يومية
/// </summary>
public partial class JournalEntry: Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
{
	private System.ComponentModel.IContainer components = null;
	private SecurityComboBox CmbSecurity;
	private XtrDataDate CardDate;
	private XtrDataNumber NmbEntryNumber;
	private XtrSearchData SrhCurrency;
	private XtrDataNumber NmbRate;
	public XtrDataDate InDate;
	private XtrDataText TxtNotes;
	private XtrToggleButton TglPosted;
	private XtrButton BtnDeActiveJournal;
	private ObdavoButton BtnBrowseImage;
	private EnterImageData ImgAttachment;
	private ObdavoLabel LblDebit;
	private XtrDataNumber NmbTotalDebit;
	private ObdavoLabel LblDifference;
	private XtrDataNumber NmbDifference;
	private ObdavoLabel LblCredit;
	private XtrDataNumber NmbTotalCredit;
	private ObdavoLabel LblDiffRate;
	private XtrDataNumber NmbDiffRate;
	public XtrEnterDataGrid EntryGrid;
	public XtrSearchData SrhCostCenter;
	public XtrSearchData xtrSearchData1;
	public XtrSearchData xtrSearchData2;
	private TBReader EntryData;
	/// <summary>
	/// Stays null until PrepareGrid runs from OnFormWillBeLoad, so SetTotals and the Ctrl+= handler
	/// only work after that load step.
	/// </summary>
	private EntryGridLocker grdLocker = null;
	// The guide the journal opens on, which DatabaseVoids (trJurnalEntry) sets by name ("JNL"); the form reads none.
	public string DefaultGuide = "";

	protected override void Dispose( bool disposing )
	{
		if(disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Designer layout: each data control is bound through SaveInField and Word, the grid saves
	/// rows to the Journal table keyed on AccountNumberField, and the form saves to Entry with
	/// FinalPosted as its posted flag. It also wires NmbRate.ValueChanged and the form's load,
	/// save, delete, insert, update and record-shown events.
	/// </summary>
	private void InitializeComponent()
	{
		CmbSecurity = new SecurityComboBox();
		CardDate = new XtrDataDate();
		NmbEntryNumber = new XtrDataNumber();
		SrhCostCenter = new XtrSearchData();
		SrhCurrency = new XtrSearchData();
		NmbRate = new XtrDataNumber();
		InDate = new XtrDataDate();
		TxtNotes = new XtrDataText();
		TglPosted = new XtrToggleButton();
		BtnDeActiveJournal = new XtrButton();
		BtnBrowseImage = new ObdavoButton();
		ImgAttachment = new EnterImageData();
		EntryGrid = new XtrEnterDataGrid();
		LblDebit = new ObdavoLabel();
		NmbTotalDebit = new XtrDataNumber();
		LblDifference = new ObdavoLabel();
		NmbDifference = new XtrDataNumber();
		LblCredit = new ObdavoLabel();
		NmbTotalCredit = new XtrDataNumber();
		xtrSearchData1 = new XtrSearchData();
		xtrSearchData2 = new XtrSearchData();
		LblDiffRate = new ObdavoLabel();
		NmbDiffRate = new XtrDataNumber();
		((ISupportInitialize)(Errp)).BeginInit();
		((ISupportInitialize)(ImgAttachment)).BeginInit();
		((ISupportInitialize)(EntryGrid)).BeginInit();
		SuspendLayout();
		// 
		// BtnClose
		// 
		BtnClose.Location = new Point(664, 481);
		BtnClose.TabIndex = 19;
		// 
		// BtnDelete
		// 
		BtnDelete.Location = new Point(570, 481);
		BtnDelete.TabIndex = 18;
		// 
		// BtnUpdate
		// 
		BtnUpdate.Location = new Point(476, 481);
		BtnUpdate.TabIndex = 17;
		// 
		// BtnNew
		// 
		BtnNew.Location = new Point(382, 481);
		BtnNew.TabIndex = 16;
		// 
		// BtnInsert
		// 
		BtnInsert.Location = new Point(288, 481);
		BtnInsert.TabIndex = 15;
		// 
		// BtnPrint
		// 
		BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
		BtnPrint.Location = new Point(666, 442);
		BtnPrint.Size = new Size(88, 32);
		BtnPrint.TabIndex = 14;
		BtnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
		// 
		// CmbSecurity
		// 
		CmbSecurity.DrawMode = DrawMode.Normal;
		CmbSecurity.FormatInfo = null;
		CmbSecurity.FormatString = "";
		CmbSecurity.FormattingEnabled = false;
		CmbSecurity.Location = new Point(209, 5);
		CmbSecurity.Name = "CmbSecurity";
		CmbSecurity.Size = new Size(169, 21);
		CmbSecurity.Sorted = false;
		CmbSecurity.TabIndex = 5;
		CmbSecurity.TabStop = false;
		// 
		// CardDate
		// 
		CardDate.AllowNullValues = false;
		CardDate.DateFormat = DateFormats.MinusShort;
		CardDate.DateType = IDateType.Miladi;
		CardDate.DateValue = 44497d;
		CardDate.DefaultValue = new DateTime(0L);
		CardDate.Location = new Point(383, 5);
		CardDate.MinimumSize = new Size(50, 21);
		CardDate.Name = "CardDate";
		CardDate.OnlyDate = false;
		CardDate.SaveInField = "CardDateField";
		CardDate.Size = new Size(157, 21);
		CardDate.TabIndex = 7;
		CardDate.TabStop = false;
		CardDate.Value = new DateTime(2021, 10, 30, 0, 0, 0, 0);
		CardDate.ValueEquation = "";
		CardDate.Word = "CardDate";
		// 
		// NmbEntryNumber
		// 
		NmbEntryNumber.AllowNegative = true;
		NmbEntryNumber.AllowPart = false;
		NmbEntryNumber.AutoNumber = true;
		NmbEntryNumber.CharsList = "";
		NmbEntryNumber.ClearOnNew = true;
		NmbEntryNumber.DefaultValue = 0d;
		NmbEntryNumber.FormatCostom = "0";
		NmbEntryNumber.FormatType = IFormatetype.Custom;
		NmbEntryNumber.IsNeeded = true;
		NmbEntryNumber.IsUnique = true;
		NmbEntryNumber.Location = new Point(10, 5);
		NmbEntryNumber.MaxLength = 256;
		NmbEntryNumber.Name = "NmbEntryNumber";
		NmbEntryNumber.RelatedLabel = null;
		NmbEntryNumber.ReserveWord = "";
		NmbEntryNumber.SaveInField = "EntryNumberField";
		NmbEntryNumber.Size = new Size(185, 21);
		NmbEntryNumber.TabIndex = 1;
		NmbEntryNumber.TabStop = false;
		NmbEntryNumber.UseGroupStartNumber = false;
		NmbEntryNumber.Value = 1d;
		NmbEntryNumber.ValueEquation = "";
		NmbEntryNumber.Word = "EntryNumber";
		// 
		// SrhCostCenter
		// 
		SrhCostCenter.ClearOnNew = true;
		SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
		SrhCostCenter.DefaultValue = "";
		SrhCostCenter.IsNeeded = false;
		SrhCostCenter.IsUnique = false;
		SrhCostCenter.Location = new Point(10, 59);
		SrhCostCenter.MaxLength = 256;
		SrhCostCenter.Name = "SrhCostCenter";
		SrhCostCenter.RelatedLabel = null;
		SrhCostCenter.SaveInField = "CostCenterCellNumber";
		SrhCostCenter.SearchAutoType = ICardType.CostCenters;
		SrhCostCenter.SearchCondition = "";
		SrhCostCenter.Size = new Size(244, 21);
		SrhCostCenter.TabIndex = 3;
		SrhCostCenter.Text = "  ";
		SrhCostCenter.Value = "";
		SrhCostCenter.ValueEquation = "";
		SrhCostCenter.Word = "CostCenterCellNumber";
		// 
		// SrhCurrency
		// 
		SrhCurrency.ClearOnNew = true;
		SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
		SrhCurrency.DefaultValue = "";
		SrhCurrency.IsNeeded = true;
		SrhCurrency.IsUnique = false;
		SrhCurrency.Location = new Point(209, 32);
		SrhCurrency.MaxLength = 256;
		SrhCurrency.Name = "SrhCurrency";
		SrhCurrency.RelatedLabel = null;
		SrhCurrency.SaveInField = "CurruncyCellNumber";
		SrhCurrency.SearchAutoType = ICardType.Currency;
		SrhCurrency.SearchCondition = "";
		SrhCurrency.Size = new Size(261, 21);
		SrhCurrency.TabIndex = 6;
		SrhCurrency.Text = "  ";
		SrhCurrency.Value = "";
		SrhCurrency.ValueEquation = "";
		SrhCurrency.Word = "CurruncyCellNumber";
		// 
		// NmbRate
		// 
		NmbRate.AllowNegative = true;
		NmbRate.AllowPart = true;
		NmbRate.AutoNumber = false;
		NmbRate.CharsList = "";
		NmbRate.ClearOnNew = false;
		NmbRate.DefaultValue = 0d;
		NmbRate.FormatCostom = "#,##0.00";
		NmbRate.FormatType = IFormatetype.Rate;
		NmbRate.IsNeeded = true;
		NmbRate.IsUnique = false;
		NmbRate.Location = new Point(530, 32);
		NmbRate.MaxLength = 256;
		NmbRate.Name = "NmbRate";
		NmbRate.RelatedLabel = null;
		NmbRate.ReserveWord = "";
		NmbRate.SaveInField = "Rate";
		NmbRate.Size = new Size(189, 21);
		NmbRate.TabIndex = 8;
		NmbRate.UseGroupStartNumber = false;
		NmbRate.Value = 0d;
		NmbRate.ValueEquation = "";
		NmbRate.Word = "Rate";
		NmbRate.ValueChanged += new EventHandler(OnValueChanged);
		// 
		// InDate
		// 
		InDate.AllowNullValues = false;
		InDate.DateFormat = DateFormats.MinusShort;
		InDate.DateType = IDateType.Miladi;
		InDate.DateValue = 44497d;
		InDate.DefaultValue = new DateTime(0L);
		InDate.Location = new Point(10, 32);
		InDate.MinimumSize = new Size(50, 21);
		InDate.Name = "InDate";
		InDate.OnlyDate = false;
		InDate.SaveInField = "EntryDateField";
		InDate.Size = new Size(185, 21);
		InDate.TabIndex = 2;
		InDate.Value = new DateTime(2021, 10, 30, 0, 0, 0, 0);
		InDate.ValueEquation = "";
		InDate.Word = "EntryDate";
		// 
		// TxtNotes
		// 
		TxtNotes.CharsList = "";
		TxtNotes.ClearOnNew = true;
		TxtNotes.IsNeeded = false;
		TxtNotes.IsUnique = false;
		TxtNotes.Location = new Point(10, 86);
		TxtNotes.MaxLength = 256;
		TxtNotes.Name = "TxtNotes";
		TxtNotes.RelatedLabel = null;
		TxtNotes.ReserveWord = "";
		TxtNotes.SaveInField = "Description";
		TxtNotes.Size = new Size(460, 21);
		TxtNotes.TabIndex = 4;
		TxtNotes.ValueEquation = "";
		TxtNotes.Word = "Description";
		// 
		// TglPosted
		// 
		TglPosted.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		TglPosted.Location = new Point(285, 442);
		TglPosted.Name = "TglPosted";
		TglPosted.Size = new Size(173, 33);
		TglPosted.TabIndex = 12;
		TglPosted.Word = "";
		// 
		// BtnDeActiveJournal
		// 
		BtnDeActiveJournal.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		BtnDeActiveJournal.Location = new Point(506, 414);
		BtnDeActiveJournal.MyCommand = FormCommand.None;
		BtnDeActiveJournal.Name = "BtnDeActiveJournal";
		BtnDeActiveJournal.Size = new Size(248, 23);
		BtnDeActiveJournal.TabIndex = 11;
		BtnDeActiveJournal.TabStop = false;
		BtnDeActiveJournal.Visible = false;
		BtnDeActiveJournal.Word = "";
		// 
		// BtnBrowseImage
		// 
		BtnBrowseImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
		BtnBrowseImage.Location = new Point(506, 442);
		BtnBrowseImage.MyCommand = "";
		BtnBrowseImage.Name = "BtnBrowseImage";
		BtnBrowseImage.Size = new Size(152, 33);
		BtnBrowseImage.StartLocation = new Point(0, 0);
		BtnBrowseImage.TabIndex = 13;
		BtnBrowseImage.Text = "Attachment";
		BtnBrowseImage.Word = "Attachment";
		// 
		// ImgAttachment
		// 
		ImgAttachment.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		ImgAttachment.BorderStyle = BorderStyle.FixedSingle;
		ImgAttachment.BrowseButton = BtnBrowseImage;
		ImgAttachment.FileType = 0;
		ImgAttachment.Location = new Point(461, 442);
		ImgAttachment.MyFunction = "";
		ImgAttachment.Name = "ImgAttachment";
		ImgAttachment.SaveInField = "Picture";
		ImgAttachment.Size = new Size(37, 33);
		ImgAttachment.SizeMode = PictureBoxSizeMode.Zoom;
		ImgAttachment.TabIndex = 49;
		ImgAttachment.TabStop = false;
		ImgAttachment.Word = "Attachment";
		// 
		// EntryGrid
		// 
		EntryGrid.AfectRowSaveEvent = false;
		EntryGrid.AllowAddRows = true;
		EntryGrid.AllowDeleteRows = true;
		EntryGrid.AllowUserToSortData = true;
		EntryGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		EntryGrid.AutoLoadData = true;
		EntryGrid.AutoSaveData = true;
		EntryGrid.ClearOnNew = true;
		EntryGrid.CurrencyField = "CurruncyCellNumber";
		EntryGrid.CustomShowSource = "";
		EntryGrid.DefaultRow.Height = 20;
		EntryGrid.IsNeeded = true;
		EntryGrid.Location = new Point(10, 113);
		EntryGrid.MainField = "AccountNumberField";
		EntryGrid.MinRowsCount = 100;
		EntryGrid.Name = "EntryGrid";
		EntryGrid.NeedToSetChange = true;
		EntryGrid.RecordGuideField = "";
		EntryGrid.SaveinTable = "Journal";
		EntryGrid.SelectionMode = iGSelectionMode.MultiExtended;
		EntryGrid.ShowNumbers = true;
		EntryGrid.Size = new Size(743, 296);
		EntryGrid.TabIndex = 0;
		EntryGrid.UseProgramStyle = true;
		EntryGrid.WindowKey = "";
		EntryGrid.Word = "JournalLines";
		EntryGrid.RowWillBeSaved += new RowEventHandler(EntryFileGridRowWillBeSaved);
		EntryGrid.CellValueChanged += new CellEventHandler(ActiveEntryFileGrid);
		EntryGrid.KeyDown += new KeyEventHandler(OnGridKeyDown);
		// 
		// LblDebit
		// 
		LblDebit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		LblDebit.Location = new Point(12, 417);
		LblDebit.Name = "LblDebit";
		LblDebit.Size = new Size(125, 16);
		LblDebit.TabIndex = 56;
		LblDebit.Text = "DefDebitField";
		LblDebit.TextAlign = ContentAlignment.MiddleCenter;
		LblDebit.Word = "DefDebitField";
		// 
		// NmbTotalDebit
		// 
		NmbTotalDebit.AllowNegative = true;
		NmbTotalDebit.AllowPart = true;
		NmbTotalDebit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		NmbTotalDebit.AutoNumber = false;
		NmbTotalDebit.CharsList = "";
		NmbTotalDebit.ClearOnNew = true;
		NmbTotalDebit.DefaultValue = 0d;
		NmbTotalDebit.FormatCostom = "#,##0.00";
		NmbTotalDebit.FormatType = IFormatetype.Ammount;
		NmbTotalDebit.IsNeeded = false;
		NmbTotalDebit.IsUnique = false;
		NmbTotalDebit.Location = new Point(10, 437);
		NmbTotalDebit.MaxLength = 256;
		NmbTotalDebit.Name = "NmbTotalDebit";
		NmbTotalDebit.ReadOnly = true;
		NmbTotalDebit.RelatedLabel = LblDebit;
		NmbTotalDebit.ReserveWord = "DefDebitField";
		NmbTotalDebit.SaveInField = "";
		NmbTotalDebit.Size = new Size(129, 21);
		NmbTotalDebit.TabIndex = 55;
		NmbTotalDebit.TabStop = false;
		NmbTotalDebit.TextAlign = HorizontalAlignment.Center;
		NmbTotalDebit.UseGroupStartNumber = false;
		NmbTotalDebit.Value = 0d;
		NmbTotalDebit.ValueEquation = "";
		NmbTotalDebit.Word = "";
		// 
		// LblDifference
		// 
		LblDifference.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		LblDifference.Location = new Point(12, 461);
		LblDifference.Name = "LblDifference";
		LblDifference.Size = new Size(125, 16);
		LblDifference.TabIndex = 54;
		LblDifference.Text = "Difference";
		LblDifference.TextAlign = ContentAlignment.MiddleCenter;
		LblDifference.Word = "Difference";
		// 
		// NmbDifference
		// 
		NmbDifference.AllowNegative = true;
		NmbDifference.AllowPart = true;
		NmbDifference.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		NmbDifference.AutoNumber = false;
		NmbDifference.CharsList = "";
		NmbDifference.ClearOnNew = true;
		NmbDifference.DefaultValue = 0d;
		NmbDifference.FormatCostom = "#,##0.00";
		NmbDifference.FormatType = IFormatetype.Ammount;
		NmbDifference.IsNeeded = false;
		NmbDifference.IsUnique = false;
		NmbDifference.Location = new Point(10, 481);
		NmbDifference.MaxLength = 256;
		NmbDifference.Name = "NmbDifference";
		NmbDifference.ReadOnly = true;
		NmbDifference.RelatedLabel = LblDifference;
		NmbDifference.ReserveWord = "Difference";
		NmbDifference.SaveInField = "";
		NmbDifference.Size = new Size(129, 21);
		NmbDifference.TabIndex = 53;
		NmbDifference.TabStop = false;
		NmbDifference.TextAlign = HorizontalAlignment.Center;
		NmbDifference.UseGroupStartNumber = false;
		NmbDifference.Value = 0d;
		NmbDifference.ValueEquation = "";
		NmbDifference.Word = "";
		// 
		// LblCredit
		// 
		LblCredit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		LblCredit.Location = new Point(149, 417);
		LblCredit.Name = "LblCredit";
		LblCredit.Size = new Size(125, 16);
		LblCredit.TabIndex = 58;
		LblCredit.Text = "DefCreditField";
		LblCredit.TextAlign = ContentAlignment.MiddleCenter;
		LblCredit.Word = "DefCreditField";
		// 
		// NmbTotalCredit
		// 
		NmbTotalCredit.AllowNegative = true;
		NmbTotalCredit.AllowPart = true;
		NmbTotalCredit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		NmbTotalCredit.AutoNumber = false;
		NmbTotalCredit.CharsList = "";
		NmbTotalCredit.ClearOnNew = true;
		NmbTotalCredit.DefaultValue = 0d;
		NmbTotalCredit.FormatCostom = "#,##0.00";
		NmbTotalCredit.FormatType = IFormatetype.Ammount;
		NmbTotalCredit.IsNeeded = false;
		NmbTotalCredit.IsUnique = false;
		NmbTotalCredit.Location = new Point(147, 437);
		NmbTotalCredit.MaxLength = 256;
		NmbTotalCredit.Name = "NmbTotalCredit";
		NmbTotalCredit.ReadOnly = true;
		NmbTotalCredit.RelatedLabel = LblCredit;
		NmbTotalCredit.ReserveWord = "DefCreditField";
		NmbTotalCredit.SaveInField = "";
		NmbTotalCredit.Size = new Size(129, 21);
		NmbTotalCredit.TabIndex = 57;
		NmbTotalCredit.TabStop = false;
		NmbTotalCredit.TextAlign = HorizontalAlignment.Center;
		NmbTotalCredit.UseGroupStartNumber = false;
		NmbTotalCredit.Value = 0d;
		NmbTotalCredit.ValueEquation = "";
		NmbTotalCredit.Word = "";
		// 
		// xtrSearchData1
		// 
		xtrSearchData1.ClearOnNew = true;
		xtrSearchData1.CostomFilter = CustomSecurityFilter.NeedToSet;
		xtrSearchData1.DefaultValue = "";
		xtrSearchData1.IsNeeded = false;
		xtrSearchData1.IsUnique = false;
		xtrSearchData1.Location = new Point(475, 59);
		xtrSearchData1.MaxLength = 256;
		xtrSearchData1.Name = "xtrSearchData1";
		xtrSearchData1.RelatedLabel = null;
		xtrSearchData1.SaveInField = "ProjectNumberField";
		xtrSearchData1.SearchAutoType = ICardType.Projects;
		xtrSearchData1.SearchCondition = "";
		xtrSearchData1.Size = new Size(244, 21);
		xtrSearchData1.TabIndex = 9;
		xtrSearchData1.Text = "  ";
		xtrSearchData1.Value = "";
		xtrSearchData1.ValueEquation = "";
		xtrSearchData1.Word = "ProjectNumberField";
		// 
		// xtrSearchData2
		// 
		xtrSearchData2.ClearOnNew = true;
		xtrSearchData2.CostomFilter = CustomSecurityFilter.NeedToSet;
		xtrSearchData2.DefaultValue = "";
		xtrSearchData2.IsNeeded = false;
		xtrSearchData2.IsUnique = false;
		xtrSearchData2.Location = new Point(475, 86);
		xtrSearchData2.MaxLength = 256;
		xtrSearchData2.Name = "xtrSearchData2";
		xtrSearchData2.RelatedLabel = null;
		xtrSearchData2.SaveInField = "BranchNumberField";
		xtrSearchData2.SearchAutoType = ICardType.Branches;
		xtrSearchData2.SearchCondition = "";
		xtrSearchData2.Size = new Size(244, 21);
		xtrSearchData2.TabIndex = 10;
		xtrSearchData2.Text = "  ";
		xtrSearchData2.Value = "";
		xtrSearchData2.ValueEquation = "";
		xtrSearchData2.Word = "BranchNumberField";
		// 
		// LblDiffRate
		// 
		LblDiffRate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		LblDiffRate.Location = new Point(149, 461);
		LblDiffRate.Name = "LblDiffRate";
		LblDiffRate.Size = new Size(125, 16);
		LblDiffRate.TabIndex = 60;
		LblDiffRate.Text = "RateDifference";
		LblDiffRate.TextAlign = ContentAlignment.MiddleCenter;
		LblDiffRate.Word = "RateDifference";
		// 
		// NmbDiffRate
		// 
		NmbDiffRate.AllowNegative = true;
		NmbDiffRate.AllowPart = true;
		NmbDiffRate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		NmbDiffRate.AutoNumber = false;
		NmbDiffRate.CharsList = "";
		NmbDiffRate.ClearOnNew = true;
		NmbDiffRate.DefaultValue = 0d;
		NmbDiffRate.FormatCostom = "#,##0.00";
		NmbDiffRate.FormatType = IFormatetype.Ammount;
		NmbDiffRate.IsNeeded = false;
		NmbDiffRate.IsUnique = false;
		NmbDiffRate.Location = new Point(147, 481);
		NmbDiffRate.MaxLength = 256;
		NmbDiffRate.Name = "NmbDiffRate";
		NmbDiffRate.ReadOnly = true;
		NmbDiffRate.RelatedLabel = LblDiffRate;
		NmbDiffRate.ReserveWord = "Difference";
		NmbDiffRate.SaveInField = "";
		NmbDiffRate.Size = new Size(129, 21);
		NmbDiffRate.TabIndex = 59;
		NmbDiffRate.TabStop = false;
		NmbDiffRate.TextAlign = HorizontalAlignment.Center;
		NmbDiffRate.UseGroupStartNumber = false;
		NmbDiffRate.Value = 0d;
		NmbDiffRate.ValueEquation = "";
		NmbDiffRate.Word = "";
		// 
		// JournalEntry
		// 
		AllowPrinting = true;
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		CardCurrency = SrhCurrency;
		CardDateControl = CardDate;
		CardRate = NmbRate;
		ClientSize = new Size(760, 511);
		Controls.Add(LblDiffRate);
		Controls.Add(NmbDiffRate);
		Controls.Add(xtrSearchData2);
		Controls.Add(xtrSearchData1);
		Controls.Add(LblCredit);
		Controls.Add(NmbTotalCredit);
		Controls.Add(LblDebit);
		Controls.Add(NmbTotalDebit);
		Controls.Add(LblDifference);
		Controls.Add(NmbDifference);
		Controls.Add(EntryGrid);
		Controls.Add(TglPosted);
		Controls.Add(BtnDeActiveJournal);
		Controls.Add(BtnBrowseImage);
		Controls.Add(ImgAttachment);
		Controls.Add(TxtNotes);
		Controls.Add(InDate);
		Controls.Add(SrhCostCenter);
		Controls.Add(SrhCurrency);
		Controls.Add(NmbRate);
		Controls.Add(NmbEntryNumber);
		Controls.Add(CmbSecurity);
		Controls.Add(CardDate);
		DataDateControl = InDate;
		Name = "JournalEntry";
		PostedField = "FinalPosted";
		SaveInTable = "Entry";
		Text = "قيد يومية";
		Word = "قيد يومية";
		FormWillBeLoad += new EventHandler(OnFormWillBeLoad);
		BeforeDataDelete += new CancelEventHandler(OnBeforeDataDelete);
		BeforeDataSave += new CancelEventHandler(OnBeforeDataSave);
		DataUpdateSuccessfully += new EventHandler(OnAfterSet);
		DataRecordLoaded += new EventHandler(OnAfterDataShow);
		DataInsertedSuccessfully += new EventHandler(OnInsert);
		FormLoaded += new EventHandler(OnFormLoaded);
		Controls.SetChildIndex(BtnClose, 0);
		Controls.SetChildIndex(BtnPrint, 0);
		Controls.SetChildIndex(BtnDelete, 0);
		Controls.SetChildIndex(BtnUpdate, 0);
		Controls.SetChildIndex(BtnNew, 0);
		Controls.SetChildIndex(BtnInsert, 0);
		Controls.SetChildIndex(CardDate, 0);
		Controls.SetChildIndex(CmbSecurity, 0);
		Controls.SetChildIndex(NmbEntryNumber, 0);
		Controls.SetChildIndex(NmbRate, 0);
		Controls.SetChildIndex(SrhCurrency, 0);
		Controls.SetChildIndex(SrhCostCenter, 0);
		Controls.SetChildIndex(InDate, 0);
		Controls.SetChildIndex(TxtNotes, 0);
		Controls.SetChildIndex(ImgAttachment, 0);
		Controls.SetChildIndex(BtnBrowseImage, 0);
		Controls.SetChildIndex(BtnDeActiveJournal, 0);
		Controls.SetChildIndex(TglPosted, 0);
		Controls.SetChildIndex(EntryGrid, 0);
		Controls.SetChildIndex(NmbDifference, 0);
		Controls.SetChildIndex(LblDifference, 0);
		Controls.SetChildIndex(NmbTotalDebit, 0);
		Controls.SetChildIndex(LblDebit, 0);
		Controls.SetChildIndex(NmbTotalCredit, 0);
		Controls.SetChildIndex(LblCredit, 0);
		Controls.SetChildIndex(xtrSearchData1, 0);
		Controls.SetChildIndex(xtrSearchData2, 0);
		Controls.SetChildIndex(NmbDiffRate, 0);
		Controls.SetChildIndex(LblDiffRate, 0);
		((ISupportInitialize)(Errp)).EndInit();
		((ISupportInitialize)(ImgAttachment)).EndInit();
		((ISupportInitialize)(EntryGrid)).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	public JournalEntry ()
	  	{
	  		//
	  		// The InitializeComponent() call is required for Windows Forms designer support.
	  		//
	  		InitializeComponent ();
			// The print image and the handlers below are attached after InitializeComponent,
			// because they rely on the controls it creates.
			CardSecurityType = global::CardSecurityType.Entry;
			BtnPrint.Image= ProgramResource.BTPrint1;
			DataRecordNew+=OnNew;
			BtnDeActiveJournal.Click+=OnClickBTNDeActiveJournal;
			AfterDataPast+=OnAfterPast;
			EntryGrid.AfterDataPast+=OnAfterPast;
			EntryGrid.RowDeleted+=OnRowDeleted;
			// Maps A1 and A2 to the default-currency debit and credit columns, and maps the name
			// column, chosen by ProgramLanguage.IsSecondLang, to A3.
			AddExtraFunctionField("A1","DefDebitField");
			AddExtraFunctionField("A2","DefCreditField");
			if(ProgramLanguage.IsSecondLang)
				AddExtraFunctionField("SecondNameField","A3");
			else
				AddExtraFunctionField("Name","A3");
		}
		/// <summary>
		/// Deleting a row or pasting into the form or the grid changes the amounts, so the totals
		/// boxes are recomputed.
		/// </summary>
		void OnRowDeleted(object sender, EventArgs e)
		{
			SetTotals();
		}
		void OnAfterPast(object sender, EventArgs e)
		{
			SetTotals();
		}
		/// <summary>
		/// CommandState is set by SetRecordActions when the record loads. Case1 clears
		/// PostedToAccount on the entries that carry this record's PostedToAccount value, and Case2
		/// does the same using its FinalCloseYearField value. Any other state does nothing.
		/// </summary>
		void OnClickBTNDeActiveJournal(object sender, EventArgs e)
		{
			switch(BtnDeActiveJournal.CommandState){
				case CommandState.Case1:
					DatabaseVoids.RunCommand("UPDATE [Entry] SET PostedToAccount=0 WHERE PostedToAccount=",0,"",MyReader["PostedToAccount"].ToString());
					break;
				case CommandState.Case2:
					DatabaseVoids.RunCommand("UPDATE [Entry] SET PostedToAccount=0 WHERE GuideChildField=",0,"",MyReader["FinalCloseYearField"].ToString());
					break;
			}
		}
	/// <summary>
	/// Ctrl+= balances the current row. In the Rate column it applies the rate difference to the
	/// row's default-currency amount. In any other column it fills the row with whatever amount
	/// offsets the other rows.
	/// </summary>
	void OnGridKeyDown(object sender , KeyEventArgs e)
	{
		if (e.Control && e.KeyCode == Keys.Oemplus)
		{
			if (EntryGrid.CurCell != null)
			{
				GetDebitCredites();
				SetTotals();
				int Row=EntryGrid.CurCell.RowIndex;
				// This branch only acts when the row currency, or the header currency if the row
				// code is shorter than 5 characters, matches the default currency, compared
				// without case. A positive credit gets NmbDiffRate added to it, otherwise a
				// positive debit gets it subtracted.
				if(EntryGrid.CurCell.ColKey=="Rate")
				{
					string A5=Functions.CString(EntryGrid["CurruncyCellNumber",Row]);
					if(A5.Length<5)A5=SrhCurrency.Value;
					if(string.Equals(DatabaseProperties.DefaultCurrency.ToUpper(),A5.ToUpper()))
					{
						double pCredit=Functions.CNumber(EntryGrid["DefCreditField",Row]);
						double pDebit=Functions.CNumber(EntryGrid["DefDebitField",Row]);
						if (pCredit==0) pCredit=Functions.CNumber(EntryGrid["CrediteCellNumber",Row]);
						if (pDebit==0) pDebit=Functions.CNumber(EntryGrid["DebitCellNumber",Row]);
						if (pCredit>0)
						{
							EntryGrid["DefCreditField",Row]=Functions.CNumber(EntryGrid["DefCreditField",Row])+NmbDiffRate.Value;
							XtrGridTools.RecalcRow(Row,(XtrColInformations)EntryGrid.Cols["DefCreditField"].Tag,EntryGrid);
						}
						else if (pDebit>0)
						{
							EntryGrid["DefDebitField",Row]=Functions.CNumber(EntryGrid["DefDebitField",Row])-NmbDiffRate.Value;
							XtrGridTools.RecalcRow(Row,(XtrColInformations)EntryGrid.Cols["DefDebitField"].Tag,EntryGrid);
						}
					}
				}
				else
				{
					double NewRate=Convert.ToDouble(EntryGrid["Rate",Row]);
					// The row's own four amounts are emptied first, so the totals recomputed by
					// SetEntryTotals cover only the other rows.
					EntryGrid["CrediteCellNumber",Row]=null;
					EntryGrid["DefCreditField",Row]=null;
					EntryGrid["DebitCellNumber",Row]=null;
					EntryGrid["DefDebitField",Row]=null;
					grdLocker.SetEntryTotals();
					// A row with no currency takes the header currency and rate. The header
					// currency is first filled from the bill default when its code is shorter than
					// 5 characters.
					if(Functions.NoText(EntryGrid["CurruncyCellNumber",Row]))
					{
						if(SrhCurrency.Value.Length<5)
							SrhCurrency.Value=DatabaseValues.BillDefaultCurrency(Name);
						EntryGrid["CurruncyCellNumber",Row]=SrhCurrency.Value;
						NewRate=NmbRate.Value;
					}
					// A row with a zero rate takes the header rate if its currency matches the
					// header currency, otherwise the stored rate for its own currency.
					if(NewRate==0)
					{
						if (EntryGrid.GetString(Row,"CurruncyCellNumber").ToUpper()==SrhCurrency.Value.ToUpper())
							NewRate=NmbRate.Value;
						else
							NewRate= DatabaseValues.CurrencyRate(Functions.CString(EntryGrid["CurruncyCellNumber",Row]));
						EntryGrid["Rate",Row]=NewRate;
					}
					// Net imbalance in the default currency. Example: header rate 1, total debit
					// 100, total credit 60 and the row's amounts reading as 0 gives 100 − 60 = 40.
					// That is positive, so the row becomes a credit of 40, converted with
					// Functions.Ratio and the row rate.
					double CalcedVal=NmbTotalDebit.Value*NmbRate.Value-EnCoding.Val(EntryGrid["DebitCellNumber",Row])-(NmbTotalCredit.Value*NmbRate.Value-EnCoding.Val(EntryGrid["CrediteCellNumber",Row]));
					// The four cells are written with grid events paused so they change as one
					// set.
					EntryGrid.PauseEvents =true;
					if (CalcedVal>0)
					{
						EntryGrid["DefCreditField",Row]=CalcedVal;
						EntryGrid["DefDebitField",Row]=0;
						EntryGrid["CrediteCellNumber",Row]=Functions.Ratio(CalcedVal,EntryGrid["Rate",Row]);
						EntryGrid["DebitCellNumber",Row]=0;
					}else{
						EntryGrid["DefDebitField",Row]=-CalcedVal;
						EntryGrid["DefCreditField",Row]=0;
						EntryGrid["DebitCellNumber",Row]=Functions.Ratio(-CalcedVal,EntryGrid["Rate",Row]);
						EntryGrid["CrediteCellNumber",Row]=0;
					}
					EntryGrid.PauseEvents =false;
				}
				SetTotals();
			}
		}
	}
	/// <summary>
	/// Recalculates, from the Rate column's settings, every row whose rate is positive while
	/// GetNumber reads its currency cell as 0. CalcedFields is cleared before each row is
	/// recalculated.
	/// </summary>
	private void GetDebitCredites()
	{
		XtrColInformations A3 = (XtrColInformations)EntryGrid.Cols["Rate"].Tag;
		for (int I=0;I<EntryGrid.Rows.Count ;I++) {
			if (EntryGrid.GetNumber(I,"Rate")>0 && EntryGrid.GetNumber(I,"CurruncyCellNumber")==0) {
				EntryGrid.CalcedFields.Clear ();
				XtrGridTools.RecalcRow(I,A3,EntryGrid);
			}
		}
	}
    void OnNew(object Sender,EventArgs E)
	{
		BtnDeActiveJournal.Visible=false;
		EntryGrid.Select();
		// A positive TempNumber is used once as an OLE date for the new entry's date and then
		// reset to 0.
		if(DatabaseValues.TempNumber>0)
		{
			InDate.Value=DateTime.FromOADate(DatabaseValues.TempNumber);
			DatabaseValues.TempNumber=0;
		}
	}
	void OnFormLoaded(object Sender,EventArgs E)
	{
		ControlsLibraries.AddAccountCurrencyGridLoc(this,EntryGrid,"BTNAccountNumber","CurruncyCellNumber","Rate",CardCurrency,DataDateControl);
		DataEntryMethods.DataRecordDateAdjustment(this,EntryGrid,"FinalDateField");
		DataEntryMethods.PrepareFormWithGroupRules(this,SrhCostCenter,xtrSearchData1,xtrSearchData2,null);
    }
	/// <summary>
	/// PrepareGrid must run before AddCreditAccountLoc, because that call names grid columns which
	/// only exist once PrepareGrid has added them.
	/// </summary>
	void OnFormWillBeLoad(object Sender,EventArgs E)
	{
		PrepareEntryFormToLoad();
		PrepareGrid();
		ControlsLibraries.AddCreditAccountLoc(null,CardCurrency,null,this,NmbDifference,CardRate,false,EntryGrid,"BTNAccountNumber","DebitCellNumber","CrediteCellNumber","CurruncyCellNumber","Rate");
    }
	/// <summary>
	/// The last AddNumber argument links each amount column to its opposite side, so debit pairs
	/// with credit. The AllowForeignCurrency setting decides whether the default-currency columns
	/// follow the debit and credit columns or the Rate column. grdLocker is then given the four
	/// amount column keys, the header currency and rate, and the boxes it fills.
	/// </summary>
	public void PrepareGrid()
	{
		EntryGrid.AddNumber("DebitCellNumber","DefDebitField",true,125, "مدين","DefDebitField",null,DatabaseProperties.ValuesFormat,0,"CrediteCellNumber");
		EntryGrid.AddNumber("CrediteCellNumber","DefCreditField",true,125, "دائن","DefCreditField",null,DatabaseProperties.ValuesFormat,0,"DebitCellNumber");
		EntryGrid.AddSearchColumn("BTNAccountNumber","BTNAccountNumber",true,ICardType.NormalAccounts);
		EntryGrid.AddTextColumn("MemoCellText");
		EntryGrid.AddSearchColumn("CurruncyCellNumber","CurruncyCellNumber",true,ICardType.Currency,150,"",CardCurrency);
		EntryGrid.AddNumberView("Rate","Rate",125, "سعر العملة","",DatabaseProperties.RateFormat,"",CardRate,true);
		if(DatabaseProperties.GeneralProperties.GetBoolean("AllowForeignCurrency")){
			EntryGrid.AddNumber("DefDebitField","DefDebitField",false,125, "مدين عملة 1","DebitCellNumber",null,DatabaseProperties.ValuesFormat,0,"DefCreditField");
			EntryGrid.AddNumber("DefCreditField","DefCreditField",false,125, "دائن عملة 1","CrediteCellNumber",null,DatabaseProperties.ValuesFormat,0,"DefDebitField");
		}else{
			EntryGrid.AddNumber("DefDebitField","DefDebitField",false,125, "مدين عملة 1","Rate",null,DatabaseProperties.ValuesFormat,0,"DefCreditField");
			EntryGrid.AddNumber("DefCreditField","DefCreditField",false,125, "دائن عملة 1","Rate",null,DatabaseProperties.ValuesFormat,0,"DefDebitField");
		}
		EntryGrid.AddSearchColumn("CostCenterCellNumber","CostCenterCellNumber",false,ICardType.CostCenters);
		EntryGrid.AddSearchColumn("AccountNumber2Field","AccountNumber2Field",false,ICardType.NormalAccounts);
		EntryGrid.AddSearchColumn("ProjectNumberField","ProjectNumberField",false,ICardType.Projects);
		EntryGrid.AddSearchColumn("BranchNumberField","BranchNumberField",false,ICardType.Branches);
		EntryGrid.AddDateColumn("FinalDateField","FinalDateField",100,false,DatabaseProperties.ShortDateFormat);
		EntryGrid.AddSearchColumn("AgentNumberField","AgentNumberField",false,ICardType.AgentsCards);
		EntryGrid.AddSearchColumn("BRFNumberCCOne","BRFNumberCCOne",false,ICardType.Category,125,"");
		EntryGrid.AddSearchColumn("BRFNumberCCTwo","BRFNumberCCTwo",false,ICardType.Category,125,"");
		EntryGrid.AddSearchColumn("BRFNumberCCThree","BRFNumberCCThree",false,ICardType.Category,125,"");
		EntryGrid.AddSearchColumn("BRFNumberCCFour","BRFNumberCCFour",false,ICardType.Category,125,"");
		EntryGrid.AddSearchColumn("BRFNumberCCFive","BRFNumberCCFive",false,ICardType.Category,125,"");
		EntryGrid.AddTextColumn("ApartBillNumberField","ApartBillNumberField",150,false);
		EntryGrid.AddTextColumn("ApartExtraNoField","ApartExtraNoField",150,false);
		EntryGrid.AddTextColumn("FirstExNumber","FirstExNumber",150,false);
		EntryGrid.AddTextColumn("SecondExNumber","SecondExNumber",150,false);
		EntryGrid.AddSearchColumn("MyDefaultAccount","AccountNumberField",false,ICardType.CreditCards);
		XtrGridTools.AddSearchOnlyCol(EntryGrid,"ContraAccount","BTNAccountNumber","ContraAccountWord","ContraAccount", ICardType.AllAccounts,125,"","");
		XtrGridTools.AddExtraCol(EntryGrid,"BTNnextEntry","editrecord","ViewEntriesers","BTNAccountNumber");
		XtrGridTools.AddExtraCol(EntryGrid,"BTNAccountPosition","location","AccountPositionFileForm","BTNAccountNumber");
		grdLocker=new EntryGridLocker(this,EntryGrid,"DefDebitField","DebitCellNumber","DefCreditField","CrediteCellNumber","","",SrhCurrency,NmbRate);
		grdLocker.NeedRecalcTotals+=OnNeedRecalcTotals;
		grdLocker.TotalForEntry=true;
		grdLocker.NmbCredit=NmbTotalCredit;
		grdLocker.NmbDebit=NmbTotalDebit;
		grdLocker.NmbDifference=NmbDifference;
		grdLocker.DiffRate=NmbDiffRate;
	}
	void OnNeedRecalcTotals(object sender, EventArgs e)
	{
		SetTotals();
	}
	public void SetTotals(){
		grdLocker.SetTotals();
	}
		/// <summary>
		/// Reads the Entry row whose FormName equals this form's Name, opened for update. It also
		/// makes the database default currency the header currency's default and sets up the posted
		/// toggle with the security combo.
		/// </summary>
		void PrepareEntryFormToLoad()
		{
			EntryData = Functions.GetTBReader("Select * From [Entry] Where [FormName]='"+Name+"'",DataAccessingType.Update);
			EntryData.Read();
			SrhCurrency.DefaultValue=DatabaseProperties.DefaultCurrency;
			ControlsLibraries.PrepareXtrPostedToggleButton(TglPosted,true,this,CmbSecurity);
		}
		/// <summary>
		/// Amounts are rounded to 3 decimals, so differences below 0.0005 are treated as zero. The
		/// overall difference and the rate difference must both be zero before the per-day check
		/// runs.
		/// </summary>
		bool CheckForTotalZero()
		{
			if(Math.Round(NmbDifference.Value,3)!=0)
			{
				ShowTip(NmbDifference,Translator.Term("CanNotSaveAsUnBalanceTxt"));
				return false;
			}
			if(Math.Round(NmbDiffRate.Value,3)!=0)
			{
				ShowTip(NmbDiffRate,Translator.Term("CanNotSaveAsUnBalanceTxt"));
				return false;
			}
			IntAndDoubleCollection DayField=new IntAndDoubleCollection();
			for (int ErRow=0;ErRow<EntryGrid.Rows.Count;ErRow++) {
				// Row balance is the default-currency debit minus credit. When the default column
				// is empty, Functions.IsNoNumber supplies the currency amount times the row rate,
				// or times the header rate when the row rate is empty.
				double RowBalance = Math.Round(Functions.IsNoNumber(EntryGrid.Cells[ErRow, "DefDebitField"].Value,
						Functions.CNumber(EntryGrid.Cells[ErRow, "DebitCellNumber"].Value)
						* Functions.IsNoNumber(EntryGrid.Cells[ErRow, "Rate"].Value, NmbRate.Value)), 3)
					- Math.Round(Functions.IsNoNumber(EntryGrid.Cells[ErRow, "DefCreditField"].Value,
						Functions.CNumber(EntryGrid.Cells[ErRow, "CrediteCellNumber"].Value)
						* Functions.IsNoNumber(EntryGrid.Cells[ErRow, "Rate"].Value, NmbRate.Value)), 3);
				// Rows without a FinalDateField value are grouped under key 0, and dated rows
				// under their date value.
				if(EntryGrid.Cells[ErRow,"FinalDateField"].Value==null)
				{
					DayField[0]+=RowBalance;
				}else{
					int Day1 =(int)Functions.GetDateValue((DateTime)EntryGrid.Cells[ErRow,"FinalDateField"].Value);
					DayField[Day1]+=RowBalance;
				}
			}
			// With one group the overall check already covers balance. With more groups each must
			// net to zero. Example: debit 100 dated on one day and credit 100 dated on another
			// passes the overall check but fails here, because the two groups hold 100 and −100.
			if (DayField.Items.Count<2) {
				return true;			}else
			{
				foreach (IntAndDouble H in DayField.Items) {
					if (Math.Round(H.Value,3)!=0) {
						Functions.MsgBox("لايمكن حفظ أو تعديل قيد غير متوازن !");
						return false;
					}
				}
				return true;
			}
		}
		/// <summary>
		/// After an insert or an update, the contra account is set on the saved entry identified by
		/// CurrentGuide.
		/// </summary>
		void OnInsert(object sender, System.EventArgs e)
		{
			DatabaseVoids.SetEntryContraAccount(CurrentGuide);
		}
		void OnAfterSet(object sender, System.EventArgs e)
		{
			DatabaseVoids.SetEntryContraAccount(CurrentGuide);
		}

		/// <summary>
		/// Each check runs only if the earlier ones passed. The lock date tested is the earlier of
		/// CardDate and InDate.
		/// </summary>
		void OnBeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = !CheckForTotalZero();
			if (!e.Cancel) e.Cancel = PublicMessages.LockDateNotValid(CardDate.DateValue>InDate.DateValue?InDate.Value:CardDate.Value);
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccountsGrid(EntryGrid,"BTNAccountNumber","DebitCellNumber","CrediteCellNumber",InDate.Value,"FinalDateField");
		}
		/// <summary>
		/// The posted link takes precedence over the year-close link. Both block editing, turn off
		/// the dynamic tools and show the undo button titled with the linked record's name. Single
		/// quotes are doubled before the values are placed inside the SQL string literals.
		/// </summary>
		void SetRecordActions()
		{
			AllowDinamicTools=true;
			BtnDeActiveJournal.Visible=false;
			if(Functions.NoText(MyReader["PostedToAccount"])==false)
			{
				string PostedGuide = MyReader["PostedToAccount"].ToString().Replace("'","''");
				BtnDeActiveJournal.CommandState=CommandState.Case1;
				BtnDeActiveJournal.Text = DatabaseValues.EntryName(Functions.GetString("Select BillTypeField From Entry Where GuideChildField='"+PostedGuide+"'",DataAccessingType.Select))+"  "+Functions.GetString("Select Name From Entry Where GuideChildField='"+PostedGuide+"'",DataAccessingType.Select);
				AllowDinamicTools=false;
				BtnDeActiveJournal.Visible=true;
				
				BlockEditing();
				
			}else if(Functions.NoText(MyReader["FinalCloseYearField"])==false)
			{
				string CloseYear = MyReader["FinalCloseYearField"].ToString().Replace("'","''");
				BtnDeActiveJournal.CommandState=CommandState.Case2;
				string GuidCr = Functions.GetString("Select PostedToAccount From YearFinalCloseDate Where YearCloseNumberField='"+CloseYear+"'",DataAccessingType.Select);
				// A year-close link only counts when the matching YearFinalCloseDate row has a
				// PostedToAccount value; otherwise the record stays editable.
				if(GuidCr.Length>0)
				{
					
					BtnDeActiveJournal.Text = DatabaseValues.BillName(GuidCr)+"  "+Functions.GetString("Select Name From YearFinalCloseDate Where YearCloseNumberField='"+CloseYear+"'",DataAccessingType.Select);
					AllowDinamicTools=false;
					BtnDeActiveJournal.Visible=true;
					BlockEditing();
					
				}
			}
		}

		/// <summary>
		/// Totals are computed before the record actions, so they are filled even when editing is
		/// then blocked.
		/// </summary>
		void OnAfterDataShow(object sender, System.EventArgs e)
		{
			SetTotals();
			SetRecordActions();
		}
		void ActiveEntryFileGrid(XtrEditableGrid sender,CellEventArgs e)
		{
		}
		void EntryFileGridRowWillBeSaved(XtrEnterDataGrid sender, RowEventArgs e)
		{
		}
		/// <summary>
		/// Skipped while a record is being shown or reset, so header rate changes made during
		/// loading do not trigger a recomputation.
		/// </summary>
		void OnValueChanged(object sender, System.EventArgs e)
		{
			if(InShowData==false && InSetNewRecord==false)
				SetTotals();
		}
		/// <summary>
		/// Uses the same lock-date and account checks as saving, without the balance check.
		/// </summary>
		void OnBeforeDataDelete(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (!e.Cancel) e.Cancel = PublicMessages.LockDateNotValid(CardDate.DateValue>InDate.DateValue?InDate.Value:CardDate.Value);
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccountsGrid(EntryGrid,"BTNAccountNumber","DebitCellNumber","CrediteCellNumber",InDate.Value,"FinalDateField");
		}
}
}
