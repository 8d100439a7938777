/*
 * Finds a named property's value by filtering the given DataView, returning the first matching
 * row's trimmed text, or an empty string when no row matches.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data;

using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : PrintDocument
    {
        private string GetPropertyValue(string propertyName, DataView dropPropertyView)
        {
            string propertyValue = "";
            // Doubling single quotes keeps a name such as it's valid inside the filter expression,
            // and a null name becomes empty. The filter stays set on the caller's view afterwards.
            dropPropertyView.RowFilter = "PropertyName='" + (propertyName ?? "").Replace("'", "''") + "' and PropertyType=1";
            if (dropPropertyView.Count > 0)
                propertyValue = dropPropertyView[0].Row.CText("PropertyValue").Trim();
            return propertyValue;
        }
    }
}
