/*
 * Splits the amount due into a dated schedule of installments shown in a grid, and hands that grid
 * back to the ObdavoEditPayments button that opened the form. That button is set through MyBtn
 * before the form loads. It supplies the total, an optional first payment and the start date, and
 * the handlers read these from it. Changing the days count or pressing All sets an installment
 * amount. GeneratePayments then looks up the y9031 pattern for the selected combo entry and fills
 * rows until the remainder is covered. Grid edits and Delete keystrokes refresh the running total,
 * and Save accepts the grid only when that total matches the amount due.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.EnterData.RatedForms
{
    public class FrmRatedPayments : ObdavoRibbonForm
    {
        private IContainer components;

        private ObdavoButton BtCancel;
        public ObdavoOKButton BTOK;
        private iGCellStyle iGridCellReadOnly;
        private iGColHdrStyle iGridColHdrStyleLess;
        private iGCellStyle iGridCellStyleZeroRed;
        public EnterDataGrid DataGrid;
        private ObdavoLabel InvCurrency;
        private EnterComboData CmbCurrency;
        private EnterNumberData TheFirstPayment;
        private ObdavoButton bSetAll;
        private EnterNumberData TheFinalPayments;
        public ObdavoNumeric UdZoom;
        private XtrDataNumber TheRatePayments;
        private ObdavoEditPayments thisBtn;
        /// <summary>
        /// While true, numStepValueChanged ignores changes to the count; the field is public and is
        /// only read here.
        /// </summary>
        public bool InLoad = false;

        /// <summary>
        /// Read in the Shown handler: when true, the count is set to 5, which regenerates the
        /// schedule through numStepValueChanged if the value actually changes.
        /// </summary>
        public bool NeedRecalc = false;

        public FrmRatedPayments()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRatedPayments));
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern6 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern7 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern6 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern7 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.BtCancel = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.BTOK = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            this.DataGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.iGridCellReadOnly = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridColHdrStyleLess = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridCellStyleZeroRed = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.InvCurrency = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CmbCurrency = new Dalratra.Controls.EnterData.EnterComboData();
            this.TheFirstPayment = new Dalratra.Controls.EnterData.EnterNumberData();
            this.bSetAll = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.TheFinalPayments = new Dalratra.Controls.EnterData.EnterNumberData();
            this.UdZoom = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            this.TheRatePayments = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.TheRatePayments);
            this.obdavoPanel1.Controls.Add(this.UdZoom);
            this.obdavoPanel1.Controls.Add(this.TheFinalPayments);
            this.obdavoPanel1.Controls.Add(this.bSetAll);
            this.obdavoPanel1.Controls.Add(this.TheFirstPayment);
            this.obdavoPanel1.Controls.Add(this.CmbCurrency);
            this.obdavoPanel1.Controls.Add(this.InvCurrency);
            this.obdavoPanel1.Controls.Add(this.DataGrid);
            this.obdavoPanel1.Controls.Add(this.BtCancel);
            this.obdavoPanel1.Controls.Add(this.BTOK);
            this.obdavoPanel1.Size = new System.Drawing.Size(505, 397);
            // 
            // BtCancel
            // 
            this.BtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtCancel.Id = "00000000-0000-0000-0000-000000000001";
            this.BtCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtCancel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Img_14x14", ((System.Drawing.Image)(resources.GetObject("BtCancel.ObdavoImage"))))});
            this.BtCancel.Location = new System.Drawing.Point(260, 352);
            this.BtCancel.MyCommand = "";
            this.BtCancel.Name = "BtCancel";
            this.BtCancel.Size = new System.Drawing.Size(112, 36);
            this.BtCancel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Img_14x14", ((System.Drawing.Image)(resources.GetObject("BtCancel.SmallImage"))))});
            this.BtCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.BtCancel.TabIndex = 15;
            this.BtCancel.Text = "Отмена/Cancel";
            this.BtCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BtCancel.Word = "Отмена/Cancel";
            this.BtCancel.Click += new System.EventHandler(this.BtCancelClick);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BTOK.Id = "00000000-0000-0000-0000-000000000002";
            this.BTOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTOK.Location = new System.Drawing.Point(385, 352);
            this.BTOK.MyCommand = "";
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(112, 36);
            this.BTOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Img_14x14", ((System.Drawing.Image)(resources.GetObject("BTOK.SmallImage"))))});
            this.BTOK.StartLocation = new System.Drawing.Point(0, 0);
            this.BTOK.TabIndex = 14;
            this.BTOK.Text = "Записать/Save";
            this.BTOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTOK.Word = "Записать/Save";
            this.BTOK.Click += new System.EventHandler(this.BTOKClick);
            // 
            // DataGrid
            // 
            this.DataGrid.AllowAddRows = true;
            this.DataGrid.AllowDeleteRow = true;
            this.DataGrid.AllowPasteData = true;
            this.DataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGrid.AutoFillColumnSize = false;
            this.DataGrid.AutoLoadFormData = true;
            this.DataGrid.AutoRecalc = true;
            this.DataGrid.AutoSaveWithForm = true;
            this.DataGrid.CurrentID = "";
            this.DataGrid.DefaultCol.CellStyle = this.iGridCellReadOnly;
            this.DataGrid.DefaultCol.ColHdrStyle = this.iGridColHdrStyleLess;
            this.DataGrid.EntersColumns = new string[0];
            this.DataGrid.FieldsToFill = "";
            this.DataGrid.FieldToReturn = "";
            this.DataGrid.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.DataGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataGrid.Header.Height = 20;
            this.DataGrid.IDField = "autonum";
            this.DataGrid.IsNeeded = false;
            this.DataGrid.KeyField = "";
            this.DataGrid.LoadFromSource = "";
            this.DataGrid.Location = new System.Drawing.Point(8, 94);
            this.DataGrid.MainField = "FWeekDay";
            this.DataGrid.Name = "GridPayments";
            this.DataGrid.OrderByColumn = "";
            this.DataGrid.ReadOnly = false;
            this.DataGrid.RecalcCol1 = false;
            this.DataGrid.ReCalcMyForm = false;
            this.DataGrid.RowHieght = 16;
            this.DataGrid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6,
            iGRowPattern7}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7});
            this.DataGrid.RowsCount = 0;
            this.DataGrid.RowTextCol.CellStyle = this.iGridCellStyleZeroRed;
            this.DataGrid.SaveInTable = "y9007";
            this.DataGrid.SearchAsPrefix = false;
            this.DataGrid.Size = new System.Drawing.Size(489, 254);
            this.DataGrid.StaySorted = true;
            this.DataGrid.TabIndex = 16;
            this.DataGrid.TreeCol = null;
            this.DataGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.DataGrid.UseProgramStyle = true;
            this.DataGrid.UseUltraColors = true;
            this.DataGrid.Word = "";
            this.DataGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AnyControlKeyUp);
            // 
            // InvCurrency
            // 
            this.InvCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.InvCurrency.Id = "00000000-0000-0000-0000-000000000003";
            this.InvCurrency.Location = new System.Drawing.Point(10, 70);
            this.InvCurrency.Name = "InvCurrency";
            this.InvCurrency.Size = new System.Drawing.Size(486, 21);
            this.InvCurrency.TabIndex = 17;
            this.InvCurrency.Text = "Составление графика платежей/ Creation of payments";
            this.InvCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InvCurrency.Word = "Составление графика платежей/ Creation of payments";
            // 
            // CmbCurrency
            // 
            this.CmbCurrency.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbCurrency.Editable = false;
            this.CmbCurrency.EnableAutoComplete = false;
            this.CmbCurrency.FormatInfo = null;
            this.CmbCurrency.FormatString = "";
            this.CmbCurrency.FormattingEnabled = false;
            this.CmbCurrency.Id = "00000000-0000-0000-0000-000000000004";
            this.CmbCurrency.IsNeeded = false;
            this.CmbCurrency.KeyTip = "";
            this.CmbCurrency.LoadFromTable = "";
            this.CmbCurrency.Location = new System.Drawing.Point(10, 9);
            this.CmbCurrency.MinimumSize = new System.Drawing.Size(150, 21);
            this.CmbCurrency.Name = "CmbCurrency";
            this.CmbCurrency.SaveInField = "";
            this.CmbCurrency.Size = new System.Drawing.Size(194, 21);
            this.CmbCurrency.Sorted = false;
            this.CmbCurrency.TabIndex = 18;
            this.CmbCurrency.TermValueMember = "";
            this.CmbCurrency.TextEditorWidth = 64;
            this.CmbCurrency.ValueText = "";
            this.CmbCurrency.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            this.CmbCurrency.Word = "Валюта/Value currency";
            this.CmbCurrency.CvChanged += new System.EventHandler(this.CmbCurrencyCvChanged);
            // 
            // TheFirstPayment
            // 
            this.TheFirstPayment.AllowPart = true;
            this.TheFirstPayment.AutoNumber = false;
            this.TheFirstPayment.CaptionLenght = 18;
            this.TheFirstPayment.CaptionWidth = 125;
            this.TheFirstPayment.ClearOnNew = false;
            this.TheFirstPayment.Formatetype = IFormatetype.Custom;
            this.TheFirstPayment.Id = "00000000-0000-0000-0000-000000000005";
            this.TheFirstPayment.IsNeeded = false;
            this.TheFirstPayment.IsUnique = false;
            this.TheFirstPayment.KeyTip = "";
            this.TheFirstPayment.Location = new System.Drawing.Point(206, 9);
            this.TheFirstPayment.MinimumSize = new System.Drawing.Size(100, 21);
            this.TheFirstPayment.Name = "TheFirstPayment";
            this.TheFirstPayment.Number = 0D;
            this.TheFirstPayment.NumberCustomFormat = "0.00";
            this.TheFirstPayment.PassChar = '\0';
            this.TheFirstPayment.RelatedLabel = null;
            this.TheFirstPayment.ReserveWord = "";
            this.TheFirstPayment.SaveInField = "";
            this.TheFirstPayment.Size = new System.Drawing.Size(152, 21);
            this.TheFirstPayment.TabIndex = 19;
            this.TheFirstPayment.Text = "Первый платеж/ First payment";
            this.TheFirstPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TheFirstPayment.TextEditorWidth = 146;
            this.TheFirstPayment.Value = "Первый платеж/ First payment";
            this.TheFirstPayment.Word = "Первый платеж/ First payment";
            // 
            // bSetAll
            // 
            this.bSetAll.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.bSetAll.Id = "00000000-0000-0000-0000-000000000006";
            this.bSetAll.Location = new System.Drawing.Point(359, 9);
            this.bSetAll.MyCommand = "";
            this.bSetAll.Name = "bSetAll";
            this.bSetAll.Size = new System.Drawing.Size(75, 23);
            this.bSetAll.StartLocation = new System.Drawing.Point(0, 0);
            this.bSetAll.TabIndex = 20;
            this.bSetAll.Text = "Все/All";
            this.bSetAll.Word = "Все/All";
            this.bSetAll.Click += new System.EventHandler(this.bSetClick);
            // 
            // TheFinalPayments
            // 
            this.TheFinalPayments.AllowPart = true;
            this.TheFinalPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TheFinalPayments.AutoNumber = false;
            this.TheFinalPayments.CaptionLenght = 18;
            this.TheFinalPayments.CaptionWidth = 125;
            this.TheFinalPayments.ClearOnNew = false;
            this.TheFinalPayments.Formatetype = IFormatetype.Ammount;
            this.TheFinalPayments.Id = "00000000-0000-0000-0000-000000000007";
            this.TheFinalPayments.IsNeeded = false;
            this.TheFinalPayments.IsUnique = false;
            this.TheFinalPayments.KeyTip = "";
            this.TheFinalPayments.Location = new System.Drawing.Point(10, 367);
            this.TheFinalPayments.MinimumSize = new System.Drawing.Size(100, 21);
            this.TheFinalPayments.Name = "TheFinalPayments";
            this.TheFinalPayments.Number = 0;
            this.TheFinalPayments.NumberCustomFormat = "0.00";
            this.TheFinalPayments.PassChar = '\0';
            this.TheFinalPayments.RelatedLabel = null;
            this.TheFinalPayments.ReserveWord = "";
            this.TheFinalPayments.SaveInField = "";
            this.TheFinalPayments.Size = new System.Drawing.Size(217, 21);
            this.TheFinalPayments.TabIndex = 21;
            this.TheFinalPayments.Text = "0";
            this.TheFinalPayments.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TheFinalPayments.TextEditorWidth = 211;
            this.TheFinalPayments.Value = "0";
            this.TheFinalPayments.Word = "Сумма платежей/ Payments total";
            // 
            // UdZoom
            // 
            this.UdZoom.FontStyle = System.Drawing.FontStyle.Regular;
            this.UdZoom.FormatProvider = null;
            this.UdZoom.Id = "00000000-0000-0000-0000-000000000008";
            this.UdZoom.IntValue = 1;
            this.UdZoom.KeyTip = "";
            this.UdZoom.Location = new System.Drawing.Point(10, 38);
            this.UdZoom.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.UdZoom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UdZoom.Name = "NumDays";
            this.UdZoom.Size = new System.Drawing.Size(146, 21);
            this.UdZoom.TabIndex = 35;
            this.UdZoom.TextEditorWidth = 123;
            this.UdZoom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UdZoom.Word = "Число дней в платеже/Days qty";
            this.UdZoom.ValueChanged += new System.EventHandler(this.numStepValueChanged);
            // 
            // TheRatePayments
            // 
            this.TheRatePayments.AllowPart = false;
            this.TheRatePayments.AutoNumber = false;
            this.TheRatePayments.ClearOnNew = true;
            this.TheRatePayments.DefaultValue = 0D;
            this.TheRatePayments.FormatCostom = "0.00";
            this.TheRatePayments.FormatType = IFormatetype.Custom;
            this.TheRatePayments.Id = "00000000-0000-0000-0000-000000000009";
            this.TheRatePayments.IsNeeded = false;
            this.TheRatePayments.IsUnique = false;
            this.TheRatePayments.KeyTip = "y9031:";
            this.TheRatePayments.LabelText = "Шаблон платежей/Payments template";
            this.TheRatePayments.Location = new System.Drawing.Point(193, 38);
            this.TheRatePayments.MaxLength = 256;
            this.TheRatePayments.Name = "TheRatePayments";
            this.TheRatePayments.RelatedLabel = null;
            this.TheRatePayments.ReserveWord = "";
            this.TheRatePayments.SaveInField = "";
            this.TheRatePayments.Size = new System.Drawing.Size(302, 21);
            this.TheRatePayments.TabIndex = 36;
            this.TheRatePayments.Text = "";
            this.TheRatePayments.TextEditorWidth = 197;
            this.TheRatePayments.Value = 1D;
            this.TheRatePayments.Word = "Шаблон платежей/Payments template";
            // 
            // FrmRatedPayments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 397);
            this.Name = "FrmRatedPayments";
            this.Text = "Составление графика платежей/ Creation of payments";
            this.Word = "Составление графика платежей/ Creation of payments";
            this.Load += new System.EventHandler(this.FrmRatedPaymentsLoad);
            this.Shown += new System.EventHandler(this.FrmRatedPaymentsShown);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdZoom)).EndInit();
            this.
                ResumeLayout(false);
            this.DataGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(ThisGridAfterCommitEdit);
        }

        /// <summary>
        /// Keeps the total box in step with hand edits; this handler is attached at the end of
        /// InitializeComponent.
        /// </summary>
        private void ThisGridAfterCommitEdit(object sender, TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            TheFinalPayments.Number = DataGrid.Total("FRatePayments");
        }


        public ObdavoEditPayments MyBtn
        {
            get { return thisBtn; }
            set { thisBtn = value; }
        }

        private void TheFirstPaymentChanged(object sender, EventArgs e)
        {
            // Caps the installment at the button's full total; unlike the other calculations, this
            // one does not subtract the first payment.
            if (TheFirstPayment.Number > thisBtn.TotalControl.Number) TheFirstPayment.Number = thisBtn.TotalControl.Number;
        }

        private void BtCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        private void BTOKClick(object sender, EventArgs e)
        {
            // The grid must add up to the button's total, less its first payment when one exists.
            double thisRemainingAmount = thisBtn.TotalControl.Number;
            if (MyBtn.FirstPayment != null) thisRemainingAmount = thisRemainingAmount - MyBtn.FirstPayment.Number;
            // The schedule is accepted only when the grid total equals the amount due less any
            // first payment, but for the rounding left by adding fractions.
            if (Math.Abs(TheFinalPayments.Number - thisRemainingAmount) > 0.000001)
            {
                Classes.Functions.MsgBox("К сожалению, сумма платежей не равна сумме к оплате/Sory! can't accept sum of payments...");
                return;
            }
            // Handing the grid to the button is how the schedule leaves the form; Cancel closes
            // without doing so.
            MyBtn.MyGrid = DataGrid;
            Close();
        }

        private void FrmRatedPaymentsShown(object sender, EventArgs e)
        {
            TheFinalPayments.Number = DataGrid.Total("FRatePayments");
            if (NeedRecalc) UdZoom.Value = 5;
        }

        private void FrmRatedPaymentsLoad(object sender, EventArgs e)
        {
            // This handler dereferences thisBtn, so MyBtn must be assigned before the form loads.
            TheFirstPayment.ValueChanged += TheFirstPaymentChanged;
            DataTable TheData = Classes.Functions.GetTable("SELECT ID, FShortName FROM y9023 ORDER BY ID", DataAccessingType.LocalIndepended);
            CmbCurrency.SetField("FShortName");
            // The combo's term column depends on the program language.
            if (Classes.ProgramLanguage.IsSecondLang) CmbCurrency.SetTerm("FGoodsPrice2"); else CmbCurrency.SetTerm("FRealPrice");
            CmbCurrency.LoadFromDataTable(TheData);
        }

        /// <summary>
        /// Rebuilds the grid; TheFirstPayment holds the per-row installment, and rows are written
        /// until the remaining amount is covered.
        /// </summary>
        private void GeneratePayments()
        {
            // A zero or negative installment would never reduce RemainingAmount, and the loop
            // below would not end, so no schedule is built for such values.
            if (TheFirstPayment.Number <= 0) return;
            // The pattern row is chosen by the combo's ValueFind, joined into the SQL text; when
            // nothing matches, the grid is left as it was.
            DataTable thePattern = Classes.Functions.GetTable("SELECT ID, FTypeOfPayments, FFreqPaym FROM y9031 WHERE ProceDocuments=" + CmbCurrency.ValueFind,
                                                        DataAccessingType.LocalIndepended);
            if (thePattern.Rows.Count == 0) return;
            // FTypeOfPayments is the number of units each date step advances; FFreqPaym picks the
            // unit in the switch below.
            int PaymentType = (int)Classes.Functions.CNumber(thePattern.Rows[0]["FTypeOfPayments"]);
            DataGrid.Rows.Clear();
            DataGrid.SetRowsCount(0);
            double RemainingAmount = thisBtn.TotalControl.Number;
            if (MyBtn.FirstPayment != null) RemainingAmount = RemainingAmount - MyBtn.FirstPayment.Number;
            DateTime DateToUse = MyBtn.DateControl.Value;
            int PaymentCode = (int) Classes.Functions.CNumber(thePattern.Rows[0]["FFreqPaym"]);
            while (RemainingAmount > 0)
            {
                // Each row gets the full installment, or on the last row whatever is left; for
                // example, 1000 due with an installment of 300 gives rows of 300, 300, 300 and
                // 100.
                if (RemainingAmount>= TheFirstPayment.Number)
                    DataGrid["FRatePayments", DataGrid.Rows.Count - 1] = TheFirstPayment.Number;
                else DataGrid["FRatePayments", DataGrid.Rows.Count - 1] = RemainingAmount;
                DataGrid["FDocCreatingDate", DataGrid.Rows.Count - 1] = DateToUse;
                switch (PaymentCode)
                {
                    // Codes 1, 2 and 3 step by months, days and weeks; with any other code, every
                    // row keeps the start date.
                    case 1: DateToUse = DateTimeOperations.AddMonth(ref DateToUse, PaymentType); break;
                    case 2: DateToUse = DateTimeOperations.AddDay(ref DateToUse, PaymentType); break;
                    case 3: DateToUse = DateTimeOperations.AddWeek(ref DateToUse, PaymentType); break;
                }
                DataGrid.SetRowsCount(DataGrid.Rows.Count);
                RemainingAmount = RemainingAmount - TheFirstPayment.Number;
            }
            TheFinalPayments.Number = DataGrid.Total("FRatePayments");
        }

        private void bSetClick(object sender, EventArgs e)
        {
            // Rounds the typed installment using the template value from TheRatePayments before
            // regenerating.
            TheFirstPayment.Number = Classes.Functions.MathRoundUpNumber(TheFirstPayment.Number, TheRatePayments.Value);
            GeneratePayments();
        }

        private void AnyControlKeyUp(object sender, KeyEventArgs e)
        {
            // Removing rows with the Delete key changes the sum, so the total is recomputed on
            // that key.
            if (e.KeyCode == Keys.Delete) TheFinalPayments.Number = DataGrid.Total("FRatePayments");
        }

        private void numStepValueChanged(object sender, EventArgs e)
        {
            if (InLoad) return;
            double thisRemainingAmount = thisBtn.TotalControl.Number;
            if (MyBtn.FirstPayment != null) thisRemainingAmount = thisRemainingAmount - MyBtn.FirstPayment.Number;
            // The count ranges from 1 to 1000, so the division never hits zero; for example, 1000
            // over 3 gives about 333.33 before rounding with the template value.
            TheFirstPayment.Number = Classes.Functions.MathRoundUpNumber(thisRemainingAmount / (double)UdZoom.Value, TheRatePayments.Value);
            GeneratePayments();
        }

        private void CmbCurrencyCvChanged(object sender, EventArgs e)
        {
            // Another combo entry selects another pattern row, so the schedule is rebuilt.
            GeneratePayments();
        }
    }
}
