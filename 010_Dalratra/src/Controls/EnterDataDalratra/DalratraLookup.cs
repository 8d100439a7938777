// The lookup kind of XtrDataCombo.LookupType; RestaurantAdministration's designer sets None, the one value the code names.
namespace Dalratra.Controls.EnterDataDalratra
{
    public enum DalratraLookup
    {
        None
    }
}
