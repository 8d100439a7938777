/*
 * Builds imported detail rows and their contact rows for each import item that GetImportItems(10,
 * 1) returns, and stores them in the DetailTable and ContactTable fields. The method copies the
 * detail source table and runs CheckDuplicateRows for items whose Number is above zero. It then
 * filters the copy once and, per item, handles its rows by Number: 1 copies the matching rows, 2
 * groups them by month and year, 3 groups them without a period. Each case gathers the linked
 * contact rows. After each item, the rows in e are merged into DetailTable, given running numbers,
 * and have Value2 replaced by Value1.
 */
using System;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms {
	public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm {
		private void RunImport2() {
			TowStringsAndIntCollection c = this.GetImportItems(10, 1);
			DataTable e = null;
			if (c.Items.Count > 0) {
				// DetailTable and e start as empty tables with the detail schema; e is not reset
				// between items, so cases 2 and 3 add to whatever an earlier item left in it.
				this.DetailTable = this.dataSet.Tables[StringTable.StringTable.GetString2(243922)].Clone();
				e = this.DetailTable.Clone();
				DataTable dataTable = this.dataSet.Tables[StringTable.StringTable.GetString2(243922)].Copy();
				if (dataTable == null || dataTable.Rows.Count == 0) {
					return;
				}
				DataView dataView = new DataView(dataTable);
				foreach (TowStringsAndInt towStringsAndInt in c.Items) {
					if (towStringsAndInt.Number > 0) {
						this.CheckDuplicateRows(dataTable, StringTable.StringTable.GetString2(761968), StringTable.StringTable.GetString2(13880), towStringsAndInt.Value1, towStringsAndInt.Value2);
					}
				}
				dataView.RowFilter = StringTable.StringTable.GetString2(763330);
				DataTable dataTable2 = dataView.ToTable();
				int num = dataTable2.Rows.Count;
				if (num > 0) {
					this.ContactTable = this.dataSet.Tables[StringTable.StringTable.GetString2(253812)].Clone();
					int num2 = this.ContactTable.Columns.Count;
					DataView dataView2 = new DataView(this.dataSet.Tables[StringTable.StringTable.GetString2(253812)]);
					foreach (TowStringsAndInt towStringsAndInt in c.Items) {
						string value2Sql = (towStringsAndInt.Value2 ?? "").Replace("'", "''");
						switch (towStringsAndInt.Number) {
						case 1: {
							dataView = new DataView(dataTable2);
							dataView.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), towStringsAndInt.Value1, StringTable.StringTable.GetString2(1378));
							e = dataView.ToTable();
							for (int rowIndex = 0; rowIndex < e.Rows.Count; rowIndex++) {
								// Each matched row takes its 762596 value into column 761968. Its
								// contacts, looked up by the row's 6330 value, are merged into
								// ContactTable.
								e.Rows[rowIndex][StringTable.StringTable.GetString2(761968)] = e.Rows[rowIndex][StringTable.StringTable.GetString2(762596)];
								dataView2.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), e.Rows[rowIndex][StringTable.StringTable.GetString2(6330)], StringTable.StringTable.GetString2(1378));
								this.MergeDistinctRows(dataView2.ToTable(), ref this.ContactTable);
							}
							break;
						}
						case 2: {
							// Writes a period key of month followed by year into column 762580 of
							// every filtered row, with no zero padding: March 2024 gives "32024"
							// and November 2024 gives "112024".
							for (int rowIndex = 0; rowIndex < num; rowIndex++) {
								DataRow dateRow = dataTable2.Rows[rowIndex];
								DateTime value = Convert.ToDateTime(dateRow[StringTable.StringTable.GetString2(242566)]);
								dateRow[StringTable.StringTable.GetString2(762580)] = value.Month.ToString() + value.Year.ToString();
							}
							dataView = new DataView(dataTable2);
							dataView.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), towStringsAndInt.Value2, StringTable.StringTable.GetString2(1378));
							using (DataTable dataTable3 = dataView.ToTable()) {
								dataView = new DataView(dataTable3);
								DataColumn[] array = new DataColumn[] {
									dataTable3.Columns[StringTable.StringTable.GetString2(13880)],
									dataTable3.Columns[StringTable.StringTable.GetString2(83526)],
									dataTable3.Columns[StringTable.StringTable.GetString2(11784)],
									dataTable3.Columns[StringTable.StringTable.GetString2(31012)],
									dataTable3.Columns[StringTable.StringTable.GetString2(762580)]
								};
								// Each row SelectValues returns for these five columns becomes one
								// new detail row in e.
								DataTable dataTable4 = this.SelectValues(dataTable3, array);
								string @string = Functions.GetString(string.Concat(StringTable.StringTable.GetString2(763376), value2Sql, StringTable.StringTable.GetString2(1378)), DataAccessingType.Normal);
								foreach (DataRow dataRow in dataTable4.Rows) {
									string period = Convert.ToString(dataRow[StringTable.StringTable.GetString2(762580)]);
									// A key must be longer than four characters, since its last
									// four are read as the year and the rest as the month.
									if (period.Length > 4) {
										DataRow detailRow = e.NewRow();
										// The new GUID is the detail row's id, and it is written
										// into every contact row copied for this group so they
										// link to it.
										string id = Guid.NewGuid().ToString();
										detailRow[StringTable.StringTable.GetString2(6330)] = id;
										detailRow[StringTable.StringTable.GetString2(13880)] = dataRow[StringTable.StringTable.GetString2(13880)];
										detailRow[StringTable.StringTable.GetString2(11784)] = dataRow[StringTable.StringTable.GetString2(11784)];
										detailRow[StringTable.StringTable.GetString2(31012)] = Convert.ToString(dataRow[StringTable.StringTable.GetString2(31012)]);
										detailRow[StringTable.StringTable.GetString2(83526)] = dataRow[StringTable.StringTable.GetString2(83526)];
										// Rebuilds the date from the period key: "32024" gives
										// year 2024 and month 3, so 1 January 2024 plus two months
										// is 1 March 2024. Every new row is dated on the first of
										// its month.
										DateTime yearStart = new DateTime((int)EnCoding.Val(period.Substring(period.Length - 4)), 1, 1);
										detailRow[StringTable.StringTable.GetString2(242566)] = yearStart.AddMonths((int)EnCoding.Val(period.Substring(0, period.Length - 4)) - 1);
										e.Rows.Add(detailRow);
										// Finds the source rows of this group by its 11784 and
										// 31012 values and its period, so their contacts can be
										// copied.
										dataView.RowFilter = string.Concat(new object[] {
											StringTable.StringTable.GetString2(15738),
											Functions.CString(dataRow[StringTable.StringTable.GetString2(11784)]),
											StringTable.StringTable.GetString2(763482),
											Functions.CString(dataRow[StringTable.StringTable.GetString2(31012)]),
											StringTable.StringTable.GetString2(763508),
											Functions.CInt(dataRow[StringTable.StringTable.GetString2(762580)])
										});
										using (DataTable dataTable5 = dataView.ToTable()) {
											foreach (DataRow dataRow2 in dataTable5.Rows) {
												dataView2.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), dataRow2[StringTable.StringTable.GetString2(6330)], StringTable.StringTable.GetString2(1378));
												foreach (DataRow dataRow3 in dataView2.ToTable().Rows) {
													DataRow contactRow = this.ContactTable.NewRow();
													// Copies by column index, which matches because
													// dataRow3 comes from the same table that
													// ContactTable was cloned from. Column 542392 is
													// skipped and stays at its default.
													for (int col = 0; col < num2; col++) {
														if (this.ContactTable.Columns[col].ColumnName == StringTable.StringTable.GetString2(542392)) {
															continue;
														}
														contactRow[col] = dataRow3[col];
													}
													// Replaces the copied link value with the new detail
													// row's id.
													contactRow[StringTable.StringTable.GetString2(13880)] = id;
													this.ContactTable.Rows.Add(contactRow);
												}
											}
										}
									}
								}
							}
							break;
						}
						case 3: {
							dataView = new DataView(dataTable2);
							dataView.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), towStringsAndInt.Value2, StringTable.StringTable.GetString2(1378));
							using (DataTable dataTable3 = dataView.ToTable()) {
								dataView = new DataView(dataTable3);
								DataColumn[] array = new DataColumn[] {
									dataTable3.Columns[StringTable.StringTable.GetString2(13880)],
									dataTable3.Columns[StringTable.StringTable.GetString2(11784)],
									dataTable3.Columns[StringTable.StringTable.GetString2(31012)]
								};
								// Groups only on 13880, 11784 and 31012, with no period, so each
								// group becomes one detail row.
								DataTable dataTable4 = this.SelectValues(dataTable3, array);
								string @string = Functions.GetString(string.Concat(StringTable.StringTable.GetString2(763376), value2Sql, StringTable.StringTable.GetString2(1378)), DataAccessingType.Normal);
								foreach (DataRow dataRow in dataTable4.Rows) {
									DataRow detailRow = e.NewRow();
									string id = Guid.NewGuid().ToString();
									detailRow[StringTable.StringTable.GetString2(6330)] = id;
									detailRow[StringTable.StringTable.GetString2(13880)] = Convert.ToString(dataRow[StringTable.StringTable.GetString2(13880)]);
									detailRow[StringTable.StringTable.GetString2(11784)] = Convert.ToString(dataRow[StringTable.StringTable.GetString2(11784)]);
									detailRow[StringTable.StringTable.GetString2(31012)] = Convert.ToString(dataRow[StringTable.StringTable.GetString2(31012)]);
									// Column 83526 takes the value looked up with Value2, and the
									// date is today's date.
									detailRow[StringTable.StringTable.GetString2(83526)] = @string;
									detailRow[StringTable.StringTable.GetString2(242566)] = DateTime.Now.Date;
									e.Rows.Add(detailRow);
									// Contacts are gathered from every row of dataTable3, which
									// holds all rows filtered for Value2, and each copy is linked
									// to the current group's new id.
									foreach (DataRow dataRow2 in dataTable3.Rows) {
										dataView2.RowFilter = string.Concat(StringTable.StringTable.GetString2(166876), dataRow2[StringTable.StringTable.GetString2(6330)], StringTable.StringTable.GetString2(1378));
										foreach (DataRow dataRow3 in dataView2.ToTable().Rows) {
											DataRow contactRow = this.ContactTable.NewRow();
											for (int col = 0; col < num2; col++) {
												string columnName = this.ContactTable.Columns[col].ColumnName;
												if (columnName == StringTable.StringTable.GetString2(13880)) {
													contactRow[col] = id;
												} else if (columnName != StringTable.StringTable.GetString2(542392)) {
													contactRow[col] = dataRow3[col];
												}
											}
											this.ContactTable.Rows.Add(contactRow);
										}
									}
								}
							}
							break;
						}
						}
						this.MergeDistinctRows(e, ref this.DetailTable);
						// Numbering starts one past the number the query returns for Value2: if it
						// returns 7, the rows in e get 8, 9, 10 and so on.
						int num3 = (int)Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(28264), value2Sql, StringTable.StringTable.GetString2(1378)), DataAccessingType.ReturnNull) + 1;
						for (int index = 0; index < e.Rows.Count; index++) {
							e.Rows[index][StringTable.StringTable.GetString2(242868)] = num3;
							num3++;
						}
						// Swaps Value2 for Value1 in column 13880 of DetailTable.
						this.ReplaceTableValue(ref this.DetailTable, StringTable.StringTable.GetString2(13880), towStringsAndInt.Value2, towStringsAndInt.Value1);
					}
				}
				// Both result tables take the dataset's table names, whichever way they were
				// produced.
				e.TableName = StringTable.StringTable.GetString2(243922);
				this.ContactTable.TableName = StringTable.StringTable.GetString2(253812);
			}
		}
	}
}
