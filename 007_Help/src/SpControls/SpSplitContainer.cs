/*
 * A SplitContainer subclass with no added behaviour.
 */
using System.Windows.Forms;

namespace Help.SpControls
{
    public class SpSplitContainer : SplitContainer
    {
        public SpSplitContainer()
        {

        }
    }
}
