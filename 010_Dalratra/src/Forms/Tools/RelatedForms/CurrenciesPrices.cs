/*
 * Shows currency exchange rates for a chosen date in a grid and saves edits back to TBRates.
 * Before load, three fixed columns are added. On load, one column per TBCurrencyType row follows,
 * and NumberStart marks where those columns begin, so every loop over rate columns starts there.
 * Changing the date or clicking the refresh button refills each row's base rate through a
 * three-step fallback, then fills each rate column through GetRate. Editing a rate cell writes its
 * reciprocal into the mirrored cell, and saving stores the grid, then one TBRates record per
 * positive rate off the diagonal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms;
using Dalratra.Controls.DalratraControls.XtrRibbon;
namespace Dalratra.Forms.Tools.RelatedForms
{
public class CurrenciesPrices : XtrForm
{
	// The mark SetRates puts between each field name and its value; the code does not show its value, it holds its own name.
	private const string QT = "QT";

	// A code as a whole number (0 when it is none).
	private static int C_INT(object value)
	{
		return Functions.CInt(value);
	}

	// The length of a text (0 for none).
	private static int GStrLen(string value)
	{
		return value == null ? 0 : value.Length;
	}

	#region Members
	// Indicats the first Number view
	private int  NumberStart = 0;
	private IContainer components = null;
	private XtrEnterDataGrid gridRates;
	private iGCellStyle iGridBaseStyle1;
	private iGColHdrStyle iHeaderStyle1;
	private iGCellStyle iSelectedCellStyle1;
	private XtrDataDate txtDate;
	private XtrButton btnSave;
	private XtrButton btnCancel;
	private XtrButton btnSearchCurrency;
	#endregion
	#region Constructors
	public CurrenciesPrices()
	{
		// Required for Windows Form Designer support
		InitializeComponent();
		NumberStart = 0;
		gridRates.MainISNumber = true;
		// The constructor runs after InitializeComponent, so this true replaces the designer's
		// false.
		gridRates.AfectRowSaveEvent = true;
		btnCancel.Initialize(Classes.ProgramResource.BtCancel, Classes.StyleManager.ImageRight) ;
		btnSave.Initialize(Classes.ProgramResource.FileSave, Classes.StyleManager.ImageRight) ;
		gridRates.SaveRecordID = false;
	}
	#endregion
	#region Calculations
	/// <summary>
	/// Returns the rate of the selected day
	/// </summary>
	private double GetRate(string Code, string MatCode)
	{
		// The DateID used here is the date value plus one, while CallBack_DateValueChanged queries
		// with txtDate.DateValue as it is.
		double D = Functions.GetDateValue(txtDate.Value) + 1;
		// A column key of "1", empty or non-numeric gives 1 or less, so the lookup ignores Matbea
		// and takes any rate for the currency and date.
		if (C_INT(MatCode) > 1)
			return Functions.GetNumber("select Rate from TBRates where Currency = " + Code + " and Matbea = " + MatCode + " and DateID = " + D.ToString(), DataAccessingType.Variable);
		else
			return Functions.GetNumber("select Rate from TBRates where Currency = " + Code + " and DateID = " + D.ToString(), DataAccessingType.Variable);
	}
	#endregion
	#region Events
	/// <summary>
	/// Columns added in CallBack_FormWillLoad are counted first, so NumberStart points just past
	/// them before the per-currency columns are appended.
	/// </summary>
	private void CallBack_FormLoaded(object sender, System.EventArgs e)
	{
		// Get the number start
		NumberStart = gridRates.Cols.Count;
		
		// Get Head Cells
		TBReader D1 = Functions.GetTBReader("select * from TBCurrencyType order by Code", DataAccessingType.Variable);
		while (D1.Read() == true)
		{
			gridRates.AddNumberView(D1.GetString("Code"), Translator.Term("Matbea") + D1.GetString("Nm"), 150, "", "", DatabaseProperties.RateFormat, "");
		}
		
		// Add Rows cells
		TBReader D = Functions.GetTBReader("select * from TBRates where DateID = 1 order by Currency", DataAccessingType.Variable);
		iGRow GridRow;
		while (D.Read() == true)
		{
			// Set Code
			GridRow = gridRates.Rows.Add();
			GridRow.Key = D.GetString("Code");
			// The first rate row is hidden, and SetRates and the cell handler also skip row 0.
			if (D.CurrentRowIndex == 0)
				GridRow.Visible = false;
			
			// Set to Currency
			gridRates["Code", D.CurrentRowIndex] = D.GetString("Code");
		}
		// Add Handle to value Changed event
		txtDate.ValueChanged += new System.EventHandler(CallBack_DateValueChanged);
		// The handler is attached before this assignment, and the explicit call below fills the
		// grid even if assigning the value raises no change. The cell handler is attached only
		// afterwards, so this initial fill does not trigger reciprocal writes.
		txtDate.Value = System.DateTime.Now.Date;
		//Call the calculations procedures
		CallBack_DateValueChanged(null, null);
		// Add handle to cell value changed
		gridRates.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(CallBack_CellValueChanged);
		
	}
	/// <summary>
	/// The event on any change in rate
	/// </summary>
	private void CallBack_CellValueChanged(XtrEnterDataGrid Grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
	{
		// Only cells past the third column and below the hidden first row count as rate edits.
		if (e.ColIndex > 2 && e.RowIndex > 0)
		{
			int Col = 0;
			// Declare Colum
			string CurrCod = Functions.CString(gridRates.Rows[e.RowIndex].Key);
			string ColCod = Functions.CString(gridRates.Cols[e.ColIndex].Key);
			// For a column key above 5, the mirrored cell is in the row whose key equals that
			// column key; otherwise it stays in the edited row. Example: editing the row keyed "3"
			// in the column keyed "7" to 4 writes Ratio(1, 4) into the row keyed "7", column "3".
			if (C_INT(ColCod) > 5)
				Col = gridRates.Rows[ColCod].Index;
			else
				Col = e.RowIndex;
			gridRates[CurrCod, Col] = Functions.Ratio(1, gridRates[e.ColIndex, e.RowIndex]);
		}
	}
	/// <summary>
	/// Date Change
	/// </summary>
	private void CallBack_DateValueChanged(object sender, System.EventArgs e)
	{
		// Declare variables
		double BR = 0;
		string RCode = "";
		// try to get change
		for (int i = 0; i < gridRates.Rows.Count; i++)
		{
			RCode = Functions.CString(gridRates["Code", i]);
			string QString = "select Rate from TBRates where Currency = " + RCode + " and Matbea = 1 and DateID = " + txtDate.DateValue.ToString();
			BR = Functions.GetNumber(QString, DataAccessingType.Variable);
			// A rate of zero or below counts as missing. The first choice is the rate against
			// Matbea 1, shown bold italic on the window colour.
			if (BR <= 0)
			{
				string QString2 = "select Rate from TBRates where Currency = " + RCode + " and DateID = " + txtDate.DateValue.ToString();
				// if not return base then access any base
				BR = Functions.GetNumber(QString2, DataAccessingType.Variable);
				// With no rate for the date at all, the row falls back to the stored rate in
				// TBCurrencyType on the main connection and is shown in regular type on MistyRose.
				// A rate found only against another base is shown bold on the info colour.
				if (BR <= 0)
				{
					gridRates.Rows[i].Font = new System.Drawing.Font(gridRates.Font, FontStyle.Regular);
					gridRates.Rows[i].BackColor = Color.MistyRose;
					BR = Functions.GetNumber("select Rate from TBCurrencyType where Code = " + RCode, DataAccessingType.Main);
				}
				else
				{
					gridRates.Rows[i].Font = new System.Drawing.Font(gridRates.Font, FontStyle.Bold);
					gridRates.Rows[i].BackColor = SystemColors.Info;
				}
			}
			else
			{
				gridRates.Rows[i].Font = new System.Drawing.Font(gridRates.Font, FontStyle.Bold | FontStyle.Italic);
				gridRates.Rows[i].BackColor = SystemColors.Window;
			}
			// RateBiBase holds the inverse of the base rate.
			gridRates["BaseRate", i] = BR;
			gridRates["RateBiBase", i] = Functions.Ratio(1, BR);
			// Now set the value in the base
			CalculateBaseRates(i, RCode);
		}
	}
	/// <summary>
	/// Calculates the rates in base
	/// </summary>
	private void CalculateBaseRates(int row, string Code)
	{
		// Rate columns run from NumberStart to the last column; if no per-currency columns were
		// added, the loop does nothing.
		for (int i = NumberStart; i < gridRates.Cols.Count; i++)
		{
			// Set value to base currency
			gridRates[i, row] = GetRate(Code, Functions.CString(gridRates.Cols[i].Key));
		}
	}
	private void CallBack_FormWillLoad(object sender, System.EventArgs e)
	{
		// Add Column for Base Rate
		gridRates.AddSearchColumn("Code", Translator.Term("Code"), true, ICardType.Currency).CellStyle.Enabled = iGBool.False;
		// Add Column for Rate against base
		gridRates.AddNumber("BaseRate", Translator.Term("BaseRate"), true, "BaseRate", "RateBiBase", DatabaseProperties.RateFormat);
		
		// Added Column number view for first view
		gridRates.AddNumberView("RateBiBase", Translator.Term("Matbea"), 100, "RowCode", "BaseRate", DatabaseProperties.RateFormat, "");
		
	}
	/// <summary>
	/// The grid is saved under the date first, and then SetRates is called once for each rate
	/// column.
	/// </summary>
	private void CallBack_SaveButonClick(object sender, System.EventArgs e)
	{
		// Save the Main Data
		gridRates.Save(((Int32)txtDate.DateValue).ToString());
		// Start another loop to update the rate relative to date
		int i = 0;
		for (i = NumberStart; i < gridRates.Cols.Count; i++)
		{
			SetRates(Functions.CString(gridRates.Cols[i].Key).Trim(), i);
		}
	}
	private void SetRates(string CCode, int ColNumber)
	{
		// Check if current Code is empty skip the data update
		double CRT = 0;
		string RCode = "";
		if (GStrLen(CCode) > 0)
		{
			// Row 0, the hidden row, is skipped. Rows whose code equals the column's code are the
			// diagonal and are not written.
			for (int i = 1; i < gridRates.Rows.Count; i++)
			{
				RCode = Functions.CString(gridRates["Code", i]).Trim();
				if (RCode != CCode)
				{
					CRT = Functions.CNumber(gridRates[ColNumber, i]);
					// Only positive rates are stored. Each field name and its value are joined by
					// QT, and the pairs are separated by commas.
					if (CRT > 0)
					{
						// Update the rates
						Functions.InsertValues(88, "TBRates",  "RCode" + QT + RCode + QT + "," + "MatbeaCode" + QT + CCode + QT + "," + "DateID" + QT + ((Int32)txtDate.DateValue).ToString() + QT + "," + "Rate" + QT + CRT, true);
					}
				}
			}
		}
	}
	/// <summary>
	/// Grid row imported
	/// </summary>
	private void CallBack_RowImported(XtrEnterDataGrid Grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
	{
		// Set New rate information
		for (int i = NumberStart; i < gridRates.Cols.Count; i++)
		{
			// A row loaded by the grid gets its rate columns filled from
			// DatabaseValues.CurrencyRate for the row key, the column key and the current date.
			gridRates[i, e.RowIndex] = DatabaseValues.CurrencyRate(e.RowKey, Functions.CString(gridRates.Cols[i].Key), (Int32)txtDate.DateValue);
		}
	}
	#endregion
	#region IDisposable Members
	protected override void Dispose(bool disposing)
	{
		// Only the designer container is disposed here; then the base form releases its own
		// resources.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion
	#region Component Designer generated code

	private void InitializeComponent()
	{
			this.gridRates = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			this.iGridBaseStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.iHeaderStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			this.iSelectedCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
			this.txtDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			this.btnSave = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnCancel = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			this.btnSearchCurrency = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRates)).BeginInit();
			this.SuspendLayout();
			// 
			// gridRates
			// 
			this.gridRates.AfectRowSaveEvent = false;
			this.gridRates.AllowAddRows = false;
			this.gridRates.AllowDeleteRows = true;
			this.gridRates.AllowUserToSortData = true;
			this.gridRates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gridRates.AutoLoadData = true;
			this.gridRates.AutoSaveData = true;
			this.gridRates.BackColor = System.Drawing.Color.White;
			this.gridRates.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			this.gridRates.ClearOnNew = true;
			this.gridRates.CurrencyField = "";
			this.gridRates.DefaultCol.CellStyle = this.iGridBaseStyle1;
			this.gridRates.DefaultCol.ColHdrStyle = this.iHeaderStyle1;
			this.gridRates.ForeColor = System.Drawing.SystemColors.WindowText;
			this.gridRates.Header.Height = 19;
			this.gridRates.IsNeeded = true;
			this.gridRates.Location = new System.Drawing.Point(8, 47);
			this.gridRates.MainField = "Code";
			this.gridRates.MinRowsCount = 0;
			this.gridRates.Name = "gridRates";
			this.gridRates.NeedToSetChange = true;
			this.gridRates.RecordGuideField = "Code";
			this.gridRates.RowTextCol.CellStyle = this.iSelectedCellStyle1;
			this.gridRates.SaveinTable = "TBCurrencyType";
			this.gridRates.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.gridRates.ShowBooleansAsCheckBoxes = false;
			this.gridRates.ShowNumbers = true;
			this.gridRates.Size = new System.Drawing.Size(515, 230);
			this.gridRates.TabIndex = 0;
			this.gridRates.TitleText = null;
			this.gridRates.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			this.gridRates.UseProgramStyle = true;
			this.gridRates.WindowKey = "";
			this.gridRates.Word = "";
			this.gridRates.RowLoaded += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.CallBack_RowImported);
			// 
			// txtDate
			// 
			this.txtDate.AllowNullValues = false;
			this.txtDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
			this.txtDate.DateType = IDateType.Miladi;
			this.txtDate.DateValue = 43992D;
			this.txtDate.DefaultValue = new System.DateTime(((long)(0)));
			this.txtDate.Location = new System.Drawing.Point(10, 12);
			this.txtDate.MinimumSize = new System.Drawing.Size(50, 21);
			this.txtDate.Name = "txtDate";
			this.txtDate.OnlyDate = false;
			this.txtDate.SaveInField = "";
			this.txtDate.Size = new System.Drawing.Size(247, 21);
			this.txtDate.TabIndex = 1;
			this.txtDate.Value = new System.DateTime(2020, 6, 12, 0, 0, 0, 0);
			this.txtDate.ValueEquation = "";
			this.txtDate.Word = "Date";
			// 
			// btnSave
			// 
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(262, 7);
			this.btnSave.MyCommand = Dalratra.Classes.FormCommand.None;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(138, 30);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "";
			this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSave.Word = "";
			this.btnSave.Click += new System.EventHandler(this.CallBack_SaveButonClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnCancel.Location = new System.Drawing.Point(384, 286);
			this.btnCancel.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(139, 30);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "Exit";
			this.btnCancel.Word = "Exit";
			// 
			// btnSearchCurrency
			// 
			this.btnSearchCurrency.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSearchCurrency.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
							new Elegant.Ui.ControlImage("", global::Dalratra.Properties.Resources.SearchS)});
			this.btnSearchCurrency.Location = new System.Drawing.Point(404, 7);
			this.btnSearchCurrency.MyCommand = Dalratra.Classes.FormCommand.None;
			this.btnSearchCurrency.Name = "btnSearchCurrency";
			this.btnSearchCurrency.Size = new System.Drawing.Size(119, 30);
			this.btnSearchCurrency.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
							new Elegant.Ui.ControlImage("", global::Dalratra.Properties.Resources.SearchS)});
			this.btnSearchCurrency.TabIndex = 2;
			this.btnSearchCurrency.Text = "Refresh";
			this.btnSearchCurrency.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSearchCurrency.Word = "Refresh";
			this.btnSearchCurrency.Click += new System.EventHandler(this.CallBack_DateValueChanged);
			// 
			// CurrenciesPrices
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(531, 325);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnSearchCurrency);
			this.Controls.Add(this.txtDate);
			this.Controls.Add(this.gridRates);
			this.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this.Name = "CurrenciesPrices";
			this.Text = "Exit";
			this.Word = "Exit";
			this.FormWillBeLoad += new System.EventHandler(this.CallBack_FormWillLoad);
			this.FormLoaded += new System.EventHandler(this.CallBack_FormLoaded);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridRates)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

	}
	#endregion
}
}
