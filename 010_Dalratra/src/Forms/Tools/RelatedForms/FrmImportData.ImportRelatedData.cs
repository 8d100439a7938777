/*
 * Builds grouped import tables from the dataset's main table, driven by the import items that
 * GetImportItems returns. Each item's Number picks how rows are grouped. Mode 1 copies matching
 * rows. Mode 2 makes one new row per value combination and month-year period. Mode 3 makes one new
 * row per value combination, dated today. Linked summary and address rows are copied under each
 * new row's generated id into the SummaryTable and AddressTable fields. After grouping, each
 * item's rows are merged into the groupTable field and numbered from a database counter. Finally,
 * selected values in groupTable and SummaryTable that fail a database lookup go through
 * ReplaceTableValue.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Strings = StringTable.StringTable;


namespace Dalratra.Forms.Tools.RelatedForms
{
	public partial class FrmImportData : XtrForm
	{
		/// <summary>
		/// Fills the groupTable, SummaryTable, AddressTable and secondTeamTable fields and renames
		/// three result tables. Nothing is built when there are no import items or no rows pass the
		/// first filter.
		/// </summary>
		private void ImportRelatedData()
		{
			TowStringsAndIntCollection CheckColumns = GetImportItems(22, 1);
			DataTable newRows = null;
			if (CheckColumns.Items.Count > 0)
			{
				DataTable mainSource = dataSet.Tables[Strings.GetString2(36930)];
				foreach (TowStringsAndInt Col in CheckColumns.Items)
				{
					// Only items with a positive Number get a duplicate check; the switch below
					// handles Number 1, 2 and 3.
					if (Col.Number > 0)
						CheckDuplicateRows(mainSource, Strings.GetString2(761968), Strings.GetString2(13880), Col.Value1, Col.Value2);
				}
				// ToTable copies the filtered rows, so the period values written in mode 2 stay
				// out of dataSet's table.
				DataView dgvView = new DataView(dataSet.Tables[Strings.GetString2(36930)]);
				dgvView.RowFilter = Strings.GetString2(763330);
				DataTable sourceRows = dgvView.ToTable();
				int sourceCount = sourceRows.Rows.Count;
				// Reset here so a run with no source rows leaves SummaryTable null. In that case
				// newRows also stays null, and the method returns further down.
				SummaryTable = null;
				if (sourceCount > 0)
				{
					// Clone copies only the schema, so groupTable and newRows start empty but
					// share the main table's columns.
					groupTable = dataSet.Tables[Strings.GetString2(36930)].Clone();
					newRows = groupTable.Clone();
					SummaryTable = dataSet.Tables[Strings.GetString2(30734)].Clone();
					int columnCount = groupTable.Columns.Count;
					// When the dataset has no address table, the schema comes from
					// Functions.GetTable. The address view is then built over AddressTable itself,
					// so rows added to AddressTable later also show up in that view.
					if (dataSet.Tables[Strings.GetString2(163422)] != null)
						AddressTable = dataSet.Tables[Strings.GetString2(163422)].Clone();
					else
						AddressTable = Functions.GetTable(Strings.GetString2(763944), DataAccessingType.Table);
					DataView summaryView = new DataView(dataSet.Tables[Strings.GetString2(30734)]);
					DataView secondTeamView = null;
					// secondTeamView and secondTeamTable are only set when that table exists, and
					// the null check on secondTeamView further down depends on this.
					if (dataSet.Tables.IndexOf(Strings.GetString2(764000)) > -1)
					{
						secondTeamView = new DataView(dataSet.Tables[Strings.GetString2(764000)]);
						secondTeamTable = dataSet.Tables[Strings.GetString2(764000)].Clone();
					}
					DataView addressView;
					if (dataSet.Tables[Strings.GetString2(163422)] != null)
						addressView = new DataView(dataSet.Tables[Strings.GetString2(163422)]);
					else
						addressView = new DataView(AddressTable);
					DataTable summaryRows = null;
					DataTable secondTeamRows = null;
					foreach (TowStringsAndInt Col in CheckColumns.Items)
					{
						switch (Col.Number)
						{
							case 1:
								dgvView = new DataView(sourceRows);
								dgvView.RowFilter = Strings.GetString2(166876) + Col.Value1 + Strings.GetString2(1378);
								newRows = dgvView.ToTable();
								for (int y = 0; y < newRows.Rows.Count; y++)
								{
									DataRow row = newRows.Rows[y];
									summaryView.RowFilter = Strings.GetString2(166876) + row[Strings.GetString2(6330)] + Strings.GetString2(1378);
									addressView.RowFilter = Strings.GetString2(166876) + row[Strings.GetString2(6330)] + Strings.GetString2(1378);
									// Edits rows in newRows, a copy made by ToTable, not rows in
									// the dataset.
									row[Strings.GetString2(761968)] = row[Strings.GetString2(762596)];
									row[Strings.GetString2(764016)] = DBNull.Value;
									summaryView.RowFilter = Strings.GetString2(166876) + row[Strings.GetString2(6330)] + Strings.GetString2(1378);
									summaryRows = summaryView.ToTable();
									MergeDistinctRows(summaryRows, ref SummaryTable);
									if (secondTeamView != null)
									{
										foreach (DataRow rowSeconTeam in summaryRows.Rows)
										{
											// Looks up second-team rows for each summary row just
											// collected for this source row.
											secondTeamView.RowFilter = Strings.GetString2(166876) + Functions.CString(rowSeconTeam[Strings.GetString2(25688)]) + Strings.GetString2(764046);
											secondTeamRows = secondTeamView.ToTable();
											if (secondTeamRows.Rows.Count > 0)
												MergeDistinctRows(secondTeamRows, ref secondTeamTable);
										}
									}
									MergeDistinctRows(addressView.ToTable(), ref AddressTable);
								}
								break;

							case 2:
								// Writes the month and then the year as one string into every
								// source row. For example, month 3 gives "3" followed by the
								// four-digit year. Convert.ToDateTime throws InvalidCastException
								// on a DBNull date.
								for (int i = 0; i < sourceCount; i++)
								{
									DateTime d = Convert.ToDateTime(sourceRows.Rows[i][Strings.GetString2(31634)]);
									sourceRows.Rows[i][Strings.GetString2(762580)] = d.Month.ToString() + d.Year.ToString();
								}
								dgvView = new DataView(sourceRows);
								dgvView.RowFilter = Strings.GetString2(166876) + Col.Value2 + Strings.GetString2(1378);
								using (DataTable filtered = dgvView.ToTable())
								{
									dgvView = new DataView(filtered);
									DataTable distinctRows = SelectValues(filtered, new DataColumn[]
									{
										filtered.Columns[Strings.GetString2(13880)],
										filtered.Columns[Strings.GetString2(31776)],
										filtered.Columns[Strings.GetString2(11784)],
										filtered.Columns[Strings.GetString2(31012)],
										filtered.Columns[Strings.GetString2(762580)]
									});
									// The group name is read from the database once per item, with
									// the key quoted by QuoteText.
									string groupName = Functions.GetString(Strings.GetString2(764148) + QuoteText(Col.Value2) + Strings.GetString2(1378), DataAccessingType.Table);
									foreach (DataRow rowValue in distinctRows.Rows)
									{
										DataRow drNew = newRows.NewRow();
										string period = rowValue[Strings.GetString2(762580)].ToString();
										string newId = Guid.NewGuid().ToString();
										drNew[Strings.GetString2(6330)] = newId;
										drNew[Strings.GetString2(13880)] = rowValue[Strings.GetString2(13880)].ToString();
										drNew[Strings.GetString2(31776)] = rowValue[Strings.GetString2(31776)].ToString();
										drNew[Strings.GetString2(11784)] = rowValue[Strings.GetString2(11784)].ToString();
										drNew[Strings.GetString2(31012)] = rowValue[Strings.GetString2(31012)].ToString();
										drNew[Strings.GetString2(32436)] = groupName;
										// Splits the period back apart: the last four characters
										// are the year and the leading part is the month. For "11"
										// followed by year Y, this gives January 1 of Y plus 10
										// months, the first day of month 11. The split relies on
										// four-digit years.
										DateTime yearStart = new DateTime((int)EnCoding.Val(period.Substring(period.Length - 4)), 1, 1);
										drNew[Strings.GetString2(31634)] = yearStart.AddMonths((int)EnCoding.Val(period.Substring(0, period.Length - 4)) - 1);
										newRows.Rows.Add(drNew);
										// Narrows the filtered rows to those with this
										// combination's three values and the period as an integer.
										// Only their summary and address rows are copied under
										// newId.
										dgvView.RowFilter = string.Concat(new object[]
										{
											Strings.GetString2(764248), Functions.CString(rowValue[Strings.GetString2(31776)]),
											Strings.GetString2(764276), Functions.CString(rowValue[Strings.GetString2(11784)]),
											Strings.GetString2(763482), Functions.CString(rowValue[Strings.GetString2(31012)]),
											Strings.GetString2(763508), Functions.CInt(rowValue[Strings.GetString2(762580)])
										});
										using (DataTable matchedRows = dgvView.ToTable())
										{
											foreach (DataRow matchedRow in matchedRows.Rows)
											{
												summaryView.RowFilter = Strings.GetString2(166876) + matchedRow[Strings.GetString2(6330)] + Strings.GetString2(1378);
												foreach (DataRow summaryRow in summaryView.ToTable().Rows)
												{
													DataRow newSummaryRow = SummaryTable.NewRow();
													// The copy runs up to groupTable's column count and
													// skips one named column. The key column is then set
													// to newId, so each copied summary row points at the
													// new group row.
													for (int km = 0; km < columnCount; km++)
													{
														if (SummaryTable.Columns[km].ColumnName == Strings.GetString2(542392))
															continue;
														newSummaryRow[km] = summaryRow[km];
													}
													newSummaryRow[Strings.GetString2(13880)] = newId;
													SummaryTable.Rows.Add(newSummaryRow);
												}
												addressView.RowFilter = Strings.GetString2(166876) + matchedRow[Strings.GetString2(6330)] + Strings.GetString2(1378);
												foreach (DataRow addressRow in addressView.ToTable().Rows)
												{
													DataRow newAddressRow = AddressTable.NewRow();
													// ItemArray copies every value by position, which
													// works because AddressTable has the same column
													// layout as the address rows being viewed.
													newAddressRow.ItemArray = addressRow.ItemArray;
													newAddressRow[Strings.GetString2(13880)] = newId;
													AddressTable.Rows.Add(newAddressRow);
												}
											}
										}
									}
								}
								break;

							// Same as mode 2 but with no period: the new row is dated today. The
							// inner loop takes summary and address rows from every row in the
							// filtered group.
							case 3:
								dgvView = new DataView(sourceRows);
								dgvView.RowFilter = Strings.GetString2(166876) + Col.Value2 + Strings.GetString2(1378);
								using (DataTable filtered = dgvView.ToTable())
								{
									DataTable distinctRows = SelectValues(filtered, new DataColumn[]
									{
										filtered.Columns[Strings.GetString2(13880)],
										filtered.Columns[Strings.GetString2(31776)],
										filtered.Columns[Strings.GetString2(11784)],
										filtered.Columns[Strings.GetString2(31012)]
									});
									string groupName = Functions.GetString(Strings.GetString2(764148) + QuoteText(Col.Value2) + Strings.GetString2(1378), DataAccessingType.Table);
									foreach (DataRow rowValue in distinctRows.Rows)
									{
										DataRow drNew = newRows.NewRow();
										string newId = Guid.NewGuid().ToString();
										drNew[Strings.GetString2(6330)] = newId;
										drNew[Strings.GetString2(13880)] = rowValue[Strings.GetString2(13880)].ToString();
										drNew[Strings.GetString2(31776)] = rowValue[Strings.GetString2(31776)].ToString();
										drNew[Strings.GetString2(11784)] = rowValue[Strings.GetString2(11784)].ToString();
										drNew[Strings.GetString2(31012)] = rowValue[Strings.GetString2(31012)].ToString();
										drNew[Strings.GetString2(32436)] = groupName;
										drNew[Strings.GetString2(31634)] = DateTime.Now.Date;
										newRows.Rows.Add(drNew);
										foreach (DataRow filteredRow in filtered.Rows)
										{
											summaryView.RowFilter = Strings.GetString2(166876) + filteredRow[Strings.GetString2(6330)] + Strings.GetString2(1378);
											foreach (DataRow summaryRow in summaryView.ToTable().Rows)
											{
												DataRow newSummaryRow = SummaryTable.NewRow();
												for (int km = 0; km < columnCount; km++)
												{
													string columnName = SummaryTable.Columns[km].ColumnName;
													// Sets the key column to newId while copying,
													// instead of overwriting it afterwards.
													if (columnName == Strings.GetString2(13880))
														newSummaryRow[km] = newId;
													else if (columnName != Strings.GetString2(542392))
														newSummaryRow[km] = summaryRow[km];
												}
												SummaryTable.Rows.Add(newSummaryRow);
											}
											addressView.RowFilter = Strings.GetString2(166876) + filteredRow[Strings.GetString2(6330)] + Strings.GetString2(1378);
											foreach (DataRow addressRow in addressView.ToTable().Rows)
											{
												DataRow newAddressRow = AddressTable.NewRow();
												for (int km = 0; km < columnCount; km++)
												{
													if (SummaryTable.Columns[km].ColumnName == Strings.GetString2(13880))
														newAddressRow[km] = newId;
													else
														newAddressRow[km] = addressRow[km];
												}
												AddressTable.Rows.Add(newAddressRow);
											}
										}
									}
								}
								break;
						}
						// The rows are merged into groupTable before they are numbered, so the
						// numbers set below on newRows do not reach groupTable through this call.
						MergeDistinctRows(newRows, ref groupTable);
						// Numbering starts one past the stored count for this key. If the query
						// returns 7, the new rows get 8, 9, 10 and so on.
						int QC = (int)Functions.GetNumber(Strings.GetString2(764322) + QuoteText(Col.Value2) + Strings.GetString2(1378), DataAccessingType.Scalar) + 1;
						for (int y = 0; y < newRows.Rows.Count; y++)
						{
							newRows.Rows[y][Strings.GetString2(25270)] = QC;
							QC++;
						}
						// Passes the key column and the item's two values to ReplaceTableValue for
						// every row in groupTable.
						ReplaceTableValue(ref groupTable, Strings.GetString2(13880), Col.Value2, Col.Value1);
						// Clears this column throughout groupTable for every key that is
						// processed.
						ReplaceTableValue(ref groupTable, Strings.GetString2(78648), null, null);
					}
				}
				// A null newRows means no source rows were found, so SummaryTable and AddressTable
				// were never built and the renaming below cannot run.
				if (newRows == null)
					return;
				DataView importView = new DataView(groupTable);
				if (groupTable.Columns.IndexOf(Strings.GetString2(23290)) > -1)
				{
					// Checks each distinct value of this column once. Values over 10 characters
					// whose database lookup returns less than 1 are passed to ReplaceTableValue
					// with null.
					foreach (DataRow rwz in importView.ToTable(true, new string[] { Strings.GetString2(23290) }).Rows)
					{
						string value = Functions.CString(rwz[Strings.GetString2(23290)]);
						if (value.Length > 10)
						{
							if (Functions.GetNumber(Strings.GetString2(764428) + QuoteText(value) + Strings.GetString2(1378), DataAccessingType.Namber) < 1d)
								ReplaceTableValue(ref groupTable, Strings.GetString2(23290), null, value);
						}
					}
				}
				// Renames the results to the dataset's table names, so newRows takes the main
				// table's name.
				newRows.TableName = Strings.GetString2(36930);
				SummaryTable.TableName = Strings.GetString2(30734);
				AddressTable.TableName = Strings.GetString2(163422);
				if (SummaryTable.Columns.IndexOf(Strings.GetString2(30376)) > -1)
				{
					DataView summaryTableView = new DataView(SummaryTable);
					DataView importTableView = new DataView(groupTable);
					// For each distinct non-blank value in this summary column, if no groupTable
					// row matches it and the database lookup returns less than 1, the value is
					// passed to ReplaceTableValue with null.
					foreach (DataRow rwz in summaryTableView.ToTable(true, new string[] { Strings.GetString2(30376) }).Rows)
					{
						if (!Functions.NoText(rwz[Strings.GetString2(30376)]))
						{
							importTableView.RowFilter = Strings.GetString2(186942) + Functions.CString(rwz[Strings.GetString2(30376)]) + Strings.GetString2(1378);
							if (importTableView.ToTable().Rows.Count < 1)
							{
								if (Functions.GetNumber(Strings.GetString2(764522) + QuoteText(Functions.CString(rwz[Strings.GetString2(30376)])) + Strings.GetString2(1378), DataAccessingType.Scalar) < 1d)
									ReplaceTableValue(ref SummaryTable, Strings.GetString2(30376), null, Functions.CString(rwz[Strings.GetString2(30376)]));
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted literal: "a'b" becomes
		/// "a''b". A null value returns null.
		/// </summary>
		private static string QuoteText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
