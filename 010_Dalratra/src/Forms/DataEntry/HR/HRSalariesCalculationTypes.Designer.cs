namespace Dalratra.Forms.DataEntry.HR
{
	public partial class HRSalariesCalculationTypes : InheritsDalratra.FormDataEntryDalratra
	{
		private System.ComponentModel.IContainer components;
		private Controls.EnterDataXtra.XtrDataNumber Codes;
		private Controls.EnterDataDalratra.XtrDataText Title;
		private Controls.EnterDataDalratra.XtrDataText Comment;
		private Controls.EnterDataDalratra.XtrDataCombo SalaryCalculationCode;
		private Controls.EnterDataXtra.XtrDataNumeric Degree;
		private Controls.EnterDataXtra.XtrEnterDataGrid DetailGrid;
		private TenTec.Windows.iGridLib.iGCellStyle iGridEnterDataColItem;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGridEnterDataColHdr;
		private TenTec.Windows.iGridLib.iGCellStyle iGridEnterDataReadOnlyColItem;
		private Controls.EnterDataXtra.XtrDataDate Date;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			Codes = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			Title = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			Comment = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			SalaryCalculationCode = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			Degree = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			DetailGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.iGridEnterDataColItem = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGridEnterDataColHdr = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGridEnterDataReadOnlyColItem = new TenTec.Windows.iGridLib.iGCellStyle(true);
			Date = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Degree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// BtnClose
			// 
			this.BtnClose.Location = new System.Drawing.Point(580, 369);

			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(486, 369);

			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(392, 369);

			// 
			// BtnNew
			// 
			this.BtnNew.Location = new System.Drawing.Point(298, 369);

			// 
			// BtnInsert
			// 
			this.BtnInsert.Location = new System.Drawing.Point(204, 369);

			// 
			// BtnPrint
			// 
			this.BtnPrint.Location = new System.Drawing.Point(110, 369);

			// 
			// Codes
			// 
			Codes.AllowNegative = true;
			Codes.AllowPart = true;
			Codes.AutoNumber = true;
			Codes.CharsList = "";
			Codes.ClearOnNew = true;
			Codes.DefaultValue = 0D;
			Codes.FormatCostom = "#0";
			Codes.FormatType = IFormatetype.Custom;
			Codes.InvalidMessage = "";
			Codes.IsNeeded = true;
			Codes.IsUnique = true;
			Codes.IsUniqueMessage = "";
			Codes.LabelText = "کد";
			Codes.Location = new System.Drawing.Point(10, 9);
			Codes.MaxLength = 256;
			Codes.Name = "Codes";
			Codes.RelatedLabel = null;
			Codes.ReserveWord = "";
			Codes.SaveInField = "Codes";
			Codes.Size = new System.Drawing.Size(219, 21);
			Codes.TabIndex = 6;
			Codes.TextEditorWidth = 144;
			Codes.Value = 0D;
			Codes.ValueEquation = "";
			Codes.Word = "کد";
			// 
			// Title
			// 
			Title.CharsList = "";
			Title.ClearOnNew = true;
			Title.InvalidMessage = "";
			Title.IsNeeded = false;
			Title.IsUnique = true;
			Title.IsUniqueMessage = "";
			Title.LabelText = "عنوان";
			Title.Location = new System.Drawing.Point(10, 73);
			Title.MaxLength = 256;
			Title.Name = "Title";
			Title.RelatedLabel = null;
			Title.ReserveWord = "";
			Title.SaveInField = "Title";
			Title.Size = new System.Drawing.Size(355, 21);
			Title.TabIndex = 8;
			Title.TextEditorWidth = 250;
			Title.ValueEquation = "";
			Title.Word = "عنوان";
			// 
			// Comment
			// 
			Comment.CharsList = "";
			Comment.ClearOnNew = true;
			Comment.InvalidMessage = "";
			Comment.IsNeeded = true;
			Comment.IsUnique = true;
			Comment.IsUniqueMessage = "";
			Comment.LabelText = "شرح";
			Comment.Location = new System.Drawing.Point(10, 41);
			Comment.MaxLength = 256;
			Comment.Name = "Comment";
			Comment.RelatedLabel = null;
			Comment.ReserveWord = "";
			Comment.SaveInField = "Comment";
			Comment.Size = new System.Drawing.Size(355, 21);
			Comment.TabIndex = 7;
			Comment.TextEditorWidth = 250;
			Comment.ValueEquation = "";
			Comment.Word = "شرح";
			// 
			// SalaryCalculationCode
			// 
			SalaryCalculationCode.ClearOnNew = false;
			SalaryCalculationCode.DataValue = "";
			SalaryCalculationCode.DefaultValue = null;
			SalaryCalculationCode.DisplayMemberIsTerm = false;
			SalaryCalculationCode.DrawMode = System.Windows.Forms.DrawMode.Normal;
			SalaryCalculationCode.Focusable = false;
			SalaryCalculationCode.GetFromField = null;
			SalaryCalculationCode.GetFromTable = "";
			SalaryCalculationCode.IntegralHeight = false;
			SalaryCalculationCode.InvalidMessage = "";
			SalaryCalculationCode.IsNeeded = false;
			SalaryCalculationCode.IsUniqueMessage = "";
			SalaryCalculationCode.LabelText = "نوع محاسبه حقوق";
			SalaryCalculationCode.Location = new System.Drawing.Point(10, 104);
			SalaryCalculationCode.Name = "SalaryCalculationCode";
			SalaryCalculationCode.OrderField = "FieldFiles";
			SalaryCalculationCode.ReserveWord = "";
			SalaryCalculationCode.SaveInField = "SalaryCalculationCode";
			SalaryCalculationCode.SearchCondition = "";
			SalaryCalculationCode.Size = new System.Drawing.Size(355, 21);
			SalaryCalculationCode.SorceOnlyWords = false;
			SalaryCalculationCode.SourceStatement = "";
			SalaryCalculationCode.TabIndex = 9;
			SalaryCalculationCode.TextEditorWidth = 336;
			SalaryCalculationCode.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			SalaryCalculationCode.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
			SalaryCalculationCode.Word = "نوع محاسبه حقوق";
			this.SalaryCalculationCode.SelectedIndexChanged += new System.EventHandler(this.SalaryCalculationCode_SelectedIndexChanged);
			// 
			// Degree
			// 
			Degree.AllowNegative = false;
			Degree.DefaultValue = 1;
			Degree.GetFromField = null;
			Degree.InvalidMessage = "";
			Degree.IsUniqueMessage = "";
			Degree.LabelText = "پایه";
			Degree.Location = new System.Drawing.Point(402, 104);
			Degree.Name = "Degree";
			Degree.SaveInField = "Degree";
			Degree.Size = new System.Drawing.Size(189, 21);
			Degree.TabIndex = 10;
			Degree.TextEditorWidth = 121;
			Degree.Word = "پایه";
			this.Degree.ValueChanged += new System.EventHandler(this.Degree_ValueChanged);
			// 
			// DetailGrid
			// 
			DetailGrid.AfectRowSaveEvent = false;
			DetailGrid.AllowAddRows = true;
			DetailGrid.AllowDeleteRows = true;
			DetailGrid.AllowUserToSortData = true;
			DetailGrid.AutoLoadData = true;
			DetailGrid.AutoSaveData = false;
			this.DetailGrid.BackColorEvenRows = System.Drawing.SystemColors.Window;
			this.DetailGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			DetailGrid.ClearOnNew = true;
			DetailGrid.CurrencyField = "";
			this.DetailGrid.DefaultCol.CellStyle = this.iGridEnterDataColItem;
			this.DetailGrid.DefaultCol.ColHdrStyle = this.iGridEnterDataColHdr;
			this.DetailGrid.ForeColor = System.Drawing.SystemColors.WindowText;
			this.DetailGrid.Header.Height = 20;
			DetailGrid.IsNeeded = true;
			DetailGrid.Location = new System.Drawing.Point(12, 137);
			DetailGrid.MainField = "Title";
			DetailGrid.MinRowsCount = 0;
			DetailGrid.Name = "DetailGrid";
			DetailGrid.NeedToSetChange = true;
			DetailGrid.RestrictAddCols = false;
			DetailGrid.RestrictAddRows = false;
			DetailGrid.RecordGuideField = "HRDCfgCalculationTypesID";
			this.DetailGrid.RowTextCol.CellStyle = this.iGridEnterDataReadOnlyColItem;
			DetailGrid.SaveinTable = "PRYGDtl";
			DetailGrid.ShowHorzScrollBar = false;
			DetailGrid.ShowNumbers = true;
			DetailGrid.Size = new System.Drawing.Size(652, 222);
			DetailGrid.TabIndex = 11;
			DetailGrid.TreeCol = null;
			this.DetailGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			DetailGrid.UseProgramStyle = true;
			DetailGrid.WindowKey = "";
			DetailGrid.Word = "";
			// 
			// Date
			// 
			Date.AllowNullValues = false;
			Date.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
			Date.DateType = IDateType.Miladi;
			Date.DateValue = 43618D;
			Date.DefaultValue = new System.DateTime(((long)(0)));
			Date.InvalidMessage = "";
			Date.IsUniqueMessage = "";
			Date.LabelText = "تاریخ سند";
			Date.Location = new System.Drawing.Point(402, 73);
			Date.MinimumSize = new System.Drawing.Size(50, 21);
			Date.Name = "Date";
			Date.OnlyDate = false;
			Date.SaveInField = "DocDate";
			Date.Size = new System.Drawing.Size(189, 21);
			Date.TabIndex = 12;
			Date.Text = "تاریخ سند:";
			Date.TextEditorWidth = 84;
			Date.Value = new System.DateTime(2019, 6, 4, 0, 0, 0, 0);
			Date.ValueEquation = "";
			Date.Word = "تاریخ سند";
			this.Date.ValueChanged += new System.EventHandler(this.HourlyFee_ValueChanged);
			// 
			// HRSalariesCalculationTypes
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(676, 399);
			this.Controls.Add(this.Date);
			this.Controls.Add(DetailGrid);
			this.Controls.Add(Degree);
			this.Controls.Add(SalaryCalculationCode);
			this.Controls.Add(Codes);
			this.Controls.Add(Title);
			this.Controls.Add(Comment);
			this.Name = "HRSalariesCalculationTypes";
			this.SaveInTable = "HRDCfgCalculationTypes";
			this.Text = "HRDCfgCalculationTypes";
			this.Word = "HRDCfgCalculationTypes";
			this.FormWillBeLoad += new System.EventHandler(this.HRSalariesCalculationTypes_FormWillBeLoad);
			this.DataUpdateSuccessfully += new System.EventHandler(this.HRSalariesCalculationTypes_DataUpdateSuccessfully);
			this.DataInsertedSuccessfully += new System.EventHandler(this.HRSalariesCalculationTypes_DataInsertedSuccessfully);
			this.FormLoaded += new System.EventHandler(this.HRSalariesCalculationTypes_FormLoaded);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.Comment, 0);
			this.Controls.SetChildIndex(this.Title, 0);
			this.Controls.SetChildIndex(this.Codes, 0);
			this.Controls.SetChildIndex(this.SalaryCalculationCode, 0);
			this.Controls.SetChildIndex(this.Degree, 0);
			this.Controls.SetChildIndex(this.DetailGrid, 0);
			this.Controls.SetChildIndex(this.Date, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Degree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DetailGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
