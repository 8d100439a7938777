/*
 * Collects one payment line in a dialog. On load, a payment-type combo is filled from the
 * database. Leaving that combo turns the credit-card and account search fields on or off by the
 * chosen type, and the "=" button edits the amount through a calculator. On accept, each data
 * control's value is copied into a collection keyed by its save field, which ShowMe returns once
 * the modal dialog closes.
 */
using System;
using System.Drawing.Drawing2D;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

using Dalratra;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Restaurant
{
	public partial class FrmAddPaymentMethod : FormOKCancel
	{
        private StringAndObjectCollection returnCollection;

		/// <summary>
		/// Constructor
		/// </summary>
		/// 
		public FrmAddPaymentMethod()
		{
			InitializeComponent();
            // Null means "not accepted", since only OffAccepted replaces it.
            returnCollection = null;
		}

        private void OffAccepted(object sender, System.ComponentModel.CancelEventArgs e)
        {
            returnCollection = new StringAndObjectCollection();
            returnCollection["Done"] = true;
            object value;
            string FieldName;

            //Take inputed values
            foreach (Control c in this.Controls)
            {
                // Reset for each control, so controls of other types, such as the button, leave
                // value null and are skipped.
                value = null;
                FieldName = "";
                if (c is XtrDataNumber)
                {
                    value = ((XtrDataNumber)c).Value;
                    FieldName = ((XtrDataNumber)c).SaveInField;
                }
                else if (c is XtrSearchData)
                {
                    value = ((XtrSearchData)c).Value;
                    FieldName = ((XtrSearchData)c).SaveInField;
                }
                else if (c is XtrDataCombo)
                {
                    value = ((XtrDataCombo)c).Value;
                    FieldName = ((XtrDataCombo)c).SaveInField;
                }
                // Controls whose value is null get no key at all.
                if(value != null) returnCollection[FieldName] = value;
            }
        }

        private void OffFormLoaded(object sender, EventArgs e)
        {
            cMethod.LoadFromTable(DatabaseValues.GetPaymentTypes("OrderID"), "PaymentType", "PaymentTypeID");
            // Credit card starts enabled and required until the method combo is left, which resets
            // it.
            cCredit.Enabled = cCredit.IsNeeded = true;
        }

        public StringAndObjectCollection ShowMe()
        {
            // Blocks until the dialog closes; OffAccepted fills returnCollection during this call.
            ShowMeAsDialog();

            return returnCollection;
        }

        private void OffAmountLeave(object sender, EventArgs e)
        {
 
        }

        private void OffMethodLeave(object sender, EventArgs e)
        {
            // Both fields are cleared first, so at most one comes back on. Value 3 enables the
            // credit card and value 4 the account, and any other value leaves both disabled and
            // optional.
            cAccount.Enabled = cAccount.IsNeeded = cCredit.Enabled = cCredit.IsNeeded = false;
            switch (Functions.CInt(EnCoding.Val(cMethod.Value)))
            {
                case 3:
                    cCredit.Enabled = cCredit.IsNeeded = true;
                break;
                case 4:
                    cAccount.Enabled = cAccount.IsNeeded = true;
                break;

            }
        }

        private void CalculatorClick(object sender, EventArgs e)
        {
            // Only a true BoolValue writes the parsed result back, so a cancelled calculator
            // leaves the amount unchanged.
            StringAndBool returnString = new EnterNumber().ShowMe(cAmount.Value.ToString(), '\0');
            if(returnString.BoolValue) cAmount.Value = EnCoding.Val(returnString.StringValue);
        }
    }
}
