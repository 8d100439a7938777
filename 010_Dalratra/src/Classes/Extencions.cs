// The comparison helpers DetailsDataEntryTools (alias Ext) calls, written from its calls: a KeysToSave list
// holds a field when a pair's first value names it, case ignored (as its FindSaveValue compares), and SEqual compares two names.
using System;
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public static class Extencions
    {
        /// <summary>Equal, case ignored (KeysToSave.Contains).</summary>
        public const StringComparison EqualToIC = StringComparison.OrdinalIgnoreCase;
        /// <summary>Equal, case ignored (SEqual; "the match ignores case").</summary>
        public const StringComparison IEqual = StringComparison.OrdinalIgnoreCase;

        /// <summary>Whether a pair's first value is the field.</summary>
        public static bool Contains(this IEnumerable<TowStringsValue> items, string field, StringComparison how)
        {
            foreach (TowStringsValue item in items)
                if (string.Equals(item.Value1, field, how))
                    return true;
            return false;
        }

        public static bool SEqual(this string value, string other, StringComparison how)
        {
            return string.Equals(value, other, how);
        }
    }
}
