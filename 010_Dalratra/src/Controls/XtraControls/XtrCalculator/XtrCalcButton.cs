/*
 * A calculator button from Elegant.Ui that carries which CalcKey it stands for, starting at
 * CalcKey's default.
 */
using System.Windows;
using System.Windows.Forms.VisualStyles;

using Dalratra.Controls;

namespace Dalratra.Controls.XtraControls.XtrCalculator
{
    public class XtrCalcButton : Elegant.Ui.Button
    {
        internal CalcKey Kind;

        public XtrCalcButton()
        {
            Kind = default(CalcKey);
        }
    }
}
