/*
 * Sets up an employee attendance report on the FinalReport base. The constructor builds the
 * layout, marks the form dirty and configures the report grid. A grid menu item and a double-click
 * on a detail cell both go through ShowCard, which sends the cell's value to a database command.
 * The period combo is tied to the from and closing dates, the currency and amount fields are
 * disabled, and the currency search is made optional.
 */
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.ComponentModel;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RpEmployeeAttendance : FinalReport
    {
        Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbSetting;
        Dalratra.Controls.Ribbon.ObdavoLabel LblSetting;

        public RpEmployeeAttendance()
        {
            InitializeLayout();
            IsDirty = true;
            InstanceHolder67.Apply(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);

            // The menu item works on the grid's current cell, while double-click works on the cell
            // that was clicked; both routes end in ShowCard.
            SlotHolderAM.AttachHandler(ReportGrid.AddMenu("Add New Cards ....", "Shows Popup form for adding withdrwals hours and overtime manually for employees."), new EventHandler(OnAddMenuClick), SlotHolderAM.Click);

            ReportGrid.Details.CellDoubleClick += new iGCellDoubleClickEventHandler(OnDetailsCellDoubleClick);

            // The period combo is prepared with FromDate2 and ClosingDate, so picking a period
            // drives those two date fields.
            HRStaticsTools.PreparePeriodCombo(CmbSetting, this, FromDate2, ClosingDate);
            ProductFields.Apply(CurrencySearch2, false, ProductFields.Enabled);
            ProductFields.Apply(AmountField, false, ProductFields.Enabled);
            SrhEmployee.ValueChanged += new EventHandler(OnEmployeeChanged);
            CurrencySearch2.IsNeeded = false;
        }

        private void OnEmployeeChanged(object c, EventArgs e)
        {
        }

        private void OnDetailsCellDoubleClick(object c, iGCellDoubleClickEventArgs e)
        {
            ShowCard(ReportGrid.Details.Cells[e.RowIndex, e.ColIndex]);
        }

        private void OnAddMenuClick(object c, EventArgs e)
        {
            // If no cell is selected, the menu click does nothing.
            if (ReportGrid.Details.CurCell == null) return;
            ShowCard(ReportGrid.Details.CurCell);
        }

        // The status colour paints the whole detail row (the row's own style, over the column and grid defaults).
        private void SetRowColor(int row, System.Drawing.Color color)
        {
            iGRow gridRow = ReportGrid.Details.Rows[row];
            // The row style is created only on first use, so later colour changes reuse the same
            // style object.
            if (gridRow.CellStyle == null) gridRow.CellStyle = new iGCellStyle();
            gridRow.CellStyle.BackColor = color;
        }

        private void ShowCard(iGCell Gw)
        {
            // A cell with no text opens nothing; otherwise its value is passed as a string to the
            // "Sys_Card_Details" command.
            if (Functions.NoText(Gw.Value)) return;
            DatabaseVoids.RunCommand("Sys_Card_Details", 0, "", Functions.CString(Gw.Value));
        }

        private void LoadAttendanceTypes()
        {
            foreach (TowStringsValue Dr in DatabaseValues.UserAttendanceTypes())
            {
                // Each attendance type from the database becomes one checkbox choice, added with
                // true as its second argument.
                BillSourceCheckBoxes.AddChoice(Dr.Value1, true, Dr.Value2);
            }
        }

        double FromDate = 0;
        double ToDate = 0;
        bool rpButtonPending = true;
        string SearchText = "";
        RefinementCards refinementCards;
        IntAndDoubleCollection MissingPoints;
        double bondThreshold = 0;
        int footerColumnIndex = 0;
        int currentRow = 2;
        StringAndDoubleCollection FutureFoodValues = null;
        StringAndDoubleCollection footerTotals = null;
        string DateCurrency = "";
        IContainer Components = null;
        ObdavoLabel LblEmployee;
        public XtrSearchData SrhEmployee;
    }
}
