// CtlsObjMgr.Catch_All_KeyDown_Events(form), which SerialsForm's constructor calls on itself.
using System.Windows.Forms;

namespace Dalratra.Controls
{
    public static class CtlsObjMgr
    {
        // nothing at its call sites shows what it does (what is done with the caught keys).
        public static void Catch_All_KeyDown_Events(Control form)
        {
        }
    }
}
