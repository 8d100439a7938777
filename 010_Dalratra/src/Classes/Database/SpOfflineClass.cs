/*
 * Keeps an offline cache of values from server expressions. SpOfflineIndexFile.GetSavedValue looks
 * up an upper-cased, bracket-stripped name in an in-memory SpOfflineCollectionValues. That
 * collection is loaded from OfflineFile.xml on first use. On a miss, the value is fetched online,
 * appended, and the whole file is rewritten. A second, separate map from upper-cased query to
 * location string lives in _offlineIndex and is persisted to OfflineFileByNum.xml by Reload and
 * ReBuild. Both files sit under FilesLocation, which is derived once from the SpOfflineTools given
 * to the constructor.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace Dalratra.Classes.Database
{
    /// <summary>
    /// One cached entry: Name is the lookup key, Value is what callers receive, Text is the
    /// formatted form written to XML, and ValueType chooses the formatting. As a struct, a copy
    /// taken from a list must be stored back to change the list.
    /// </summary>
    public struct SpOfflineValue
    {
        public string Name;
        public string Text;
        public object Value;
        public ValueType ValueType;
        public SpOfflineValue(string _name, string _text, object _value, ValueType _vtype)
        {
            Name = _name;
            Text = _text;
            Value = _value;
            ValueType = _vtype;
        }
    }
    public class SpOfflineCollectionValues
    {
        public List<SpOfflineValue> Items;
        public SpOfflineCollectionValues()
        {
            Items = new List<SpOfflineValue>();
        }
        public int Count { get { return Items.Count; } }
        public void Clear()
        {
            Items.Clear();
        }
        /// <summary>
        /// The getter returns null when no entry matches. The setter removes the first
        /// case-insensitive match and appends a new entry through type inference, so a replaced
        /// entry moves to the end of Items.
        /// </summary>
        public object this[string _name]
        {
            get
            {
                var item = GetItem(_name);
                if (item.HasValue) return item.Value.Value;
                return null;
            }
            set
            {
                string name = _name.ToUpper();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Name.Equals(name, StringComparison.OrdinalIgnoreCase))
                    {
                        Items.RemoveAt(i);
                        break;
                    }
                }
                AddItem(name, value);
            }
        }
        
        /// <summary>
        /// Returns the first case-insensitive match as a nullable copy, or null when there is none;
        /// later duplicates are never reached.
        /// </summary>
        public SpOfflineValue? GetItem(string _name)
        {
            _name = _name.ToUpper();
            foreach (var _iv in Items)
            {
                if (_iv.Name.Equals(_name, StringComparison.OrdinalIgnoreCase)) 
                    return _iv;
            }
            return null;
        }
        /// <summary>
        /// Infers the type from the runtime value: a string stays Text, a number becomes Number (3
        /// gives text "3"), a DateTime becomes Date, and anything else is kept as Text.
        /// </summary>
        public void AddItem(string _name, object _value)
        {
            ValueType _type = ValueType.Text;
            if (_value is string) { _value = Functions.CString(_value); }
            else if (Functions.IsNumber(_value)) { _type = ValueType.Number; _value = Functions.CNumber(_value); }
            else if (_value is DateTime) _type = ValueType.Date;
            AddItem(_name, _value, _type);
        }
        /// <summary>
        /// Builds Text from the value according to the given type, then appends without checking
        /// for an existing name.
        /// </summary>
        public void AddItem(string _name, object _value, ValueType _vtype)
        {
            string _text = "";
            switch (_vtype)
            {
                case ValueType.Number:
                    double dv = Functions.CNumber(_value);
                    // The format keeps at most two decimals and drops trailing zeros: 2.5 gives
                    // "2.5", 3.14159 gives "3.14", 4 gives "4".
                    _text = dv.ToString("0.##");
                    break;
                case ValueType.Date:
                case ValueType.Time:
                    // A Date or Time entry whose value is not a DateTime keeps an empty Text but
                    // still stores the value as given.
                    if (_value is DateTime)
                    {
                        DateTime dt = (DateTime)_value;
                        dv = Functions.GetDateValue(dt);
                        _text = Functions.NumberToDateString(dv);
                    }
                    break;
                case ValueType.Text:
                case ValueType.Script:
                case ValueType.Search:
                    _text = Functions.CString(_value);
                    break;
                default:
                    _text = Functions.CString(_value);
                    break;
            }
            Items.Add(new SpOfflineValue(_name.ToUpper(), _text, _value, _vtype));
        }
    }

    public class SpOfflineIndexFile
    {
        /// <summary>
        /// Stays null until the first GetSavedValue call, which triggers the load from file.
        /// </summary>
        SpOfflineCollectionValues Values;
        TowStringsValueCollection _offlineIndex;
        SpOfflineTools _spTools;
        /// <summary>
        /// Empty until FilesLocation computes and caches the folder.
        /// </summary>
        string _offLocation;

        string OfflineFilePath { get { return FilesLocation + "\\OfflineFile.xml"; } }

        /// <summary>
        /// Liefert Zahl des angeforderten Eintrags (<see cref="ValueType.Number"/>).
        /// </summary>
        public double GetSavedNumber(string Qr)
        {
            return Functions.CNumber(GetSavedValue(Qr, ValueType.Number));
        }
        /// <summary>
        /// Liefert Datum des angeforderten Eintrags (<see cref="ValueType.Date"/>).
        /// </summary>
        public DateTime GetSavedDate(string Qr)
        {
            return Functions.CDate(GetSavedValue(Qr, ValueType.Date));
        }
        /// <summary>
        /// Liefert Text des angeforderten Eintrags (<see cref="ValueType.Text"/>).
        /// </summary>
        public string GetSavedText(string Qr)
        {
            return Functions.CString(GetSavedValue(Qr, ValueType.Text));
        }
        /// <summary>
        /// Liefert gespeicherten oder online ermittelten Wert des Eintrags.
        /// </summary>
        ///  <param name="Qry">Servertext-Ausdruck, der answerte.Geliefert wird, z.B. "<see cref="Functions.GlobalDateText"/>".</param>
        ///  <param name="vTp">Wert des <see cref="ValueType"/>.</param>
        /// <returns><see cref="Object"/></returns>
        public object GetSavedValue(string Qry, ValueType vTp)
        {
            // Upper-cases the query and removes the brackets, so "[Foo]" is looked up as "FOO".
            string _name = Qry.ToUpper().Replace("[%Renmerex%].[dbo].[", "").Replace("[", "").Replace("]", "");
            if (Values == null)
            {
                // With false, this reads the existing file, or writes a new file from an empty
                // collection when none exists.
                LoadOfflineIndex(false);
            }
            for (int i = 0; i < Values.Count; i++)
            {
                SpOfflineValue _value = Values.Items[i];
                if (_value.Name.Equals(_name, StringComparison.OrdinalIgnoreCase))
                {
                    // Conversion happens only when a specific non-Text type is requested and it
                    // differs from the stored one. A Text request returns the stored value
                    // unchanged.
                    if (vTp != global::ValueType.Text && vTp != _value.ValueType)
                    {
                        switch (vTp)
                        {
                            case global::ValueType.Date:
                            case global::ValueType.Time:
                                if (!(_value.Value is DateTime))
                                    _value.Value = Functions.CDate(Functions.CNumber(_value.Value));
                                // The struct copy must be assigned back, or the converted value
                                // would be lost from the list.
                                Values.Items[i] = _value; break;
                            case global::ValueType.Number:
                                // Only the type label changes here; the value itself is left for
                                // GetSavedNumber's CNumber to convert.
                                _value.ValueType = vTp;
                                Values.Items[i] = _value; break;
                        }
                    }
                    return _value.Value;
                }
            }
            // On a miss, the original Qry, not the normalized name, is sent to the online query.
            object _returned = Functions.OnlineGetObject(Qry, 600);


            SpOfflineValue _nvalue = new SpOfflineValue();
            _nvalue.Name = _name;
            _nvalue.ValueType = vTp;

            switch (vTp)
            {
                case global::ValueType.Number:
                    // A boolean result is cached as 1 or 0. Its Text still comes from CNumber of
                    // the raw result.
                    if (_returned is bool) _nvalue.Value = (bool)_returned ? 1 : 0;
                    else _nvalue.Value = Functions.CNumber(_returned);
                    double dv = Functions.CNumber(_returned);
                    _nvalue.Text = dv.ToString("0.##");
                    break;
                case global::ValueType.Date:
                    // If the server returns something other than a DateTime, Value and Text stay
                    // unset for this Date entry. Time is not handled here and falls through to the
                    // default text case.
                    if (_returned is DateTime)
                    {
                        _nvalue.Value = (DateTime)_returned;

                        DateTime dt = (DateTime)_returned;
                        dv = Functions.GetDateValue(dt);
                        _nvalue.Text = Functions.NumberToDateString(dv);
                    }
                    break;
                case global::ValueType.Text:
                case global::ValueType.Script:
                case global::ValueType.Search:
                    _nvalue.Text = Functions.CString(_returned);
                    _nvalue.Value = _returned;
                    break;
                default:
                    _nvalue.Text = Functions.CString(_returned);
                    _nvalue.Value = _returned;
                    break;
            }
            // The new entry is added to the list, then saving deletes and rewrites the whole file
            // from all current Values.
            Values.Items.Add(_nvalue);

            LoadOfflineIndex(true);
            // Returns the raw online result rather than the converted value held in the cache.
            return _returned;
        }
        /// <summary>
        /// Importiert XML-Daten aus Offline-Indexdatei oder schreibt sie neu.
        /// </summary>
        void LoadOfflineIndex(bool _save)
        {
            // When _save is true, the file is deleted first so that the branch below writes it
            // anew from Values.
            string _path = OfflineFilePath;
            if (_save)
            {
                if (File.Exists(_path)) File.Delete(_path);
            }
            if (!File.Exists(_path))
            {
                if (Values == null) Values = new SpOfflineCollectionValues();

                System.Data.DataSet _ds = new System.Data.DataSet();
                _ds.Tables.Add(SaveSpOfflineValues());
                Functions.ExportThisToXML(_ds, OfflineFilePath, "Offline", DatabaseProperties.DatabaseName, "", false);
            }
            else
            {
                // Offline file use is switched off only around this read and switched back on
                // afterwards; if the read throws, it stays off.
                Functions.AllowUsingOfflineFiles = false;
                var _ds = Functions.ReadXMLFile(OfflineFilePath);
                Functions.AllowUsingOfflineFiles = true;
                // Clearing first keeps a reload from duplicating entries already in memory.
                if (Values == null) Values = new SpOfflineCollectionValues();
                else Values.Clear();
                foreach (System.Data.DataTable _t in _ds.Tables)
                {
                    // Only the table named by Functions.OfflineTableName is imported; any other
                    // tables in the file are ignored.
                    if (Functions.IsEqualString(_t.TableName, Functions.OfflineTableName))
                    {
                        foreach (System.Data.DataRow _row in _t.Rows)
                        {
                            // The Qry, text and Info columns map to name, value and type. The
                            // stored value therefore comes from the text column, not from the
                            // original object.
                            Values.AddItem(
                                Functions.CString(_row["Qry"]), _row["text"], (ValueType)Functions.CInt(_row["Info"]));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Erstellt Tabelle der gespeicherten Werte für den XML-Export.
        /// </summary>
        System.Data.DataTable SaveSpOfflineValues()
        {
            // Columns mirror what LoadOfflineIndex reads back: Qry, text and Info, plus a running
            // id starting at 1.
            System.Data.DataTable _t = new System.Data.DataTable();
            _t.TableName = Functions.OfflineTableName;

            _t.Columns.Add("id", typeof(int));
            _t.Columns.Add("Qry", typeof(string));
            _t.Columns.Add("text", typeof(string));
            _t.Columns.Add("Info", typeof(int));
            int _i = 0;
            // With no Values loaded, an empty table with the same columns is returned.
            if (Values != null)
            {
                foreach (SpOfflineValue _value in Values.Items)
                {
                    _i++;
                    // The ValueType enum goes into the int Info column, which LoadOfflineIndex
                    // casts back.
                    _t.Rows.Add(_i, _value.Name, _value.Text, _value.ValueType);
                }
            }
            return _t;
        }
        /// <summary>
        /// Liefert die letzte Pfadnummer.
        /// </summary>
        public string GetOfflineLocation(string Qry)
        {
            // Upper-casing matches the key form written by SetOfflineLocation.
            Qry = Qry.ToUpper();
            return _offlineIndex[Qry];
        }
        /// <summary>
        /// Füllt den Pfad mit letzter Pfadnummer.
        /// </summary>
        public void SetOfflineLocation(string Qry, string Location)
        {
            Qry = Qry.ToUpper();
            _offlineIndex[Qry] = Location;
        }
        /// <summary>
        /// Liefert oder setzt die letzte Pfadnummer der Offline-Datei einer Abfrage.
        /// </summary>
        ///  <param name="Qry">Servertext-Ausdruck, der answerte.Geliefert wird, z.B. "<see cref="Functions.GlobalDateText"/>".</param>
        public string this[string Qry]
        {
            // The indexer passes Qry as given, without the upper-casing done by GetOfflineLocation
            // and SetOfflineLocation.
            get { return _offlineIndex[Qry]; }
            set { _offlineIndex[Qry] = value; }
        }
        /// <summary>
        /// Index der Offline-Dateien.
        /// </summary>
        public SpOfflineIndexFile(SpOfflineTools _spClass)
        {
            // Values stays null here, so the first value request loads OfflineFile.xml.
            Values = null;
            _offlineIndex = null;
            _spTools = null;
            _offLocation = "";
            _offlineIndex = new TowStringsValueCollection();
            _spTools = _spClass;
        }
        /// <summary>
        /// Gibt Ordner der Offline-Datei zurück.
        /// </summary>
        public string FilesLocation
        {
            get
            {
                // Computed once from LocationForRead and cached; "X" becomes "X\Files", while a
                // path already ending in "\Files" is kept as is.
                if (Functions.NoText(_offLocation))
                {
                    _offLocation = _spTools.LocationForRead;
                    if (!_offLocation.EndsWith("\\Files")) _offLocation = _offLocation + "\\Files";
                }
                return _offLocation;
            }

        }
        string LocationsFilePath
        {
            get
            {
                return FilesLocation + "\\OfflineFileByNum.xml";
            }
        }
        /// <summary>
        /// Lädt Index der Offline-Dateien. Wird verwendet, um zu einer Abfrage 
        /// die Pfadnummer der zugehörigen Offline-Datei zu finden.
        /// </summary>
        public void Reload()
        {
            // The index is cleared before loading. With no file present, ReBuild writes the
            // now-empty index to disk.
            _offlineIndex.Clear();
            if (!File.Exists(LocationsFilePath))
            {
                ReBuild();
                return;
            }
            var _ds = Functions.ReadXMLFile(LocationsFilePath);
            foreach (System.Data.DataTable _t in _ds.Tables)
            {
                if (Functions.IsEqualString(_t.TableName, "NumLocs"))
                {
                    foreach (System.Data.DataRow _row in _t.Rows)
                    {
                        // Each row becomes a query/location pair in _offlineIndex.
                        _offlineIndex.Add(Functions.CString(_row["Qry"]), Functions.CString(_row["Location"]));
                    }
                    // Only the first table named NumLocs is read.
                    break;
                }
            }
        }
        /// <summary>
        /// Erstellt den Index neu und speichert Daten als XML.
        /// </summary>
        public void ReBuild()
        {
            // The old file is deleted before export, so the file reflects only the current
            // in-memory index.
            if (File.Exists(LocationsFilePath)) File.Delete(LocationsFilePath);

            System.Data.DataSet _ds = new System.Data.DataSet();
            _ds.Tables.Add(SaveSpOfflineLocations());
            Functions.ExportThisToXML(_ds, LocationsFilePath, "Offline", DatabaseProperties.DatabaseName, "", false);
        }
        /// <summary>
        /// Erstellt Tabelle des Index der aktuellen Verbindung für den XML-Export.
        /// </summary>
        System.Data.DataTable SaveSpOfflineLocations()
        {
            System.Data.DataTable _t = new System.Data.DataTable();
            _t.TableName = "NumLocs";
            // The id column is typed string, while the running counter added below is an int.
            _t.Columns.Add("id", typeof(string));
            _t.Columns.Add("Qry", typeof(string));
            _t.Columns.Add("Location", typeof(string));

            int _i = 0;
            foreach (TowStringsValue _value in _offlineIndex.Items)
            {
                _i++;
                _t.Rows.Add(_i, _value.Value1, _value.Value2);
            }

            return _t;
        }
    }
}
