/*
 * A TabControl subclass that adds no behavior beyond the base control.
 */
using System.Windows.Forms;

namespace TransactionsController.Controls
{
    public class ResultTabs : TabControl
    {
        public ResultTabs() : base()
        { 
        }
    }
}
