/*
 * Wraps a DataTable with a forward-only cursor. FCurrentRow starts at -1, Read moves it forward
 * and reports whether a row is there, and the indexers and typed getters all read the row at the
 * cursor. Filtering goes through GetTable, which builds a DataView copy from a RowFilter
 * expression, and GetData, RecordExists and GetTBReader all build on it. CalucThis puts
 * current-row values into bracketed placeholders in a statement and runs it only when it is a
 * SELECT. Callers must call Read or set CurrentRowIndex before any getter, since index -1 has no
 * row.
 */
using System.Data;
using System;
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public partial class TBReader : IDisposable
    {
        #region Data

        /// <summary>
        /// The parameterless constructor creates an empty table, while the other keeps the
        /// reference it is given, so writes through Rows or the indexers change the caller's table.
        /// </summary>
        private DataTable DbTable;

        /// <summary>
        /// Cursor position: -1 means before the first row, and ResetRead and ResitReading put it
        /// back there.
        /// </summary>
        private int FCurrentRow;

        #endregion
        #region Methods
        public string GetDataString(string Cnd, string ReturnField)
        {
            return Functions.CString(GetData(Cnd, ReturnField));
        }

        /// <summary>
        /// Cnd is a DataView RowFilter expression such as "Code = 'A1'". Only the first matching
        /// row is read, and null comes back when nothing matches or the filter is invalid.
        /// ReturnField must name an existing column, or the row indexer throws.
        /// </summary>
        public object GetData(string Cnd, string ReturnField)
        {
            DataTable DT = GetTable(Cnd);

            if (DT != null && DT.Rows.Count > 0)

                return DT.Rows[0][ReturnField];
            else
                return null;
        }
        #endregion

        #region Properties
        public string TableName { get { return DbTable.TableName; } set { DbTable.TableName = value; } }

        public DataTable Data { get { return DbTable; } }

        public TBReader()
        {
            DbTable = null; FCurrentRow = -1;

            DbTable = new DataTable();
        }

        public TBReader(DataTable nDb)
        {
            DbTable = null; FCurrentRow = -1;

            DbTable = nDb;
        }

        public DataColumnCollection Columns { get { return DbTable.Columns; } }

        public DataRowCollection Rows { get { return DbTable.Rows; } }

        public DataRow NewRow()
        {
            return DbTable.NewRow();
        }

        /// <summary>
        /// Requires a current row, because every placeholder that names a column is replaced with
        /// ValueToSQLText of that column's value at the cursor.
        /// </summary>
        public object CalucThis(string Qr)
        {


            foreach (string fld in Dalratra.Controls.ControlsLibraries.GetParamsFromStatement(Qr))
            {
                // Brackets are removed only to look the name up; the bracketed text is what gets
                // replaced, and names that match no column stay in the statement as they are.
                string fldNeme = fld.Replace("[", "").Replace("]", "");
                if (Columns.IndexOf(fldNeme) > -1)
                    Qr = Qr.Replace(fld, Functions.ValueToSQLText(this[fldNeme]));
            }



            #region
            // A statement that starts with SELECT, ignoring case and leading spaces, is run
            // through GetObject on AccountGnrl; any other text is returned as the substituted
            // string.
            if (Qr.Trim().ToUpper().StartsWith("SELECT"))
                return Functions.GetObject(Qr, DataAccessingType.AccountGnrl);
            else
                return Qr;
            #endregion
        }

        public int ColumnsCount
        {
            get
            {
                return Columns.Count;
            }
        }

        /// <summary>
        /// A new list is built on every access, in column order.
        /// </summary>
        public List<string> ColumnsNames
        {
            get
            {
                List<string> cn = new List<string>();
                foreach (DataColumn c in Columns)
                {
                    cn.Add(c.ColumnName);
                }
                return cn;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the distinct values of column Fld as strings, leaving out those that NoText
        /// flags as empty.
        /// </summary>
        public List<string> ListGroupBy(string Fld)
        {
            List<string> List = new List<string>();
            foreach (DataRow Rd in ToGroupBy(Fld).Rows)
            {
                if (!Dalratra.Classes.Functions.NoText(Rd[0]))
                    List.Add(Dalratra.Classes.Functions.CString(Rd[0]));
            }

            return List;
        }

        /// <summary>
        /// ToTable(true, ...) keeps only column Fld and drops duplicate rows, so values A, B, A
        /// give two rows. It works on the whole table and ignores the cursor.
        /// </summary>
        public DataTable ToGroupBy(string Fld)
        {
            DataView Dv = new DataView(Data);
            return Dv.ToTable(true, new string[] { Fld });
        }

        public bool RecordExists(string Cndt)
        {
            DataTable DT = GetTable(Cndt);
            if (DT != null)
                return DT.Rows.Count > 0;
            else
                return false;
        }

        /// <summary>
        /// Returns a new table holding only the rows that match. Any exception, such as a syntax
        /// error or an unknown column in the filter, gives null, so RecordExists reports false for
        /// a bad filter.
        /// </summary>
        public DataTable GetTable(string Cndt)
        {
            DataView DV = new DataView(Data);
            try
            {
                DV.RowFilter = Cndt;
                return DV.ToTable();
            }
            catch (Exception)
            {



                return null;
            }
        }

        /// <summary>
        /// Copies each column by name and type and each row by its value array into a fresh reader
        /// whose cursor is at -1. Null is returned when the filter is rejected.
        /// </summary>
        public TBReader GetTBReader(string Cndt)
        {
            DataTable DT = GetTable(Cndt);
            if (DT == null)
                return null;

            TBReader TB = new TBReader();

            foreach (DataColumn Dc in DT.Columns)
            {
                TB.Columns.Add(Dc.ColumnName, Dc.DataType);
            }

            foreach (DataRow dr in DT.Rows)
            {
                TB.Rows.Add(dr.ItemArray);
            }
            return TB;
        }

        public void ResetRead()
        {
            FCurrentRow = -1;
        }

        /// <summary>
        /// Gives one SingleValue per column of the cursor row, every one tagged ValueType.Text
        /// whatever the column's type.
        /// </summary>
        public ValuesCollections GetValues()
        {
            ValuesCollections V = new ValuesCollections();
            for (int i = 0; i < Columns.Count; i++)
                V.Items.Add(GetValue(i));

            return V;
        }

        public SingleValue GetValue(string ColName)
        {
            return new SingleValue(ColName, ValueType.Text, this[ColName]);
        }

        public SingleValue GetValue(int ColName)
        {
            return new SingleValue(Columns[ColName].ColumnName, ValueType.Text, this[ColName]);
        }

        /// <summary>
        /// When IsSecondLang is set, SecondFld is preferred and FirstFld is the fallback if it is
        /// empty; otherwise the order is reversed.
        /// </summary>
        public string GetCardName(string FirstFld, string SecondFld)
        {
            return ProgramLanguage.IsSecondLang ? Dalratra.Classes.Functions.CString(IsNull(SecondFld, FirstFld)) : Dalratra.Classes.Functions.CString(IsNull(FirstFld, SecondFld));
        }

        /// <summary>
        /// Returns ClName2's value when NoText finds ClName's value empty, otherwise ClName's
        /// value.
        /// </summary>
        public object IsNull(string ClName, string ClName2)
        {
            return Dalratra.Classes.Functions.NoText(this[ClName]) ? this[ClName2] : this[ClName];
        }

        public string GetString(int ClIndex)
        {
            return Dalratra.Classes.Functions.CString(this[ClIndex]);
        }

        /// <summary>
        /// An unknown name gives IndexOf -1, which the row indexer rejects with an exception.
        /// </summary>
        public string GetImageData(string ClIndex)
        {
            return GetImageData(Columns.IndexOf(ClIndex));
        }

        /// <summary>
        /// Only a byte[] cell is converted; DBNull or any other content gives "".
        /// </summary>
        public string GetImageData(int ClIndex)
        {
            if (this[ClIndex] is byte[])
                return Dalratra.Classes.Functions.ConvertBytesToString((byte[])this[ClIndex]);
            else
                return "";
        }

        public string GetString(string ClName)
        {
            return Dalratra.Classes.Functions.CString(this[ClName]);
        }

        /// <summary>
        /// The Check_ getters return a default value ("", 0 or false) for a missing column instead
        /// of letting the indexer throw.
        /// </summary>
        public string Check_GetGetString(string ClName)
        {
            if (!ColumnExsits(ClName))
                return "";

            return Dalratra.Classes.Functions.CString(this[ClName]);
        }

        public string GetName(string MnFld, string SvFld)
        {
            if (ProgramLanguage.IsSecondLang)
                return Dalratra.Classes.Functions.NoText(this[SvFld]) ? Dalratra.Classes.Functions.CString(this[MnFld]) : Dalratra.Classes.Functions.CString(this[SvFld]);
            else
                return Dalratra.Classes.Functions.NoText(this[MnFld]) ? Dalratra.Classes.Functions.CString(this[SvFld]) : Dalratra.Classes.Functions.CString(this[MnFld]);
        }

        public int GetInt(string ClName)
        {
            return Dalratra.Classes.Functions.CInt(this[ClName]);
        }

        public int Check_GetInt(string ClName)
        {
            if (!ColumnExsits(ClName))
                return 0;
            return Dalratra.Classes.Functions.CInt(this[ClName]);
        }

        /// <summary>
        /// A bool cell is returned directly; any other value goes through CBoolean.
        /// </summary>
        public bool GetBoolean(string ClName)
        {
            if (this[ClName] is bool)
                return (bool)this[ClName];
            else
                return Dalratra.Classes.Functions.CBoolean(this[ClName]);
        }

        public bool Check_GetBoolean(string ClName)
        {
            if (!ColumnExsits(ClName))
                return false;
            if (this[ClName] is bool)
                return (bool)this[ClName];
            else
                return Dalratra.Classes.Functions.CBoolean(this[ClName]);
        }

        public bool GetBoolean(int ClIndex)
        {
            if (this[ClIndex] is bool)
                return (bool)this[ClIndex];
            else
                return Dalratra.Classes.Functions.CBoolean(this[ClIndex]);
        }

        /// <summary>
        /// In the default unchecked context the cast keeps only the low 8 bits, so 300 becomes 44.
        /// </summary>
        public byte GetByte(string ClName)
        {
            return (byte)Dalratra.Classes.Functions.CInt(this[ClName]);
        }

        /// <summary>
        /// Sums the column over every row, independent of the cursor, converting each value with
        /// CNumber.
        /// </summary>
        public double Total(string ClName)
        {
            double Val = 0;
            for (int i = 0; i < Count; i++)
            {
                Val += Dalratra.Classes.Functions.CNumber(Rows[i][ClName]);
            }
            return Val;
        }

        public double GetDouble(string ClName)
        {
            return Dalratra.Classes.Functions.CNumber(this[ClName]);
        }

        public System.DateTime GetDate(string ClName)
        {
            return Dalratra.Classes.Functions.CDate(this[ClName]);
        }

        /// <summary>
        /// Reads and writes the row at the cursor; at -1 or past the last row, the Rows indexer
        /// throws IndexOutOfRangeException.
        /// </summary>
        public object this[string ClName]
        {
            get { return Rows[FCurrentRow][ClName]; }

            set { Rows[FCurrentRow][ClName] = value; }
        }

        public object this[int ClName]
        {
            get { return Rows[FCurrentRow][ClName]; }

            set { Rows[FCurrentRow][ClName] = value; }
        }

        /// <summary>
        /// Same effect as ResetRead.
        /// </summary>
        public void ResitReading() { this.FCurrentRow = -1; }

        public int CurrentRowIndex { get { return FCurrentRow; } set { FCurrentRow = value; } }

        public DataRow CurrentRow { get { return Rows[FCurrentRow]; } }

        /// <summary>
        /// The cursor is incremented before the check, so the first call moves it from -1 to 0.
        /// With 3 rows, calls return true for indices 0, 1 and 2, and the fourth call returns false
        /// with the cursor left at 3.
        /// </summary>
        public bool Read()
        {
            this.FCurrentRow = this.FCurrentRow + 1;
            return Rows.Count > this.FCurrentRow;
        }

        public int Count { get { return Rows.Count; } }

        public bool ColumnExsits(string ColName)
        {
            return Columns.IndexOf(ColName) > -1;
        }

        /// <summary>
        /// Builds a map from column name to the cursor row's value, one entry per column.
        /// </summary>
        public yValuesCollection CurrentRowValues
        {
            get
            {
                yValuesCollection currentrow_Vals = new yValuesCollection();
                if (CurrentRow != null)
                    foreach (DataColumn dc in Columns)
                        currentrow_Vals[Dalratra.Classes.Functions.CString(dc.ColumnName)] = this[Dalratra.Classes.Functions.CString(dc.ColumnName)];
                return currentrow_Vals;

            }
        }

        /// <summary>
        /// A DateTime cell becomes an OLE Automation date: whole days as the integer part and time
        /// of day as the fraction, so noon on day 2 gives 2.5. Any other value gives 0.
        /// </summary>
        public double GetDateTimeValue(string Field)
        {
            if (this[Field] is DateTime)
            {
                DateTime dt = (DateTime)this[Field];
                return dt.ToOADate();
            }
            return 0;
        }
        #endregion

        public void Dispose()
        {
        }
    }
}
