/*
 * Loads rows into a yDataTable from a database query and writes them back by deleting matching
 * rows and inserting each row again. ShowStatement builds and caches a SELECT from the table's
 * columns plus the extra values, and DeleteStatement builds a DELETE from the same extra values.
 * ReSave needs DeleteData to succeed before it inserts anything, so a missing source or empty
 * ExtraValuesToSave blocks every insert. The extra values act both as the row filter for the
 * select and delete and as fixed fields added to every inserted row.
 */
using System;
namespace Dalratra.Classes
{
    public class yDataSave
    {
        public bool DeleteData()
        {
            // An empty statement, or one that throws while running, counts as failure; ReSave
            // relies on this result.
            if( Functions.NoText( DeleteStatement ) ) return false;
            try
            {
                Functions.ExcuteThis( DeleteStatement );
            }
            catch
            {
                return false;
            }
            return true;
        }
        public string ShowStatement
        {
            get
            {
                string eV="";
                // The SELECT is built only while AddedStatement is empty and then cached there, so
                // later changes to the columns are ignored until Clear or the setter resets it.
                if ( Functions.NoText( AddedStatement ) && Data.Cols.Count > 0 )
                {
                    foreach( yDataColumn aC in Data.Cols )
                    {
                        if( !Functions.NoText( eV ) ) eV += ",";
                        eV += Source + "].[" + aC.Name;
                    }
                    foreach (StringAndObject aI in ExtraValuesToSave.Items)
                    {
                        // Extra values that already name a data column are skipped so a column is
                        // not selected twice.
                        if( !Data.ColumnExist( aI.Name ) )
                        {
                            if( !Functions.NoText( eV ) ) eV += ",";
                            eV += Source + "].[" + aI.Name;
                        }
                    }
                    if( eV.Length > 2 ) AddedStatement = "SELECT " + eV + " FROM " + Source;
                }
                string cond = _RecColumn();
                // The output of _RecColumn is appended as it is, after a single space.
                if( cond.Length > 2 ) cond = " " + cond;
                return AddedStatement + cond;
            }
            set
            {
                AddedStatement = value;
            }
        }
        private string _RecColumn()
        {
            string gR = "";
            // Each extra value becomes a "[Source].[Name] = value" term, and the terms are joined
            // with commas; no values gives an empty string.
            foreach( StringAndObject eV in ExtraValuesToSave.Items )
            {
                if( !Functions.NoText( gR ) ) gR += "," ;
                    gR += " [" + Source + "].[" + eV.Name + "] = " +
                        Functions.ValueToSQLText( eV.Value , eV.ValueType  );
            }
            return gR;
        }
        public void ShowData()
        {
            if ( Functions.NoText( ShowStatement ) ) return;
            ShowData(ShowStatement);
        }
        public void ShowDataBySource( string _src )
        {
            // An explicit source set earlier wins; the argument is used only while Source is still
            // empty.
            if (_src.Length > 0 && Source.Length == 0 ) Source = _src;
            ShowData();
        }
        public void ShowData(string Stmnt)
        {
            System.Data.DataTable dT = Functions.GetTable(Stmnt);
            if (dT != null) Data.LoadFromDataTable(dT);
        }
        public yDataTable Data { get { return _mDb; } }
        public string Source
        {
            get
            {
                // When no name is set, a positive SourceTable gives a name built from it; for
                // example 5 gives "[TABLE5". The constructor's -1 yields "".
                if( !Functions.NoText( _Source ) ) return _Source;
                else if( SourceTable > 0 ) 
                    return "[TABLE" + SourceTable.ToString();
                else return "";
            }
            set
            {
                _Source = value; 
            }
        }
        public int SourceTable
        {
            get
            {
                return _SourceTable;
            }
            set
            {
                _SourceTable =value;
            }
        }
        public void Clear()
        {
            ExtraValuesToSave.Clear();
            // Emptying the cached select makes the next ShowStatement read rebuild it.
            ShowStatement = "";
            DeleteStatement = "";
        }
        public void AddExtraValueToSave(string Fld, object Vlu)
        {
            ExtraValuesToSave.Items.Add( new StringAndObject( Fld , Vlu ) );
        }
        public string DeleteStatement
        {
            get
            {
                // An explicitly set statement wins; otherwise it is derived from Source and the
                // extra values, and is empty if either is missing.
                if( !Functions.NoText( _DStatement ) ) return _DStatement;
                else
                {
                    string eV = _RecColumn();
                    if( !Functions.NoText( Source ) && !Functions.NoText( eV ) )
                        return " Delete " + Source + " " + eV;
                    return "";
                }
            }
            set
            {
                _DStatement = value;
            }
        }
        public yDataSave( yDataTable mDb , string _src)
        {
            _Source =  "";
            AddedStatement = "";
            _SourceTable = -1;
            _DStatement = "";
            ExtraValuesToSave = new StringAndObjectCollection();
            // Goes through the Source setter after the backing fields are initialised.
            Source = _src;
            _mDb = mDb;
        }
        public void ReSave( string Src )
        {
            _Source = Src;
            ReSave();
        }
        public void ReSave()
        {
            // Nothing is inserted unless the delete ran without error.
            if( !DeleteData() ) return;
            Functions.ExcuteThis( DeleteStatement );
            string Flds , Vlus ;
            foreach( yDataRow nRow in _mDb.Rows )
            {
                Flds = "";
                Vlus = "";
                bool skipRow = false;
                // The extra values open the field and value lists of every row, so each inserted
                // row carries them.
                foreach( StringAndObject eV in ExtraValuesToSave.Items )
                {
                    if( !Functions.NoText( Flds ) ) Flds += ",";
                    if( !Functions.NoText( Vlus ) ) Vlus += ",";
                    Flds += eV.Name;
                    Vlus += Functions.ValueToSQLText( eV.Value );
                }
                foreach( yDataColumn aC in _mDb.Cols )
                {
                    // Columns whose key is also an extra value are left out, so the extra value is
                    // the one saved.
                    if( ExtraValuesToSave.IndexOf( aC.Key ) < 0 )
                    {
                        if( !Functions.NoText(nRow[ aC ]) )
                        {
                            if (!Functions.NoText(Flds)) Flds += ",";
                            if (!Functions.NoText(Vlus)) Vlus += ",";
                            Flds += aC.Name;
                            Vlus += Functions.ValueToSQLText(nRow[aC], aC.MyType);
                        }
                        else if (aC.IsNeeded)
                        {
                            skipRow = true;
                            break;
                        }
                    }
                }
                if (!skipRow && !Functions.NoText(Flds))
                {
                    Functions.InsertValues( Source , Flds , Vlus );
                }
            }
        }
        private string _Source;
        private string AddedStatement;
        private string _DStatement;
        private yDataTable _mDb;
        private int _SourceTable;
        public StringAndObjectCollection ExtraValuesToSave;
    }
}
