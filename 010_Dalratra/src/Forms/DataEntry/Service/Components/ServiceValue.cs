/*
 * Holds one service value result: an ID taken from the constructor argument, an image that starts
 * null, and a property collection created empty.
 */
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Service.Components
{
    /// <summary>
    /// Servie value result
    /// </summary>
    public struct ServiceValue
    {
        public string ValueID;
        public Image ValueImage;
        public StringAndObjectCollection Properties;
        public ServiceValue(string ValueName)
        {
            ValueImage = null;
            ValueID = ValueName;
            Properties = new StringAndObjectCollection();
        }
    }
}
