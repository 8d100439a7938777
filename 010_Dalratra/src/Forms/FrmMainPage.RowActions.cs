/*
 * Fills and acts on rows of the entry grid, each method taking a row index. LoadRowDetails looks
 * up the account entered in a row and copies fields from the first matching record, including a
 * currency and its rate, back into that row. RunRowAction reads the selection object stored in a
 * row cell and runs a command chosen by its kind, passing the row's Tag and the selected date.
 * Both return early when their key cell is empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;
using Launcher;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using static Dalratra.Classes.Voids;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Forms.DataEntry.Warehouses;

namespace Dalratra.Forms
{
	public partial class FrmMainPage : ObdavoRibbonForm
	{
		private void LoadRowDetails(int c)
		{
			string account = Functions.CString(EntryGrid[StringTable.StringTable.GetString2(12554), c]);
			// An empty account leaves the row's other cells unchanged.
			if (account.Length == 0)
			{
				return;
			}
			// Single quotes are doubled so an account containing an apostrophe stays inside the
			// query's string literal. Only the first result row is used, and an empty result
			// changes nothing.
			DataTable table = Functions.GetTable(StringTable.StringTable.GetString2(189634) + account.Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.Dynamical);
			if (table.Rows.Count == 0)
			{
				return;
			}
			DataRow dataRow = table.Rows[0];
			// Currency and rate are written only when the record has a currency; otherwise the row
			// keeps its existing values. The rate is formatted with the database's rate format.
			if (!Functions.NoText(dataRow[StringTable.StringTable.GetString2(24432)]))
			{
				EntryGrid[StringTable.StringTable.GetString2(11784), c] = Functions.CString(dataRow[StringTable.StringTable.GetString2(24432)]);
				double temp = DatabaseValues.CurrencyRate(Functions.CString(dataRow[StringTable.StringTable.GetString2(24432)]));
				EntryGrid[StringTable.StringTable.GetString2(31012), c] = temp.ToString(DatabaseProperties.RateFormat);
			}
			EntryGrid[StringTable.StringTable.GetString2(30210), c] = Functions.CString(dataRow[StringTable.StringTable.GetString2(24494)]);
			EntryGrid[StringTable.StringTable.GetString2(36596), c] = Functions.CString(dataRow[StringTable.StringTable.GetString2(24532)]);
			EntryGrid[StringTable.StringTable.GetString2(36484), c] = Functions.CString(dataRow[StringTable.StringTable.GetString2(24564)]);
		}
		private void RunRowAction(int c)
		{
			iGRow iGRow = EntryGrid.Rows[c];
			if (Functions.NoText(iGRow.Cells[StringTable.StringTable.GetString2(235398)].Value))
			{
				return;
			}
			BillSelection selection = (BillSelection)iGRow.Cells[StringTable.StringTable.GetString2(235398)].Value;
			FrmBill frmBill;
			string str;
			// TempNumber is set to the year of the main form's end date before any command runs.
			DateTime temp = ProgramEntry.MainForm.EndDate.Value;
			DatabaseValues.TempNumber = temp.Year;
			// Kinds not listed here fall through and do nothing.
			switch (selection.Kind)
			{
			case BillAction.Document:
				DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0, Functions.CString(iGRow.Tag), "", SelectedDate, true);
				break;
			case BillAction.Filtered:
				DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(27440), 0, selection.Text, Functions.CString(iGRow.Tag), SelectedDate, true);
				break;
			case BillAction.Bill:
				// A row without a Tag opens a new bill form, preset with pay method index 1 and
				// the row's account if one is entered, and dated SelectedDate. A tagged row opens
				// the existing record instead.
				if (Functions.NoText(iGRow.Tag))
				{
					frmBill = (FrmBill)DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(234884), 0, selection.Text, "");
					if (!Functions.NoText(frmBill))
					{
						str = Functions.CString(EntryGrid[StringTable.StringTable.GetString2(12554), iGRow.Index]);
						if (str.Length > 0)
						{
							frmBill.CmbPayMethod.SelectedIndex = 1;
							frmBill.SrhAgAccount.Value = str;
						}
						frmBill.InDate.Value = SelectedDate;
					}
				}
				else
				{
					DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(234884), 0, selection.Text, Functions.CString(iGRow.Tag), SelectedDate, true);
				}
				break;
			}
		}
	}
}
