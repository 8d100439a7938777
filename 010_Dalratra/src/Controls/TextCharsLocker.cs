/*
 * Limits the keys a control accepts to backspace and the characters in CharsList, compared through
 * IsEqualString. Any other key press has its character replaced with 0, which drops it. CharsList
 * is read on every key press, so changing it later takes effect at once.
 */
using System.Windows.Forms;

namespace Dalratra.Controls
{
    public class TextCharsLocker
    {
        Control _c;
         public
        TextCharsLocker(Control _cr, string _charsList)
        {
            _c = _cr;
            CharsList = _charsList;
            _c.KeyPress += 
                new KeyPressEventHandler(
                        delegate(object c, KeyPressEventArgs e)
                        {
                            // Character 8 is backspace, which is always allowed so the user can
                            // still delete text.
                            if (e.KeyChar == 8) return;
                            for (int i = 0; i < CharsList.Length; i++)
                                if (Classes.Functions.IsEqualString(e.KeyChar, CharsList[i]))
                                    return;
                            e.KeyChar = (char)0;
                        }
                );
        }
         public
        string CharsList = "";
        
    }
}
