/*
 * Implements an in-memory table of yDataColumn definitions and yDataRow rows. Rows are addressed
 * by index or lowercase row key, and columns by name, index or column object. The writers create
 * missing columns, and the integer row indexer appends rows up to the requested index, so
 * assigning cells builds the table on demand. Rows read and write their cells back through
 * ColumnExist and GetColumn, so every cell access depends on the column list. LoadFromDataTable
 * fills the table from a System.Data.DataTable; Clone copies only the columns, and Copy also adds
 * cloned rows.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Classes
{
    /// <summary>
    /// Pairs a main field name with a related field name.
    /// </summary>
    public struct yDatatableRelation
    {
        public String MainField;
        public String RelatedField;
        
        public yDatatableRelation(String _mainField, String _relatedField)
        {
            MainField = _mainField;
            RelatedField = _relatedField;
        }
    }
    
    /// <summary>
    /// Holds one field and value pair, as queued by AddKeyValue.
    /// </summary>
    public struct yDatatableKeyValue
    {
        public String Field;
        public String Value;

        public yDatatableKeyValue(String _mainField, String _relatedField)
        {
            Field = _mainField;
            Value = _relatedField;
        }
    }
    
    public class yDataTable
    {
        public PropertiesCollection Properties
        {
            get
            {
                // The collection is created on first access, so a table that never uses properties
                // allocates none.
                if (_properties == null) _properties = new PropertiesCollection();
                return _properties; 
            } 
        }
        PropertiesCollection _properties = null;
                
        public String Name = "";
        public String TableName
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }
        yDatatableRelation _relation = new yDatatableRelation();
        List<yDatatableKeyValue> _keyvalue = null;
        public yDatatableRelation Relation
        {
            get
            {
                return _relation;
            }
            set 
            {
                _relation = value; 
            }
        }

        public int ID = 0;
        public void AddKeyValue(String _field, String _value)
        {
            if (_keyvalue == null) _keyvalue = new List<yDatatableKeyValue>();
            _keyvalue.Add(new yDatatableKeyValue(_field, _value));
        }
        
        public yDataSave SaveTools
        {
            get
            {
                // The save helper is created once. Its Source falls back to the table Name
                // whenever Source is empty.
                if (_save == null) _save = new yDataSave(this, Name);
                if (Functions.NoText(_save.Source)) _save.Source = Name;
                return _save; 
                
            }
        }
        yDataSave _save = null;

        public bool NeedToSave = false;

        public double GetTotal(String Fld, String Cndt)
        {
            double r = 0;
            foreach (yDataRow R in Rows)
            {
                if (!Functions.NoText(Cndt))
                {
                    // With a condition, only rows whose substituted statement passes are added;
                    // with an empty condition every row is added. For example, amounts 5 and 7
                    // where the condition fails for the second give 5.
                    if (R.CheckCondition(Cndt)) r += Functions.CNumber(R[Fld]);
                }
                else r += Functions.CNumber(R[Fld]);
            }
            return r;
        }

        public int Count
        {
            get 
            {
                if (Rows != null) return Rows.Count;
                else return 0;
            }
        }

        public override string ToString()
        {
            return "الأعمدة : " + ColsCount.ToString() + " والبيانات : " + RowsCount.ToString();
        }

        public yDataTable Clone()
        {
            yDataTable r = new yDataTable();
            // Only the columns are cloned into the new table; rows, Name, ID and Relation are not
            // carried over.
            for(int I=0;I<ColsCount;I++) r.Cols.Add(Cols[I].Clone(r));
            r.NeedToSave = NeedToSave;
            return r;
        }

        public void Clear()
        {
            Rows.Clear();
            Cols.Clear();
        }

        public yDataTable Copy()
        {
            yDataTable r = Clone();
            // Rows are cloned after the columns exist, because row cloning keeps only the values
            // whose column is present in r.
            for(int I=0;I<RowsCount;I++) r.Rows.Add(Rows[I].Clone(r));
            return r;
        }

        public Object this[String RowKey, String ColKey]
        {
            get
            {
                int Rw = GetRowIndex(RowKey);
                int Cl = GetColIndex(ColKey);
                // Both keys must resolve; otherwise the result is null rather than an exception.
                if (Rw > -1 && Cl > -1) return this[Rw, ColKey];
                else return null;
            }
            set
            {
                int Rw = GetRowIndex(RowKey);
                // A missing column is added, with the key used as both name and text, before the
                // value is written.
                if (GetColIndex(ColKey) < 0) AddColumn(ColKey, ColKey,OptionType.None);
                this[Rw, ColKey] = value;
            }
        }

        public Object this[int Rw, String Fw]
        {
            get
            {
                if (GetColIndex(Fw) < 0) return null;
                return this[Rw][Fw];
            }
            set
            {
                // Writing to an unknown column creates it, and this[Rw] appends rows up to Rw. A
                // write to row 4 of a two-row table therefore adds rows 2 through 4.
                if (GetColIndex(Fw) < 0) AddColumn(Fw, Fw, OptionType.None);
                this[Rw][Fw] = value;
            }
        }

        public void CopyFrom(Object Oj)
        {
            if (Oj is yDataTable)
            {
                yDataTable T = (yDataTable)Oj;
                if (!Functions.NoText(T))
                {
                    foreach (yDataColumn C in T.Cols)
                    {
                        int RwNo = 0;
                        
                        for (int Rw = 0; Rw < T.RowsCount; Rw++)
                        {
                            // Values are copied column by column at matching row indices, and
                            // this[RwNo] grows the row list. The column must already exist in this
                            // table; otherwise the row indexer shows an error and skips the value.
                            this[RwNo][C.Key] = C[Rw];
                            RwNo++;
                        }
                    }
                }
            }
        }

        public bool ColumnExist(Object Clx)
        {
            // An integer is checked only against the column count, and a column object is accepted
            // without any lookup.
            if (Clx is int) return Functions.CInt(Clx) < Cols.Count;
            else if (Clx is yDataColumn) return true;
            return GetColIndex(Functions.CString(Clx)) > -1;
        }

        public bool RowExist(Object Clx)
        {
            if (Clx is int) return Functions.CInt(Clx) < Rows.Count;
            return GetRowIndex(Functions.CString(Clx)) > -1;
        }

        public yDataColumn GetColumn(Object Clx)
        {
            if (Clx is int) return Cols[Functions.CInt(Clx)];
            else if (Clx is yDataColumn) return (yDataColumn)Clx;
            return Cols[GetColIndex(Functions.CString(Clx))];
        }

        private int GetColIndex(String Key)
        {
            // Matching trims and lowercases the key and compares it with the stored Key; -1 means
            // not found.
            Key = Key.Trim().ToLower();
            for (int I = 0; I < Cols.Count; I++)
            {
                if (Cols[I].Key == Key) return I;
            }
            return -1;
        }

        private int GetRowIndex(String Key)
        {
            Key = Key.Trim().ToLower();
            for (int I = 0; I < Rows.Count; I++)
            {
                if (Rows[I].RowKey == Key) return I;
            }
            return -1;
        }

        bool _autoColsDataOnShow = true;
        public bool AutoColsDataOnShow
        {
            get
            {
                return _autoColsDataOnShow;
            }
            set
            {
                _autoColsDataOnShow = value;
            }
        }

        public yDataTable(System.Data.DataTable Dt)
        {
            LoadFromDataTable(Dt);
        }

        public void LoadFromDataTable(System.Data.DataTable Dt)
        {
            // When AutoColsDataOnShow is false, the existing column definitions are kept and only
            // new names are appended.
            if(AutoColsDataOnShow) Cols = new List<yDataColumn>();
            Rows = new List<yDataRow>();
            for (int Rw = 0; Rw < Dt.Rows.Count; Rw++)
            {
                foreach (System.Data.DataColumn C in Dt.Columns)
                {
                    // Each cell goes through the auto-creating indexer, so columns appear in
                    // source order and rows are created as needed. A column named "check", in any
                    // letter case, is skipped.
                    if (C.ColumnName.ToLower() != "check") this[Rw, C.ColumnName] = Dt.Rows[Rw][C];
                }
            }
        }

        public yDataTable()
        {
            Cols = new List<yDataColumn>();
            Rows = new List<yDataRow>();
        }

        public int ColsCount { get { return Cols.Count; } }
        public int RowsCount
        {
            get { return Rows.Count; }
            set
            {
                // Shrinking drops trailing rows and growing appends empty ones; setting 3 on a
                // five-row table removes indices 3 and 4.
                if (Rows.Count > value) Rows.RemoveRange(value, Rows.Count - value);
                while (value > Rows.Count) AddRow();
            }
        }

        public List<yDataColumn> Cols;
        public List<yDataRow> Rows;
        public yDataRow this[int Ix]
        {
            // Reading past the end appends empty rows until index Ix exists, so a read also grows
            // the table.
            get 
            {
                while (Ix + 1 > Rows.Count) AddRow();
                return Rows[Ix]; 
            }
        }

        public int AddRow(String RKy)
        {
            yDataRow R = new yDataRow(this);
            // The key is normalised here and again by the Name setter.
            R.Name = RKy.Trim().ToLower();
            Rows.Add(R);
            return Rows.Count - 1;
        }

        public yDataRow AddRow()
        {
            yDataRow R = new yDataRow(this);
            Rows.Add(R);
            return R;
        }

        public yDataColumn AddColumn(String CName, String CTxt, OptionType CType)
        {
            return AddColumn(CName, CTxt, CType, false);
        }

        public yDataColumn AddColumn(String CName, String CTxt, OptionType CType,bool _isNeeded)
        {
            // The duplicate check uses the trimmed lowercase key, so "Qty" and " qty " clash.
            if (ColumnExist(CName)) throw new Exception("Column alredy exist");
            yDataColumn C = new yDataColumn(this);
            C.Name = CName;
            C.Type = CType;
            C.Text = CTxt;
            C.IsNeeded = _isNeeded;
            Cols.Add(C);
            return C;
        }
    }
}
