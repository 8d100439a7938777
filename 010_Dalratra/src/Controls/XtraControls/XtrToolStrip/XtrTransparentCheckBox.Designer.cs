using System.Windows.Forms;

namespace Dalratra.Controls.XtraControls.XtrToolStrip
{
    public class XtrTransparentCheckBox : CheckBox
    {
        #region Constructors
        public XtrTransparentCheckBox()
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
