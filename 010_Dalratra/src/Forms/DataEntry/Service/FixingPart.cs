/*
 * Sets up a form with three grids that cannot add or delete rows, defines their columns when the
 * form loads, and fills the main grid when the form is first shown and whenever that grid raises
 * Requery. Load runs before Shown, so the first data load finds the columns already in place.
 */
namespace Dalratra.Forms.DataEntry.Service
{
    using System;
    using System.Windows.Forms;
	using Dalratra.Forms.DataEntry.Service.Inhirets;

    public partial class FixingPart : Frm3Grids
    {
		public FixingPart(){
			InitializeComponent();

			// Each chained assignment sets both properties to false, so none of the three grids
			// lets the user add or delete rows.
			EGMain.AllowAddRows =
			EGMain.AllowDeleteRow = false;

			EGrd2.AllowAddRows =
			EGrd3.AllowAddRows = false;
			
			EGrd2.AllowDeleteRow =
			EGrd3.AllowDeleteRow = false;
		}
		private void FixingPart_Load(object sender, EventArgs e)
		{
			SetTemplateColumns();
		}

		#region functions
		private void FixingPart_Shown(object sender, EventArgs e) 
		{   EGMain.Load(Dalratra.Classes.Functions.GetTable(EGMain.MyShowStatement())); }

		/// <summary>
		/// This repeats the reload done on Shown. The designer wires it to EGMain's Requery event,
		/// so the grid refetches using its current show statement.
		/// </summary>
		private void FixingPart_Requery(object sender, EventArgs e)
		{   EGMain.Load(Dalratra.Classes.Functions.GetTable(EGMain.MyShowStatement())); }

		private void SetTemplateColumns()
		{
			EGMain.AddAutoComlated(ColumnsCode.OrderCode, Translator.Term(ColumnsCode.OrderCode),150,true, "");
			EGMain.AddAutoComlated(ColumnsCode.Customer, Translator.Term(ColumnsCode.Customer), 150, false, "");
			EGMain.AddAutoComlated(ColumnsCode.RawMaterial, Translator.Term(ColumnsCode.RawMaterial), 150, false, "");
			EGMain.AddAutoComlated(ColumnsCode.Fixing_Part, Translator.Term(ColumnsCode.Fixing_Part), 150, false, "");

			EGMain.AddCheckBox(ColumnsCode.N_completd, Translator.Term(ColumnsCode.Complete));
			EGMain.AddCheckBox(ColumnsCode.completed, Translator.Term(ColumnsCode.Open));

			EGMain.AddNumber(ColumnsCode.Demand_Production_Qty, false, DatabaseProperties.ValuesFormat, "", "", "");
			EGMain.AddText(ColumnsCode.Product_Type, Translator.Term(ColumnsCode.Product_Type), 125, false);

			EGMain.AddText(ColumnsCode.User_nickname);
			EGMain.AddText(ColumnsCode.Create_Datetime_Format);
			EGrd2.AddText(ColumnsCode.Additional_Part);
			EGrd2.AddText(ColumnsCode.Create_Datetime_Format);
			EGrd3.AddAutoComlated(ColumnsCode.Supply_Part, Translator.Term(ColumnsCode.Supply_Part), 150, false, "");
			EGrd3.AddAutoComlated(ColumnsCode.Fixing_Part, Translator.Term(ColumnsCode.Fixing_Part), 150, false, "");
			EGrd3.AddText(ColumnsCode.Create_Datetime_Format);
		}
		#endregion
    }//CLASS
}//NAMESPACE
