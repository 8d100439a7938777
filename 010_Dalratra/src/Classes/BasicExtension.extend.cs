/*
 * Provides name-keyed lookup collections and a settings store kept in the table
 * Xtra_SettingsAndStates. The lookup collections scan their lists in order and match keys after
 * trimming leading spaces, comparing with OEquals. Their string getters return a new, unstored
 * placeholder on a miss. Their string setters replace the first match or append.
 * String2Double6Collection keeps six running totals per text pair and creates the row on first
 * use. DataPropertiesCollection caches values in Items and loads a missing value with one query on
 * first read; SetProperty writes, updates or deletes the table row with string-built SQL and then
 * evicts the cached entry so the next read reloads it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.Data;

namespace Dalratra.Classes
{
    public class TowStringsAndObjectCollection
    {
        /// <summary>
        /// Public and freely changeable; lookups stop at the first match, so when names are
        /// duplicated only the earliest item can be reached by name.
        /// </summary>
        public List<TowStringsAndObject> Items;
        public TowStringsAndObjectCollection()
            : base()
        {
            Items = new List<TowStringsAndObject>();
        }
        public TowStringsAndObject this[string Itm]
        {
            get
            {
                Itm = Itm.TrimStart(" ");
                for (int rg = 0; rg < Items.Count; rg++)
                    if (Items[rg].Value1.TrimStart(" ").OEquals(Itm)) return this[rg];
                // The placeholder is not added to Items, so changing it stores nothing; assign it
                // through the setter to keep it.
                return new TowStringsAndObject(Itm, "", null);
            }
            set
            {
                Itm = Itm.TrimStart(" ");
                for (int rg = 0; rg < Items.Count; rg++)
                    if (Items[rg].Value1.TrimStart(" ").OEquals(Itm))
                    {
                        // Replaces the whole element at the matched index without checking the new
                        // item's own names, so an item whose Value1 differs from the key can end
                        // up in this slot.
                        this[rg] = value;
                        return;
                    }
                // Appended exactly as given; its names are not trimmed here.
                Items.Add(value);
            }
        }
        public TowStringsAndObject this[string Name1, string Name2]
        {
            get
            {
                Name1 = Name1.TrimStart(" ");
                Name2 = Name2.TrimStart(" ");
                for (int rg = 0; rg < Items.Count; rg++)
                    if (Items[rg].Value1.TrimStart(" ").OEquals(Name1) && Items[rg].Value2.TrimStart(" ").OEquals(Name2)) return this[rg];
                return new TowStringsAndObject(Name1, Name2, null);
            }
            set
            {
                Name1 = Name1.TrimStart(" ");
                Name2 = Name2.TrimStart(" ");
                for (int rg = 0; rg < Items.Count; rg++)
                    if (Items[rg].Value1.TrimStart(" ").OEquals(Name1) && Items[rg].Value2.TrimStart(" ").OEquals(Name2))
                    {
                        this[rg] = value;
                        return;
                    }
                Items.Add(value);
            }
        }

        public double GetNumber(string Itm)
        {
            // A missing key passes a null ObValue to Functions.CNumber.
            return Functions.CNumber(this[Itm].ObValue);
        }
        public string GetString(string Itm)
        {
            return Functions.CString(this[Itm].ObValue);
        }
        public TowStringsAndObjectCollection(TBReader Tb, string Col1, string Col2, string ObCol)
            : base()
        {
            if (Items == null) Items = new List<TowStringsAndObject>();
            else Items.Clear();
            // The reader is rewound before the loop so the load starts at its first row; each row
            // adds one item, with no check for duplicate names.
            Tb.ResetRead();
            while (Tb.Read()) Items.Add(new TowStringsAndObject(Tb.GetString(Col1), Tb.GetString(Col2), Tb[ObCol]));
        }
        #region IListMethods
        public TowStringsAndObject this[int Index]
        {
            get { return Items[Index]; }
            set { Items[Index] = value; }
        }
        #endregion
    }

    public class TowStringsAndIntCollection
    {
        public List<TowStringsAndInt> Items;
        public TowStringsAndIntCollection()
            : base()
        {
            Items = new List<TowStringsAndInt>();
        }
        public TowStringsAndInt this[string Itm]
        {
            get
            {
                Itm = Itm.TrimStart(" ");
                for (int rg = 0; rg < Items.Count; rg++)
                    if (Items[rg].Value1.TrimStart(" ").OEquals(Itm)) return this[rg];
                // A miss gives an unstored item whose number is -1, while stored items may hold
                // any int.
                return new TowStringsAndInt(Itm, "", -1);
            }
            set
            {
                Itm = Itm.TrimStart(" ");
                for (int rg = 0; rg < Items.Count; rg++)
                    if (Items[rg].Value1.TrimStart(" ").OEquals(Itm))
                    {
                        this[rg] = value;
                        return;
                    }
                Items.Add(value);
            }
        }
        #region IListMethods
        public TowStringsAndInt this[int Index]
        {
            get { return Items[Index]; }
            set { Items[Index] = value; }
        }
        #endregion
    }

    /// <summary>
    /// Grows on demand: any index past the end pads the list with empty items, so reading index 5
    /// of an empty collection adds six items. A negative index still reaches the List indexer and
    /// throws.
    /// </summary>
    public class OCelllsCollection
    {
        List<StringAndTowObjects> Items;
        public OCelllsCollection()
            : base()
        {
            Items = new List<StringAndTowObjects>();
        }
        public StringAndTowObjects this[int Col]
        {
            get
            {
                while (Col > Items.Count - 1) Items.Add(new StringAndTowObjects());
                return Items[Col];
            }
            set
            {
                while (Col > Items.Count - 1) Items.Add(new StringAndTowObjects());
                Items[Col] = value;
            }
        }
    }

    public class String2Double6Collection : List<String2Double6>
    {
        /// <summary>
        /// Being declared with new, this runs only when called through this type; a call through a
        /// List&lt;String2Double6&gt; reference goes straight to List.Clear.
        /// </summary>
        public new void Clear()
        {
            base.Clear();
        }
        public void AddValues(object T1, object T2, object V1, object V2, object V3, object V4, object V5, object V6)
        {
            // Converts each argument with CString or CNumber and forwards to the typed overload.
            AddValues(T1.CString(), T2.CString(), V1.CNumber(), V2.CNumber(), V3.CNumber(), V4.CNumber(), V5.CNumber(), V6.CNumber());
        }
        public void AddValues(string T1, string T2, double V1, double V2, double V3, double V4, double V5, double V6)
        {
            // Pairs where either text is empty are dropped and add no row.
            if (T1.NoText() || T2.NoText()) return;
            int row = GetRow(T1, T2);
            // Rebuilds the row and adds each value to its running total, e.g. a stored Number1 of
            // 1 plus V1 of 2 gives 3. The stored texts are kept.
            this[row] = new String2Double6(this[row].Text1, this[row].Text2, this[row].Number1 + V1, this[row].Number2 + V2, this[row].Number3 + V3, this[row].Number4 + V4, this[row].Number5 + V5, this[row].Number6 + V6);
        }
        public int GetRow(string Im1, string Im2)
        {
            // Only the requested texts are trimmed; stored texts are compared as they are, and
            // rows created here are already trimmed.
            Im1 = Im1.TrimStart(" ");
            Im2 = Im2.TrimStart(" ");
            for (int row = 0; row < Count; row++)
                if (this[row].Text1.OEquals(Im1)
                    && this[row].Text2.OEquals(Im2))
                    return row;
            String2Double6 sd = new String2Double6(Im1, Im2, 0, 0, 0, 0, 0, 0);
            Add(sd);
            // The new zeroed row is the last element, so its index is Count - 1.
            return Count - 1;
        }
    }

    public partial class DataPropertiesCollection
    {
         /// <summary>
         /// Caches values already read or fetched, keyed by name, with leading spaces ignored on
         /// comparison.
         /// </summary>
         public List<PropertyValue> Items;
        public bool NoValue(string Fld)
        {
            return Functions.NoValue(this[Fld]);
        }
        #region IListMethods
        public object this[string OpName]
        {
            // OptionType.None reaches the default branches, so a miss is fetched as a string and a
            // write is stored as text with type code 't'.
            get { return GetProperty(OptionType.None, OpName); }
            set { SetProperty(OptionType.None, OpName, value); }
        }
        #endregion
        public DataPropertiesCollection()
            : base()
        {
            Items = new List<PropertyValue>();
        }
        #region Append
        public void Clear()
        {
            Items.Clear();
        }
        #endregion
        #region Getters
        /// <summary>
        /// The type only affects a first read; a name already cached under another type returns
        /// that cached object, which is then converted.
        /// </summary>
        public bool GetBoolean(string OpName)
        {
            return Functions.CBoolean(GetProperty(OptionType.Boolean, OpName));
        }
        public DateTime GetDate(string OpName)
        {
            return Functions.CDate(GetProperty(OptionType.Date, OpName));
        }
        public double GetNumber(string OpName)
        {
            return Functions.CNumber(GetProperty(OptionType.Number, OpName));
        }
        public int GetInt(string OpName)
        {
            // Reads with the Number type and converts the result with CInt.
            return Functions.CInt(GetProperty(OptionType.Number, OpName));
        }
        public string GetKey(string OpName)
        {
            return Functions.CString(GetProperty(OptionType.DataSearch, OpName));
        }
        public string GetTextAsStart(string OpName)
        {
            // Returns the text after TrimHijriSeparator, or an empty string when its length is
            // zero.
            string S = GetText(OpName).TrimHijriSeparator();
            if (S.CLen() > 0) return S + "";
            else return "";
        }
        public string GetTextAsEnd(string OpName)
        {
            string S = GetText(OpName).TrimHijriSeparator();
            if (S.CLen() > 0) return "" + S;
            else return "";
        }
        public string GetText(string OpName)
        {
            return Functions.CString(GetProperty(OptionType.Text, OpName));
        }
        #endregion
        #region Setters
        public void SetValue(string OpName, object Vlu)
        {
            // Empty values return at once, so this cannot clear a setting. The runtime type picks
            // the setter: bool, DateTime, a Guid-shaped string as a key, any other string as text,
            // then numbers. Other values are ignored.
            if (Vlu.NoText()) return;
            if (Vlu is bool) SetBoolean(OpName, (bool)Vlu);
            else if (Vlu is DateTime) SetDate(OpName, (DateTime)Vlu);
            else if (Vlu is string)
            {
                if (Functions.IsGuid(Vlu.TrimHijriSeparator())) SetKey(OpName, Vlu.TrimHijriSeparator());
                else SetText(OpName, Vlu.TrimHijriSeparator());
            }
            else if (Vlu.IsNumber()) SetNumber(OpName, Functions.CNumber(Vlu));
        }
        public void SetBoolean(string OpName, bool Vlu)
        {
            SetProperty(OptionType.Boolean, OpName, Vlu);
        }
        public void SetDate(string OpName, DateTime Vlu)
        {
            SetProperty(OptionType.Date, OpName, Vlu);
        }
        public void SetNumber(string OpName, double Vlu)
        {
            SetProperty(OptionType.Number, OpName, Vlu);
        }
        public void SetKey(string OpName, string Vlu)
        {
            SetProperty(OptionType.DataSearch, OpName, Vlu);
        }
        public void SetText(string OpName, string Vlu)
        {
            SetProperty(OptionType.Text, OpName, Vlu);
        }
        #endregion
        public object GetProperty(OptionType Tp, string PrName)
        {
            // The requested name also goes through TrimHijriSeparator, but stored names only lose
            // leading spaces before comparison.
            string Nm = PrName.TrimStart(" ").TrimHijriSeparator();
            foreach (PropertyValue pv in Items)
                if (pv.Name.TrimStart(" ").OEquals(Nm)) return pv.Value;
            // A miss costs one query, and the result is cached under the untrimmed name even when
            // it is empty, so later reads of that name do not query again.
            object Ob = NewValue(Tp, PrName);
            Items.Add(new PropertyValue(PrName, "", Tp, Ob));
            return Ob;
        }
        private object NewValue(OptionType Tp, string PrName)
        {
            // The ID is quoted, with single quotes doubled by SqlText.
            string Sql = "Select Vlu From Xtra_SettingsAndStates Where ID =  '" + SqlText(PrName.TrimHijriSeparator()) + "'";
            switch (Tp)
            {
                case OptionType.Number:
                    return Functions.GetNumber(Sql, DataAccessingType.One);
                case OptionType.Boolean:
                    return Functions.GetBoolean(Sql, DataAccessingType.One);
                case OptionType.Date:
                    return Functions.CDate(Functions.GetObject(Sql, DataAccessingType.One));
                case OptionType.DataSearch:
                    return Functions.GetString(Sql, DataAccessingType.One);
                // List settings are read back as a plain string, the same way as the default
                // branch.
                case OptionType.ListIntAndString:
                    return Functions.GetString(Sql, DataAccessingType.One);
            }
            return Functions.GetString(Sql, DataAccessingType.One);
        }
        private static string SqlText(string Txt)
        {
            // Doubles single quotes, e.g. O'Hara becomes O''Hara; a null gives an empty string.
            return Txt == null ? "" : Txt.Replace("'", "''");
        }
        public void SetProperty(OptionType Tp, string OpName, object vlu)
        {
            // Vltp becomes the Tp type code and Vlu the SQL literal; Erase selects deletion
            // instead of a write.
            OpName = OpName.TrimHijriSeparator();
            bool Erase = false;
            string Vlu = "";
            bool Delete = false;
            string Vltp = "";
            switch (Tp)
            {
                case OptionType.ListValues:
                    Delete = true;
                    // Joins the Value1 fields into Vltp and the Value2 fields into Vlu, e.g. (a,1)
                    // and (b,2) give "a,b" and "'1,2'". Vltp is written without SqlText.
                    if (vlu is List<TowStringsValue>)
                        foreach (TowStringsValue tv in (List<TowStringsValue>)vlu)
                        {
                            if (Vltp.CLen() > 0) Vltp += ",";
                            if (Vlu.CLen() > 0) Vlu += ",";
                            Vltp += tv.Value1;
                            Vlu += tv.Value2;
                        }
                    Vlu = "'" + SqlText(Vlu) + "'";
                    break;
                case OptionType.Number:
                    // A value that fails NoNumber erases the row. Otherwise the double is written
                    // unquoted through ToString.
                    Erase = vlu.NoNumber();
                    double m = vlu.CNumber();
                    Vlu = m.ToString();
                    Vltp = "n";
                    break;
                case OptionType.Boolean:
                    // False erases the row, so only true values are stored, written as CInt of the
                    // value.
                    Erase = !vlu.CBoolean();
                    int y = vlu.CInt();
                    Vlu = y.ToString();
                    Vltp = "l";
                    break;
                case OptionType.Date:
                    // Dates whose GetDateValue is below 100 count as empty and erase the row.
                    Erase = Functions.GetDateValue(vlu.CDate()) < 100;
                    m = Functions.GetDateValue(vlu.CDate());
                    Vlu = m.ToString();
                    Vltp = "d";
                    break;
                case OptionType.DataSearch:
                    Erase = vlu.NoText();
                    Vlu = "'" + SqlText(vlu.CString()) + "'";
                    Vltp = "k";
                    break;
                default:
                    // Text, None and any other type not listed above are stored as quoted text
                    // with type 't'.
                    Erase = vlu.NoText();
                    Vlu = "'" + SqlText(vlu.CString()) + "'";
                    Vltp = "t";
                    break;
            }
            // For list values the old row is removed first, so the count below finds none and an
            // insert follows.
            if (Delete) Functions.ExcuteThis("Delete  Xtra_SettingsAndStates Where ID =  '" + SqlText(OpName) + "'");
            if (!Erase)
            {
                Functions.AllowUsingOfflineFiles = false;
                // A count above zero chooses an update; otherwise the row is inserted.
                if (Functions.GetNumber("Select Count(ID) From Xtra_SettingsAndStates Where ID =  '" + SqlText(OpName) + "'", DataAccessingType.One) > 0)
                    Functions.ExcuteThis("Update Xtra_SettingsAndStates Set Tp = '" + Vltp + "' , Vlu = " + Vlu +
                                   " Where ID =  '" + SqlText(OpName) + "'");
                else
                {
                    Functions.ExcuteThis("Insert into Xtra_SettingsAndStates(Tp,Vlu,ID) values('" + Vltp + "'," + Vlu + ",'" + SqlText(OpName) + "')");
                }
                Functions.AllowUsingOfflineFiles = true;
            }
            else
                Functions.ExcuteThis("Delete  Xtra_SettingsAndStates Where ID =  '" + SqlText(OpName) + "'");
            // Evicts the cached entry so the next Get reloads it from the table; only the first
            // match is removed.
            string Nm = OpName.TrimStart(" ");
            for (int c = 0; c < Items.Count; c++)
                if (Items[c].Name.TrimStart(" ").OEquals(Nm))
                {
                    Items.RemoveAt(c);
                    return;
                }
        }
        public void DeleteProperty(string Im)
        {
            // Removes the entry from the cache only; the table row is left as it is.
            int x = IndexOfProperty(Im);
            if (x > -1) Items.RemoveAt(x);
        }
        public int IndexOfProperty(string Im)
        {
            Im = Im.TrimStart(" ");
            for (int c = 0; c < Items.Count; c++)
                if (Items[c].Name.TrimStart(" ").OEquals(Im))
                    return c;
            // -1 means no cached entry has that name.
            return -1;
        }
    }
}
