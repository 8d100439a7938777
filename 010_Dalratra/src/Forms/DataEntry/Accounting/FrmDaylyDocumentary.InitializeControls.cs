/*
 * Builds the daily-document entry screen. An editable grid fills the middle of the form, and date,
 * reference, currency, rate and cost-center fields sit above it. The bottom row holds close and
 * print buttons and four hidden label-and-number pairs. InitializeControls first creates all
 * eighteen controls, then sets their properties inside BeginInit/SuspendLayout and
 * EndInit/ResumeLayout, adds them to the form, and wires events to PostDocumentRow, OnRefreshClick
 * and OnShown. The private properties at the end send the setup code's names to the class's
 * fields, so each assignment here lands in the field the rest of the class uses.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Resources;
using System.ComponentModel;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using FastReport;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDaylyDocumentary : Dalratra.Forms.InheritsDalratra.DataForm
    {
        /// <summary>
        /// Builds and arranges the whole control tree and must run before the form is shown. Every
        /// control is constructed first and configured afterwards, because some properties refer to
        /// other controls; for example, each number's RelatedLabel points at a label that has to
        /// exist already. Calling it a second time would build a fresh set of controls and add them
        /// beside the old ones.
        /// </summary>
        private void InitializeControls()
        {
            // Container for components that need disposing with the form; it is created before
            // anything else so it exists when controls are built.
            this.components = new System.ComponentModel.Container();
            // Each assignment below goes through a property. For the names listed at the end of
            // the class, that property's setter stores the new control in the aliased field.
            this.AutoSaveGrid = new Dalratra.Controls.EnterDataXtra.XtrAutoSaveGrid();
            this.DocumentDate = new Dalratra.Controls.VSControls.DateSelector();
            this.ReferenceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CurrencySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CurrencyRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.DescriptionSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ActionButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.FinancialCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.BtClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.xtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ReserveLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ReserveNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.StatusBalanceLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.StatusBalanceNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BalancedLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BalancedNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BenefitLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BenefitNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSaveGrid)).BeginInit();
            // Suspends layout so that the many Location, Size and Anchor changes below do not each
            // trigger a re-layout; layout resumes once, at the end.
            this.SuspendLayout();
            // 
            // AutoSaveGrid
            // 
            this.AutoSaveGrid.AfectRowSaveEvent = true;
            this.AutoSaveGrid.AllowAddRows = true;
            this.AutoSaveGrid.AllowDeleteRows = true;
            // Anchored on all four sides, the grid grows and shrinks with the form. On the 784 by
            // 512 client area it spans x 7 to 777 and y 68 to 465, leaving 47 pixels underneath
            // for the bottom row of labels, numbers and buttons that start at y 468.
            this.AutoSaveGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AutoSaveGrid.AutoLoadData = true;
            this.AutoSaveGrid.AutoSave = true;
            this.AutoSaveGrid.AutoSaveData = true;
            this.AutoSaveGrid.BackColor = System.Drawing.Color.LightGray;
            this.AutoSaveGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Fixed3D;
            this.AutoSaveGrid.ClearOnNew = true;
            this.AutoSaveGrid.CurrencyField = "";
            this.AutoSaveGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AutoSaveGrid.GroupBox.Visible = true;
            this.AutoSaveGrid.Header.Height = 20;
            this.AutoSaveGrid.IsNeeded = true;
            this.AutoSaveGrid.Location = new System.Drawing.Point(7, 68);
            this.AutoSaveGrid.MainField = "";
            // Passed to the grid unchanged; this method does not use it in any other way.
            this.AutoSaveGrid.MinRowsCount = 500;
            this.AutoSaveGrid.Name = "AutoSaveGrid";
            this.AutoSaveGrid.NeedToSetChange = true;
            this.AutoSaveGrid.OnlySelect = false;
            this.AutoSaveGrid.ReadOnly = false;
            // These two strings are handed to the grid as configuration. If the storage they name
            // is renamed, they must change with it, since nothing here checks them.
            this.AutoSaveGrid.RecordGuideField = "Register";
            this.AutoSaveGrid.SaveinTable = "DayDocX";
            this.AutoSaveGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.AutoSaveGrid.ShowGetDocType = false;
            this.AutoSaveGrid.ShowNumbers = true;
            this.AutoSaveGrid.Size = new System.Drawing.Size(770, 397);
            this.AutoSaveGrid.TabIndex = 10;
            this.AutoSaveGrid.Tag = null;
            this.AutoSaveGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.AutoSaveGrid.UseProgramStyle = true;
            this.AutoSaveGrid.WindowKey = "";
            this.AutoSaveGrid.Word = "";
            // Each time the grid raises RowSaved, PostDocumentRow runs with that row's event data.
            // Removing this line would stop the class from reacting to saved rows.
            this.AutoSaveGrid.RowSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.PostDocumentRow);
            // 
            // DocumentDate
            // 
            this.DocumentDate.AllowNullValues = true;
            this.DocumentDate.DateFormat = DateFormats.MinusShort;
            this.DocumentDate.DateType = IDateType.Miladi;
            this.DocumentDate.Font = new System.Drawing.Font("Tahoma", 12F);
            this.DocumentDate.Location = new System.Drawing.Point(7, 7);
            this.DocumentDate.Margin = new System.Windows.Forms.Padding(4);
            this.DocumentDate.Name = "DocumentDate";
            this.DocumentDate.Size = new System.Drawing.Size(292, 26);
            this.DocumentDate.TabIndex = 11;
            this.DocumentDate.Text = StringTable.StringTable.GetString2(1076836);
            // 
            // ReferenceSearch
            // 
            this.ReferenceSearch.ClearOnNew = true;
            this.ReferenceSearch.DefaultValue = "";
            this.ReferenceSearch.Id = StringTable.StringTable.GetString2(1137280);
            this.ReferenceSearch.IsNeeded = false;
            this.ReferenceSearch.IsUnique = false;
            this.ReferenceSearch.LabelText = StringTable.StringTable.GetString2(30994);
            // LanguageWord and Word carry the same key here, as they do on every lookup and on
            // CurrencyRate.
            this.ReferenceSearch.LanguageWord = "NumCode";
            this.ReferenceSearch.Location = new System.Drawing.Point(10, 40);
            this.ReferenceSearch.MaxLength = 256;
            this.ReferenceSearch.Name = "ReferenceSearch";
            this.ReferenceSearch.RelatedLabel = null;
            this.ReferenceSearch.SaveInField = "";
            this.ReferenceSearch.SearchAutoType = ICardType.NormalAccounts;
            this.ReferenceSearch.SearchCondition = "";
            this.ReferenceSearch.Size = new System.Drawing.Size(240, 21);
            this.ReferenceSearch.TabIndex = 12;
            this.ReferenceSearch.Text = StringTable.StringTable.GetString2(8186);
            this.ReferenceSearch.TextEditorWidth = 189;
            this.ReferenceSearch.Value = "";
            this.ReferenceSearch.Word = "NumCode";
            // 
            // CurrencySearch
            // 
            this.CurrencySearch.ClearOnNew = true;
            this.CurrencySearch.DefaultValue = "";
            this.CurrencySearch.Id = StringTable.StringTable.GetString2(1137356);
            this.CurrencySearch.IsNeeded = true;
            this.CurrencySearch.IsUnique = false;
            this.CurrencySearch.LabelText = StringTable.StringTable.GetString2(30994);
            this.CurrencySearch.LanguageWord = "TypeCurr";
            this.CurrencySearch.Location = new System.Drawing.Point(308, 11);
            this.CurrencySearch.MaxLength = 256;
            this.CurrencySearch.Name = "CurrencySearch";
            this.CurrencySearch.RelatedLabel = null;
            this.CurrencySearch.SaveInField = "PettyCurr";
            this.CurrencySearch.SearchAutoType = ICardType.Currency;
            this.CurrencySearch.SearchCondition = "";
            this.CurrencySearch.Size = new System.Drawing.Size(184, 21);
            this.CurrencySearch.TabIndex = 13;
            this.CurrencySearch.Text = StringTable.StringTable.GetString2(8186);
            this.CurrencySearch.TextEditorWidth = 131;
            this.CurrencySearch.Value = "";
            this.CurrencySearch.Word = "TypeCurr";
            // 
            // CurrencyRate
            // 
            this.CurrencyRate.AllowNegative = true;
            this.CurrencyRate.AllowPart = true;
            this.CurrencyRate.AutoNumber = false;
            this.CurrencyRate.ClearOnNew = false;
            this.CurrencyRate.DefaultValue = 0D;
            // This uses .NET custom numeric format syntax: at least one integer digit and up to
            // six optional decimals. So 2 shows as "2", 1.5 as "1.5", and 0.12345678 rounds to
            // "0.123457".
            this.CurrencyRate.FormatCostom = "#0.######";
            this.CurrencyRate.FormatType = IFormatetype.Rate;
            this.CurrencyRate.Id = StringTable.StringTable.GetString2(1137432);
            this.CurrencyRate.IsNeeded = true;
            this.CurrencyRate.IsUnique = false;
            this.CurrencyRate.LabelText = StringTable.StringTable.GetString2(30994);
            this.CurrencyRate.LanguageWord = "CurrPrice";
            this.CurrencyRate.Location = new System.Drawing.Point(524, 11);
            this.CurrencyRate.MaxLength = 256;
            this.CurrencyRate.Name = "CurrencyRate";
            this.CurrencyRate.RelatedLabel = null;
            this.CurrencyRate.ReserveWord = "";
            this.CurrencyRate.SaveInField = "CurrPrice";
            this.CurrencyRate.Size = new System.Drawing.Size(138, 21);
            this.CurrencyRate.TabIndex = 14;
            this.CurrencyRate.TextEditorWidth = 87;
            this.CurrencyRate.Value = 0D;
            this.CurrencyRate.ValueEquation = "";
            this.CurrencyRate.Word = "CurrPrice";
            // 
            // DescriptionSearch
            // 
            this.DescriptionSearch.ClearOnNew = true;
            this.DescriptionSearch.DefaultValue = "";
            this.DescriptionSearch.Id = StringTable.StringTable.GetString2(1137508);
            this.DescriptionSearch.IsNeeded = false;
            this.DescriptionSearch.IsUnique = false;
            this.DescriptionSearch.LabelText = StringTable.StringTable.GetString2(32290);
            this.DescriptionSearch.LanguageWord = "CostCtrTitle";
            this.DescriptionSearch.Location = new System.Drawing.Point(308, 40);
            this.DescriptionSearch.MaxLength = 256;
            this.DescriptionSearch.Name = "DescriptionSearch";
            this.DescriptionSearch.RelatedLabel = null;
            this.DescriptionSearch.SaveInField = "CostCenter";
            this.DescriptionSearch.SearchAutoType = ICardType.CostCenters;
            this.DescriptionSearch.SearchCondition = "";
            this.DescriptionSearch.Size = new System.Drawing.Size(240, 21);
            this.DescriptionSearch.TabIndex = 65;
            this.DescriptionSearch.Text = StringTable.StringTable.GetString2(8186);
            this.DescriptionSearch.TextEditorWidth = 171;
            this.DescriptionSearch.Value = "";
            this.DescriptionSearch.Word = "CostCtrTitle";
            // 
            // ActionButton
            // 
            this.ActionButton.Id = StringTable.StringTable.GetString2(1137584);
            this.ActionButton.Location = new System.Drawing.Point(700, 11);
            this.ActionButton.MyCommand = FormCommand.None;
            this.ActionButton.Name = "ActionButton";
            this.ActionButton.Size = new System.Drawing.Size(75, 50);
            this.ActionButton.TabIndex = 66;
            this.ActionButton.Visible = false;
            this.ActionButton.Word = "";
            // 
            // FinancialCheckBox
            // 
            this.FinancialCheckBox.Checked = true;
            this.FinancialCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.FinancialCheckBox.Id = StringTable.StringTable.GetString2(1137660);
            this.FinancialCheckBox.Location = new System.Drawing.Point(587, 40);
            this.FinancialCheckBox.Name = "FinancialCheckBox";
            this.FinancialCheckBox.Size = new System.Drawing.Size(91, 23);
            this.FinancialCheckBox.TabIndex = 67;
            this.FinancialCheckBox.Text = "DefactioFinanc";
            this.FinancialCheckBox.Word = "DefactioFinanc";
            // 
            // BtClose
            // 
            this.BtClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtClose.Id = StringTable.StringTable.GetString2(1137736);
            this.BtClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtClose.Location = new System.Drawing.Point(670, 473);
            // Runs the CloseForm command. Its DialogResult is also Cancel.
            this.BtClose.MyCommand = FormCommand.CloseForm;
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(107, 30);
            this.BtClose.TabIndex = 68;
            this.BtClose.Text = "Close";
            this.BtClose.Word = "Close";
            // 
            // xtrButton1
            // 
            this.xtrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.xtrButton1.Id = StringTable.StringTable.GetString2(1137812);
            this.xtrButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.xtrButton1.Location = new System.Drawing.Point(555, 473);
            // Runs the RecordPrint command. It shares TabIndex 68 with BtClose, so the order
            // between the two in tabbing is not settled by TabIndex alone.
            this.xtrButton1.MyCommand = FormCommand.RecordPrint;
            this.xtrButton1.Name = "xtrButton1";
            this.xtrButton1.Size = new System.Drawing.Size(107, 30);
            this.xtrButton1.TabIndex = 68;
            this.xtrButton1.Text = "Print";
            this.xtrButton1.Word = "Print";
            // 
            // ReserveLabel
            // 
            this.ReserveLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReserveLabel.Id = StringTable.StringTable.GetString2(1137888);
            this.ReserveLabel.Location = new System.Drawing.Point(413, 468);
            this.ReserveLabel.Name = "ReserveLabel";
            this.ReserveLabel.Size = new System.Drawing.Size(132, 16);
            this.ReserveLabel.TabIndex = 91;
            this.ReserveLabel.Text = "SanadReserve";
            this.ReserveLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ReserveLabel.Visible = false;
            this.ReserveLabel.Word = "SanadReserve";
            // 
            // ReserveNumber
            // 
            this.ReserveNumber.AllowNegative = true;
            this.ReserveNumber.AllowPart = true;
            this.ReserveNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReserveNumber.AutoNumber = false;
            this.ReserveNumber.ClearOnNew = true;
            this.ReserveNumber.DefaultValue = 0D;
            this.ReserveNumber.FormatCostom = "#0.######";
            this.ReserveNumber.FormatType = IFormatetype.Ammount;
            this.ReserveNumber.Id = StringTable.StringTable.GetString2(1137964);
            this.ReserveNumber.IsNeeded = false;
            this.ReserveNumber.IsUnique = false;
            this.ReserveNumber.LabelText = "";
            this.ReserveNumber.Location = new System.Drawing.Point(413, 488);
            this.ReserveNumber.MaxLength = 256;
            this.ReserveNumber.Name = "ReserveNumber";
            this.ReserveNumber.NumericOrder = true;
            // Linking the label here means the label had to be constructed earlier in this method,
            // which the block of constructor calls at the top guarantees.
            this.ReserveNumber.RelatedLabel = this.ReserveLabel;
            // ReserveNumber and BenefitNumber are given the same ReserveWord, while
            // StatusBalanceNumber and BalancedNumber each get their own.
            this.ReserveNumber.ReserveWord = "Nahaii";
            this.ReserveNumber.SaveInField = "";
            this.ReserveNumber.Size = new System.Drawing.Size(132, 21);
            this.ReserveNumber.TabIndex = 90;
            this.ReserveNumber.TabStop = false;
            this.ReserveNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ReserveNumber.TextEditorWidth = 126;
            this.ReserveNumber.Value = 0D;
            this.ReserveNumber.ValueEquation = "";
            this.ReserveNumber.Visible = false;
            this.ReserveNumber.Word = "";
            // 
            // StatusBalanceLabel
            // 
            this.StatusBalanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StatusBalanceLabel.Id = StringTable.StringTable.GetString2(1138040);
            this.StatusBalanceLabel.Location = new System.Drawing.Point(143, 468);
            this.StatusBalanceLabel.Name = "StatusBalanceLabel";
            this.StatusBalanceLabel.Size = new System.Drawing.Size(132, 16);
            this.StatusBalanceLabel.TabIndex = 89;
            this.StatusBalanceLabel.Text = "StatusBalance";
            this.StatusBalanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StatusBalanceLabel.Visible = false;
            this.StatusBalanceLabel.Word = "StatusBalance";
            // 
            // StatusBalanceNumber
            // 
            this.StatusBalanceNumber.AllowNegative = true;
            this.StatusBalanceNumber.AllowPart = true;
            this.StatusBalanceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StatusBalanceNumber.AutoNumber = false;
            this.StatusBalanceNumber.ClearOnNew = true;
            this.StatusBalanceNumber.DefaultValue = 0D;
            this.StatusBalanceNumber.FormatCostom = "#0.######";
            this.StatusBalanceNumber.FormatType = IFormatetype.Ammount;
            this.StatusBalanceNumber.Id = StringTable.StringTable.GetString2(1138116);
            this.StatusBalanceNumber.IsNeeded = false;
            this.StatusBalanceNumber.IsUnique = false;
            this.StatusBalanceNumber.LabelText = "";
            this.StatusBalanceNumber.Location = new System.Drawing.Point(143, 488);
            this.StatusBalanceNumber.MaxLength = 256;
            this.StatusBalanceNumber.Name = "StatusBalanceNumber";
            this.StatusBalanceNumber.NumericOrder = true;
            this.StatusBalanceNumber.RelatedLabel = this.StatusBalanceLabel;
            this.StatusBalanceNumber.ReserveWord = "StatusBalance";
            this.StatusBalanceNumber.SaveInField = "";
            this.StatusBalanceNumber.Size = new System.Drawing.Size(132, 21);
            this.StatusBalanceNumber.TabIndex = 88;
            this.StatusBalanceNumber.TabStop = false;
            this.StatusBalanceNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StatusBalanceNumber.TextEditorWidth = 126;
            this.StatusBalanceNumber.Value = 0D;
            this.StatusBalanceNumber.ValueEquation = "";
            this.StatusBalanceNumber.Visible = false;
            this.StatusBalanceNumber.Word = "";
            // 
            // BalancedLabel
            // 
            this.BalancedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BalancedLabel.Id = StringTable.StringTable.GetString2(1138192);
            this.BalancedLabel.Location = new System.Drawing.Point(7, 468);
            this.BalancedLabel.Name = "BalancedLabel";
            this.BalancedLabel.Size = new System.Drawing.Size(132, 16);
            this.BalancedLabel.TabIndex = 87;
            this.BalancedLabel.Text = "Balanced";
            this.BalancedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BalancedLabel.Visible = false;
            this.BalancedLabel.Word = "Balanced";
            // 
            // BalancedNumber
            // 
            this.BalancedNumber.AllowNegative = true;
            this.BalancedNumber.AllowPart = true;
            this.BalancedNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BalancedNumber.AutoNumber = false;
            this.BalancedNumber.ClearOnNew = true;
            this.BalancedNumber.DefaultValue = 0D;
            this.BalancedNumber.FormatCostom = "#0.######";
            this.BalancedNumber.FormatType = IFormatetype.Ammount;
            this.BalancedNumber.Id = StringTable.StringTable.GetString2(1138268);
            this.BalancedNumber.IsNeeded = false;
            this.BalancedNumber.IsUnique = false;
            this.BalancedNumber.LabelText = "";
            this.BalancedNumber.Location = new System.Drawing.Point(7, 488);
            this.BalancedNumber.MaxLength = 256;
            this.BalancedNumber.Name = "BalancedNumber";
            this.BalancedNumber.NumericOrder = true;
            this.BalancedNumber.RelatedLabel = this.BalancedLabel;
            this.BalancedNumber.ReserveWord = "Balanced";
            this.BalancedNumber.SaveInField = "";
            this.BalancedNumber.Size = new System.Drawing.Size(132, 21);
            this.BalancedNumber.TabIndex = 86;
            this.BalancedNumber.TabStop = false;
            this.BalancedNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BalancedNumber.TextEditorWidth = 126;
            this.BalancedNumber.Value = 0D;
            this.BalancedNumber.ValueEquation = "";
            this.BalancedNumber.Visible = false;
            this.BalancedNumber.Word = "";
            // 
            // BenefitLabel
            // 
            this.BenefitLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BenefitLabel.Id = StringTable.StringTable.GetString2(1138344);
            this.BenefitLabel.Location = new System.Drawing.Point(278, 468);
            this.BenefitLabel.Name = "BenefitLabel";
            this.BenefitLabel.Size = new System.Drawing.Size(132, 16);
            this.BenefitLabel.TabIndex = 85;
            this.BenefitLabel.Text = "Benefit";
            this.BenefitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BenefitLabel.Visible = false;
            this.BenefitLabel.Word = "Benefit";
            // 
            // BenefitNumber
            // 
            this.BenefitNumber.AllowNegative = false;
            this.BenefitNumber.AllowPart = true;
            this.BenefitNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BenefitNumber.AutoNumber = false;
            this.BenefitNumber.ClearOnNew = true;
            this.BenefitNumber.DefaultValue = 0D;
            this.BenefitNumber.FormatCostom = "#0.######";
            this.BenefitNumber.FormatType = IFormatetype.Ammount;
            this.BenefitNumber.Id = StringTable.StringTable.GetString2(1138420);
            this.BenefitNumber.IsNeeded = false;
            this.BenefitNumber.IsUnique = false;
            this.BenefitNumber.LabelText = "";
            this.BenefitNumber.Location = new System.Drawing.Point(278, 488);
            this.BenefitNumber.MaxLength = 256;
            this.BenefitNumber.Name = "BenefitNumber";
            this.BenefitNumber.NumericOrder = true;
            this.BenefitNumber.RelatedLabel = this.BenefitLabel;
            this.BenefitNumber.ReserveWord = "Nahaii";
            this.BenefitNumber.SaveInField = "";
            this.BenefitNumber.Size = new System.Drawing.Size(132, 21);
            this.BenefitNumber.TabIndex = 84;
            this.BenefitNumber.TabStop = false;
            this.BenefitNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.BenefitNumber.TextEditorWidth = 126;
            this.BenefitNumber.Value = 0D;
            this.BenefitNumber.ValueEquation = "";
            this.BenefitNumber.Visible = false;
            this.BenefitNumber.Word = "";
            // 
            // FrmDaylyDocumentary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area of 784 by 512 is the frame that the anchors measure against. For
            // example, the grid's right margin is 784 minus 777, which is 7 pixels.
            this.ClientSize = new System.Drawing.Size(784, 512);
            // The order in which controls are added sets the z-order. The earliest added sits on
            // top, so the bottom labels are in front and the grid, added last, is at the back. The
            // layout here keeps them from overlapping.
            this.Controls.Add(this.ReserveLabel);
            this.Controls.Add(this.ReserveNumber);
            this.Controls.Add(this.StatusBalanceLabel);
            this.Controls.Add(this.StatusBalanceNumber);
            this.Controls.Add(this.BalancedLabel);
            this.Controls.Add(this.BalancedNumber);
            this.Controls.Add(this.BenefitLabel);
            this.Controls.Add(this.BenefitNumber);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.xtrButton1);
            this.Controls.Add(this.FinancialCheckBox);
            this.Controls.Add(this.ActionButton);
            this.Controls.Add(this.DescriptionSearch);
            this.Controls.Add(this.CurrencySearch);
            this.Controls.Add(this.CurrencyRate);
            this.Controls.Add(this.ReferenceSearch);
            this.Controls.Add(this.DocumentDate);
            this.Controls.Add(this.AutoSaveGrid);
            // FormName and Text carry the same key.
            this.FormName = "DayDocuments";
            this.Text = "DayDocuments";
            // FormWillBeLoad runs OnRefreshClick before loading, and FormLoaded runs OnShown
            // afterwards. Swapping the two handlers would change which of them runs first.
            this.FormWillBeLoad += new System.EventHandler(this.OnRefreshClick);
            this.FormLoaded += new System.EventHandler(this.OnShown);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoSaveGrid)).EndInit();
            // Layout resumes without an immediate pass, and PerformLayout then applies all anchors
            // and positions in a single pass.
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        // The designer's names of the controls that FrmDaylyDocumentary.cs declares, in the same order and of the same types,
        // under the names the code reads: each stands for its declared field.
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CurrencySearch { get { return lcDelegate; } set { lcDelegate = value; } }
        /// <summary>
        /// Because the setter writes actionButton, the button created in InitializeControls is the
        /// same object other code reaches through actionButton.
        /// </summary>
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ActionButton { get { return actionButton; } set { actionButton = value; } }
        private Dalratra.Controls.Ribbon.XtrCheckBox FinancialCheckBox { get { return autoSaveCheckBox; } set { autoSaveCheckBox = value; } }
        /// <summary>
        /// The four label and number pairs alias fields as follows. BalancedLabel/BalancedNumber at
        /// x 7 map to FirstNumberLabel/FirstNumber. StatusBalance at x 143 maps to the Second pair.
        /// Benefit at x 278 maps to the Third pair. ReserveLabel/ReserveNumber at x 413 map to
        /// labelOne/netDifference.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoLabel ReserveLabel { get { return labelOne; } set { labelOne = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber ReserveNumber { get { return netDifference; } set { netDifference = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel StatusBalanceLabel { get { return SecondNumberLabel; } set { SecondNumberLabel = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber StatusBalanceNumber { get { return SecondNumber; } set { SecondNumber = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel BalancedLabel { get { return FirstNumberLabel; } set { FirstNumberLabel = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber BalancedNumber { get { return FirstNumber; } set { FirstNumber = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel BenefitLabel { get { return ThirdNumberLabel; } set { ThirdNumberLabel = value; } }
        /// <summary>
        /// Replacing a control through one of these properties after setup would change the field
        /// too, but the control previously added to the form would stay in its Controls collection.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber BenefitNumber { get { return ThirdNumber; } set { ThirdNumber = value; } }
    }
}
