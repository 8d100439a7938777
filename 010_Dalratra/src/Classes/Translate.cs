// Translate.ReGenerateList(form), which SerialsForm's constructor calls on itself before anything else.
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class Translate
    {
        // nothing at its call sites shows what it does (which list is made again for the form).
        public static void ReGenerateList(Control form)
        {
        }
    }
}
