// Functions_GetFieldValues asks whether a control's type name is one of a group of names.
using System;

namespace Dalratra.Classes
{
    internal static class BL
    {
        public static bool InGroups(string name, params string[] group)
        {
            return Array.IndexOf(group, name) >= 0;
        }
    }
}
