// Members of RestaurantPOS (Forms/DataEntry/Restaurant) that its pieces use and none declares and from FrmTouchPOS, the same
// form in its other shape (its pieces do the same things under other names).
using System;
using Dalratra.Classes;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS
    {
        // The payment rows' table, read once (FrmTouchPOS.GetScannerReader: the same statement and columns).
        private TBReader saveTableReader;

        /// <summary>
        /// An empty copy of the bill's payment table that SaveBillRows fills and DatabaseValues.SaveBillPayments writes: the
        /// statement's columns plus ValueType and the cash column, as FrmTouchPOS.GetScannerReader gives it.
        /// </summary>
        private TBReader GetSaveTable()
        {
            if (saveTableReader == null)
            {
                saveTableReader = Functions.GetTBReader(Strings.GetString2(519270), DataAccessingType.Definitions);
                saveTableReader.Columns.Add("ValueType", typeof(int));
                saveTableReader.Columns.Add(Strings.GetString2(511968), typeof(float));
            }
            return saveTableReader.GetTBReader("");
        }

        /// <summary>The order's total row of the summary list (the row UpdateBalance reads the total from); PrepareObjectsToSave saves its value.</summary>
        private Dalratra.Controls.SpControls.SpDetailsView TotalNetTB
        {
            get { return OrderDetailsView[Strings.GetString2(22416)]; }
        }

        /// <summary>
        /// The text the tables view opens on when the table search moves on (OnTableSelectionChanging). Nothing in the tree sets it
        /// (FrmTouchPOS's lastSelection, its twin, holds the customer's name, which RestaurantPOS does not read), so the view is
        /// not opened from there.
        /// </summary>
        private string DocIDByIndex = "";

        /// <summary>
        /// The POS kind the item buttons and the dish-name setting are read for (LoadPosButtons): the form's Name, which
        /// RestaurantsTypesManagment sets to the restaurant type before preparing the form and which LoadRestaurantData and
        /// RestaurantPOS.NumberPadAndSave read the type's settings and items by.
        /// </summary>
        private string FormInputTypeOp
        {
            get { return Name; }
        }

        // BuildLayout wires it to SizeChanged: nothing at its call sites shows what it does.
        private void OnFormSizeChanged(object sender, EventArgs e)
        {
        }
    }
}
