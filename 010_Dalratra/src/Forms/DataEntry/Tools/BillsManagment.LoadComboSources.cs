/*
 * Fills the bills form's lookup combo boxes with bound DataTables. Some tables are built in memory
 * from translated labels, and one comes from the server's pricing-terms lookup. Each combo shows a
 * "Description" column and binds an integer value column. The bill tree is set up before any combo
 * is filled.
 */
using Dalratra.Classes;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Tools {
	public partial class BillsManagment : FormDataEntry {
		private void LoadComboSources() {
			SetupBillTree();
			System.Data.DataTable temp = new DataTable();
			temp.Columns.Add("Value", typeof(int));
			temp.Columns.Add("Description");
			// Bill type values are -1 for nothing and 1 for adding a new entry. The returned rows
			// are kept only as unused locals.
			DataRow nothingRow = temp.Rows.Add(-1, Translator.Term("Nothing"));
			DataRow addNew = temp.Rows.Add(1, Translator.Term("Add New ..."));
			BillTypeCombo.DisplayMember = "Description";
			BillTypeCombo.ValueMember = "Value";
			BillTypeCombo.DataSource = temp;
			DataTable tt = Classes.Functions.GetTable("exec GetPricingTermsLookup", DataAccessingType.ServerCanApplyOperation);
			// The server rows get a Description filled from each row's translated Name, because
			// the combos display Description.
			tt.Columns.Add("Description");
			foreach (DataRow row in tt.Rows) {
				row["Description"] = Translator.Term(row["Name"].ToString());
			}
			// The Nothing row with Id 0 is appended after the translation loop. It is translated
			// once here and lands after the server rows.
			DataRow nothingRow1 = tt.NewRow();
			nothingRow1["Id"] = 0;
			nothingRow1["Description"] = Translator.Term("Nothing");
			tt.Rows.Add(nothingRow1);
			ProviderCombo.DisplayMember = "Description";
			ProviderCombo.ValueMember = "Id";
			ProviderCombo.DataSource = tt;
			ServiceCombo.LoadData("Accounts_ProductsAndDishes_GetAllItemsInRegsLookup", "Id", "DisplayName");
			priceDiscountTypeCombo.DisplayMember = "Description";
			priceDiscountTypeCombo.ValueMember = "Id";
			priceDiscountTypeCombo.DataSource = Classes.Functions.CopyFromTable(tt);
			DataTable types = new DataTable();
			types.Columns.Add("Id", typeof(int));
			types.Columns.Add("Description", typeof(string));
			DataRow t1 = types.Rows.Add(-1, Translator.Term("General"));
			DataRow t2 = types.Rows.Add(0, Translator.Term("Nothing"));
			DataRow t3 = types.Rows.Add(1, Translator.Term("As Invoice"));
			DataRow t4 = types.Rows.Add(2, Translator.Term("Not Invoice"));
			PaymentMethodCombo.DisplayMember = "Description";
			PaymentMethodCombo.ValueMember = "Id";
			PaymentMethodCombo.DataSource = types;
			// Index 1 is the second row, Id 0 "Nothing", so it becomes the default rather than the
			// first row, -1 "General".
			PaymentMethodCombo.SelectedIndex = 1;
			DataTable ptp = Classes.Functions.CopyFromTable(tt);
			CurrencyCombo.DisplayMember = "Description";
			CurrencyCombo.ValueMember = "Id";
			CurrencyCombo.DataSource = ptp;
			DataTable safes = new DataTable();
			safes.Columns.Add("Id", typeof(int));
			safes.Columns.Add("Description", typeof(string));
			DataRow s2 = safes.Rows.Add(0, Translator.Term("Nothing"));
			// The period labels are built by joining several translated terms with " - ".
			DataRow s1 = safes.Rows.Add(1, Translator.Term("Cash") + " - " + Translator.Term("Sales") + " - " + Translator.Term("Returns") + " - " + Translator.Term("On Safe"));
			DataRow s4 = safes.Rows.Add(2, Translator.Term("Cash Register") + " - " + Translator.Term("On Safe"));
			PeriodCombo.DisplayMember = "Description";
			PeriodCombo.ValueMember = "Id";
			PeriodCombo.DataSource = safes;
		}
	}
}
