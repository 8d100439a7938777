using System.Collections.Generic;
using Dalratra.Classes;
using Elegant.Ui;

namespace Dalratra.Controls.EnterDataXtra
{
    // Not in the tree: the handler XtrSearchClass.BeforeResultsAccepted takes (it invokes it with the arguments alone).
    public delegate void SearchEventsHandler(SearchEventsArgs e);
    /// <summary>
    /// Handlers set Cancel to stop the step; ReturnValues starts null.
    /// </summary>
    public class SearchEventsArgs
    {
        public bool Cancel = false;
        public List<StringAndDouble> ReturnValues = null;
    }
}
