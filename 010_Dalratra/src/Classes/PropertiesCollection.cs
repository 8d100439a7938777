/*
 * Keyed collections built on public Lists of small pair and tuple items, each found by a linear
 * scan over `Items` that ignores case and, in most methods, trims the key through
 * `Functions.CString(...).Trim()` first. The setters share one pattern: replace the first matching
 * entry in place, or append a new one when nothing matches. The getters differ on a miss. Some
 * return a default and leave the list alone, while others append a placeholder entry, so a read
 * can grow the list. Callers may also change `Items` directly, so duplicate keys can exist, and
 * every lookup then acts on the first match only.
 */
using System;
using System.Collections.Generic;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes
{
    public partial class PropertiesCollection
    {
        public List<PropertyValue> Items;
        public PropertiesCollection() { Items = new List<PropertyValue>(); }
        /// <summary>
        /// Name lookup trims both the requested name and each stored name, then compares them
        /// ordinally ignoring case. The getter returns null when nothing matches and never adds an
        /// entry.
        /// </summary>
        public object this[string PName]
        {
            get
            {
                PName = Functions.CString(PName).Trim();
                foreach (PropertyValue pr in Items)
                {
                    if (Functions.CString(pr.Name).Trim().Equals(PName, StringComparison.OrdinalIgnoreCase)) return pr.Value;
                }
                return null;
            }
            set
            {
                string pn = Functions.CString(PName).Trim();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Functions.CString(Items[i].Name).Trim().Equals(pn, StringComparison.OrdinalIgnoreCase))
                    {
                        // Replaces the whole entry rather than just its value, keeping the stored
                        // Name, Term and OpetionType so only the value changes.
                        Items[i] = new PropertyValue(Items[i].Name, Items[i].Term, Items[i].OpetionType, value);
                        return;
                    }
                }
                // A new entry uses the caller's original, untrimmed PName as both name and term,
                // with OptionType.None, so later lookups still find it after trimming.
                Items.Add(new PropertyValue(PName, PName, OptionType.None, value));
            }
        }
        /// <summary>
        /// Positional access goes straight to the List, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException; the setter keeps the entry's Name, Term and OpetionType.
        /// </summary>
        public object this[int Itx]
        {
            get { return Items[Itx].Value; }
            set { Items[Itx] = new PropertyValue(Items[Itx].Name, Items[Itx].Term, Items[Itx].OpetionType, value); }
        }
    }
    public class StringAndTowBoolCollection
    {
        public List<StringAndTowBool> Items;
        public void Clear() { Items.Clear(); }
        /// <summary>
        /// On a miss the getter returns a new item with both flags true under the trimmed key, but
        /// does not add it. A caller that changes the returned item therefore has no effect on the
        /// collection.
        /// </summary>
        public StringAndTowBool this[string ItmKey]
        {
            get
            {
                ItmKey = Functions.CString(ItmKey).Trim();
                foreach (StringAndTowBool Itm in Items)
                    if (Itm.Key.Equals(ItmKey, StringComparison.OrdinalIgnoreCase)) return Itm;
                return new StringAndTowBool() { Bool1 = true, Bool2 = true, Key = ItmKey };
            }
        }
        /// <summary>
        /// Unlike the indexer, IndexOf does not trim, so " a " will not match a stored "a"; only
        /// case is ignored.
        /// </summary>
        public int IndexOf(string Txt)
        {
            for (int I = 0; I < Items.Count; I++)
            {
                if (Items[I].Key.Equals(Txt, StringComparison.OrdinalIgnoreCase)) return I;
            }
            return -1;
        }
        /// <summary>
        /// Adding an existing key replaces the whole entry at its index, so AddItem never creates a
        /// duplicate through its own call. The new item is returned either way.
        /// </summary>
        public StringAndTowBool AddItem(string ItemKey, bool Bool1, bool Bool2)
        {
            StringAndTowBool NItem = new StringAndTowBool();
            NItem.Key = ItemKey; NItem.Bool1 = Bool1; NItem.Bool2 = Bool2;
            int I= IndexOf(ItemKey);
            if (I>-1) Items[I] = NItem; else Items.Add(NItem);
            return NItem;
        }
        public StringAndTowBoolCollection() { Items = new List<StringAndTowBool>(); }
    }
    public class TowIntValueCollection
    {
        public List<IntAndInt> Items;
        /// <summary>
        /// Value that the getter stores and returns for a key it has not seen yet; the constructor
        /// sets it to 0.
        /// </summary>
        public int DfaultIntValue;
        public void Clear() { Items.Clear(); }
        public TowIntValueCollection() { DfaultIntValue = 0; Items = new List<IntAndInt>(); }
        /// <summary>
        /// Reading a missing key is not side-effect free. With DfaultIntValue = 5, reading [7] on
        /// an empty list appends {7, 5} and returns 5, so Count becomes 1.
        /// </summary>
        public int this[int TxtKy]
        {
            get
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    if (Items[I].IntKey == TxtKy) return Items[I].IntValue;
                }
                IntAndInt Nitm = new IntAndInt();
                Nitm.IntKey = TxtKy; Nitm.IntValue = DfaultIntValue;
                Items.Add(Nitm);
                return Nitm.IntValue;
            }
            set
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    if (Items[I].IntKey == TxtKy) { AssingToItem(Items[I], value, I); return; }
                }
                IntAndInt Nitm = new IntAndInt();
                Nitm.IntKey = TxtKy; Nitm.IntValue = value;
                Items.Add(Nitm);
            }
        }
        /// <summary>
        /// Sets the value on the item, then stores it back at index III, so the list slot holds the
        /// updated item whatever kind of type IntAndInt is.
        /// </summary>
        private void AssingToItem(IntAndInt Itm, int Newvlu, int III) { Itm.IntValue = Newvlu; Items[III] = Itm; }
    }
    public class StringAndBoolCollection
    {
        public List<StringAndBool> Items;
        /// <summary>
        /// Matches on StringValue after trimming both sides, ignoring case.
        /// </summary>
        public bool KeyExists(string FIm)
        {
            FIm = Functions.CString(FIm).Trim();
            foreach (StringAndBool a in Items)
            {
                if (Functions.CString(a.StringValue).Trim().Equals(FIm, StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }
        public StringAndBool AddItem(string Vlu, bool Bl)
        {
            StringAndBool a = new StringAndBool();
            a.StringValue = Vlu; a.BoolValue = Bl;
            Items.Add(a);
            return a;
        }
        /// <summary>
        /// Gets And Remove Item
        /// </summary>
        /// <param name="Itm">The String Value Of Item</param>
        public StringAndBool GetAndRemove(string Itm)
        {
            // On a miss the method returns this fresh item with none of its fields set here, and
            // the list is unchanged. On a hit it returns a new item carrying the removed entry's
            // string and flag.
            StringAndBool A = new StringAndBool();
            for (int i = 0; i < Items.Count; i++)
            {
                // This comparison does not trim, unlike KeyExists and the indexer. Only the first
                // match is removed.
                if (Items[i].StringValue.Equals(Itm, StringComparison.OrdinalIgnoreCase))
                {
                    A.BoolValue = Items[i].BoolValue;
                    A.StringValue = Items[i].StringValue;
                    Items.RemoveAt(i);
                    return A;
                }
            }
            return A;
        }
        /// <summary>
        /// The getter returns false both for a missing key and for a key stored with false.
        /// KeyExists is the way to tell these apart.
        /// </summary>
        public bool this[string Itm]
        {
            get
            {
                Itm = Functions.CString(Itm).Trim();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Itm.Equals(Functions.CString(Items[i].StringValue).Trim(), StringComparison.OrdinalIgnoreCase)) return this[i];
                }
                return false;
            }
            set
            {
                string itm = Functions.CString(Itm).Trim();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (itm.Equals(Functions.CString(Items[i].StringValue).Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        this[i] = value;
                        return;
                    }
                }
                // A new key is stored as the caller passed it, untrimmed. Later lookups still find
                // it because they trim the stored string too.
                AddItem(Itm, value);
            }
        }
        public bool this[int Itm]
        {
            get
            {
                return Items[Itm].BoolValue;
            }
            // Builds a new item that keeps the stored string and carries only the new flag, then
            // puts it in the same slot.
            set
            {
                StringAndBool SB = new StringAndBool();
                SB.StringValue = Items[Itm].StringValue; SB.BoolValue = value;
                Items[Itm] = SB;
            }
        }
        public StringAndBoolCollection() { Items = new List<StringAndBool>(); }
    }
    public partial class TowStringsValueCollection
    {
        public List<TowStringsValue> Items;
        public void Add(string K1, string K2) { Items.Add(new TowStringsValue(K1, K2)); }
        /// <summary>
        /// IndexOfValue1 and IndexOfValue2 search the first or second string of each pair after
        /// trimming, ignoring case, and return -1 when nothing matches.
        /// </summary>
        public int IndexOfValue1(string FKy)
        {
            FKy = Functions.CString(FKy).Trim();
            for (int I = 0; I < Items.Count; I++)
            {
                if (Functions.CString(Items[I].Value1).Trim().Equals(FKy, StringComparison.OrdinalIgnoreCase)) return I;
            }
            return -1;
        }
        public int IndexOfValue2(string FKy)
        {
            FKy = Functions.CString(FKy).Trim();
            for (int I = 0; I < Items.Count; I++)
            {
                if (Functions.CString(Items[I].Value2).Trim().Equals(FKy, StringComparison.OrdinalIgnoreCase)) return I;
            }
            return -1;
        }
        public void Clear() { Items.Clear(); }
        /// <summary>
        /// Builds each pair again from its two strings, so changing Items in the clone does not
        /// change the original list.
        /// </summary>
        public TowStringsValueCollection Clone()
        {
            TowStringsValueCollection FL = new TowStringsValueCollection();
            foreach (TowStringsValue a in Items) FL.Items.Add(new TowStringsValue(a.Value1, a.Value2));
            return FL;
        }
        public TowStringsValueCollection() { Items = new List<TowStringsValue>(); }
        /// <summary>
        /// The string indexer matches Value1 exactly apart from case, with no trimming. On a miss
        /// the getter returns "" and adds nothing.
        /// </summary>
        public string this[string TxtKy]
        {
            get
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    if (Items[I].Value1.Equals(TxtKy, StringComparison.OrdinalIgnoreCase)) return Items[I].Value2;
                }
                TowStringsValue Nitm = new TowStringsValue();
                Nitm.Value1 = TxtKy; Nitm.Value2 = "";
                return Nitm.Value2;
            }
            set
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    // An existing Value1 keeps its stored spelling and only Value2 changes.
                    if (Items[I].Value1.Equals(TxtKy, StringComparison.OrdinalIgnoreCase)) { Items[I] = new TowStringsValue(Items[I].Value1, value); return; }
                }
                TowStringsValue Nitm = new TowStringsValue();
                Nitm.Value1 = TxtKy; Nitm.Value2 = value;
                Items.Add(Nitm);
            }
        }
        /// <summary>
        /// A missing key yields a detached pair of two empty strings, not null.
        /// </summary>
        public TowStringsValue GetByValue1(string Vl)
        {
            for (int I = 0; I < Items.Count; I++)
            {
                if (Items[I].Value1.Equals(Vl, StringComparison.OrdinalIgnoreCase)) { return Items[I]; }
            }
            return new TowStringsValue("", "");
        }
    }
    public class StringAndDouble6Collection
    {
        public List<String2Double6> Items;
        public void Clear() { Items.Clear(); }
        public StringAndDouble6Collection() { Items = new List<String2Double6>(); }
        /// <summary>
        /// The one-key form reads and writes slot 0, which the switch below maps to Number1.
        /// </summary>
        public double this[string TxtKy]
        {
            get
            {
                return this[TxtKy, 0];
            }
            set
            {
                this[TxtKy, 0] = value;
            }
        }

        /// <summary>
        /// NID chooses which of the six numbers to use. The values 2 through 6 pick Number2 through
        /// Number6, and any other value, such as 0, 1, 7 or a negative number, falls to Number1.
        /// </summary>
        public double this[string TxtKy, int NID]
        {
            get
            {
                TxtKy = Functions.CString(TxtKy).Trim();
                for (int I = 0; I < Items.Count; I++)
                {
                    if (Items[I].Text1.Equals(TxtKy, StringComparison.OrdinalIgnoreCase))
                    {
                        switch (NID)
                        {
                            case 6: return Items[I].Number6;
                            case 5: return Items[I].Number5;
                            case 4: return Items[I].Number4;
                            case 3: return Items[I].Number3;
                            case 2: return Items[I].Number2;
                            default: return Items[I].Number1;
                        }
                        
                    }
                }
                // On a miss the getter appends an entry for the trimmed key and returns 0, so a
                // read can grow Items.
                String2Double6 Nitm = new String2Double6(TxtKy, "");
                Items.Add(Nitm);
                return 0;
            }
            set
            {
                TxtKy = Functions.CString(TxtKy).Trim();
                for (int I = 0; I < Items.Count; I++)
                {
                    if (Items[I].Text1.Equals(TxtKy, StringComparison.OrdinalIgnoreCase))
                    {
                        AssingToItem(Items[I], value,I, NID);
                        return;
                    }
                }
                // A new entry gets its number set before it is appended. Passing -1 as the index
                // tells AssingToItem not to write into a slot that does not exist yet.
                String2Double6 Nitm = new String2Double6(TxtKy, "");
                AssingToItem(Nitm, value,-1, NID);
                Items.Add(Nitm);
            }
        }
        private void AssingToItem(String2Double6 Itm, double Newvlu,int IID, int NID)
        {
            switch (NID)
            {
                case 6: Itm.Number6 = Newvlu; break;
                case 5: Itm.Number5 = Newvlu; break;
                case 4: Itm.Number4 = Newvlu; break;
                case 3: Itm.Number3 = Newvlu; break;
                case 2: Itm.Number2 = Newvlu; break;
                default: Itm.Number1 = Newvlu; break;
            }
            // Only a real index is written back. A negative IID means the item is not yet in the
            // list.
            if (IID >= 0) Items[IID] = Itm;
        }
    }
    public class StringAndDoubleCollection
    {
        public List<StringAndDouble> Items;
        public void Clear() { Items.Clear(); }
        public StringAndDoubleCollection() { Items = new List<StringAndDouble>(); }
        /// <summary>
        /// Keys are compared ignoring case with no trimming. As with TowIntValueCollection, reading
        /// a missing key appends it with value 0.
        /// </summary>
        public double this[string TxtKy]
        {
            get
            {
                for (int I = 0; I < Items.Count; I++)
                {
                    if (Items[I].Txt.Equals(TxtKy, StringComparison.OrdinalIgnoreCase)) return Items[I].Value;
                }
                StringAndDouble Nitm = new StringAndDouble();
                Nitm.Txt = TxtKy; Nitm.Value = 0;
                Items.Add(Nitm);
                return Nitm.Value;
            }
            set
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    if (Items[I].Txt.Equals(TxtKy, StringComparison.OrdinalIgnoreCase)) { AssingToItem(Items[I], value, I); return; }
                }
                StringAndDouble Nitm = new StringAndDouble();
                Nitm.Txt = TxtKy; Nitm.Value = value;
                Items.Add(Nitm);
            }
        }
        /// <summary>
        /// Writes the new value and then stores the item back at III, so the list slot holds the
        /// change.
        /// </summary>
        private void AssingToItem(StringAndDouble Itm, double Newvlu, int III)
        {
            Itm.Value = Newvlu;
            Items[III] = Itm;
        }
    }
    public class StringAndObjectCollection
    {
        public string Name;
        public List<StringAndObjectCollection> RelatedItems;
        public List<StringAndObject> Items;
        /// <summary>
        /// Stored as an ordinary item under the key "Accepted", so it also shows up in Items and in
        /// Count, and it is read back through Functions.CBoolean.
        /// </summary>
        public bool Accepted { get { return GetBoolean("Accepted"); } set { this["Accepted"] = value; } }
        public void Clear() { Items.Clear(); }
        /// <summary>
        /// Copies Name and rebuilds each name/value pair, but leaves RelatedItems null as set by
        /// the constructor. Each value object is passed along as is and is not cloned here.
        /// </summary>
        public StringAndObjectCollection NormalClone()
        {
            StringAndObjectCollection CD = new StringAndObjectCollection();
            CD.Name = Name;
            foreach (StringAndObject a in Items) CD.Items.Add(new StringAndObject(a.Name, a.Value));
            return CD;
        }
        /// <summary>
        /// Like NormalClone, but also rebuilds the related collections by calling CompleteClone on
        /// each one, so the whole tree of named sub-collections is copied level by level.
        /// </summary>
        public StringAndObjectCollection CompleteClone()
        {
            StringAndObjectCollection ReO = new StringAndObjectCollection();
            ReO.Name = Name;
            foreach (StringAndObject a in Items) ReO.Items.Add(new StringAndObject(a.Name, a.Value));
            if (RelatedItems != null)
            {
                ReO.RelatedItems = new List<StringAndObjectCollection>();
                foreach (StringAndObjectCollection a in RelatedItems) ReO.RelatedItems.Add(a.CompleteClone());
            }
                return ReO;
        }
        public StringAndObjectCollection GetRelatedItem(string ImName)
        {
            if (RelatedItems != null)
            {
                ImName = Functions.CString(ImName).Trim();
                foreach (StringAndObjectCollection A in RelatedItems)
                {
                    if (Functions.CString(A.Name).Trim().Equals(ImName, StringComparison.OrdinalIgnoreCase)) return A;
                }
            }
            return null;
        }
        /// <summary>
        /// Finds an existing related collection by trimmed name, ignoring case, and replaces it.
        /// Otherwise it appends a null slot and fills it. Only in that new case is Vlu renamed to
        /// ImName. On a replace, Vlu keeps whatever Name it already had.
        /// </summary>
        public void SetRelatedItem(StringAndObjectCollection Vlu, string ImName)
        {
            if (RelatedItems == null) RelatedItems = new List<StringAndObjectCollection>();
            string FN = Functions.CString(ImName).Trim();
            int III = -1;
            for (int I = 0; I < RelatedItems.Count; I++)
            {
                if (Functions.CString(RelatedItems[I].Name).Trim().Equals(FN, StringComparison.OrdinalIgnoreCase)) { III = I; break; }
            }
            if (III < 0)
            {
                III = RelatedItems.Count;
                RelatedItems.Add(null);
                Vlu.Name = ImName;
            }
            RelatedItems[III] = Vlu;
        }
        public StringAndObjectCollection()
        {
            Name = "";
            RelatedItems = null; 
            Items = new List<StringAndObject>(); 
        }
        /// <summary>
        /// Text values are quoted with each single quote doubled, so it's becomes 'it''s'. When
        /// Functions.NoText reports no text, the result is the bare string 0.
        /// </summary>
        public string GetSaveValueForString(string kY) { object a = this[kY]; if (Functions.NoText(a)) return "0"; else return "'" + Functions.CString(a).Replace("'", "''") + "'"; }
        /// <summary>
        /// Empty input gives the literal null. Otherwise the value goes through Functions.CNumber
        /// and double.ToString(), which formats with the current culture.
        /// </summary>
        public string GetSaveValueForNumber(string kY) { object a = this[kY]; if (Functions.NoText(a)) return "null"; else { double nb = Functions.CNumber(a); return nb.ToString(); } }
        public int GetInt(string kY) { return Functions.CInt(this[kY]); }
        public double GetDouble(string kY) { return Functions.CNumber(this[kY]); }
        public string GetString(string kY) { return Functions.CString(this[kY]); }
        public bool GetBoolean(string kY) { return Functions.CBoolean(this[kY]); }

        /// <summary>
        /// This is the List's allocated capacity, not the number of items; use Count for that.
        /// </summary>
        public int Capacity { get { return Items.Capacity; } }
        public int Count { get { return Items.Count; } }
        /// <summary>
        /// Keys here are matched by lowering both sides and trimming, not by an ordinal comparison
        /// that ignores case. A miss returns a detached item with the given key, a null value and
        /// ValueType None.
        /// </summary>
        public StringAndObject GetItem(string kY)
        {
            string F = Functions.CString(kY).Trim().ToLower();
            foreach (StringAndObject a in Items)
            {
                if (F.Equals(Functions.CString(a.Name).Trim().ToLower())) return a;
            }
            return new StringAndObject(kY, null) { ValueType = XtrColType.None };
        }
        public object this[string kY]
        {
            get
            {
                string F = Functions.CString(kY).Trim().ToLower();
                foreach (StringAndObject a in Items)
                {
                    if (F.Equals(Functions.CString(a.Name).Trim().ToLower())) return a.Value;
                }
                return null;
            }
            // Replacing an entry stores the caller's key exactly as given, while a new entry goes
            // through AddItem, which stores it trimmed and lowercased. So a name's stored spelling
            // depends on whether it already existed.
            set
            {
                string itm = Functions.CString(kY).Trim().ToLower();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Functions.CString(Items[i].Name).Trim().ToLower().Equals(itm))
                    {
                        Items[i] = new StringAndObject(kY, value);
                        return;
                    }
                }
                AddItem(kY, value);
            }
        }


        public int IndexOf(string kY)
        {
            string F = Functions.CString(kY).Trim().ToLower();
            for (int i = 0; i < Items.Count; i++)
            {
                if (Functions.CString(Items[i].Name).Trim().ToLower().Equals(F))
                {
                   return i;
                }
            }
            return - 1;
        }

        /// <summary>
        /// Keys are trimmed and lowercased on insert, which is why every lookup in this class
        /// lowers the search key before comparing.
        /// </summary>
        private void AddItem(string iK, object Vl) { Items.Add(new StringAndObject(Functions.CString(iK).Trim().ToLower(), Vl)); }
    }
    public class StringsAndControlCollection
    {
        public List<StringAndControl> Items;
        public void Clear() { Items.Clear(); }
        /// <summary>
        /// Returns new entries grouped by value. The distinct trimmed values are sorted with the
        /// default string comparer, then every item matching each value is added in its list order.
        /// Each control is cast to System.Windows.Forms.Control as it is copied.
        /// </summary>
        public List<StringAndControl> Order()
        {
            List<StringAndControl> V = new List<StringAndControl>();
            List<string> I3 = new List<string>();
            foreach (StringAndControl A in Items)
            {
                if (I3.IndexOf(Functions.CString(A.Value).Trim()) < 0) I3.Add(Functions.CString(A.Value).Trim());
            }
            I3.Sort();
            foreach (string iS in I3)
            {
                foreach (StringAndControl asd in GetByValue(iS))
                    V.Add(new StringAndControl(asd.Value, (System.Windows.Forms.Control)asd.Control));
            }
            return V;
        }
        /// <summary>
        /// Matches the trimmed Value of each item against c, ignoring case, and returns the items
        /// themselves, not copies.
        /// </summary>
        private List<StringAndControl> GetByValue(string c)
        {
            List<StringAndControl> a = new List<StringAndControl>();
            foreach (StringAndControl A in Items)
            {
                if (Functions.CString(A.Value).Trim().Equals(c, StringComparison.OrdinalIgnoreCase)) a.Add(A);
            }
            return a;
        }
        /// <summary>
        /// Always appends, even when the value already exists, so one value can hold several
        /// controls.
        /// </summary>
        public void AddItems(string vlu, System.Windows.Forms.Control nCr) { Items.Add(new StringAndControl(vlu, nCr)); }
        public StringsAndControlCollection() { Items = new List<StringAndControl>(); }
        /// <summary>
        /// On a miss the getter appends an entry with that key and no control and returns null, so
        /// a read can grow Items. Keys are compared ignoring case, without trimming.
        /// </summary>
        public System.ComponentModel.Component this[string TxtKy]
        {
            get
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    if (Items[I].Value.Equals(TxtKy, StringComparison.OrdinalIgnoreCase)) return Items[I].Control;
                }
                StringAndControl Nitm = new StringAndControl();
                Nitm.Value = TxtKy;
                Items.Add(Nitm);
                return null;
            }
            set
            {
                int I = 0;
                for (; I < Items.Count; I++)
                {
                    if (Items[I].Value.Equals(TxtKy, StringComparison.OrdinalIgnoreCase)) { AssingToItem(Items[I], value, I); return; }
                }
                StringAndControl Nitm = new StringAndControl();
                Nitm.Value = TxtKy; Nitm.Control = value;
                Items.Add(Nitm);
            }
        }
        /// <summary>
        /// Sets the control and writes the item back at index III, the same write-back pattern used
        /// by the other collections here.
        /// </summary>
        private void AssingToItem(StringAndControl Itm, System.ComponentModel.Component Newvlu, int III) { Itm.Control = Newvlu; Items[III] = Itm; }
    }
}
