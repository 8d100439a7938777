/*
 * Copies form rows and their property rows into the database, and inserts any rows missing from a
 * table together with their descendants. ImportControlRows inserts each form row through
 * ExecuteRelationCommand and reads back an integer with ExecuteScalarValue. Through
 * SetValueWhereContains it writes that integer over matching references in the current and later
 * form rows, then inserts the form's property rows tagged with it. UpdateDatabaseTable checks each
 * row by key with ExecuteScalarNumber, adds absent ones through a SqlDataAdapter, and recurses
 * into the rows whose parent column holds that key. BuildValueList builds insert text from a
 * TBReader's current values, and RemoveMissingEntries passes names absent from a second list to
 * LoadRelations.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Classes
{
    /// <summary>
    /// DatabaseFactory класс коннекта к БД
    /// </summary>
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Перенести формы и свойства их контролов
        /// </summary>
        private void ImportControlRows()
        {
            ProcessRecordsInBatches(33);
            DataTable formsTable = Functions.GetTable(StringTable.StringTable.GetString2(1251432), DataAccessingType.StaticSQL);
            TBReader tbReader = Functions.GetTBReader(StringTable.StringTable.GetString2(1251500), DataAccessingType.StaticSQL);
            int intCC = 0;

            // Form rows are handled in table order. A row's reference column is remapped only by
            // rows at the same or an earlier index, so a reference to a form that comes later in
            // the table keeps its source value.
            for (int i = 0; i < formsTable.Rows.Count; i++)
            {
                DataRow dataRow = formsTable.Rows[i];
                // The first field has its single quotes doubled so they stay inside the literal. A
                // byte[] cell is turned into text with ConvertBytesToString, and any other cell in
                // that column yields a fixed string instead.
                ExecuteRelationCommand(34, StringTable.StringTable.GetString2(1660348), string.Concat(new string[]
                {
                    StringTable.StringTable.GetString2(1378),
                    dataRow[StringTable.StringTable.GetString2(13880)].CString().Replace("'", "''"),
                    StringTable.StringTable.GetString2(4984),
                    FormatCell(dataRow[StringTable.StringTable.GetString2(7278)]),
                    StringTable.StringTable.GetString2(5004),
                    dataRow["ControlType"].CString(),
                    StringTable.StringTable.GetString2(5004),
                    dataRow[StringTable.StringTable.GetString2(8452)].NoNumber() ? StringTable.StringTable.GetString2(4992) : dataRow[StringTable.StringTable.GetString2(8452)].CString(),
                    StringTable.StringTable.GetString2(5004),
                    dataRow[StringTable.StringTable.GetString2(7304)] is byte[] ? ((byte[])dataRow[StringTable.StringTable.GetString2(7304)]).ConvertBytesToString() : StringTable.StringTable.GetString2(4992),
                    StringTable.StringTable.GetString2(5004),
                    dataRow[StringTable.StringTable.GetString2(765062)].CString(),
                    StringTable.StringTable.GetString2(5004),
                    FormatCell(dataRow[StringTable.StringTable.GetString2(14228)]),
                    StringTable.StringTable.GetString2(5004),
                    FormatCell(dataRow[StringTable.StringTable.GetString2(14244)])
                }));
                // The explicit (int) cast unboxes the scalar and throws InvalidCastException
                // unless it is a boxed Int32. A null result throws NullReferenceException.
                intCC = (int)ExecuteScalarValue(StringTable.StringTable.GetString2(8082));
                // Scans rows i to the end of formsTable and replaces the reference column wherever
                // it equals this row's key, ignoring case. Later iterations then insert the new
                // integer in place of the source key.
                SetValueWhereContains(dataRow[StringTable.StringTable.GetString2(5704)].CString(), intCC.ToString(), ref formsTable, StringTable.StringTable.GetString2(14228), i);
                // The property rows are fetched by appending this form's key to the query text.
                // Each row is inserted with intCC as its first value, so it attaches to the form
                // row inserted just above.
                foreach (DataRow dataRow2 in tbReader.GetTable(StringTable.StringTable.GetString2(14358) + dataRow[StringTable.StringTable.GetString2(5704)].CString()).Rows)
                {
                    ExecuteRelationCommand(35, StringTable.StringTable.GetString2(765084), string.Concat(new string[]
                    {
                        intCC.ToString(),
                        StringTable.StringTable.GetString2(5004),
                        FormatCell(dataRow2[StringTable.StringTable.GetString2(7444)]),
                        StringTable.StringTable.GetString2(5004),
                        FormatCell(dataRow2["PropertyValue"]),
                        StringTable.StringTable.GetString2(5004),
                        FormatCell(dataRow2[StringTable.StringTable.GetString2(7472)]),
                        StringTable.StringTable.GetString2(5004),
                        dataRow2[StringTable.StringTable.GetString2(7504)].CString(),
                        StringTable.StringTable.GetString2(5004),
                        dataRow2[StringTable.StringTable.GetString2(765250)] is byte[] ? ((byte[])dataRow2[StringTable.StringTable.GetString2(765250)]).ConvertBytesToString() : StringTable.StringTable.GetString2(4992)
                    }));
                }
            }
        }
        /// <summary>
        /// Заменить значение столбца в строках, где оно равно заданному числу
        /// </summary>
        /// <param name="formControl">Искомое значение</param>
        /// <param name="intCC">Новое значение</param>
        /// <param name="formsTable">Таблица</param>
        /// <param name="controlType">Имя столбца</param>
        /// <param name="i">Номер начальной строки</param>
        private void SetValueWhereEqual(int formControl, int intCC, ref DataTable formsTable, string controlType, int i)
        {
            // Count is read once into j, and the scan covers rows i to Count-1. For example, with
            // i = 3 and five rows, only rows 3 and 4 are checked, and rows before i are never
            // changed.
            for (int j = formsTable.Rows.Count, l = i; l < j; l++)
            {
                if (formsTable.Rows[l][controlType].CInt() == formControl)
                    formsTable.Rows[l][controlType] = intCC;
            }
        }
        /// <summary>
        /// Заменить значение столбца в строках, где оно совпадает с заданным без учета регистра
        /// </summary>
        /// <param name="formType">Искомое значение</param>
        /// <param name="intCC">Новое значение</param>
        /// <param name="formsTable">Таблица</param>
        /// <param name="controlType">Имя столбца</param>
        /// <param name="i">Номер начальной строки</param>
        private void SetValueWhereContains(object formType, object intCC, ref DataTable formsTable, string controlType, int i)
        {
            // The test is equality after upper-casing both sides, not a substring match. "form1"
            // matches "FORM1" but not "FORM10".
            string formTypeS = formType.CString().ToUpper();
            for (int j = formsTable.Rows.Count, l = i; l < j; l++)
            {
                if (formsTable.Rows[l][controlType].CString().ToUpper() == formTypeS)
                    formsTable.Rows[l][controlType] = intCC;
            }
        }
        /// <summary>
        /// Построить список столбцов и значений для вставки
        /// </summary>
        /// <param name="number">Номер таблицы</param>
        /// <param name="tbReader">Источник значений</param>
        /// <returns>Текст команды</returns>
        private string BuildValueList(int number, TBReader tbReader)
        {
            // targetTable only serves to check which of the reader's columns exist in the target
            // table.
            DataTable targetTable = FillDataTable(StringTable.StringTable.GetString2(1654920) + number.ToString(StringTable.StringTable.GetString2(3008)));
            string columns = "";
            string values = "";
            string columnName = "";
            string typeName = "";
            foreach (DataColumn column in tbReader.Columns)
            {
                columnName = column.ColumnName;
                typeName = column.DataType.ToString().ToUpper();
                // The key column is always left out of the command.
                if (columnName != StringTable.StringTable.GetString2(5704))
                {
                    if (targetTable.Columns.IndexOf(columnName) > -1)
                    {
                        // An empty value drops its column as well, so the column list and the
                        // value list stay the same length.
                        if (!Functions.NoText(tbReader[columnName]))
                        {
                            // A separator is added only once a list already holds an entry, so
                            // neither list begins with one.
                            if (columns.Length > 0) columns = columns + StringTable.StringTable.GetString2(5004);
                            if (values.Length > 0) values = values + StringTable.StringTable.GetString2(5004);
                            columns = columns + columnName;
                            // Columns of these four type names are written as unquoted numbers,
                            // and every other type is written as a quoted string.
                            if (typeName == StringTable.StringTable.GetString2(760594) ||
                                typeName == StringTable.StringTable.GetString2(760606) ||
                                typeName == StringTable.StringTable.GetString2(760620) ||
                                typeName == StringTable.StringTable.GetString2(760646))
                            {
                                double number2 = tbReader.GetDouble(columnName);
                                // InvariantCulture always writes "." as the decimal point, so 1.5
                                // becomes "1.5" even where the thread culture would write "1,5".
                                values = values + number2.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                string text = tbReader.GetString(columnName);
                                // A null string is concatenated as empty, which gives an empty
                                // quoted value.
                                values = string.Concat(values, StringTable.StringTable.GetString2(1378), text == null ? null : text.Replace("'", "''"), StringTable.StringTable.GetString2(1378));
                            }
                        }
                    }
                }
            }
            // When no column qualifies, both lists are empty strings inside the returned text.
            return string.Concat(new string[]
            {
                StringTable.StringTable.GetString2(1630444),
                number.ToString(StringTable.StringTable.GetString2(3008)),
                StringTable.StringTable.GetString2(1402),
                columns,
                StringTable.StringTable.GetString2(209602),
                values,
                StringTable.StringTable.GetString2(8254)
            });
        }
        /// <summary>
        /// Добавить в таблицу БД отсутствующие строки вместе с подчиненными
        /// </summary>
        /// <param name="tableName">Имя таблицы</param>
        /// <param name="sourceTable">Добавляемые строки</param>
        /// <param name="allRows">Все строки источника</param>
        /// <param name="parentColumn">Столбец ссылки на родителя</param>
        private void UpdateDatabaseTable(string tableName, DataTable sourceTable, DataTable allRows, string parentColumn)
        {
            SqlDataAdapter adapter = new SqlDataAdapter(StringTable.StringTable.GetString2(19278) + tableName, DatabaseConnection);
            // The command builder derives the insert command that adapter.Update uses from the
            // select text above.
            SqlCommandBuilder builder = new SqlCommandBuilder(adapter);
            DataTable table = new DataTable();
            DataView view = new DataView(allRows);
            adapter.Fill(table);
            for (int n = 0; n < sourceTable.Rows.Count; n++)
            {
                // A source row is inserted only when the count query for its key returns less than
                // 1.
                if (ExecuteScalarNumber(string.Concat(new string[]
                {
                    StringTable.StringTable.GetString2(21730),
                    tableName,
                    StringTable.StringTable.GetString2(150032),
                    sourceTable.Rows[n][StringTable.StringTable.GetString2(6330)].CString().Replace("'", "''"),
                    StringTable.StringTable.GetString2(1378)
                })) < 1d)
                {
                    DataRow newRow = table.NewRow();
                    for (int s = 0; s < sourceTable.Columns.Count; s++)
                    {
                        string columnName = sourceTable.Columns[s].ColumnName;
                        // A column missing from the local table is added only when LoadRelations
                        // returns true. Otherwise that source value is not copied.
                        if (table.Columns.IndexOf(columnName) < 0 && LoadRelations(columnName))
                            table.Columns.Add(columnName, typeof(object));
                        if (table.Columns.IndexOf(columnName) > -1)
                            newRow[columnName] = sourceTable.Rows[n][s];
                    }
                    table.Rows.Add(newRow);
                    // Update runs after each added row, so the row reaches the database before the
                    // next key check.
                    adapter.Update(table);
                    // The progress bar advances by one for each inserted row only, and each insert
                    // is followed by a 10 ms pause.
                    ObdavoProgressBar progressBar = financeCycle.TGS;
                    progressBar.Value = progressBar.Value + 1;
                    financeCycle.Refresh();
                    Thread.Sleep(10);
                }
                // The filter selects the rows of allRows whose parent column equals the current
                // key. ToTable copies them, so the recursive call works on a snapshot. The
                // recursion runs whether or not the current row was just inserted.
                view.RowFilter = string.Concat(new object[]
                {
                    parentColumn,
                    StringTable.StringTable.GetString2(18708),
                    sourceTable.Rows[n][StringTable.StringTable.GetString2(6330)].CString().Replace("'", "''"),
                    StringTable.StringTable.GetString2(1378)
                });
                UpdateDatabaseTable(tableName, view.ToTable(), allRows, parentColumn);
            }
        }
        /// <summary>
        /// Обработать записи, отсутствующие во втором списке
        /// </summary>
        private void RemoveMissingEntries()
        {
            List<string> allList = Functions.GetList(string.Concat(StringTable.StringTable.GetString2(1660514), baseQuery, StringTable.StringTable.GetString2(1660672)));
            List<string> existingList = GetFirstColumnValues(string.Concat(StringTable.StringTable.GetString2(1660708), baseQuery, StringTable.StringTable.GetString2(1660672)));
            foreach (string name in allList)
            {
                // IndexOf compares case-sensitively against the upper-cased name, so "Orders"
                // matches only an entry stored as "ORDERS". A name matched by no entry is passed
                // to LoadRelations.
                if (existingList.IndexOf(name.ToUpper()) < 0)
                    LoadRelations(name);
            }
        }
    }
}
