/*
 * Edits a saved record that describes an import file layout: code, title, status order, connection
 * kind or script, sample file path and column count. It also keeps one mapping choice per file
 * column in row 0 of a grid. Changing the sample file, connection kind, script or column count
 * calls RefreshState, which rebuilds that grid and, when the sample file exists, previews it below
 * the mapping row. After the base form inserts or updates a record, SaveFormat marks the record
 * completed and writes each column's mapping as a child row. LoadFormat reads those rows back when
 * a record loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.HR;
using iG= TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Tools
{
	public class HRImportFilesTypes : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		private System.ComponentModel.IContainer components = null;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber codeNumber;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText titleText;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText sampleFileText;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton browseButton;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo statusOrderCombo;
		private Dalratra.Controls.XtraControls.XtrGrid.xGrid formatGrid;
		private Dalratra.Controls.Ribbon.ObdavoLabel columnsLabel;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo connectionKindCombo;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText connectionScriptText;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumeric columnCountNumeric;

		public HRImportFilesTypes()
		{
			InitializeComponent();

			KeysToSave["حساب"] = ("008.ت تنظیمات");

			SecurityType = SecurityType.ByLevel;
			SecurityCardName = "001.ا01 بازبینی لاگ بیومتری";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Designer

		private void InitializeComponent()
		{
			codeNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			titleText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			sampleFileText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			browseButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			statusOrderCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			formatGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
			columnsLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			connectionKindCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			connectionScriptText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			columnCountNumeric = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(formatGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(columnCountNumeric)).BeginInit();
			SuspendLayout();
			// 
			// base buttons
			// 
			BtnClose.Location = new System.Drawing.Point(506, 287);
			BtnDelete.Location = new System.Drawing.Point(412, 287);
			BtnUpdate.Location = new System.Drawing.Point(318, 287);
			BtnNew.Location = new System.Drawing.Point(224, 287);
			BtnInsert.Location = new System.Drawing.Point(130, 287);
			BtnPrint.Location = new System.Drawing.Point(33, 287);
			// 
			// codeNumber
			// 
			codeNumber.AllowNegative = true;
			codeNumber.AllowPart = true;
			codeNumber.AutoNumber = true;
			codeNumber.CharsList = "";
			codeNumber.ClearOnNew = true;
			codeNumber.DefaultValue = 0d;
			codeNumber.FormatCostom = StringLookup.StringPool.GetString2(10162);
			codeNumber.FormatType = IFormatetype.Custom;
			codeNumber.HelpText = StringLookup.StringPool.GetString2(732846);
			codeNumber.IsNeeded = true;
			codeNumber.IsUnique = true;
			codeNumber.KeyboardLanguage = StringLookup.StringPool.GetString2(49756);
			codeNumber.LabelText = "شماره سریال";
			codeNumber.Location = new System.Drawing.Point(10, 9);
			codeNumber.MaxLength = 256;
			codeNumber.Name = StringLookup.StringPool.GetString2(31452);
			codeNumber.RelatedLabel = null;
			codeNumber.ReserveWord = "";
			codeNumber.SaveInField = StringLookup.StringPool.GetString2(8452);
			codeNumber.Size = new System.Drawing.Size(233, 21);
			codeNumber.TabIndex = 55;
			codeNumber.TextBoxWidth = 158;
			codeNumber.Value = 0d;
			codeNumber.ValueEquation = "";
			codeNumber.Word = "شماره سریال";
			// 
			// titleText
			// 
			titleText.CharsList = "";
			titleText.ClearOnNew = true;
			titleText.HelpText = StringLookup.StringPool.GetString2(732922);
			titleText.IsNeeded = true;
			titleText.IsUnique = true;
			titleText.KeyboardLanguage = StringLookup.StringPool.GetString2(49756);
			titleText.LabelText = StringLookup.StringPool.GetString2(19210);
			titleText.Location = new System.Drawing.Point(10, 40);
			titleText.MaxLength = 256;
			titleText.Name = StringLookup.StringPool.GetString2(112116);
			titleText.RelatedLabel = null;
			titleText.ReserveWord = "";
			titleText.SaveInField = StringLookup.StringPool.GetString2(7012);
			titleText.Size = new System.Drawing.Size(520, 21);
			titleText.TabIndex = 54;
			titleText.TextBoxWidth = 445;
			titleText.ValueEquation = "";
			titleText.Word = StringLookup.StringPool.GetString2(19210);
			// 
			// sampleFileText
			// 
			sampleFileText.CharsList = "";
			sampleFileText.ClearOnNew = true;
			sampleFileText.HelpText = StringLookup.StringPool.GetString2(732998);
			sampleFileText.IsNeeded = false;
			sampleFileText.IsUnique = false;
			sampleFileText.KeyboardLanguage = StringLookup.StringPool.GetString2(49756);
			sampleFileText.LabelText = StringLookup.StringPool.GetString2(733074);
			sampleFileText.Location = new System.Drawing.Point(10, 102);
			sampleFileText.MaxLength = 256;
			sampleFileText.Name = StringLookup.StringPool.GetString2(733110);
			sampleFileText.RelatedLabel = null;
			sampleFileText.ReserveWord = "";
			sampleFileText.SaveInField = StringLookup.StringPool.GetString2(8678);
			sampleFileText.Size = new System.Drawing.Size(424, 21);
			sampleFileText.TabIndex = 54;
			sampleFileText.TextBoxWidth = 337;
			sampleFileText.ValueEquation = "";
			sampleFileText.Word = StringLookup.StringPool.GetString2(733074);
			sampleFileText.TextChanged += new System.EventHandler(sampleFileText_TextChanged);
			// 
			// browseButton
			// 
			browseButton.HelpText = StringLookup.StringPool.GetString2(733140);
			browseButton.Location = new System.Drawing.Point(441, 102);
			browseButton.MyCommand = FormCommand.None;
			browseButton.Name = StringLookup.StringPool.GetString2(47468);
			browseButton.Size = new System.Drawing.Size(89, 21);
			browseButton.TabIndex = 56;
			browseButton.Text = StringLookup.StringPool.GetString2(534356);
			browseButton.Word = StringLookup.StringPool.GetString2(534356);
			browseButton.Click += new System.EventHandler(browseButton_Click);
			// 
			// statusOrderCombo
			// 
			statusOrderCombo.ClearOnNew = false;
			statusOrderCombo.DataValue = null;
			statusOrderCombo.DefaultValue = null;
			statusOrderCombo.DisplayMemberIsTerm = false;
			statusOrderCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			statusOrderCombo.DropDownOnFocus = false;
			statusOrderCombo.Sorted = false;
			statusOrderCombo.DataSource = null;
			statusOrderCombo.FilterText = "";
			statusOrderCombo.FormattingEnabled = false;
			statusOrderCombo.HelpText = StringLookup.StringPool.GetString2(733216);
			statusOrderCombo.IsNeeded = false;
			statusOrderCombo.KeyboardLanguage = StringLookup.StringPool.GetString2(49756);
			statusOrderCombo.LabelText = StringLookup.StringPool.GetString2(733292);
			statusOrderCombo.Location = new System.Drawing.Point(10, 71);
			statusOrderCombo.Name = StringLookup.StringPool.GetString2(733318);
			statusOrderCombo.OrderField = StringLookup.StringPool.GetString2(5704);
			statusOrderCombo.ReserveWord = "";
			statusOrderCombo.SaveInField = "خانه";
			statusOrderCombo.SearchCondition = "";
			statusOrderCombo.Size = new System.Drawing.Size(302, 21);
			statusOrderCombo.SmartSearch = false;
			statusOrderCombo.SourceStatement = "";
			statusOrderCombo.TabIndex = 57;
			statusOrderCombo.TextBoxWidth = 283;
			statusOrderCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			statusOrderCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			statusOrderCombo.Word = StringLookup.StringPool.GetString2(733292);
			// 
			// formatGrid
			// 
			formatGrid.AllowUserToSortData = false;
			formatGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			formatGrid.BackColor = System.Drawing.SystemColors.Window;
			formatGrid.BorderStyle = iG.iGBorderStyle.Light3D;
			formatGrid.ForeColor = System.Drawing.SystemColors.WindowText;
			formatGrid.DefaultRow.Height = 20;
			formatGrid.Location = new System.Drawing.Point(10, 160);
			formatGrid.Name = StringLookup.StringPool.GetString2(3506);
			formatGrid.ShowFilterRow = false;
			formatGrid.ShowRowNumber = false;
			formatGrid.ShowSearchBox = false;
			formatGrid.Size = new System.Drawing.Size(584, 118);
			formatGrid.TabIndex = 58;
			formatGrid.TreeCol = null;
			formatGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			formatGrid.UseProgramStyle = true;
			formatGrid.WindowKey = "";
			formatGrid.Word = "";
			// 
			// columnsLabel
			// 
			columnsLabel.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 10f);
			columnsLabel.HelpText = StringLookup.StringPool.GetString2(733348);
			columnsLabel.Location = new System.Drawing.Point(20, 134);
			columnsLabel.Name = StringLookup.StringPool.GetString2(3590);
			columnsLabel.Size = new System.Drawing.Size(147, 18);
			columnsLabel.TabIndex = 59;
			columnsLabel.Text = StringLookup.StringPool.GetString2(43930);
			columnsLabel.Word = StringLookup.StringPool.GetString2(43930);
			// 
			// connectionKindCombo
			// 
			connectionKindCombo.ClearOnNew = false;
			connectionKindCombo.DataValue = null;
			connectionKindCombo.DefaultValue = null;
			connectionKindCombo.DisplayMemberIsTerm = false;
			connectionKindCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			connectionKindCombo.DropDownOnFocus = false;
			connectionKindCombo.Sorted = false;
			connectionKindCombo.DataSource = null;
			connectionKindCombo.FilterText = "";
			connectionKindCombo.FormattingEnabled = false;
			connectionKindCombo.HelpText = StringLookup.StringPool.GetString2(733424);
			connectionKindCombo.IsNeeded = false;
			connectionKindCombo.KeyboardLanguage = StringLookup.StringPool.GetString2(49756);
			connectionKindCombo.LabelText = StringLookup.StringPool.GetString2(733500);
			connectionKindCombo.Location = new System.Drawing.Point(363, 71);
			connectionKindCombo.Name = StringLookup.StringPool.GetString2(733520);
			connectionKindCombo.OrderField = StringLookup.StringPool.GetString2(5704);
			connectionKindCombo.ReserveWord = "";
			connectionKindCombo.SaveInField = StringLookup.StringPool.GetString2(8426);
			connectionKindCombo.SearchCondition = "";
			connectionKindCombo.Size = new System.Drawing.Size(167, 21);
			connectionKindCombo.SmartSearch = false;
			connectionKindCombo.SourceStatement = "";
			connectionKindCombo.TabIndex = 57;
			connectionKindCombo.TextBoxWidth = 79;
			connectionKindCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			connectionKindCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			connectionKindCombo.Word = StringLookup.StringPool.GetString2(733500);
			connectionKindCombo.SelectedIndexChanged += new System.EventHandler(connectionKindCombo_SelectedIndexChanged);
			// 
			// connectionScriptText
			// 
			connectionScriptText.CharsList = "";
			connectionScriptText.ClearOnNew = true;
			connectionScriptText.HelpText = StringLookup.StringPool.GetString2(733546);
			connectionScriptText.IsNeeded = false;
			connectionScriptText.IsUnique = false;
			connectionScriptText.KeyboardLanguage = "";
			connectionScriptText.Location = new System.Drawing.Point(532, 71);
			connectionScriptText.MaxLength = 256;
			connectionScriptText.Name = StringLookup.StringPool.GetString2(733622);
			connectionScriptText.RelatedLabel = null;
			connectionScriptText.ReserveWord = "";
			connectionScriptText.SaveInField = StringLookup.StringPool.GetString2(8346);
			connectionScriptText.Size = new System.Drawing.Size(62, 21);
			connectionScriptText.TabIndex = 60;
			connectionScriptText.TextBoxWidth = 56;
			connectionScriptText.ValueEquation = "";
			connectionScriptText.Visible = false;
			connectionScriptText.Word = "";
			connectionScriptText.TextChanged += new System.EventHandler(connectionScriptText_TextChanged);
			// 
			// columnCountNumeric
			// 
			columnCountNumeric.CaptionFontStyle = System.Drawing.FontStyle.Regular;
			columnCountNumeric.DefaultValue = 1;
			columnCountNumeric.DisplayFormat = null;
			columnCountNumeric.HelpText = StringLookup.StringPool.GetString2(733646);
			columnCountNumeric.KeyboardLanguage = StringLookup.StringPool.GetString2(30994);
			columnCountNumeric.LabelText = StringLookup.StringPool.GetString2(58064);
			columnCountNumeric.Location = new System.Drawing.Point(475, 131);
			columnCountNumeric.Name = StringLookup.StringPool.GetString2(678232);
			columnCountNumeric.SaveInField = StringLookup.StringPool.GetString2(59620);
			columnCountNumeric.Size = new System.Drawing.Size(117, 21);
			columnCountNumeric.TabIndex = 61;
			columnCountNumeric.TextBoxWidth = 49;
			columnCountNumeric.Word = StringLookup.StringPool.GetString2(58064);
			columnCountNumeric.ValueChanged += new System.EventHandler(columnCountNumeric_ValueChanged);
			// 
			// HRImportFilesTypes
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(602, 317);
			Controls.Add(columnCountNumeric);
			Controls.Add(connectionScriptText);
			Controls.Add(columnsLabel);
			Controls.Add(formatGrid);
			Controls.Add(connectionKindCombo);
			Controls.Add(statusOrderCombo);
			Controls.Add(browseButton);
			Controls.Add(codeNumber);
			Controls.Add(sampleFileText);
			Controls.Add(titleText);
			Name = StringLookup.StringPool.GetString2(733722);
			SaveInTable = StringLookup.StringPool.GetString2(216182);
			Text = StringLookup.StringPool.GetString2(733762);
			Word = StringLookup.StringPool.GetString2(733762);
			FormWillBeLoad += new System.EventHandler(Form_FormWillBeLoad);
			Load += new System.EventHandler(Form_Load);
			DataUpdateSuccessfully += new System.EventHandler(Form_DataUpdateSuccessfully);
			DataInsertedSuccessfully += new System.EventHandler(Form_DataInsertedSuccessfully);
			DataRecordLoaded += new System.EventHandler(Form_DataRecordLoaded);
			FormLoaded += new System.EventHandler(Form_FormLoaded);
			Controls.SetChildIndex(BtnClose, 0);
			Controls.SetChildIndex(BtnPrint, 0);
			Controls.SetChildIndex(BtnDelete, 0);
			Controls.SetChildIndex(BtnUpdate, 0);
			Controls.SetChildIndex(BtnNew, 0);
			Controls.SetChildIndex(BtnInsert, 0);
			Controls.SetChildIndex(titleText, 0);
			Controls.SetChildIndex(sampleFileText, 0);
			Controls.SetChildIndex(codeNumber, 0);
			Controls.SetChildIndex(browseButton, 0);
			Controls.SetChildIndex(statusOrderCombo, 0);
			Controls.SetChildIndex(connectionKindCombo, 0);
			Controls.SetChildIndex(formatGrid, 0);
			Controls.SetChildIndex(columnsLabel, 0);
			Controls.SetChildIndex(connectionScriptText, 0);
			Controls.SetChildIndex(columnCountNumeric, 0);
			((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(formatGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(columnCountNumeric)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion Designer

		#region Browse Files

		/// <summary>
		/// An empty result from GetOpenLocation keeps the current path. Setting the text fires
		/// sampleFileText_TextChanged, so choosing a file refreshes the preview at once.
		/// </summary>
		private void browseButton_Click(object c, EventArgs e)
		{
			string E = Functions.GetOpenLocation("", "");
			if(Functions.NoText(E)) return;
			sampleFileText.Text = E;
		}

		#endregion Browse Files

		#region LoadForm

		/// <summary>
		/// Called from FormWillBeLoad, so both combos are filled before Form_Load sets the column
		/// count. For each item, the first argument is the stored value and the second is a display
		/// text built from terms.
		/// </summary>
		private void LoadComboItems()
		{
			statusOrderCombo.AddItem("حضور-خروج",ProgramLanguage.Term("حضور")+"-"+ProgramLanguage.Term("خروج")+"-"+ProgramLanguage.Term("غیرمجاز"),null);
			statusOrderCombo.AddItem("خروج-حضور",ProgramLanguage.Term("غیرمجاز")+"-"+ProgramLanguage.Term("خروج")+"-"+ProgramLanguage.Term("حضور"),null);
			statusOrderCombo.AddItem("ورود-ترک",ProgramLanguage.Term("خروج")+"-"+ProgramLanguage.Term("غیرمجاز")+"-"+ProgramLanguage.Term("حضور"),null);
			statusOrderCombo.Sorted=false;
			statusOrderCombo.SelectedIndex=0;

			connectionKindCombo.AddItem("System.Data.SqlClient", "System.Data.SqlClient", null);
			connectionKindCombo.AddItem("System.Data.OleDb", "System.Data.OleDb");
			connectionKindCombo.AddItem("System.Data.Odbc", "System.Data.Odbc");
			connectionKindCombo.Sorted=false;
			connectionKindCombo.SelectedIndex=0;
		}

		/// <summary>
		/// Turning off the automatic new row leaves the grid with only the rows that RefreshState
		/// and ReadLogFile create.
		/// </summary>
		private void Form_FormLoaded(object c, EventArgs e)
		{
			formatGrid.ShowAutoNewRow=false;
		}

		#endregion LoadForm

		private void sampleFileText_TextChanged(object c, EventArgs e)
		{
			RefreshState();
		}

		#region FormRelated

		private void Form_FormWillBeLoad(object c, EventArgs e)
		{
			LoadComboItems();
		}

        #endregion FormRelated

        #region ConnectionString

        //ConnectionKind کدام نوع از ADO استفاده شود
        //ConnectionScript اسکریپت ایجاد رشته اتصال

        private void connectionKindCombo_SelectedIndexChanged(object c, EventArgs e)
        {
            bool isScript;
            // The script box shows, and becomes required, only when the selected value contains
            // "{#". None of the three provider names added in LoadComboItems contain it.
            connectionScriptText.Visible = isScript = connectionKindCombo.Value.ToLower().Contains("{#");
            connectionScriptText.IsNeeded = isScript;
            RefreshState();
        }

        private void connectionScriptText_TextChanged(object c, EventArgs e)
        {
            RefreshState();
        }

        #endregion ConnectionString

        #region ColumnCount

        private void columnCountNumeric_ValueChanged(object c, EventArgs e)
        {
            RefreshState();
        }

        #endregion ColumnCount

        #region ReadFile

        /// <summary>
        /// Rebuilds the grid from scratch, so mapping choices not yet saved are lost on every
        /// refresh. Example: a count of 4 gives four columns 125 wide and one row of combo cells,
        /// each offering seven choices and reset to the "" (empty) choice.
        /// </summary>
        private void RefreshState()
        {
            // The cast drops any fraction. A count of 0 or less adds no columns, and the cell loop
            // then has nothing to prepare.
            int _veclen = (int)columnCountNumeric.Value;
            formatGrid.Rows.Clear();
            formatGrid.Cols.Clear();

            for (int i = 0; i < _veclen; i++)
                formatGrid.Cols.Add(StringLookup.StringPool.GetString2(733950) + i.ToString(), ProgramLanguage.Term("مقدار") + StringLookup.StringPool.GetString2(8186) + i.ToString(), 125);
                
            iG.iGRow row = formatGrid.Rows.Add();
            List<StringAndObject> insertedComboItems = new List<StringAndObject>();
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("خالی"), ""));
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("شماره سریال"), "SerialNumber"));
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("شناسه یکتا"), "Unicode"));
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("تاریخ و ساعت"), "DateTime"));
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("شناسه یکتا") + "-" + ProgramLanguage.Term("تاریخ و ساعت"), "Unicode-DateTime"));
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("تاریخ و ساعت") + "-" + ProgramLanguage.Term("شناسه یکتا"), "DateTime-Unicode"));
            insertedComboItems.Add(new StringAndObject(ProgramLanguage.Term("توضیحات"), "Description"));

            foreach (iG.iGCell cell in row.Cells)
            {
                XtrGridTools.PrepareComboCell(cell, insertedComboItems);

                XtrGridTools.SetComboCellValue(formatGrid, cell.ColIndex , cell.RowIndex, "");
            }

            // Any error while reading the sample is swallowed, leaving only the mapping row.
            try
            {
                if (File.Exists(sampleFileText.Text.Trim()))
                    ReadLogFile(sampleFileText.Text.Trim());
            }
            catch { }
        }

        /// <summary>
        /// Supplies the connection argument for HRStaticsTools.ReadLogFile. It returns the script
        /// text when the script box is visible, otherwise the selected provider name.
        /// </summary>
        private string GetExceptionForPush()
        {
            if (connectionScriptText.Visible)
                return connectionScriptText.Text;
            else return connectionKindCombo.Value;
        }

        /// <summary>
        /// Row 0 is the mapping row, so data row i goes to grid row i+1, and file columns beyond
        /// the count are dropped. Example: 3 data rows, 5 file columns and a count of 4 give a grid
        /// of 4 rows with columns 0 to 3 filled.
        /// </summary>
        private void ReadLogFile(string fileAddress)
        {
            //گرفتن لاگ
            yDataTable dt = HRStaticsTools.ReadLogFile(fileAddress, GetExceptionForPush(), 50);
            if (dt == null) return;
            if (dt.Rows.Count == 0 || dt.Cols.Count == 0) return;//اگر خالی باشد
            int _veclen = (int)columnCountNumeric.Value;
            formatGrid.Rows.Count = dt.Rows.Count + 1;
            //ورود در جدول
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < dt.Cols.Count && j < _veclen; j++)
                    formatGrid.Cells[i + 1, j].Value = dt[i][j];
                formatGrid.Rows[i + 1].ReadOnly = iG.iGBool.False;
            }
        }

        #endregion ReadFile

        #region SaveXtraForm

        /// <summary>
        /// Doubles single quotes so the text can sit inside a '...' SQL literal. Null passes
        /// through as null.
        /// </summary>
        private static string EscapeSql(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        private void Form_DataUpdateSuccessfully(object c, EventArgs e)
        {
            SaveFormat();
        }

        private void Form_DataInsertedSuccessfully(object c, EventArgs e)
        {
            SaveFormat();
        }

        private void SaveFormat()
        {
            // Flags the record identified by CurrentGuide as completed before its column mappings
            // are written.
            Functions.ExcuteThis("update {#Table_001} set Completed=1 where {H#Guid}='" + EscapeSql(CurrentGuide) + "'");

            for (int i = 0; i < formatGrid.Cols.Count; i++)
            {
                object value = XtrGridTools.ReadComboCell(formatGrid, 0, i);
                // Only values longer than one character are saved, so columns left on the empty ""
                // choice get no row.
                if (Functions.CString(value).Length > 1)
                    Functions.InsertValues(114
                                   , "008.D06 تنظیمات فرمت فایل بیومتری "
                                   , "'" + EscapeSql(CurrentGuide) + StringLookup.StringPool.GetString2(4984) + i.ToString() + StringLookup.StringPool.GetString2(5020) + EscapeSql(value.ToString()) + "'"
                                   , true);
            }
        }

        private void Form_DataRecordLoaded(object c, EventArgs e)
        {
            LoadFormat();
        }

        private void Form_Load(object c, EventArgs e)
        {
            // Setting the count fires columnCountNumeric_ValueChanged, so the grid first opens
            // with four mapping columns.
            columnCountNumeric.Value = 4;
        }

        /// <summary>
        /// Fetches every child row whose پدر matches CurrentGuide in one query. It then asks the
        /// reader for a per-column table named by formatting the column index. The خانه value of
        /// the first row becomes that column's mapping in grid row 0. Columns without a saved row
        /// keep their current choice. Saved mappings beyond the current column count are not shown.
        /// </summary>
        private void LoadFormat()
        {
            TBReader reader = Functions.GetTBReader("select * from {#Table_114} where پدر = '" + EscapeSql(CurrentGuide) + StringLookup.StringPool.GetString2(13414), DataAccessingType.Tabins);
            for (int index = 0; index < formatGrid.Cols.Count; index++)
            {
                DataTable infRow = reader.GetTable(string.Format(StringLookup.StringPool.GetString2(734254), index));
                if (infRow != null && infRow.Rows.Count > 0)
                {
                    XtrGridTools.SetComboCellValue(formatGrid, index, 0, infRow.Rows[0]["خانه"]);
                }
            }
        }

        #endregion SaveXtraForm
    }
}
