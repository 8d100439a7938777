#pragma warning disable 1591

namespace Dalratra.Controls.EnterData.RatedForms
{
    partial class RelatedRent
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
            this.components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.BTCancel = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.BTOK = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            this.Tv = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CBKind = new Dalratra.Controls.EnterData.EnterComboData();
            this.ObdavoButton1 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.NMPay = new Dalratra.Controls.EnterData.EnterNumberData();
            this.NMCount = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMCount)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.NMCount);
            this.obdavoPanel1.Controls.Add(this.NMPay);
            this.obdavoPanel1.Controls.Add(this.ObdavoButton1);
            this.obdavoPanel1.Controls.Add(this.CBKind);
            this.obdavoPanel1.Controls.Add(this.obdavoLabel1);
            this.obdavoPanel1.Controls.Add(this.Tv);
            this.obdavoPanel1.Controls.Add(this.BTCancel);
            this.obdavoPanel1.Controls.Add(this.BTOK);
            this.obdavoPanel1.Size = new System.Drawing.Size(505, 478);
            // 
            // BTCancel
            // 
            this.BTCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BTCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTCancel.ObdavoAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTCancel.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("M-Cancel", null)});
            this.BTCancel.Location = new System.Drawing.Point(259, 433);
            this.BTCancel.MyCommand = "";
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new System.Drawing.Size(112, 36);
            this.BTCancel.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("M-Cancel", null)});
            this.BTCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.BTCancel.TabIndex = 15;
            this.BTCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTCancel.Word = "Cancel";
            this.BTCancel.Click += new System.EventHandler(this.BTCancel_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BTOK.ObdavoAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.BTOK.Location = new System.Drawing.Point(384, 433);
            this.BTOK.MyCommand = "";
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new System.Drawing.Size(112, 36);
            this.BTOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("M-OK", null)});
            this.BTOK.StartLocation = new System.Drawing.Point(0, 0);
            this.BTOK.TabIndex = 14;
            this.BTOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.BTOK.Word = "Save";
            this.BTOK.Click += new System.EventHandler(this.BTOK_Click);
            // 
            // Tv
            // 
            this.Tv.AllowAddRows = true;
            this.Tv.AllowDeleteRow = true;
            this.Tv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Tv.AutoFillColumnSize = false;
            this.Tv.AutoLoadFormData = true;
            this.Tv.AutoRecalc = true;
            this.Tv.AutoSaveWithForm = true;
            this.Tv.CurrentID = "";
            this.Tv.DefaultCol.CellStyle = this.iGCellStyle1;
            this.Tv.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.Tv.EntersColumns = new string[0];
            this.Tv.FieldsToFill = "";
            this.Tv.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Tv.Header.Height = 20;
            this.Tv.IDField = "MyID";
            this.Tv.IsNeeded = false;
            this.Tv.KeyField = "";
            this.Tv.Location = new System.Drawing.Point(8, 108);
            this.Tv.MainField = "PT_Cost";
            this.Tv.Name = "Tv";
            this.Tv.ReCalcMyForm = false;
            this.Tv.RowHieght = 16;
            this.Tv.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5});
            this.Tv.RowsCount = 0;
            this.Tv.RowTextCol.CellStyle = this.iGCellStyle2;
            this.Tv.SaveInTable = "RatedMangeTemp";
            this.Tv.Size = new System.Drawing.Size(489, 319);
            this.Tv.TabIndex = 16;
            this.Tv.UseUltraColors = true;
            this.Tv.Word = "";
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoLabel1.Location = new System.Drawing.Point(9, 80);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(487, 21);
            this.obdavoLabel1.TabIndex = 17;
            this.obdavoLabel1.Text = "obdavoLabel1";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "The price";
            // 
            // CBKind
            // 
            this.CBKind.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CBKind.IsNeeded = false;
            this.CBKind.LoadFromTable = "";
            this.CBKind.Location = new System.Drawing.Point(10, 9);
            this.CBKind.MinimumSize = new System.Drawing.Size(150, 21);
            this.CBKind.Name = "CBKind";
            this.CBKind.SaveInField = "";
            this.CBKind.Size = new System.Drawing.Size(194, 21);
            this.CBKind.TabIndex = 18;
            this.CBKind.TermValueMember = "";
            this.CBKind.TextBoxWidth = 64;
            this.CBKind.ValueText = "";
            this.CBKind.ValueType = ComboValueType.Text;
            this.CBKind.Word = "Into the year";
            // 
            // ObdavoButton1
            // 
            this.ObdavoButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.ObdavoButton1.Location = new System.Drawing.Point(418, 7);
            this.ObdavoButton1.MyCommand = "";
            this.ObdavoButton1.Name = "ObdavoButton1";
            this.ObdavoButton1.Size = new System.Drawing.Size(75, 23);
            this.ObdavoButton1.StartLocation = new System.Drawing.Point(0, 0);
            this.ObdavoButton1.TabIndex = 20;
            this.ObdavoButton1.Word = "Add";
            this.ObdavoButton1.Click += new System.EventHandler(this.ObdavoButton1_Click);
            // 
            // NMPay
            // 
            this.NMPay.AllowPart = true;
            this.NMPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NMPay.AutoNumber = false;
            this.NMPay.CaptionLenght = 18;
            this.NMPay.CaptionWidth = 125;
            this.NMPay.ClearOnNew = false;
            this.NMPay.Formatetype = IFormatetype.Ammount;
            this.NMPay.IsNeeded = false;
            this.NMPay.IsUnique = false;
            this.NMPay.Location = new System.Drawing.Point(9, 441);
            this.NMPay.MinimumSize = new System.Drawing.Size(100, 21);
            this.NMPay.Name = "NMPay";
            this.NMPay.Number = 0;
            this.NMPay.NumberCustomFormat = "#,##0.##################";
            this.NMPay.PassChar = '\x0';
            this.NMPay.ReserveWord = "";
            this.NMPay.SaveInField = "";
            this.NMPay.Size = new System.Drawing.Size(217, 21);
            this.NMPay.TabIndex = 21;
            this.NMPay.Text = "The price";
            this.NMPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NMPay.TextBoxWidth = 211;
            this.NMPay.Value = "The price";
            this.NMPay.Word = "The price";
            // 
            // NMCount
            // 
            this.NMCount.IntValue = 1;
            this.NMCount.Location = new System.Drawing.Point(259, 9);
            this.NMCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.NMCount.Name = "NMCount";
            this.NMCount.Size = new System.Drawing.Size(148, 21);
            this.NMCount.TabIndex = 22;
            this.NMCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NMCount.TextBoxWidth = 125;
            this.NMCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NMCount.Word = "Number of installments";
            // 
            // RelatedRent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 478);
            this.CommandToExecute = "CALCCOST";
            this.Word = "The price";
            this.Load += new System.EventHandler(this.RelatedRent_Load_1);
            this.Shown += new System.EventHandler(this.RelatedRent_Shown);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NMCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Dalratra.Controls.Ribbon.ObdavoButton BTCancel;
        public Dalratra.Controls.ForProgram.ObdavoOKButton BTOK;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
        public Dalratra.Controls.EnterData.EnterDataGrid Tv;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private Dalratra.Controls.Ribbon.ObdavoNumeric NMCount;
        private EnterNumberData NMPay;
        private EnterComboData CBKind;
        private Dalratra.Controls.Ribbon.ObdavoButton ObdavoButton1;
    }
}
#pragma warning restore 1591
