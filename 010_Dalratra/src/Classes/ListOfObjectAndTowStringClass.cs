/*
 * A list of TowStringsAndObject entries that also carries one object Value and an integer ID,
 * which start as null and 0.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public class ListOfObjectAndTowStringClass : List<TowStringsAndObject>
    {
        public Object Value;
        public int ID;

        public ListOfObjectAndTowStringClass()
            : base()
        {
            Value = null;
            ID = 0;
        }

    }





}
