/*
 * Wraps a DataTable with a cursor so rows can be walked with Read and fields read by name or
 * index. Typed getters convert the current row's value through the Functions converters. GetData
 * returns a filtered copy, and GetObjectFromFunction fills bracketed column names in a statement
 * with quoted values from the current row. The indexers swallow every exception: a bad row, column
 * or cursor position reads as null, and writes to it are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataShareLibrary.Data.Forms;
using DataShareLibrary.Data.General;
using DataShareLibrary.Components;

namespace DataShareLibrary.Tools
{
    public class TbReader
    {
        public DataTable Db;
        /// <summary>
        /// -1 means before the first row, so Read must be called before the current-row indexer
        /// returns data.
        /// </summary>
        public int CurrentIndex = -1;

        public TbReader()
        {
            Db = new DataTable();
        }

        public string InitializeJS(bool WithHead, List<TowStrings> Flds, string Prnt, string TbName, int TbTop, int TbLeft, int TbHeight, int TbWidth)
        {
            string Rt = DataEntryMethods.TbReaderToJS(this, Flds, WithHead, Prnt, TbName, TbTop, TbLeft, TbHeight, TbWidth);
            return Rt;
        }

        public string InitializeJS(List<TowStrings> Flds, string TbName)
        {
            string Rt = DataEntryMethods.TbReaderToJS(this, Flds, false, "", TbName, 0, 0, 0, 0);
            return Rt;
        }

        public int Count
        {
            get { return Db.Rows.Count; }
        }

        public bool ContainData
        {
            // Checks Db for null; Count does not.
            get { if (Db == null) return false; return (Count > 0);  }
        }

        /// <summary>
        /// An empty condition returns this same instance, not a copy. Otherwise the DataView
        /// RowFilter syntax applies, and the result is a new reader with its cursor at -1.
        /// </summary>
        public TbReader GetData(string Cndt)
        {
            if (Functions.NoValue(Cndt))
                return this;
            TbReader Rt = new TbReader();
            DataView DV =new DataView(Db);
            DV.RowFilter=Cndt;
            Rt.Db=DV.ToTable();
            return Rt;
        }

        /// <summary>
        /// With 3 rows, successive calls move the cursor to 0, 1 and 2; the fourth returns false
        /// without moving. Nothing resets the cursor.
        /// </summary>
        public bool Read()
        {
            if (CurrentIndex < Db.Rows.Count - 1)
            {
                CurrentIndex++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only names that are columns are replaced; others stay in brackets. Non-empty values are
        /// quoted with inner quotes doubled, and empty values become Null. Example: "Code=[Code]"
        /// with a current Code of O'1 gives "Code='O''1'".
        /// </summary>
        public string GetObjectFromFunction(string Stmnt)
        {
            string Rt = Stmnt;
            int Lt = Stmnt.IndexOf("[");
            int Rg = Lt > -1 ? Stmnt.IndexOf("]", Lt) : -1;
            string ClName = "";
            string V = "";
            while (Lt > -1 && Rg > Lt)
            {
                ClName = Rt.Substring(Lt + 1, Rg - (Lt + 1));
                if (Db.Columns.IndexOf(ClName) > -1)
                {
                    if (!Functions.NoValue(this[ClName]))
                        V = "'" + GetString(ClName).Replace("'", "''") + "'";
                    else
                        V = "Null";
                    Rt = Rt.Substring(0, Lt) + V + Rt.Substring(Rg + 1);
                }
                Lt = Rt.IndexOf("[", Lt + 1);
                if (Lt > -1)
                    Rg = Rt.IndexOf("]", Lt);
            }
            return Rt;
        }

        /// <summary>
        /// Only a byte array produces output; any other value, or a missing column, gives an empty
        /// string.
        /// </summary>
        public string GetImage64(object Cl)
        {
            object V = this[Cl];
            if (V is Byte[])
                return Functions.BytesToImage64String((Byte[])V);
            return "";
        }

        public int GetInt(object Cl)
        {
            return Functions.CInt(this[Cl]);
        }

        public double GetDouble(object Cl)
        {
            return Functions.CDouble(this[Cl]);
        }

        public string GetParam(object Cl)
        {
            return Functions.CParam(GetString(Cl));
        }

        public string GetString(object Cl)
        {
            return Functions.CString(this[Cl]);
        }

        public DateTime? GetDate(object Cl)
        {
            return Functions.CDate(this[Cl]);
        }

        public double GetDateValue(object Cl)
        {
            return Functions.CDateValue(this[Cl]);
        }

        /// <summary>
        /// With a format, DateTime values are formatted as dates and anything else goes through
        /// CDouble before formatting; an empty value gives null. Without a format the raw value is
        /// returned. An unknown column gives null.
        /// </summary>
        public Object Calculate(string ClName, string Frmt)
        {
            if (Db.Columns.IndexOf(ClName)>-1)
            {
                if (Frmt.Length > 0)
                {
                    object V = this[ClName];
                    if (!Functions.NoValue(V))
                    {
                        if(V is DateTime)
                            return ((DateTime)V).ToString(Frmt);
                        return Functions.CDouble(V).ToString(Frmt);
                    }
                    return null;
                }
                return this[ClName];
            }
            return null;
        }

        /// <summary>
        /// A string column argument is used as a column name; anything else is converted to a
        /// column index with CInt.
        /// </summary>
        public Object this[int Rw, Object Cl]
        {
            get 
            {
                try
                {
                    if (Cl is string)
                        return Db.Rows[Rw][Functions.CString(Cl)];
                    return Db.Rows[Rw][Functions.CInt(Cl)];
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    if (Cl is string)
                        Db.Rows[Rw][Functions.CString(Cl)] = value;
                    else
                       Db.Rows[Rw][Functions.CInt(Cl)] = value;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Works like the two-argument indexer, but on the row at CurrentIndex.
        /// </summary>
        public Object this[Object Cl]
        {
            get 
            {
                try
                {
                    if (Cl is string)
                        return Db.Rows[CurrentIndex][Functions.CString(Cl)];
                    return Db.Rows[CurrentIndex][Functions.CInt(Cl)];
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                try
                {
                    if (Cl is string)
                        Db.Rows[CurrentIndex][Functions.CString(Cl)] = value;
                    else
                        Db.Rows[CurrentIndex][Functions.CInt(Cl)] = value;
                }
                catch (Exception)
                {
                }
            }
        }        
    }
}
