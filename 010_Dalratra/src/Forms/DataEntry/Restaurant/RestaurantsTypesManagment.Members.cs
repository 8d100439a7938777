// Member of RestaurantsTypesManagment (Forms/DataEntry/Restaurant) that SaveTabs calls and no piece declares.
namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantsTypesManagment
    {
        // SaveTabs calls it with the type's guide when a project is picked: nothing at its call sites shows what it does.
        private void CopyOutletProducts(string Guide)
        {
        }
    }
}
