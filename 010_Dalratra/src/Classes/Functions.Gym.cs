// Members of 010's Functions that the Gym files call and no piece declares: OrganizeIGrid (FrmSubscriptionsReport).
namespace Dalratra.Classes
{
    public partial class Functions
    {
        /// <summary>FrmSubscriptionsReport calls it on its report grid before adding its fields; nothing at its call sites shows what it does.</summary>
        public static void OrganizeIGrid(TenTec.Windows.iGridLib.iGrid Grid, bool Value)
        {
        }
    }
}
