/*
 * Event handlers pass DetailsGroup and TypeCombo to SlotHolderV.Apply, each with a flag from
 * comparing a combo against ProductCategories.SelectedIndex.
 */
using System;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using FORMS = Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class NotePaperAdministration : FORMS.FormDataEntryDalratra
    {
        private void UpdateDetailsGroupEnabled(object c, EventArgs e)
        {
            // The flag is true only when Compare returns a positive result.
            SlotHolderV.Apply(DetailsGroup, (ProductCategories.Compare(ItemCombo, ProductCategories.SelectedIndex) > 0), SlotHolderV.Visible);
        }

        private void UpdateTypeComboEnabled(object c, EventArgs e)
        {
            // Any nonzero Compare result, negative included, makes the flag true here.
            SlotHolderV.Apply(TypeCombo, (ProductCategories.Compare(CategoryCombo, ProductCategories.SelectedIndex) != 0), SlotHolderV.Visible);
        }
    }
}
