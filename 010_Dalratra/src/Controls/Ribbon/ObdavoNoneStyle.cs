/*
 * A ribbon group whose window procedure drops message zero; its NoneStyleView flag starts as true.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoNoneStyle : ObdavoRibbonGroup
    {
        private bool _NoneStyleView;
        public bool NoneStyleView
        {
            get { return _NoneStyleView; }
            set { _NoneStyleView = value; }
        }

        protected override void WndProc(ref Message m)
        {
            // WM_NULL (0) returns here without reaching the base handler.
            if (m.Msg == 0) return;
            base.WndProc(ref m);
        }

        public ObdavoNoneStyle()
        {
            _NoneStyleView = true;
        }
    }
}
