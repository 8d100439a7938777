#pragma warning disable 1591

#region Dalratra System References
using Dalratra.Controls;
using Dalratra.Classes;
using Dalratra;
#endregion

namespace Dalratra
{
	namespace Forms
	{
		namespace Tools
		{
			namespace RelatedForms
			{
				public partial class FrmImportData
				{
					private System.Data.DataSet BuildImportDataSet()
					{
						LoadRelatedTable(accountTable, 1, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(19232) });

						LoadRelatedTable(ResultTable, 4, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(19232) });

						LoadRelatedTable(primaryTable, 5, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(19232) });

						LoadRelatedTable(errorTable2, 6, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(19232) });

						LoadRelatedTable(PrimaryTable, 7, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(46156), StringTable.StringTable.GetString2(19232), StringTable.StringTable.GetString2(146286) });

						LoadRelatedTable(importedTable, 2, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(762468), StringTable.StringTable.GetString2(762508) });

						LoadRelatedTable(SecondaryTable, 8, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(183240) });

						LoadRelatedTable(FilteredTable, 25, new string[] { StringTable.StringTable.GetString2(6330) });

						LoadRelatedTable(extraTable, 107, new string[] { StringTable.StringTable.GetString2(6330) });

						SummaryTable2 = null;
						SummaryTable = null;
						AddressTable = null;
						ContactTable = null;
						LoadRelatedTable(DetailTable, 10, new string[] { StringTable.StringTable.GetString2(6330) });

						LoadRelatedTable(addressTable, 11, new string[] { StringTable.StringTable.GetString2(6330) });

						LoadRelatedTable(movementTable, 14, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(233384) });

						LoadRelatedTable(periodTable, 15, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(19232) });

						LoadRelatedTable(LineTable, 16, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(145942) });

						LoadRelatedTable(errorTable, 81, new string[] { StringTable.StringTable.GetString2(6330) });

						LoadRelatedTable(summaryTable, 67, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(19232) });

						LoadRelatedTable(columnTable, 85, new string[] { StringTable.StringTable.GetString2(6330) });

						LoadRelatedTable(groupTable, 22, new string[0]);

						LoadRelatedTable(mainTable, 49, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(182958) });

						LoadRelatedTable(sourceTable, 50, new string[] { StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(183100) });

						LoadRelatedTable(ValidationTable, 63, new string[0]);

						LoadRelatedTable(logTable, 33, new string[] { StringTable.StringTable.GetString2(6330) });

						System.Data.DataSet result = new System.Data.DataSet();

						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(243922)) > -1 && dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(253812)) > -1) RunImport2();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(659446)) > -1) RunImport();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(36930)) > -1) ImportRelatedData();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(230354)) > -1) LoadFilterData();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(174516)) > -1) ImportExtraTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(58686)) > -1) ImportSecondaryTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(183194)) > -1) ImportMovementTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(145828)) > -1) ImportDetailTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(249468)) > -1) ImportPeriodTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(750266)) > -1) LoadColumns();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(762452)) > -1) ImportSummary();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(112412)) > -1) ImportMainTable();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(180058)) > -1) ImportGroupTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(182182)) > -1) ImportPrimaryTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(182916)) > -1) LoadImportTables();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(183060)) > -1) ImportRecords();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(180188)) > -1) LoadImportTables2();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(180486)) > -1) LoadImportData();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(240090)) > -1) LoadVendors();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(765298)) > -1) LoadWarehouses();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(765314)) > -1) LoadLocations();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(13644)) > -1) ImportGridRows();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(242010)) > -1) PrepareImportRows();
						if (dataSet.Tables.IndexOf(StringTable.StringTable.GetString2(732808)) > -1) ImportLogTables();

						if (accountTable != null && accountTable.Rows.Count > 0)
							result.Tables.Add(accountTable);

						if (importedTable != null && importedTable.Rows.Count > 0)
							result.Tables.Add(importedTable);

						if (ResultTable != null && ResultTable.Rows.Count > 0)
						{
							if (ResultTable.Columns.IndexOf(StringTable.StringTable.GetString2(765390)) > -1)
							{
								System.Data.DataView view = new System.Data.DataView(ResultTable);
								view.RowFilter = StringTable.StringTable.GetString2(765408);
								filteredResultTable = view.ToTable();
								if (filteredResultTable.Rows.Count > 0) filteredResultTable.Columns.Remove(StringTable.StringTable.GetString2(765390));
								else
									filteredResultTable = null;
								ResultTable.Columns.Remove(StringTable.StringTable.GetString2(765390));
							}

							result.Tables.Add(ResultTable);
						}

						if (FilteredTable != null && FilteredTable.Rows.Count > 0)
							result.Tables.Add(FilteredTable);

						if (extraTable != null && extraTable.Rows.Count > 0)
							result.Tables.Add(extraTable);

						if (primaryTable != null && primaryTable.Rows.Count > 0)
							result.Tables.Add(primaryTable);

						if (errorTable2 != null && errorTable2.Rows.Count > 0)
							result.Tables.Add(errorTable2);

						if (PrimaryTable != null && PrimaryTable.Rows.Count > 0)
							result.Tables.Add(PrimaryTable);

						if (SecondaryTable != null && SecondaryTable.Rows.Count > 0)
							result.Tables.Add(SecondaryTable);

						if (DetailTable != null && DetailTable.Rows.Count > 0)
						{
							result.Tables.Add(DetailTable);
							result.Tables.Add(ContactTable);
						}

						if (addressTable != null && addressTable.Rows.Count > 0)
						{
							result.Tables.Add(addressTable);
							result.Tables.Add(SummaryTable2);
						}

						if (periodTable != null && periodTable.Rows.Count > 0)
							result.Tables.Add(periodTable);

						if (LineTable != null && LineTable.Rows.Count > 0)
							result.Tables.Add(LineTable);

						if (columnTable != null && columnTable.Rows.Count > 0)
							result.Tables.Add(columnTable);

						if (resultTable != null && resultTable.Rows.Count > 0)
							result.Tables.Add(resultTable);


						if (groupTable != null && groupTable.Rows.Count > 0)
						{
							result.Tables.Add(groupTable);
							result.Tables.Add(SummaryTable);
							result.Tables.Add(AddressTable);
						}

						if (archiveTable != null && archiveTable.Rows.Count > 0)
							result.Tables.Add(archiveTable);


						if (mainTable != null && mainTable.Rows.Count > 0)
							result.Tables.Add(mainTable);


						if (sourceTable != null && sourceTable.Rows.Count > 0)
							result.Tables.Add(sourceTable);

						if (ValidationTable != null && ValidationTable.Rows.Count > 0)
							result.Tables.Add(ValidationTable);


						if (summaryTable != null && summaryTable.Rows.Count > 0)
							result.Tables.Add(summaryTable);


						if (historyTable != null && historyTable.Rows.Count > 0)
							result.Tables.Add(historyTable);

						if (warehouseTable != null && warehouseTable.Rows.Count > 0)
							result.Tables.Add(warehouseTable);

						if (locationTable != null && locationTable.Rows.Count > 0)
							result.Tables.Add(locationTable);

						if (errorTable != null && errorTable.Rows.Count > 0)
							result.Tables.Add(errorTable);


						if (logTable != null && logTable.Rows.Count > 0)
							result.Tables.Add(logTable);

						return result;
					}
				}
			}
		}
	}
}


#pragma warning restore 1591
