/*
 * Pairs a flag with a Strings5AndInt list; copies of the struct share one list reference.
 */
using System.Collections.Generic;

public struct BoolAnd5StringsInt
{
    public bool BoolValue;
    public List<Strings5AndInt> List;
}
