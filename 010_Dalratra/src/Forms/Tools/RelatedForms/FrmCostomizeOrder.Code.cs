// FrmCostomizeOrder's Code.EndNumber: the name a new group node gets (AddNewGroup) and a saved node gets when the buttons are
// named automatically (SaveNode), which its children record as their parent; so each read gives a new number.
namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmCostomizeOrder
    {
        private static class Code
        {
            // Seeded from the clock (in seconds), so numbers handed out in an earlier run are not handed out again.
            private static long last = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerSecond;

            public static long EndNumber
            {
                get { return ++last; }
            }
        }
    }
}
