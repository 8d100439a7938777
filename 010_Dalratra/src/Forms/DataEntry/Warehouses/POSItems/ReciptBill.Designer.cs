using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
    partial class ReciptBill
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
            this.gridBills = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.gridBillsDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridBillsDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridBillsRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.btnApply = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.numPaid = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.numberButtons = new Dalratra.Controls.EnterDataXtra.NumberButtons();
            this.numRemaining = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.chkInvoiceDocs = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.chkReceiptDocs = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.btnExit = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBills)).BeginInit();
            this.SuspendLayout();
            // 
            // gridBills
            // 
            this.gridBills.AfectRowSaveEvent = false;
            this.gridBills.AllowAddRows = false;
            this.gridBills.AllowDeleteRows = false;
            this.gridBills.AllowUserToSortData = true;
            this.gridBills.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridBills.AutoLoadData = true;
            this.gridBills.AutoSaveData = true;
            this.gridBills.BackColor = System.Drawing.Color.DodgerBlue;
            this.gridBills.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.gridBills.ClearOnNew = true;
            this.gridBills.CurrencyField = string.Empty;
            this.gridBills.DefaultCol.CellStyle = this.gridBillsDefaultCellStyle;
            this.gridBills.DefaultCol.ColHdrStyle = this.gridBillsDefaultColHdrStyle;
            this.gridBills.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridBills.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridBills.Header.Height = 30;
            this.gridBills.IsNeeded = true;
            this.gridBills.Location = new System.Drawing.Point(12, 44);
            this.gridBills.MainField = string.Empty;
            this.gridBills.MinRowsCount = 0;
            this.gridBills.Name = "gridBills";
            this.gridBills.NeedToSetChange = true;
            this.gridBills.NewRowAddedEnabled = false;
            this.gridBills.ProgrammerManage = false;
            this.gridBills.ReadOnly = true;
            this.gridBills.RecordGuideField = string.Empty;
            this.gridBills.RowTextCol.CellStyle = this.gridBillsRowTextColCellStyle;
            this.gridBills.SaveinTable = string.Empty;
            this.gridBills.ShowControlsInAllCells = false;
            this.gridBills.ShowNumbers = true;
            this.gridBills.Size = new System.Drawing.Size(478, 247);
            this.gridBills.TabIndex = 1;
            this.gridBills.ToolTipField = null;
            this.gridBills.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridBills.UseProgramStyle = true;
            this.gridBills.WindowKey = string.Empty;
            this.gridBills.Word = "";
            this.gridBills.AfterHeaderClickEvent += new System.EventHandler(this.gridBills_AfterHeaderClickEvent);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnApply.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Id = Str(1223082);
            this.btnApply.Location = new System.Drawing.Point(496, 258);
            this.btnApply.MyCommand = FormCommand.None;
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(229, 62);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "رسید و پرداخت";
            this.btnApply.Word = "رسید و پرداخت";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // numPaid
            // 
            this.numPaid.AllowNegative = true;
            this.numPaid.AllowPart = true;
            this.numPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numPaid.AutoNumber = false;
            this.numPaid.CharsList = string.Empty;
            this.numPaid.ClearOnNew = true;
            this.numPaid.DefaultValue = 0D;
            this.numPaid.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numPaid.FormatCostom = "{0:###,###,####}";
            this.numPaid.FormatType = IFormatetype.Custom;
            this.numPaid.Id = Str(1223158);
            this.numPaid.IsNeeded = false;
            this.numPaid.IsUnique = false;
            this.numPaid.IsUniqueMessage = "مبلغ تسویه با این مشخصات قبلاً تعریف شده است ، لطفاً اطلاعات را اصلاح کنید";
            this.numPaid.IsUniqueMessageOnload = "تسویه داده شده به ریال";
            this.numPaid.Location = new System.Drawing.Point(12, 300);
            this.numPaid.MaxLength = 256;
            this.numPaid.Name = "numPaid";
            this.numPaid.RelatedLabel = null;
            this.numPaid.ReserveWord = string.Empty;
            this.numPaid.SaveInField = string.Empty;
            this.numPaid.Size = new System.Drawing.Size(321, 31);
            this.numPaid.TabIndex = 3;
            this.numPaid.TabOrder = 252;
            this.numPaid.Value = 0D;
            this.numPaid.ValueEquation = string.Empty;
            this.numPaid.Word = "تسویه داده شده به ریال";
            this.numPaid.ValueChanged += new System.EventHandler(this.numPaid_ChangedState);
            // 
            // numberButtons
            // 
            this.numberButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numberButtons.AutoSentKey = true;
            this.numberButtons.Font = new System.Drawing.Font("B Yekan", 18F, System.Drawing.FontStyle.Bold);
            this.numberButtons.ForeColor = System.Drawing.SystemColors.ControlText;
            this.numberButtons.Location = new System.Drawing.Point(496, 12);
            this.numberButtons.Name = "numberButtons";
            this.numberButtons.Size = new System.Drawing.Size(231, 243);
            this.numberButtons.StyleColor = System.Drawing.Color.Wheat;
            this.numberButtons.StyleColor2 = System.Drawing.Color.DodgerBlue;
            this.numberButtons.TabIndex = 59;
            // 
            // numRemaining
            // 
            this.numRemaining.AllowNegative = true;
            this.numRemaining.AllowPart = true;
            this.numRemaining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.numRemaining.AutoNumber = false;
            this.numRemaining.CharsList = string.Empty;
            this.numRemaining.ClearOnNew = true;
            this.numRemaining.DefaultValue = 0D;
            this.numRemaining.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numRemaining.FormatCostom = "{0:###,###,####}";
            this.numRemaining.FormatType = IFormatetype.Custom;
            this.numRemaining.Id = Str(1223250);
            this.numRemaining.IsNeeded = false;
            this.numRemaining.IsUnique = false;
            this.numRemaining.IsUniqueMessage = "مبلغ تسویه با این مشخصات قبلاً تعریف شده است ، لطفاً اطلاعات را اصلاح کنید";
            this.numRemaining.IsUniqueMessageOnload = "مانده فاکتور";
            this.numRemaining.Location = new System.Drawing.Point(12, 335);
            this.numRemaining.MaxLength = 256;
            this.numRemaining.Name = "numRemaining";
            this.numRemaining.ProgrammerManage = true;
            this.numRemaining.RelatedLabel = null;
            this.numRemaining.ReserveWord = string.Empty;
            this.numRemaining.SaveInField = string.Empty;
            this.numRemaining.Size = new System.Drawing.Size(321, 31);
            this.numRemaining.TabIndex = 60;
            this.numRemaining.TabOrder = 252;
            this.numRemaining.Value = 0D;
            this.numRemaining.ValueEquation = string.Empty;
            this.numRemaining.Word = "مانده فاکتور";
            // 
            // chkInvoiceDocs
            // 
            this.chkInvoiceDocs.AutoSize = true;
            this.chkInvoiceDocs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInvoiceDocs.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkInvoiceDocs.Id = Str(1223342);
            this.chkInvoiceDocs.Location = new System.Drawing.Point(12, 10);
            this.chkInvoiceDocs.Name = "chkInvoiceDocs";
            this.chkInvoiceDocs.Size = new System.Drawing.Size(168, 23);
            this.chkInvoiceDocs.TabIndex = 61;
            this.chkInvoiceDocs.Text = "سند فاکتور";
            this.chkInvoiceDocs.Word = "سند فاکتور";
            this.chkInvoiceDocs.CheckedChanged += new System.EventHandler(this.chkInvoiceDocs_CheckedChanged);
            // 
            // chkReceiptDocs
            // 
            this.chkReceiptDocs.AutoSize = true;
            this.chkReceiptDocs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkReceiptDocs.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkReceiptDocs.Id = Str(1223440);
            this.chkReceiptDocs.Location = new System.Drawing.Point(281, 10);
            this.chkReceiptDocs.Name = "chkReceiptDocs";
            this.chkReceiptDocs.Size = new System.Drawing.Size(168, 23);
            this.chkReceiptDocs.TabIndex = 61;
            this.chkReceiptDocs.Text = "سند وصول";
            this.chkReceiptDocs.Word = "سند وصول";
            this.chkReceiptDocs.CheckedChanged += new System.EventHandler(this.chkReceiptDocs_CheckedChanged);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Font = new System.Drawing.Font("B Yekan", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Id = Str(1223540);
            this.btnExit.Location = new System.Drawing.Point(496, 328);
            this.btnExit.MyCommand = FormCommand.CloseForm;
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(229, 35);
            this.btnExit.TabIndex = 62;
            this.btnExit.Text = "خروج";
            this.btnExit.Word = "خروج";
            // 
            // ReciptBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 372);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.chkReceiptDocs);
            this.Controls.Add(this.chkInvoiceDocs);
            this.Controls.Add(this.numRemaining);
            this.Controls.Add(this.numberButtons);
            this.Controls.Add(this.numPaid);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.gridBills);
            this.Font = new System.Drawing.Font("B Yekan", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = Str(1223616);
            this.Text = "رسید و پرداخت";
            this.Word = "رسید و پرداخت";
            this.FormWillBeLoad += new System.EventHandler(this.ReciptBill_FormWillBeLoad);
            this.Load += new System.EventHandler(this.ReciptBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridBills)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid gridBills;
        private TenTec.Windows.iGridLib.iGCellStyle gridBillsDefaultCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridBillsDefaultColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridBillsRowTextColCellStyle;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnApply;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numPaid;
        private Dalratra.Controls.EnterDataXtra.NumberButtons numberButtons;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numRemaining;
        private Dalratra.Controls.Ribbon.XtrCheckBox chkInvoiceDocs;
        private Dalratra.Controls.Ribbon.XtrCheckBox chkReceiptDocs;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnExit;
    }
}
