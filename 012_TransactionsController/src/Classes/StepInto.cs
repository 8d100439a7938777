/*
 * Holds one wizard step: the caption for the Next button and the controls shown during that step.
 */
using System.Windows.Forms;

namespace TransactionsController.Classes
{
    public struct StepInto
    {
        public string NextText;
        public Control[] Controls;
        public StepInto(string NxtTxt, Control[] Ctrls)
        {
            NextText = NxtTxt;
            Controls = Ctrls;
        }
    }
}
