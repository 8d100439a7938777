using System;
using System.Data;

using System.Linq;
using System.Text;

using Dalratra.Classes;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Accounting
{
	public partial class FrmDaylyDocumentary : Dalratra.Forms.InheritsDalratra.DataForm
	{
		private void PostDocumentRow(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
		{
			string rowKey = e.RowKey;
			if (Dalratra.Classes.Functions.CString(rowKey).Length > 5)
			{
				Dalratra.Classes.Functions.ExcuteThis(
					StringTable.StringTable.GetString2(247836) + rowKey.Replace("'", "''") + StringTable.StringTable.GetString2(1378));
				if (AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12530)) + AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12492)) > 0)
				{
					string account = AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(242686));
					if (Functions.NoText(account) && !Functions.NoText(AutoSaveGrid[StringTable.StringTable.GetString2(29764), e.RowIndex])) account = DatabaseValues.AgentAccount(Functions.CString(AutoSaveGrid[StringTable.StringTable.GetString2(29764), e.RowIndex]));
					if (Functions.NoText(account)) account = Functions.CString(AutoSaveGrid[StringTable.StringTable.GetString2(83526), e.RowIndex]);
					if (!Functions.NoText(account))
					{
						if (Functions.NoText(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value)) AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value = lcDelegate.Value;
						string currency;
						if (Functions.NoNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value))
						{
							currency = Functions.CString(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(11784)].Value).ToUpper();
							AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value = currency == lcDelegate.Value.ToUpper() ? CurrencyRate.Value : DatabaseValues.CurrencyRate(currency);
						}

						if (Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12492)].Value) > 0d && Functions.NoNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12478)].Value))
							AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12478)].Value =
								Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12492)].Value) * Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value);

						if (Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12530)].Value) > 0d && Functions.NoNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12514)].Value))
							AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12514)].Value =
								Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(12530)].Value) * Functions.CNumber(AutoSaveGrid.Cells[e.RowIndex, StringTable.StringTable.GetString2(31012)].Value);
						TowStringsValue values = new TowStringsValue(StringTable.StringTable.GetString2(1140428),
							StringTable.StringTable.GetString2(1378) + rowKey.Replace("'", "''") + StringTable.StringTable.GetString2(3056) + account.Replace("'", "''") + StringTable.StringTable.GetString2(4984) +
								AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12478)) + StringTable.StringTable.GetString2(5004) + AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12514))
								+ StringTable.StringTable.GetString2(5004) + AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12492)) + StringTable.StringTable.GetString2(5004) + AutoSaveGrid.GetNumber(e.RowIndex, StringTable.StringTable.GetString2(12530)) + StringTable.StringTable.GetString2(5020) +
								Functions.CString(AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(11784))).Replace("'", "''") + StringTable.StringTable.GetString2(1378));
						TowStringsValue pair = new TowStringsValue(StringTable.StringTable.GetString2(41325), StringTable.StringTable.GetString2(41325));
						pair = BuildTextPair(StringTable.StringTable.GetString2(11760), AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(11760)));
						values.Value1 = string.Concat(values.Value1, pair.Value1);
						values.Value2 = string.Concat(values.Value2, pair.Value2);
						pair = BuildTextPair(StringTable.StringTable.GetString2(30010), AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(30010)));
						values.Value1 = string.Concat(values.Value1, pair.Value1);
						values.Value2 = string.Concat(values.Value2, pair.Value2);
						pair = BuildTextPair(StringTable.StringTable.GetString2(30060), AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(30060)));
						values.Value1 = string.Concat(values.Value1, pair.Value1);
						values.Value2 = string.Concat(values.Value2, pair.Value2);
						pair = BuildTextPair(StringTable.StringTable.GetString2(30110), AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(30110)));
						values.Value1 = string.Concat(values.Value1, pair.Value1);
						values.Value2 = string.Concat(values.Value2, pair.Value2);
						pair = BuildTextPair(StringTable.StringTable.GetString2(30160), AutoSaveGrid.GetString(e.RowIndex, StringTable.StringTable.GetString2(30160)));
						values.Value1 = string.Concat(values.Value1, pair.Value1);
						values.Value2 = string.Concat(values.Value2, pair.Value2);
						try
						{
							Dalratra.Classes.Functions.InsertValues(38, values.Value1, values.Value2, true);
							Dalratra.Classes.DatabaseValues.CheckBondEntry(rowKey);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
					}
				}
			}
			SetPendingChange(false);
		}
		private TowStringsValue BuildTextPair(string column, string value)
		{
			TowStringsValue result = new TowStringsValue(StringTable.StringTable.GetString2(1140426), StringTable.StringTable.GetString2(1140428));
			if (Functions.CString(value).Length > 0)
			{
				result.Value1 = StringTable.StringTable.GetString2(5004) + column;
				result.Value2 = StringTable.StringTable.GetString2(5020) + value.Replace("'", "''") + StringTable.StringTable.GetString2(1378);
			}
			return result;
		}
	}
}
