/*
 * Builds and holds the column definitions for a details grid, and works out which bill fields the
 * current card may not use. Each Add method fills an SpDetailsCol with named properties in its
 * Properties collection, appends it to DataCols and, when a DataListDetailsView is attached, adds
 * the matching column to that view's data. Lookups by name trim both sides and ignore case.
 * FieldsNotAllowed loads the restricted-field list from the database on first use and keeps it for
 * the life of the instance, and FieldsAllowed checks against that cached list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.SpControls
{
    public class SpDetailsColCollection
    {
        /// <summary>
        /// Column definitions in the order they were added; ColumnIndex positions refer to this
        /// list.
        /// </summary>
        public List<SpDetailsCol> DataCols;
        /// <summary>
        /// Optional view the columns are mirrored into; when null, AddCol only fills DataCols.
        /// </summary>
        public DataListDetailsView DetailsView;
        /// <summary>
        /// Card type that selects which restriction rows apply; only NormalBills produces entries
        /// in FieldsNotAllowed.
        /// </summary>
        ICardType _tp;
        /// <summary>
        /// Lazy cache behind FieldsNotAllowed; null means not loaded yet, and once set it is never
        /// reloaded.
        /// </summary>
        List<TowStringsValue> _fieldsNotAllowed;
        /// <summary>
        /// Card id as text; it must parse as a long before the restrictions query runs.
        /// </summary>
        string _crdId;
        /// <summary>
        /// Each entry pairs a field name (Value1) with the table it belongs to (Value2), always
        /// "bill" here. The list is created before any early return, so an empty or non-numeric
        /// card id leaves an empty list cached and the query is never tried again for this
        /// instance.
        /// </summary>
        List<TowStringsValue> FieldsNotAllowed
        {
            get 
            {
                if (_fieldsNotAllowed == null)
                {
                    _fieldsNotAllowed = new List<TowStringsValue>();
                    if (Dalratra.Classes.Functions.NoText(_crdId))
                        return _fieldsNotAllowed;
                    long crd;
                    if (!long.TryParse(_crdId.Trim(), out crd))
                        return _fieldsNotAllowed;
                    // The query's crdtp value; for any card type other than NormalBills it stays
                    // 0.
                    int tp = 0;
                    switch (_tp)
                    {
                        case ICardType.NormalBills: tp = (int)BillType.Bill; break;
                    }
                    // The card id is put into the SQL only as the parsed long, so surrounding
                    // spaces in _crdId do not reach the query.
                    TBReader r = Dalratra.Classes.Functions.GetTBReader("SELECT tp, colPass FROM " + Dalratra.Classes.Statics.Con.tbRestrictedFields + " WHERE crd = " + crd + " AND crdtp = " + tp, DataAccessingType.ExecuteReader);
                    while (r.Read())
                    {
                        switch (_tp)
                        {
                            case ICardType.NormalBills:
                                // Maps each stored restriction code to a column key; codes without
                                // a case here add nothing. For example, a row whose tp equals
                                // BillColsPass.Quantity adds ("qty", "bill").
                                switch (r.GetInt("tp"))
                                {
                                    case (int)BillColsPass.ClientRec: _fieldsNotAllowed.Add(new TowStringsValue("cifRec", "bill")); break;
                                    case (int)BillColsPass.ClientType: _fieldsNotAllowed.Add(new TowStringsValue("clTyp", "bill")); break;
                                    case (int)BillColsPass.Currency: _fieldsNotAllowed.Add(new TowStringsValue("rcurRec", "bill")); break;
                                    case (int)BillColsPass.CurrencyRate: _fieldsNotAllowed.Add(new TowStringsValue("rcur", "bill")); break;
                                    case (int)BillColsPass.CurrencyVal: _fieldsNotAllowed.Add(new TowStringsValue("cur", "bill")); break;
                                    case (int)BillColsPass.PaymentMethod: _fieldsNotAllowed.Add(new TowStringsValue("pram", "bill")); break;
                                    case (int)BillColsPass.Price: _fieldsNotAllowed.Add(new TowStringsValue("prc", "bill")); break;
                                    case (int)BillColsPass.Product: _fieldsNotAllowed.Add(new TowStringsValue("prod", "bill")); break;
                                    case (int)BillColsPass.ProductRecord: _fieldsNotAllowed.Add(new TowStringsValue("prodRecF", "bill")); break;
                                    case (int)BillColsPass.Quantity: _fieldsNotAllowed.Add(new TowStringsValue("qty", "bill")); break;
                                    case (int)BillColsPass.Unit: _fieldsNotAllowed.Add(new TowStringsValue("unit", "bill")); break;
                                    case (int)BillColsPass.Value: _fieldsNotAllowed.Add(new TowStringsValue("val", "bill")); break;
                                }
                                break;
                        }
                    }
                }
                return _fieldsNotAllowed;
            }
        }
        /// <summary>
        /// Returns false when the trimmed field and table names match a cached restriction,
        /// ignoring case, and true otherwise. For example, FieldsAllowed(" bill", "QTY ") is false
        /// after a Quantity restriction was loaded. The first call may hit the database through
        /// FieldsNotAllowed, and a null argument throws on Trim.
        /// </summary>
        public bool FieldsAllowed(string MainCr, string Fld)
        {
            MainCr = MainCr.Trim();
            Fld = Fld.Trim();
            foreach (TowStringsValue int1 in FieldsNotAllowed)
	        {
		        if (int1.Value1.Equals(Fld, StringComparison.OrdinalIgnoreCase) && int1.Value2.Equals(MainCr,StringComparison.OrdinalIgnoreCase))
                    return false;
	        }
            return true;
        }
        public SpDetailsColCollection()
        {
            _tp = ICardType.None;
            _fieldsNotAllowed = null;
            _crdId = "";
            Init();
        }
        /// <summary>
        /// The parameter _tp has the same name as the field, so this._tp is needed to reach the
        /// field; the list still starts null, so the restrictions for this card load on first use.
        /// </summary>
        public SpDetailsColCollection(ICardType _tp, string _crdID)
        {
            this._tp = ICardType.None;
            _fieldsNotAllowed = null;
            _crdId = "";
            _crdId = _crdID;
            this._tp = _tp;
            Init();
        }
        /// <summary>
        /// Attaches the view before any column is added, so every later AddCol call also adds the
        /// column to DetailsView.myData.
        /// </summary>
        public SpDetailsColCollection(DataListDetailsView ForDv)
        {
            _tp = ICardType.None;
            _fieldsNotAllowed = null;
            _crdId = "";
            DetailsView = ForDv;
            Init();
        }
        void Init()
        {
            DataCols = new List<SpDetailsCol>();
        }
        /// <summary>
        /// True when a column with the same trimmed name exists, ignoring case; AddCol uses this to
        /// reject duplicates.
        /// </summary>
        public bool ColumnExists(string Fw)
        {
            return ColumnIndex(Fw) > -1;
        }
        /// <summary>
        /// Linear search that returns the first match, or -1 when none is found. Stored names are
        /// trimmed at compare time, so " Qty" and "qty" count as the same key.
        /// </summary>
        public int ColumnIndex(string Fw)
        {
            Fw = Fw.Trim();
            for (int i = 0; i < DataCols.Count; i++)
            {
                if (DataCols[i].Name.Trim().Equals(Fw, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
        /// <summary>
        /// An int argument is used directly as a position; any other value is turned into a name by
        /// CString and looked up. A name that matches no column gives -1, and indexing DataCols
        /// with -1 throws ArgumentOutOfRangeException. Because SpDetailsCol is a struct, assigning
        /// a field such as Name on the returned value does not change the element stored in
        /// DataCols.
        /// </summary>
        public SpDetailsCol GetColumn(object Fw)
        {
            int Num = 0;
            if(Fw is int)
                Num = (int)Fw;
            else
                Num = ColumnIndex(Dalratra.Classes.Functions.CString(Fw));
            return DataCols[Num];
        }
        /// <summary>
        /// A unit column is a required search over ItemUnits that also records which field holds
        /// the product.
        /// </summary>
        public SpDetailsCol AddUnitCol(string ColKey, string ColTerm, string ProductField, string RecalcCols)
        {
            SpDetailsCol d = AddSearchCol(ColKey, ColTerm, true, ICardType.ItemUnits, RecalcCols);
            d.AddProperty("ProductField", ProductField);
            return d;
        }
        /// <summary>
        /// The shorter AddNumberView overloads fill in defaults down the chain: empty calc
        /// statement, empty recalc list, no negatives, empty show-statement name, empty clear list,
        /// null default control and not a percentage.
        /// </summary>
        public SpDetailsCol AddNumberView(string ColKey, string ColTerm, bool IsNeeded, string ColFormat)
        {
            return AddNumberView(ColKey, ColTerm, IsNeeded, "", ColFormat);
        }
        public SpDetailsCol AddNumberView(string ColKey, string ColTerm, bool IsNeeded, string CalcStatement, string ColFormat)
        {
            return AddNumberView(ColKey, ColTerm, IsNeeded, CalcStatement, "", ColFormat);
        }
        public SpDetailsCol AddNumberView(string ColKey, string ColTerm, bool IsNeeded, string CalcStatement, string RecalcFields, string ColFormat)
        {
            return AddNumberView(ColKey, ColTerm, IsNeeded, CalcStatement, RecalcFields, ColFormat, false);
        }
        public SpDetailsCol AddNumberView(string ColKey, string ColTerm, bool IsNeeded, string CalcStatement, string RecalcFields, string ColFormat, bool AllowNegative)
        {
            return AddNumberView(ColKey, ColTerm, IsNeeded, CalcStatement, RecalcFields, ColFormat, AllowNegative, "", "");
        }
        public SpDetailsCol AddNumberView(string ColKey, string ColTerm, bool IsNeeded, string CalcStatement, string RecalcFields, string ColFormat, bool AllowNegative, string NameInShowStatement, string ClearFields)
        {
            return AddNumberView(ColKey, ColTerm, IsNeeded, CalcStatement, RecalcFields, ColFormat, AllowNegative, NameInShowStatement, ClearFields, null,false);
        }
        /// <summary>
        /// Unlike AddNumber, which keeps a double under "DefaultValue" and the control under
        /// "DefaultValueControl", this method stores the Control itself under "DefaultValue".
        /// </summary>
        public SpDetailsCol AddNumberView(string ColKey, string ColTerm, bool IsNeeded, string CalcStatement, string RecalcFields, string ColFormat, bool AllowNegative, string NameInShowStatement, string ClearFields, Control DefaultValue,bool IsPercentag)
        {
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.NumberView);
            p.AddProperty("IsNeeded", IsNeeded);
            p.AddProperty("CalcStatement", CalcStatement);
            p.AddProperty("RecalcCols", RecalcFields);
            p.AddProperty("ColFormat", ColFormat);
            p.AddProperty("AllowNegative", AllowNegative);
            p.AddProperty("NameInShowStatement", NameInShowStatement);
            p.AddProperty("ClearFields", ClearFields);
            p.AddProperty("DefaultValue", DefaultValue);
            p.AddProperty("IsPercentag", IsPercentag);
            return p;
        }
        /// <summary>
        /// With one argument the key is also used as the caption, and the column is optional.
        /// </summary>
        public SpDetailsCol AddNumber(string ColKey)
        {
            return AddNumber(ColKey, ColKey, false);
        }

        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded)
        {
            return AddNumber(ColKey, ColTerm, IsNeeded, "");
        }
        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded, string ClcStatement)
        {
            return AddNumber(ColKey, ColTerm, IsNeeded, ClcStatement, "");
        }
        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded, string ClcStatement,string RecalcCols)
        {
            // "n" is the format used when the caller gives none.
            return AddNumber(ColKey, ColTerm, IsNeeded, ClcStatement, RecalcCols, "n");
        }
        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded, string ClcStatement, string RecalcCols, string ColFormat)
        {
            return AddNumber(ColKey, ColTerm, IsNeeded, ClcStatement, RecalcCols, ColFormat,0);
        }
        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded, string ClcStatement, string RecalcCols, string ColFormat,double DefaultValue)
        {
            return AddNumber(ColKey, ColTerm, IsNeeded, ClcStatement, RecalcCols, ColFormat, DefaultValue, false, "");
        }
        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded, string ClcStatement, string RecalcCols, string ColFormat, double DefaultValue,bool AllowNegative,string ClearFields)
        {
            return AddNumber(ColKey, ColTerm, IsNeeded, ClcStatement, RecalcCols, ColFormat, DefaultValue, AllowNegative, ClearFields, null);
        }
        /// <summary>
        /// The longest AddNumber overload, the one the others lead to; it creates a Number column
        /// and records each option as a named property.
        /// </summary>
        public SpDetailsCol AddNumber(string ColKey, string ColTerm, bool IsNeeded, string CalcStatement, string RecalcFields, string ColFormat, double DefaultValue, bool AllowNegative, string ClearFields, System.Windows.Forms.Control DefaultValueControl)
        {
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.Number);
            p.AddProperty("IsNeeded", IsNeeded);
            p.AddProperty("CalcStatement", CalcStatement);
            p.AddProperty("RecalcCols", RecalcFields);
            p.AddProperty("ColFormat", ColFormat);
            p.AddProperty("DefaultValue", DefaultValue);
            p.AddProperty("AllowNegative", AllowNegative);
            p.AddProperty("ClearFields", ClearFields);
            p.AddProperty("DefaultValueControl", DefaultValueControl);
            return p;
        }
        public SpDetailsCol AddKeysShortcut(string ColKey, string ColTerm, bool IsNeeded)
        {
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.KeyShortCut);
            p.AddProperty("IsNeeded", IsNeeded);
            return p;
        }
        public SpDetailsCol AddCombo(string ColKey, string ColTerm, bool IsNeeded, Dalratra.Classes.yDataTable SourceData, string ValueField, string DisplayField)
        {
            // SourceData is stored only when it is not null, so a column built without a table
            // carries no SourceData entry at all.
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.Como);
            if (SourceData != null)
                p.AddProperty("SourceData", SourceData);
            // Both the ValueField and the DisplayField entries are added only when ValueField has
            // text.
            if (!Dalratra.Classes.Functions.NoText(ValueField))
                p.AddProperty("ValueField", ValueField);
            if (!Dalratra.Classes.Functions.NoText(ValueField))
                p.AddProperty("DisplayField", DisplayField);
            return p;
        }
        /// <summary>
        /// The shorter AddSearchCol overloads pass empty strings for recalc columns, show-statement
        /// name, search source and search condition, and null for the default control.
        /// </summary>
        public SpDetailsCol AddSearchCol(string ColKey, string ColTerm, bool IsNeeded, ICardType CardTp)
        {
            return AddSearchCol(ColKey, ColTerm, IsNeeded, CardTp, "");
        }
        public SpDetailsCol AddSearchCol(string ColKey, string ColTerm, bool IsNeeded, ICardType CardTp,string RecalcCols)
        {
            return AddSearchCol(ColKey, ColTerm, IsNeeded, CardTp, RecalcCols,"");
        }
        public SpDetailsCol AddSearchCol(string ColKey, string ColTerm, bool IsNeeded, ICardType CardTp, string RecalcCols,string NameInShowStatement)
        {
            return AddSearchCol(ColKey, ColTerm, IsNeeded, CardTp, RecalcCols, NameInShowStatement, "");
        }
        public SpDetailsCol AddSearchCol(string ColKey, string ColTerm, bool IsNeeded, ICardType CardTp, string RecalcCols, string NameInShowStatement, string SearchSource)
        {
            return AddSearchCol(ColKey, ColTerm, IsNeeded, CardTp, RecalcCols, NameInShowStatement, SearchSource, "");
        }
        public SpDetailsCol AddSearchCol(string ColKey, string ColTerm, bool IsNeeded, ICardType CardTp,string RecalcCols,string NameInShowStatement,string SearchSource,string SrhCndt)
        {
            return AddSearchCol(ColKey, ColTerm, IsNeeded, CardTp, RecalcCols, NameInShowStatement, SearchSource, SrhCndt, null);
        }
        /// <summary>
        /// Search settings come from two places: the field list returned by Statics.GetTypeFields
        /// for the card type when it is non-empty, otherwise the first value of
        /// GetSearchInformation. The table is that object's second value, and the caller's
        /// SearchSource is passed through Functions.IsEmpty together with the object's third value.
        /// The card type is stored as an int.
        /// </summary>
        public SpDetailsCol AddSearchCol(string ColKey, string ColTerm, bool IsNeeded, ICardType CardTp, string RecalcCols, string NameInShowStatement, string SearchSource, string SrhCndt, System.Windows.Forms.Control DefaultValueControl)
        {
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.SearshData);
            p.AddProperty("IsNeeded", IsNeeded);
            p.AddProperty("CardTp", (int)CardTp);
            p.AddProperty("RecalcCols", RecalcCols);
            p.AddProperty("NameInShowStatement", NameInShowStatement);
            ThreeStringsValues Statement = Dalratra.Classes.Functions.GetSearchInformation(CardTp);
            string ClcStatement = Dalratra.Classes.Statics.GetTypeFields(CardTp);
            // For example, when GetTypeFields returns "" the Fields property receives
            // Statement.Value1.
            string Fields = ClcStatement.Length > 0 ? ClcStatement : Statement.Value1;
            p.AddProperty("Fields", Fields);
            p.AddProperty("Table", Statement.Value2);
            p.AddProperty("SearchSource", Dalratra.Classes.Functions.IsEmpty(SearchSource,Statement.Value3));
            p.AddProperty("SrhCndt", SrhCndt);
            return p;
        }
        public SpDetailsCol AddCheckCol(string ColName, string ColTerm)
        {
            SpDetailsCol p = AddCol(ColName, ColTerm, XtrColType.CheckBox);
            return p;
        }
        public SpDetailsCol AddTextCol(string ColName)
        {
            return AddTextCol(ColName, ColName, false);
        }
        public SpDetailsCol AddDateCol(string ColName, string ColTerm, bool IsNeeded)
        {
            SpDetailsCol p = AddCol(ColName, ColTerm, XtrColType.Date);
            p.AddProperty("IsNeeded", IsNeeded);
            return p;
        }
        /// <summary>
        /// The parameter pairs are stored as given under "Params".
        /// </summary>
        public SpDetailsCol AddScriptCol(string ColName, string ColTerm, bool IsNeeded,List<TowStringsValue> Prmts)
        {
            SpDetailsCol p = AddCol(ColName, ColTerm, XtrColType.Script);
            p.AddProperty("IsNeeded", IsNeeded);
            p.AddProperty("Params", Prmts);
            return p;
        }
        public SpDetailsCol AddTextCol(string ColName, string ColTerm, bool IsNeeded)
        {
            SpDetailsCol p = AddCol(ColName, ColTerm, XtrColType.Text);
            p.AddProperty("IsNeeded", IsNeeded);
            return p;
        }
        public SpDetailsCol AddColor(string ColKey, string ColTerm)
        {
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.Color);
            return p;
        }
        public SpDetailsCol AddFont(string ColKey, string ColTerm)
        {
            SpDetailsCol p = AddCol(ColKey, ColTerm, XtrColType.Font);
            return p;
        }
        /// <summary>
        /// Creates the column and keeps DataCols and the attached view in step. A duplicate key
        /// throws before anything is added, so neither DataCols nor the view changes. The column's
        /// Text holds the translated term from ProgramLanguage.Term, while the view receives the
        /// untranslated ColTerm.
        /// </summary>
        SpDetailsCol AddCol(string ColKey, string ColTerm, XtrColType tp)
        {
            if (ColumnExists(ColKey))
                throw new Exception("ColKey Exists already");
            SpDetailsCol p = new SpDetailsCol(ColKey, Dalratra.Classes.ProgramLanguage.Term(ColTerm), tp, DetailsView);
            DataCols.Add(p);
            if(DetailsView != null)
                DetailsView.myData.AddColumn(ColKey, ColTerm, OptionType.None);
            return p;
        }
    }
    /// <summary>
    /// A value type, so copies taken from DataCols or from GetColumn are separate values for their
    /// Name, Text, ColType and MyDetailsView fields.
    /// </summary>
    public struct SpDetailsCol
    {
        public string Name;
        public string Text;
        public DataListDetailsView MyDetailsView;
        public XtrColType ColType;
        /// <summary>
        /// Named options for the column, keyed by property name; Add methods write them through
        /// AddProperty and the accessors below read them back by the same keys.
        /// </summary>
        public Dalratra.Classes.StringAndObjectCollection Properties;

        /// <summary>
        /// The Properties collection is created here; the parameterless struct constructor does not
        /// run this, and such a value starts with Properties null.
        /// </summary>
        public SpDetailsCol(string CName, string Txt, XtrColType Tp, DataListDetailsView Dv)
        {
            MyDetailsView = Dv;
            Name = CName;
            Text = Txt;
            ColType = Tp;
            Properties = new Dalratra.Classes.StringAndObjectCollection();
        }
        /// <summary>
        /// Read by name from Properties; the setter writes through the collection indexer, while
        /// the Add methods use AddProperty.
        /// </summary>
        public bool Visible
        {
            get
            {
                return Properties.GetBoolean("Visible");
            }
            set
            {
                Properties["Visible"] = value;
            }
        }
        public bool IsNeeded
        {
            get
            {
                return Properties.GetBoolean("IsNeeded");
            }
            set
            {
                Properties["IsNeeded"] = value;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return Properties.GetBoolean("ReadOnly");
            }
            set
            {
                Properties["ReadOnly"] = value;
            }
        }
        public string CalcStatement
        {
            get
            {
                return Properties.GetString("CalcStatement");
            }
            set
            {
                Properties["CalcStatement"] = value;
            }
        }
        /// <summary>
        /// Splits the stored text on commas without trimming, so "qty, prc" gives "qty" and " prc",
        /// and an empty string gives an array holding one empty string.
        /// </summary>
        public string[] RecalcCols
        {
            get
            {
                return Properties.GetString("RecalcCols").Split(new char[]{','});
            }
        }
        /// <summary>
        /// Appends a new entry each call without checking for an existing one of the same name, so
        /// calling it twice with one key leaves two entries.
        /// </summary>
        public void AddProperty(string PName, object vlu)
        {
            Properties.Items.Add(new StringAndObject(PName, vlu));
        }
    }
}
