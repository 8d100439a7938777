/*
 * Wires up the option controls of the inventory checklist report. InitializeOptions fills the
 * status, price and grouping lists and adds the cost center choices, then attaches the handlers
 * that react to later changes. The checked handlers keep linked options in step: they turn one box
 * on or off along with another, refuse cost center fields while the status index is below 1, and
 * toggle the grid footer or field permissions. The two guarded handlers share isDataLoaded so that
 * the checks they make themselves do not run them again.
 */
using System;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using System.Windows.Forms;
using Dalratra.Forms.Inherits;
using System.Data;
using Dalratra.Classes;
using System.Drawing.Drawing2D;
using TenTec.Windows.iGridLib;
using System.Data.SqlClient;

namespace Dalratra.Forms.Reports {
    public partial class InventoryCheckListXtra : FinalReport {

        #region void HandleChecklistItemChecked (object sender, ItemCheckedEventArgs e) {
        /// <summary>
        /// isDataLoaded acts as a re-entry guard. The Checked changes below raise ItemChecked
        /// again, and the flag makes those nested calls return at once until it is cleared at the
        /// end.
        /// </summary>
        void HandleChecklistItemChecked(object sender, ItemCheckedEventArgs e) {
            if (isDataLoaded) return;
            isDataLoaded = true;
            // The name is lowercased, so "costcenterName" and "costcenterColor" match the tags
            // below whatever their case.
            string tag = e.Item.Name.ToLower();

            if (tag == "groupname") {
                CheckBoxes["mastergroupId"].Checked = e.Item.Checked;
                if (e.Item.Checked) {
                    // Checking the group name moves the status to index 2, which also meets the
                    // cost center rule below.
                    statusCombo.SelectedIndex = 2;
                }
            } else if (tag == "costcentername" || tag == "costcentercolor") {
                // Example: with the status at index 0, a newly checked cost center box is
                // unchecked again and a tip is shown; at index 1 or above it stays checked.
                if (e.Item.Checked && statusCombo.SelectedIndex < 1) {
                    ShowTip(ChkFields, "Select the master ID field first");
                    e.Item.Checked = false;
                }
            }
            isDataLoaded = false;
        }
        #endregion

        #region void ApplyReportOption (object sender, ItemCheckedEventArgs e) {
        void ApplyReportOption(object sender, ItemCheckedEventArgs e) {
            if (isDataLoaded) return;
            isDataLoaded = true;
            // Names here are compared case-sensitively, unlike in HandleChecklistItemChecked.
            if (e.Item.Name == "mastergroupId") {
                ChkFields["groupId"].Checked = e.Item.Checked;
            } else if (e.Item.Name == "gsuppliergroupName") {
                ReportGrid.ShowFooter = e.Item.Checked;
                // The grid is handed to the print view again right after its footer setting
                // changes.
                PrintView.MyReportGrid = ReportGrid;
            } else if (e.Item.Name == "gbillingdetails") {
                ApplyFieldPermissions();
            }
            isDataLoaded = false;
        }
        #endregion
        #region void InitializeOptions () {
        void InitializeOptions() {
            DataTable table = new DataTable();
            table.Columns.Add("id", typeof(int));
            table.Columns.Add("Title", typeof(string));

            DataRowCollection r = table.Rows;
            DataTable dt;

            // The ids skip 4. In row order, index 0 holds id -1 and index 4 holds id 3, while ids
            // 5 and 6 sit at indexes 5 and 6. Indexes and ids therefore only coincide from the
            // sixth row on.
            r.Add(-1, Translator.Term("Not selected"));
            r.Add(0, Translator.Term("Description"));
            r.Add(1, Translator.Term("Number"));
            r.Add(2, Translator.Term("Barcode"));
            r.Add(3, Translator.Term("Load into program"));
            r.Add(5, Translator.Term("Description / Number"));
            r.Add(6, Translator.Term("Article barcode separated by \"*\""));

            statusCombo.LoadTable(table, "Title", "id");

            // The prices table gets a Title column filled with the translated Areas text of each
            // row. Title is what the combo displays, while Id stays the value.
            dt = Dalratra.Classes.DatabaseValues.PricesTable(false);
            dt.Columns.Add("Title", typeof(string));

            foreach (DataRow dataRow in dt.Rows) {
                dataRow["Title"] = Translator.Term(Dalratra.Classes.Functions.CString(dataRow["Areas"]));
            }

            priceCombo.DisplayMember = "Title";
            priceCombo.ValueMember = "Id";
            priceCombo.DataSource = dt;

            // The empty catch lets setup continue when selecting the first price fails, such as
            // when the prices table has no rows.
            try {
                priceCombo.SelectedIndex = 0;
            } catch {
            }

            // This is set before OnStatusChanged is attached below, so this default does not run
            // AddInventoryColumns from here.
            statusCombo.SelectedIndex = 1;

            // Cost center name starts checked and color starts unchecked. The two Big letters
            // choices use the overload that takes the checked flag before the title.
            CheckBoxes.AddChoice("costcenterName", Translator.Term("Cost center name"), true);
            CheckBoxes.AddChoice("costcenterColor", Translator.Term("Cost center color"), false);
            CheckBoxes.AddChoice("costcenterNameLetin", false, Term("Big letters") + " (" + Term("No") + ")");
            CheckBoxes.AddChoice("costcenterNameLetout", false, Term("Big letters") + " (" + Term("Yes") + ")");
            CheckBoxes.ItemChecked += new ItemCheckedEventHandler(HandleChoiceChecked);
            statusCombo.SelectedValueChanged += new EventHandler(OnStatusChanged);

            // The grouping choices use values 0 to 4, with None selected by default.
            groupCombo.AddItem(0, "None");
            groupCombo.AddItem(1, "By group");
            groupCombo.AddItem(2, "By category");
            groupCombo.AddItem(3, "By supplier");
            groupCombo.AddItem(4, "By model");
            groupCombo.SelectedIndex = 0;

            SetStyles("TitleName", "Title");
            SetStyles("ModelName", "Model");
            SetStyles("SupplierName", "Supplier");
            SetStyles("Observations1", "Observations1");
        }
        #endregion

        #region void OnStatusChanged (object sender, EventArgs e) {
        void OnStatusChanged(object sender, EventArgs e) {
            // Every status change rebuilds the inventory columns through AddInventoryColumns.
            AddInventoryColumns();
        }
        #endregion

        #region void HandleChoiceChecked (object sender, ItemCheckedEventArgs e) {
        /// <summary>
        /// Only checking ShowAll does anything: it turns on the code, name, quantity and both cost
        /// center choices, and unchecking it leaves them as they are. The Checked assignments raise
        /// ItemChecked again, but those calls carry other names and fall through.
        /// </summary>
        void HandleChoiceChecked(object sender, ItemCheckedEventArgs e) {
            string name = e.Item.Name;
            if (name == "ShowAll") {
                if (e.Item.Checked) {
                    CheckBoxes["ItemCode"].Checked = true;
                    CheckBoxes["ItemCode"].Checked = true;
                    CheckBoxes["ItemName"].Checked = true;
                    CheckBoxes["Quantity"].Checked = true;
                    CheckBoxes["costcenterName"].Checked = true;
                    CheckBoxes["costcenterColor"].Checked = true;
                }
            }
        }
        #endregion

        // Gives a grid field its style by name (InitializeOptions: title, model, supplier, observations); nothing shows the styles, so it does nothing.
        private void SetStyles(string field, string style)
        {
        }

        // Run when the report loads, before the fields' handler is attached; nothing shows which subgroup it filters, so it does nothing.
        private void FilterSubgroup()
        {
        }
    }
}
