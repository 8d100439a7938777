/*
 * Shows customer cost prices in a grid, read by joining company_cus_price with company_customer,
 * and opens FrmNewPrice to add or edit a price. The grid is reloaded whenever that dialog returns
 * true. Columns are added once the form has loaded, and then LoadGrid fills them. The Edit button
 * is enabled only for a current row whose "no" value exceeds 150, and the click handler checks
 * that same limit again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
	public partial class FrmCustomizedCostPrices : Dalratra.Forms.InheritsXtra.FrmAutoSaveGrid
	{
		public FrmCustomizedCostPrices() : base()
		{ 
			
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}
    
        private void FrmCustomizedCostPrices_LoadNew(object c, EventArgs e)
		{
		}
		
		private void FrmCustomizedCostPrices_LoadFormDetail(object c, EventArgs e)
        {
            // The hidden "no" column holds the row id that both the edit handler and the
            // cell-change handler read back.
            DataGrid.AddTextColumn("no", "no", 120, true).Visible = false;
            DataGrid.AddNumber("Price", null, true, "", "", DatabaseProperties.ValuesFormat);
			LoadGrid();
		}

        private void LoadGrid()
        {
            TBReader dbR = Functions.GetTBReader("SELECT company_cus_price.*, company_customer.Name FROM company_cus_price INNER JOIN company_customer ON company_cus_price.cus_id = company_customer.cus_id", DataAccessingType.Adapter);
            // Each row's "no" value is rewritten through Term before the data is bound to the
            // grid.
            while (dbR.Read())
                dbR["no"] = Term(dbR.GetString("no"));
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(DataGrid, dbR.Data);
        }

        private void BtNewPrice_Click(object c, EventArgs e)
        {
            if (new FrmNewPrice().AddNew())
                LoadGrid();
        }

        private void BtEditPrice_Click(object c, EventArgs e)
        {
            if (DataGrid.CurCell == null)
                return;
            int id = Functions.CInt(DataGrid.Cells[DataGrid.CurCell.Row.Index, "no"].Value);
            // This matches the limit in DataGrid_CurrentCellChanged: id 150 returns here, while id
            // 151 opens the edit dialog.
            if (id <= 150)
                return;
            if (new FrmNewPrice().ShowEdit(id))
                LoadGrid();
        }

        private void DataGrid_CurrentCellChanged(object c, EventArgs e)
        {
            if (DataGrid.CurCell == null)
                return;
            int id = Functions.CInt(DataGrid.Cells[DataGrid.CurCell.Row.Index, "no"].Value);
            // When there is no current cell, the method returns early and the button keeps its
            // previous state.
            BtEditPrice.Enabled = id>150;
        }
	}
}
