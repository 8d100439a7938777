/*
 * Provides a data-entry form for additions and deductions, with header controls bound through
 * SaveInField to the AdditionsandDeductions table and a detail grid bound to
 * AdditionsandDeductionsDetails. FormWillBeLoad builds the grid columns, and FormLoaded narrows
 * the project and budget lookups to configured options. BeforeDataSave fills a blank explanation
 * and can warn when an employee code repeats. Hovering over an employee code cell computes an
 * amount from SQL stored on the selected definition and shows it as a tip. LastRowinGrid caches
 * the last row shown and is reset on each cell value change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.Common;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using TenTec.Windows.iGridLib;
using Reg = System.Text.RegularExpressions;
using Dalratra.Classes;
using Dalratra.Forms.Reports;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterData;

namespace Dalratra.Forms.DataEntry.HR
{
	public class AdditionsandDeductions : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{

		private System.ComponentModel.IContainer components;

		private Dalratra.Controls.EnterDataXtra.XtrDataNumber NumberNo;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox ComboType;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText TextExplanation;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate DateAddDed;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText TextPersonalCode;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SearchAgentExist;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid XAdditionsandDeductions;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SearchProject;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData SearchBudget;
		private Dalratra.Controls.EnterData.EnterCheckBoxData EnterCheckBox;
			/// <summary>
			/// Row whose tip was last computed; -1 means none, so the next qualifying hover on any
			/// row queries again.
			/// </summary>
			private int LastRowinGrid = -1;
			private void InitializeComponent()
			{
				this.NumberNo = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
				this.TextExplanation = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
				this.ComboType = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
				this.DateAddDed = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
				this.TextPersonalCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
				this.SearchAgentExist = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
				this.XAdditionsandDeductions = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
				this.SearchProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
				this.SearchBudget = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
				this.EnterCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
				((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
				((System.ComponentModel.ISupportInitialize)(this.XAdditionsandDeductions)).BeginInit();
				this.SuspendLayout();
				// 
				// BtnClose
				// 
				this.BtnClose.Location = new System.Drawing.Point(570, 386);
				// 
				// BtnDelete
				// 
				this.BtnDelete.Location = new System.Drawing.Point(476, 386);
				// 
				// BtnUpdate
				// 
				this.BtnUpdate.Location = new System.Drawing.Point(382, 386);
				// 
				// BtnNew
				// 
				this.BtnNew.Location = new System.Drawing.Point(288, 386);
				// 
				// BtnInsert
				// 
				this.BtnInsert.Location = new System.Drawing.Point(194, 386);
				// 
				// BtnPrint
				// 
				this.BtnPrint.Location = new System.Drawing.Point(96, 386);
				// 
				// NumberNo
				// 
				this.NumberNo.AllowNegative = true;
				this.NumberNo.AllowPart = true;
				this.NumberNo.AutoNumber = true;
				this.NumberNo.CharsList = "";
				this.NumberNo.ClearOnNew = true;
				this.NumberNo.DefaultValue = 0;
				this.NumberNo.FormatCostom = "0";
				this.NumberNo.FormatType = IFormatetype.Custom;
				this.NumberNo.IsNeeded = true;
				this.NumberNo.IsUnique = true;
				this.NumberNo.LabelTextS = "رقم الإضافات والخصومات";
				this.NumberNo.Location = new System.Drawing.Point(10, 10);
				this.NumberNo.MaxLength = 256;
				this.NumberNo.Name = "NumberNo";
				this.NumberNo.RelatedLabel = null;
				this.NumberNo.ReserveWord = "";
				this.NumberNo.SaveInField = "AdditionsandDeductionsID";
				this.NumberNo.Size = new System.Drawing.Size(233, 21);
				this.NumberNo.Startcolumn = 6;
				this.NumberNo.startDataRow = 158;
				this.NumberNo.Value = 0;
				this.NumberNo.ValueEquation = "";
				this.NumberNo.Word = "رقم الإضافات والخصومات";
				// 
				// ComboType
				// 
				this.ComboType.DrawMode = System.Windows.Forms.DrawMode.Normal;
				this.ComboType.FormatingEnabled = false;
				this.ComboType.FormattingEnabled = false;
				this.ComboType.ItemHeight = 23;
				this.ComboType.LabelTextS = "النوع";
				this.ComboType.Location = new System.Drawing.Point(392, 41);
				this.ComboType.Name = "ComboType";
				this.ComboType.Size = new System.Drawing.Size(231, 21);
				this.ComboType.Startcolumn = 55;
				this.ComboType.startDataRow = 143;
				this.ComboType.UseProgramStyle = false;
				// 
				// TextExplanation
				// 
				this.TextExplanation.CharsList = "";
				this.TextExplanation.ClearOnNew = true;
				this.TextExplanation.IsNeeded = true;
				this.TextExplanation.IsUnique = false;
				this.TextExplanation.LabelTextS = "ملاحظات";
				this.TextExplanation.Location = new System.Drawing.Point(9, 134);
				this.TextExplanation.MaxLength = 256;
				this.TextExplanation.Name = "TextExplanation";
				this.TextExplanation.RelatedLabel = null;
				this.TextExplanation.ReserveWord = "";
				this.TextExplanation.SaveInField = "Explanation";
				this.TextExplanation.Size = new System.Drawing.Size(649, 21);
				this.TextExplanation.Startcolumn = 49;
				this.TextExplanation.startDataRow = 574;
				this.TextExplanation.ValueEquation = "";
				this.TextExplanation.Word = "ملاحظات";
				// 
				// DateAddDed
				// 
				this.DateAddDed.AllowNullValues = false;
				this.DateAddDed.DateFormat = Classes.DateFormats.MinusShort;
				this.DateAddDed.DateType = IDateType.Miladi;
				this.DateAddDed.DateValue = 43600D;
				this.DateAddDed.DefaultValue = new System.DateTime(((long)(0)));
				this.DateAddDed.LabelTextS = "التاريخ";
				this.DateAddDed.Location = new System.Drawing.Point(10, 41);
				this.DateAddDed.SizeHijry = new System.Drawing.Size(50, 21);
				this.DateAddDed.Name = "DateAddDed";
				this.DateAddDed.OnlyDate = false;
				this.DateAddDed.Size = new System.Drawing.Size(233, 21);
				this.DateAddDed.Startcolumn = 51;
				this.DateAddDed.startDataRow = 164;
				this.DateAddDed.Value = new System.DateTime(2019, 5, 17, 0, 0, 0, 0);
				this.DateAddDed.ValueEquation = "";
				this.DateAddDed.Word = "التاريخ";
				// 
				// TextPersonalCode
				// 
				this.TextPersonalCode.CharsList = "";
				this.TextPersonalCode.ClearOnNew = true;
				this.TextPersonalCode.IsNeeded = false;
				this.TextPersonalCode.IsUnique = false;
				this.TextPersonalCode.LabelTextS = "ملاحظات";
				this.TextPersonalCode.Location = new System.Drawing.Point(9, 165);
				this.TextPersonalCode.MaxLength = 256;
				this.TextPersonalCode.Name = "TextPersonalCode";
				this.TextPersonalCode.RelatedLabel = null;
				this.TextPersonalCode.ReserveWord = "";
				this.TextPersonalCode.SaveInField = "ExNote";
				this.TextPersonalCode.Size = new System.Drawing.Size(649, 21);
				this.TextPersonalCode.Startcolumn = 56;
				this.TextPersonalCode.startDataRow = 574;
				this.TextPersonalCode.ValueEquation = "";
				this.TextPersonalCode.Word = "ملاحظات";
				// 
				// SearchAgentExist
				// 
				this.SearchAgentExist.ClearOnNew = true;
				this.SearchAgentExist.DefaultValue = "";
				this.SearchAgentExist.IsNeeded = false;
				this.SearchAgentExist.IsUnique = false;
				this.SearchAgentExist.LabelTextS = "تعريف الإضافة/الحسم";
				this.SearchAgentExist.Location = new System.Drawing.Point(10, 72);
				this.SearchAgentExist.MaxLength = 256;
				this.SearchAgentExist.Name = "SearchAgentExist";
				this.SearchAgentExist.RelatedLabel = null;
				this.SearchAgentExist.SaveInField = "SearchAgentExist";
				this.SearchAgentExist.SearchAutoType = ICardType.HRAddition_Deduction;
				this.SearchAgentExist.SearchCondition = "";
				this.SearchAgentExist.Size = new System.Drawing.Size(299, 21);
				this.SearchAgentExist.Startcolumn = 80;
				this.SearchAgentExist.startDataRow = 194;
				this.SearchAgentExist.Value = "";
				this.SearchAgentExist.ValueEquation = "";
				this.SearchAgentExist.Word = "تعريف الإضافة/الحسم";
				// 
				// XAdditionsandDeductions
				// 
				this.XAdditionsandDeductions.AfectRowSaveEvent = false;
				this.XAdditionsandDeductions.AllowAddRows = true;
				this.XAdditionsandDeductions.AllowDeleteRows = true;
				this.XAdditionsandDeductions.AllowUserToSortData = true;
				this.XAdditionsandDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
							| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)));
				this.XAdditionsandDeductions.AutoLoadData = true;
				this.XAdditionsandDeductions.AutoSaveData = true;
				this.XAdditionsandDeductions.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
				this.XAdditionsandDeductions.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
				this.XAdditionsandDeductions.ClearOnNew = true;
				this.XAdditionsandDeductions.CurrencyField = "";
				this.XAdditionsandDeductions.DefaultRow.Height = 20;
				this.XAdditionsandDeductions.IsNeeded = true;
				this.XAdditionsandDeductions.Location = new System.Drawing.Point(9, 196);
				this.XAdditionsandDeductions.MainField = "SearchAgentExist";
				this.XAdditionsandDeductions.MinRowsCount = 100;
				this.XAdditionsandDeductions.Name = "XAdditionsandDeductions";
				this.XAdditionsandDeductions.NeedToSetChange = true;
				this.XAdditionsandDeductions.RecordGuideField = "";
				this.XAdditionsandDeductions.SaveinTable = "AdditionsandDeductionsDetails";
				this.XAdditionsandDeductions.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
				this.XAdditionsandDeductions.ShowCheckBox = false;
				this.XAdditionsandDeductions.ShowNumbers = true;
				this.XAdditionsandDeductions.Size = new System.Drawing.Size(649, 181);
				this.XAdditionsandDeductions.Startcolumn = 81;
				this.XAdditionsandDeductions.UseProgramStyle = true;
				this.XAdditionsandDeductions.WindowKey = "";
				this.XAdditionsandDeductions.Word = "";
				this.XAdditionsandDeductions.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.XAdditionsandDeductions1_AfterCellValueChanged);
				this.XAdditionsandDeductions.CellMouseEnter += new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.XAdditionsandDeductions_CellMouseEnterLeave);
				// 
				// SearchProject
				// 
				this.SearchProject.ClearOnNew = true;
				this.SearchProject.DefaultValue = "";
				this.SearchProject.IsNeeded = false;
				this.SearchProject.IsUnique = false;
				this.SearchProject.LabelTextS = "الفرع / المشروع";
				this.SearchProject.Location = new System.Drawing.Point(340, 103);
				this.SearchProject.MaxLength = 256;
				this.SearchProject.Name = "SearchProject";
				this.SearchProject.RelatedLabel = null;
				this.SearchProject.SaveInField = "ProjectID";
				this.SearchProject.SearchAutoType = ICardType.Category;
				this.SearchProject.SearchCondition = "";
				this.SearchProject.Size = new System.Drawing.Size(283, 21);
				this.SearchProject.Startcolumn = 83;
				this.SearchProject.startDataRow = 165;
				this.SearchProject.Value = "";
				this.SearchProject.ValueEquation = "";
				this.SearchProject.Word = "الفرع / المشروع";
				// 
				// SearchBudget
				// 
				this.SearchBudget.ClearOnNew = true;
				this.SearchBudget.DefaultValue = "";
				this.SearchBudget.IsNeeded = false;
				this.SearchBudget.IsUnique = false;
				this.SearchBudget.LabelTextS = "الموازنة";
				this.SearchBudget.Location = new System.Drawing.Point(10, 103);
				this.SearchBudget.MaxLength = 256;
				this.SearchBudget.Name = "SearchBudget";
				this.SearchBudget.RelatedLabel = null;
				this.SearchBudget.SaveInField = "CostCenterID";
				this.SearchBudget.SearchAutoType = ICardType.Category;
				this.SearchBudget.SearchCondition = "";
				this.SearchBudget.Size = new System.Drawing.Size(283, 21);
				this.SearchBudget.Startcolumn = 82;
				this.SearchBudget.startDataRow = 165;
				this.SearchBudget.Value = "";
				this.SearchBudget.ValueEquation = "";
				this.SearchBudget.Word = "الموازنة";
				// 
				// EnterCheckBox
				// 
				this.EnterCheckBox.CommandKey = "";
				this.EnterCheckBox.DefaultValue = false;
				this.EnterCheckBox.Location = new System.Drawing.Point(392, 72);
				this.EnterCheckBox.Name = "EnterCheckBox";
				this.EnterCheckBox.SaveInField = "IsSendHawala";
				this.EnterCheckBox.Size = new System.Drawing.Size(231, 21);
				this.EnterCheckBox.Startcolumn = 84;
				this.EnterCheckBox.Text = "الحوالة";
				this.EnterCheckBox.Value = 0;
				this.EnterCheckBox.Word = "الحوالة";
				// 
				// AdditionsandDeductions
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(666, 416);
				this.Controls.Add(this.EnterCheckBox);
				this.Controls.Add(this.SearchProject);
				this.Controls.Add(this.SearchBudget);
				this.Controls.Add(this.XAdditionsandDeductions);
				this.Controls.Add(this.SearchAgentExist);
				this.Controls.Add(this.TextPersonalCode);
				this.Controls.Add(this.ComboType);
				this.Controls.Add(this.TextExplanation);
				this.Controls.Add(this.DateAddDed);
				this.Controls.Add(this.NumberNo);
				this.Name = "AdditionsandDeductions";
				this.SaveInTable = "AdditionsandDeductions";
				this.Text = "Addition / Deduction";
				this.Word = "Addition / Deduction";
				this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.AdditionsandDeductions_BeforeDataSave);
				this.FormWillBeLoad += new System.EventHandler(this.AdditionsandDeductions_FormwillbeLoad);
				this.FormLoaded += new System.EventHandler(this.AdditionsandDeductions_FormLoaded);
				this.Controls.SetChildIndex(this.BtnClose, 0);
				this.Controls.SetChildIndex(this.BtnPrint, 0);
				this.Controls.SetChildIndex(this.BtnDelete, 0);
				this.Controls.SetChildIndex(this.BtnUpdate, 0);
				this.Controls.SetChildIndex(this.BtnNew, 0);
				this.Controls.SetChildIndex(this.BtnInsert, 0);
				this.Controls.SetChildIndex(this.NumberNo, 0);
				this.Controls.SetChildIndex(this.DateAddDed, 0);
				this.Controls.SetChildIndex(this.TextExplanation, 0);
				this.Controls.SetChildIndex(this.ComboType, 0);
				this.Controls.SetChildIndex(this.TextPersonalCode, 0);
				this.Controls.SetChildIndex(this.SearchAgentExist, 0);
				this.Controls.SetChildIndex(this.XAdditionsandDeductions, 0);
				this.Controls.SetChildIndex(this.SearchBudget, 0);
				this.Controls.SetChildIndex(this.SearchProject, 0);
				this.Controls.SetChildIndex(this.EnterCheckBox, 0);
				((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
				((System.ComponentModel.ISupportInitialize)(this.XAdditionsandDeductions)).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();

			}
			protected override void Dispose(bool disposing)
			{
				if (disposing && (this.components != null))
				{
					this.components.Dispose();
				}
				base.Dispose(disposing);
			}
			public AdditionsandDeductions()
			{
				Dalratra.Classes.Voids.PrepareForLanguage(this);

				InitializeComponent();

				// Gives the base form an SQL expression for the number field, keyed by its
				// translated label, that yields one more than the current largest
				// AdditionsandDeductionsID.
				KeysToSave[ProgramLanguage.Term("رقم الإضافات والخصومات")] = "Max(AdditionsandDeductionsID) + 1";
		}

        private void AdditionsandDeductions_FormLoaded(object sender, System.EventArgs e)
        {
            // The Branch option limits the budget lookup and the Project option limits the project
            // lookup. Single quotes are doubled so the value stays inside the SQL literal.
            string SearchCondition = DatabaseProperties.GetGuidOption("Branch");
            if (!Functions.NoText(SearchCondition)) this.SearchBudget.SearchCondition = "ProjectID LIKE '" + SearchCondition.Replace("'", "''") + "'";

            SearchCondition = DatabaseProperties.GetGuidOption("Project");
            if (!Functions.NoText(SearchCondition)) this.SearchProject.SearchCondition = "ProjectID LIKE '" + SearchCondition.Replace("'", "''") + "'";
        }

        private void AdditionsandDeductions_FormwillbeLoad(object sender, System.EventArgs e)
		{
			// Column names here (SearchAgentCard, FromDate, ToDate) are the keys that the save
			// check and hover handlers read, so renaming one breaks those lookups.
			this.XAdditionsandDeductions.AddSearchColumn("SearchAgentCard", "كود الموظف", true, ICardType.AgentsCards, 150, "", null, "", "", "AgentCode");
			this.XAdditionsandDeductions.AddSearchColumn("AdditionsandDeductionsExplantion", "تعريف الإضافة/الحسم", false, ICardType.HRAddition_Deduction);
			this.XAdditionsandDeductions.AddNumber("Value", "المبلغ", false, "", "", DatabaseProperties.ValuesFormat);
			this.XAdditionsandDeductions.AddNumber("ValueOther", "عملة", false, "", "", "");
            this.XAdditionsandDeductions.AddDateColumn("FromDate", "من تاريخ", 100, false, DatabaseProperties.DateFormat);
			this.XAdditionsandDeductions.AddDateColumn("ToDate", "إلى تاريخ", 100, false, DatabaseProperties.DateFormat);
            XtrGridTools.AddTime(this.XAdditionsandDeductions, "FromTime", "من الساعة", 100, false, DatabaseProperties.TimeFormat);
            XtrGridTools.AddTime(this.XAdditionsandDeductions, "ToTime", "إلى الساعة", 100, false, DatabaseProperties.TimeFormat);
            this.XAdditionsandDeductions.AddTextColumn("ExNote", "ملاحظات", 150, false);
            this.XAdditionsandDeductions.CellValueChanged += XAdditionsandDeductions1_CellValueChanged;
		}

		private void XAdditionsandDeductions1_CellValueChanged(XtrEnterDataGrid sender, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
		{
			// Refits the edited column's width to its contents after every value change.
			this.XAdditionsandDeductions.Cols[e.ColIndex].AutoWidth();
		}
		private void AdditionsandDeductions_BeforeDataSave(object sender, CancelEventArgs e)
		{
			// A blank explanation is filled from Functions.IsEmpty over the definition text, with
			// a translated term as the alternative, so the needed field is not left empty at save.
			if (Functions.NoText(this.TextExplanation.Text)) this.TextExplanation.Text = Functions.IsEmpty(this.SearchAgentExist.Text, ProgramLanguage.Term("الموازنة"));

			// The duplicate check runs only when this program message option is switched on.
			if (DatabaseProperties.ProgramMessages["Check Addition or Deduction and Agent kind"].Bool1)
            {
                StringAndDoubleCollection var = new StringAndDoubleCollection();
                // Tallies every non-empty employee code across all grid rows. For example, rows
                // with codes A, B, A give A a count of 2.
                for (int i = 0; i < this.XAdditionsandDeductions.RowCount; i++)
                {
                    string Exp = Functions.CString(this.XAdditionsandDeductions["SearchAgentCard", i]);
                    if (!Functions.NoText(Exp)) 
                        var[Exp] = var[Exp] + 1;
                }
                string AddD = "";
                // Appends one line per code seen more than once, using the text the query returns
                // for that code.
                foreach (StringAndDouble ED in var.Items)
                {
                    if (ED.Value > 1)
                    {
                        AddD += "\n";
                        AddD += Functions.GetString("SELECT [AdditionsandDeductionsExplantion] FROM [AdditionsandDeductions] WHERE [AdditionsandDeductionsID] = '" + ED.Txt.Replace("'", "''") + "'", DataAccessingType.SQL);
                    }
                }

                if (!Functions.NoText(AddD))
                {
                    AddD = ProgramLanguage.Term("لا يمكن تعريف النوع") + AddD + "\n" + ProgramLanguage.Term("مرتين لنفس الموظف");
                    // Declining the confirmation cancels the save. Accepting it saves the rows as
                    // they stand.
                    if (!Functions.BooleanMessege(AddD))
                    {
                        e.Cancel = true;
                    }
                }
            }
		}

		private void XAdditionsandDeductions_CellMouseEnterLeave(Object c, TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs e)
            {

            // Hovering again over the same row reuses the tip already shown rather than querying
            // again.
            if (e.RowIndex == LastRowinGrid) return;
            
            // A tip is computed only when a definition is chosen and the pointer is in the
            // employee code column.
            if (this.SearchAgentExist.IsEmpty || e.ColIndex != this.XAdditionsandDeductions.Cols["SearchAgentCard"].Index) return;

            // Recorded before the remaining checks, so a row with no code or no matching record is
            // not queried again on re-entry.
            LastRowinGrid = e.RowIndex;

            string Card = Functions.CString(this.XAdditionsandDeductions["SearchAgentCard", e.RowIndex]);

            if (Functions.NoText(Card)) return;

            double D = 0;

            if (this.XAdditionsandDeductions["FromDate", e.RowIndex] is System.DateTime) 
                D = Functions.GetDateValue((System.DateTime)this.XAdditionsandDeductions["FromDate", e.RowIndex]);

            // Without a FromDate the header date is used. Without a ToDate the range collapses to
            // that single day.
            if (D == 0) D = this.DateAddDed.DateValue;

            double D1 = 0;

            if (this.XAdditionsandDeductions["ToDate", e.RowIndex] is System.DateTime) 
                D1 = Functions.GetDateValue((System.DateTime)this.XAdditionsandDeductions["ToDate", e.RowIndex]);

            if (D1 == 0) D1 = D;

            TBReader TBR = Functions.GetTBReader("SELECT * FROM [AdditionsandDeductions] WHERE [AdditionsandDeductionsID] = '" + Functions.CString(this.SearchAgentExist.Value).Replace("'", "''") + "'", DataAccessingType.SQL);

            if (!TBR.Read()) return;

            double D2 = 0;

            string Val = TBR.GetString("AddSQL");

            if (!Functions.NoText(Val))
            {
                // GetQuery fills the stored SQL with the employee code and the date range before
                // it is run.
                Val = Dalratra.Forms.Reports.ReportsTools.GetQuery(Val, Card, D, D1, null);
                // The addition is scaled by the inclusive day count. For example, from 100 to 104
                // is 5 days, so a daily 20 gives 100.
                if (Val.Length > 0) D2 += Functions.GetNumber(Val, DataAccessingType.SQL) * (D1 - D + 1);
            }

            Val = TBR.GetString("DedSQL");
            if (!Functions.NoText(Val))
            {
                Val = Dalratra.Forms.Reports.ReportsTools.GetQuery(Val, Card, D, D1, null);
                // The deduction is subtracted once and not scaled by days. For example, 100 less
                // 30 shows 70.
                if (Val.Length > 0) D2 -= Functions.GetNumber(Val, DataAccessingType.SQL);
            }
            this.ShowTip(this.XAdditionsandDeductions, e.Bounds.Location, ProgramLanguage.Term("المبلغ") + ":" + D2.ToString(DatabaseProperties.ValuesFormat));
        }

        private void XAdditionsandDeductions1_AfterCellValueChanged(XtrEnterDataGrid sender, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            // Clears the cache so the next hover recomputes the tip with the edited values.
            this.LastRowinGrid = -1;
        }
	}

}
