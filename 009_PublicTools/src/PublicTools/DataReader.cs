/*
 * Keeps a table in memory, either given as a DataTable or copied from an open SqlDataReader, and
 * walks it with a row cursor that starts at -1. Read and the Move methods shift the cursor, and
 * the indexer and typed getters then work on the row under it. GetData filters rows through a
 * shared DataView into a new reader.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace PublicTools
{
    public class DataReader
    {
        public DataTable MyData;
        private DataView Dv;
        public DataColumnCollection DataColumns
        {
            get { return MyData.Columns; }
        }

        public bool ColumnExists(string Fw)
        {
            return GetColumnIndex(Fw) > -1;
        }

        /// <summary>
        /// Case-insensitive linear search that returns the first matching position, or -1, which is
        /// what ColumnExists tests for.
        /// </summary>
        public int GetColumnIndex(string Fw)
        {
            Fw = Fw.ToLowerInvariant();
            for (int I = 0; I < MyData.Columns.Count; I++)
            {
                if (MyData.Columns[I].ColumnName.ToLowerInvariant() == Fw)
                {
                    return I;
                }
            }

            return -1;
        }

        /// <summary>
        /// Index of the current row; -1 means before the first row, where the indexer has no row to
        /// read.
        /// </summary>
        private int _rW = -1;

        /// <summary>
        /// A null table leaves MyData null, so it must be assigned before other members run.
        /// </summary>
        public DataReader(DataTable Db)
        {
            if (Db != null)
            {
                MyData = Db;
            }
        }

        /// <summary>
        /// Copies the schema by column name and type, then every remaining row, so the source
        /// reader can be closed; any error from closing it is ignored.
        /// </summary>
        public DataReader(SqlDataReader Rd)
        {
            MyData = new DataTable();
            for (int I = 0; I < Rd.FieldCount; I++)
            {
                MyData.Columns.Add(Rd.GetName(I), Rd.GetFieldType(I));
            }

            while (Rd.Read())
            {
                DataRow Dr = MyData.NewRow();
                for (int i = 0; i < Rd.FieldCount; i++)
                {
                    Dr[i] = Rd[i];
                }

                MyData.Rows.Add(Dr);
            }

            try
            {
                Rd.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stops on the last row instead of passing it: with 3 rows and the cursor at 2 it returns
        /// 2 again, and an empty table keeps -1.
        /// </summary>
        public int MoveNext()
        {
            if (_rW < MyData.Rows.Count - 1)
            {
                _rW++;
            }

            return _rW;
        }

        public int MovePrevious()
        {
            if (_rW > 0)
            {
                _rW--;
            }

            return _rW;
        }

        public int MoveLast()
        {
            if (_rW < MyData.Rows.Count - 1)
            {
                _rW = MyData.Rows.Count - 1;
            }

            return _rW;
        }

        public int MoveFirst()
        {
            if (_rW != 0 && MyData.Rows.Count > 0)
            {
                _rW = 0;
            }

            return _rW;
        }

        public string GetString(object Field)
        {
            object Dr = this[Field];
            if (Dr != null)
            {
                return Dr.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Null, DBNull and blank text give 0, since DBNull prints as empty; other strings are
        /// parsed with the thread culture.
        /// </summary>
        public double GetDouble(object Field)
        {
            object Dr = this[Field];
            if (Dr != null)
            {
                if (Dr.ToString().Trim().Length > 0)
                {
                    return System.Convert.ToDouble(Dr);
                }
            }

            return 0d;
        }

        /// <summary>
        /// Truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public int GetInt(object Field)
        {
            return (int)GetDouble(Field);
        }

        /// <summary>
        /// True only for positive values, so -1 is false and 0.5 is true.
        /// </summary>
        public bool GetBoolean(object Field)
        {
            return GetDouble(Field) > 0;
        }

        /// <summary>
        /// Returns the OLE Automation day number with the time as a fraction, so noon adds 0.5; a
        /// missing value gives 0.
        /// </summary>
        public double GetDateTimeValue(object Field)
        {
            DateTime? Dt = GetDateTime(Field);
            if (Dt != null)
            {
                return Dt.Value.ToOADate();
            }
            else
            {
                return 0d;
            }
        }

        public DateTime? GetDateTime(object Field)
        {
            object Dr = this[Field];
            if (Dr != null)
            {
                if (Dr.ToString().Trim().Length > 0)
                {
                    return System.Convert.ToDateTime(Dr);
                }
            }

            return null;
        }

        public string[] Columns
        {
            get
            {
                System.Collections.Generic.List<string> eRt = new System.Collections.Generic.List<string>();
                for (int i = 0; i < MyData.Columns.Count; i++)
                {
                    eRt.Add(MyData.Columns[i].ColumnName);
                }

                return eRt.ToArray();
            }
        }

        /// <summary>
        /// A boxed int selects a column by position; any other key is used through ToString as a
        /// column name, so a long 2 looks up a column named "2".
        /// </summary>
        public object this[object Field]
        {
            get
            {
                if (Field is int)
                {
                    return MyData.Rows[_rW][System.Convert.ToInt32(Field)];
                }
                else
                {
                    return MyData.Rows[_rW][Field.ToString()];
                }
            }
            set
            {
                if (Field is int)
                {
                    MyData.Rows[_rW][System.Convert.ToInt32(Field)] = value;
                }
                else
                {
                    MyData.Rows[_rW][Field.ToString()] = value;
                }
            }
        }

        public int Count
        {
            get { return MyData.Rows.Count; }
            // Setting drops rows from the end or appends empty ones until Count matches, without
            // moving the cursor.
            set
            {
                while (value < MyData.Rows.Count)
                {
                    MyData.Rows.RemoveAt(MyData.Rows.Count - 1);
                }

                while (value > MyData.Rows.Count)
                {
                    MyData.Rows.Add();
                }
            }
        }

        /// <summary>
        /// Reuses one DataView and replaces its filter on each call; ToTable copies the matches, so
        /// the new reader has its own rows and a cursor at -1. An empty condition keeps all rows.
        /// </summary>
        public DataReader GetData(string Condition)
        {
            if (Dv == null)
            {
                Dv = new DataView(MyData);
            }

            Dv.RowFilter = Condition;
            return new DataReader(Dv.ToTable());
        }

        public int CurrentRowIndex
        {
            get { return _rW; }
        }

        public DataRow LastRow
        {
            get
            {
                if (MyData.Rows.Count > 0)
                {
                    return MyData.Rows[MyData.Rows.Count - 1];
                }

                return null;
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the cursor is -1 or past the end, as after Count
        /// shrinks.
        /// </summary>
        public DataRow Row
        {
            get
            {
                if (_rW > -1 && _rW < Count)
                {
                    return MyData.Rows[_rW];
                }

                return null;
            }
        }

        /// <summary>
        /// Suits while (Read()) loops: returns true after each advance and false at the last row,
        /// without moving.
        /// </summary>
        public bool Read()
        {
            if (_rW < MyData.Rows.Count - 1)
            {
                _rW++;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
