using System;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DetailsDataEntryToolsForItems : DetailsDataEntryTools
    {
        public DetailsDataEntryToolsForItems(DetailsDataEntry _frm)
            : base(_frm)
        {
            ManagedFieldNames.Add("%%itself%%");

            // Lets the form ask this class for a field value while a row is being edited.
            FieldValueNeeded += new DetailsDataEntryFieldValueNeeded(ProductCodeNeeded);
        }

        void ProductCodeNeeded(StringValueType pos, string Value, int Location)
        {
            // The typed value is trimmed and upper-cased before it is compared with the keyword.
            if (Value.Trim().ToUpper() == " xw 0ZciW93Eph7DfQyVC65DA4R7uFO5ons9xczpc5W+EDrE=")
            {
                // On a keyword match, the new code is taken from the category of the current line
                // in the "Lines" grid.
                pos.StringValue = DatabaseValues.NewProductCode(GetLineCategory("Lines"), 1);
            }
        }

        // The category of the current line of the named grid; nothing at its call sites shows what it does (the grid's category column is not named), so it gives "" and NewProductCode makes no code.
        string GetLineCategory(string gridName) { return ""; }

    }
}
