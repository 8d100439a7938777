/*
 * Drives a points-transfer entry form. After a record loads, the entry-bill button is shown when
 * it holds a value. Changes to sold points or average sold price re-run one rule that keeps each
 * field required until the other is positive.
 */
using System;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Warehouses.ForPoints
{
    public partial class TransferPointsActions : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public TransferPointsActions()
        {
            // این فراخوانی برای طراحی فرم مورد نیاز است.
            InitializeComponent();
            this.SecurityType = global::SecurityType.ByAllow;
        }

        // The grouping text the designer (ObdavoDesigner7) gives the form, in ObdavoTextBox.Grouping's form; nothing reads it.
        public string Grouping { get; set; }

        private void OnFormWillBeLoad(object c, EventArgs e)
        {
        }

        private void OnEntryBillValueChanged(object c, EventArgs e)
        {
        }

        private void OnDataRecordLoaded(object c, EventArgs e)
        {
            // The designer hides this button; it becomes visible when the loaded record has an
            // entry bill.
            BtnEntryBill.Visible = !BtnEntryBill.IsEmpty;
            UpdateRequiredFields();
        }

        private void OnSoldPointEvent(object c, EventArgs e)
        {
        }

        private void OnSoldPointValueChanged(object c, EventArgs e)
        {
            UpdateRequiredFields();
        }

        private void OnSoldPriceAverageValueChanged(object c, EventArgs e)
        {
            UpdateRequiredFields();
        }

        private void UpdateRequiredFields()
        {
            // Example: points 5 and price 0 make price optional but leave points required; both 0
            // make both required, so at least one positive value is demanded.
            NumSoldPriceAverage.IsNeeded = !(NumSoldPoint.Value > 0D);
            NumSoldPoint.IsNeeded = !(NumSoldPriceAverage.Value > 0D);
        }

        private void OnFormClosed(object c, EventArgs e)
        {

        }
    }
}
