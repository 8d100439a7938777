// FunctionsExtensions members called on values by POSButtonsWatcher (`reader["ID"].CSString()`), FrmPaperSetup
// (`margin.CDecimal()`) and FrmExportData (`choiceList[key].ToBool()`): the Functions helpers of those names, as the other
// members of FunctionsExtensions are.
namespace Dalratra
{
    public static partial class FunctionsExtensions
    {
        /// <summary>The database the form's data is in (xGridToolBox's queries name it before ".. Forms"): the open database, DatabaseProperties.DatabaseName.</summary>
        public static string GetDatabaseName(this System.Windows.Forms.Form form) { return Dalratra.DatabaseProperties.DatabaseName; }

        /// <summary>The key part of an option (SearchDataExtraProperties): the text before its first '=', trimmed and in lower case.</summary>
        public static string KeyPart(this string option) { return Dalratra.Classes.Functions.Left(option, "=").Trim().ToLower(); }

        /// <summary>The text of the value (Functions.CString).</summary>
        public static string CSString(this object value) { return Dalratra.Classes.Functions.CString(value); }

        /// <summary>The whole number as a decimal.</summary>
        public static decimal CDecimal(this int value) { return value; }

        /// <summary>Whether the choice is checked.</summary>
        public static bool ToBool(this System.Windows.Forms.ListViewItem item) { return item != null && item.Checked; }

        /// <summary>The text of a DataRow's column (CustomizeTools: `dr.CString("PropertyValue")`), as CText reads it.</summary>
        public static string CString(this System.Data.DataRow row, string column) { return Dalratra.Classes.Functions.CString(row[column]); }

        /// <summary>The index of the list item whose key (its Name, the key the choice lists add items under) is the value; -1 if none (FinalReport).</summary>
        public static int GetIndexByValue(this System.Windows.Forms.ListView.ListViewItemCollection items, string value) { return items.IndexOfKey(value); }

        /// <summary>The value's text (DataEntryMethods: a control's Tag, `Cr.Tag.ToStr()`), as Functions.CString gives it.</summary>
        public static string ToStr(this object value) { return Dalratra.Classes.Functions.CString(value); }

        /// <summary>The statement run on that connection kind (MenuActionsFormLoader), as Functions.GetString/GetNumber/GetObject read it.</summary>
        public static string GetString(this string statement, Dalratra.Classes.DataAccessingType kind) { return Dalratra.Classes.Functions.GetString(statement, kind); }
        public static double GetNumber(this string statement, Dalratra.Classes.DataAccessingType kind) { return Dalratra.Classes.Functions.GetNumber(statement, kind); }
        public static object GetObject(this string statement, Dalratra.Classes.DataAccessingType kind) { return Dalratra.Classes.Functions.GetObject(statement, kind); }

        /// <summary>The value's text, "" for null and DBNull (FrmBoxViewLoader).</summary>
        public static string ChckDBNull(this object value) { return value == null || value is System.DBNull ? "" : System.Convert.ToString(value); }

        /// <summary>Whether the statement already has a WHERE clause (case ignored), so a condition is joined with AND (FrmBoxViewLoader).</summary>
        public static bool HasWhereCondition(this string statement) { return (statement ?? "").IndexOf(" WHERE ", System.StringComparison.OrdinalIgnoreCase) > -1; }

        /// <summary>The trimmed text of any value, as AsTxt on a string (FrmHRContract.ContractEvents reads a control's Tag).</summary>
        public static string AsTxt(this object value) { return Dalratra.Classes.Functions.CString(value).Trim(); }

        /// <summary>The value as an image (Functions.AsImage; PlanSelector reads a service's icon cell).</summary>
        public static System.Drawing.Image AsImage(this object value) { return Dalratra.Classes.Functions.AsImage(value); }

        /// <summary>The text's number as a decimal (Functions.CNumber; Service compares its id).</summary>
        public static decimal ToDecimal(this string value) { return (decimal)Dalratra.Classes.Functions.CNumber(value); }

        /// <summary>The date of a stored date number (Functions.CDate; ServiceBill turns DatabaseValues.TempNumber into the bill date).</summary>
        public static System.DateTime ToDateTime(this double value) { return Dalratra.Classes.Functions.CDate(value); }

        /// <summary>The date a text holds (Functions.CDate; MainPageDate sets its calendar from the date box's text).</summary>
        public static System.DateTime ToDateTime(this string value) { return Dalratra.Classes.Functions.CDate(value); }

        /// <summary>The text followed by the joining word, ready for the next part (ControlsLibraries: a condition, then "and").</summary>
        public static string FJoinNext(this string value, string word) { return value + " " + word + " "; }

        /// <summary>The text as a quoted SQL literal (Functions.Enc; FastReportControler's FormType and report id).</summary>
        public static string ForSql(this string value) { return Dalratra.Classes.Functions.Enc(value); }

        /// <summary>The Functions helpers XtrFrmPayments calls on the value itself: a copy of the table, the date moved by a
        /// count of the named period, the number rounded up to the step.</summary>
        public static System.Data.DataTable CopyFromTable(this System.Data.DataTable table) { return Dalratra.Classes.Functions.CopyFromTable(table); }
        public static System.DateTime AddDate(this System.DateTime value, string period, int count) { return Dalratra.Classes.Functions.AddDate(value, period, count); }
        public static double MathRoundUpNumber(this double value, double step) { return Dalratra.Classes.Functions.MathRoundUpNumber(value, step); }

        /// <summary>The two texts joined by the separator, or the one that is not empty (FrmPhoneCallSensor: "card - phone").</summary>
        public static string TryJoin(this string value, string separator, string other)
        {
            if (string.IsNullOrEmpty(value)) return other ?? "";
            if (string.IsNullOrEmpty(other)) return value;
            return value + separator + other;
        }

        /// <summary>The value as a bool (Functions.CBoolean): ScheduleReceivables reads the bond's Posted column so.</summary>
        public static bool BoolValue(this object value) { return Dalratra.Classes.Functions.CBoolean(value); }

        /// <summary>FrmSportCard's search-type captions: the term whose key is the number (Translator.Term).</summary>
        public static string GetTerm(this sbyte value) { return Dalratra.Translator.Term(value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    }
}
