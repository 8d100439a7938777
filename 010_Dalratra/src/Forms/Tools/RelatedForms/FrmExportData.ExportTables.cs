/*
 * Builds the DataTables for three export sections (a main transaction table, accounts and cost
 * centers) from SQL text assembled from the form's checkboxes and radio buttons. Each builder
 * either loads a whole table, builds a filtered query, or returns null when the selection gives no
 * filter. After loading, the accounts and cost-center builders may call AppendSections, which
 * copies lookup rows into the result and creates it if it is still null. The result is then
 * blank-filled on a date column and narrowed by ApplyViewFilter, except when the full-table path
 * was taken.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Elegant.Ui;
using System.Data.SqlClient;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
namespace Dalratra.Forms.Tools.RelatedForms
{
	public partial class FrmExportData : XtrForm
	{
		/// <summary>
		/// Returns null when nothing usable is selected or when the period filter comes back empty,
		/// so callers must handle a null table.
		/// </summary>
		private DataTable BuildMainExportTable()
		{
			// Choice 13 or 18 takes the full-table path; this flag also decides, near the end,
			// that ApplyViewFilter is skipped.
			bool flag = this.choiceList[13].Checked || this.choiceList[18].Checked;
			DataTable dataTable = null;
			if (flag)
			{
				dataTable = Functions.GetTable(Schema.TBL002, DataAccessingType.Online);
			}
			else
			{
				// Choice 13 is already known to be unchecked here, so in practice one of
				// select-all, select-none or choice 22 must be checked to continue.
				bool flag2 = !this.selectAllCheckBox.Checked && !this.selectNoneCheckBox.Checked && !this.choiceList[13].Checked && !this.choiceList[22].Checked;
				if (flag2)
				{
					return null;
				}
				string expression = "";
				bool flag3 = this.includeHeaderRadioButton.Checked;
				if (flag3)
				{
					// The header radio button picks BuildFilter over BuildSimpleFilter; either
					// result becomes the right-hand side of a PeriodName comparison.
					expression = this.BuildFilter("TOP 1 27", "PeriodName", "DESC", "PeriodName");
					// An ordinal Compare against "" is above zero only for a non-empty string; a
					// null or empty filter fails it, so no unbounded query is run.
					bool flag4 = string.Compare(expression, "", StringComparison.Ordinal) > 0;
					if (flag4)
					{
						expression = "WHERE [PeriodName]<" + expression;
					}
					else
					{
						return null;
					}
					dataTable = Functions.GetTable("SELECT" + " [ID]" + ",[AccNo]" + ",[PeriodName]" + ",[Year]" + ",[Amount]" + ",[BookDate]" + ",[CostCenterCode]" + ",[DocNo]" + ",[DocDate]" + ",[RefDocNo]" + ",[RefDocDate]" + ",[RefLocation]" + ",[Details]" + ",[TransType]" + ",[IsRejected]" + ",[IsCancelled]" + ",[UserID]" + ",[WhseCode]" + "FROM [TBL038]" + " " + expression + "ORDER BY [PeriodName],[ID] ASC ", DataAccessingType.Online);
				}
				else
				{
					expression = this.BuildSimpleFilter("SELECT COALESCE(MAX(CAST([DocNo] AS INT)),0) +1", "DESC", "PeriodName");
					bool flag5 = string.Compare(expression, "", StringComparison.Ordinal) > 0;
					if (flag5)
					{
						expression = "WHERE [PeriodName]<" + expression;
					}
					else
					{
						return null;
					}
					dataTable = Functions.GetTable("SELECT" + " [ID]" + ",[AccNo]" + ",[PeriodName]" + ",[Year]" + ",[Amount]" + ",[BookDate]" + ",[CostCenterCode]" + ",[DocNo]" + ",[DocDate]" + ",[RefDocNo]" + ",[RefDocDate]" + ",[RefLocation]" + ",[Details]" + ",[TransType]" + ",[IsRejected]" + ",[IsCancelled]" + ",[UserID]" + ",[WhseCode]" + "FROM [TBL038]" + " " + expression + "ORDER BY [PeriodName],[ID] ASC ", DataAccessingType.Online);
				}
			}
			bool flag6 = dataTable != null;
			if (flag6)
			{
				// Blank-filling runs for every non-null result, including the full table, while
				// the warehouse view filter runs only on the filtered path.
				DataUtilities.FillDataTableWithBlanks(dataTable, "DocDate");
				bool flag7 = !flag;
				if (flag7)
				{
					this.ApplyViewFilter(ref dataTable, "WhseCode", "WhseName");
				}
			}
			return dataTable;
		}
		/// <summary>
		/// Choice 13 selects a full account list for admin-group users and a TBL040 access query
		/// built from the user's security level otherwise. Without choice 13, only unmatched
		/// account numbers from TBL037 are exported, with placeholder values in the remaining
		/// columns.
		/// </summary>
		private DataTable BuildAccountsExportTable()
		{
			DataTable dataTable = null;
			string text = "";
			bool flag = this.choiceList[13].Checked;
			if (flag)
			{
				if (Statics.IsAdminGroup)
				{
					text = "SELECT [DebtAccountNo],[DebtAccountName],'' [DebtPhone],[DebtPhone1],[DebtPhone2],[DebtCity],[DebtAddress],[DebtBusinessCode],[DebtBusinessName],[DebtZoneCode],[DebtZoneName],[DebtAgentCode],[DebtAgentName],[IsCash],[Balance],[SpecialBalance],[LastDocDate],[CreatedDate],COALESCE(ModifiedDate,CreatedDate) [ModifiedDate],[CreatedUserID],COALESCE(ModifiedUserID,CreatedUserID) [ModifiedUserID], [IsDeleted], [IsActive], [IsLocked], [IsClosed] FROM [dbo].[TBL001]";
				}
				else
				{
					string left = "SELECT [GroupAccess] FROM dbo.[TBL040] WHERE [UserID]=";
					int num = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
					text = left + num.ToString() + " AND [FormName]='FRMDEB' AND [IsDeleted]=0";
				}
			}
			else
			{
				bool flag2 = !this.selectAllCheckBox.Checked && !this.selectNoneCheckBox.Checked;
				if (flag2)
				{
					return null;
				}
				string expression = "";
				bool flag3 = this.includeHeaderRadioButton.Checked;
				if (flag3)
				{
					expression = this.BuildFilter("TOP 1 27", "PeriodName", "DESC", "PeriodName");
				}
				else
				{
					// Which builder produces the period filter depends only on the header radio
					// button.
					expression = this.BuildSimpleFilter("SELECT COALESCE(MAX(CAST([DocNo] AS INT)),0) +1", "DESC", "PeriodName");
				}
				text = "SELECT DISTINCT x.DebtAccountNo, x.DebtAccountName,'' DebtPhone,'' DebtPhone1,'' DebtPhone2,'' DebtCity, '' DebtAddress,'' DebtBusinessCode, '' DebtBusinessName,'' DebtZoneCode, '' DebtZoneName,'' DebtAgentCode, '' DebtAgentName, 0 IsCash, 0  Balance,0  SpecialBalance,'' LastDocDate,GETDATE() CreatedDate,GETDATE() ModifiedDate,1  CreatedUserID,1  ModifiedUserID, 0 [IsDeleted], 1 [IsActive], 0 [IsLocked], 0 [IsClosed] FROM (SELECT [DebtAccountNo],[DebtAccountName] FROM [dbo].[TBL037] WHERE TransType='C'";
				bool flag4 = string.Compare(expression, "", StringComparison.Ordinal) > 0;
				if (flag4)
				{
					expression = " AND [PeriodName]<" + expression;
					text = string.Concat(new string[]
					{
						text,
						expression,
						" UNION ALL SELECT  [DebtAccountNo],[DebtAccountName] FROM [dbo].[TBL037] WHERE TransType='C') [x] LEFT JOIN dbo.[TBL001] [y] ON y.ItemNo = x.DebtAccountNo WHERE  y.ItemNo IS  NULL"
					});
					// Non-admin users get an extra SecurityLevel bound taken from their
					// account-search security level.
					if (!Statics.IsAdminGroup)
					{
						int num2 = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
						text = text + " AND x.[SecurityLevel]<=" + num2.ToString();
					}
					text += " ORDER BY x.DebtAccountNo";
				}
				else
				{
					// An empty filter leaves no query to run, but dataTable can still be created
					// below by AppendSections, because that call depends only on choice 13.
					text = "";
				}
			}
			bool flag5 = string.Compare(text, "", StringComparison.Ordinal) > 0;
			if (flag5)
			{
				dataTable = Functions.GetTable(text, DataAccessingType.Online);
			}
			bool flag6 = !this.choiceList[13].Checked;
			if (flag6)
			{
				// Section 4 draws TableIDs from two sources, each read from its own column:
				// CustomerType in the combined table and CustomerZoneCode in the main data table.
				this.AppendSections(4, new FrmExportData.ExportSource[]
				{
					new FrmExportData.ExportSource(this.LoadCombinedTable(), "CustomerType"),
					new FrmExportData.ExportSource(this.LoadMainDataTable(), "CustomerZoneCode")
				}, ref dataTable);
			}
			bool flag7 = dataTable != null;
			if (flag7)
			{
				DataUtilities.FillDataTableWithBlanks(dataTable, "LastDocDate");
				bool flag8 = !this.choiceList[13].Checked;
				if (flag8)
				{
					this.ApplyViewFilter(ref dataTable, "DebtZoneCode", "WhseName");
				}
			}
			return dataTable;
		}
		/// <summary>
		/// For each source row, the row's value in source.fileName is used as a TableID. Lookup
		/// rows with that TableID are copied into target when ApplyViewFilter on a view of target
		/// returns false. target is created on first need as an empty Clone of the lookup query, so
		/// the column layout comes from that query.
		/// </summary>
		private void AppendSections(int tableId, FrmExportData.ExportSource[] sources, ref DataTable target)
		{
			// Format "D" writes tableId as plain decimal digits, for example 5 becomes "5", and
			// this text ends the lookup SQL.
			string after = "UNION SELECT" + tableId.ToString("D");
			foreach (FrmExportData.ExportSource source in sources)
			{
				DataView dataView = new DataView(source.table);
				DataTable dataTable = null;
				DataView dataView2 = null;
				DataView dataView3 = null;
				// A source whose table is null contributes nothing.
				bool flag = dataView.Table != null;
				if (flag)
				{
					foreach (DataRow dataRow in dataView.ToTable().Rows)
					{
						// While target is still null, the view built over it has no Table, so it
						// is rebuilt on the next row. The first row after target is created
						// therefore gets a view over the new table.
						bool flag2 = dataView2 == null || dataView2.Table == null;
						if (flag2)
						{
							// Created once per source after target exists. When target already exists, rows added
							// below show up in this view, so a repeated TableID is not appended
							// twice.
							dataView2 = new DataView(target);
						}
						bool flag3 = !this.ApplyViewFilter(dataView2, "[TableID] = " + Functions.CString(dataRow[source.fileName]) + " ");
						if (flag3)
						{
							bool flag4 = target == null;
							if (flag4)
							{
								target = Functions.GetTable("SELECT [ControlID],[ControlName],'00000000-0000-0000-0000-000000000000',0,GETDATE(),1,GETDATE(),1,0,0,0,1,'" + after, DataAccessingType.Online).Clone();
							}
							// The lookup query runs at most once per source, since dataView3 is
							// reset for each source. Every later row only changes its RowFilter.
							bool flag5 = dataView3 == null;
							if (flag5)
							{
								dataTable = Functions.GetTable("SELECT [ControlID],[ControlName],'00000000-0000-0000-0000-000000000000',0,GETDATE(),1,GETDATE(),1,0,0,0,1,'" + after, DataAccessingType.Online);
								dataView3 = new DataView(dataTable);
							}
							dataView3.RowFilter = "[TableID] = " + Functions.CString(dataRow[source.fileName]) + " ";
							foreach (DataRow dataRow2 in dataView3.ToTable().Rows)
							{
								// ItemArray copies the values by position, so the lookup columns
								// must line up with target's columns.
								target.Rows.Add(dataRow2.ItemArray);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Unlike the accounts builder, an empty period filter returns null before AppendSections
		/// runs, so no lookup rows are added in that case.
		/// </summary>
		private DataTable BuildCostCentersExportTable()
		{
			DataTable dataTable = null;
			string text = "";
			// Choice 12, not 13, picks the full or access-query path here, while the later
			// AppendSections and view-filter steps still test choice 13.
			bool flag = this.choiceList[12].Checked;
			if (flag)
			{
				if (Statics.IsAdminGroup)
				{
					text = "SELECT [NetsuiteInternalId],[CostCenterCode],[CostCenterExt],[CostCenterName],[TypeCode],'' [TypeName],'' [Address],GETDATE() CreatedDate,GETDATE() ModifiedDate,1 CreatedUserID,1 ModifiedUserID,0 [IsDeleted],0 [IsLocked],1 [IsActive],0 IsClosed FROM [dbo].[TBL010]";
				}
				else
				{
					string left = "SELECT [GroupAccess] FROM dbo.[TBL040] WHERE [UserID]=";
					int num = DatabaseValues.SecurityLevel(SearchControlType.CostCenters);
					text = left + num.ToString() + " AND [FormName]='FRMDEB' AND [IsDeleted]=0";
				}
			}
			else
			{
				string expression = "";
				// A filter is built only when select-all is checked. With the header option it
				// comes from BuildFilter, otherwise from BuildSimpleFilter. Any other selection
				// leaves it empty and leads to the early null return.
				bool flag2 = this.includeHeaderRadioButton.Checked && this.selectAllCheckBox.Checked;
				if (flag2)
				{
					expression = this.BuildFilter("TOP 1 27", "PeriodName", "DESC", "PeriodName");
				}
				else
				{
					bool flag3 = this.selectAllCheckBox.Checked;
					if (flag3)
					{
						expression = this.BuildSimpleFilter("SELECT COALESCE(MAX(CAST([DocNo] AS INT)),0) +1", "DESC", "PeriodName");
					}
				}
				text = "SELECT DISTINCT x.[CostCenterCode] ,'" + "TMP" + "' [CostCenterExt],x.[CostCenterCode] CostCenterName ,'999' [TypeCode],'' [TypeName],'' [Address],GETDATE() CreatedDate,GETDATE() ModifiedDate,1 CreatedUserID,1 ModifiedUserID,0 [IsDeleted],0 [IsLocked],1 [IsActive],0 IsClosed FROM ( SELECT [CostCenterCode] FROM [dbo].[TBL038] WHERE TransType='C'";
				bool flag4 = string.Compare(expression, "", StringComparison.Ordinal) > 0;
				if (flag4)
				{
					expression = " AND [PeriodName]<" + expression;
				}
				else
				{
					return null;
				}
				text += expression;
				// Keeps only codes of length 8 whose first two characters are numeric and appear
				// in TBL011.ExternalCode, and that have no matching CostCenterExt in TBL010. The
				// result is each code not yet registered, output with the fixed extension "TMP"
				// and type '999'.
				text = text + " UNION ALL SELECT [CostCenterCode] FROM [dbo].[TBL038] WHERE TransType='C' ) [x] LEFT JOIN dbo.[TBL010] [y] ON SUBSTRING(x.CostCenterCode,1,2) = y.CostCenterExt WHERE ISNUMERIC( SUBSTRING(x.CostCenterCode,1,2))=1 AND SUBSTRING(x.CostCenterCode,1,2) IN (SELECT  DISTINCT ExternalCode FROM dbo.TBL011) AND LEN(x.CostCenterCode)=8 AND y.CostCenterExt IS NULL";
				if (!Statics.IsAdminGroup)
				{
					int num2 = DatabaseValues.SecurityLevel(SearchControlType.CostCenters);
					text = text + " AND x.[SecurityLevel]<=" + num2.ToString();
				}
				text += " ORDER BY x.[CostCenterCode]";
			}
			bool flag5 = string.Compare(text, "", StringComparison.Ordinal) > 0;
			if (flag5)
			{
				dataTable = Functions.GetTable(text, DataAccessingType.Online);
			}
			bool flag6 = !this.choiceList[13].Checked;
			if (flag6)
			{
				// All seven section-5 sources read their TableIDs from the same CostCenterTypes
				// column.
				this.AppendSections(5, new FrmExportData.ExportSource[]
				{
					new FrmExportData.ExportSource(this.BuildRadioTable(), "CostCenterTypes"),
					new FrmExportData.ExportSource(this.LoadSummaryTable(), "CostCenterTypes"),
					new FrmExportData.ExportSource(this.BuildPeriodTable(), "CostCenterTypes"),
					new FrmExportData.ExportSource(this.LoadDetailTable(), "CostCenterTypes"),
					new FrmExportData.ExportSource(this.LoadHistoryTable(), "CostCenterTypes"),
					new FrmExportData.ExportSource(this.LoadAlternateTable(), "CostCenterTypes"),
					new FrmExportData.ExportSource(this.BuildPeriodDetailTable(), "CostCenterTypes")
				}, ref dataTable);
			}
			bool flag7 = dataTable != null;
			if (flag7)
			{
				// CreatedDate is blank-filled, and the view filter then uses CostCenterTypes with
				// WhseName.
				DataUtilities.FillDataTableWithBlanks(dataTable, "CreatedDate");
				bool flag8 = !this.choiceList[13].Checked;
				if (flag8)
				{
					this.ApplyViewFilter(ref dataTable, "CostCenterTypes", "WhseName");
				}
			}
			return dataTable;
		}
	}
}
