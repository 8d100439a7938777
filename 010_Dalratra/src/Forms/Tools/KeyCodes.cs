// FrmTabView asks whether Ctrl or Shift is down.
using System.Windows.Forms;

namespace Dalratra.Forms.Tools
{
    internal static class KeyCodes
    {
        public static bool IsCtrlKey(KeyEventArgs e) { return e.Control; }
        public static bool IsShiftKey(KeyEventArgs e) { return e.Shift; }
    }
}
