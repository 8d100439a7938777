/*
 * Pairs a flag with a ThreeStringsValues list, which is null in a default instance.
 */
using System.Collections.Generic;

public struct BoolAndThreeStrings
{
    public bool BoolValue;
    public List<ThreeStringsValues> List;
}
