using System.Collections.Generic;
using Dalratra.Classes;
using Elegant.Ui;

namespace Dalratra.Controls.EnterDataXtra
{
    public class SearchEventsArgs
    {
        public bool Cancel = false;
        public List<StringAndDouble> ReturnValues = null;
    }
}
