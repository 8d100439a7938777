/*
 * Bundles a list of form controls with a name, a card type and two text values. Both constructors
 * copy one text into TextValue01 and TextValue02 and keep a reference to the given list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public class DesignMainValue
    {
        public List<Control> Controls;
        public string Name;
        public int CardType = 0;
        public string TextValue01, TextValue02 ;

        public DesignMainValue(string CardName, int ForCardType, string Txt01, List<Control> Items)
        {
            Controls = Items;
            TextValue01 = TextValue02 = Txt01;
            Name = CardName;
            CardType = ForCardType;
        }

        /// <summary>
        /// Without a card name, this constructor sets Name to an empty string and leaves CardType
        /// at its initial 0.
        /// </summary>
        public DesignMainValue(string  Txt01, List<Control> Items)
        {
            Controls = Items;
            TextValue01 = TextValue02 = Txt01; ;
            Name = "";
        }
    }
}
