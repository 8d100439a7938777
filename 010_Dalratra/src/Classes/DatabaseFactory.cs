/*
 * Holds part of a database helper class with connection, timer, progress and object-count state,
 * and looks up a number for a currency code. FindCurrencyNumber fills DefaultSchema from the
 * default currency on first need, returns 1 for that currency, and otherwise searches a two-row
 * table on the finance cycle object. Its result pairs the number with a flag telling whether the
 * code was found.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using TBReader = Dalratra.Classes.TBReader;
using SqlConnection = System.Data.SqlClient.SqlConnection;
using SqlConnectionStringBuilder = System.Data.SqlClient.SqlConnectionStringBuilder;
using SqlCommand = System.Data.SqlClient.SqlCommand;
using SqlDataAdapter = System.Data.SqlClient.SqlDataAdapter;
using ExcelApplication = Microsoft.Office.Interop.Excel.Application;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Tools;

#pragma warning disable 109
namespace Dalratra.Classes
{
	public partial class DatabaseFactory 
	{
		/// <summary>
		/// Despite its name, this holds the default currency code, filled in lazily by
		/// FindCurrencyNumber when it has no text.
		/// </summary>
		private string DefaultSchema;
		private bool tickInProgress;
		private int currentStep;
		private bool isRefreshRunning;
		private bool hasFailed;
		private bool retryRequested;
		private string baseQuery;
		public List<Strings6Int3> ExtraRelations = new List<Strings6Int3>();
		private SpBoolean financeCycleEnabled;
		/// <summary>
		/// Supplies the flag indexer and the GvCr table that FindCurrencyNumber reads, so it must
		/// be set before that method runs.
		/// </summary>
		private BuildNewFinanceCycle financeCycle;
		private DataTable cachedTable;
		private SQLxType objectType;
		private bool ShowProgress;
		private bool StopOnError;
		private System.Windows.Forms.Timer connectionTimer;
		private System.Windows.Forms.Timer refreshTimer;
		private int RetryCount;
		private bool Verbose;
		private string OutputFolder;
		private string userName;
		private int BatchSize;
		private FormNewDatabase newDatabaseForm;
		public SqlConnection DatabaseConnection;
		private byte ServerVersion;
		private string SchemaName;
		private string FooterText;
		private int ErrorCount;
		private int WarningCount;
		private System.Windows.Forms.Timer ProgressTimer;
		private bool updatePending;
		private FrmUpdateDatabase updateDatabaseForm;
		private System.Windows.Forms.Timer RetryTimer;
		private int Attempts;
		private bool updateChecked;
		public int TablesCount;
		public int FunctionsCount;
		public int ViewsCount;
		public int ProceduresCount;
		private List<StringAndInt> ReportedErrors;
		private TBReader PrimaryReader;
		private TBReader SecondaryReader;
		private bool TrackRelations;
		private int Position;
		private static bool SchemaLoaded;
		private static bool CacheLoaded;
		private static bool ConfigLoaded;
		private int MaxNameLength;
		private int TypeCount;

		private NumberAndBoolean FindCurrencyNumber(string  c)
		{
			if (Functions.NoText(this.DefaultSchema)) this.DefaultSchema = DatabaseProperties.DefaultCurrency;
			// When this flag is set, every code yields (0, false), including the default currency,
			// because the check comes before the default comparison.
			if (this.financeCycle["Scope0000440"]) { return new NumberAndBoolean(0,false);}
			else if (Functions.IsEqualString(c,this.DefaultSchema)) { return new NumberAndBoolean(1,true);}
			// GetLength(1) counts columns: row 0 holds codes and row 1 their values, so a code in
			// column 2 returns CNumber of GvCr[1,2]. The first matching column wins.
			for (var e = 0; e < this.financeCycle.GvCr.GetLength(1); e++)
			{
				if (Functions.IsEqualString(this.financeCycle.GvCr[0,e],c)) { return new NumberAndBoolean(Functions.CNumber(this.financeCycle.GvCr[1,e]),true);}
			}
			// Reached for unknown codes and for a table with no columns.
			return new NumberAndBoolean(0,false);
		}

	}

}
