/*
 * Holds a list of StringAndInt items that starts empty. The constructor's argument is not stored.
 */
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Controls.SpControls
{
    public class QuickDetailsColsInfo
    {
        public List<StringAndInt> Items;

        public QuickDetailsColsInfo(int Tb)
        {
            Items = new List<StringAndInt>();
        }
    }
}
