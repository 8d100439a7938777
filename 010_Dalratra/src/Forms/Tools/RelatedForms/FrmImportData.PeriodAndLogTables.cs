/*
 * Imports period and log tables from a loaded DataSet into working tables, copying rows and then
 * remapping IDs that were given a "Transfered" value. Each import first gets an import mode,
 * clones the source table's schema into errorTable or extraTable, and fills it with
 * MergeDistinctRows or MergeMatchingRows. For every row whose Transfered cell has text, it calls
 * ReplaceTableValue on LineTable or SummaryTable with the new and old ID, then overwrites the
 * row's ID. FillDefaultColumn and SelectValues are separate row filters over a DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools.RelatedForms
{
	public partial class FrmImportData : XtrForm
	{
		
		private void ImportPeriodTables()
		{
			this.GetImportMode(81);
			string tableName = StringResources.StringTable.GetString2(249468);
			// Cloning copies only the schema, so errorTable starts empty; MergeDistinctRows then
			// takes the first branch because the column counts match.
			this.errorTable = this.dataSet.Tables[tableName].Clone();
			this.MergeDistinctRows(this.dataSet.Tables[tableName], ref this.errorTable);
			foreach (DataRow dataRow in this.errorTable.Rows)
			{
				// Rows with no transfer target keep their ID and trigger no replacements.
				if (Functions.NoText(dataRow["Transfered"]))
				{
					continue;
				}
				// Each call gets the Transfered value first and the still-unchanged ID second.
				this.ReplaceTableValue(ref this.LineTable, "Name", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "Year", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "Month", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "Day", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "TimeCardPin", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "DepartmentCode", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "DDR_WorkStart", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "DDR_WorkEnd", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "DDR_Status", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				this.ReplaceTableValue(ref this.LineTable, "ShiftCode", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				// The ID is overwritten only after every ReplaceTableValue call, because those
				// calls read the old ID from this row.
				dataRow["ID"] = dataRow["Transfered"];
			}
			this.errorTable.TableName = tableName;
		}
		
		private void ImportLogTables()
		{
			string tableName = StringResources.StringTable.GetString2(732808);
			// Any other parameter value leaves extraTable as it already was.
			switch (this.GetImportMode(107).IntKey)
			{
			case 0:
				// Mode 0 fills extraTable through MergeMatchingRows, keyed on SummaryTable's
				// "empcode" and the source "ID" column; mode 1 copies every source row.
				this.extraTable = this.dataSet.Tables[tableName].Clone();
				this.MergeMatchingRows(ref this.extraTable, this.SummaryTable, this.dataSet.Tables[tableName], "empcode", "ID");
				break;
			case 1:
				this.extraTable = this.dataSet.Tables[tableName].Clone();
				this.MergeDistinctRows(this.dataSet.Tables[tableName], ref this.extraTable);
				break;
			}
			foreach (DataRow dataRow in this.extraTable.Rows)
			{
				if (Functions.NoText(dataRow["Transfered"]))
				{
					continue;
				}
				this.ReplaceTableValue(ref this.SummaryTable, "empcode", Functions.CString(dataRow["Transfered"]), Functions.CString(dataRow["ID"]));
				dataRow["ID"] = dataRow["Transfered"];
			}
			this.extraTable.TableName = tableName;
		}
		
		private DataTable FillDefaultColumn(DataTable _dt, string _field, string _where)
		{
			// Returns a new table with the same schema and leaves _dt untouched.
			DataTable dataTable = _dt.Clone();
			int count = _dt.Rows.Count;
			_where = _where.ToUpper();
			for (int i = 0; i < count; i++)
			{
				// The comparison is case-insensitive. For example, with _where "none", a row
				// holding "None" is dropped and a row holding "x" is kept.
				if (_dt.Rows[i][_field].ToString().ToUpper() != _where)
				{
					dataTable.Rows.Add(_dt.Rows[i].ItemArray);
				}
			}
			return dataTable;
		}
		
		/// <summary>
		/// Builds the distinct combinations of the given columns. Null entries in Flds are skipped.
		/// </summary>
		public DataTable SelectValues(DataTable Dt, DataColumn[] Flds)
		{
			DataTable dataTable = new DataTable();
			foreach (DataColumn dataColumn in Flds)
			{
				if (dataColumn != null)
				{
					dataTable.Columns.Add(new DataColumn(dataColumn.ColumnName, dataColumn.DataType));
				}
			}
			bool flag = false;
			int count = Flds.Length;
			for (int i = 0; i < Dt.Rows.Count; i++)
			{
				flag = false;
				// A result row matches only when every non-null field is equal after CString and
				// ToUpper. For example, the values "a", "A", "b" give "a" and "b", and the first
				// spelling seen is kept.
				for (int j = 0; j < dataTable.Rows.Count; j++)
				{
					for (int k = 0; k < count; k++)
					{
						if (Flds[k] != null)
						{
							if (Functions.CString(dataTable.Rows[j][Flds[k].ColumnName]).ToUpper() != Functions.CString(Dt.Rows[i][Flds[k].ColumnName]).ToUpper())
							{
								flag = false;
								break;
							}
							flag = true;
						}
					}
					if (flag)
					{
						break;
					}
				}
				// A row is added only when no existing result row matched.
				if (!flag)
				{
					DataRow dataRow = dataTable.NewRow();
					for (int k = 0; k < count; k++)
					{
						if (Flds[k] != null)
						{
							dataRow[Flds[k].ColumnName] = Dt.Rows[i][Flds[k].ColumnName];
						}
					}
					dataTable.Rows.Add(dataRow);
				}
			}
			return dataTable;
		}
		
		private void MergeDistinctRows(DataTable _SourceDt, ref DataTable _destinationDt)
		{
			// ToTable with no arguments copies every row of the source.
			DataTable table = new DataView(_SourceDt).ToTable();
			if (_destinationDt == null)
			{
				_destinationDt = table.Clone();
			}
			// When the schemas differ in size, each destination column is filled by name from the
			// source, and columns the source lacks keep their default values.
			if (_destinationDt.Columns.Count == table.Columns.Count)
			{
				for (int i = 0; i < table.Rows.Count; i++)
				{
					_destinationDt.Rows.Add(table.Rows[i].ItemArray);
				}
			}
			else
			{
				for (int k = 0; k < table.Rows.Count; k++)
				{
					DataRow dataRow = _destinationDt.NewRow();
					foreach (DataColumn dataColumn in _destinationDt.Columns)
					{
						if (_SourceDt.Columns.IndexOf(dataColumn.ColumnName) > -1)
						{
							dataRow[dataColumn.ColumnName] = _SourceDt.Rows[k][dataColumn.ColumnName];
						}
					}
					_destinationDt.Rows.Add(dataRow);
				}
			}
		}
	}
}
