/*
 * A report form with a left pane of inputs (date range, currency, rate, and checkbox lists of
 * fields, options and report sources) and a right pane holding a button strip above the report
 * grid. When the form loads and ProgramProperties.ProgramLoaded is true, PrepareThis sets the
 * default currency and clears both dates, and picking a currency fills NmbRate from the database.
 * Print raises ReportWillLoad only when the base form's data check passes. Subscribers then build
 * a query from DataSourceCondition, DateCondition and AddFilterClause, and fill the grid's columns
 * with LoadCols.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.Inherits
{
	public class FrmReportOffice: ObdavoRibbonForm
	{
		public event System.EventHandler ReportWillLoad;

		private ObdavoSplitContainer SpMain;
		private ObdavoUnderControl ExpOptions;
		public ObdavoCheckboxesTabControls ChkFields, ChkOptions, ChkReportSources;
		private ObdavoButton BtnToggleSections;
		public EnterDateData EDToDate;
		public EnterNumberData NmbRate;
		public EnterDateData EDFDate;
		public ObdavoPanel PnlOptions;
		private ObdavoButton BtnPrint;
		public ObdavoPanel PnlButtons;
		internal ObdavoReportGrid ReportGrid;
		public ObdavoSplitContainer LowerSplit;
		public EnterBySearch SrhCurrency;
		
		public FrmReportOffice()
		{
			InitializeComponent();
			// The empty default handler keeps ReportWillLoad non-null, so BtnPrint_Click can raise
			// it without a null check.
			ReportWillLoad += new EventHandler( this.DefaultReportWillLoad );
			// An empty currencyId means no currency was chosen, and PrepareThis replaces it with
			// DatabaseProperties.DefaultCurrency.
			currencyId = "";
		}
		/// <summary>
		/// dataSourceField and dateField are column names spliced into the condition strings, so
		/// set them through DataSourceField and DateField before reading the conditions.
		/// </summary>
		string currencyId, dataSourceField, dateField;
		private System.ComponentModel.IContainer components = null;
		public string NumberToShow(double Nmb)
		{
			return Nmb.ToString( Dalratra.DatabaseProperties.ValuesFormat );
		}
		private void DefaultReportWillLoad(object sender, EventArgs e) { }
		public void PrepareThis()
		{
			if( currencyId.Length == 0 )
				currencyId = Dalratra.DatabaseProperties.DefaultCurrency;
			// The handler is attached here, so currency changes update the rate only after
			// PrepareThis has run.
			SrhCurrency.ValueChanged += new EventHandler( this.SrhCurrency_ValueChanged );
			ShowDefaultCurrency();
			// A DateValue of 0 means no bound, because DateCondition adds a clause only for values
			// above 0, so both ends start unfiltered.
			EDFDate.DateValue = 0;
			EDToDate.DateValue = 0;
		}
		private void BtnToggleSections_Click(object sender, EventArgs e)
		{
			// Collapsing Panel1 hides the whole left pane, with the options and checkbox lists,
			// and leaves the grid the full width.
			if( !SpMain.Panel1Collapsed )
			{
				SpMain.Panel1Collapsed = true;
				BtnToggleSections.Text = Dalratra.Translator.Term("ShowAppSections") + "This button collapse the reportSources, reportOptions sections and ychanges in the closed position.";
			}
			else
			{
				SpMain.Panel1Collapsed = false;
				BtnToggleSections.Text = Dalratra.Translator.Term("HideAppSection") + "This button collapse the reportSources, reportOptions sections and ychanges in the opend position.";
			}
		}
		private void InitializeComponent()
		{
			this.SpMain = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.LowerSplit = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
			this.PnlOptions = new Dalratra.Controls.Ribbon.ObdavoPanel();
			this.SrhCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
			this.NmbRate = new Dalratra.Controls.EnterData.EnterNumberData();
			this.EDToDate = new Dalratra.Controls.EnterData.EnterDateData();
			this.EDFDate = new Dalratra.Controls.EnterData.EnterDateData();
			this.ExpOptions = new Dalratra.Controls.Explorer.ObdavoUnderControl();
			this.ChkFields = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
			this.ChkOptions = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
			this.ChkReportSources = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
			this.ReportGrid = new Dalratra.Controls.ViewData.ObdavoReportGrid();
			this.PnlButtons = new Dalratra.Controls.Ribbon.ObdavoPanel();
			this.BtnPrint = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.BtnToggleSections = new Dalratra.Controls.Ribbon.ObdavoButton();
			this.obdavoPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			this.SpMain.Panel1.SuspendLayout();
			this.SpMain.Panel2.SuspendLayout();
			this.SpMain.SuspendLayout();
			this.LowerSplit.Panel1.SuspendLayout();
			this.LowerSplit.Panel2.SuspendLayout();
			this.LowerSplit.SuspendLayout();
			this.PnlOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExpOptions)).BeginInit();
			this.ExpOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChkFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
			this.PnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// obdavoPanel1
			// 
			this.obdavoPanel1.Controls.Add(this.SpMain);
			this.obdavoPanel1.Size = new System.Drawing.Size(887, 572);
			// 
			// Errp
			// 
			this.Errp.RightToLeft = true;
			// 
			// SpMain
			// 
			this.SpMain.BackColor = System.Drawing.Color.Transparent;
			this.SpMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SpMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.SpMain.IsSplitterFixed = true;
			this.SpMain.Location = new System.Drawing.Point(0, 0);
			this.SpMain.Name = "SpMain";
			// 
			// SpMain.Panel1
			// 
			this.SpMain.Panel1.Controls.Add(this.LowerSplit);
			this.SpMain.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.SpMain.Panel1Word = "";
			// 
			// SpMain.Panel2
			// 
			this.SpMain.Panel2.Controls.Add(this.ReportGrid);
			this.SpMain.Panel2.Controls.Add(this.PnlButtons);
			this.SpMain.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.SpMain.Panel2Word = "";
			this.SpMain.Size = new System.Drawing.Size(887, 572);
			this.SpMain.SplitterDistance = 224;
			this.SpMain.TabIndex = 0;
			// 
			// LowerSplit
			// 
			this.LowerSplit.BackColor = System.Drawing.Color.Transparent;
			this.LowerSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LowerSplit.Location = new System.Drawing.Point(0, 0);
			this.LowerSplit.Name = "Sp2";
			this.LowerSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// LowerSplit.Panel1
			// 
			this.LowerSplit.Panel1.Controls.Add(this.PnlOptions);
			this.LowerSplit.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LowerSplit.Panel1Word = "";
			// 
			// LowerSplit.Panel2
			// 
			this.LowerSplit.Panel2.Controls.Add(this.ExpOptions);
			this.LowerSplit.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.LowerSplit.Panel2Word = "";
			this.LowerSplit.Size = new System.Drawing.Size(224, 572);
			this.LowerSplit.SplitterDistance = 207;
			this.LowerSplit.TabIndex = 1;
			// 
			// PnlOptions
			// 
			this.PnlOptions.Controls.Add(this.SrhCurrency);
			this.PnlOptions.Controls.Add(this.NmbRate);
			this.PnlOptions.Controls.Add(this.EDToDate);
			this.PnlOptions.Controls.Add(this.EDFDate);
			this.PnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PnlOptions.Location = new System.Drawing.Point(0, 0);
			this.PnlOptions.Name = "PnlOptions";
			this.PnlOptions.Size = new System.Drawing.Size(224, 207);
			this.PnlOptions.TabIndex = 24;
			// 
			// SrhCurrency
			// 
			this.SrhCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.SrhCurrency.AutoSave = true;
			this.SrhCurrency.ClearOnNew = true;
			this.SrhCurrency.DefaultKey = "";
			this.SrhCurrency.IsNeeded = true;
			this.SrhCurrency.Location = new System.Drawing.Point(12, 155);
			this.SrhCurrency.Name = "SrhCurrency";
			this.SrhCurrency.OrderByColumn = "";
			this.SrhCurrency.ReturnFields = "";
			this.SrhCurrency.SaveInField = "";
			this.SrhCurrency.SearchFor = SearchControlType.Currencies;
			this.SrhCurrency.SearchIDField = "";
			this.SrhCurrency.SearchinFields = "";
			this.SrhCurrency.SearchSource = "";
			this.SrhCurrency.Size = new System.Drawing.Size(165, 21);
			this.SrhCurrency.TabIndex = 22;
			this.SrhCurrency.Value = "";
			this.SrhCurrency.Word = "CurrencyID";
			// 
			// NmbRate
			// 
			this.NmbRate.AllowPart = true;
			this.NmbRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.NmbRate.AutoNumber = false;
			this.NmbRate.CaptionLenght = 18;
			this.NmbRate.CaptionWidth = 125;
			this.NmbRate.ClearOnNew = false;
			this.NmbRate.Formatetype = IFormatetype.Rate;
			this.NmbRate.IsNeeded = true;
			this.NmbRate.IsUnique = false;
			this.NmbRate.Location = new System.Drawing.Point(10, 181);
			this.NmbRate.MaximumSize = new System.Drawing.Size(206, 21);
			this.NmbRate.MinimumSize = new System.Drawing.Size(100, 21);
			this.NmbRate.Name = "NmbRate";
			this.NmbRate.Number = 0D;
			this.NmbRate.NumberCustomFormat = "0";
			this.NmbRate.PassChar = '\0';
			this.NmbRate.ReserveWord = "";
			this.NmbRate.SaveInField = "Rate";
			this.NmbRate.Size = new System.Drawing.Size(206, 21);
			this.NmbRate.TabIndex = 21;
			this.NmbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.NmbRate.Value = "";
			this.NmbRate.Word = "Rate";
			// 
			// EDToDate
			// 
			this.EDToDate.AllowKeyEnter = true;
			this.EDToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.EDToDate.ClearOnNew = false;
			this.EDToDate.DateValue = -2;
			this.EDToDate.DefaultDate = new System.DateTime(2011, 12, 28, 18, 10, 19, 905);
			this.EDToDate.Format = Elegant.Ui.DateTimePickerFormat.Time;
			this.EDToDate.Location = new System.Drawing.Point(12, 128);
			this.EDToDate.Name = "EDToDate";
			this.EDToDate.ReadOnly = false;
			this.EDToDate.SaveInField = "";
			this.EDToDate.Size = new System.Drawing.Size(200, 21);
			this.EDToDate.TabIndex = 20;
			this.EDToDate.UseDefaultDate = false;
			this.EDToDate.Value = new System.DateTime(1899, 12, 30, 0, 0, 0, 0);
			this.EDToDate.Word = "toDate";
			// 
			// EDFDate
			// 
			this.EDFDate.AllowKeyEnter = true;
			this.EDFDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.EDFDate.ClearOnNew = false;
			this.EDFDate.DateValue = -2;
			this.EDFDate.DefaultDate = new System.DateTime(2011, 12, 28, 18, 10, 19, 925);
			this.EDFDate.Format = Elegant.Ui.DateTimePickerFormat.Time;
			this.EDFDate.Location = new System.Drawing.Point(12, 100);
			this.EDFDate.Name = "EDFDate";
			this.EDFDate.ReadOnly = false;
			this.EDFDate.SaveInField = "";
			this.EDFDate.Size = new System.Drawing.Size(200, 21);
			this.EDFDate.TabIndex = 19;
			this.EDFDate.UseDefaultDate = false;
			this.EDFDate.Value = new System.DateTime(1899, 12, 30, 0, 0, 0, 0);
			this.EDFDate.Word = "fromDate";
			// 
			// ExpOptions
			// 
			this.ExpOptions.AutoScrollMargin = new System.Drawing.Size(12, 12);
			this.ExpOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ExpOptions.Expandos.AddRange(new XPExplorerBar.Expando[] {
																			   this.ChkFields,
																			   this.ChkOptions,
																			   this.ChkReportSources});
			this.ExpOptions.Location = new System.Drawing.Point(0, 0);
			this.ExpOptions.Name = "ExpOptions";
			this.ExpOptions.Size = new System.Drawing.Size(224, 361);
			this.ExpOptions.TabIndex = 1;
			this.ExpOptions.Text = "ExpOptions";
			// 
			// ChkFields
			// 
			this.ChkFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ChkFields.Animate = true;
			this.ChkFields.AutoLayout = true;
			this.ChkFields.DefaultValue = new string[] {     };
			this.ChkFields.ExpandedHeight = 275;
			this.ChkFields.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ChkFields.Location = new System.Drawing.Point(12, 12);
			this.ChkFields.Name = "ChkFields";
			this.ChkFields.SaveInField = "";
			this.ChkFields.Size = new System.Drawing.Size(200, 23);
			this.ChkFields.TabIndex = 0;
			this.ChkFields.Value = "";
			this.ChkFields.ValueType = Dalratra.Controls.Explorer.IValueType.String;
			this.ChkFields.Visible = false;
			this.ChkFields.Word = "Fields";
			// 
			// ChkOptions
			// 
			this.ChkOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ChkOptions.Animate = true;
			this.ChkOptions.AutoLayout = true;
			this.ChkOptions.DefaultValue = new string[] {     };
			this.ChkOptions.ExpandedHeight = 275;
			this.ChkOptions.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ChkOptions.Location = new System.Drawing.Point(12, 47);
			this.ChkOptions.Name = "ChkOptions";
			this.ChkOptions.SaveInField = "";
			this.ChkOptions.Size = new System.Drawing.Size(200, 23);
			this.ChkOptions.TabIndex = 1;
			this.ChkOptions.Value = "";
			this.ChkOptions.ValueType = Dalratra.Controls.Explorer.IValueType.String;
			this.ChkOptions.Word = "Options";
			// 
			// ChkReportSources
			// 
			this.ChkReportSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ChkReportSources.Animate = true;
			this.ChkReportSources.AutoLayout = true;
			this.ChkReportSources.DefaultValue = new string[] {     };
			this.ChkReportSources.ExpandedHeight = 275;
			this.ChkReportSources.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.ChkReportSources.Location = new System.Drawing.Point(12, 82);
			this.ChkReportSources.Name = "ChkReportSources";
			this.ChkReportSources.SaveInField = "";
			this.ChkReportSources.Size = new System.Drawing.Size(200, 23);
			this.ChkReportSources.TabIndex = 2;
			this.ChkReportSources.Value = "";
			this.ChkReportSources.ValueType = Dalratra.Controls.Explorer.IValueType.String;
			this.ChkReportSources.Word = "ReportSources";
			// 
			// ReportGrid
			// 
			this.ReportGrid.CountField = "";
			this.ReportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ReportGrid.HeaderVisible = false;
			this.ReportGrid.Location = new System.Drawing.Point(0, 80);
			this.ReportGrid.Name = "ReportGrid";
			this.ReportGrid.Size = new System.Drawing.Size(659, 492);
			this.ReportGrid.TabIndex = 1;
			this.ReportGrid.TotalField1 = "";
			// 
			// PnlButtons
			// 
			this.PnlButtons.Controls.Add(this.BtnPrint);
			this.PnlButtons.Controls.Add(this.BtnToggleSections);
			this.PnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.PnlButtons.Location = new System.Drawing.Point(0, 0);
			this.PnlButtons.Name = "PnlButtons";
			this.PnlButtons.Size = new System.Drawing.Size(659, 80);
			this.PnlButtons.TabIndex = 0;
			// 
			// BtnPrint
			// 
			this.BtnPrint.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.BtnPrint.Location = new System.Drawing.Point(1, 28);
			this.BtnPrint.MyCommand = "";
			this.BtnPrint.Name = "BtnPrint";
			this.BtnPrint.Size = new System.Drawing.Size(76, 50);
			this.BtnPrint.StartLocation = new System.Drawing.Point(0, 0);
			this.BtnPrint.TabIndex = 0;
			this.BtnPrint.Text = "BtnPrint";
			this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.BtnPrint.Word = "Print";
			this.BtnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
			// 
			// BtnToggleSections
			// 
			this.BtnToggleSections.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.BtnToggleSections.Location = new System.Drawing.Point(1, 2);
			this.BtnToggleSections.MyCommand = "";
			this.BtnToggleSections.Name = "BtnToggleSections";
			this.BtnToggleSections.Size = new System.Drawing.Size(76, 24);
			this.BtnToggleSections.StartLocation = new System.Drawing.Point(0, 0);
			this.BtnToggleSections.TabIndex = 0;
			this.BtnToggleSections.Text = "BtnPrint";
			this.BtnToggleSections.Word = "HideAppSection";
			this.BtnToggleSections.Click += new System.EventHandler(this.BtnToggleSections_Click);
			// 
			// FrmReportOffice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(887, 572);
			this.Name = "FrmReportOffice";
			this.Text = "FrmReportOffice";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmReportOffice_Load);
			this.obdavoPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			this.SpMain.Panel1.ResumeLayout(false);
			this.SpMain.Panel2.ResumeLayout(false);
			this.SpMain.ResumeLayout(false);
			this.LowerSplit.Panel1.ResumeLayout(false);
			this.LowerSplit.Panel2.ResumeLayout(false);
			this.LowerSplit.ResumeLayout(false);
			this.PnlOptions.ResumeLayout(false);
			this.PnlOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ExpOptions)).EndInit();
			this.ExpOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChkFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
			this.PnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		private void ShowDefaultCurrency()
		{
			SrhCurrency.Value = currencyId;
		}
		private void SrhCurrency_ValueChanged(object sender, EventArgs e)
		{ if( SrhCurrency.Value.Length > 0 ) NmbRate.Number = DatabaseValues.CurrencyRate( SrhCurrency.Value); }
		/// <summary>
		/// When ProgramLoaded is false, the currency and dates keep their designer values and no
		/// currency handler is attached.
		/// </summary>
		private void FrmReportOffice_Load(object sender, EventArgs e) { if( ProgramProperties.ProgramLoaded ) PrepareThis(); }
		bool IsDataReady() { return !this.DataNotReady(); }
		/// <summary>
		/// Report subscribers run only when DataNotReady returns false.
		/// </summary>
		private void BtnPrint_Click(object sender, EventArgs e) { if(IsDataReady()) ReportWillLoad(sender, e); }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region SelectStrings

		public string DataSourceField
		{ get { return dataSourceField; } set { dataSourceField = value; } }
		/// <summary>
		/// Clauses are joined with " And ", and the first one gets a leading space: "" plus "A = 1"
		/// gives " A = 1", and adding "B = 2" gives " A = 1 And B = 2".
		/// </summary>
		internal void AddFilterClause(ref string condition, string clause)
		{
			if (condition.Length > 0) condition += " And " + clause;
			else condition += " " + clause;
		}
		/// <summary>
		/// Empty when no source is checked. Checked texts "1" and "2" on field "CurrencyID" give
		/// "(CurrencyID = 1 Or CurrencyID = 2)".
		/// </summary>
		public string DataSourceCondition
		{
			get
			{
				string rtc = ""; int w;
				for (w = 0; w < ChkReportSources.MyView.CheckedItems.Count; w++)
				{
					if (w > 0) rtc += " Or "; rtc += dataSourceField + " = " + ChkReportSources.MyView.CheckedItems[w].Text;
				}
				// Parentheses are added only for two or more checked items, so the Or group stays
				// together when it is joined to other clauses with And. Item texts go in unquoted.
				return (w > 1) ? "(" + rtc + ")" : rtc;
			}
		}
		/// <summary> The date field for report condition. </summary>
		public string DateField
		{ get { return dateField; } set { dateField = value; } }
		/// <summary> This method loads the checked items of the report fields explorer as grid columns. </summary>
		public void LoadCols(ObdavoReportGrid Grd)
		{
			// Clearing first makes each call rebuild the columns from the current checks, with one
			// 150-wide column for each checked item.
			Grd.Details.Cols.Clear();
			foreach (ListViewItem Lst in ChkFields.MyView.CheckedItems)
			{
				Grd.AddCol(Lst.Text.ToString(), Lst.ToolTipText, 150);
			}
		}
		/// <summary> The date field's condition, built from the from/to date values. </summary>
		public string DateCondition
		{
			get
			{
				string rtc = "";
				// With dateField "D", a from value of 40000 and a to value of 0 give "D >= 40000".
				// Both set to 40000 and 40100 give "D >= 40000 And D <= 40100", and neither set
				// gives "".
				if (EDFDate.DateValue > 0) rtc = dateField + " >= " + EDFDate.DateValue.ToString();
				if (EDToDate.DateValue > 0)
				{
					if (rtc.Length > 0) rtc = rtc + " And " + dateField + " <= " + EDToDate.DateValue.ToString();
					else rtc = dateField + " <= " + EDToDate.DateValue.ToString();
				}
				return rtc;
			}
		}
		#endregion

		internal void LoadEntryReportSources()
		{
			// Each distinct CurrencyID in tblFundsInformation that has a matching tblCurrencies
			// row becomes a pre-checked choice, captioned by DatabaseValues.EntryName.
			DataTable ReportCur = Dalratra.Classes.Functions.GetTable("SELECT DISTINCT CurrencyID, tblCurrencies.Name3 FROM tblFundsInformation" +
				" INNER JOIN tblCurrencies ON(tblFundsInformation.CurrencyID = tblCurrencies.Expr3)", DataAccessingType.FromNormalMDB);
			foreach (DataRow DTR in ReportCur.Rows)
			{ ChkReportSources.AddChoice(DTR[0].ToString(), true, DatabaseValues.EntryName(DTR[0].ToString())); }
		}
		internal void LoadBillReportSources()
		{
			// Bill sources come from tblCashPayment rows joined to tblBanks and are captioned by
			// DatabaseValues.BillName.
			DataTable ReportCurAss = Dalratra.Classes.Functions.GetTable("SELECT DISTINCT CurrencyID, tblBanks.Name FROM tblCashPayment" +
				" INNER JOIN tblBanks ON(tblCashPayment.BankNo = tblBanks.Expr3)", DataAccessingType.FromNormalMDB);
			foreach (DataRow DTR in ReportCurAss.Rows)
			{ ChkReportSources.AddChoice(DTR[0].ToString(), true, DatabaseValues.BillName(DTR[0].ToString())); }
		}
		internal void LoadReportSources()
		{
			// Entry sources are added before bill sources, and ChkReportSources is not cleared
			// first.
			LoadEntryReportSources(); LoadBillReportSources();
		}
	}
}
