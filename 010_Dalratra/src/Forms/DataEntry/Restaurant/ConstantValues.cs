namespace Dalratra.Forms.DataEntry.Restaurant
{
    public static class ConstantValues
    {
        public const string Captions = "Captions";
        public const string BondEntry = "BondEntry";
        public const string Connector = "'";
    }
}
