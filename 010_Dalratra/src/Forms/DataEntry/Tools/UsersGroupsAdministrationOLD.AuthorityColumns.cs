/*
 * Sets every authority column of the secondary grid to 2 for each row name the grid accepts, and
 * runs the form's setup on load. Grids and data are loaded before column layout and the trees are
 * filled.
 */
using System;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.EnterData;
using TenTec.Windows.iGridLib;
using System.Data;
using System.Windows.Forms;
using Language.Structures;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class UsersGroupsAdministrationOLD : Inherits.FormDataEntry
    {
        #region - Efects events -

        private void LoadAuthorityColumns()
        {
            DataTable dtF = Functions.GetTable("786354");
            foreach (DataRow dR in dtF.Rows)
            {
                string strNameEmp = dR["6330"].ToString();
                // Columns are filled only when EmpSelectAdd returns true; the loop starts at 1, so
                // column 0 is never touched.
                if (secondaryAuthGrid.EmpSelectAdd(strNameEmp))
                    for (int i = 1; i < secondaryAuthGrid.ColInfos.Count; i++)
                        if (secondaryAuthGrid.ColInfos[i].ColType == EnterDataGrid.ColType.Authority)
                        {
                            // Each authority cell gets its column's drop-down items before its
                            // value is set to 2.
                            secondaryAuthGrid.CellDropDownList(strNameEmp, ((iGDropDownList)secondaryAuthGrid.ColInfos[i].CellStyle.DropDownControl).Items, 2);
                            secondaryAuthGrid.SetCellInt(strNameEmp, i, 2);
                        }
            }
        }

        #endregion

        #region - Events -

        private void HandleFormLoad2(object sender, EventArgs e)
        {
            BuildGridsAndLoadData();
            ApplyGridColumns(4);
            PopulateRibbonTree();
            BuildMenuTree();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created none, so the check guards the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
