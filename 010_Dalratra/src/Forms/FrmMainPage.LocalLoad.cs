/*
 * Sets up the dashboard's entry grid from the first row of a local defaults query. It sets local
 * and foreign currency and the rate, fills EntryTable with entry types and bill types, and builds
 * a dropdown from their names. It then adds the grid columns, loads transactions for SelectedDate,
 * wires the grid events, and hides ledger columns the defaults do not list. Any exception inside
 * LocalLoad stops the remaining setup and shows one generic error message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Launcher;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry;

namespace Dalratra.Forms
{
	public partial class FrmMainPage
	{
		public void LocalLoad()
		{
			try
			{
				// The column order is type, code, name, and the dropdown loop below reads the name
				// by position as row[2].
				EntryTable.Columns.Add(EntryTypeColumn, typeof(int));
				EntryTable.Columns.Add(EntryCodeColumn, typeof(string));
				EntryTable.Columns.Add(EntryNameColumn, typeof(string));
				// Only the first row is used. An empty result makes this indexing throw, which
				// falls to the catch.
				DataRow dr = Functions.GetTable(DashBoardDefaultsQuery, DataAccessingType.Local).Rows[0];

				// An empty stored value falls back to the database's default currency.
				if (Functions.NoText(dr[DashBoardDefaultsColumns.Value]))
					LocalCurrency = DatabaseProperties.DefaultCurrency;
				else
					LocalCurrency = dr[DashBoardDefaultsColumns.Value].ToString();

				ForeignCurrency = dr[DashBoardDefaultsColumns.ForeignCurrency].ToString();
				CurrencyRate = DatabaseValues.CurrencyRate(LocalCurrency);

				string strEntryTypes = dr[DashBoardDefaultsColumns.EntryTypes].ToString();
				string[] entryTypes = strEntryTypes.Split(',');
				foreach (var strEntryType in entryTypes)
				{
					// Codes of zero or below are skipped, so "1,0,4" adds rows for 1 and 4 only. A
					// non-numeric segment, such as the lone "" from splitting an empty string,
					// makes int.Parse throw and ends setup in the catch.
					if (int.Parse(strEntryType) > 0)
					{
						EntryTable.Rows.Add(DatabaseValues.EntryType(strEntryType), strEntryType,
							DatabaseValues.EntryName(strEntryType));
					}
				}

				string strBillTypes = dr[DashBoardDefaultsColumns.DisplayName].ToString();
				string[] billTypes = strBillTypes.Split(',');
				foreach (var strBillType in billTypes)
				{
					if (int.Parse(strBillType) > 0)
					{
						// Bill codes come from the DisplayName column and are stored with a fixed
						// type of 3, which sets them apart from the entry rows added above.
						EntryTable.Rows.Add(3, strBillType,
							DatabaseValues.BillName(strBillType));
					}
				}

				iGCol col = EntryGrid.Cols.Add(Flt3, Translator.Term("Currency"), 200);
				EnterDataGrid.ColInfo info = new EnterDataGrid.ColInfo();

				iGDropDownList bRate = new iGDropDownList();
				bRate.MaxVisibleRowCount = 20;
				// The dropdown lists entry names first and then bill names, in table order.
				foreach (DataRow row in EntryTable.Rows)
					bRate.Items.Add(row[2].ToString());

				col.CellStyle.DropDownControl = bRate;
				col.CellStyle.ValueType = typeof(string);
				info.ColType = EnterDataGrid.ColType.Text;
				info.Needed = true;
				col.Tag = info;

				// The Rate and FCurrency columns each pass the other's key as the sixth argument.
				EntryGrid.AddNumber(ExchangeRate, Translator.Term("Rate"), false, 100, DatabaseProperties.ValuesFormat, Amount,
					"", "");
				EntryGrid.AddNumber(Amount, Translator.Term("FCurrency"), false, 100, DatabaseProperties.ValuesFormat, ExchangeRate,
					"", "");
				col = EntryGrid.AddNumber(AmountBase, Translator.Term("Amount"), false, 100, DatabaseProperties.ValuesFormat,
					"", "", "");
				// The base amount column is both read-only and not selectable.
				col.CellStyle.ReadOnly = iGBool.True;
				EntryGrid.Cols[AmountBase].CellStyle.Selectable = iGBool.False;
				EntryGrid.AddSearchColumn(Ref4, Translator.Term("Ref4"), CurrencyType.Table, CurrencyTypeColumns.Code.Name,
					CurrencyTypeColumns.Code.Name, true, DefaultSearchFilter, null, null, 150, SearchControlType.Currencies);
				EntryGrid.AddNumberViewOnly(CurrentRate, Translator.Term(CurrentRate), 125, DatabaseProperties.RateFormat,
					"", "", "", "", null, false);
				EntryGrid.AddSearchColumn(Entry, Translator.Term("Account"), EntryTypes.Ledgers.Table, EntryTypeColumns.Ledger.Name,
					EntryTypeColumns.Ledger.Name, true, DefaultSearchFilter, null, 200, SearchControlType.Accounts);
				EntryGrid.AddNumberViewOnly(EntryType, Translator.Term("Type"), 125, EntriesTypeColumns.Type.Name,
					"", "", "", "", null, false);
				EntryGrid.AddSearchColumn(Center, Translator.Term("CostCenter"), CostCenters.Table, CostCenterColumns.Center.Name,
					CostCenterColumns.Center.Name, true, DefaultSearchFilter, null, 200, SearchControlType.CostCenters);
				EntryGrid.AddSearchColumn(Project, Translator.Term("Ref2"), ProjectType.Table,
					Project2Name, Project2Name, true, DefaultSearchFilter, null, 200, SearchControlType.Projects);
				EntryGrid.AddSearchColumn(Branch, Translator.Term(Branch), Branches.Table, BranchColumns.Code.Name,
					BranchColumns.Code.Name, true, DefaultSearchFilter, null, 200, SearchControlType.Branches);

				EntryGrid.AddText(CurrencyColumns.Code.Name);
				EntryGrid.AddText(BillTypes.Code.Name, ProgramLanguage.Term(LedgerTypes.Bill.Name), 100, false);
				EntryGrid.AddNumber("Debit", Translator.Term("Debit"), false, 100, DatabaseProperties.ValuesFormat, "", "", "")
					.CellStyle.ReadOnly = iGBool.True;
				EntryGrid.AddNumber("Credit", Translator.Term("Credit"), false, 100, DatabaseProperties.ValuesFormat, "", "", "")
					.CellStyle.ReadOnly = iGBool.True;

				col = EntryGrid.Cols.Add(Details, Translator.Term(Details), 50);
				col.CellStyle.TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
				EntryGrid.NewRowAdded += OnGridRowChanged;

				// When StrictHeirarchy is on, the startup filter is empty; otherwise it is the
				// ledger control code.
				StartupFilter = DatabaseProperties.GetXtrBoolOption(BoolOptions.StrictHeirarchy)
					? ""
					: Entries.LedgerCode.ControlCode;

				// This runs only after every column has been added, so the loaded rows find their
				// columns.
				FillTransactionGrid(SelectedDate);
				Icon = ProgramEntry.MainForm.Icon;
				Font = ProgramEntry.MainForm.Font;
				EntryGrid.Font = Font;
				MinimumSize = new Size(0, 0);
				AdjustLayoutToWindowState();

				// Resizing the main application window triggers the same handler as the refresh
				// action.
				ProgramEntry.MainForm.Resize += OnRefreshClicked;
				EntryGrid.EllipsisButtonClick += OnEllipsisButtonClick;
				EntryGrid.KeyDown += OnGridKeyDown;
				EntryGrid.AfterCommitEdit += OnGridAfterCommitEdit;
				EntryGrid.Enter += HandleGridEvent;

				//Make sure preferences are followed
				string strRowLeaves = dr[DashBoardDefaultsColumns.Ledgers].ToString();
				string[] myArray = strRowLeaves.Split(',');
				// The first column (index 0) is skipped. Each later column whose key starts with
				// LedgerColumnPrefix is shown or hidden by Functions.InRange against the
				// comma-split Ledgers list.
				foreach (iGCol gridCol in EntryGrid.Cols)
				{
					if (gridCol.Index > 0 && gridCol.Key.StartsWith(LedgerColumnPrefix))
						gridCol.Visible = Functions.InRange(gridCol.Key, myArray);
				}

				// The saved style is applied after visibility has been set.
				EntryGrid.LoadStyle();
				ApplyOpenRestrictions();
			}
			catch (Exception)
			{
				Functions.MsgBox(LogEvents.ErrorHappened);
			}
		}

		private void ApplyOpenRestrictions()
		{
			// Copies the database's DoNotOpen value onto the grid.
			EntryGrid.DoNotOpen = DatabaseValues.DoNotOpen();
		}

		private void RunDashboardCommand(object c, EventArgs e)
		{
			// Runs DashboardCommand with 0 and two empty strings as its remaining arguments.
			DatabaseVoids.RunCommand(DashboardCommand, 0, "", "");
		}

		private void HandleGridEvent(object c, EventArgs e)
		{
		}
	}
}
