// EnterNumberData.TextAlignChanged: FormDataEntry.SetupAndEvents looks an AutoNumber record up on it (OnNumberAutoEntered).
using System;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterNumberData
    {
        // Nothing shows what raises it besides Enter (handled by KeyDown), so nothing does (README).
        public event EventHandler TextAlignChanged;
    }
}
