/*
 * Stores name/value pairs in insertion order with case-insensitive lookup. AddItem appends
 * duplicates unchecked, so the getter returns the first match. The setter replaces the first match
 * under the new name's casing, or appends if there is none.
 */
using System.Collections.Generic;
namespace DataShareLibrary {
	public class ValuesCollection {
		public List<StringAndObject> Items;
		public ValuesCollection() {
			Items = new List<StringAndObject>();
		}
		public void AddItem(string Vl1, object Vl2) {
			Items.Add(new StringAndObject(Vl1, Vl2));
		}
		public int Count { get { return Items.Count; } }
		public object Value {
			get { if (Items.Count > 0) return Items[0].Value; else return null; }
		}
		public object this[string Vl1] {
			set {
				var Lw = Vl1.ToLower();
				for (int i = 0; i < Items.Count; i++) {
					if (Items[i].Name.ToLower() == Lw) { Items[i] = new StringAndObject(Vl1, value); return; }
				}
				Items.Add(new StringAndObject(Vl1, value));
			}
			get {
				Vl1 = Vl1.ToLower();
				foreach (StringAndObject A in Items) {
					if (A.Name.ToLower() == Vl1) return A.Value;
				} return null;
			}
		}
	}
}
