/*
 * Builds the parts of the inventory check list's query and keeps the grid's columns in step with
 * the field list. On load it runs the setup calls, attaches the check handler, calls LoadBillRows
 * and expands the field panel. Checking a field shows or hides one grid column, or, for five
 * names, a group of related columns. The filter text depends on whether two grid columns are
 * visible and wider than zero, and stores that in HasFilterValue and HasSecondFilter. Search
 * values are taken from their controls only when the matching form flag is set, then quoted for
 * the statement.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
namespace Dalratra.Forms.Reports
{
	public partial class InventoryCheckListXtra : FinalReport
	{
		
		private void OnReportLoad(object sender, System.EventArgs e)
		{
			InitializeOptions();
			FilterSubgroup();
			// The handler is attached only after the two setup calls, so check changes they make,
			// if any, do not run OnItemChecked.
			ChkFields.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(OnItemChecked);
			LoadBillRows();
			pnlFields.IsExpand = true;
		}
		
		private void OnItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			string Name;
			Name = e.Item.Name;
			string[] Keys;
			// Each of these five names maps to three column keys, the name itself first. Any other
			// name is taken as a single column key.
			if (Name == StringTable.StringTable.GetString2(381172))
			{
				Keys = new string[] { StringTable.StringTable.GetString2(381172), StringTable.StringTable.GetString2(382534), StringTable.StringTable.GetString2(382552) };
			}
			else if (Name == StringTable.StringTable.GetString2(381158))
			{
				Keys = new string[] { StringTable.StringTable.GetString2(381158), StringTable.StringTable.GetString2(382502), StringTable.StringTable.GetString2(382518) };
			}
			else if (Name == StringTable.StringTable.GetString2(22378))
			{
				Keys = new string[] { StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(62106), StringTable.StringTable.GetString2(382480) };
			}
			else if (Name == StringTable.StringTable.GetString2(27558))
			{
				Keys = new string[] { StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(61708), StringTable.StringTable.GetString2(382570) };
			}
			else if (Name == StringTable.StringTable.GetString2(26258))
			{
				Keys = new string[] { StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(180614), StringTable.StringTable.GetString2(180828) };
			}
			else
			{
				ReportGrid.Details.Cols[e.Item.Name].Visible = e.Item.Checked;
				return;
			}
			foreach (string Key in Keys)
			{
				// Grouped keys may be missing from the grid, and missing ones are skipped.
				if (ReportGrid.Details.Cols.Contains(Key))
				{
					ReportGrid.Details.Cols[Key].Visible = e.Item.Checked;
				}
			}
		}
		
		private SqlDataReader OpenDataReader()
		{
			// The reader runs the statement that GetStatement returns.
			return Functions.GetReader(GetStatement());
		}
		
		private string BuildFilterText(bool NoExec)
		{
			string Ret = "";
			// A column counts only if it is both visible and wider than zero. Both flags are kept
			// on the form beyond this call.
			HasFilterValue = ReportGrid.Details.Cols[StringTable.StringTable.GetString2(30260)].Visible && ReportGrid.Details.Cols[StringTable.StringTable.GetString2(30260)].Width > 0;
			HasSecondFilter = ReportGrid.Details.Cols[StringTable.StringTable.GetString2(61930)].Visible && ReportGrid.Details.Cols[StringTable.StringTable.GetString2(61930)].Width > 0;
			if (HasFilterValue)
			{
				Ret = StringTable.StringTable.GetString2(5004) + FilterValue + StringTable.StringTable.GetString2(385008);
			}
			else
			{
				// With NoExec true, a hidden column adds nothing. With it false, an alternative
				// text is used instead. Example: first column shown, second hidden, NoExec false
				// gives the FilterValue text followed by the second alternative.
				if (!NoExec)
				{
					Ret = StringTable.StringTable.GetString2(385034);
				}
			}
			if (HasSecondFilter)
			{
				// The second piece is appended after the first, so the order of the two pieces is
				// fixed.
				Ret = Ret + StringTable.StringTable.GetString2(385078);
			}
			else
			{
				if (!NoExec)
				{
					Ret = Ret + StringTable.StringTable.GetString2(385102);
				}
			}
			return Ret;
		}
		
		// The report's checked extra fields (FinalReport.ExtraFields: Value1 the name, Value2 the
		// expression), each after a comma: named for the select list, bare for the group list.
		private string BuildColumnList(bool WithNames)
		{
			string Ret = "";
			foreach (TowStringsValue field in ExtraFields)
			{
				Ret = Ret + ", " + field.Value2 + (WithNames ? " As " + field.Value1 : "");
			}
			return Ret;
		}
		
		// Nothing at its call sites shows a join beyond the statement's own pieces: adds none.
		private string BuildJoinText()
		{
			return "";
		}
		
		// Nothing at its call sites shows an order beyond the statement's own pieces: adds none.
		private string BuildOrderText(bool NoExec)
		{
			return "";
		}
		
		private string GetSearchValue(int ID)
		{
			string Ret = "";
			// ID 1 always reads its control. IDs 2 to 10 read theirs only when the form's indexer
			// is true for the paired key. Any other ID falls through to the empty case.
			switch (ID)
			{
				case 1:
					Ret = CurrencySearch2.Value;
					break;
				case 2:
					if (this[StringTable.StringTable.GetString2(211624)])
					{
						Ret = ItemCodeSearch.Value;
					}
					break;
				case 3:
					if (this[StringTable.StringTable.GetString2(211716)])
					{
						Ret = LocationSearch.Value;
					}
					break;
				case 4:
					if (this[StringTable.StringTable.GetString2(211674)])
					{
						Ret = ZoneSearch.Value;
					}
					break;
				case 5:
					if (this[StringTable.StringTable.GetString2(211584)])
					{
						Ret = CategorySearch.Value;
					}
					break;
				case 6:
					if (this[StringTable.StringTable.GetString2(354360)])
					{
						Ret = SupplierSearch.Value;
					}
					break;
				case 7:
					if (this[StringTable.StringTable.GetString2(354476)])
					{
						Ret = BrandSearch.Value;
					}
					break;
				case 8:
					if (this[StringTable.StringTable.GetString2(354592)])
					{
						Ret = ColourSearch.Value;
					}
					break;
				case 9:
					if (this[StringTable.StringTable.GetString2(354708)])
					{
						Ret = SizeSearch.Value;
					}
					break;
				case 10:
					if (this[StringTable.StringTable.GetString2(354824)])
					{
						Ret = StockSearch.Value;
					}
					break;
			}
			
			// An empty result becomes a fixed table string. Otherwise the value is wrapped in the
			// quote string, and each quote inside it is doubled. Example: with quote q, the value
			// aqb becomes qaqqbq.
			if (Functions.NoText(Ret))
			{
				Ret = StringTable.StringTable.GetString2(4992);
			}
			else
			{
				string Quote = StringTable.StringTable.GetString2(1378);
				Ret = Quote + Ret.Replace(Quote, Quote + Quote) + Quote;
			}
			return Ret;
		}
		
		private string GetValueIfEnabled(string Field, string ConfParam)
		{
			// Field is kept when the form flag or the ConfParam setting is true. Otherwise it is
			// replaced by the same fallback text that GetSearchValue returns for empty input.
			if (this[StringTable.StringTable.GetString2(381726)] || DatabaseProperties.GeneralProperties.GetBoolean(ConfParam))
			{
				return Field;
			}
			else
			{
				return StringTable.StringTable.GetString2(4992);
			}
		}
	}
}
