/*
 * Helpers that build command text by joining looked-up string pieces with caller values, then run
 * it through ExecuteCommand, ExecuteScalarNumber or GetDataReader. A numeric check decides whether
 * a change is applied: EnsureColumn runs its command only when the check returns zero, and
 * RemoveExistingRecord only when it returns more than zero. The methods that take a table number
 * turn it into a name and hand off to the string-based methods. ValidatePosCode chains these for
 * one version.
 */
namespace Dalratra.Classes {
	#region Using
	
	#endregion
	
	public partial class DatabaseFactory {
		/// <summary>
		/// Despite the name, nothing is written to a log; section, key and value are placed between
		/// fixed pieces and executed as a single command.
		/// </summary>
		private void LogConfigEntry(string section, string key, string value) {
			ExecuteCommand(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(2055690), section, StringTable.StringTable.GetString2(8414), key, StringTable.StringTable.GetString2(2055726), value, StringTable.StringTable.GetString2(2055738)}, PrinterSetup.Concat));
		}
		
		/// <summary>
		/// Does nothing for any version except 59, so repeated calls with other versions are
		/// harmless.
		/// </summary>
		private void ValidatePosCode(int version) {
			int currentVersion = version;
			if (currentVersion != 59) return;
			// The follow-up command and CreateRelation run only when EnsureColumn returned false,
			// meaning it has just issued its own command.
			if (!EnsureColumn("POSType", StringTable.StringTable.GetString2(78700), StringTable.StringTable.GetString2(2153626))) {
				ExecuteCommand(StringTable.StringTable.GetString2(2153748));
				CreateRelation(version, 20, StringTable.StringTable.GetString2(5704), "POSType", DatabaseFactory.ErrorLevel.None);
			}
		}
		
		private bool EnsureColumn(string columnName, string tableName, string definition) {
			string sql;
			// A count above zero returns true without executing anything; otherwise the definition
			// is appended to a command and run.
			if (ExecuteScalarNumber(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(1630000), tableName, StringTable.StringTable.GetString2(1630136), columnName, StringTable.StringTable.GetString2(1378)}, PrinterSetup.Concat)) > 0d) return true; else {
				sql = PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(212086), tableName, StringTable.StringTable.GetString2(212116), columnName, StringTable.StringTable.GetString2(1630212), definition}, PrinterSetup.Concat);
				ExecuteCommand(sql);
				return false;
			}
		}
		
		private void SetIntegerField(string columnName, int tableNumber, object defaultValue) {
			// The table name is the looked-up text merged with tableNumber formatted by a
			// looked-up format, so calls with 3 and 12 target different names.
			UpdateColumnValue(columnName, UploadLimiter.MergeText(StringTable.StringTable.GetString2(281030), NumberFormatter.Format(ref tableNumber, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat), defaultValue);
		}
		
		private void UpdateColumnValue(string columnName, string tableName, object defaultValue) {
			string text = Functions.CString(defaultValue);
			// Null or empty defaults fall back to a fixed looked-up value, so the command always
			// has a value to insert.
			if (Functions.NoText(text)) text = StringTable.StringTable.GetString2(4992);
			ExecuteCommand(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(2153808), tableName, StringTable.StringTable.GetString2(2153836), tableName, StringTable.StringTable.GetString2(8192), columnName, StringTable.StringTable.GetString2(2030580), text, StringTable.StringTable.GetString2(2030608), columnName, StringTable.StringTable.GetString2(485798)}, PrinterSetup.Concat));
		}
		
		private void DeleteRowsByNumber(string columnName, int tableNumber) {
			DeleteMatchingRows(columnName, UploadLimiter.MergeText(StringTable.StringTable.GetString2(281030), NumberFormatter.Format(ref tableNumber, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat));
		}
		
		private void DeleteMatchingRows(string columnName, string tableName) {
			TBReader reader = GetDataReader(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(2153882), tableName, StringTable.StringTable.GetString2(2154082), columnName, StringTable.StringTable.GetString2(261032)}, PrinterSetup.Concat));
			while (true) {
				// Runs one command for each row read, using that row's first column as text.
				for (; reader.Read(); ExecuteCommand(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(2153808), tableName, StringTable.StringTable.GetString2(2154122), reader.GetString(0), StringTable.StringTable.GetString2(485798)}, PrinterSetup.Concat)));
				// After the first pass, a second query is run only while the scalar check stays
				// above zero; the loop repeats only when that query returns rows.
				if (ExecuteScalarNumber(StringTable.StringTable.GetString2(2154162)) > 0d) {
					reader = GetDataReader(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(2154268), tableName, StringTable.StringTable.GetString2(2154332), columnName, StringTable.StringTable.GetString2(261032)}, PrinterSetup.Concat));
					if (reader.Count > 0) {
						continue;
					}
				}
				break;
			}
		}
		
		private bool RemoveExistingRecord(string columnName, string tableName) {
			// Matching rows are handled before the column-level check, so the command below runs
			// after they are gone.
			DeleteMatchingRows(columnName, tableName);
			string sql;
			// Same check text as EnsureColumn, but the command runs only when the count is above
			// zero and the result is true.
			if (Functions.GetNumber(PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(1630000), tableName, StringTable.StringTable.GetString2(1630136), columnName, StringTable.StringTable.GetString2(1378)}, PrinterSetup.Concat), DataAccessingType.Default) > 0d) {
				sql = PrinterSetup.Join(new string[]{StringTable.StringTable.GetString2(212086), tableName, StringTable.StringTable.GetString2(1630178), columnName, StringTable.StringTable.GetString2(1630212)}, PrinterSetup.Concat);
				ExecuteCommand(sql);
				return true;
			} else {
				return false;
			}
		}
		
		private bool HasMatchingRecords(string name) {
			return ExecuteScalarNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1129218), name, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat)) > 0d;
		}
	} // class
} // namespace
