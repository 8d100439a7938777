/*
 * Handles the bills management form's events and builds two of its inputs in code. The active
 * check box controls the details group's visibility and whether currency and both search fields
 * are required. The type combo enables the quantity field. InitializeControls creates both
 * controls and subscribes OnTypeChanged, so it must run before that handler can fire.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using System.Data.SqlClient;
using Dalratra.Classes;
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class BillsManagment : FormDataEntry
    {              
        #region Event Code
        
        private void UpdateRequiredFlags(object c, EventArgs e)//Set Nulls
        {
            detailsGroup.Visible = activeCheckBox.Check;
            // The chained assignment gives all three IsNeeded flags the same value, so unchecking
            // also drops the requirement on the hidden fields.
            CurrencyCombo.IsNeeded = firstSearch.IsNeeded = secondSearch.IsNeeded = activeCheckBox.Check;
        }

        private void OnRefreshClick(object c, EventArgs e)
        {
            ReloadBills();
        }

        private void ValidateGroupSelection(object c, EventArgs e)//Check 
        {
            // A payment id of zero or below means no option is chosen, so the AddPayment tab is
            // checked instead, when the list holds it.
            if (PaymentMethodCombo.IntValue <= 0)
                if (checkboxTabs.MyView.Items.IndexOfKey("AddPayment") > -1)
                    checkboxTabs["AddPayment"].Checked = true;
        }

        private void OnTypeChanged(object c, EventArgs e)
        {
            // Only ids above zero enable quantity, so the first row, id 0, leaves it disabled.
            quantityInput.Enabled = typeCombo.IntValue > 0;
        }

        private void OnFormLoad(object c, EventArgs e)
        {
            LoadBillTree();
            // Resetting to default clears every field before BoolValue is set explicitly.
            columnSaveKey = default(BoolAnd5StringsInt);
            columnSaveKey.BoolValue = false;
            editColumnsButton.Enabled = true;
        }

        private void OnFormClosing(object c, System.ComponentModel.CancelEventArgs e)
        {
            CollapseAllNodes();
            searchInput.Visible = false;
            // Clearing the value as well as hiding it means a reopened form starts with an empty
            // search.
            searchInput.Value = "";
            editColumnsButton.Enabled = false;
        }
        #endregion;
        #region OperationsCode

        void InitializeControls()
        {
            quantityInput = new EnterNumberData() { Location = new Point(685, 430), Size = new Size(100, 21), Name = "" };
            quantityInput.SaveInField = "ContractOldValue";
            // Only OnTypeChanged turns this back on.
            quantityInput.Enabled = false;
            obdavoPanel1.Controls.Add(quantityInput);

            typeCombo = new EnterComboData();
            typeCombo.Name = "";
            typeCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            typeCombo.DisplayMember = "NameSt";
            typeCombo.ValueMember = "IdSt";
            // A fixed in-memory table of four rows, ids 0 to 3, feeds the combo, and ValueMember
            // makes IntValue return the chosen id.
            System.Data.DataTable contractsTable = new System.Data.DataTable();
            contractsTable.Columns.Add("IdSt", typeof(int));
            contractsTable.Columns.Add("NameSt", typeof(string));
            contractsTable.Rows.Add(0, Translator.Term("جديد"));
            contractsTable.Rows.Add(1, Translator.Term("مجدد"));
            contractsTable.Rows.Add(2, Translator.Term("تحت المعاينة"));
            contractsTable.Rows.Add(3, Translator.Term("حذف كليا"));
            typeCombo.DataSource = contractsTable;
            typeCombo.IsNeeded = false;
            typeCombo.Size = new Size(100, 21);
            typeCombo.SaveInField = "ContractsState";
            // Placed relative to amountInput, so amountInput must already exist and be positioned.
            typeCombo.Location = new Point(amountInput.Right + 313, amountInput.Bottom);
            typeCombo.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            obdavoPanel1.Controls.Add(typeCombo);
            typeCombo.ValueChanged += new EventHandler(OnTypeChanged);

        }

        #endregion
    }
}
