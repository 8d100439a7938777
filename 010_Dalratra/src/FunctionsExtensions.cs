// `value.NoText()`, `value.CString()`, `value.CNumber()`, `value.CInt()`, `statement.GetTable()`, ... are the Functions helpers
// of the same names called on the value (a DataRow's with a column name: on the column's value).
namespace Dalratra
{
    public static partial class FunctionsExtensions
    {
        public static bool NoText(this object value) { return Dalratra.Classes.Functions.NoText(value); }
        public static string CString(this object value) { return Dalratra.Classes.Functions.CString(value); }
        public static double CNumber(this object value) { return Dalratra.Classes.Functions.CNumber(value); }
        /// <summary>The term in the current language (Translator.Term).</summary>
        public static string Term(this string value) { return Dalratra.Translator.Term(value); }
        public static double ToRealDouble(this string value) { return Dalratra.Classes.Functions.CNumber(value); }
        public static double ToNumber(this string value) { return Dalratra.Classes.Functions.CNumber(value); }
        public static string ToText(this object value) { return Dalratra.Classes.Functions.CString(value); }
        public static string TXT(this object value) { return Dalratra.Classes.Functions.CString(value); }
        /// <summary>The text of the value, trimmed, as FrmHRContract compares guides.</summary>
        public static string AsTxt(this string value) { return Dalratra.Classes.Functions.CString(value).Trim(); }
        public static int CInt(this object value) { return Dalratra.Classes.Functions.CInt(value); }
        public static bool CBoolean(this object value) { return Dalratra.Classes.Functions.CBoolean(value); }
        public static System.DateTime CDate(this object value) { return Dalratra.Classes.Functions.CDate(value); }
        public static bool NoNumber(this object value) { return Dalratra.Classes.Functions.NoNumber(value); }
        public static bool IsNumber(this object value) { return Dalratra.Classes.Functions.IsNumber(value); }
        public static bool IsGuid(this string value) { return Dalratra.Classes.Functions.IsGuid(value); }
        public static string IsEmpty(this string value, string other) { return Dalratra.Classes.Functions.IsEmpty(value, other); }
        public static bool IsEqualString(this object value, object other) { return Dalratra.Classes.Functions.IsEqualString(value, other); }
        public static double GetDateValue(this System.DateTime value) { return Dalratra.Classes.Functions.GetDateValue(value); }
        /// <summary>Functions.BytesToString under the name its callers use.</summary>
        public static string ConvertBytesToString(this byte[] value) { return Dalratra.Classes.Functions.BytesToString(value); }
        /// <summary>EnCoding.Val, the leading number of the text (0 when none).</summary>
        public static double Val(this string value) { return Dalratra.Classes.EnCoding.Val(value ?? ""); }
        /// <summary>A number read as a number: itself.</summary>
        public static double Val(this double value) { return value; }
        /// <summary>The text as a whole number, as Functions.CInt reads it.</summary>
        public static int ToInt(this string value) { return Dalratra.Classes.Functions.CInt(value); }
        /// <summary>The text of the value (Functions.CString).</summary>
        public static string Str(this object value) { return Dalratra.Classes.Functions.CString(value); }
        public static object Cell(this System.Data.DataRow row, string column) { return row[column]; }
        public static string CText(this System.Data.DataRow row, string column) { return Dalratra.Classes.Functions.CString(row[column]); }
        public static bool CBoolean(this System.Data.DataRow row, string column) { return Dalratra.Classes.Functions.CBoolean(row[column]); }
        public static int CInt(this System.Data.DataRow row, string column) { return Dalratra.Classes.Functions.CInt(row[column]); }
        /// <summary>The statement run (Functions.ExcuteThis): the rows it touched.</summary>
        public static int ExcuteThis(this string statement) { return Dalratra.Classes.Functions.ExcuteThis(statement); }
        public static int ExcuteThis(this string statement, int timeout) { return Dalratra.Classes.Functions.ExcuteThis(statement, timeout); }
        /// <summary>The statement's first value as text, read like the one-argument GetTable.</summary>
        public static string GetString(this string statement) { return Dalratra.Classes.Functions.GetString(statement, Dalratra.Classes.DataAccessingType.Properties); }
        public static double GetNumber(this string statement) { return Dalratra.Classes.Functions.GetNumber(statement); }
        public static bool GetBoolean(this string statement) { return Dalratra.Classes.Functions.GetBoolean(statement); }
        public static System.Data.DataTable GetTable(this string statement) { return Dalratra.Classes.Functions.GetTable(statement); }
        public static System.Data.DataTable GetTable(this string statement, Dalratra.Classes.DataAccessingType type) { return Dalratra.Classes.Functions.GetTable(statement, type); }
        public static Dalratra.Classes.TBReader GetTBReader(this string statement) { return Dalratra.Classes.Functions.GetTBReader(statement); }
        public static Dalratra.Classes.TBReader GetTBReader(this string statement, Dalratra.Classes.DataAccessingType type) { return Dalratra.Classes.Functions.GetTBReader(statement, type); }
        /// <summary>The text shown in a message box (Functions.MsgBox).</summary>
        public static void MsgBox(this string message) { Dalratra.Classes.Functions.MsgBox(message); }
        public static Dalratra.Classes.MyMessageBoxResult MsgBox(this string message, Dalratra.Classes.MyMessageBoxStyle style) { return Dalratra.Classes.Functions.MsgBox(message, style); }
    }
}
