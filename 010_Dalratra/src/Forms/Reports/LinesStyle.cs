/*
 * Holds an image, a text and four boolean flags for header names and for vertical, horizontal and
 * border lines.
 */
using System.Drawing;

namespace Dalratra.Forms.Reports
{
    public struct LinesStyle
    {
        public Image Icon;
        public string Text;
        public bool HeaderNames;
        public bool Vertical;
        public bool Horizontal;
        public bool Border;

        /// <summary>
        /// The constructor copies every argument unchanged; assignment order has no effect because
        /// each field is set once.
        /// </summary>
        public LinesStyle(Image _icon, string _text, bool _headerNames, bool _vertical, bool _horizontal, bool _border)
        {
            Text = _text;
            HeaderNames = _headerNames;
            Vertical = _vertical;
            Horizontal = _horizontal;
            Icon = _icon;
            Border = _border;
        }
    }
}
