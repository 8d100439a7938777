/*
 * Stores two flags per integer key in a list and looks them up by linear search. SetValue keeps
 * one entry per key, and lookups of an absent key give all-false flags.
 */
namespace Dalratra.Classes
{
    using System.Collections.Generic;

    public class IntAndBoolsCollection
    {
        public List<IntAndBools> Items;

        public IntAndBoolsCollection()
        {
            this.Items = new List<IntAndBools>();
        }

        /// <summary>
        /// bIx picks the flag: 1 gives Bool1, 2 gives Bool2, and any other value gives false.
        /// </summary>
        public bool this[int Ix, int bIx]
        {
            get
            {
                IntAndBools items = this.GetItem(Ix);
                switch (bIx)
                {
                    case 1:
                        return items.Bool1;

                    case 2:
                        return items.Bool2;

                    default:
                        return false;
                }
            }
        }

        public void Clear()
        {
            this.Items.Clear();
        }

        /// <summary>
        /// GetItem returns the first entry with a matching Number. When none matches, it builds an
        /// all-false entry that is not added to Items.
        /// </summary>
        public IntAndBools GetItem(int Ix)
        {
            foreach (IntAndBools bools in this.Items)
            {
                if (bools.Number == Ix)
                {
                    return bools;
                }
            }
            return new IntAndBools(Ix,false,false);
        }

        /// <summary>
        /// An existing key has its whole entry replaced, and a new key is appended, so repeated
        /// calls never duplicate a key.
        /// </summary>
        public void SetValue(int Ix, bool B1, bool B2)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (this.Items[i].Number == Ix)
                {
                    this.Items[i] = new IntAndBools(Ix, B1, B2);
                    return;
                }
            }
            this.Items.Add(new IntAndBools(Ix, B1, B2));
        }
    }
}
