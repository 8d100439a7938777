// XtrDataText members that TextAutoFindLoc (DevicesControler.cs) calls on a quick-find box: xPrepareData, the data form the box
// stands on, and Set(text, asSetValue), the text put into the searcher's box (InSetValue tells the box's handlers that the
// text comes from code, as its own SetValue does).
using System.Windows.Forms;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataText
    {
        /// <summary>The data form the box stands on; null outside one.</summary>
        public Dalratra.Forms.InheritsDalratra.DataForm xPrepareData
        {
            get { return FindForm() as Dalratra.Forms.InheritsDalratra.DataForm; }
        }

        /// <summary>Puts the text in the box; with asSetValue the box's handlers take it as set from code.</summary>
        public void Set(string text, bool asSetValue)
        {
            bool old = InSetValue;
            InSetValue = asSetValue;
            Text = text;
            InSetValue = old;
        }
    }
}
