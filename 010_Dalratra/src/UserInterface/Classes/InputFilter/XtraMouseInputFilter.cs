// The mouse input filter whose modes a designer gives a tool-strip check box (AssetsGuide:
// MouseWheelAndLeftButtonUp);. Only the mode the designer names is here.
namespace UserInterface.Classes.InputFilter
{
    public class XtraMouseInputFilter
    {
        public enum MouseEventModes
        {
            MouseWheelAndLeftButtonUp
        }
    }
}
