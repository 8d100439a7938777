/*
 * Keeps an ordered list of name and value pairs and looks names up without regard to case,
 * comparing uppercased names one by one from the start.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public class ValuesCollection
    {
        public List<StringAndObject> Items;
        public ValuesCollection()
        {
            Items = new List<StringAndObject>();
        }

        public void AddItem(string Vl1, object Vl2)
        {
            Items.Add(new StringAndObject(Vl1, Vl2));
        }

        public int Count
        {
            get { return Items.Count; }
        }
        public object Value 
        {
            get 
            {
                // Gives the first item's value, or null when the list is empty.
                if (Items.Count>0) return Items[0].Value;
                else return null;
            }
        }

        public Object this[string Vl1]
        {
            get 
            {
                Vl1 = Vl1.ToUpper();
                foreach (StringAndObject sao in Items)
                {
                    if (sao.Name.ToUpper() == Vl1) return sao.Value ;
                }
                return null;
            }
            // Replaces the first entry whose name matches, keeping its position but storing the
            // name as given here, so this["AGE"] = 6 after AddItem("Age", 5) leaves one item named
            // AGE. An unknown name is appended; AddItem never checks for duplicates, and the
            // getter returns only the first.
            set 
            {
                string Datapos = Vl1.ToUpper();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Name.ToUpper() == Datapos)
                    {
                        Items[i] = new StringAndObject(Vl1, value);
                        return;
                    }

                }
                Items.Add(new StringAndObject(Vl1, value));
           
            }
        }
    }
}
