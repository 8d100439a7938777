/*
 * Implements a Windows Forms tool that builds a list of stock items with per-item label counts and
 * prints or previews them as barcode labels. Rows reach the grid three ways: a single item or
 * every item of a group from the search boxes, or a batch of items fetched for the label type
 * chosen in CmbCountPerItem. When printing, GetDataToPrint turns each grid row into as many data
 * rows as its count, filled from the database and from the row's cells and Tag. The FormWillBeLoad
 * handler builds the grid columns and combo sources before Load runs, and Load can preselect a
 * label type from the key passed to the constructor. Invalid reloads the saved label layouts after
 * any command that may change them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Forms.Reports;

namespace Dalratra.Forms.Tools 
{ 
	/// <summary>
	/// Form that holds the item grid, the search and batch controls, and the label layout commands.
	/// </summary>
	public class PtPrintBarcode : XtrForm 
	{ 
		/// <summary>
		/// Only disposed when non-null; the constructor sets it to null after InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ObdavoGroupBox grbxAdvanced;
		private ObdavoGroupBox ObdavoGroupBox14;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData ItemSearch;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData CatSearch;
		private Dalratra.Controls.EnterDataDalratra.XtrNumeric DiscountValue;
		private Dalratra.Controls.EnterDataDalratra.XtrNumeric BatchSeq;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid igrItems;
		private TenTec.Windows.iGridLib.iGCellStyle iGridCellStyle8;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGridColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle iGridCellStyle2;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton rbItemsWord;
		private Dalratra.Controls.EnterDataXtra.XtrRadioButton rbItemsGroupsWord;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnDeleteItem;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbCountPerItem;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnAddItem;
		private ObdavoGroupBox ObdavoGroupBox1;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnPrintClose;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCancel;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbPrintLabelType;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnNewLabel;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnCloseForm;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnPrintPreview;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnPrint;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnMakePrint;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText OrderByColumn;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbPrintType;
		private Dalratra.Controls.Ribbon.XtrCheckBox chkReversFontColor;
		/// <summary>
		/// Key passed in by the caller; when it has text, Load uses it to preselect CmbCountPerItem
		/// and BatchSeq.
		/// </summary>
		private string AutoLoadBill;
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{ 
			// Standard designer dispose pattern: owned components are released only on an explicit
			// dispose, before the base form cleans up.
			if (disposing && (this.components != null)) 
			{ 
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Form Designer Populated Code
		private void InitializeComponent() 
		{ 
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PtPrintBarcode));
			this.rbItemsWord = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
			this.rbItemsGroupsWord = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
			this.grbxAdvanced = new ObdavoGroupBox();
			this.CmbPrintType = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.chkReversFontColor = new Dalratra.Controls.Ribbon.XtrCheckBox();
			this.BatchSeq = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
			this.btnAddItem = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.CmbCountPerItem = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.ObdavoGroupBox14 = new ObdavoGroupBox();
			this.DiscountValue = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
			this.ItemSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.CatSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.btnDeleteItem = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.igrItems = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.iGridCellStyle8 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGridColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGridCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.ObdavoGroupBox1 = new ObdavoGroupBox();
			this.btnPrintClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.CmbPrintLabelType = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.btnNewLabel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnPrintPreview = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnPrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnCloseForm = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnMakePrint = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.OrderByColumn = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			((ISupportInitialize)(this.Errp)).BeginInit();
			this.grbxAdvanced.SuspendLayout();
			((ISupportInitialize)(this.BatchSeq)).BeginInit();
			this.ObdavoGroupBox14.SuspendLayout();
			((ISupportInitialize)(this.DiscountValue)).BeginInit();
			((ISupportInitialize)(this.igrItems)).BeginInit();
			this.ObdavoGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbItemsWord
			// 
			this.rbItemsWord.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.rbItemsWord.CheckWithSelect = true;
			this.rbItemsWord.Location = new System.Drawing.Point(246, 188);
			this.rbItemsWord.MyControl = null;
			this.rbItemsWord.TabIndex = 7;
			this.rbItemsWord.Text = "rbItemsWord";
			this.rbItemsWord.Size = new System.Drawing.Size(355, 23);
			this.rbItemsWord.Visible = false;
			this.rbItemsWord.Word = "Search From items";
			this.rbItemsWord.CheckedChanged += new System.EventHandler(this.rbItemsWord_CheckedChanged);
			// 
			// rbItemsGroupsWord
			// 
			this.rbItemsGroupsWord.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.rbItemsGroupsWord.Location = new System.Drawing.Point(246, 0);
			this.rbItemsGroupsWord.MyControl = null;
			this.rbItemsGroupsWord.TabIndex = 6;
			this.rbItemsGroupsWord.Text = "rbItemsGroupsWord";
			this.rbItemsGroupsWord.Size = new System.Drawing.Size(291, 23);
			this.rbItemsGroupsWord.Visible = false;
			this.rbItemsGroupsWord.Word = "Search From Groups";
			this.rbItemsGroupsWord.CheckedChanged += new System.EventHandler(this.rbItemsGroupsWord_CheckedChanged);
			// 
			// grbxAdvanced
			// 
			this.grbxAdvanced.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.grbxAdvanced.Controls.Add(this.CmbPrintType);
			this.grbxAdvanced.Controls.Add(this.chkReversFontColor);
			this.grbxAdvanced.Controls.Add(this.BatchSeq);
			this.grbxAdvanced.Controls.Add(this.btnAddItem);
			this.grbxAdvanced.Controls.Add(this.CmbCountPerItem);
			this.grbxAdvanced.Location = new System.Drawing.Point(251, 210);
			this.grbxAdvanced.RelatedControl = null;
			this.grbxAdvanced.ReplasmentLabel = "";
			this.grbxAdvanced.TabIndex = 5;
			this.grbxAdvanced.TabStop = false;
			this.grbxAdvanced.Size = new System.Drawing.Size(350, 138);
			this.grbxAdvanced.Text = "grbxAdvanced";
			this.grbxAdvanced.Word = "advanced";
			// 
			// CmbPrintType
			// 
			this.CmbPrintType.ClearOnNew = false;
			this.CmbPrintType.DataValue = null;
			this.CmbPrintType.DefaultValue = null;
			this.CmbPrintType.DisplayMemberIsTerm = false;
			this.CmbPrintType.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbPrintType.IsCommandComboBox = false;
			this.CmbPrintType.Editable = false;
			this.CmbPrintType.IsNeeded = false;
			this.CmbPrintType.LinkedCaptionControl = null;
			this.CmbPrintType.Location = new System.Drawing.Point(15, 107);
			this.CmbPrintType.MinimumSize = new System.Drawing.Size(150, 21);
			this.CmbPrintType.OrderField = "";
			this.CmbPrintType.ReserveWord = "";
			this.CmbPrintType.SaveInField = "";
			this.CmbPrintType.SearchCondition = "";
			this.CmbPrintType.Size = new System.Drawing.Size(319, 21);
			this.CmbPrintType.SourceStatement = "";
			this.CmbPrintType.TabIndex = 48;
			this.CmbPrintType.UseColorAsBackground = false;
			this.CmbPrintType.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.CmbPrintType.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.CmbPrintType.Word = "CmbPrintType";
			// 
			// chkReversFontColor
			// 
			this.chkReversFontColor.Location = new System.Drawing.Point(15, 83);
			this.chkReversFontColor.TabIndex = 47;
			this.chkReversFontColor.Size = new System.Drawing.Size(319, 20);
			this.chkReversFontColor.Text = "chkReversFontColor";
			this.chkReversFontColor.Word = "chkReversFontColor";
			// 
			// BatchSeq
			// 
			this.BatchSeq.FontStyle = System.Drawing.FontStyle.Regular;
			this.BatchSeq.Format = null;
			this.BatchSeq.Location = new System.Drawing.Point(156, 56);
			this.BatchSeq.Size = new System.Drawing.Size(178, 21);
			this.BatchSeq.TabIndex = 46;
			this.BatchSeq.Word = "BatchSeq";
			// 
			// btnAddItem
			// 
			this.btnAddItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddItem.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnAddItem_IconPath")))) });
			this.btnAddItem.Location = new System.Drawing.Point(35, 56);
			this.btnAddItem.MyCommand = FormCommand.None;
			this.btnAddItem.TabIndex = 45;
			this.btnAddItem.Text = "btnAddItem";
			this.btnAddItem.Size = new System.Drawing.Size(106, 23);
			this.btnAddItem.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnAddItem_IconPath1")))) });
			this.btnAddItem.Word = "btnAddItem";
			this.btnAddItem.Click += new System.EventHandler(this.btnAddItem_Click);
			// 
			// CmbCountPerItem
			// 
			this.CmbCountPerItem.ClearOnNew = false;
			this.CmbCountPerItem.DataValue = null;
			this.CmbCountPerItem.DefaultValue = null;
			this.CmbCountPerItem.DisplayMemberIsTerm = false;
			this.CmbCountPerItem.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbCountPerItem.IsCommandComboBox = false;
			this.CmbCountPerItem.Editable = false;
			this.CmbCountPerItem.IsNeeded = false;
			this.CmbCountPerItem.LinkedCaptionControl = null;
			this.CmbCountPerItem.Location = new System.Drawing.Point(15, 27);
			this.CmbCountPerItem.MinimumSize = new System.Drawing.Size(150, 21);
			this.CmbCountPerItem.OrderField = "";
			this.CmbCountPerItem.ReserveWord = "";
			this.CmbCountPerItem.SaveInField = "";
			this.CmbCountPerItem.SearchCondition = "";
			this.CmbCountPerItem.SourceStatement = "";
			this.CmbCountPerItem.TabIndex = 17;
			this.CmbCountPerItem.UseColorAsBackground = false;
			this.CmbCountPerItem.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.CmbCountPerItem.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.CmbCountPerItem.Word = "CmbCountPerItem";
			this.CmbCountPerItem.Size = new System.Drawing.Size(283, 21);
			this.CmbCountPerItem.ValueChanged += new System.EventHandler(this.CmbCountPerItem_ValueChanged);
			// 
			// ObdavoGroupBox14
			// 
			this.ObdavoGroupBox14.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.ObdavoGroupBox14.Controls.Add(this.DiscountValue);
			this.ObdavoGroupBox14.Controls.Add(this.ItemSearch);
			this.ObdavoGroupBox14.Controls.Add(this.CatSearch);
			this.ObdavoGroupBox14.Controls.Add(this.btnDeleteItem);
			this.ObdavoGroupBox14.Location = new System.Drawing.Point(251, 28);
			this.ObdavoGroupBox14.RelatedControl = null;
			this.ObdavoGroupBox14.ReplasmentLabel = "";
			this.ObdavoGroupBox14.TabIndex = 4;
			this.ObdavoGroupBox14.TabStop = false;
			this.ObdavoGroupBox14.Size = new System.Drawing.Size(350, 157);
			this.ObdavoGroupBox14.Text = "ObdavoGroupBox14";
			this.ObdavoGroupBox14.Word = "ObdavoGroupBox14";
			// 
			// DiscountValue
			// 
			this.DiscountValue.FontStyle = System.Drawing.FontStyle.Regular;
			this.DiscountValue.Format = null;
			this.DiscountValue.Location = new System.Drawing.Point(156, 107);
			this.DiscountValue.Maximum = 9999m;
			this.DiscountValue.Minimum = 1m;
			this.DiscountValue.Size = new System.Drawing.Size(178, 21);
			this.DiscountValue.TabIndex = 46;
			this.DiscountValue.Word = "DiscountValue";
			this.DiscountValue.Value = 1m;
			// 
			// ItemSearch
			// 
			this.ItemSearch.ClearOnNew = true;
			this.ItemSearch.DefaultValue = "";
			this.ItemSearch.IsNeeded = false;
			this.ItemSearch.IsUnique = false;
			this.ItemSearch.Location = new System.Drawing.Point(15, 68);
			this.ItemSearch.MaxLength = 256;
			this.ItemSearch.RelatedLabel = null;
			this.ItemSearch.SaveInField = "";
			this.ItemSearch.SearchAutoType = ICardType.Items;
			this.ItemSearch.SearchCondition = "";
			this.ItemSearch.Size = new System.Drawing.Size(283, 21);
			this.ItemSearch.TabIndex = 47;
			this.ItemSearch.Value = "";
			this.ItemSearch.ValueEquation = "";
			this.ItemSearch.Word = "ItemSearch";
			this.ItemSearch.ValueChanged += new System.EventHandler(this.ItemSearch_ValueChanged);
			// 
			// CatSearch
			// 
			this.CatSearch.ClearOnNew = true;
			this.CatSearch.DefaultValue = "";
			this.CatSearch.IsNeeded = false;
			this.CatSearch.IsUnique = false;
			this.CatSearch.Location = new System.Drawing.Point(15, 27);
			this.CatSearch.MaxLength = 256;
			this.CatSearch.RelatedLabel = null;
			this.CatSearch.SaveInField = "";
			this.CatSearch.SearchAutoType = ICardType.ItemsGroups;
			this.CatSearch.SearchCondition = "";
			this.CatSearch.Size = new System.Drawing.Size(283, 21);
			this.CatSearch.TabIndex = 46;
			this.CatSearch.Value = "";
			this.CatSearch.ValueEquation = "";
			this.CatSearch.Word = "CatSearch";
			this.CatSearch.ValueChanged += new System.EventHandler(this.CatSearch_ValueChanged);
			// 
			// btnDeleteItem
			// 
			this.btnDeleteItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDeleteItem.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnDeleteItem_IconPath")))) });
			this.btnDeleteItem.Location = new System.Drawing.Point(35, 107);
			this.btnDeleteItem.MyCommand = FormCommand.None;
			this.btnDeleteItem.TabIndex = 45;
			this.btnDeleteItem.Text = "btnDeleteItem";
			this.btnDeleteItem.Size = new System.Drawing.Size(106, 23);
			this.btnDeleteItem.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnDeleteItem_IconPath1")))) });
			this.btnDeleteItem.Word = "btnDeleteItem";
			this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
			// 
			// igrItems
			// 
			this.igrItems.AfectRowSaveEvent = false;
			this.igrItems.AllowAddRows = true;
			this.igrItems.AllowDeleteRows = true;
			this.igrItems.AllowUserToSortData = true;
			this.igrItems.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.igrItems.AutoLoadData = true;
			this.igrItems.AutoSaveData = true;
			this.igrItems.BackColor = System.Drawing.Color.Transparent;
			this.igrItems.BorderStyle = iGBorderStyle.Sunken;
			this.igrItems.ClearOnNew = true;
			this.igrItems.CurrencyField = "";
			this.igrItems.DefaultCol.CellStyle = this.iGridCellStyle8;
			this.igrItems.DefaultCol.ColHdrStyle = this.iGridColHdrStyle1;
			this.igrItems.ForeColor = System.Drawing.Color.Black;
			this.igrItems.Header.Height = 20;
			this.igrItems.IsNeeded = true;
			this.igrItems.Location = new System.Drawing.Point(8, 9);
			this.igrItems.MainField = "";
			this.igrItems.MinRowsCount = 1;
			this.igrItems.Name = "igrItems";
			this.igrItems.NeedToSetChange = true;
			this.igrItems.NeedUniqueOnColumn = false;
			this.igrItems.ReadOnly = false;
			this.igrItems.RecordGuideField = "";
			this.igrItems.RowTextCol.CellStyle = this.iGridCellStyle2;
			this.igrItems.SaveinTable = "";
			this.igrItems.SelectionMode = iGSelectionMode.MultiExtended;
			this.igrItems.ShowFindMessage = false;
			this.igrItems.ShowNumbers = true;
			this.igrItems.Size = new System.Drawing.Size(234, 339);
			this.igrItems.TabIndex = 8;
			this.igrItems.TreeLines.Color = System.Drawing.Color.Black;
			this.igrItems.UseProgramStyle = true;
			this.igrItems.WindowKey = "";
			this.igrItems.Word = "";
			// 
			// ObdavoGroupBox1
			// 
			this.ObdavoGroupBox1.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.ObdavoGroupBox1.Controls.Add(this.btnPrintClose);
			this.ObdavoGroupBox1.Controls.Add(this.btnCancel);
			this.ObdavoGroupBox1.Controls.Add(this.CmbPrintLabelType);
			this.ObdavoGroupBox1.Controls.Add(this.btnNewLabel);
			this.ObdavoGroupBox1.Location = new System.Drawing.Point(610, 129);
			this.ObdavoGroupBox1.RelatedControl = null;
			this.ObdavoGroupBox1.ReplasmentLabel = "";
			this.ObdavoGroupBox1.TabIndex = 10;
			this.ObdavoGroupBox1.TabStop = false;
			this.ObdavoGroupBox1.Size = new System.Drawing.Size(209, 132);
			this.ObdavoGroupBox1.Text = "additional";
			this.ObdavoGroupBox1.Word = "additional";
			// 
			// btnPrintClose
			// 
			this.btnPrintClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnPrintClose.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnPrintClose_IconPath")))) });
			this.btnPrintClose.Location = new System.Drawing.Point(140, 44);
			this.btnPrintClose.MyCommand = FormCommand.None;
			this.btnPrintClose.TabIndex = 8;
			this.btnPrintClose.Text = "btnPrintClose";
			this.btnPrintClose.Size = new System.Drawing.Size(59, 77);
			this.btnPrintClose.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnPrintClose_IconPath1")))) });
			this.btnPrintClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnPrintClose.Word = "btnPrintClose";
			this.btnPrintClose.Click += new System.EventHandler(this.btnPrintClose_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnCancel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnCancel_IconPath")))) });
			this.btnCancel.Location = new System.Drawing.Point(75, 44);
			this.btnCancel.MyCommand = FormCommand.None;
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(59, 77);
			this.btnCancel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnCancel_IconPath1")))) });
			this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnCancel.Word = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CmbPrintLabelType
			// 
			this.CmbPrintLabelType.ClearOnNew = false;
			this.CmbPrintLabelType.DataValue = "";
			this.CmbPrintLabelType.DefaultValue = null;
			this.CmbPrintLabelType.DisplayMemberIsTerm = false;
			this.CmbPrintLabelType.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbPrintLabelType.IsCommandComboBox = false;
			this.CmbPrintLabelType.IsNeeded = false;
			this.CmbPrintLabelType.LinkedCaptionControl = null;
			this.CmbPrintLabelType.Location = new System.Drawing.Point(10, 16);
			this.CmbPrintLabelType.OrderField = "";
			this.CmbPrintLabelType.ReserveWord = "";
			this.CmbPrintLabelType.SaveInField = "";
			this.CmbPrintLabelType.SearchCondition = "";
			this.CmbPrintLabelType.Size = new System.Drawing.Size(190, 21);
			this.CmbPrintLabelType.SourceStatement = "";
			this.CmbPrintLabelType.TabIndex = 4;
			this.CmbPrintLabelType.UseColorAsBackground = false;
			this.CmbPrintLabelType.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			this.CmbPrintLabelType.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
			this.CmbPrintLabelType.Word = "";
			// 
			// btnNewLabel
			// 
			this.btnNewLabel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnNewLabel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnNewLabel_IconPath")))) });
			this.btnNewLabel.Location = new System.Drawing.Point(10, 44);
			this.btnNewLabel.MyCommand = FormCommand.None;
			this.btnNewLabel.TabIndex = 6;
			this.btnNewLabel.Text = "btnNewLabel";
			this.btnNewLabel.Size = new System.Drawing.Size(59, 77);
			this.btnNewLabel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnNewLabel_IconPath1")))) });
			this.btnNewLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnNewLabel.Word = "btnNewLabel";
			this.btnNewLabel.Click += new System.EventHandler(this.btnNewLabel_Click);
			// 
			// btnPrintPreview
			// 
			this.btnPrintPreview.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnPrintPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrintPreview.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnPrintPreview_IconPath")))) });
			this.btnPrintPreview.Location = new System.Drawing.Point(610, 9);
			this.btnPrintPreview.MyCommand = FormCommand.None;
			this.btnPrintPreview.TabIndex = 12;
			this.btnPrintPreview.Text = "btnPrintPreview";
			this.btnPrintPreview.Size = new System.Drawing.Size(209, 49);
			this.btnPrintPreview.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnPrintPreview_IconPath1")))) });
			this.btnPrintPreview.Word = "btnPrintPreview";
			this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
			// 
			// btnPrint
			// 
			this.btnPrint.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrint.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnPrint_IconPath")))) });
			this.btnPrint.Location = new System.Drawing.Point(610, 68);
			this.btnPrint.MyCommand = FormCommand.None;
			this.btnPrint.TabIndex = 11;
			this.btnPrint.Text = "btnPrint";
			this.btnPrint.Size = new System.Drawing.Size(209, 49);
			this.btnPrint.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnPrint_IconPath1")))) });
			this.btnPrint.Word = "btnPrint";
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnCloseForm
			// 
			this.btnCloseForm.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnCloseForm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCloseForm.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnCloseForm_IconPath")))) });
			this.btnCloseForm.Location = new System.Drawing.Point(610, 326);
			this.btnCloseForm.MyCommand = FormCommand.CloseForm;
			this.btnCloseForm.TabIndex = 11;
			this.btnCloseForm.Text = "btnCloseForm";
			this.btnCloseForm.Size = new System.Drawing.Size(209, 49);
			this.btnCloseForm.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(resources.GetObject("btnCloseForm_IconPath1")))) });
			this.btnCloseForm.Word = "btnCloseForm";
			// 
			// btnMakePrint
			// 
			this.btnMakePrint.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
			this.btnMakePrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnMakePrint.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Remove))) });
			this.btnMakePrint.Location = new System.Drawing.Point(8, 352);
			this.btnMakePrint.MyCommand = FormCommand.None;
			this.btnMakePrint.TabIndex = 11;
			this.btnMakePrint.Text = "btnMakePrint";
			this.btnMakePrint.Size = new System.Drawing.Size(234, 23);
			this.btnMakePrint.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage("default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Remove))) });
			this.btnMakePrint.Word = "btnMakePrint";
			this.btnMakePrint.Click += new System.EventHandler(this.btnMakePrint_Click);
			// 
			// OrderByColumn
			// 
			this.OrderByColumn.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
			this.OrderByColumn.ClearOnNew = true;
			this.OrderByColumn.IsNeeded = false;
			this.OrderByColumn.IsUnique = false;
			this.OrderByColumn.Location = new System.Drawing.Point(266, 353);
			this.OrderByColumn.MaxLength = 256;
			this.OrderByColumn.RelatedLabel = null;
			this.OrderByColumn.ReserveWord = "";
			this.OrderByColumn.SaveInField = "";
			this.OrderByColumn.Size = new System.Drawing.Size(300, 21);
			this.OrderByColumn.TabIndex = 13;
			this.OrderByColumn.ValueEquation = "";
			this.OrderByColumn.Word = "OrderByColumn";
			// 
			// PtPrintBarcode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(826, 381);
			this.Controls.Add(this.OrderByColumn);
			this.Controls.Add(this.btnPrintPreview);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.btnCloseForm);
			this.Controls.Add(this.btnMakePrint);
			this.Controls.Add(this.ObdavoGroupBox1);
			this.Controls.Add(this.igrItems);
			this.Controls.Add(this.grbxAdvanced);
			this.Controls.Add(this.rbItemsGroupsWord);
			this.Controls.Add(this.rbItemsWord);
			this.Controls.Add(this.ObdavoGroupBox14);
			this.Font = new System.Drawing.Font("Tahoma", 8.5f);
			this.Name = "PtPrintBarcode";
			this.Text = "PrintBarcode";
			this.Word = "PrintBarcode";
			this.FormWillBeLoad += new System.EventHandler(this.PtPrintBarcode_FormWillBeLoad);
			this.Load += new System.EventHandler(this.PtPrintBarcode_Load);
			this.FormLoaded += new System.EventHandler(this.PtPrintBarcode_FormLoaded);
			((ISupportInitialize)(this.Errp)).EndInit();
			this.grbxAdvanced.ResumeLayout(false);
			this.grbxAdvanced.PerformLayout();
			((ISupportInitialize)(this.BatchSeq)).EndInit();
			this.ObdavoGroupBox14.ResumeLayout(false);
			this.ObdavoGroupBox14.PerformLayout();
			((ISupportInitialize)(this.DiscountValue)).EndInit();
			((ISupportInitialize)(this.igrItems)).EndInit();
			this.ObdavoGroupBox1.ResumeLayout(false);
			this.ObdavoGroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Constructor
		public PtPrintBarcode(string _autoLoadBill) 
		{ 
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The same teal color is applied to all three group boxes and the grid border in one
			// chained assignment.
			ObdavoGroupBox14.BorderLineColor = grbxAdvanced.BorderLineColor = ObdavoGroupBox1.BorderLineColor = igrItems.BorderColor = Color.FromArgb(28, 136, 137);
			FormTextCentered = false;
			this.Classes_AddCommandsToTheMenu();
			components = null;
			AutoLoadBill = "";
			// Overwrites the empty default, so a null argument is stored as null; Load checks it
			// with Functions.NoText before use.
			AutoLoadBill = _autoLoadBill;
		}
		#endregion

		#region Item Search
		private void rbItemsWord_CheckedChanged(object sender, System.EventArgs e) 
		{ 
			// The advanced group, which holds the batch controls, is usable only while the items
			// radio button is checked.
			grbxAdvanced.Enabled = rbItemsWord.Checked;
		}
		#endregion

		#region Cat Search
		/// <summary>
		/// The group holding the item and group search boxes is enabled only while the groups radio
		/// button is checked.
		/// </summary>
		private void rbItemsGroupsWord_CheckedChanged(object sender, System.EventArgs e) 
		{ 
			ObdavoGroupBox14.Enabled = rbItemsGroupsWord.Checked;
		}
		#endregion

		#region Form Load & Commands
		/// <summary>
		/// Doubles each single quote so a value can be placed inside a quoted SQL literal, for
		/// example O'Neil becomes O''Neil. A null text becomes an empty string.
		/// </summary>
		private static string EscapeSql(object value) 
		{ 
			string text = Functions.CString(value);
			return text == null ? "" : text.Replace("'", "''");
		}

		/// <summary>
		/// Runs before Load. It prepares the grid columns, builds CmbCountPerItem's source from
		/// three tables and loads the label layouts.
		/// </summary>
		private void PtPrintBarcode_FormWillBeLoad(object sender, System.EventArgs e) 
		{ 
			PrepareGridColumns();
			DataTable dt = new DataTable();
			dt.Columns.Add(DatabaseValues.FieldValue, typeof(string));
			dt.Columns.Add(DatabaseValues.FieldName, typeof(string));
			// Print type rows show their bill name, fixed class rows all show the translated batch
			// term, and replacement rows show their ToName, all keyed by their Key column.
			foreach (System.Data.DataRow dr in Functions.GetTable(sql.dbo_StockItemPrintTypes, DataAccessingType.TableName).Rows)
			{ 
				dt.Rows.Add(dr[sql.Key], DatabaseValues.BillName(Functions.CString(dr[sql.Key].ToString())));
			}
			foreach (DataRow fc in Functions.GetTable(sql.FixedClasses, DataAccessingType.TableName).Rows)
			{ 
				dt.Rows.Add(fc[sql.Key], Translator.Term(sql.Batch));
			}
			foreach (DataRow rw in Functions.GetTable(sql.dbo_PrintTypeReplece, DataAccessingType.TableName).Rows)
			{ 
				dt.Rows.Add(rw[sql.Key], rw[sql.ToName]);
			}
			CmbCountPerItem.DisplayMember = DatabaseValues.FieldName;
			CmbCountPerItem.ValueMember = DatabaseValues.FieldValue;
			CmbCountPerItem.DataSource = dt;
			// Zero is allowed until LoadCountPerItem sets the real range for the selected type.
			BatchSeq.Minimum = 0;
			// Only loads a count when the combo has at least one entry to query.
			if (dt.Rows.Count > 0) LoadCountPerItem();
			CmbPrintLabelType.DisplayMember = sql.LabelName;
			CmbPrintLabelType.ValueMember = sql.Key;
			CmbPrintLabelType.Editable = false;
			Invalid();
			DatabaseVoids.AddTabViewItem(this);
		}

		private void ItemSearch_ValueChanged(object sender, System.EventArgs e) 
		{ 
			// Item and group searches clear each other, so btnDeleteItem_Click reads only one of
			// them.
			if (ItemSearch.Value.Length > 0) CatSearch.Value = "";
		}

		private void CatSearch_ValueChanged(object sender, System.EventArgs e) 
		{ 
			if (CatSearch.Value.Length > 0) ItemSearch.Value = "";
		}

		private void CmbCountPerItem_ValueChanged(object sender, System.EventArgs e) 
		{ 
			// Empty selections are ignored, so clearing the combo leaves the last BatchSeq range
			// in place.
			if (!Functions.NoText(CmbCountPerItem.DataValue)) LoadCountPerItem();
		}

		/// <summary>
		/// Copies every column that also exists in the source row into the target row; columns
		/// named true or false, in any case, are skipped.
		/// </summary>
		private void CopyRowValues(ref DataRow dtomain, DataRow dt) 
		{ 
			foreach (DataColumn dc in dtomain.Table.Columns)
			{ 
				if (dt.Table.Columns.IndexOf(dc.ColumnName) < 0) continue;
				switch (Functions.CString(dc.ColumnName).ToLower()) 
				{ 
				case @"false":
				case @"true":
					continue;
				}
				dtomain[dc] = dt[dc.ColumnName];
			}
		}

		/// <summary>
		/// Returns an empty table with the print columns unless the grid has rows whose counts add
		/// up to more than zero.
		/// </summary>
		private DataTable GetDataToPrint(string LabelType) 
		{ 
			DataTable dt = Functions.GetTable(sql.dbo_StockItemPrintTypes_Columns, DataAccessingType.SqlStatement);
			#region Points ifyes
			if (igrItems.Rows.Count > 0) 
			{ 
				int cou = 0;
				for (int i = 0; i < igrItems.Rows.Count; i++)
				{ 
					// Column 2 holds the per-row label count, as written by AddItem.
					cou += Functions.CInt(igrItems.Cells[i, 2].Value);
				}
				if (cou > 0) 
				{ 

					dt = Functions.GetTable(sql.dbo_StockItemPrintTypes_Columns, DataAccessingType.SqlStatement);
					dt.Columns.Add(sql.dbo_StockItems_ImSerial, typeof(object));
					dt.Columns.Add(sql.dbo_StockItems_ImBCode, typeof(object));
					// Extra name and value pairs stored in a row's Tag by btnAddItem_Click become
					// additional output columns, added once even when several rows carry them.
					StringAndObjectCollection fixedcolumns = null;
					foreach (TenTec.Windows.iGridLib.iGRow row in igrItems.Rows)
					{ 
						fixedcolumns = null;
						if (row.Tag is StringAndObjectCollection) 
						{ 
							fixedcolumns = (StringAndObjectCollection)row.Tag;
							foreach (StringAndObject strr in fixedcolumns.Items)
							{ 
								StringAndObject StrObj = strr;
								if (dt.Columns.Contains(StrObj.Name)) continue;
								dt.Columns.Add(StrObj.Name, typeof(object));
							}
						}
						// Uses the Item cell's value, falling back to the row key when the cell is
						// null.
						string PrintLabelType = Functions.CString(Functions.IsNull(igrItems[NAMES.Item, row.Index], row.Key));
						if (Functions.NoText(PrintLabelType)) continue;
						DataTable tb = Functions.GetTable(DatabaseTables.TInStockItemPrintTypes + EscapeSql(PrintLabelType) + sql.QuoteEnd, DataAccessingType.SqlStatement);
						// The key is first looked up as a print type and, if nothing is found, as
						// a stock item key.
						if (tb.Rows.Count == 0) tb = Functions.GetTable(sql.dbo_StockItems_ByKey + EscapeSql(PrintLabelType) + sql.QuoteEnd, DataAccessingType.SqlStatement);
						if (tb.Rows.Count > 0) 
						{ 
							// One output row per label: a row with count 3 adds three rows, each
							// with the same item data and the row's serial, barcode, unit and
							// expiry values.
							for (int cu = 0; cu < Functions.CInt(igrItems[NAMES.Count, row.Index]); cu++)
							{ 
								DataRow noo = dt.NewRow();
								CopyRowValues(ref noo, tb.Rows[0]);
								// Every output row carries the text from OrderByColumn in the
								// OrderByColumn field.
								noo[sql.OrderByColumn] = LabelType;
								noo[sql.dbo_StockItems_ImSerial] = row.Cells[sql.dbo_StockItems_ImSerial].Value;
								noo[sql.dbo_StockItems_ImBCode] = row.Cells[sql.dbo_StockItems_ImBCode].Value;
								noo[sql.dbo_VariablesUnits_UnitName] = row.Cells[NAMES.UnitLabel].Value;
								noo[sql.dbo_VariablesUnits_BarCodeUnit] = row.Cells[NAMES.BarCodeEqualUnit].Value;
								// Expiry is copied only when the output has that column and the
								// cell holds a value.
								if (dt.Columns.Contains(sql.ExpiryDate) && row.Cells[sql.ExpiryDate].Value != null) noo[sql.ExpiryDate] = row.Cells[sql.ExpiryDate].Value;
								if (fixedcolumns != null) 
								{ 
									foreach (StringAndObject fc in fixedcolumns.Items)
									{ 
										noo[fc.Name] = fc.Value;
									}
								}
								dt.Rows.Add(noo);
							}
						}
					}

				}
			}
			#endregion
			return dt;
		}

		/// <summary>
		/// Adds a selected grid row keyed by the item key. Cells 2 to 7 get the same value in both
		/// Value and Tag, and the row is returned so the caller can attach extra data to its Tag.
		/// </summary>
		private TenTec.Windows.iGridLib.iGRow AddItem(string ItmKy, string Itm, int Cnt, object ImSerial, object ImBCode, object VrblUnit, object VrblUnitBCode, object ExpiryDate) 
		{ 
			TenTec.Windows.iGridLib.iGRow Rw = igrItems.Rows.Add();
			Rw.Key = ItmKy;
			Rw.Selected = true;
			Rw.Cells[1].Value = Itm;
			Rw.Cells[2].Value = Rw.Cells[2].Tag = Cnt;
			Rw.Cells[3].Value = Rw.Cells[3].Tag = ImSerial;
			Rw.Cells[4].Value = Rw.Cells[4].Tag = ImBCode;
			Rw.Cells[5].Value = Rw.Cells[5].Tag = VrblUnit;
			Rw.Cells[6].Value = Rw.Cells[6].Tag = VrblUnitBCode;
			Rw.Cells[7].Value = Rw.Cells[7].Tag = ExpiryDate;
			return Rw;
		}

		/// <summary>
		/// Reloads the saved label layouts; the new-label and delete buttons are enabled only when
		/// at least one layout exists.
		/// </summary>
		private void Invalid() 
		{ 
			DataTable tb = DatabaseValues.ItemsLabels();
			this.CmbPrintLabelType.DataSource = tb;
			this.btnPrintClose.Enabled = this.btnNewLabel.Enabled = (tb.Rows.Count > 0);
		}

		/// <summary>
		/// Sets BatchSeq to the count returned for the selected type. For a count of 5, Maximum and
		/// Value become 5 and Minimum 0. For a count of 0, Minimum is raised to 1, and Maximum is
		/// then reset to whatever Value holds after that.
		/// </summary>
		private void LoadCountPerItem() 
		{ 
			BatchSeq.Maximum = (int)Functions.GetNumber(sql.StockItemPrintTypeCount + EscapeSql(CmbCountPerItem.DataValue) + sql.QuoteEnd, DataAccessingType.SqlStatement);
			BatchSeq.Value = BatchSeq.Maximum;
			if (BatchSeq.Value == new decimal(0)) BatchSeq.Minimum = 1; else BatchSeq.Minimum = 0;
			BatchSeq.Maximum = BatchSeq.Value;
		}

		/// <summary>
		/// Keeps the selected index because Invalid replaces the combo's data source. The temporary
		/// print values are set for the command and cleared afterwards.
		/// </summary>
		private void btnNewLabel_Click(object sender, System.EventArgs e) 
		{ 
			int i = CmbPrintLabelType.SelectedIndex;
			DatabaseVoids.AddTempPrintValues(NAMES.LastSelectedLabelType, PrintTypes.BarcodeLabelsType, "", ControlType.EnterDate);
			// Passes the selected layout's value, so CmbPrintLabelType must have a non-null
			// DataValue here.
			DatabaseVoids.RunCommand("BarcodeLabelsType", 0, CmbPrintLabelType.DataValue.ToString(), "");
			Invalid();
			if (i > -1) CmbPrintLabelType.SelectedIndex = i;
			DatabaseVoids.TempPrintValues.Clear();
		}

		private void btnCancel_Click(object sender, System.EventArgs e) 
		{ 
			int i = CmbPrintLabelType.SelectedIndex;
			// Runs the same layout command without arguments, then reloads and reselects the
			// layout as in btnNewLabel_Click.
			DatabaseVoids.RunCommand("BarcodeLabelsType");
			Invalid();
			if (i > -1) CmbPrintLabelType.SelectedIndex = i;
		}

		private void btnPrintClose_Click(object sender, System.EventArgs e) 
		{ 
			// Deletes the selected layout only after the user confirms; the general property picks
			// which of two delete statements runs.
			if (Functions.BooleanMessege(NAMES.AreYouSureYouWantDelete))
			{ 
				if (DatabaseProperties.GeneralProperties.GetBoolean(NAMES.IsDefaultBarcodeFive)) Functions.ExcuteThis(sql.DeleteStockItemPrintType + EscapeSql(CmbPrintLabelType.DataValue.ToString()) + sql.QuoteEnd); else Functions.ExcuteThis(sql.DeleteStockItemPrintTypeInAr + EscapeSql(CmbPrintLabelType.DataValue.ToString()) + sql.QuoteEnd);
				Invalid();
			}
		}

		/// <summary>
		/// Adds rows rather than removing them: one row for the searched item, or one row for every
		/// item in the searched group, each with DiscountValue as its count (1 to 9999).
		/// </summary>
		private void btnDeleteItem_Click(object sender, System.EventArgs e) 
		{ 
			int r = igrItems.Rows.Count - 1;
			// A trailing blank new row is removed before adding, so the new rows are not placed
			// after an empty one.
			if (igrItems.Rows.Count > 0 && Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.IsNewRow(igrItems, r)) igrItems.Rows.RemoveAt(r);
			if (ItemSearch.Value.Length > 0) 
			{ 
				AddItem(ItemSearch.Value, ItemSearch.Text, (int)DiscountValue.Value, null, null, null, null, null);
				ItemSearch.Value = "";
			}
			else if (CatSearch.Value.Length > 0) 
			{ 
				DataTable tb = Functions.GetTable(DatabaseTables.dbo_StockItems_Columns + DatabaseValues.GroupCondition(CatSearch.Value, DatabaseTables.dbo_StockItemsGroups_Columns) + sql.GroupConditionEnd, DataAccessingType.SqlStatement);
				foreach (DataRow d in tb.Rows)
				{ 
					AddItem(Functions.CString(d[sql.Key]), Functions.CString(d[sql.Item]) + NAMES.ItemSeparator + Functions.CString(d[sql.ItemCode]), (int)DiscountValue.Value, null, null, null, null, null);
				}
				CatSearch.Value = "";
			}
			igrItems.RefreshGrid();
			r = igrItems.Rows.Count - 1;
			// Removes any blank new row left at the end after the refresh.
			if (Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.IsNewRow(igrItems, r)) igrItems.Rows.RemoveAt(r);
		}

		/// <summary>
		/// Loads a batch of items for the selected type and BatchSeq quantity; nothing happens when
		/// no type is selected or the condition query returns empty text.
		/// </summary>
		private void btnAddItem_Click(object sender, System.EventArgs e) 
		{ 
			if (Functions.NoText(CmbCountPerItem.DataValue)) return;
			string linkName = sql.ItemPrintLabel;
			string Label_ID = Functions.CString(this.CmbCountPerItem.DataValue);
			string FieldName = sql.LabelType;
			decimal NumberOfLabels = BatchSeq.Value;
			string condition = Functions.GetString(linkName + EscapeSql(Label_ID) + FieldName + NumberOfLabels.ToString(), DataAccessingType.SqlStatement);
			if (condition.Length == 0) return;
			// Reverse font color adds extra columns and an ordering clause. The print type filter
			// is added only when CmbPrintType has a value, which is not the case for its first,
			// null entry.
			string query = sql.LabelItemsSelect + (chkReversFontColor.Checked ? sql.ReverseFontColorColumns : sql.EmptyPart) + sql.LabelItemsFrom + (Functions.NoText(CmbPrintType.Value) ? sql.EmptyPart : sql.PrintTypeFilterStart + EscapeSql(CmbPrintType.Value) + sql.PrintTypeFilterEnd) + sql.LabelItemsWhere;
			if (chkReversFontColor.Checked) query = query + sql.ReverseFontColorOrder;
			query = query + sql.LabelItemsConditionStart + condition + sql.LabelItemsConditionEnd;
			DataTable dt = Functions.GetTable(query, DataAccessingType.SqlStatement);
			double Cut = 0;
			foreach (DataRow tableOfItemsdtIT in dt.Rows)
			{ 
				DataTable tb = Functions.GetTable(sql.dbo_StockItems_ByKey + EscapeSql(tableOfItemsdtIT[sql.ItemKey].ToString()) + sql.QuoteEnd, DataAccessingType.SqlStatement);
				// A row with a serial key gets a count of 1; otherwise the count comes from its
				// FixedNumber column.
				Cut = tableOfItemsdtIT[sql.SerialKey] != System.DBNull.Value ? 1 : Functions.CNumber(tableOfItemsdtIT[sql.FixedNumber]);
				if (tb.Rows.Count > 0)
				{ 
					StringAndObjectCollection so = new StringAndObjectCollection();
					// The super category key travels in the row Tag and is written into each
					// printed row by GetDataToPrint.
					so[sql.SuperCategoryIKey] = tableOfItemsdtIT[sql.SuperCategoryIKey];
					this.AddItem(Functions.CString(tableOfItemsdtIT[sql.ItemKey]),
						tb.Rows[0][sql.Item].ToString() + NAMES.ItemSeparator + tb.Rows[0][sql.ItemCode].ToString(),
						(int)Cut,
						tableOfItemsdtIT[sql.SerialKey],
						tableOfItemsdtIT[sql.dbo_StockItems_ImBCode],
						tableOfItemsdtIT[sql.dbo_VariablesUnits_UnitName],
						tableOfItemsdtIT[sql.dbo_VariablesUnits_BarCodeUnit],
						tableOfItemsdtIT[sql.ExpiryDate]).Tag = so;
				}
			}
			igrItems.RefreshGrid();
		}

		private void btnPrintPreview_Click(object sender, System.EventArgs e) 
		{ 
			// Preview runs without the checks that btnPrint_Click applies.
			new ListPreview().LoadMe(GetDataToPrint(OrderByColumn.Text), DatabaseVoids.ItemsForBarcodeCols(), Functions.CString(CmbPrintLabelType.DataValue));
		}

		private void btnPrint_Click(object sender, System.EventArgs e) 
		{ 
			// Printing needs a layout name and at least one grid row.
			if (CmbPrintLabelType.Text.Length > 0 && igrItems.Rows.Count > 0) 
			{ 
				new ListPreview().QPrint(GetDataToPrint(OrderByColumn.Text), DatabaseVoids.ItemsForBarcodeCols(), Functions.CString(CmbPrintLabelType.DataValue));
			}
		}

		/// <summary>
		/// Removes every row that has a selected cell. Indexes are made distinct and sorted, then
		/// removed from the highest down so earlier removals do not shift the indexes still
		/// waiting, for example rows 3 then 1.
		/// </summary>
		private void btnMakePrint_Click(object sender, System.EventArgs e) 
		{ 
			List<int> rowIndexes = new List<int>();
			foreach (TenTec.Windows.iGridLib.iGCell cell in igrItems.SelectedCells)
			{ 
				if (!rowIndexes.Contains(cell.RowIndex)) rowIndexes.Add(cell.RowIndex);
			}
			rowIndexes.Sort();
			for (int k = rowIndexes.Count - 1; k >= 0; k--)
			{ 
				igrItems.Rows.RemoveAt(rowIndexes[k]);
			}
		}

		private void PtPrintBarcode_FormLoaded(object sender, System.EventArgs e) 
		{ 
			CmbCountPerItem.Editable = false;
		}

		private void PrepareGridColumns() 
		{ 
			// Each column is added only if its key is not there yet, so repeated calls do not
			// duplicate columns.
			if (!igrItems.Cols.KeyExists(NAMES.Item)) igrItems.AddSearchColumn(NAMES.Item, sql.ItemBarCode, true, ICardType.Items, 125, "");
			if (!igrItems.Cols.KeyExists(NAMES.Count)) igrItems.AddNumber(NAMES.Count, NAMES.RequiredMessege, true, "", "", DatabaseProperties.Int_14_0Increment0).Width = 50;
			if (!igrItems.Cols.KeyExists(sql.dbo_StockItems_ImSerial)) igrItems.AddTextColumn(sql.dbo_StockItems_ImSerial, NAMES.ImSerialCaption, 138, true).CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
			if (!igrItems.Cols.KeyExists(NAMES.PrintTypeCaption)) igrItems.AddTextColumn(sql.dbo_StockItems_ImBCode, NAMES.PrintTypeCaption, 138, true).CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
			if (!igrItems.Cols.KeyExists(NAMES.UnitLabel)) igrItems.AddTextColumn(NAMES.UnitLabel, NAMES.UnitCaption, 138, true).CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
			if (!igrItems.Cols.KeyExists(NAMES.BarCodeEqualUnit)) igrItems.AddTextColumn(NAMES.BarCodeEqualUnit, NAMES.BarCodeUnitCaption, 138, true).CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
			if (!igrItems.Cols.KeyExists(sql.ExpiryDate)) igrItems.AddDateColumn(sql.ExpiryDate, NAMES.LastSelectedLabelType, 138, false, DatabaseProperties.ShortDateFormat).CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
			// The layout command buttons are shown only when the matching command is allowed.
			btnCancel.Visible = DatabaseVoids.AllowCommand(PrintTypes.AddBarcode, ICommandType.Command);
			btnNewLabel.Visible = DatabaseVoids.AllowCommand(PrintTypes.MakeBarcode, ICommandType.Command);
			btnPrintClose.Visible = DatabaseVoids.AllowCommand(PrintTypes.ClosePreview, ICommandType.Command);
			TBReader dt = Functions.GetTBReader(NAMES.BarcodePrinterQuery, DataAccessingType.TableName);
			// The first entry has a null value and is selected by default.
			this.CmbPrintType.AddItem((object)null, sql.PutchEntery);
			while (dt.Read()){  this.CmbPrintType.AddItem(dt[sql.Key], dt.GetString(sql.LabelName), (System.Drawing.Image)null);}
			this.CmbPrintType.SelectedIndex = 0;
		}

		private void PtPrintBarcode_Load(object sender, System.EventArgs e) 
		{ 
			ItemSearch.CustomFiendInFields = ",ItemKey,";
			// Starts a new record in the grid before any rows are added.
			igrItems.NewRecord( );
			if (!Functions.NoText(AutoLoadBill)) 
			{ 
				// Preselects the type and batch quantity stored for AutoLoadBill; when no row is
				// found, the defaults from FormWillBeLoad stay.
				TBReader dt = Functions.GetTBReader(NAMES.CmbCountPerItemByKey + EscapeSql(AutoLoadBill) + sql.QuoteEnd, DataAccessingType.SqlStatement);
				if (dt.Read()) 
				{ 
					this.CmbCountPerItem.SetValue((object)dt.GetString(sql.Name));
					BatchSeq.Value = (decimal)dt.GetDouble(sql.ItemTypeAsValue);
				}
			}
		}
		#endregion
	}
}
