using System.Windows.Forms;

namespace Dalratra.Controls.XtraControls.XtrToolStrip
{
    public class XtrTransparentLabel : Label
    {
        #region Constructors
        public XtrTransparentLabel()
        {
            InitializeStyles();
        }
        #endregion

        private void InitializeStyles()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
