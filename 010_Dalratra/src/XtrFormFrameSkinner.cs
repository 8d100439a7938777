/*
 * Subclasses the Elegant.Ui FormFrameSkinner without adding members, so all behavior comes from
 * the base class.
 */
using System.Windows.Forms;

namespace Dalratra
{
    namespace Controls
    {
        namespace Components
        {
            public class XtrFormFrameSkinner : Elegant.Ui.FormFrameSkinner
            {
                public XtrFormFrameSkinner()
                {
                }
            }
        }
    }
}
