/*
 * Keeps a totals row at the bottom of an iGrid, fills each of its cells from a per-column
 * aggregate setting, and lets the user choose that setting by editing the row. Each column's Tag
 * holds a DataValueHolder: its Index is the chosen option, its Value is the value type and its
 * Text is custom text. Setting Visible to true adds the row if needed and then fills it with
 * ReloadTotals. After a totals cell is edited, the AfterCommitEdit handler stores the new choice
 * in the column Tag and recalculates that column. The totals row is the last row, marked by a
 * string-table value in its Tag.
 */
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Cells2;

namespace Dalratra.Forms.Reports
{
	using StringTable = global::StringTable.StringTable;
	public class GridTotalsClass
	{
		private iGrid GrdMain;

		/// <summary>
		/// When false, visible rows that show a tree button are left out of every count and
		/// aggregate.
		/// </summary>
		public bool CalculateGoupRow;

		private bool _ShowLabels;

		/// <summary>
		/// Changing this rebuilds all totals, but only when the totals row already exists.
		/// </summary>
		public bool ShowLabels
		{
			get
			{
				return _ShowLabels;
			}
			set
			{
				_ShowLabels = value;
				if (this.TotalsRow != null)
				{
					ReloadTotals();
				}
			}
		}

		public bool Visible
		{
			get
			{
				if (this.TotalsRow == null)
				{
					return false;
				}
				return this.TotalsRow.Visible;
			}
			// Turning the row on creates it only if it is missing and always refills it; turning
			// it off just hides it and keeps it in the grid.
			set
			{
				if (value)
				{
					if (this.TotalsRow != null)
					{
						this.TotalsRow.Visible = true;
					}
					else
					{
						this.ConfigureTotalsRow();
					}
					this.ReloadTotals();
				}
				else if (this.TotalsRow != null)
				{
					this.TotalsRow.Visible = false;
				}
			}
		}

		/// <summary>
		/// Recalculates every column. Assumes the totals row exists, because ReloadTotals(int)
		/// writes to it.
		/// </summary>
		public void ReloadTotals()
		{
			for (int i = 0; i < this.GrdMain.Cols.Count; i++)
			{
				this.ReloadTotals(i);
			}
		}

		public void ReloadTotals(int Col)
		{
			// Columns whose Tag is not a DataValueHolder are skipped, so their totals cell keeps
			// whatever it holds.
			if (!(this.GrdMain.Cols[Col].Tag is DataValueHolder))
			{
				return;
			}
			DataValueHolder totalsOpt = (DataValueHolder)this.GrdMain.Cols[Col].Tag;
			switch (totalsOpt.Index)
			{
			// -2 shows text the user typed into the cell, -1 clears it, and 0 to 6 show a computed
			// value after an optional label from GetText.
			case -2:
				this.TotalsRow.Cells[Col].Value = totalsOpt.Text;
				break;
			case -1:
				this.TotalsRow.Cells[Col].Value = null;
				break;
			case 0:
			{
				iGCell countCell = this.TotalsRow.Cells[Col];
				string countLabel = this.GetText(totalsOpt.Index);
				// Index 0 counts cells that hold numbers in number columns, and non-empty cells in
				// all other columns.
				int count = GetCount(Col, totalsOpt.Value == ValueType.Number);
				countCell.Value = countLabel + count.ToString(StringTable.GetString2(10162));
				break;
			}
			case 1:
				// With at most one row there are no data rows, so the cell is left unchanged.
				if (this.GrdMain.Rows.Count <= 1)
				{
					break;
				}
				this.TotalsRow.Cells[Col].Value = this.GetText(totalsOpt.Index) + this.GrdMain.Cells[0, Col].Text;
				break;
			case 2:
				if (this.GrdMain.Rows.Count <= 1)
				{
					break;
				}
				// Rows.Count - 2 is the last row above the totals row.
				this.TotalsRow.Cells[Col].Value = this.GetText(totalsOpt.Index) + this.GrdMain.Cells[this.GrdMain.Rows.Count - 2, Col].Text;
				break;
			case 3:
			{
				iGCell sumCell = this.TotalsRow.Cells[Col];
				string sumLabel = this.GetText(totalsOpt.Index);
				double sum = this.Sum(Col);
				sumCell.Value = sumLabel + sum.ToString(DatabaseProperties.ValuesFormat);
				break;
			}
			case 4:
			{
				iGCell largestCell = this.TotalsRow.Cells[Col];
				string largestLabel = this.GetText(totalsOpt.Index);
				double largest = this.LargestValue(Col);
				largestCell.Value = largestLabel + largest.ToString(DatabaseProperties.ValuesFormat);
				break;
			}
			case 5:
			{
				iGCell smallestCell = this.TotalsRow.Cells[Col];
				string smallestLabel = this.GetText(totalsOpt.Index);
				double smallest = this.SmallestValue(Col);
				smallestCell.Value = smallestLabel + smallest.ToString(DatabaseProperties.ValuesFormat);
				break;
			}
			case 6:
			{
				iGCell ratioCell = this.TotalsRow.Cells[Col];
				string ratioLabel = this.GetText(totalsOpt.Index);
				// Passes the column sum and the count of numeric cells to Functions.Ratio.
				double ratio = this.Ratio1(Col);
				ratioCell.Value = ratioLabel + ratio.ToString(DatabaseProperties.ValuesFormat);
				break;
			}
			}
		}

		/// <summary>
		/// Returns an empty prefix when labels are off or the type has no label; otherwise the
		/// translated term followed by a separator string.
		/// </summary>
		private string GetText(int _Type)
		{
			if (!this._ShowLabels)
			{
				return "";
			}
			switch (_Type)
			{
			case 0:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12018)) + StringTable.GetString2(12032);
			case 1:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12042)) + StringTable.GetString2(12032);
			case 2:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12056)) + StringTable.GetString2(12032);
			case 3:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12068)) + StringTable.GetString2(12032);
			case 4:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12078)) + StringTable.GetString2(12032);
			case 5:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12088)) + StringTable.GetString2(12032);
			case 6:
				return Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12098)) + StringTable.GetString2(12032);
			}
			return "";
		}

		/// <summary>
		/// Both inputs use the same visible-row and tree-button filter, so the sum and the count
		/// cover the same rows.
		/// </summary>
		private double Ratio1(int c)
		{
			return Classes.Functions.Ratio(this.Sum(c), (double)this.GetCount(c, true));
		}

		private int GetCount(int c, bool numeric)
		{
			// Stops one row short so the totals row, which is always last, is not counted.
			int rowCount = this.GrdMain.Rows.Count - 1;
			int count = 0;
			for (int row = 0; row < rowCount; row++)
			{
				if (this.GrdMain.Rows[row].Visible && (this.CalculateGoupRow || this.GrdMain.Rows[row].TreeButton != iGTreeButtonState.Visible))
				{
					if (numeric)
					{
						if (!Dalratra.Classes.Functions.NoNumber(this.GrdMain.Cells[row, c].Value))
						{
							count++;
						}
					}
					else if (!Dalratra.Classes.Functions.NoText(this.GrdMain.Cells[row, c].Value))
					{
						count++;
					}
				}
			}
			return count;
		}

		/// <summary>
		/// Any exception ends the loop and returns the total reached so far, so a bad cell can cut
		/// the sum short without raising an error.
		/// </summary>
		private double Sum(int c)
		{
			int rowCount = this.GrdMain.Rows.Count - 1;
			double total = 0.0;
			try
			{
				for (int row = 0; row < rowCount; row++)
				{
					if (this.GrdMain.Rows[row].Visible && (this.CalculateGoupRow || this.GrdMain.Rows[row].TreeButton != iGTreeButtonState.Visible))
					{
						total += Classes.EnCoding.Val(this.GrdMain.Cells[row, c].Value);
					}
				}
			}
			catch
			{
			}
			return total;
		}

		/// <summary>
		/// The first flag makes the first valid number the starting value, so a column of -5 and -2
		/// returns -2 rather than the initial 0; with no valid numbers the result is 0.
		/// </summary>
		private double LargestValue(int c)
		{
			int rowCount = this.GrdMain.Rows.Count - 1;
			bool first = true;
			double largest = 0.0;
			double current = 0.0;
			try
			{
				for (int row = 0; row < rowCount; row++)
				{
					if (this.GrdMain.Rows[row].Visible && (this.CalculateGoupRow || this.GrdMain.Rows[row].TreeButton != iGTreeButtonState.Visible))
					{
						current = Classes.EnCoding.Val(this.GrdMain.Cells[row, c].Value);
						if (!Dalratra.Classes.Functions.NoNumber(current) && (current > largest || first))
						{
							first = false;
							largest = current;
						}
					}
				}
			}
			catch
			{
			}
			return largest;
		}

		/// <summary>
		/// Mirrors LargestValue: for 4 and 9 the first flag seeds 4, and 9 is not smaller, so 4 is
		/// returned; with no valid numbers the result is 0.
		/// </summary>
		private double SmallestValue(int c)
		{
			int rowCount = this.GrdMain.Rows.Count - 1;
			bool first = true;
			double current = 0.0;
			double smallest = 0.0;
			try
			{
				for (int row = 0; row < rowCount; row++)
				{
					if (this.GrdMain.Rows[row].Visible && (this.CalculateGoupRow || this.GrdMain.Rows[row].TreeButton != iGTreeButtonState.Visible))
					{
						current = Classes.EnCoding.Val(this.GrdMain.Cells[row, c].Value);
						if (!Dalratra.Classes.Functions.NoNumber(current) && (current < smallest || first))
						{
							first = false;
							smallest = current;
						}
					}
				}
			}
			catch
			{
			}
			return smallest;
		}

		/// <summary>
		/// Clears read-only at grid level and resets each existing row to NotSet, so only the new
		/// row carries its own read-only flag.
		/// </summary>
		private void ConfigureTotalsRow()
		{
			this.GrdMain.ReadOnly = false;
			for (int i = 0; i < this.GrdMain.Rows.Count; i++)
			{
				this.GrdMain.Rows[i].ReadOnly = iGBool.NotSet;
			}
			// The row is appended, which puts it last, where TotalsRow looks for it. The Tag
			// marker is what TotalsRow and IsTotalsRow compare against.
			iGRow totalsRow = this.GrdMain.Rows.Add();
			totalsRow.Tag = StringTable.GetString2(12116);
			totalsRow.ReadOnly = iGBool.True;
			totalsRow.Font = new Font(this.GrdMain.Font.Name, 10f);
			totalsRow.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
			for (int j = 0; j < this.GrdMain.Cols.Count; j++)
			{
				// Each cell gets an options list. Building the list also sets up the column's
				// DataValueHolder if its Tag is empty.
				totalsRow.Cells[j].DropDownControl = this.GetTotalsOptions(this.GrdMain.Cols[j]);
			}
			totalsRow.TextAlign = iGContentAlignment.MiddleCenter;
			// The row is excluded from sorting.
			totalsRow.Sortable = false;
		}

		private iGDropDownList GetTotalsOptions(iGCol Col)
		{
			iGDropDownList options = new iGDropDownList();
			// Item values match the switch cases in ReloadTotals: -1 for none, 0 to 2 here, and 3
			// to 6 below.
			options.Items.Add(new iGDropDownListItem(-1, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12122))));
			options.Items.Add(new iGDropDownListItem(0, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12018))));
			options.Items.Add(new iGDropDownListItem(1, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12042))));
			options.Items.Add(new iGDropDownListItem(2, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12056))));
			ValueType valueType = ValueType.Text;
			// Only an empty Tag is replaced. A Tag of any other type is kept, and ReloadTotals
			// then ignores that column.
			if (Dalratra.Classes.Functions.NoText(Col.Tag))
			{
				Col.Tag = new DataValueHolder(GetValueType(Dalratra.Classes.Functions.CString(Col.Key)));
			}
			else if (Col.Tag is DataValueHolder)
			{
				valueType = ((DataValueHolder)Col.Tag).Value;
			}
			options.Items.Add(new iGDropDownListItem(3, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12134))));
			options.Items.Add(new iGDropDownListItem(4, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12078))));
			options.Items.Add(new iGDropDownListItem(5, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12088))));
			options.Items.Add(new iGDropDownListItem(6, Dalratra.Classes.ProgramLanguage.Term(StringTable.GetString2(12098))));
			return options;
		}

		/// <summary>
		/// Infers the value type from the lower-cased column key: the first matching substring in
		/// the list wins, with one string meaning Date, the rest meaning Number, and no match
		/// meaning Text.
		/// </summary>
		private ValueType GetValueType(string format)
		{
			format = format.ToLower();
			// With at most one row there is no data, so the type stays NotSet.
			if (this.GrdMain.Rows.Count <= 1)
			{
				return ValueType.NotSet;
			}
			if (format.IndexOf(StringTable.GetString2(12148)) > -1)
			{
				return ValueType.Date;
			}
			if (format.IndexOf(StringTable.GetString2(12160)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12174)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12188)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12204)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12222)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12242)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12256)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12268)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12282)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12298)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12316)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12328)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12344)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12364)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12378)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12394)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12408)) > -1)
			{
				return ValueType.Number;
			}
			if (format.Contains(StringTable.GetString2(12424)))
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12436)) > -1)
			{
				return ValueType.Number;
			}
			if (format.IndexOf(StringTable.GetString2(12452)) > -1)
			{
				return ValueType.Number;
			}
			return ValueType.Text;
		}

		/// <summary>
		/// Returns null unless the last row carries the marker Tag. Any row added after the totals
		/// row therefore makes this null.
		/// </summary>
		private iGRow TotalsRow
		{
			get
			{
				if (this.GrdMain.Rows.Count == 0)
				{
					return null;
				}
				if (Dalratra.Classes.Functions.CString(this.GrdMain.Rows[this.GrdMain.Rows.Count - 1].Tag) == StringTable.GetString2(12116))
				{
					return this.GrdMain.Rows[this.GrdMain.Rows.Count - 1];
				}
				return null;
			}
		}

		/// <summary>
		/// Defaults: group rows are counted and labels are hidden. The totals row itself is created
		/// only when Visible is set to true.
		/// </summary>
		public GridTotalsClass(iGrid Grd)
		{
			CalculateGoupRow = true;
			_ShowLabels = false;
			GrdMain = Grd;
			GrdMain.AfterCommitEdit += GrdMain_AfterCommitEdit;
		}

		private void GrdMain_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			if (!this.IsTotalsRow(e.RowIndex))
			{
				return;
			}
			// Uses the column's existing holder, or a new one typed from the column key.
			DataValueHolder totalsOpt = (!(this.GrdMain.Cols[e.ColIndex].Tag is DataValueHolder)) ? new DataValueHolder(this.GetValueType(Dalratra.Classes.Functions.CString(this.GrdMain.Cols[e.ColIndex].Key))) : ((DataValueHolder)this.GrdMain.Cols[e.ColIndex].Tag);
			// A dropdown choice leaves its item number in the cell and gives 0 to 6 or -1. Typed
			// non-numeric text gives -2. Typed digits such as "42" are also read as an option, and
			// since no case matches, the cell ends up empty.
			totalsOpt.Index = this.GetSelectedType(e.ColIndex);
			if (totalsOpt.Index > -2)
			{
				// Clears the cell so that ReloadTotals writes the computed result in place of the
				// raw option number.
				this.GrdMain.Cells[e.RowIndex, e.ColIndex].Value = this.GrdMain.Cells[e.RowIndex, e.ColIndex].Tag = null;
			}
			else
			{
				totalsOpt.Text = this.GrdMain.Cells[e.RowIndex, e.ColIndex].Text;
			}
			// A non-holder Tag is never overwritten, so in that case the choice is dropped.
			if (this.GrdMain.Cols[e.ColIndex].Tag == null || this.GrdMain.Cols[e.ColIndex].Tag is DataValueHolder)
			{
				this.GrdMain.Cols[e.ColIndex].Tag = totalsOpt;
			}
			this.GrdMain.Refresh();
			this.ReloadTotals(e.ColIndex);
		}

		private int GetSelectedType(int c)
		{
			iGRow totalsRow = this.TotalsRow;
			if (this.IsValue(c))
			{
				// Parses the digits left in the cell by the dropdown.
				return Dalratra.Classes.Functions.CInt(totalsRow.Cells[c].Value);
			}
			return -2;
		}

		/// <summary>
		/// True for digits with an optional leading minus, as in "-1" or "3". A lone "-" is false.
		/// An empty value is true, so it still goes to CInt.
		/// </summary>
		private bool IsValue(int Cll)
		{
			string cellText = Classes.Functions.CString(this.TotalsRow.Cells[Cll].Value);
			string text = cellText;
			int index = 0;
			while (index < text.Length)
			{
				if (index == 0 && text[index] == '-' && text.Length > 1)
				{
					index++;
					continue;
				}
				switch (text[index])
				{
				case '0':
				case '1':
				case '2':
				case '3':
				case '4':
				case '5':
				case '6':
				case '7':
				case '8':
				case '9':
					index++;
					continue;
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// The parameter is a row index. It is checked against the same marker Tag that
		/// ConfigureTotalsRow sets.
		/// </summary>
		private bool IsTotalsRow(int c)
		{
			return Dalratra.Classes.Functions.CString(this.GrdMain.Rows[c].Tag) == StringTable.GetString2(12116);
		}
	}
}
