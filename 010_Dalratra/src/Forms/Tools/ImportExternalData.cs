/*
 * Loads an Excel workbook, shows a chosen sheet in a grid and lets the user map each grid column
 * to an import field through a combo in header row 0. On import it writes the mapping and every
 * grid row into staging tables through SQL, then runs a stored procedure for each pending staged
 * row on a timer. Control flows from picking a file (GetLoader fills the sheet list) to changing
 * the sheet (FillGrid). The NumRows value drives SelectLocation and AddColumn. Import runs
 * ImportData, then StartTransferring, then ReadTimerTick. Loader, MyData, Fields, Reader and
 * LocalSaving carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using iGCell = TenTec.Windows.iGridLib.iGCell;
using Timer = System.Windows.Forms.Timer;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.Tools
{
	public class ImportExternalData : XtrCloseForm
	{
		#region Variables
		/// <summary>
		/// Null until a file loads successfully; closed in LocalFormClosing.
		/// </summary>
		ExcelFileLoader Loader;
		/// <summary>
		/// Raw field list for the current location format; Fields holds the header combo items
		/// built from it, and setting Fields to null makes the next AddColumn rebuild both.
		/// </summary>
		List<ImportFieldType> MyFields;
		List<StringAndObject> Fields;
		/// <summary>
		/// Last sheet data shown, kept so NumRowsValueChanged can refill the grid after the column
		/// count changes.
		/// </summary>
		yDataTable MyData;
		#endregion
		#region Constructor
		public ImportExternalData()
		{
			Loader = null;
			MyFields = null;
			Fields = null;
			MyData = null;
			LocalSaving = false;
			TmrForDBTransferring = null;
			Reader = null;
			components = null;
			InitializeComponent();
		}
		#endregion
		#region Form
		void ImportExternalDataWillBeLoad(object c, System.EventArgs e)
		{
			// The selected index is passed to GetImportFieldType, and index 1 makes ReadTimerTick
			// call the quotation procedure instead of the user one.
			CmbLocationFormats.AddItem(0, "Usuarios");
			CmbLocationFormats.AddItem(1, "Cotizaciones");
			CmbLocationFormats.ClearOnNew = false;
			CmbLocationFormats.SelectedIndex = 0;
		}
		void ImportExternalDataLoaded(object c, System.EventArgs e)
		{
			CmbTableFormats.ClearOnNew = false;
			CmbTableFormats.AddItem(0, "40021", null);
			CmbTableFormats.SelectedIndex = 0;
			CmbSheetsNames.ClearOnNew = false;
			GridData.ClearOnNew = false;
			// Row 0 is kept as the mapping row holding one field combo per column.
			GridData.Rows.Count = 1;
			SelectLocation();
			FormClosing += LocalFormClosing;
			// Attached after the initial selection and after SelectLocation has built Fields.
			CmbLocationFormats.VchangedEvent += CmbLocationFormatsVchanged;
		}
		void CmbLocationFormatsVchanged(object c, System.EventArgs e)
		{
			// Cutting back to the row-number column and nulling Fields makes SelectLocation re-add
			// every column with combos for the new format.
			GridData.Rows.Count = 1;
			GridData.Cols.Count = 1;
			Fields.Clear();
			Fields=null;
			SelectLocation();
		}
		void LocalFormClosing(object c, FormClosingEventArgs e)
		{
			if (Loader != null)
				Loader.CloseBook();
			// While rows are still being sent, closing needs confirmation; declining cancels the
			// close and the timer keeps running.
			if ((TmrForDBTransferring != null) && TmrForDBTransferring.Enabled) {
				if (Functions.BooleanMessege("40024")) {
					TmrForDBTransferring.Stop();
				} else {
					e.Cancel = true;
				}
			}
		}
		#endregion
		#region Tools
		void BtnSearchLocationClick(object c, System.EventArgs e)
		{
			string myStr = Functions.GetOpenLocation("Selecciones los datos a ingresar", " Archivos de Excel|*.xlsx|Excel 2007-365|*.xls|Excel 1997-2003");
			if (!Functions.NoText(myStr)) {
				TxtLocation.Text = myStr;
				Loader = GetLoader(myStr);
				if (CmbSheetsNames.Items.Count > 0)
					CmbSheetsNames.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// The sheet combo is cleared before the load check, so a failed load leaves it empty and
		/// returns null.
		/// </summary>
		ExcelFileLoader GetLoader(string sstring)
		{
			ExcelFileLoader Loaded = new ExcelFileLoader(sstring);
			CmbSheetsNames.Items.Clear();
			if (!Loaded.FileLoaded)
				return null;

			Loaded.MyLabel = LblStatus;
			foreach (string s in Loaded.MySheetsNames)
				CmbSheetsNames.AddItem(s);
			return Loaded;
		}
		void NumRowsValueChanged(object c, System.EventArgs e)
		{
			SelectLocation();
			if (MyData != null)
				FillGrid(MyData);
		}
		/// <summary>
		/// Column 0 holds row numbers, so NumRows.Value sets how many data columns follow it; with
		/// Value 10 and one column, columns are added until Count is 11, and lowering Value to 8
		/// removes them until Count is 9.
		/// </summary>
		void SelectLocation()
		{
			while ((int)NumRows.Value >= GridData.Cols.Count)
				AddColumn();
			while ((int)NumRows.Value < GridData.Cols.Count - 1)
				GridData.Cols.RemoveAt(GridData.Cols.Count - 1);
		}
		void AddColumn()
		{
			if (Fields == null) {
				MyFields = ExternalValues.GetImportFieldType(CmbLocationFormats.SelectedIndex);
				Fields = new List<StringAndObject>();
				foreach (ImportFieldType i in MyFields)
					Fields.Add(new StringAndObject(Term(i.FieldTerm), i.FieldID));
			}
			int Col = GridData.Cols.Count;
			// Col is the count before adding, so with 3 existing columns the new key is "Col03".
			iGCell cell1 = GridData.Cells[0, GridData.Cols.Add("Col" + Col.ToString("00"), Term("Columna") + " " + Col.ToString(), 120).Index];
			XtrGridTools.PrepareComboCell(cell1, Fields);
		}
		private void BtnReloadClick(object c, System.EventArgs e)
		{
			FillGrid(null);
		}
		/// <summary>
		/// The parameter hides the field; null means read the sheet currently selected in
		/// CmbSheetsNames from Loader.
		/// </summary>
		void FillGrid(yDataTable MyData)
		{
			GridData.Rows.Count = 1;
			if (MyData == null) {
				if ((CmbSheetsNames.SelectedIndex < 0) || (Loader == null))
					return;
				else
					MyData = Loader.GetSheetData(CmbSheetsNames.SelectedIndex);
			}
			this.MyData = MyData;
			if ((MyData == null) || (MyData.ColsCount == 0) || (MyData.Count == 0))
				return;
			GridData.Rows.Count = MyData.Count + 1;
			int rows = GridData.Rows.Count;
			// Both sizes are clamped: grid columns beyond the sheet stay empty and sheet columns
			// beyond the grid are dropped, e.g. a 5-column sheet in a 10-column grid fills columns
			// 1 to 5.
			int cols = GridData.Cols.Count - 1;
			if (rows > MyData.Count)
				rows = MyData.Count;
			if (cols > MyData.ColsCount)
				cols = MyData.ColsCount;

			GridData.Rows.Count = rows + 1;
			for (int r = 0; r < rows; r++) {
				// Data starts at grid row 1 because row 0 holds the mapping combos.
				GridData.Rows[r + 1].ReadOnly = TenTec.Windows.iGridLib.iGBool.False;
				for (int c = 0; c < cols; c++)
					GridData.Cells[r + 1, c + 1].Value = MyData[r][c];
			}
			GridData.RefreshGrid();
		}
		void BtnImportClick(object c, System.EventArgs e)
		{
			ImportData();
		}
		/// <summary>
		/// Each grid row becomes one call listing every data column key and its quoted text with
		/// single quotes doubled; a row with values Ana and O'Neil gives "'Ana', 'O''Neil'".
		/// </summary>
		void ImportData()
		{
			List<string> ColNumber = new List<string>();
			LblStatus.Visible = true;
			Functions.ExcuteThis("SET NOCOUNT ON");
			Functions.ExcuteThis("DELETE FROM Importacion_Filas");
			int Col = GridData.Cols.Count;
			int Row = GridData.Rows.Count;
			string oldRow = "";
			string newRow = "";
			List<int> p = new List<int>();
			int u = 0;
			int v = -1;
			for (int i = 0; i < GridData.Cols.Count; i++) {
				ColNumber.Add(GridData.Cols[i].Key);
				if ((i > 0) && (!Functions.NoText(GridData.Cells[0, i].Text))) {
					u = Functions.CInt(XtrGridTools.ReadComboCell(GridData, 0, i));
					// v records the first column mapped to field 20; its cell text is replaced by
					// the id from FieldFromString.
					if ((v < 0) && (u == 20))
						v = i;
					// Each field id is written to EXT_Import_Fields once, for the first column
					// mapped to it; later columns with the same id still go into the row data.
					if (p.IndexOf(u) < 0) {
						Functions.InsertValues(149, "EXT_Import_Fields", u.ToString() + ", '" + GridData.Cols[i].Key + "'");
						p.Add(u);
					}
				}
			}
			for (int r = 1; r < Row; r++) {
				oldRow = "";
				newRow = "";
				for (int c2 = 1; c2 < Col; c2++) {
					if (oldRow.Length > 0)
						oldRow = oldRow + ", ";
					if (newRow.Length > 0)
						newRow = newRow + ", ";
					oldRow = oldRow + ColNumber[c2];
					if (c2 == v)
					{
						string MyOldRow = newRow;
						string MyValue = "'";
						int MyIndex=FieldFromString(Functions.CString(GridData.Cells[r, c2].Value));
						newRow = MyOldRow + MyValue + MyIndex.ToString() + "'";
					}
					else
						newRow = newRow + "'" + Functions.CString(GridData.Cells[r, c2].Value).Replace("'", "''") + "'";
				}
				Functions.InsertValues(148,oldRow, newRow);
			}
			StartTransferring();
		}
		List<StringAndInt> Translator=null;
		/// <summary>
		/// Built once per form from zGEN_TiposObras, pairing the translated term with its type id.
		/// </summary>
		List<StringAndInt> GetTranslator
		{ get { if (Translator==null) { Translator=new List<StringAndInt>(); TBReader MyReader=Functions.GetTBReader("Select ObraTerm, TipoID from zGEN_TiposObras", DataAccessingType.Just_Reading); while (MyReader.Read()) Translator.Add(new StringAndInt(Term(MyReader.GetString("ObraTerm")),MyReader.GetInt("TipoID"))); } return Translator; } }
		/// <summary>
		/// Compares case-insensitively; text with no match gives 1.
		/// </summary>
		int FieldFromString(string c)
		{
			foreach(StringAndInt i in GetTranslator) {
				if (i.Txt.ToUpper() == c.ToUpper())
					return i.Value;
			}
			return 1;
		}
		#endregion
		#region Database Transfering
		void StartTransferring()
		{
			// Only staged rows with Estado 0 are read; with none, no timer starts and the progress
			// bar stays hidden.
			Reader = Functions.GetTBReader("Select * from Importaicon_Nombres with (nolock) where Estado=0", DataAccessingType.Just_Reading);
			if ((Reader == null) || (Reader.Count < 1))
				return;
			BarExecution.Value = 0;
			BarExecution.Maximum = Reader.Count;
			BarExecution.Visible = true;
			LblStatus.Text = Term("10011");
			// The timer is reused, so its Tick handler is attached only on first creation.
			if (TmrForDBTransferring == null) {
				TmrForDBTransferring = new Timer();
				TmrForDBTransferring.Interval = 50;
				TmrForDBTransferring.Tick += ReadTimerTick;
			}
			TmrForDBTransferring.Start();
		}
		/// <summary>
		/// Sends one staged row per tick; LocalSaving drops ticks that arrive while a row is still
		/// being executed.
		/// </summary>
		void ReadTimerTick(object c, EventArgs e)
		{
			if (LocalSaving)
				return;
			LocalSaving = true;
			if (Reader.Read()) {
				try {
					if (CmbLocationFormats.SelectedIndex == 1) {
						// Column 0 of the staged row is appended straight after the procedure name
						// as its argument text.
						Functions.ExcuteThis("EXEC MW1_MiddleWare1.dbo.[SP_IUDCotizacion]" + Reader.GetString(0));
					} else {
						Functions.ExcuteThis("EXEC MW1_MiddleWare1.dbo.[SP_IUDImportar_Datos_Usuariosn]" + Reader.GetString(0));
					}
				} catch (Exception) {
					// On failure the shown row number is one-based and the timer stops, so later
					// rows are not sent.
					string myMsg = "Error al ingresar fila #";
					int RIndex = Reader.CurrentRowIndex + 1;
					Functions.MsgBox(myMsg + RIndex.ToString());
					TmrForDBTransferring.Stop();
					LocalSaving = false;
				}
				BarExecution.Value = Reader.CurrentRowIndex + 1;
			} else {
				Functions.MsgBox("40032");
				TmrForDBTransferring.Stop();
			}
			LocalSaving = false;
		}
		#endregion
		#region Misc
		/// <summary>
		/// Row 0 holds the field mapping and cannot be deleted.
		/// </summary>
		void GridDataBeforeRowDeleted(object c, Dalratra.Controls.EnterData.CancelRowEventArgs e)
		{
			if (e.RowIndex < 1)
				e.Cancel = true;
		}
		#region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// NumRows allows 3 to 40 data columns, starting at 10, and a sheet change reloads the grid
		/// through BtnReloadClick.
		/// </summary>
		void InitializeComponent()
		{
			this.CmbTableFormats = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
			this.TxtLocation = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
			this.BtnSearchLocation = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.GridData = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.BtnImport = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.CmbSheetsNames = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
			this.NumRows = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			this.BarExecution = new Dalratra.Controls.Ribbon.ObdavoProgressBar();
			this.LblStatus = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.CmbLocationFormats = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GridData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NumRows)).BeginInit();
			this.SuspendLayout();
			// 
			// BtClose
			// 
			this.BtClose.Location = new System.Drawing.Point(742, 423);
			// 
			// CmbTableFormats
			// 
			this.CmbTableFormats.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbTableFormats.Editable = false;
			this.CmbTableFormats.Getkey1 = null;
			this.CmbTableFormats.Filter = "";
			this.CmbTableFormats.MustGetInFocus = false;
			this.CmbTableFormats.Guid = "00000000-0000-0000-0000-000000000001";
			this.CmbTableFormats.LabelFormat = "Format2";
			this.CmbTableFormats.LabelText = "40045";
			this.CmbTableFormats.Location = new System.Drawing.Point(10, 9);
			this.CmbTableFormats.Name = "CmbTableFormats";
			this.CmbTableFormats.Size = new System.Drawing.Size(263, 21);
			this.CmbTableFormats.Sorted = false;
			this.CmbTableFormats.TabIndex = 10;
			this.CmbTableFormats.TextWidth = 244;
			this.CmbTableFormats.Word = "40045";
			// 
			// TxtLocation
			// 
			this.TxtLocation.CharsList = "";
			this.TxtLocation.ClearOnNew = true;
			this.TxtLocation.Guid = "00000000-0000-0000-0000-000000000002";
			this.TxtLocation.IsNeeded = false;
			this.TxtLocation.IsUnique = false;
			this.TxtLocation.LabelFormat = "Format1";
			this.TxtLocation.LabelText = "1124";
			this.TxtLocation.Location = new System.Drawing.Point(296, 9);
			this.TxtLocation.MaxLength = 256;
			this.TxtLocation.Name = "TxtLocation";
			this.TxtLocation.ReadOnly = true;
			this.TxtLocation.RelatedLabel = null;
			this.TxtLocation.ReserveWord = "";
			this.TxtLocation.SaveInField = "";
			this.TxtLocation.Size = new System.Drawing.Size(477, 21);
			this.TxtLocation.TabIndex = 11;
			this.TxtLocation.TextWidth = 414;
			this.TxtLocation.ValueEquation = "";
			this.TxtLocation.Word = "1124";
			// 
			// BtnSearchLocation
			// 
			this.BtnSearchLocation.Guid = "00000000-0000-0000-0000-000000000003";
			this.BtnSearchLocation.Location = new System.Drawing.Point(774, 9);
			this.BtnSearchLocation.MyCommand = FormCommand.None;
			this.BtnSearchLocation.Name = "BtnSearchLocation";
			this.BtnSearchLocation.Size = new System.Drawing.Size(75, 21);
			this.BtnSearchLocation.TabIndex = 12;
			this.BtnSearchLocation.Text = "126";
			this.BtnSearchLocation.Word = "126";
			this.BtnSearchLocation.Click += new System.EventHandler(this.BtnSearchLocationClick);
			// 
			// GridData
			// 
			this.GridData.AfectRowSaveEvent = false;
			this.GridData.AllowAddRows = false;
			this.GridData.AllowDeleteRows = true;
			this.GridData.AllowUserToSortData = true;
			this.GridData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.GridData.AutoLoadData = true;
			this.GridData.AutoSaveData = true;
			this.GridData.BackColor = System.Drawing.SystemColors.Window;
			this.GridData.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			this.GridData.ClearOnNew = true;
			this.GridData.CurrencyField = "";
			this.GridData.DefaultCol.CellStyle = this.iGCellStyle1;
			this.GridData.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
			this.GridData.ForeColor = System.Drawing.SystemColors.WindowText;
			this.GridData.Header.Height = 19;
			this.GridData.IsNeeded = true;
			this.GridData.Location = new System.Drawing.Point(10, 67);
			this.GridData.MainField = "";
			this.GridData.MinRowsCount = 0;
			this.GridData.Name = "GridData";
			this.GridData.NeedToSetChange = true;
			this.GridData.OddRows = false;
			this.GridData.ReadOnly = false;
			this.GridData.RecordGuideField = "";
			this.GridData.RowTextCol.CellStyle = this.iGCellStyle2;
			this.GridData.SaveinTable = "";
			this.GridData.ShowControlsInAllCells = false;
			this.GridData.ShowNumbers = true;
			this.GridData.Size = new System.Drawing.Size(839, 348);
			this.GridData.TabIndex = 13;
			this.GridData.TheTable = null;
			this.GridData.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.GridData.UseProgramStyle = true;
			this.GridData.WindowKey = "";
			this.GridData.Word = "";
			this.GridData.BeforeRowDeleted += new Dalratra.Controls.EnterData.CancelRowEventHandler(this.GridDataBeforeRowDeleted);
			// 
			// obdavoLabel1
			// 
			this.obdavoLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.obdavoLabel1.Guid = "00000000-0000-0000-0000-000000000004";
			this.obdavoLabel1.Location = new System.Drawing.Point(9, 67);
			this.obdavoLabel1.Name = "obdavoLabel1";
			this.obdavoLabel1.Size = new System.Drawing.Size(73, 20);
			this.obdavoLabel1.TabIndex = 15;
			this.obdavoLabel1.Text = "Columnas";
			this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.obdavoLabel1.Visible = false;
			this.obdavoLabel1.Word = "Columnas";
			// 
			// BtnImport
			// 
			this.BtnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.BtnImport.Guid = "00000000-0000-0000-0000-000000000005";
			this.BtnImport.Location = new System.Drawing.Point(22, 423);
			this.BtnImport.MyCommand = FormCommand.None;
			this.BtnImport.Name = "BtnImport";
			this.BtnImport.Size = new System.Drawing.Size(107, 30);
			this.BtnImport.TabIndex = 16;
			this.BtnImport.Text = "Importar";
			this.BtnImport.Word = "Importar";
			this.BtnImport.Click += new System.EventHandler(this.BtnImportClick);
			// 
			// CmbSheetsNames
			// 
			this.CmbSheetsNames.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbSheetsNames.Editable = false;
			this.CmbSheetsNames.Getkey1 = null;
			this.CmbSheetsNames.Filter = "";
			this.CmbSheetsNames.MustGetInFocus = false;
			this.CmbSheetsNames.Guid = "00000000-0000-0000-0000-000000000006";
			this.CmbSheetsNames.LabelFormat = "Format1";
			this.CmbSheetsNames.LabelText = "Hoja";
			this.CmbSheetsNames.Location = new System.Drawing.Point(296, 38);
			this.CmbSheetsNames.Name = "CmbSheetsNames";
			this.CmbSheetsNames.Size = new System.Drawing.Size(332, 21);
			this.CmbSheetsNames.Sorted = false;
			this.CmbSheetsNames.TabIndex = 10;
			this.CmbSheetsNames.TextWidth = 256;
			this.CmbSheetsNames.Word = "Hoja";
			this.CmbSheetsNames.VchangedEvent += new System.EventHandler(this.BtnReloadClick);
			// 
			// NumRows
			// 
			this.NumRows.FontStyle = System.Drawing.FontStyle.Regular;
			this.NumRows.DefaultValue = 1;
			this.NumRows.Getkey1 = null;
			this.NumRows.Guid = "00000000-0000-0000-0000-000000000007";
			this.NumRows.LabelFormat = "Format3";
			this.NumRows.LabelText = "58";
			this.NumRows.Location = new System.Drawing.Point(723, 38);
			this.NumRows.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
			this.NumRows.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.NumRows.Name = "NumRows";
			this.NumRows.SaveInField = "62";
			this.NumRows.Size = new System.Drawing.Size(126, 21);
			this.NumRows.TabIndex = 62;
			this.NumRows.TextWidth = 58;
			this.NumRows.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.NumRows.Word = "58";
			this.NumRows.ValueChanged += new System.EventHandler(this.NumRowsValueChanged);
			// 
			// BarExecution
			// 
			this.BarExecution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.BarExecution.BarWidth = 520;
			this.BarExecution.Guid = "00000000-0000-0000-0000-000000000008";
			this.BarExecution.Location = new System.Drawing.Point(221, 423);
			this.BarExecution.Name = "BarExecution";
			this.BarExecution.Size = new System.Drawing.Size(520, 30);
			this.BarExecution.TabIndex = 63;
			this.BarExecution.Text = "";
			this.BarExecution.Visible = false;
			// 
			// LblStatus
			// 
			this.LblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.LblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LblStatus.Guid = "00000000-0000-0000-0000-000000000009";
			this.LblStatus.Location = new System.Drawing.Point(130, 423);
			this.LblStatus.Name = "LblStatus";
			this.LblStatus.Size = new System.Drawing.Size(90, 30);
			this.LblStatus.TabIndex = 15;
			this.LblStatus.Text = "15";
			this.LblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LblStatus.Visible = false;
			this.LblStatus.Word = "15";
			// 
			// CmbLocationFormats
			// 
			this.CmbLocationFormats.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.CmbLocationFormats.Editable = false;
			this.CmbLocationFormats.Getkey1 = null;
			this.CmbLocationFormats.Filter = "";
			this.CmbLocationFormats.MustGetInFocus = false;
			this.CmbLocationFormats.Guid = "00000000-0000-0000-0000-000000000010";
			this.CmbLocationFormats.LabelFormat = "Format1";
			this.CmbLocationFormats.LabelText = "187";
			this.CmbLocationFormats.Location = new System.Drawing.Point(10, 38);
			this.CmbLocationFormats.Name = "CmbLocationFormats";
			this.CmbLocationFormats.Size = new System.Drawing.Size(263, 21);
			this.CmbLocationFormats.Sorted = false;
			this.CmbLocationFormats.TabIndex = 10;
			this.CmbLocationFormats.TextWidth = 187;
			this.CmbLocationFormats.Word = "187";
			// 
			// ImportExternalData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(858, 461);
			this.Controls.Add(this.BarExecution);
			this.Controls.Add(this.NumRows);
			this.Controls.Add(this.BtnImport);
			this.Controls.Add(this.BtnSearchLocation);
			this.Controls.Add(this.LblStatus);
			this.Controls.Add(this.obdavoLabel1);
			this.Controls.Add(this.GridData);
			this.Controls.Add(this.TxtLocation);
			this.Controls.Add(this.CmbLocationFormats);
			this.Controls.Add(this.CmbSheetsNames);
			this.Controls.Add(this.CmbTableFormats);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
			this.Name = "ImportExternalData";
			this.Text = "10011";
			this.Word = "10011";
			this.FormWillBeLoad += new System.EventHandler(this.ImportExternalDataWillBeLoad);
			this.FormLoaded += new System.EventHandler(this.ImportExternalDataLoaded);
			this.Controls.SetChildIndex(this.CmbTableFormats, 0);
			this.Controls.SetChildIndex(this.CmbSheetsNames, 0);
			this.Controls.SetChildIndex(this.CmbLocationFormats, 0);
			this.Controls.SetChildIndex(this.TxtLocation, 0);
			this.Controls.SetChildIndex(this.GridData, 0);
			this.Controls.SetChildIndex(this.obdavoLabel1, 0);
			this.Controls.SetChildIndex(this.LblStatus, 0);
			this.Controls.SetChildIndex(this.BtnSearchLocation, 0);
			this.Controls.SetChildIndex(this.BtClose, 0);
			this.Controls.SetChildIndex(this.BtnImport, 0);
			this.Controls.SetChildIndex(this.NumRows, 0);
			this.Controls.SetChildIndex(this.BarExecution, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GridData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NumRows)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
		#region Variables
		Dalratra.Controls.EnterDataDalratra.XtrComboBox CmbTableFormats;
		Dalratra.Controls.EnterDataDalratra.XtrComboBox CmbLocationFormats;
		Dalratra.Controls.EnterDataDalratra.XtrDataText TxtLocation;
		Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnSearchLocation;
		Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid GridData;
		TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
		TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
		TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
		Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
		Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnImport;
		Dalratra.Controls.EnterDataDalratra.XtrComboBox CmbSheetsNames;
		Dalratra.Controls.EnterDataXtra.XtrDataNumeric NumRows;
		Dalratra.Controls.Ribbon.ObdavoProgressBar BarExecution;
		Dalratra.Controls.Ribbon.ObdavoLabel LblStatus;
		#endregion
		#region Timer
		/// <summary>
		/// Set while a tick is sending a row.
		/// </summary>
		bool LocalSaving;
		Timer TmrForDBTransferring;
		TBReader Reader;
		IContainer components;
		#endregion
	}
}
