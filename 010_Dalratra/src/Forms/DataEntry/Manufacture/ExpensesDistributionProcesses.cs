/*
 * Implements a data-entry form that takes an expense total from account balances and spreads it
 * over process or receipt rows. ShowMe loads the guide-type row into DataTB. The column setup, the
 * distribution and the delete handlers all read DataTB, so it must be loaded first. Expense rows
 * fetch each account's balance for the BillDate to DueDate range. XtrButton2 then splits the
 * expense total over the filled process rows, either evenly or by weights from GetPaths. Before a
 * delete, the linked references are saved in myGuides, and after the delete succeeds their links
 * are reset.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Manufacture
{
    using Dalratra.Classes;
    using Dalratra.Forms.InheritsXtra;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;

    /// <summary>
    /// Class for form Expenses Distribution on Production Processes
    /// </summary>
    public class ExpensesDistributionProcesses : FormDataEntryDalratra
    {
        private IContainer components;
        /// <summary>
        /// Guide-type row read by ShowMe; it holds the defaults, the reference mode
        /// (AllowAllReferences) and the filter mode (JOItemsValueFilter) used throughout the form.
        /// </summary>
        private Dalratra.Classes.TBReader DataTB;
        private XtrDataNumber BillID;
        private XtrDataDate BillDate;
        private XtrDataDate DueDate;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle3;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer ObdavoSplitContainer1;
        private XtrEnterDataGrid ExpensesGrid;
        private XtrEnterDataGrid ProcessesGrid;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton1;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XtrButton2;
        private XtrSearchData AccountCard;
        private XtrSearchData CurrencyCard;
        private XtrDataNumber TotalEx;
        private XtrDataText Description;
        private XtrDataDate BillDateTime;
        private XtrDataNumber TotalPr;
        private XtrDataNumber Rate;
        private XtrDataCombo ProcessRef;
        private XtrSearchData CostCenterCard;
        private XtrSearchData ProjectCard;
        private XtrSearchData BranchCard;
        /// <summary>
        /// Key of the reference column in ProcessesGrid, either "JobOrderID" or "OutByPeriod", set
        /// by AddColumnsToGrid; a row counts as filled when this column has text, and the delete
        /// query also selects this column.
        /// </summary>
        private string SearchName;
        /// <summary>
        /// References linked to the bill, captured in Form_DataWillBeDeleted and consumed in
        /// Form_DataDeletedSuccessfully; null until a delete starts.
        /// </summary>
        private List<string> myGuides;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when called from Dispose(true), not from a finalizer.
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BillID = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BillDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DueDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle3 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ObdavoSplitContainer1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.ExpensesGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.XtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TotalEx = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.ProcessesGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.TotalPr = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.XtrButton2 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.AccountCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CurrencyCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.Rate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.Description = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.BillDateTime = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.ProcessRef = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.ProjectCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CostCenterCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BranchCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();

            ((ISupportInitialize)this.Errp).BeginInit();
            this.ObdavoSplitContainer1.Panel1.SuspendLayout();
            this.ObdavoSplitContainer1.Panel2.SuspendLayout();
            this.ObdavoSplitContainer1.SuspendLayout();
            ((ISupportInitialize)this.ExpensesGrid).BeginInit();
            ((ISupportInitialize)this.ProcessesGrid).BeginInit();
            this.SuspendLayout();
            // 
            // Inherited buttons
            // 
            this.BtnClose.Location = new System.Drawing.Point(668, 431);
            this.BtnDelete.Location = new System.Drawing.Point(574, 431);
            this.BtnUpdate.Location = new System.Drawing.Point(480, 431);
            this.BtnNew.Location = new System.Drawing.Point(386, 431);
            this.BtnInsert.Location = new System.Drawing.Point(292, 431);
            this.BtnPrint.Location = new System.Drawing.Point(198, 431);
            // 
            // BillID
            // 
            this.BillID.AllowNegative = true;
            this.BillID.AllowPart = true;
            this.BillID.AutoNumber = true;
            this.BillID.CharsList = "";
            this.BillID.ClearOnNew = true;
            this.BillID.DefaultValue = 0D;
            this.BillID.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.BillID.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.BillID, StringTable.StringTable.GetString2(960686), CommandHolder.Id);
            this.BillID.IsNeeded = true;
            this.BillID.IsUnique = true;
            CommandHolder.Apply(this.BillID, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.BillID, StringTable.StringTable.GetString2(19184), CommandHolder.LabelText);
            this.BillID.Location = new System.Drawing.Point(10, 9);
            this.BillID.MaxLength = 256;
            this.BillID.Name = StringTable.StringTable.GetString2(175188);
            this.BillID.RelatedLabel = null;
            this.BillID.ReserveWord = "";
            this.BillID.SaveInField = "BillID";
            this.BillID.Size = new System.Drawing.Size(200, 21);
            this.BillID.TabIndex = 4;
            this.BillID.TitleWidth2 = 128;
            this.BillID.Value = 0D;
            this.BillID.ValueEquation = "";
            this.BillID.Word = StringTable.StringTable.GetString2(19184);
            // 
            // BillDate
            // 
            this.BillDate.AllowNullValues = false;
            this.BillDate.DateFormat = DateFormats.MinusShort;
            this.BillDate.DateType = IDateType.Miladi;
            this.BillDate.DateValue = 43867D;
            this.BillDate.DefaultValue = new System.DateTime(0L);
            CommandHolder.Apply(this.BillDate, StringTable.StringTable.GetString2(960762), CommandHolder.Id);
            CommandHolder.Apply(this.BillDate, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.BillDate, StringTable.StringTable.GetString2(117932), CommandHolder.LabelText);
            this.BillDate.Location = new System.Drawing.Point(10, 37);
            this.BillDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.BillDate.Name = StringTable.StringTable.GetString2(860416);
            this.BillDate.OnlyDate = false;
            this.BillDate.SaveInField = "BillDate";
            this.BillDate.Size = new System.Drawing.Size(200, 21);
            this.BillDate.TabIndex = 5;
            this.BillDate.Text = StringTable.StringTable.GetString2(960838);
            this.BillDate.TitleWidth2 = 131;
            this.BillDate.Value = new System.DateTime(2020, 2, 8, 0, 0, 0, 0);
            this.BillDate.ValueEquation = "";
            this.BillDate.Word = StringTable.StringTable.GetString2(117932);
            // 
            // DueDate
            // 
            this.DueDate.AllowNullValues = false;
            this.DueDate.DateFormat = DateFormats.MinusShort;
            this.DueDate.DateType = IDateType.Miladi;
            this.DueDate.DateValue = 43867D;
            this.DueDate.DefaultValue = new System.DateTime(0L);
            CommandHolder.Apply(this.DueDate, StringTable.StringTable.GetString2(960860), CommandHolder.Id);
            CommandHolder.Apply(this.DueDate, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.DueDate, StringTable.StringTable.GetString2(118146), CommandHolder.LabelText);
            this.DueDate.Location = new System.Drawing.Point(229, 37);
            this.DueDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DueDate.Name = StringTable.StringTable.GetString2(861014);
            this.DueDate.OnlyDate = false;
            this.DueDate.SaveInField = "DueDate";
            this.DueDate.Size = new System.Drawing.Size(200, 21);
            this.DueDate.TabIndex = 5;
            this.DueDate.Text = StringTable.StringTable.GetString2(960838);
            this.DueDate.TitleWidth2 = 131;
            this.DueDate.Value = new System.DateTime(2020, 2, 8, 0, 0, 0, 0);
            this.DueDate.ValueEquation = "";
            this.DueDate.Word = StringTable.StringTable.GetString2(118146);
            // 
            // ObdavoSplitContainer1
            // 
            this.ObdavoSplitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ObdavoSplitContainer1.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            this.ObdavoSplitContainer1.Location = new System.Drawing.Point(7, 179);
            this.ObdavoSplitContainer1.Name = "ObdavoSplitContainer1";
            // 
            // ObdavoSplitContainer1.Panel1
            // 
            this.ObdavoSplitContainer1.Panel1.Controls.Add(this.ExpensesGrid);
            this.ObdavoSplitContainer1.Panel1.Controls.Add(this.XtrButton1);
            this.ObdavoSplitContainer1.Panel1.Controls.Add(this.TotalEx);
            this.ObdavoSplitContainer1.Panel1Word = "";
            // 
            // ObdavoSplitContainer1.Panel2
            // 
            this.ObdavoSplitContainer1.Panel2.Controls.Add(this.ProcessesGrid);
            this.ObdavoSplitContainer1.Panel2.Controls.Add(this.TotalPr);
            this.ObdavoSplitContainer1.Panel2.Controls.Add(this.XtrButton2);
            this.ObdavoSplitContainer1.Panel2Word = "";
            this.ObdavoSplitContainer1.Size = new System.Drawing.Size(749, 235);
            this.ObdavoSplitContainer1.SplitterDistance = 374;
            this.ObdavoSplitContainer1.SplitterWidth = 5;
            this.ObdavoSplitContainer1.TabIndex = 15;
            // 
            // ExpensesGrid
            // 
            this.ExpensesGrid.AfectRowSaveEvent = false;
            this.ExpensesGrid.AllowAddRows = true;
            this.ExpensesGrid.AllowDeleteRows = true;
            this.ExpensesGrid.AllowUserToSortData = true;
            this.ExpensesGrid.AutoLoadData = true;
            this.ExpensesGrid.AutoSaveData = true;
            this.ExpensesGrid.BackColorLgv1 = System.Drawing.Color.White;
            this.ExpensesGrid.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
            this.ExpensesGrid.ClearOnNew = true;
            this.ExpensesGrid.CurrencyField = "";
            this.ExpensesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExpensesGrid.FGColorLgv1 = System.Drawing.Color.Black;
            this.ExpensesGrid.Header.Height = 20;
            this.ExpensesGrid.IsNeeded = true;
            this.ExpensesGrid.Location = new System.Drawing.Point(0, 23);
            this.ExpensesGrid.MainField = "Serial";
            this.ExpensesGrid.MinRowsCount = 25;
            this.ExpensesGrid.Name = "ExpensesGrid";
            this.ExpensesGrid.NeedToSetChange = true;
            this.ExpensesGrid.NeedToShowCurrency = false;
            ProductFields.Apply(this.ExpensesGrid, false, ProductFields.ReadOnly);
            this.ExpensesGrid.RecordGuideField = "";
            this.ExpensesGrid.SaveinTable = StringTable.StringTable.GetString2(175984);
            this.ExpensesGrid.SelectionMode = ((TenTec.Windows.iGridLib.iGSelectionMode)(3));
            this.ExpensesGrid.ShowBandRow = false;
            this.ExpensesGrid.ShowNumbers = true;
            this.ExpensesGrid.Size = new System.Drawing.Size(374, 191);
            this.ExpensesGrid.TabIndex = 1;
            this.ExpensesGrid.TreeCol = null;
            this.ExpensesGrid.TreeLines.Color = System.Drawing.Color.Black;
            this.ExpensesGrid.UseProgramStyle = true;
            this.ExpensesGrid.WindowKey = "";
            this.ExpensesGrid.Word = "ExpensesDistributionProcessesGrid";
            // 
            // XtrButton1
            // 
            this.XtrButton1.Dock = System.Windows.Forms.DockStyle.Top;
            CommandHolder.Apply(this.XtrButton1, StringTable.StringTable.GetString2(960950), CommandHolder.Id);
            this.XtrButton1.Location = new System.Drawing.Point(0, 0);
            this.XtrButton1.MyCommand = Dalratra.Classes.FormCommand.None;
            this.XtrButton1.Name = "XtrButton1";
            this.XtrButton1.Size = new System.Drawing.Size(374, 23);
            this.XtrButton1.TabIndex = 16;
            this.XtrButton1.Text = StringTable.StringTable.GetString2(483664);
            this.XtrButton1.Word = StringTable.StringTable.GetString2(483664);
            this.XtrButton1.Click += new System.EventHandler(this.XtrButton1_Click);
            // 
            // TotalEx
            // 
            this.TotalEx.AllowNegative = true;
            this.TotalEx.AllowPart = true;
            this.TotalEx.AutoNumber = false;
            this.TotalEx.CharsList = "";
            this.TotalEx.ClearOnNew = true;
            this.TotalEx.DefaultValue = 0D;
            this.TotalEx.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TotalEx.FormatCostom = "#,###,###,###,###,#";
            this.TotalEx.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.TotalEx, StringTable.StringTable.GetString2(961026), CommandHolder.Id);
            this.TotalEx.IsNeeded = false;
            this.TotalEx.IsUnique = false;
            CommandHolder.Apply(this.TotalEx, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.TotalEx, StringTable.StringTable.GetString2(12134), CommandHolder.LabelText);
            this.TotalEx.Location = new System.Drawing.Point(0, 214);
            this.TotalEx.MaxLength = 256;
            this.TotalEx.Name = "TotalEx";
            this.TotalEx.RelatedLabel = null;
            this.TotalEx.ReserveWord = "";
            this.TotalEx.SaveInField = "";
            this.TotalEx.Size = new System.Drawing.Size(374, 21);
            this.TotalEx.TabIndex = 20;
            this.TotalEx.TitleWidth2 = 305;
            this.TotalEx.Value = 0D;
            this.TotalEx.ValueEquation = "";
            this.TotalEx.Word = StringTable.StringTable.GetString2(12134);
            // 
            // ProcessesGrid
            // 
            this.ProcessesGrid.AfectRowSaveEvent = false;
            this.ProcessesGrid.AllowAddRows = true;
            this.ProcessesGrid.AllowDeleteRows = true;
            this.ProcessesGrid.AllowUserToSortData = true;
            this.ProcessesGrid.AutoLoadData = true;
            this.ProcessesGrid.AutoSaveData = true;
            this.ProcessesGrid.BackColorLgv1 = System.Drawing.Color.White;
            this.ProcessesGrid.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
            this.ProcessesGrid.ClearOnNew = true;
            this.ProcessesGrid.CurrencyField = "";
            this.ProcessesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProcessesGrid.FGColorLgv1 = System.Drawing.Color.Black;
            this.ProcessesGrid.Header.Height = 20;
            this.ProcessesGrid.IsNeeded = true;
            this.ProcessesGrid.Location = new System.Drawing.Point(0, 23);
            this.ProcessesGrid.MainField = "Serial";
            this.ProcessesGrid.MinRowsCount = 100;
            this.ProcessesGrid.Name = "ProcessesGrid";
            this.ProcessesGrid.NeedToSetChange = true;
            this.ProcessesGrid.NeedToShowCurrency = false;
            ProductFields.Apply(this.ProcessesGrid, false, ProductFields.ReadOnly);
            this.ProcessesGrid.RecordGuideField = "";
            this.ProcessesGrid.SaveinTable = StringTable.StringTable.GetString2(175984);
            this.ProcessesGrid.SelectionMode = ((TenTec.Windows.iGridLib.iGSelectionMode)(3));
            this.ProcessesGrid.ShowBandRow = false;
            this.ProcessesGrid.ShowNumbers = true;
            this.ProcessesGrid.Size = new System.Drawing.Size(370, 191);
            this.ProcessesGrid.TabIndex = 1;
            this.ProcessesGrid.TreeCol = null;
            this.ProcessesGrid.TreeLines.Color = System.Drawing.Color.Black;
            this.ProcessesGrid.UseProgramStyle = true;
            this.ProcessesGrid.WindowKey = "";
            this.ProcessesGrid.Word = "Processes";
            // 
            // TotalPr
            // 
            this.TotalPr.AllowNegative = true;
            this.TotalPr.AllowPart = true;
            this.TotalPr.AutoNumber = false;
            this.TotalPr.CharsList = "";
            this.TotalPr.ClearOnNew = true;
            this.TotalPr.DefaultValue = 0D;
            this.TotalPr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TotalPr.FormatCostom = "#,###,###,###,###,#";
            this.TotalPr.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.TotalPr, StringTable.StringTable.GetString2(961128), CommandHolder.Id);
            this.TotalPr.IsNeeded = false;
            this.TotalPr.IsUnique = false;
            CommandHolder.Apply(this.TotalPr, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.TotalPr, StringTable.StringTable.GetString2(12134), CommandHolder.LabelText);
            this.TotalPr.Location = new System.Drawing.Point(0, 214);
            this.TotalPr.MaxLength = 256;
            this.TotalPr.Name = "TotalPr";
            this.TotalPr.RelatedLabel = null;
            this.TotalPr.ReserveWord = "";
            this.TotalPr.SaveInField = "";
            this.TotalPr.Size = new System.Drawing.Size(370, 21);
            this.TotalPr.TabIndex = 20;
            this.TotalPr.TitleWidth2 = 301;
            this.TotalPr.Value = 0D;
            this.TotalPr.ValueEquation = "";
            this.TotalPr.Word = StringTable.StringTable.GetString2(12134);
            // 
            // XtrButton2
            // 
            this.XtrButton2.Dock = System.Windows.Forms.DockStyle.Top;
            CommandHolder.Apply(this.XtrButton2, StringTable.StringTable.GetString2(961232), CommandHolder.Id);
            this.XtrButton2.Location = new System.Drawing.Point(0, 0);
            this.XtrButton2.MyCommand = Dalratra.Classes.FormCommand.None;
            this.XtrButton2.Name = "XtrButton2";
            this.XtrButton2.Size = new System.Drawing.Size(370, 23);
            this.XtrButton2.TabIndex = 16;
            this.XtrButton2.Text = StringTable.StringTable.GetString2(95084);
            this.XtrButton2.Word = StringTable.StringTable.GetString2(95084);
            this.XtrButton2.Click += new System.EventHandler(this.XtrButton2_Click);
            // 
            // AccountCard
            // 
            this.AccountCard.ClearOnNew = true;
            this.AccountCard.DefaultValue = "";
            CommandHolder.Apply(this.AccountCard, StringTable.StringTable.GetString2(961308), CommandHolder.Id);
            this.AccountCard.IsNeeded = true;
            this.AccountCard.IsUnique = false;
            CommandHolder.Apply(this.AccountCard, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.AccountCard, StringTable.StringTable.GetString2(65976), CommandHolder.LabelText);
            this.AccountCard.Location = new System.Drawing.Point(10, 65);
            this.AccountCard.MaxLength = 256;
            this.AccountCard.Name = "AccountCard";
            this.AccountCard.RelatedLabel = null;
            this.AccountCard.SaveInField = "CardID";
            this.AccountCard.SearchAutoType = ICardType.NormalAccounts;
            this.AccountCard.SearchCondition = "";
            this.AccountCard.Size = new System.Drawing.Size(370, 21);
            this.AccountCard.TabIndex = 16;
            this.AccountCard.Text = StringTable.StringTable.GetString2(8186);
            this.AccountCard.TitleWidth2 = 286;
            this.AccountCard.Value = "";
            this.AccountCard.ValueEquation = "";
            this.AccountCard.Word = StringTable.StringTable.GetString2(65976);
            // 
            // CurrencyCard
            // 
            this.CurrencyCard.ClearOnNew = false;
            this.CurrencyCard.DefaultValue = "";
            CommandHolder.Apply(this.CurrencyCard, StringTable.StringTable.GetString2(961384), CommandHolder.Id);
            this.CurrencyCard.IsNeeded = true;
            this.CurrencyCard.IsUnique = false;
            CommandHolder.Apply(this.CurrencyCard, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.CurrencyCard, StringTable.StringTable.GetString2(30860), CommandHolder.LabelText);
            this.CurrencyCard.Location = new System.Drawing.Point(439, 37);
            this.CurrencyCard.MaxLength = 256;
            this.CurrencyCard.Name = "CurrencyCard";
            this.CurrencyCard.RelatedLabel = null;
            this.CurrencyCard.SaveInField = "Currency";
            this.CurrencyCard.SearchAutoType = ICardType.Currency;
            this.CurrencyCard.SearchCondition = "";
            this.CurrencyCard.Size = new System.Drawing.Size(280, 21);
            this.CurrencyCard.TabIndex = 16;
            this.CurrencyCard.Text = StringTable.StringTable.GetString2(8186);
            this.CurrencyCard.TitleWidth2 = 211;
            this.CurrencyCard.Value = "";
            this.CurrencyCard.ValueEquation = "";
            this.CurrencyCard.Word = StringTable.StringTable.GetString2(30860);
            // 
            // Rate
            // 
            this.Rate.AllowNegative = true;
            this.Rate.AllowPart = true;
            this.Rate.AutoNumber = false;
            this.Rate.CharsList = "";
            this.Rate.ClearOnNew = false;
            this.Rate.DefaultValue = 0D;
            this.Rate.FormatCostom = "#,###,###,###,###,#";
            this.Rate.FormatType = IFormatetype.Rate;
            CommandHolder.Apply(this.Rate, StringTable.StringTable.GetString2(961460), CommandHolder.Id);
            this.Rate.IsNeeded = true;
            this.Rate.IsUnique = false;
            CommandHolder.Apply(this.Rate, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.Rate, StringTable.StringTable.GetString2(31012), CommandHolder.LabelText);
            this.Rate.Location = new System.Drawing.Point(439, 65);
            this.Rate.MaxLength = 256;
            this.Rate.Name = "Rate";
            this.Rate.RelatedLabel = null;
            this.Rate.ReserveWord = "";
            this.Rate.SaveInField = "CurrencyValue";
            this.Rate.Size = new System.Drawing.Size(200, 21);
            this.Rate.TabIndex = 17;
            this.Rate.TitleWidth2 = 131;
            this.Rate.Value = 0D;
            this.Rate.ValueEquation = "";
            this.Rate.Word = StringTable.StringTable.GetString2(31012);
            // 
            // Description
            // 
            this.Description.CharsList = "";
            this.Description.ClearOnNew = true;
            CommandHolder.Apply(this.Description, StringTable.StringTable.GetString2(961536), CommandHolder.Id);
            this.Description.IsNeeded = false;
            this.Description.IsUnique = false;
            CommandHolder.Apply(this.Description, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.Description, StringTable.StringTable.GetString2(13206), CommandHolder.LabelText);
            this.Description.Location = new System.Drawing.Point(10, 149);
            this.Description.MaxLength = 256;
            this.Description.Name = StringTable.StringTable.GetString2(32314);
            this.Description.RelatedLabel = null;
            this.Description.ReserveWord = "";
            this.Description.SaveInField = "Description";
            this.Description.Size = new System.Drawing.Size(709, 21);
            this.Description.TabIndex = 18;
            this.Description.TitleWidth2 = 640;
            this.Description.ValueEquation = "";
            this.Description.Word = StringTable.StringTable.GetString2(13206);
            // 
            // BillDateTime
            // 
            this.BillDateTime.AllowNullValues = false;
            this.BillDateTime.DateFormat = DateFormats.MinusShort;
            this.BillDateTime.DateType = IDateType.Miladi;
            this.BillDateTime.DateValue = 43867D;
            this.BillDateTime.DefaultValue = new System.DateTime(0L);
            ProductFields.Apply(this.BillDateTime, false, ProductFields.Enabled);
            CommandHolder.Apply(this.BillDateTime, StringTable.StringTable.GetString2(961612), CommandHolder.Id);
            CommandHolder.Apply(this.BillDateTime, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.BillDateTime, StringTable.StringTable.GetString2(31268), CommandHolder.LabelText);
            this.BillDateTime.Location = new System.Drawing.Point(229, 9);
            this.BillDateTime.MinimumSize = new System.Drawing.Size(50, 21);
            this.BillDateTime.Name = StringTable.StringTable.GetString2(31286);
            this.BillDateTime.OnlyDate = false;
            MenuItems.SetFlag(this.BillDateTime, true, MenuItems.ReadOnly);
            this.BillDateTime.SaveInField = "BillDateTime";
            this.BillDateTime.Size = new System.Drawing.Size(200, 21);
            this.BillDateTime.TabIndex = 19;
            MenuItems.SetFlag(this.BillDateTime, false, MenuItems.TabStop);
            this.BillDateTime.Text = StringTable.StringTable.GetString2(657906);
            this.BillDateTime.TitleWidth2 = 143;
            this.BillDateTime.Value = new System.DateTime(2020, 2, 8, 0, 0, 0, 0);
            this.BillDateTime.ValueEquation = "";
            this.BillDateTime.Word = StringTable.StringTable.GetString2(31268);
            // 
            // ProcessRef
            // 
            this.ProcessRef.ClearOnNew = false;
            this.ProcessRef.DataValue = null;
            this.ProcessRef.DefaultValue = null;
            this.ProcessRef.DisplayMemberIsTerm = false;
            this.ProcessRef.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.ProcessRef, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.ProcessRef, false, ProductFields.Editable);
            this.ProcessRef.Multiple = null;
            CommandHolder.Apply(this.ProcessRef, "", CommandHolder.FormatString);
            ProductFields.Apply(this.ProcessRef, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(this.ProcessRef, StringTable.StringTable.GetString2(961688), CommandHolder.Id);
            this.ProcessRef.IsNeeded = false;
            CommandHolder.Apply(this.ProcessRef, StringTable.StringTable.GetString2(961764), CommandHolder.LabelText);
            this.ProcessRef.Location = new System.Drawing.Point(376, 121);
            this.ProcessRef.Name = "ProcessRef";
            this.ProcessRef.OrderField = "Name";
            this.ProcessRef.ReserveWord = "";
            this.ProcessRef.SaveInField = "BillGuide";
            this.ProcessRef.SearchCondition = "";
            this.ProcessRef.Size = new System.Drawing.Size(263, 21);
            ProductFields.Apply(this.ProcessRef, false, ProductFields.Sorted);
            this.ProcessRef.SourceStatement = "";
            this.ProcessRef.TabIndex = 20;
            this.ProcessRef.TitleWidth2 = 118;
            this.ProcessRef.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.ProcessRef.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.ProcessRef.Visible = false;
            this.ProcessRef.Word = StringTable.StringTable.GetString2(961764);
            // 
            // CostCenterCard
            // 
            this.CostCenterCard.ClearOnNew = true;
            this.CostCenterCard.DefaultValue = "";
            CommandHolder.Apply(this.CostCenterCard, StringTable.StringTable.GetString2(961896), CommandHolder.Id);
            this.CostCenterCard.IsNeeded = false;
            this.CostCenterCard.IsUnique = false;
            CommandHolder.Apply(this.CostCenterCard, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.CostCenterCard, StringTable.StringTable.GetString2(36596), CommandHolder.LabelText);
            this.CostCenterCard.Location = new System.Drawing.Point(376, 93);
            this.CostCenterCard.MaxLength = 256;
            this.CostCenterCard.Name = "CostCenterCard";
            this.CostCenterCard.RelatedLabel = null;
            this.CostCenterCard.SaveInField = "CostCenterRef";
            this.CostCenterCard.SearchAutoType = ICardType.Projects;
            this.CostCenterCard.SearchCondition = "";
            this.CostCenterCard.Size = new System.Drawing.Size(294, 21);
            this.CostCenterCard.TabIndex = 16;
            this.CostCenterCard.Text = StringTable.StringTable.GetString2(8186);
            this.CostCenterCard.TitleWidth2 = 210;
            this.CostCenterCard.Value = "";
            this.CostCenterCard.ValueEquation = "";
            this.CostCenterCard.Word = StringTable.StringTable.GetString2(36596);
            // 
            // ProjectCard
            // 
            this.ProjectCard.ClearOnNew = true;
            this.ProjectCard.DefaultValue = "";
            CommandHolder.Apply(this.ProjectCard, StringTable.StringTable.GetString2(961820), CommandHolder.Id);
            this.ProjectCard.IsNeeded = false;
            this.ProjectCard.IsUnique = false;
            CommandHolder.Apply(this.ProjectCard, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.ProjectCard, StringTable.StringTable.GetString2(36484), CommandHolder.LabelText);
            this.ProjectCard.Location = new System.Drawing.Point(10, 121);
            this.ProjectCard.MaxLength = 256;
            this.ProjectCard.Name = "ProjectCard";
            this.ProjectCard.RelatedLabel = null;
            this.ProjectCard.SaveInField = "ProjectName";
            this.ProjectCard.SearchAutoType = ICardType.Branches;
            this.ProjectCard.SearchCondition = "";
            this.ProjectCard.Size = new System.Drawing.Size(294, 21);
            this.ProjectCard.TabIndex = 16;
            this.ProjectCard.Text = StringTable.StringTable.GetString2(8186);
            this.ProjectCard.TitleWidth2 = 210;
            this.ProjectCard.Value = "";
            this.ProjectCard.ValueEquation = "";
            this.ProjectCard.Word = StringTable.StringTable.GetString2(36484);
            // 
            // BranchCard
            // 
            this.BranchCard.ClearOnNew = true;
            this.BranchCard.DefaultValue = "";
            CommandHolder.Apply(this.BranchCard, StringTable.StringTable.GetString2(961972), CommandHolder.Id);
            this.BranchCard.IsNeeded = false;
            this.BranchCard.IsUnique = false;
            CommandHolder.Apply(this.BranchCard, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.BranchCard, StringTable.StringTable.GetString2(32698), CommandHolder.LabelText);
            this.BranchCard.Location = new System.Drawing.Point(10, 93);
            this.BranchCard.MaxLength = 256;
            this.BranchCard.Name = "BranchCard";
            this.BranchCard.RelatedLabel = null;
            this.BranchCard.SaveInField = "BranchName";
            this.BranchCard.SearchAutoType = ICardType.CostCenters;
            this.BranchCard.SearchCondition = "";
            this.BranchCard.Size = new System.Drawing.Size(294, 21);
            this.BranchCard.TabIndex = 16;
            this.BranchCard.Text = StringTable.StringTable.GetString2(8186);
            this.BranchCard.TitleWidth2 = 210;
            this.BranchCard.Value = "";
            this.BranchCard.ValueEquation = "";
            this.BranchCard.Word = StringTable.StringTable.GetString2(32698);
            // 
            // ExpensesDistributionProcesses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.CurrencyCard;
            this.CardDateControl = this.BillDateTime;
            this.CardRate = this.Rate;
            this.ClientSize = new System.Drawing.Size(764, 461);
            this.Controls.Add(this.ProcessRef);
            this.Controls.Add(this.BillDateTime);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.ObdavoSplitContainer1);
            this.Controls.Add(this.BillID);
            this.Controls.Add(this.BillDate);
            this.Controls.Add(this.DueDate);
            this.Controls.Add(this.CurrencyCard);
            this.Controls.Add(this.BranchCard);
            this.Controls.Add(this.CostCenterCard);
            this.Controls.Add(this.ProjectCard);
            this.Controls.Add(this.AccountCard);
            this.Controls.Add(this.Rate);
            this.DataDateControl = this.BillDate;
            this.Name = "ExpensesDistributionProcesses";
            this.SaveInTable = "GARVEVEXAppsGuides";
            this.Text = StringTable.StringTable.GetString2(962048);
            this.DataDeletedSuccessfully += new System.EventHandler(this.Form_DataDeletedSuccessfully);
            this.DataInsertedSuccessfully += new System.EventHandler(this.Form_DataInsertedSuccessfully);
            this.DataRecordLoaded += new System.EventHandler(this.Form_DataRecordLoaded);
            this.DataUpdateSuccessfully += new System.EventHandler(this.Form_DataUpdateSuccessfully);
            this.DataWillBeDeleted += new System.EventHandler(this.Form_DataWillBeDeleted);
            this.FormLoaded += new System.EventHandler(this.Form_FormLoaded);
            this.FormWillBeLoad += new System.EventHandler(this.Form_FormWillBeLoad);
            this.Controls.SetChildIndex(this.Rate, 0);
            this.Controls.SetChildIndex(this.AccountCard, 0);
            this.Controls.SetChildIndex(this.ProjectCard, 0);
            this.Controls.SetChildIndex(this.CostCenterCard, 0);
            this.Controls.SetChildIndex(this.BranchCard, 0);
            this.Controls.SetChildIndex(this.CurrencyCard, 0);
            this.Controls.SetChildIndex(this.DueDate, 0);
            this.Controls.SetChildIndex(this.BillDate, 0);
            this.Controls.SetChildIndex(this.BillID, 0);
            this.Controls.SetChildIndex(this.ObdavoSplitContainer1, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.BillDateTime, 0);
            this.Controls.SetChildIndex(this.ProcessRef, 0);
            ((ISupportInitialize)this.Errp).EndInit();
            this.ObdavoSplitContainer1.Panel1.ResumeLayout(false);
            this.ObdavoSplitContainer1.Panel1.PerformLayout();
            this.ObdavoSplitContainer1.Panel2.ResumeLayout(false);
            this.ObdavoSplitContainer1.Panel2.PerformLayout();
            this.ObdavoSplitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.ExpensesGrid).EndInit();
            ((ISupportInitialize)this.ProcessesGrid).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Common Design Constructer for Forms
        /// </summary>
        public ExpensesDistributionProcesses()
        {
            // Strings must be loaded before InitializeComponent, because nearly every control
            // property there is read through GetString2.
            StringTable.StringTable.InitializeStrings();
            components = null;
            SearchName = "";
            myGuides = null;
            InitializeComponent();
        }

        /// <summary>
        /// Showing Screen 
        /// </summary>
        /// <param name="TypeID">Code Number in Guides</param>
        public void ShowMe(string TypeID, string OnKey)
        {
            // With no TypeID, the type is looked up by OnKey; the method returns without showing
            // the form if both are empty or the lookup finds nothing.
            if (Functions.NoText(TypeID))
            {
                if (Functions.NoText(OnKey)) return;
                TypeID = Functions.GetString("Select ExpensesDistributionProcessesType from GARVEVEXAppsKeys where OnKey='" + OnKey.Replace("'", "''") + "'", DataAccessingType.IDCommand);
                if (Functions.NoText(TypeID)) return;
            }

            // The type guide becomes the Serial key, so saved and loaded records are scoped to
            // this guide type.
            KeysToSave["Serial"] = TypeID;
            DataTB = Functions.GetTBReader("select * from GARVEVEXAppsGuideTypes where guide='" + TypeID.Replace("'", "''") + "'", DataAccessingType.RunTimeTBReader);
            // If no guide-type row matches, ShowMe(OnKey) is never reached and the form is not
            // shown.
            if (DataTB.Read())
            {
                // Functions.IsEmpty chooses between the guide type's currency and
                // DatabaseProperties.DefaultCurrency for new documents.
                CurrencyCard.DefaultValue = Functions.IsEmpty(DataTB.GetString("DefaultCurrency"), DatabaseProperties.DefaultCurrency);
                AccountCard.DefaultValue = DataTB.GetString("DefaultDebitCardRootCode");
                // The combo is only shown when AllowAllReferences is 1, the mode where GetPaths
                // weights rows by cost.
                ProcessRef.Visible = DataTB.GetInt("AllowAllReferences") == 1;
                ShowMe(OnKey);
            }
        }

        private void AddLanguages()
        {
            // The title comes from TitleLanguage2 or Title in DataTB, chosen by
            // Functions.IsSecondLanguage.
            Text = Functions.IsSecondLanguage(DataTB.IsNull("TitleLanguage2", "Title"), DataTB["Title"]);
            // The combo gets three fixed entries with value keys 1, 2 and 3, and the first one is
            // preselected.
            ProcessRef.AddItem(1, "تكلفة العناصر");
            ProcessRef.AddItem(2, "الكميات المنتجة");
            ProcessRef.AddItem(3, "الكميات المحدودة");
            ProcessRef.SelectedIndex = 0;
        }

        private void Form_FormLoaded(object c, System.EventArgs e)
        {
            AddLanguages();
        }

        private void Form_FormWillBeLoad(object c, System.EventArgs e)
        {
            AddColumnsToGrid();
        }

        private void AddColumnsToGrid()
        {
            // Expense rows: an account to search, its balance in MainValue, and a disabled
            // QuentityPart that the code fills with MainValue times Rate.
            ExpensesGrid.AddSearchColumn("CardID", "العملية - حساب", true, ICardType.NormalAccounts);
            ExpensesGrid.AddNumber("MainValue", "MainValue", true, "", "", DatabaseProperties.ValuesFormat);
            var Expenses = ExpensesGrid.AddNumber("QuentityPart", "القيمة", true, "", "", DatabaseProperties.ValuesFormat);
            Expenses.Enabled = false;
            ExpensesGrid.KeysToSave.Add(new TowStringsValue(StringTable.StringTable.GetString2(84016), StringTable.StringTable.GetString2(10162)));
            ExpensesGrid.ResetExtraKeys();
            ExpensesGrid.AfterCellValueChanged += ExpensesGrid_AfterCellValueChanged;
            // JOItemsValueFilter picks the kind of reference that process rows hold, and so the
            // SearchName used by every later row scan.
            int ProcessType = DataTB.GetInt("JOItemsValueFilter");
            if (ProcessType == 1)
            {
                SearchName = "JobOrderID";
                var Search = "";
                // The optional job-order condition and the optional balance condition are joined
                // with AND only when both exist, so Search is never left with a dangling AND.
                if (!Functions.NoText(DataTB["JobOrderID"])) Search = StringTable.StringTable.GetString2(166876) + DataTB.GetString("JobOrderID").Replace("'", "''") + "'";
                if (DataTB.GetBoolean("JOItemsBalanceFilter")) {
                    if (!Functions.NoText(Search)) Search += " AND ";
                    Search += StringTable.StringTable.GetString2(962226);
                }
                ProcessesGrid.AddSearchColumn(SearchName, "أذن إستلام", true, ICardType.EntryBills, 200, "", null, "", "", Search);
            }
            else
            {
                // Any filter value other than 1 falls back to the OutByPeriod column with a fixed
                // search condition.
                SearchName = "OutByPeriod";
                ProcessesGrid.AddSearchColumn(SearchName, "أذن إستلام", true, ICardType.AllOperationsBills, 200, "", null, "", "", " AND ProfitOrLoss<-2024 AND auto<3 ");
            }

            ProcessesGrid.AddNumber("MainValue", "MainValue", true, "", "", DatabaseProperties.ValuesFormat);

            var Processes = ProcessesGrid.AddNumber("QuentityPart", "القيمة", true, "", "", DatabaseProperties.ValuesFormat);
            Processes.Enabled = false;
            ProcessesGrid.KeysToSave.Add(new TowStringsValue(StringTable.StringTable.GetString2(84016), StringTable.StringTable.GetString2(31510)));
            ProcessesGrid.ResetExtraKeys();
            ProcessesGrid.AfterCellValueChanged += ProcessesGrid_AfterCellValueChanged;
        }

        private void ProcessesGrid_AfterCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            // Columns are told apart by their Tag; whatever column changed, the totals are
            // refreshed afterwards.
            var MainField = ProcessesGrid.Cols[e.ColIndex].Tag + "";
            if (MainField != null)
                if (MainField == "AmountPart")
                    QuentityPart(ProcessesGrid, e.RowIndex);
            Calculate();
        }

        private void ExpensesGrid_AfterCellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            var MainField = ExpensesGrid.Cols[e.ColIndex].Tag + "";
            if (MainField != null)
            {
                if (MainField == "CardID")
                {
                    // Picking or clearing an account recomputes that row's balance and its
                    // rate-converted value.
                    OperationAccount(e.RowIndex);

                }
                else if(MainField == "AmountPart")
                    QuentityPart(ExpensesGrid, e.RowIndex);
            }
            Calculate();
        }

        private void OperationAccount(int rowIndex)
        {
            // An empty account sets the row to 0; otherwise the balance covers BillDate to DueDate
            // in the chosen currency and rate, filtered by branch, cost center and project.
            if(!Functions.NoText(ExpensesGrid["CardID",rowIndex])) {
                    System.DateTime FromDate = BillDate.Value;
                    System.DateTime ToDate = DueDate.Value;
                    ExpensesGrid["MainValue", rowIndex] = DatabaseValues.AccountBalance(Functions.CString(ExpensesGrid["CardID", rowIndex]), 
                          CurrencyCard.Value,
                                                   Rate.Value,
                                           Functions.GetDateValue(AlphaFourStateHolder.Resolve(ref FromDate, AlphaFourStateHolder.Date)),
                           Functions.GetDateValue(AlphaFourStateHolder.Resolve(ref ToDate, AlphaFourStateHolder.Date)),
                                                    BranchCard.Value,
                                                       CostCenterCard.Value,
                                                        ProjectCard.Value,"", false); 
            }
            else {
                ExpensesGrid["MainValue", rowIndex] = 0;
            }
            // QuentityPart runs in both branches, so a cleared row also has its value column reset
            // to 0.
            QuentityPart(ExpensesGrid, rowIndex);
        }

        private void QuentityPart(XtrEnterDataGrid c, int e)
        {
            // Example: MainValue 500 with Rate 2 gives QuentityPart 1000.
            c["QuentityPart", e] = Functions.CNumber(c["MainValue", e]) * Rate.Value;
        }

        private void XtrButton1_Click(object c, System.EventArgs e)
        {
            // Every row is refreshed, including rows with no account, which come out as 0.
            for (int i = 0; i < ExpensesGrid.Rows.Count; i++) OperationAccount(i);
            Calculate();
        }

        private void Calculate()
        {
            // Only MainValue is summed; the rate-converted QuentityPart columns are not totaled.
            double me = ExpensesGrid.GetTotal("MainValue");
            TotalEx.Value = me;
            double mp = ProcessesGrid.GetTotal("MainValue");
            TotalPr.Value = mp;

        }

        private void XtrButton2_Click(object c, System.EventArgs e)
        {
            // The amount to distribute is the sum of expense MainValue before any rate conversion.
            double Total = ExpensesGrid.GetTotal("MainValue");
            int ProcessType;
            ProcessType = DataTB.GetInt("AllowAllReferences");
            // Mode 0 splits evenly: a Total of 900 over 3 filled rows gives 300 each. With no
            // filled rows the loop body never runs, so the zero divisor is never used.
            if (ProcessType == 0)
            {
                int Max = CountFilledRows();
                for (int i = 0; i < ProcessesGrid.Rows.Count; i++)
                {
                    if (!Functions.NoText(ProcessesGrid[SearchName, i]))
                    {
                        ProcessesGrid["MainValue", i] = Functions.Ratio(Total, Max);
                        QuentityPart(ProcessesGrid, i);
                    }
                }
            }
            else
            {
                // Other modes use the weights from GetPaths: weights 0.25 and 0.75 on a Total of
                // 800 give 200 and 600.
                foreach (IntTowDouble Item in GetPaths())
                {
                    ProcessesGrid["MainValue", Item.IntKey] = Item.Value2 * Total;
                    QuentityPart(ProcessesGrid, Item.IntKey);
                }
            }
            Calculate();
        }

        /// <summary>
        /// Calculate Item Cost Precentage from Total quentity
        /// </summary>
        /// <returns></returns>
        private List<IntTowDouble> GetPaths()
        {
            // R collects one entry per filled process row with its grid index; CR sums their raw
            // amounts for the second pass.
            var R = new List<IntTowDouble>();
            double CR = 0;
            for (int i=0; i< ProcessesGrid.Rows.Count;i++)
            {
                if (!Functions.NoText(ProcessesGrid[SearchName, i]))
                {
                    string No = Functions.CString(ProcessesGrid[SearchName, i]).Replace("'", "''");
                    var Value = new IntTowDouble();
                    Value.IntKey = i;
                    int ProcessType;
                    ProcessType = DataTB.GetInt("AllowAllReferences");
                    switch (ProcessType)
                    {
                        case 1:
                            int Proc;
                            Proc = DataTB.GetInt("JOItemsValueFilter");
                            if (Proc == 1){
                                // Sums item cost for the job order; the ProcessRef value is
                                // appended to the condition only when ProductCategories.Compare is
                                // above 0, otherwise the job order is compared to NULL.
                                Value.Value1 = Functions.GetNumber("SELECT Sum(Quantity*UnitCost) FROM JobOrdersHeaderDetail WHERE MainGuide IN (SELECT Guide from JobOrdersHeader WHERE JobOrderID=" + (ProductCategories.Compare(ProcessRef, ProductCategories.SelectedIndex) > 0 ? StringTable.StringTable.GetString2(962428) + ProcessRef.Value : "NULL") + StringTable.StringTable.GetString2(962460) + No + StringTable.StringTable.GetString2(963048), DataAccessingType.IDCommand);
                                CR += Value.Value1;
                            } else {
                                Value.Value1 = Functions.GetNumber("SELECT Sum(Quantity*UnitCost) FROM JobOrdersHeaderDetail WHERE MainGuide IN (SELECT Guide from JobOrdersHeader WHERE JobOrderID=" + (ProductCategories.Compare(ProcessRef, ProductCategories.SelectedIndex) > 0 ? StringTable.StringTable.GetString2(962428) + ProcessRef.Value : "NULL") + StringTable.StringTable.GetString2(963066) + No + StringTable.StringTable.GetString2(963048), DataAccessingType.IDCommand);
                                CR += Value.Value1;
                            }
                            break;
                        // Mode 2 weights rows by quantities; with any mode other than 1 or 2 the
                        // row keeps Value1 = 0.
                        case 2:
                            // Total Product Quntities
                            ProcessType = DataTB.GetInt("JOItemsValueFilter");
                            if (ProcessType == 1)
                            {
                                Value.Value1 = Functions.GetNumber(StringTable.StringTable.GetString2(963654) + No + "'", DataAccessingType.IDCommand);
                            } else {
                                Value.Value1 = Functions.GetNumber(StringTable.StringTable.GetString2(963812) + No + "'", DataAccessingType.IDCommand);
                            }
                            CR += Value.Value1;
                            break;
                    }
                    R.Add(Value);
                }
            }
            // Second pass turns each raw amount into its share of CR: amounts 100 and 300 give CR
            // 400 and shares 0.25 and 0.75.
            for (int i = 0; i < R.Count; i++) R[i] = new IntTowDouble(R[i].IntKey, R[i].Value1, Functions.Ratio(R[i].Value1, CR));
            return R;
        }
        /// <summary>
        /// Counts process rows whose reference column has text; blank rows in the grid are not
        /// counted.
        /// </summary>
        private int CountFilledRows()
        {
            var C = 0;
            for (int i = 0; i < ProcessesGrid.Rows.Count; i++)
            {
                if (!Functions.NoText(ProcessesGrid[SearchName, i])) C++;
            }
            return C;
        }
        /// <summary>
        /// Insert and update both end in ContinueAddNewDoc.
        /// </summary>
        private void Form_DataInsertedSuccessfully(object c, System.EventArgs e)
        {
            ContinueAddNewDoc();
        }
        private void Form_DataUpdateSuccessfully(object c, System.EventArgs e)
        {
            ContinueAddNewDoc();
        }

        private void ContinueAddNewDoc()
        {
            // Runs the guide-type query for CurrentGuide, limited to types with InUse=1.
            Functions.ExcuteThis("Select * from GARVEVEXAppsGuideTypes where InUse=1 AND Guide='" + CurrentGuide + "'", 1800);
        }

        private void Form_DataRecordLoaded(object c, System.EventArgs e)
        {
            // The totals have no SaveInField, so they are recomputed each time a record is loaded.
            Calculate();
        }

        private void Form_DataWillBeDeleted(object c, System.EventArgs e)
        {
            // The list is read before the delete because the lookup finds rows by the bill's
            // CurrentGuide through ExpensesDistProcessesBill; SearchName chooses which column is
            // returned.
            myGuides = Functions.GetList("select " + SearchName + " FROM JobOrdersInventory where ExpensesDistProcessesBill='" + CurrentGuide + StringTable.StringTable.GetString2(964072));
        }

        private void Form_DataDeletedSuccessfully(object c, System.EventArgs e)
        {
            // myGuides stays null if no delete was prepared, and then nothing is reset.
            if(myGuides != null) { 
                foreach (string ss in myGuides)
                {
                    // A null entry becomes an empty string, and quotes are doubled before the
                    // value goes into SQL.
                    var Guide = (ss ?? "").Replace("'", "''");
                    var ProcessType = DataTB.GetInt("JOItemsValueFilter");
                    // In job-order mode only the bill link is cleared; in the other mode a
                    // statement from the string table runs and then the StoresPeriod rows for that
                    // guide are deleted.
                    if (ProcessType == 1) {
                        Functions.ExcuteThis("UPDATE JobOrdersInventory SET ExpensesDistProcessesBill='' WHERE JobOrderID='" + Guide + StringTable.StringTable.GetString2(964142));
                    }
                    else
                    {
                        var sql = StringTable.StringTable.GetString2(964172) + Guide + StringTable.StringTable.GetString2(964450);
                        Functions.ExcuteThis(sql);
                        Functions.ExcuteThis("DELETE FROM StoresPeriod WHERE Guide='" + Guide + StringTable.StringTable.GetString2(965920));

                    }
                }
            }
        }
    }
}
