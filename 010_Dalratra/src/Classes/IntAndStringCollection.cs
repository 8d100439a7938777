/*
 * Maps integer IDs to strings by searching a list of pairs linearly, returning the first match on
 * read and appending or overwriting on write.
 */
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public class IntAndStringCollection
    {
        public List<IntAndString> Items;

        public IntAndStringCollection()
        {
            Items = new List<IntAndString>();
        }

        public string this[int ID]
        {

            get
            {
                foreach (IntAndString i in Items)
                {
                    if (i.IntValue == ID)
                        return i.StringValue;
                }
                // An absent ID reads as an empty string, so it cannot be told apart from a stored
                // empty value.
                return "";
            }

            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].IntValue == ID)
                    {
                        // Overwrites the first pair with this ID in its list position, so the
                        // order is kept and only new IDs are appended.
                        Items[i] = new IntAndString(ID, value);
                        return;
                    }
                }
                Items.Add(new IntAndString(ID, value));
            }

        }
 
    }
}
