namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class FieldsUser
    {
        public const string NamePhoto = "NamePhoto";
        public const string TypeInGridImages = "TypeInGridImages";
    }
}
