/*
 * Turns selections made in two grids into SQL filter text and uses it to choose the rows to
 * export. GetExportTable calls BuildFilter or BuildSimpleFilter, which go through CombineFilters.
 * CombineFilters runs BuildCriteria once over billsGrid and once over bondsGrid and joins the two
 * results with AND. The joined text is appended to a WHERE 1=1 query on SA_SANAD joined to
 * SA_SANAD_DEBTOR, and the table that comes back is named LSALID.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Tools.RelatedForms
{
	public partial class FrmExportData : XtrForm
	{
		/// <summary>
		/// Builds the criteria text for one grid. e is the expression compared against the bounds,
		/// and f is the prefix placed before a column tag. Text starts as "-1", so a grid with no
		/// matching column returns just those two characters, and CombineFilters treats that as no
		/// criteria.
		/// </summary>
		private string BuildCriteria(XtrEnterDataGrid c, string e, string f, bool g)
		{
			// If either expression is missing there are no criteria, and the result is an empty
			// string rather than "-1".
			if (e.Length == 0 || f.Length == 0)
			{
				return "";
			}
			string text = "-1";
			// Chooses the mode for all columns. When checked, row 1 marks which columns count and
			// the date pickers give the range. Otherwise rows 3 and 4 give each column its own
			// lower and upper bound.
			bool flag = this.radioSelection.Checked;
			for (int i = 0; i < c.Cols.Count; i++)
			{
				if (flag)
				{
					if (Functions.CBoolean(c[1, i]))
					{
						// Columns whose tag contains R are compared on e alone when g is true, and
						// BuildFilter always passes true.
						if (c.Cols[i].Tag.ToString().IndexOf("R") >= 0 && g)
						{
							// Text starts at length 2, so this check is already true for the first
							// column and a separator follows the leading -1.
							if (text.Length > 1)
							{
								text = text + ", ";
							}
							text = text + "";
							// A DateValue of zero or less means the date is not set, so that side
							// of the range is left out.
							if (this.StartDate.DateValue > 0.0)
							{
								string arg = text;
								string[] array = new string[5];
								array[0] = arg;
								array[1] = " AND ";
								array[2] = e;
								array[3] = " >= ";
								int num = 4;
								double dateValue = this.StartDate.DateValue;
								array[num] = dateValue.ToString();
								text = string.Concat(array);
							}
							if (this.EndDate.DateValue > 0.0)
							{
								string arg = text;
								string[] array = new string[5];
								array[0] = arg;
								array[1] = " AND ";
								array[2] = e;
								array[3] = " <= ";
								int num = 4;
								double dateValue = this.EndDate.DateValue;
								array[num] = dateValue.ToString();
								text = string.Concat(array);
							}
						}
						else
						{
							if (text.Length > 1)
							{
								text = text + ", ";
							}
							text = string.Concat(new string[]
							{
								text,
								f,
								"][",
								c.Cols[i].Tag.ToString(),
								""
							});
							if (this.StartDate.DateValue > 0.0)
							{
								string arg = text;
								string[] array = new string[5];
								array[0] = arg;
								array[1] = " AND ";
								array[2] = e;
								array[3] = " >= ";
								int num = 4;
								double dateValue = this.StartDate.DateValue;
								array[num] = dateValue.ToString();
								text = string.Concat(array);
							}
							if (this.EndDate.DateValue > 0.0)
							{
								string arg = text;
								string[] array = new string[5];
								array[0] = arg;
								array[1] = " AND ";
								array[2] = e;
								array[3] = " <= ";
								int num = 4;
								double dateValue = this.EndDate.DateValue;
								array[num] = dateValue.ToString();
								text = string.Concat(array);
							}
							if (c.Cols[i].Tag.ToString().ToUpper().IndexOf("") >= 0)
							{
								if (text.Length > 1)
								{
									text = text + ", ";
								}
								text = text + f + "";
								if (this.StartDate.DateValue > 0.0)
								{
									string arg = text;
									string[] array = new string[5];
									array[0] = arg;
									array[1] = " AND ";
									array[2] = e;
									array[3] = " >= ";
									int num = 4;
									double dateValue = this.StartDate.DateValue;
									array[num] = dateValue.ToString();
									text = string.Concat(array);
								}
								if (this.EndDate.DateValue > 0.0)
								{
									string arg = text;
									string[] array = new string[5];
									array[0] = arg;
									array[1] = " AND ";
									array[2] = e;
									array[3] = " <= ";
									int num = 4;
									double dateValue = this.EndDate.DateValue;
									array[num] = dateValue.ToString();
									text = string.Concat(array);
								}
							}
						}
					}
				}
				else if (Functions.CNumber(c[4, i]) > 0.0 && Functions.CNumber(c[3, i]) <= Functions.CNumber(c[4, i]))
				{
					// Reached only when the upper bound in row 4 is positive and not below the
					// lower bound in row 3. For example, bounds 10 and 5 skip the column, while 5
					// and 10 add e >= 5 AND e <= 10.
					if (c.Cols[i].Tag.ToString().IndexOf("R") >= 0 && g)
					{
						if (text.Length > 1)
						{
							text = text + ", ";
						}
						text = string.Concat(new object[]
						{
							text,
							"",
							e,
							" >= ",
							Functions.CNumber(c[3, i]),
							" AND ",
							e,
							" <= ",
							Functions.CNumber(c[4, i])
						});
					}
					else
					{
						if (text.Length > 1)
						{
							text = text + ", ";
						}
						string text2 = text;
						object[] array2 = new object[12];
						array2[0] = text2;
						array2[1] = f;
						array2[2] = "][";
						array2[3] = c.Cols[i].Tag.ToString();
						array2[4] = "] >= ";
						array2[5] = e;
						array2[6] = " >= ";
						int num2 = 7;
						double number = Functions.CNumber(c[3, i]);
						array2[num2] = number.ToString();
						array2[8] = " AND ";
						array2[9] = e;
						array2[10] = " <= ";
						int num3 = 11;
						number = Functions.CNumber(c[4, i]);
						array2[num3] = number.ToString();
						text = string.Concat(array2);
						if (c.Cols[i].Tag.ToString().ToUpper().IndexOf("") >= 0)
						{
							if (text.Length > 1)
							{
								text = text + ", ";
							}
							text = string.Concat(new object[]
							{
								text,
								f,
								"",
								e,
								" >= ",
								Functions.CNumber(c[3, i]),
								" AND ",
								e,
								" <= ",
								Functions.CNumber(c[4, i])
							});
						}
					}
				}
			}
			return text + "";
		}
		/// <summary>
		/// Uses the same expression c for both grids, so the two grids differ only in the prefix
		/// each gets.
		/// </summary>
		private string BuildSimpleFilter(string c, string e, string f)
		{
			return this.BuildFilter(c, c, e, f);
		}
		private string BuildFilter(string c, string e, string f, string g)
		{
			return this.CombineFilters(c, e, f, g, true);
		}
		/// <summary>
		/// Builds criteria from billsGrid with c and f, and from bondsGrid with e and g. Only
		/// results longer than five characters count, which drops both the empty string and the
		/// bare "-1". If both count they are joined with AND; otherwise the one that counts is
		/// returned, or an empty string.
		/// </summary>
		private string CombineFilters(string c, string e, string f, string g, bool i)
		{
			string text = this.BuildCriteria(this.billsGrid, c, f, i);
			string text2 = this.BuildCriteria(this.bondsGrid, e, g, i);
			string result;
			if (text.Length > 5 && text2.Length > 5)
			{
				result = text + " AND " + text2;
			}
			else if (text.Length > 5)
			{
				result = text;
			}
			else if (text2.Length > 5)
			{
				result = text2;
			}
			else
			{
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Returns false when the view has no table. Otherwise it leaves e set as the view's row
		/// filter and reports whether at least one row passes, by copying the filtered rows into a
		/// new table.
		/// </summary>
		private bool ApplyViewFilter(DataView c, string e)
		{
			bool result;
			if (c.Table == null)
			{
				result = false;
			}
			else
			{
				c.RowFilter = e;
				result = (c.ToTable().Rows.Count > 0);
			}
			return result;
		}
		/// <summary>
		/// Returns null when the select-all box is off or the grids yield no criteria.
		/// </summary>
		private DataTable GetExportTable()
		{
			DataTable dataTable = null;
			// When this option is checked the grids are skipped and the whole export schema table
			// is loaded.
			if (this.choiceList["chk_"].Checked)
			{
				dataTable = Functions.GetTable("select * from SA_EXPORT_SCHEMA", DataAccessingType.CnnDbOLTP);
			}
			else
			{
				string text = "";
				if (this.selectAllCheckBox.Checked && this.includeHeaderRadioButton.Checked)
				{
					text = this.BuildFilter("[SA_SANAD].STATE", "[SA_SANAD_DEBTOR].STATE", "[SA_SANAD].FSTATE", "[SA_SANAD_DEBTOR].FSTATE");
					if (text.Length > 0)
					{
						// The AND prefix lets the filter follow the WHERE 1=1 in the query below.
						text = "AND " + text;
					}
					else
					{
						return null;
					}
					dataTable = Functions.GetTable("select distinct  [SA_SANAD].LSALID,[SA_SANAD].LERSALID,[SA_SANAD].SCODE  from  [SA_SANAD] with (nolock) join [SA_SANAD_DEBTOR] with (nolock) on [SA_SANAD].LSALID=[SA_SANAD_DEBTOR].LSALID WHERE 1=1 " + text + "", DataAccessingType.CnnDbOLTP);
				}
				else
				{
					if (!this.selectAllCheckBox.Checked)
					{
						return null;
					}
					// On this path both grids are compared on [SA_SANAD_DEBTOR].STATE, and only
					// their prefixes differ.
					text = this.BuildSimpleFilter("[SA_SANAD_DEBTOR].STATE", "[SA_SANAD].FSTATE", "[SA_SANAD_DEBTOR].FSTATE");
					if (text.Length > 0)
					{
						text = "AND " + text;
					}
					else
					{
						return null;
					}
					dataTable = Functions.GetTable("select distinct  [SA_SANAD].LSALID,[SA_SANAD].LERSALID,[SA_SANAD].SCODE  from  [SA_SANAD] with (nolock) join [SA_SANAD_DEBTOR] with (nolock) on [SA_SANAD].LSALID=[SA_SANAD_DEBTOR].LSALID WHERE 1=1 " + text + "", DataAccessingType.CnnDbOLTP);
				}
			}
			if (dataTable != null)
			{
				// The name is set only on a loaded table, since the null returns above leave
				// nothing to name.
				dataTable.TableName = "LSALID";
			}
			return dataTable;
		}
	}
}
