/*
 * Provides a language table loaded from an XML file plus small list-backed lookup collections and
 * a filtered view over a DataTable. Each collection holds a plain List searched from the start,
 * and text keys are compared only after both sides pass through GetK. Lookups that find nothing
 * return a fallback value, such as Neither, 0, null, a fresh record or the input text, rather than
 * throwing. The SpLanguage constructor fills Items once, and its lookup methods then read them;
 * SetTerm is the only member that changes them afterwards.
 */
using System.Xml;

namespace Dalratra.Classes {
    #region SpLanguage
    public class SpLanguage {

        public string Key, Name;
        public int ID;
        public System.Collections.Generic.List<ThreeStringsAndInt> Items;
        public System.Collections.Generic.List<IntStringBoolean> MyTypes;
        /// <summary>
        /// Set from the "Fourn" attribute, and only the exact text "True" turns it on; when on, the
        /// indexer and MainTerm echo an unknown input back instead of returning "".
        /// </summary>
        bool Returns;
        public bool IsRightToLeft;
        /// <summary>
        /// Holds the GetK form of the most recent lookup argument; every lookup overwrites it, and
        /// SetTerm reads it after its own lookup.
        /// </summary>
        string LastKey;

        public SpLanguage(string Lc) {

            // Items is created before the file check, so lookups still work on an empty list when
            // the file is missing; MyTypes is only created if an "Items" section is found.
            Key = ""; Name = ""; ID = -1; Returns = false; IsRightToLeft = false; LastKey = "";
            Items = new System.Collections.Generic.List<ThreeStringsAndInt>();
            if (!System.IO.File.Exists(Lc)) return;
            XmlDocument document = new XmlDocument();
            // With no resolver, loading cannot fetch external entities or DTDs.
            document.XmlResolver = null;
            // Any exception while loading or walking the tree ends parsing silently, and whatever
            // was read before that point is kept.
            try {
                document.Load(Lc);
                foreach (XmlNode n in document["Language"].ChildNodes) {
                    // The first attribute's value picks the section: only root children tagged
                    // "Detail" are read, and inside them only "Attributes" and "Items" children.
                    string Tf = n.Attributes[0].Value;
                    if (Tf == null) continue;
                    if (Tf!="Detail") continue;
                    foreach (XmlNode nm in n.ChildNodes) {
                        Tf = nm.Attributes[0].Value;
                        if (Tf == null) continue;
                        if (Tf == "Attributes") {
                            foreach (XmlNode xn in nm.ChildNodes) {
                                // Each attribute node carries its name in the first attribute and
                                // its value in the second.
                                Tf = xn.Attributes[0].Value;
                                if (Tf == null) continue;
                                if (Tf == "Key") Key = xn.Attributes[1].Value;
                                else if (Tf == "Name") Name = xn.Attributes[1].Value;
                                else if (Tf == "ID") ID = (int)EnCoding.Val(xn.Attributes[1].Value);
                                else if (Tf == "Fourn") Returns = (xn.Attributes[1].Value=="True");
                                else if (Tf == "RightToLeft") IsRightToLeft = EnCoding.Val(xn.Attributes[1].Value) > 0;
                            }
                        } else if (Tf == "Items") {
                            // Each child of the Items section is one type, numbered by its
                            // position i; every term found under it is stored with that number.
                            MyTypes = new System.Collections.Generic.List<IntStringBoolean>();
                            for (int i = 0; i < nm.ChildNodes.Count; i++) {
                                IntStringBoolean B = new IntStringBoolean(i, nm.ChildNodes[i].Attributes[1].Value);
                                foreach (XmlNode NV in nm.ChildNodes[i]) {
                                    Tf = NV.Attributes[0].Value;
                                    if (Tf == null) continue;
                                    // An "Info" node sets the type's flag instead of adding terms.
                                    if (Tf == "Info") {
                                        B.BoolValue = NV.Attributes[1].Value == "True";
                                        continue;
                                    }
                                    if (Tf!="Item" ) continue;
                                    System.Collections.IEnumerator enumerator3 = NV.ChildNodes.GetEnumerator();
                                    while (enumerator3.MoveNext()) {
                                        XmlNode Ni = (XmlNode)enumerator3.Current;
                                        AddItem(Ni, i);
                                    }
                                }
                                MyTypes.Add(B);
                            }
                        }
                    }
                }
            } catch { }
        }
        /// <summary>
        /// Only nodes with at least two children become terms: the first child's second attribute,
        /// after GetK, is the key Value1, and the second child's second attribute is Value2; nodes
        /// with fewer children are skipped.
        /// </summary>
        private void AddItem(XmlNode Tm, int Tp) {
            if (Tm.ChildNodes.Count>1) Items.Add(new ThreeStringsAndInt(Tm.ChildNodes[0].Attributes[1].Value.GetK(), Tm.ChildNodes[1].Attributes[1].Value, Tp));
        }
        /// <summary>
        /// Returns the first term whose key matches, or a default-constructed record when none
        /// does.
        /// </summary>
        public ThreeStringsAndInt GetOtherTerm( string Im) {
            LastKey = Im.GetK();
            for (int i = 0; i < Items.Count; i++) if (Items[i].Value1==LastKey) return Items[i];
            return new ThreeStringsAndInt();
        }
        /// <summary>
        /// Uses only the first key match: that record is returned if it has text in Value3 or
        /// Value2, otherwise a fresh record built from the raw input with number 0, the same as for
        /// no match.
        /// </summary>
        public ThreeStringsAndInt GetRecord(string Im) {
            LastKey = Im.GetK();
            for (int i = 0; i < Items.Count; i++) {
                if (Items[i].Value1 == LastKey) {
                    if (!Items[i].Value3.NoText()) return Items[i];
                    if (!Items[i].Value2.NoText()) return Items[i];
                    return new ThreeStringsAndInt(Im, "", 0);
                }
            } return new ThreeStringsAndInt(Im, "", 0);
        }
        /// <summary>
        /// Resolves a term by preferring Value3 over Value2, then falling back to the raw input;
        /// for example, a key with an empty Value3 and Value2 "Save" gives "Save".
        /// </summary>
        public string this[string Im] {
            get {
                LastKey = Im.GetK();
                for (int i = 0; i < Items.Count; i++) {
                    if (Items[i].Value1 == LastKey) {
                        if (!Items[i].Value3.NoText()) return Items[i].Value3;
                        if (!Items[i].Value2.NoText()) return Items[i].Value2;
                        return Im;
                    }
                } if (Returns) return Im;return "";
            }
        }
        public string MainTerm(string Im) {
            LastKey = Im.GetK();
            // Unlike the indexer, it ignores Value3 and falls back to the stored key Value1, not
            // to the raw input.
            for (int i = 0; i < Items.Count; i++) if (Items[i].Value1 == LastKey) return Items[i].Value2.NoText() ? Items[i].Value1 : Items[i].Value2;
            if (Returns) return Im; return "";
        }
        /// <summary>
        /// Replaces Value3 on the first match and keeps the key, Value2 and number.
        /// </summary>
        public void SetTerm(string Im, string NewValue) {
            LastKey = Im.GetK();
            for (int i = 0; i < Items.Count; i++)
                if (Items[i].Value1 == LastKey) {
                    Items[i] = new ThreeStringsAndInt(Items[i].Value1, Items[i].Value2, NewValue, Items[i].Number);
                    return;
                }
            // For a new key MainTerm finds no match, so Value2 becomes the key itself when Returns
            // is on and "" otherwise; for example, SetTerm("x","y") with Returns on adds
            // (GetK("x"), GetK("x"), "y", 0).
            Items.Add(new ThreeStringsAndInt(LastKey, MainTerm(LastKey), NewValue, 0));
        }
    }
    #endregion
    #region SpOptionValue
    public struct SpOptionValue {
        public int ID;
        public string Name;
        public SpOptionType OptionType;
        public SpOptionValue(string _Name, SpOptionType _OptionType) {
            ID = 0;
            Name = _Name;
            OptionType = _OptionType;
        }
        public SpOptionValue(int _ID, string _Name, SpOptionType _OptionType) {
            ID = _ID;
            Name = _Name;
            OptionType = _OptionType;
        }
    }

    /// <summary>
    /// Maps option names and numeric IDs to an SpOptionType; both searches return the first match,
    /// so duplicate names or IDs hide later entries.
    /// </summary>
    public class SpOptionTypeCollection {
        private System.Collections.Generic.List<SpOptionValue> Items;
        public SpOptionTypeCollection() {
            Items = new System.Collections.Generic.List<SpOptionValue>();
        }
        public SpOptionType this[string _name] {
            get {
                int x = GetItemIndex(_name);
                if (x > -1) return Items[x].OptionType;
                return SpOptionType.Neither;
            }
            set {
                int x = GetItemIndex(_name);
                // A new name gets ID Count + 1, so with two entries the next added name gets ID 3;
                // this can repeat an ID already set explicitly.
                if (x < 0) AddValue(_name, value);
                else Items[x] = new SpOptionValue(Items[x].ID, _name, value);
            }
        }
        public SpOptionType this[int _id] {
            get {
                int x = GetItemIndex(_id);
                if (x > -1) return Items[x].OptionType;
                return SpOptionType.Neither;
            }
            set {
                int x = GetItemIndex(_id);
                // A new ID is added with an empty name.
                if (x < 0) AddValue(_id, "", value);
                else Items[x] = new SpOptionValue(_id, Items[x].Name, value);
            }
        }

        public void AddValue(string _name, SpOptionType _op) {
            AddValue(Items.Count + 1, _name, _op);
        }

        public void AddValue(int _id, string _name, SpOptionType _op) {
            Items.Add(new SpOptionValue(_id, _name, _op));
        }

        public int GetItemIndex(string _name) {
            _name = _name.GetK();
            for (int i = 0; i < Items.Count; i++) if (Items[i].Name.GetK()==_name) return i;
            return -1;
        }

        public int GetItemIndex(int _id) {
            for (int i = 0; i < Items.Count; i++) if (Items[i].ID == _id) return i;
            return -1;
        }
    }
   
    #endregion
    #region ValuesCollections
    public class ValuesCollections {
        public string Name, Text;
        public System.Collections.Generic.List<SingleValue> Items;
        public ValuesCollections() {
            Name = ""; Text = "";
            Items = new System.Collections.Generic.List<SingleValue>();
        }
        /// <summary>
        /// A missing name yields a new SingleValue of type Text with a null value and the GetK form
        /// of the name; it is not added to Items.
        /// </summary>
        public SingleValue this[string ValueName] {
            get {
                ValueName = ValueName.GetK();
                foreach (SingleValue OBJ in Items) if (OBJ.Name.GetK() == ValueName) return OBJ;
                return new SingleValue(ValueName, ValueType.Text, null);
            }
            set {
                string st = ValueName.GetK();
                // The match uses the indexer argument, not value.Name, so the stored value may
                // carry a different name from the key used.
                for (int i = 0; i < Items.Count; i++) if (Items[i].Name.GetK() == st) { Items[i] = value; return; }
                Items.Add(value);
            }
        }
    } 
    #endregion
    #region IntAndStringCollection
    public class ThreeIntAndStringCollection {
        public System.Collections.Generic.List<ThreeIntsAndString> Items;
        public void Clear() { Items.Clear(); }
        public ThreeIntAndStringCollection() {Items = new System.Collections.Generic.List<ThreeIntsAndString>(); }
        /// <summary>
        /// Replaces every entry with the same FirstNumber and adds nothing when none matches;
        /// SetByText works the same way on Text.
        /// </summary>
        public void SetByNumber(ThreeIntsAndString Tm) {for (int i = 0; i < Items.Count; i++) if (Tm.FirstNumber == Items[i].FirstNumber) Items[i] = Tm; }
        public void SetByText(ThreeIntsAndString Tm) {
            string st = Tm.Text.GetK(); for (int i = 0; i < Items.Count; i++) if (st ==Items[i].Text.GetK()) Items[i] = Tm;
        }
        public ThreeIntsAndString? GetValue(string Tx) {Tx = Tx.GetK();
            foreach (ThreeIntsAndString OBJ in Items) if (OBJ.Text.GetK() == Tx) return OBJ; return null; }
        /// <summary>
        /// Matches on SecondNumber, not on the FirstNumber that SetByNumber uses; null means no
        /// match.
        /// </summary>
        public ThreeIntsAndString? GetValue(int Tx) { foreach (ThreeIntsAndString OBJ in Items) if (OBJ.SecondNumber == Tx) return OBJ; return null; }
        public void Add(ThreeIntsAndString Tm) {Items.Add(Tm);}
        /// <summary>
        /// The text comes first here but last in the constructor call.
        /// </summary>
        public void Add(string Tx, int N1, int N2, int N3) { Items.Add(new ThreeIntsAndString(N1, N2, N3, Tx));}
    }

    public class TowIntAndStringCollection {
        public System.Collections.Generic.List<TowIntAndString> Items;
        public void Clear() { Items.Clear(); }
        public TowIntAndStringCollection() {Items = new System.Collections.Generic.List<TowIntAndString>();        }
        public void SetByNumber(TowIntAndString Tm) { for (int i = 0; i < Items.Count; i++) if (Tm.FirstNumber == Items[i].FirstNumber) Items[i] = Tm;        }
        public void SetByText(TowIntAndString Tm) {
            string st = Tm.Text.GetK(); for (int i = 0; i < Items.Count; i++) if (st == Items[i].Text.GetK()) Items[i] = Tm; }
        public TowIntAndString? GetValue(string Tx) {
            Tx = Tx.GetK();

            foreach (TowIntAndString OBJ in Items) if (OBJ.Text.GetK() == Tx) return OBJ;
            return null;  }
        /// <summary>
        /// Collects every entry with the given SecondNumber; with no match the result is null, not
        /// an empty list.
        /// </summary>
        public System.Collections.Generic.List<TowIntAndString> GetValue(int Tx) {
            System.Collections.Generic.List<TowIntAndString> L = null;
            foreach (TowIntAndString OBJ in Items)
                if (OBJ.SecondNumber == Tx) {
                    if (L == null) L = new System.Collections.Generic.List<TowIntAndString>();
                    L.Add(OBJ);
                }
            return L;
        }
        public void Add(TowIntAndString Tm) { Items.Add(Tm); }
        public void Add(string Tx, int N1, int N2) { Items.Add(new TowIntAndString(N1, N2, Tx)); }
    } 
    #endregion
    #region IntAndDoubleCollection
    public class IntAndDoubleCollection {
        public System.Collections.Generic.List<IntAndDouble> Items;
        public IntAndDoubleCollection() { Items = new System.Collections.Generic.List<IntAndDouble>(); }
        /// <summary>
        /// A missing number reads as 0, so an unset key cannot be told apart from a stored 0;
        /// setting replaces the first match or appends.
        /// </summary>
        public double this[int Nmb] {
            get {
                foreach (IntAndDouble OBJ in Items) if (OBJ.IntKey == Nmb) return OBJ.Value;
                return 0;
            }
            set {
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i].IntKey == Nmb) { Items[i] = new IntAndDouble(Nmb, value); return; }
                Items.Add(new IntAndDouble(Nmb, value));
            }
        }
    } 
    #endregion
    #region TBView
    public class TBView {
        System.Data.DataTable Table;
        public TBView(System.Data.DataTable Dt) { Table = Dt; }
        public TBView(string Stmnt) {
            // Loads the table through Functions.GetTable using DataBase access.
            Table = Functions.GetTable(Stmnt, DataAccessingType.DataBase);
        }
        public System.Data.DataTable GetData(string Condition) {
            // The condition is a DataColumn filter expression; ToTable copies the matching rows
            // into a new table, so the result does not change when the source table changes later.
            System.Data.DataView DV = new System.Data.DataView(Table); DV.RowFilter = Condition; return DV.ToTable();
        }
    } 
    #endregion
}
