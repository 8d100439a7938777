// RestaurantsTypesManagment names a new menu tab with Maschinen.GetNewId(), a key no other tab has
// (OperationsTypes names its new tabs the same way, with a new GUID).
using System;

namespace Dalratra.Classes
{
    public static class Maschinen
    {
        /// <summary>A new key for a new tab: a new GUID, as OperationsTypes.OnNewTapAdded gives.</summary>
        public static string GetNewId()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
