/*
 * Turns one grid row into statement text for saving, and loads grid contents by a guide string or
 * a number. SaveStatement walks every column and builds two parallel lists, one of column keys and
 * one of values, handled per column type. It returns an empty string whenever a row fails its
 * required-value checks. The Load overloads record SourceName before fetching a table and handing
 * it to the DataTable overload.
 */
using System.Runtime.CompilerServices;
using Dalratra.Classes;
using System;
using System.Data;
using System.Globalization;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : Dalratra.Controls.ForProgram.EGridAutoNumber
	{
		/// <summary>
		/// Doubles each single quote, so "O'Neil" becomes "O''Neil". Null passes through unchanged.
		/// </summary>
		private static string EscapeQuotes(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public string SaveStatement(int RowIndex, string ByGuide)
		{
			// An empty result tells callers that the row has nothing to save.
			if (!RowIsOKWithData(RowIndex))
				return "";

			ColInfo c;
			string S, V;
			string S_56;
			S = "";
			V = "";
			foreach (TenTec.Windows.iGridLib.iGCol q in Cols)
			{
				// NameColumn is skipped here because it is added explicitly below, and only when
				// ByGuide is given.
				if (q.Key != StringTable.StringTable.GetString2(5704) && q.Key != NameColumn)
				{
					// A separator is added before each column only when one is not already
					// pending. A column that contributes nothing therefore leaves a single
					// separator, which the next column reuses or the trim after the loop removes.
					if (S.Length > 0 && !S.EndsWith(StringTable.StringTable.GetString2(5004), StringComparison.Ordinal))
						S += StringTable.StringTable.GetString2(5004);
					if (V.Length > 0 && !V.EndsWith(StringTable.StringTable.GetString2(5004), StringComparison.Ordinal))
						V += StringTable.StringTable.GetString2(5004);


					c = (ColInfo)q.Tag;

					switch (c.ColType)
					{
						case ColType.Number:
							// Read-only number columns are left out of both lists entirely.
							if (!c.ReadOnly)
							{
								S += q.Key;
								double n = Dalratra.Classes.EnCoding.Val(this[q.Key, RowIndex]);
								// Invariant culture keeps the decimal point the same whatever the
								// user's locale is.
								V += n.ToString(CultureInfo.InvariantCulture);

								// A required zero is accepted only if every column listed in
								// OrNeeded holds a number. For example, with "A,B", zero here
								// passes only when both A and B are numeric. Empty entries such as
								// a trailing comma are ignored.
								if (c.Needed && n == 0)
								{
									if (c.OrNeeded.Length > 0)
									{
										string[] NNNs;
										NNNs = VBindus.Split(c.OrNeeded, ",");
										foreach (string N in NNNs)
										{
											if (N.Length > 0)
											{
												if (Functions.NoNumber(this[N, RowIndex])) return "";
											}
										}
									}
									else
										return "";
								}

							}
							break;

						case ColType.ComboBox:
							if (!Functions.NoText(this[q.Key, RowIndex]))
							{
								S += q.Key;
								V += StringTable.StringTable.GetString2(1378) + EscapeQuotes(this[q.Key, RowIndex].ToString()) + StringTable.StringTable.GetString2(1378);
							}
							break;

						case ColType.Text:
							// Unlike ComboBox, an empty but non-null text is still written.
							if (this[q.Key, RowIndex] != null)
							{
								S += q.Key;
								V += StringTable.StringTable.GetString2(1378) + EscapeQuotes(this[q.Key, RowIndex].ToString()) + StringTable.StringTable.GetString2(1378);
							}
							break;

						case ColType.BySearch:
							object o = Cells[RowIndex, q.Key].Value;
							if (Functions.NoText(o))
							{
								if (c.Needed)
									return "";
							}
							else
							{
								S += q.Key;
								V += StringTable.StringTable.GetString2(1378) + EscapeQuotes(o.ToString()) + StringTable.StringTable.GetString2(1378);
							}
							break;

						case ColType.CheckBoxes:
							// Convert.ToByte maps true to 1, false to 0 and null to 0, so this
							// column is always written.
							byte cs = Convert.ToByte(Cells[RowIndex, q.Key].Value);
							S += q.Key;
							V += cs.ToString();
							break;

						case ColType.Date:
							if (!Functions.NoText(Cells[RowIndex, q.Key].Value))
							{
								S += q.Key;
								S_56 = V;
								// The date value is appended without the quote wrapping used for
								// text.
								V = S_56 + Functions.GetDateValue((DateTime)Cells[RowIndex, q.Key].Value);
							}
							break;

						case ColType.TowValues:
							if (!Functions.NoText(Cells[RowIndex, q.Key].Value))
							{
								// Two keys are added here, so the same cell value appears twice in
								// the value list, joined by another table string.
								S += q.Key + StringTable.StringTable.GetString2(5004) + c.IDField;
								V += StringTable.StringTable.GetString2(1378) + EscapeQuotes(Functions.CString(Cells[RowIndex, q.Key].Value)) + StringTable.StringTable.GetString2(3056) + EscapeQuotes(Functions.CString(Cells[RowIndex, q.Key].Value)) + StringTable.StringTable.GetString2(1378);
							}
							break;

						default:
							break;
					}
				}
			}

			if (S.EndsWith(StringTable.StringTable.GetString2(5004), StringComparison.Ordinal))
				S = VBindus.Mid(S, 0, VBindus.Len(S) - 1);

			if (V.EndsWith(StringTable.StringTable.GetString2(5004), StringComparison.Ordinal))
				V = VBindus.Mid(V, 0, VBindus.Len(V) - 1);

			if (VBindus.Len(ByGuide) > 0)
			{
				// With a guide, NameColumn leads the key list and ByGuide leads the values.
				// B6198MxPRAO selects between two different joining strings.
				if (B6198MxPRAO)
					return StringTable.StringTable.GetString2(209574) + RowTagName + StringTable.StringTable.GetString2(1402) + NameColumn + StringTable.StringTable.GetString2(5004) + S + StringTable.StringTable.GetString2(437754) + ByGuide + StringTable.StringTable.GetString2(4984) + V + StringTable.StringTable.GetString2(8254);
				else
					return StringTable.StringTable.GetString2(209574) + RowTagName + StringTable.StringTable.GetString2(1402) + NameColumn + StringTable.StringTable.GetString2(5004) + S + StringTable.StringTable.GetString2(209602) + ByGuide + StringTable.StringTable.GetString2(5004) + V + StringTable.StringTable.GetString2(8254);
			}
			else
				return StringTable.StringTable.GetString2(209574) + RowTagName + StringTable.StringTable.GetString2(1402) + S + StringTable.StringTable.GetString2(209602) + V + StringTable.StringTable.GetString2(8254);
		}

		public void Load(string ByGuide)
		{
			// An empty guide clears the grid instead of querying.
			if (VBindus.Len(ByGuide) > 0)
			{
				SourceName = ByGuide;
				DataTable q = Functions.GetTable(BuildStatement(ByGuide));
				Load(q);
			}
			else
			{
				Clear();
			}
		}

		public void Load(double ByNumber)
		{
			// Unlike the string overload, there is no empty check here, and ToString uses the
			// current culture.
			SourceName = ByNumber.ToString();
			DataTable q = Functions.GetTable(BuildLookupCommand(ByNumber));
			Load(q);
		}
	}
} // End of Namespace
