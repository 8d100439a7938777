/*
 * Holds a rectangle's position and size as four floats, assigned in the order top, left, height,
 * width.
 */
namespace Dalratra.Controls.Report.ForFastReport
{
    public struct FastRectangle
    {
        public float Top, Left, Hieght, Width;
        public FastRectangle(float _Top, float _Left, float _Hieght, float _Width)
        {
            Top = _Top;
            Left = _Left;
            Hieght = _Hieght;
            Width = _Width;
        }
    }
}
