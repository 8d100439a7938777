// The fixed key names RefinementCards saves its description under (KeysToSave[fldDesc] = FixedParameters.Values.Values).
// Their values are not in the tree, so each holds its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class FixedParameters
    {
        public static readonly ValueNames Values = new ValueNames();

        public sealed class ValueNames
        {
            public readonly string Values = "Values";
        }
    }
}
