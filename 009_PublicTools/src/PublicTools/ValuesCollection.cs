using System;
using System.Collections.Generic;

namespace PublicTools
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
                if (Items.Count > 0)
                {
                    return Items[0].Value;
                }
                else
                {
                    return null;
                }
            }
        }

        public object this[string Vl1]
        {
            get
            {
                foreach (StringAndObject e in Items)
                {
                    if (e.Name.ToLower() == Vl1.ToLower())
                    {
                        return e.Value;
                    }
                }

                return null;
            }
            set
            {
                string MyName = Vl1.ToLower();
                for (int I = 0; I < Items.Count; I++)
                {
                    if (Items[I].Name.ToLower() == MyName)
                    {
                        Items[I] = new StringAndObject(Vl1, value);
                        return;
                    }
                }

                Items.Add(new StringAndObject(Vl1, value));
            }
        }
    }

#if SECOND_COPY // a second copy: the fuller one is TransactionsController.Classes.StringAndTypeCollection (012)
    public class StringAndTypeCollection
    {
        public List<StringAndType> Items;
        public StringAndTypeCollection()
        {
            Items = new List<StringAndType>();
        }

        public StringAndType this[string Im]
        {
            get
            {
                Im = Im.ToLowerInvariant();
                foreach (StringAndType eIm in Items)
                {
                    if (eIm.Name.ToLowerInvariant() == Im)
                    {
                        return eIm;
                    }
                }

                return new StringAndType("", typeof(string));
            }
        }

        public void Add(StringAndType Im)
        {
            Items.Add(Im);
        }
    }
#endif
}
