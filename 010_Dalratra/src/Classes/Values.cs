// FrmRacking (POSItems) builds its statements with Dalratra.Classes.Values.FRToSqlString(x) where a quoted SQL text value
// goes (`Set SourceStore = ` + ... + `,IsFirst = 0`).
namespace Dalratra.Classes
{
    public static class Values
    {
        /// <summary>The value as a SQL text literal: quoted, its single quotes doubled (O'Neil gives 'O''Neil').</summary>
        public static string FRToSqlString(object value)
        {
            return "'" + System.Convert.ToString(value).Replace("'", "''") + "'";
        }
    }
}
