#pragma warning disable

namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// 2021 تعریف انواع مرخصی سال 
    /// </summary>
    public partial class FrmVacationsTypes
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
			this.XTitle = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.XCode = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			this.XGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.XFormula = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.XUnit = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.XGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// BtnPrint
			// 
			this.BtnPrint.Location = new System.Drawing.Point(439, 61);
			// 
			// XTitle
			// 
			this.XTitle.ClearOnNew = true;
			this.XTitle.Id = "00000000-0000-0000-0000-000000000001";
			this.XTitle.IsNeeded = true;
			this.XTitle.IsUnique = true;
			this.XTitle.KeyTip = "K";
			this.XTitle.LabelText = "title";
			this.XTitle.Location = new System.Drawing.Point(10, 40);
			this.XTitle.MaxLength = 256;
			this.XTitle.Name = "XTitle";
			this.XTitle.RelatedLabel = null;
			this.XTitle.ReserveWord = "";
			this.XTitle.SaveInField = "title";
			this.XTitle.Size = new System.Drawing.Size(394, 21);
			this.XTitle.TabIndex = 4;
			this.XTitle.TextEditorWidth = 289;
			this.XTitle.ValueEquation = "";
			this.XTitle.Word = "title";
			// 
			// XCode
			// 
			this.XCode.AllowNegative = true;
			this.XCode.AllowPart = true;
			this.XCode.AutoNumber = true;
			this.XCode.ClearOnNew = true;
			this.XCode.DefaultValue = 0D;
			this.XCode.FormatCostom = "f0";
			this.XCode.FormatType = IFormatetype.Custom;
			this.XCode.Id = "00000000-0000-0000-0000-000000000002";
			this.XCode.IsNeeded = true;
			this.XCode.IsUnique = true;
			this.XCode.KeyTip = "K";
			this.XCode.LabelText = "id";
			this.XCode.Location = new System.Drawing.Point(10, 11);
			this.XCode.MaxLength = 256;
			this.XCode.Name = "XCode";
			this.XCode.RelatedLabel = null;
			this.XCode.ReserveWord = "";
			this.XCode.SaveInField = "id";
			this.XCode.Size = new System.Drawing.Size(267, 21);
			this.XCode.TabIndex = 5;
			this.XCode.TextEditorWidth = 162;
			this.XCode.Value = 0D;
			this.XCode.ValueEquation = "";
			this.XCode.Word = "id";
			// 
			// XGrid1
			// 
            this.XGrid1.AfectRowSaveEvent = false;
            this.XGrid1.AllowAddRows = true;
            this.XGrid1.AllowDeleteRows = true;
            this.XGrid1.AllowUserToSortData = true;
            this.XGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | (System.Windows.Forms.AnchorStyles.Bottom | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)))));
            this.XGrid1.AutoLoadData = true;
            this.XGrid1.AutoSaveData = true;
            this.XGrid1.BackColor = System.Drawing.SystemColors.Window;
            this.XGrid1.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.System;
            this.XGrid1.ClearOnNew = true;
            this.XGrid1.CurrencyField = "";
            this.XGrid1.DefaultCol.CellStyle = this.iGCellStyle1;
            this.XGrid1.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.XGrid1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.XGrid1.DefaultRow.Height = 20;
            this.XGrid1.IsNeeded = true;
            this.XGrid1.Location = new System.Drawing.Point(10, 127);
            this.XGrid1.MainField = "myid";
            this.XGrid1.MinRowsCount = 100;
            this.XGrid1.Name = "XGrid1";
            this.XGrid1.NeedToSetChange = true;
            this.XGrid1.ReadOnly = false;
            this.XGrid1.Readonly = false;
            this.XGrid1.RecordGuideField = "";
            this.XGrid1.RowTextCol.CellStyle = this.iGCellStyle2;
            this.XGrid1.SaveinTable = "tbl_vacations_types";
            this.XGrid1.SetEditOnSelect = false;
            this.XGrid1.ShowNumbers = true;
            this.XGrid1.Size = new System.Drawing.Size(519, 152);
            this.XGrid1.TabIndex = 6;
            this.XGrid1.TreeCol = null;
            this.XGrid1.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.XGrid1.UseProgramStyle = true;
            this.XGrid1.WindowKey = "";
            this.XGrid1.Word = "";
			// 
			// XFormula
			// 
			this.XFormula.ClearOnNew = true;
			this.XFormula.Id = "00000000-0000-0000-0000-000000000003";
			this.XFormula.IsNeeded = false;
			this.XFormula.IsUnique = true;
			this.XFormula.KeyTip = "K";
			this.XFormula.LabelText = "formula";
			this.XFormula.Location = new System.Drawing.Point(10, 69);
			this.XFormula.MaxLength = 256;
			this.XFormula.Name = "XFormula";
			this.XFormula.RelatedLabel = null;
			this.XFormula.ReserveWord = "";
			this.XFormula.SaveInField = "formula";
			this.XFormula.Size = new System.Drawing.Size(296, 21);
			this.XFormula.TabIndex = 4;
			this.XFormula.TextEditorWidth = 191;
			this.XFormula.ValueEquation = "";
			this.XFormula.Word = "formula";
			// 
			// XUnit
			// 
            this.XUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.XUnit.ClearOnNew = true;
			this.XUnit.Id = "00000000-0000-0000-0000-000000000004";
			this.XUnit.IsNeeded = false;
			this.XUnit.IsUnique = false;
			this.XUnit.KeyTip = "K";
			this.XUnit.LabelText = "unit_text";
			this.XUnit.Location = new System.Drawing.Point(10, 98);
			this.XUnit.MaxLength = 256;
			this.XUnit.Name = "XUnit";
			this.XUnit.RelatedLabel = null;
			this.XUnit.ReserveWord = "";
			this.XUnit.SaveInField = "unit_text";
			this.XUnit.Size = new System.Drawing.Size(519, 21);
			this.XUnit.TabIndex = 4;
			this.XUnit.TextEditorWidth = 414;
			this.XUnit.ValueEquation = "";
			this.XUnit.Word = "unit_text";
			// 
			// FrmVacationsTypes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(536, 317);
			this.Controls.Add(this.XCode);
			this.Controls.Add(this.XTitle);
			this.Controls.Add(this.XGrid1);
			this.Controls.Add(this.XFormula);
			this.Controls.Add(this.XUnit);
			this.Name = "FrmVacationsTypes";
			this.SaveInTable = "tbl_main";
			this.Text = "2021 تعریف انواع مرخصی سال ";
			this.Word = "2021 تعریف انواع مرخصی سال ";
			this.FormWillBeLoad += new System.EventHandler(this.FrmVacationsTypes_FormWillBeLoad);
			this.Controls.SetChildIndex(this.XUnit, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.XFormula, 0);
			this.Controls.SetChildIndex(this.XGrid1, 0);
			this.Controls.SetChildIndex(this.XTitle, 0);
			this.Controls.SetChildIndex(this.XCode, 0);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.XGrid1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		
		private Dalratra.Controls.EnterDataDalratra.XtrDataText XTitle;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber XCode;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid XGrid1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText XFormula;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText XUnit;
    }
}
