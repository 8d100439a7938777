/*
 * Builds an add-column dialog: it fills the column-type combo with fixed type codes and the hidden
 * card-type combo with the database's card types, then shows the card-type combo only while
 * Enumeration is selected.
 */
using System;
using System.ComponentModel;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class FrmAddColumn : Dalratra.Controls.Forms.FormOKCancel
    {
        public FrmAddColumn()
            : base()
        {
            InitializeComponent();

            CmbColType.AddItem(0, "String");
            CmbColType.AddItem(6, "Number");
            CmbColType.AddItem(1, "Date");
            CmbColType.AddItem(8, "DateTime");
            CmbColType.AddItem(2, "Bool");
            CmbColType.AddItem(7, "Memo");
            CmbColType.AddItem(14, "Enumeration");

            CmbColType.SetValue(0);

            foreach (IntAndString Ias in  Classes.DatabaseValues.CardTypes())
                CmbCardTp.AddItem(Ias.IntValue, Ias.StringValue);

            CmbCardTp.SetValue(0);

        }

        private void FrmAddColumn_Accepted(object sender, CancelEventArgs e)
        {

        }

        private void CmbCardTp_SelectedValueChanged(object sender, EventArgs e)
        {
            // Wired to the column-type combo's change event, this compares its value with the
            // string "14", the code given to Enumeration above.
            CmbCardTp.Visible = object.Equals(CmbColType.Value, "14");
        }
    }
}
