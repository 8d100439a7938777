/*
 * Sets up a text-typed grid cell with a custom display formatter and a stored value, and parses
 * edited text back into a value through the same StateHolder70 lookup.
 */
using System;

namespace GridCells
{
    class CellStyler
    {
        public static void ConfigureCell(TenTec.Windows.iGridLib.iGCell c, object e) {
            StateHolder83.Invoke(c, TenTec.Windows.iGridLib.iGCellType.Text, StateHolder83.Value02);
            PrinterHolder.Invoke(c, new CellValueFormatter(), PrinterHolder.Secondary);
            RhoThreeStateHolder.Invoke(c, StringTable.StringTable.GetString2(1004952), RhoThreeStateHolder.Instance19);
            CellValueProxy.SetCellValue2(c, e, CellValueProxy.Value);
            StorageTiers.Invoke(c, SlotHolder35.Invoke(e, SlotHolder35.GetTypeCall), StorageTiers.ValueType);
        }
        public static object BuildCellValue(string c, TenTec.Windows.iGridLib.iGCell e) {
            // Text c goes to the parse step of whatever StateHolder70 derives from the cell's
            // stored data.
            return TableAccess.Invoke(StateHolder70.Invoke(SlotHolder35.Invoke(e, SlotHolder35.Slot7), StateHolder70.Value01), c, TableAccess.ParseText);
        }
        private class CellValueFormatter : IFormatProvider, ICustomFormatter
        {
            public object GetFormat(Type c)
            {
                // Returning itself for any requested type lets one object act as both provider and
                // formatter.
                return this;
            }
            public string Format(string format, object arg, IFormatProvider formatProvider)
            {
                // format and formatProvider are ignored; the as cast yields null when the
                // conversion result isn't a string.
                return ChartSeries.Invoke(StateHolder70.Invoke(SlotHolder35.Invoke(arg, SlotHolder35.GetTypeCall), StateHolder70.Value01), arg, typeof(string), ChartSeries.ConvertTo) as string;
            }
        }
    }
}
