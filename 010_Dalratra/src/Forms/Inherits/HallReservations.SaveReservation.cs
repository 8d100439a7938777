/*
 * Handles the reservation form's events and writes its inputs to the database. Each Insert method
 * first adds a Hall_Reservations row holding a label and the control's text. It then reads a
 * number through GetNumber and writes it as the first column of one or more detail rows, so the
 * parent insert must run first. Text values pass through SqlText before they are placed inside
 * quotes.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using DFL = Dalratra.Classes.Functions;
using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
    public partial class HallReservations: Dalratra.Controls.Forms.XtraForm
    {
        #region ControlsEvents
        private void SaveReservation(object c, EventArgs e)
        {
            // Asks for confirmation first, and nothing changes if it is declined. After the
            // delete, the combo is reloaded and reset to its first entry so it no longer shows the
            // removed Id.
            if (DFL.BooleanMessege("Delete the selected reservation?"))
            {
                DFL.ExcuteThis("Delete from Hall_Reservations where Id = '" + SqlText(ReportCombo.Value) + "'");
                LoadReportCombo();
                ReportCombo.SelectedIndex = 0;
            }
        }

        private void OnReservationChanged(object c, EventArgs e)
        {
            ExecuteAndRefresh(ReportCombo.Value);
        }

        private void UpdateFilterState(object c, EventArgs e)
        {
            PeriodCombo.Enabled = ComboEnabled;
        }

        private void RaiseFormReady()
        {
            // Waits 10 ms, then invokes the handler with a null sender and null args only if
            // CanRaiseFormReady allows it.
            System.Threading.Thread.Sleep(10);
            if (CanRaiseFormReady())
                formReadyHandler.Invoke(null, null);
        }
        #endregion

        #region RefillData
        private static string SqlText(object value)
        {
            // Doubles single quotes so the text stays inside a quoted SQL literal, for example
            // O'Hara becomes O''Hara; a null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        private void InsertComboValues(EnterComboData c, string e)
        {
            DFL.InsertValues(34, "Hall_Reservations",
            "'" + SqlText(e) + "', '" + SqlText(c.Text) + "'", true);

            // This number becomes the detail row's first column; the selected index is written
            // unquoted.
            int id = (int) DFL.GetNumber("A", DataAccessingType.AutoComplete);

            DFL.InsertValues(35, "Value_Name",
            "'" + id.ToString() + "', " + c.SelectedIndex, true);
        }

        private void InsertSearchValues(XtrSearchData c, string e)
        {
            // An empty search value writes neither the parent row nor the detail row.
            if (c.Value.Length > 0)
            {
                DFL.InsertValues(34, "Hall_Reservations",
                "'" + SqlText(e) + "', '" + SqlText(c.Text) + "'", true);
                int id = (int)DFL.GetNumber("A", DataAccessingType.AutoComplete);

                DFL.InsertValues(35, "Halls",
                "'" + id.ToString() + "', N'" + SqlText(c.Value) + "'", true);
            }
        }

        private void InsertCheckedItems(StyledCheckBoxes c, string e)
        {
            DFL.InsertValues(34, "Hall_Reservations",
            "'" + SqlText(e) + "', '" + SqlText(c.Text) + "'", true);

            int id = (int)DFL.GetNumber("A", DataAccessingType.AutoComplete);
            // Only checked items get a detail row, so the third column is always '1', from
            // Convert.ToByte(true).
            foreach (System.Windows.Forms.ListViewItem h in c.Items)
                if (h.Checked)
                    DFL.InsertValues(35, "Value_Name",
            "'" + id.ToString() + "', '" + SqlText(h.ToolTipText) + "', '" + Convert.ToByte(h.Checked).ToString() + "'", true);
        }
        #endregion

        #region String
        private struct ReservationFilter
        {
            public string ValueOne;
            public string ValueTwo;
            public string ValueThree;
            public string ValueFour;
        }
        #endregion
    }
}
