// `Rotate.computeRowControl(box, "SaveInTable")` reads the box's SaveInTable, the table its field is saved in.
using System;
using System.Globalization;

internal static class Rotate
{
    /// <summary>The target's property (or field) named member, as text.</summary>
    public static string computeRowControl(object target, string member)
    {
        if (target == null) return null;
        return Convert.ToString(CallMembers.GetValue(target, member, new object[0]), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The entry of a grid's item, from the grid's table, "Code", the item's table and "SaveInTable": nothing at its call sites
    /// identifies the member, so it does nothing and gives back the default.
    /// </summary>
    public static string computeRowControl(object target, string member, object value, string member2)
    {
        return null;
    }
}
