namespace Dalratra.Controls.Report.ForFastReport
{
    /// <summary>
    /// Getting or Setting Table Header Cell object
    /// </summary>
    public class yFastHeaderCell : yFastControl
    {
        /// <summary>
        /// Getting or Setting Reference of yFastHeaderCell
        /// </summary>
        public yFastHeaderCell MainHeaderCell;
        /// <summary>
        /// Getting or Setting Reference of yFastGridField
        /// </summary>
        public yFastGridField Field;
        /// <summary>
        /// Getting or Setting Printed Property
        /// </summary>
        public bool Printed;
        /// <summary>
        /// Getting or Setting value of rows spanned by this header cell
        /// </summary>
        public int TempSpanRows, TempSpanCols;
        /// <summary>
        /// Create a header celles
        /// </summary>
        /// <param name="myField">Reference of yFastGridField</param>
        public yFastHeaderCell(yFastGridField myField) : base(FastControlObject.TextObject)
        {
            MainHeaderCell = null;
            Field = null;
            Printed = false;
            TempSpanRows = 0;
            TempSpanCols = 0;
            // The owning column is kept as given. MainHeaderCell stays null until assigned.
            Field = myField;
        }

        /// <summary>
        /// Getting or Setting value of rows spanned by this header cell
        /// </summary>
        public int SpanRows { get { return this["SpanRows"].CInt(); } set { this["SpanRows"] = value; TempSpanRows = value; } }

        /// <summary>
        /// Getting or Setting value of cols spanned by this header cell
        /// </summary>
        public int SpanCols { get { return this["SpanCols"].CInt(); } set { this["SpanCols"] = value; TempSpanCols = value; } }
    }
}
