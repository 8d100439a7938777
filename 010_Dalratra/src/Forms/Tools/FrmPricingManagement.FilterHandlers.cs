/*
 * Handles the filter and pricing controls of the pricing form. The selected shop entry in
 * comboLookup or comboPriceList drives lookups of the two OrderArticle attributes, which set the
 * ranges of numericPrice and numericQuantity. The quantity and price-list selection then feed
 * FillItemList. The refreshing flag keeps OnListChanged from refilling the list while
 * ResetQuantityRange rebuilds the range. The isUpdating flag stops ProcessItemRow from running
 * again while it is still running.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement : XtrCloseForm
    {
        private void SetPriceBounds(object sender, EventArgs e)
        {
            // Resets to a wide known range first, so the looked-up values are assigned against
            // predictable bounds and not the previous shop's.
            numericPrice.Minimum = 0;
            numericPrice.Value = 0;
            numericPrice.Maximum = 1000000;

            string sShopId = Functions.CString(comboLookup.SelectedValue);
            // IDs shorter than five characters end here, leaving a 0 to 1000000 range with the
            // value 0.
            if (sShopId.Length < 5) return;
            // Single quotes in the ID are doubled so the value stays inside the SQL string
            // literal.
            numericPrice.Value = Convert.ToDecimal((double)Functions.GetNumber(
                "SELECT AttributeValue FROM OrderArticle WHERE Name = 'auszeichnungspreis' AND ShopId = '" + sShopId.Replace("'", "''") + "'",
                DataAccessingType.OleDb));
            // The looked-up value becomes the lower bound, so the user cannot go below it.
            numericPrice.Minimum = numericPrice.Value;
            numericPrice.Maximum = Convert.ToDecimal((double)Functions.GetNumber(
                "SELECT AttributeValue FROM OrderArticle WHERE Name = 'listenpreis' AND ShopId = '" + sShopId.Replace("'", "''") + "'",
                DataAccessingType.OleDb));
            // Puts the value back at the lower bound after the upper bound changes.
            numericPrice.Value = numericPrice.Minimum;
        }

        private void OnListChanged(object sender, EventArgs e)
        {
            // Skipped while ResetQuantityRange is running, which fills the list itself when
            // needed.
            if (!refreshing) FillItemList();
        }

        private void FillItemList()
        {
            string sShopId = Functions.CString(comboPriceList.SelectedValue);
            string sSelect = "SelectDatatypListP '" + numericQuantity.Value.ToString() + "'," + sShopId.Replace("'", "''") + ",";
            // Rebuilds the list from scratch. An empty result leaves it empty.
            checkListFilter.Items.Clear();
            foreach (DataRow drRow in Functions.GetTable(sSelect, DataAccessingType.OleDb).Rows)
            {
                // Each row becomes one pre-checked item. DataTypeGroupId is the key and the second
                // column is the text.
                checkListFilter.Items.Add(Functions.CString(drRow["DataTypeGroupId"]), Functions.CString(drRow[1]), 0).Checked = true;
            }
        }

        private void ResetQuantityRange(object sender, EventArgs e)
        {
            // Set before the controls change so OnListChanged does nothing until the range is
            // final. It is cleared on both exits.
            refreshing = true;
            numericQuantity.Minimum = 0;
            numericQuantity.Value = 0;
            numericQuantity.Maximum = 1000000;
            string sShopId = Functions.CString(comboPriceList.SelectedValue);
            if (sShopId.Length < 5) { refreshing = false; return; }
            numericQuantity.Maximum = Convert.ToDecimal((double)Functions.GetNumber(
                "SELECT AttributeValue FROM OrderArticle WHERE Name = 'listenpreis' AND ShopId = '" + sShopId.Replace("'", "''") + "'",
                DataAccessingType.OleDb));
            numericQuantity.Value = Convert.ToDecimal((double)Functions.GetNumber(
                "SELECT AttributeValue FROM OrderArticle WHERE Name = 'auszeichnungspreis' AND ShopId = '" + sShopId.Replace("'", "''") + "'",
                DataAccessingType.OleDb));
            numericQuantity.Minimum = numericQuantity.Value;
            numericQuantity.Value = numericQuantity.Minimum;
            // Only refills when the filter group is active, which OnFilterRadioChanged ties to
            // radioFilterList.
            if (groupFilter.Enabled) FillItemList();
            refreshing = false;
        }

        private void OnFilterRadioChanged(object sender, EventArgs e)
        {
            groupFilter.Enabled = radioFilterList.Checked;
            if (radioFilterList.Checked)
            {
                // Rebuilds the quantity range and item list each time the list filter is chosen.
                // Unchecking the tree option keeps the two options exclusive.
                ResetQuantityRange(null, null);
                radioTreeView.Checked = false;
            }
        }

        private void LoadComboData()
        {
            System.Data.DataTable dt2 = Functions.GetTable("xc_select_DataTypeGroup", DataAccessingType.Xtra_WebService);
            comboLookup.ItemsTable = Functions.GetTable("xc_select_DataTypeGroup", DataAccessingType.Xtra_WebService);
            comboPriceList.ItemsTable = dt2;
            comboPriceList.Id = "DataTypeGroupId";
            comboPriceList.Name = "Name";
            comboLookup.Id = "DataTypeGroupId";
            comboLookup.Name = "Name";
        }

        private void OnTreeRadioChanged(object sender, EventArgs e)
        {
            categoryTree.Enabled = radioTreeView.Checked;
            if (radioTreeView.Checked)
            {
                radioFilterList.Checked = false;
            }
            // The category tree loads once, on the first call of this handler, whether or not the
            // option is checked.
            if (!mainLoaded)
            {
                categoryTree.LoadMain();
                mainLoaded = true;
            }
        }

        private void OnSearchReset(object sender, EventArgs e)
        {
            // Nothing is cleared or refreshed unless the input passes validation.
            if (!ValidateInput()) return;
            if (!radioClearSearch.Checked)
            {
                searchCode.Value = searchName.Value = "";
            }
            RefreshPricingData();
            buttonApply.Enabled = false;
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            // Ignores requests while a previous ProcessItemRow call is still running.
            if (isUpdating) return;
            isUpdating = true;
            ProcessItemRow();
            isUpdating = false;
        }

        private double RoundPrice(double data)
        {
            // With zero decimal places or a mode outside 1 to 3, the input comes back unchanged.
            // For example, 3.14159 with mode 0 stays 3.14159.
            if (decimalPlaces.Value > 0)
            {
                switch (roundingMode.SelectedIndex)
                {
                    case 1:
                        return Functions.MathRoundNumber(data, decimalPlaces.Value);
                    case 2:
                        return Functions.MathRoundUpNumber(data, decimalPlaces.Value);
                    case 3:
                        return Functions.MathRoundDownNumber(data, decimalPlaces.Value);
                }
            }
            return data;
        }

        private void OnTimerElapsed()
        {
            // Stops the timer so the message is shown once. Progress is reset and buttonApply is
            // enabled again.
            refreshTimer.Stop();
            statusLabel.Text = "0%";
            Functions.MsgBox("Bitte die Waage neu starten");
            buttonApply.Enabled = true;
        }
    }
}
