/*
 * Extends the category node into a printable report control whose geometry, text, docking and
 * alignment all live in the inherited property collection, reached through the string indexer.
 * Each typed property writes its value into that collection, and the enum getters read it back
 * only if it is stored as that exact enum type, otherwise returning the None default. Size bundles
 * the four coordinates into a FastRectangle. Alignment maps between one combined
 * FastContentAlignment value and the separate HorzAlign and VertAlign entries.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.Report.ForFastReport
{
    /// <summary>
    /// The Basic Printable Control In A Fast Report
    /// </summary>
    public class yFastControl : yFastCategory
    {
        /// <summary>
        /// Display is Printed
        /// </summary>
        public bool IsPrinted;
        /// <summary>
        /// Create a control with a Tag for Saving with XML
        /// </summary>
        /// <param name="_tagType">Objec Tag For Report</param>
        public yFastControl(FastObjectType _tagType) : base(_tagType)
        {
            // A flag field outside the property collection, so GetXmlPath does not write it out.
            IsPrinted = false;
        }

        /// <summary>
        /// Create a control with a Tag for Saving with XML
        /// </summary>
        /// <param name="_tagType">Objec Tag For Report</param>
        public yFastControl(FastControlObject _tagType)
            : base((FastObjectType)_tagType)
        {
            IsPrinted = false;
        }

        /// <summary>
        /// Get or Set Value Of this Control Size
        /// </summary>
        public FastRectangle Size
        {
            get
            {
                // The arguments go in Top, Left, Height, Width order, and each double is narrowed
                // to float.
                return new FastRectangle((float)Top, (float)Left, (float)Height, (float)Width);
            }
            set
            {
                // Each assignment goes through its own property and writes a separate entry in the
                // collection, so the four entries are stored one by one.
                Top = value.Top;
                Left = value.Left;
                Height = value.Hieght;
                Width = value.Width;
            }
        }
        /// <summary>
        /// Gettind or Setting Text
        /// </summary>
        public string Text { get { return this["Text"].CString(); } set { this["Text"] = value; } }

        /// <summary>
        /// Getting or Setting DockStyle
        /// </summary>
        public DockStyle Dock
        {
            get
            {
                // A null entry, or one stored as a string or other type, fails this check and
                // reads as DockStyle.None, not as an exception.
                if (this["Dock"] is DockStyle)
                    return (DockStyle)this["Dock"];
                return DockStyle.None;
            }
            set
            {
                this["Dock"] = value;
            }
        }

        /// <summary>
        /// Getting or Setting HorzAlign
        /// </summary>
        public FastHorzAlign HorzAlign
        {
            get
            {
                // As with Dock, a value stored as any other type is ignored and FastHorzAlign.None
                // is returned.
                if (this["HorzAlign"] is FastHorzAlign)
                    return (FastHorzAlign)this["HorzAlign"];
                return FastHorzAlign.None;
            }
            set
            {
                this["HorzAlign"] = value;
            }
        }

        /// <summary>
        /// Getting or Setting Vertical Align
        /// </summary>
        public FastVertAlign VertAlign
        {
            get
            {
                // Vertical alignment has the same rule: a value stored as any other type reads as
                // FastVertAlign.None.
                if (this["VertAlign"] is FastVertAlign)
                    return (FastVertAlign)this["VertAlign"];
                return FastVertAlign.None;
            }
            set
            {
                this["VertAlign"] = value;
            }
        }

        /// <summary>
        /// Getting or Setting HorzAlign and VertAlign Pisitions
        /// </summary>
        public FastContentAlignment Alignment
        {
            get
            {
                // The horizontal axis first picks the top-row member. Any horizontal value other
                // than Left, Center or Right keeps NotSet.
                FastContentAlignment _fl = FastContentAlignment.NotSet;
                switch (HorzAlign)
                {
                    case FastHorzAlign.Left:
                        _fl = FastContentAlignment.TopLeft;
                        break;
                    case FastHorzAlign.Center:
                        _fl = FastContentAlignment.TopCenter;
                        break;
                    case FastHorzAlign.Right:
                        _fl = FastContentAlignment.TopRight;
                        break;
                }
                // The vertical axis then scales that number: Center multiplies it by 16, Bottom by
                // 256, and Top or None leaves it as is. For example, Right with Bottom gives
                // TopRight times 256.
                int _i = (int)_fl;
                switch (VertAlign)
                {
                    case FastVertAlign.Center:
                        _i = _i * 16;
                        break;
                    case FastVertAlign.Bottom:
                        _i = _i * 256;
                        break;
                }
                // The product is cast back without checking, so it names a Middle or Bottom member
                // only if the enum keeps that 16 and 256 ratio to the top row.
                _fl = (FastContentAlignment)_i;
                return _fl;
            }
            set
            {
                // Each named member sets both axes, and NotSet clears both to None. Any other
                // value, such as an unnamed combined number, leaves both entries unchanged.
                switch (value)
                {
                    case FastContentAlignment.NotSet:
                        VertAlign = FastVertAlign.None;
                        HorzAlign = FastHorzAlign.None;
                        break;
                    case FastContentAlignment.TopLeft:
                        VertAlign = FastVertAlign.Top;
                        HorzAlign = FastHorzAlign.Left;
                        break;
                    case FastContentAlignment.TopCenter:
                        VertAlign = FastVertAlign.Top;
                        HorzAlign = FastHorzAlign.Center;
                        break;
                    case FastContentAlignment.TopRight:
                        VertAlign = FastVertAlign.Top;
                        HorzAlign = FastHorzAlign.Right;
                        break;

                    case FastContentAlignment.MiddleLeft:
                        VertAlign = FastVertAlign.Center;
                        HorzAlign = FastHorzAlign.Left;
                        break;
                    case FastContentAlignment.MiddleCenter:
                        VertAlign = FastVertAlign.Center;
                        HorzAlign = FastHorzAlign.Center;
                        break;
                    case FastContentAlignment.MiddleRight:
                        VertAlign = FastVertAlign.Center;
                        HorzAlign = FastHorzAlign.Right;
                        break;

                    case FastContentAlignment.BottomLeft:
                        VertAlign = FastVertAlign.Bottom;
                        HorzAlign = FastHorzAlign.Left;
                        break;
                    case FastContentAlignment.BottomCenter:
                        VertAlign = FastVertAlign.Bottom;
                        HorzAlign = FastHorzAlign.Center;
                        break;
                    case FastContentAlignment.BottomRight:
                        VertAlign = FastVertAlign.Bottom;
                        HorzAlign = FastHorzAlign.Right;
                        break;
                }
            }
        }
    }
}
