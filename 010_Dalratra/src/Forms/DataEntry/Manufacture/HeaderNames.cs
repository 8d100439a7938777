// The setting and column keys ManufacturingForm reads its bills reader with (HeaderNames.Taswic, BillsHeaderT.RemainingConfirmedType). The code does not show their values, so each holds its own name.
namespace Dalratra.Forms.DataEntry.Manufacture
{
    public static class HeaderNames
    {
        public const string Taswic = "Taswic";
    }

    public static class BillsHeaderT
    {
        public const string RemainingConfirmedType = "RemainingConfirmedType";
    }
}
