/*
 * A ribbon form that gathers report choices (checked fields, checked options, checked report
 * sources, a from/to date pair and a currency) and turns them into grid columns, header text and
 * condition strings for a report viewer. LoadReport() stops when DataNotReady() is true, raises
 * ReportWillBeLoad so a subscriber can cancel, and then builds an FrmReportViewer.
 * PublicPrepareReport then adds the checked fields as columns when AutoLoadCols is on and raises
 * StartViewReport with the grid. The constructor attaches the form's own empty handlers to all
 * three events. The condition properties re-read the check boxes and date controls on every get.
 */
#pragma warning disable
using System;
using System.ComponentModel;

namespace Dalratra.Forms.Inherits
{
	public partial class FrmReportBuilder : Dalratra.Controls.Forms.ObdavoRibbonForm
	{
		/// <summary>
		/// Backing delegates for the three events. LoadReport and PublicPrepareReport invoke them
		/// directly, relying on the handlers the constructor adds.
		/// </summary>
		private EventHandler ReadReportEvent;
		private CancelEventHandler ReportWillBeLoadEvent;
		private EventHandler StartViewReportEvent;
		private string _SourceField;
		/// <summary>
		/// Set by LoadGeneralHead to the header width minus 50; it stays 0 until that runs.
		/// </summary>
		internal int ContentWidth;
		private string _CurrencyField;
		private bool _AutoLoadCols;
		private string _DataSourceField;
		private bool _AutoPrepareGroups;
		private string _DateField;
		public event EventHandler ReadReport
		{
			// Synchronized instance accessors lock on the form, so concurrent add and remove calls
			// on the same form are serialized.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ReadReportEvent = (EventHandler)System.Delegate.Combine(ReadReportEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ReadReportEvent = (EventHandler)System.Delegate.Remove(ReadReportEvent, value);
			}
		}

		public event CancelEventHandler ReportWillBeLoad
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				ReportWillBeLoadEvent = (CancelEventHandler)System.Delegate.Combine(ReportWillBeLoadEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				ReportWillBeLoadEvent = (CancelEventHandler)System.Delegate.Remove(ReportWillBeLoadEvent, value);
			}
		}

		public event EventHandler StartViewReport
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				StartViewReportEvent = (EventHandler)System.Delegate.Combine(StartViewReportEvent, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				StartViewReportEvent = (EventHandler)System.Delegate.Remove(StartViewReportEvent, value);
			}
		}

		public FrmReportBuilder(): base()
		{
			// The string table is initialized before the GetString2 lookups below supply the
			// default field names.
			StringTable.StringTable.InitializeStrings();
			_SourceField = StringTable.StringTable.GetString2(236654);
			ContentWidth = 0;
			_CurrencyField = "";
			_AutoLoadCols = true;
			_DataSourceField = StringTable.StringTable.GetString2(129216);
			_AutoPrepareGroups = true;
			_DateField = StringTable.StringTable.GetString2(31606);
			InitializeComponent();
			// Delegate.Combine appends, so handlers that callers subscribe later run after these
			// built-in ones.
			StartViewReportEvent = (EventHandler)System.Delegate.Combine(StartViewReportEvent, new System.EventHandler(PerformReport));
			ReadReportEvent = (EventHandler)System.Delegate.Combine(ReadReportEvent, new System.EventHandler(ReadReportEvenHandler));
			ReportWillBeLoadEvent = (CancelEventHandler)System.Delegate.Combine(ReportWillBeLoadEvent, new System.ComponentModel.CancelEventHandler(ComponentModelEventHandler));
		}

		internal void AddField(string FieldName)
		{
			AddField(FieldName, false);
		}

		public string SourceField
		{
			get
			{
				return _SourceField;
			}
			set
			{
				_SourceField = value;
			}
		}

		internal string SourceFieldSummary()
		{
			string str = "";
			// Adds one clause per checked source item, putting a separator string between clauses.
			// It returns "" when nothing is checked, and with two checked items gives clause,
			// separator, clause.
			foreach (System.Windows.Forms.ListViewItem LOtem in ChkReportSources.MyView.CheckedItems)
			{
				if (str.Length > 0) str = str + StringTable.StringTable.GetString2(130158);
				str = str + _SourceField + StringTable.StringTable.GetString2(18708) + LOtem.Text + StringTable.StringTable.GetString2(1378);
			}
			return str;
		}

		internal void AddField(string FieldName, bool Checked)
		{
			// FieldName stays the key, and Translator.Term supplies the text that is displayed.
			AddFieldWithTerm(FieldName, Translator.Term(FieldName), Checked);
		}

		internal void AddFieldWithTerm(string FieldName, string Translate, bool Checked)
		{
			ChkFields.AddChoice(FieldName, Checked, Translate);
		}

		internal void AddOption(string FieldName)
		{
			AddOption(FieldName, false);
		}

		internal void AddOption(string FieldName, bool Checked)
		{
			AddOptionWithTerm(FieldName, Translator.Term(FieldName), Checked);
		}

		internal void AddOptionWithTerm(string FieldName, string Translate, bool Checked)
		{
			ChkOptions.AddChoice(FieldName, Checked, Translate);
		}

		private void ComponentModelEventHandler(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void ReadReportEvenHandler(object sender, System.EventArgs e)
		{
		}

		public void LoadCols(Dalratra.Controls.ViewData.ObdavoReportGrid Grd)
		{
			// Each checked field becomes a grid column 200 wide, built from the item text and the
			// text of its second sub-item.
			foreach (System.Windows.Forms.ListViewItem LOtem in ChkFields.MyView.CheckedItems)
				Grd.AddCol(LOtem.Text, LOtem.SubItems[1].Text, 200);
		}

		private void PerformReport(object sender, System.EventArgs e)
		{
		}

		public void LoadReport(object Egr)
		{
			// Raises StartViewReport with the given object as sender, skipping the readiness check
			// and the cancellable ReportWillBeLoad step.
			StartViewReportEvent((object)Egr, new System.EventArgs());
		}

		public void LoadGeneralHead(Dalratra.Controls.ViewData.ObdavoReportView.ReportHeader Tv)
		{
			// Rebuilds the header from scratch. With a width of 651, ContentWidth is 601 and
			// integer division gives two columns of 300 each. The right column is right-aligned,
			// and three rows are added before the dates go into column 1.
			Tv.Cols.Clear();
			Tv.Rows.Clear();
			ContentWidth = Tv.Width - 50;
			Tv.Cols.Add().Width = ContentWidth / 2;
			Tv.Cols.Add().Width = ContentWidth / 2;
			Tv.Cols[1].CellStyle.ContentAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleRight;
			Tv.Rows.Add();
			Tv.Rows.Add();
			Tv.Rows.Add();
			Tv.AutoPrepareGroups = true;
			GeneralShowDates(1, Tv);
		}

		internal string ReportOptionsValue()
		{
			string str = "";
			// Only one of the two options being checked gives a value: the second alone gives one
			// string, the first alone another. Both or neither return "".
			if (!ChkOptions[StringTable.StringTable.GetString2(129028)].Checked && ChkOptions[StringTable.StringTable.GetString2(129650)].Checked)
			{
				str = StringTable.StringTable.GetString2(130816);
			}
			else if (ChkOptions[StringTable.StringTable.GetString2(129028)].Checked && !ChkOptions[StringTable.StringTable.GetString2(129650)].Checked)
			{
				str = StringTable.StringTable.GetString2(130846);
			}
			return str;
		}

		internal string ReportOptionsLabel()
		{
			string str = "";
			// Uses the same two-option test as ReportOptionsValue, returning a label string
			// instead.
			if (!ChkOptions[StringTable.StringTable.GetString2(129028)].Checked && ChkOptions[StringTable.StringTable.GetString2(129650)].Checked)
			{
				str = StringTable.StringTable.GetString2(643858);
			}
			else if (ChkOptions[StringTable.StringTable.GetString2(129028)].Checked && !ChkOptions[StringTable.StringTable.GetString2(129650)].Checked)
			{
				str = StringTable.StringTable.GetString2(643880);
			}
			return str;
		}

		public void GeneralShowDates(int CLIndx, Dalratra.Controls.ViewData.ObdavoReportView.ReportHeader Tv)
		{
			// A DateValue above 0 counts as set. The from-date goes into row 0 and the to-date
			// into row 1 of column CLIndx, as the control's GetString text plus a separator plus
			// the date in DatabaseProperties.DateFormat.
			if (EDFDate.DateValue > 0.0)
			{
				TenTec.Windows.iGridLib.iGCell Ccs = Tv.Cells[0, CLIndx];
				string PreText = EDFDate.GetString + StringTable.StringTable.GetString2(12032);
				System.DateTime AfterDate = EDFDate.Deneme.Value;
				Ccs.Value = PreText + AfterDate.ToString(Dalratra.DatabaseProperties.DateFormat);
			}
			if (EDToDate.DateValue > 0.0)
			{
				TenTec.Windows.iGridLib.iGCell Ccs = Tv.Cells[1, CLIndx];
				string PreText = EDToDate.GetString + StringTable.StringTable.GetString2(12032);
				System.DateTime AfterDate = EDToDate.Deneme.Value;
				Ccs.Value = PreText + AfterDate.ToString(Dalratra.DatabaseProperties.DateFormat);
			}
		}

		internal void LoadSourceChoices()
		{
			// Column 0 of each returned row is the key. Every source is added already checked,
			// with EntryName as its display text.
			System.Data.DataTable DT = Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(643902), Dalratra.Classes.DataAccessingType.dB);
			foreach (System.Data.DataRow DR in DT.Rows)
				ChkReportSources.AddChoice(DR[0].ToString(), true, Dalratra.Classes.DatabaseValues.EntryName(DR[0].ToString()));
		}

		internal void LoadBillChoices()
		{
			// Adds to the same ChkReportSources list as LoadSourceChoices, using BillName for the
			// display text.
			System.Data.DataTable DT = Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(468838), Dalratra.Classes.DataAccessingType.dB);
			foreach (System.Data.DataRow DR in DT.Rows)
				ChkReportSources.AddChoice(DR[0].ToString(), true, Dalratra.Classes.DatabaseValues.BillName(DR[0].ToString()));
		}

		internal void LoadReportSources()
		{
			// Entry sources are added first and bill sources after them, in one combined list.
			LoadSourceChoices();
			LoadBillChoices();
		}

		public void PrepareThis()
		{
			// Falls back to DatabaseProperties.DefaultCurrency when no currency has been set yet.
			if (_CurrencyField.Length == 0) _CurrencyField = Dalratra.DatabaseProperties.DefaultCurrency;
			// The handler is subscribed before ShowCurrency, so NmbRate is filled for the initial
			// currency if setting Value raises ValueChanged.
			SearchInput.ValueChanged += new System.EventHandler(CurrencyEventHandler);
			ShowCurrency();
		}

		private void ShowCurrency()
		{
			SearchInput.Value = _CurrencyField;
		}

		private void CurrencyEventHandler(object sender, System.EventArgs e)
		{
			// An empty currency leaves NmbRate at its current value.
			if (SearchInput.Value.Length > 0) NmbRate.Number = Dalratra.Classes.DatabaseValues.CurrencyRate(SearchInput.Value);
		}

		private void APerformReport(object sender, System.EventArgs e)
		{
			// PrepareThis runs only once ProgramLoaded is true. Both date controls are then
			// cleared, so the date conditions come out empty until dates are picked.
			if (Dalratra.Classes.ProgramProperties.ProgramLoaded) PrepareThis();
			EDFDate.Deneme = default(System.Nullable<System.DateTime>);
			EDToDate.Deneme = default(System.Nullable<System.DateTime>);
		}

		public bool AutoLoadCols
		{
			get
			{
				return _AutoLoadCols;
			}
			set
			{
				_AutoLoadCols = value;
			}
		}

		public void LoadReport()
		{
			// The order matters: the readiness check comes first, then the cancellable event, and
			// only then is a viewer created.
			if (DataNotReady()) return;
			System.ComponentModel.CancelEventArgs CancelIt = new System.ComponentModel.CancelEventArgs();
			ReportWillBeLoadEvent((object)this, CancelIt);
			if (CancelIt.Cancel) return;
			FrmReportViewer ARV = new FrmReportViewer();
			// The same grouping flag goes to both the report and its Details.
			ARV.MyReport.AutoPrepareGroups = _AutoPrepareGroups;
			ARV.MyReport.Details.AutoPrepareGroups = _AutoPrepareGroups;
			Dalratra.Classes.Voids.PrepareForLanguage(ARV);
			PublicPrepareReport(ARV.MyReport);
			ARV.Text = Text;
			// MyMain gives the viewer a reference back to this builder. Show(this) opens it
			// non-modally, owned by this form.
			ARV.MyMain = this;
			ARV.Show(this);
		}

		public void PublicPrepareReport(Dalratra.Controls.ViewData.ObdavoReportGrid Tv)
		{
			// Columns are loaded before StartViewReport is raised, so its handlers see them.
			if (_AutoLoadCols) LoadCols(Tv);
			StartViewReportEvent((object)Tv, new System.EventArgs());
		}

		public double NumberValue(object Nmb)
		{
			if (Nmb == null) return 0; else return System.Convert.ToDouble(Nmb);
		}

		private void ApplyEventHandler(object sender, System.EventArgs e)
		{
			LoadReport();
		}

		public string DataSourceField
		{
			get
			{
				return _DataSourceField;
			}
			set
			{
				_DataSourceField = value;
			}
		}

		public bool AutoPrepareGroups
		{
			get
			{
				return _AutoPrepareGroups;
			}
			set
			{
				_AutoPrepareGroups = value;
			}
		}

		public string NumberValue(string Curr, double RtValue, double Vlue, string nFormate)
		{
			// A value already in the selected currency is shown as it is. Otherwise RtValue is
			// divided by the rate, so 500 with a rate of 2.5 shows as 200.
			if (Curr == SearchInput.Value) return ShowNumber(Vlue, nFormate); else return ShowNumber(RtValue / NmbRate.Number, nFormate);
		}

		public string ShowNumber(double Nmb, string nFormate)
		{
			// Zero is shown as "" so that such cells stay blank.
			if (Nmb == 0) return ""; else return Nmb.ToString(nFormate);
		}

		public string AndDataSourceCondition
		{
			get
			{
				string StrTR = DataSourceCondition;
				// A non-empty condition is wrapped in a prefix and suffix from the string table.
				// An empty one stays "", so callers can append the result without checking it.
				if (StrTR.Length > 0) StrTR = StringTable.StringTable.GetString2(19388) + StrTR + StringTable.StringTable.GetString2(8254);
				return StrTR;
			}
		}

		public string DataSourceCondition
		{
			get
			{
				return LocalSourceCondition(_DataSourceField);
			}
		}

		public string LocalSourceCondition(string SrceField)
		{
			// Builds the same clause format as SourceFieldSummary, but the field name is passed in
			// and the checked items are walked by index.
			string LR = "";
			int i;
			var loopTo = ChkReportSources.MyView.CheckedItems.Count - 1;
			for (i = 0; i <= loopTo; i++)
			{
				if (i > 0) LR = LR + StringTable.StringTable.GetString2(130158);
				LR = LR + SrceField + StringTable.StringTable.GetString2(18708) + ChkReportSources.MyView.CheckedItems[i].Text + StringTable.StringTable.GetString2(1378);
			}
			return LR;
		}

		public string DateField
		{
			get
			{
				return _DateField;
			}
			set
			{
				_DateField = value;
			}
		}

		public string DateCondition
		{
			get
			{
				string LR = "";
				// A set from-date gives one clause and a set to-date gives another, joined by a
				// connector string when both are set. With only the to-date set, the result is
				// that clause alone. The dates are written as their DateValue numbers.
				if (EDFDate.DateValue > 0.0)
				{
					LR = _DateField + StringTable.StringTable.GetString2(130190) + EDFDate.DateValue.ToString();
				}
				if (EDToDate.DateValue > 0.0)
				{
					if (LR.Length > 0)
					{
						LR = LR + StringTable.StringTable.GetString2(8702) + _DateField + StringTable.StringTable.GetString2(130260) + EDToDate.DateValue.ToString();
					}
					else
					{
						LR = _DateField + StringTable.StringTable.GetString2(130260) + EDToDate.DateValue.ToString();
					}
				}
				return LR;
			}
		}

		public string AndDateCondition
		{
			get
			{
				string StrTR = DateCondition;
				if (StrTR.Length > 0) StrTR = StringTable.StringTable.GetString2(19388) + StrTR + StringTable.StringTable.GetString2(8254);
				return StrTR;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the designer container and then lets the base form dispose its own
			// resources.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
