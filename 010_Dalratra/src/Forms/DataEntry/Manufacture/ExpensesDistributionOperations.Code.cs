/*
 * Fills two combo boxes with numbered items at two load stages and selects item 0 in each. It ties
 * whether enterSearchData3 is enabled to the second combo's selection, and calls
 * DatabaseOperations.LoadExpensesDistribution when the form closes. The designer half of this
 * class attaches these handlers in InitializeComponent.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Manufacture

{
    public partial class ExpensesDistributionOperations : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public ExpensesDistributionOperations()
        {
            InitializeComponent();
            components = null;

            KeysToSave[""] = "";
        }

        private void ExpensesDistributionOperations_FormWillBeLoad(System.Object m, System.EventArgs e)
        {
            enterDataCombo1.AddItem(0, "");
            enterDataCombo1.AddItem(1, "");
            enterDataCombo1.AddItem(2, "");
            // Selecting item 0 gives the combo a defined starting value.
            enterDataCombo1.SelectedIndex = 0;
        }
        private void ExpensesDistributionOperations_FormLoaded(System.Object m, System.EventArgs e)
        {
            enterDataCombo2.AddItem(0, "");
            enterDataCombo2.AddItem(1, "");
            enterDataCombo2.SelectedIndex = 0;
        }

        private void enterDataCombo2_SelectedValueChanged(System.Object m, System.EventArgs e)
        {
            // Only index 1 enables enterSearchData3, and any other index disables it.
            enterSearchData3.Enabled = enterDataCombo2.SelectedIndex == 1;
        }

        private void ExpensesDistributionOperations_FormClosed(System.Object m, System.Windows.Forms.FormClosedEventArgs e)
        {
            // This runs on every close, whatever close reason e carries.
            DatabaseOperations.LoadExpensesDistribution();
        }
    }
}
