namespace Dalratra.Forms.DataEntry
{
    public enum DalratraDataTypes
    {
        String,
        // RestaurantAdministration's designer sets it on its number searches (as XtrDataType.Integer, the same property's type).
        Integer,
    }
}
