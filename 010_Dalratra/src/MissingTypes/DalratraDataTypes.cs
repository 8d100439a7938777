// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the members used; numbers only where the code shows them.
namespace Dalratra.Forms.DataEntry
{
    public enum DalratraDataTypes
    {
        String,
        // RestaurantAdministration's designer sets it on its number searches (as XtrDataType.Integer, the same property's type).
        Integer,
    }
}
