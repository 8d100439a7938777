// Shared text constants, with the member Forms/DataEntry/Custumize/Tools/TableLoader.cs reads: the
// comma delimiter its name gives.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class VariousConstants
    {
        public const string DelimiterComma = ",";
    }
}
