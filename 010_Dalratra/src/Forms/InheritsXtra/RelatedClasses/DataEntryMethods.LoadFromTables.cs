/*
 * Restores saved on-screen state for several kinds of controls from a DataTable of stored
 * settings. Each loader wraps the table in a DataView and sets a RowFilter built from string-table
 * fragments around the control's Name. It copies the matching rows with ToTable and, when at least
 * one row matches, reads a single value column from the first row into the control. Controls with
 * no matching row mostly keep their current state. The grid loader repeats this three times per
 * column, then rebuilds grouping from the grid's own entries.
 */
using Elegant.Ui;
using System;
using System.Data;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        private static void LoadGridDetails(Dalratra.Controls.ViewData.ObdavoReportGrid c, DataTable dtData)
        {
            // One DataView is reused; each RowFilter assignment replaces the previous filter, so
            // every ToTable call reflects only the latest filter.
            DataView dvFilter = new DataView(dtData);
            for (int i = 0; i <= c.Details.Cols.Count - 1; i++)
            {
                TenTec.Windows.iGridLib.iGCol iGCol = c.Details.Cols[i];
                DataView dataView = dvFilter;
                // The filter joins the grid name and the column index with a suffix; the suffix
                // differs for each of the three settings read below (visibility, order, width).
                string[] array = new string[5]
                {
                    StringTable.StringTable.GetString2(206796),
                    c.Name,
                    StringTable.StringTable.GetString2(206826),
                    Dalratra.Classes.Functions.CString(iGCol.Index),
                    StringTable.StringTable.GetString2(206870)
                };
                dataView.RowFilter = string.Concat(array);
                DataTable table = dvFilter.ToTable();
                // Unlike order and width, visibility is always assigned: a column with no matching
                // row, or a false value, is hidden.
                iGCol.Visible = table.Rows.Count > 0 && Dalratra.Classes.Functions.CBoolean(table.Rows[0][StringTable.StringTable.GetString2(7504)]);
                DataView dataView2 = dvFilter;
                array = new string[5]
                {
                    StringTable.StringTable.GetString2(206796),
                    c.Name,
                    StringTable.StringTable.GetString2(206826),
                    Dalratra.Classes.Functions.CString(iGCol.Index),
                    StringTable.StringTable.GetString2(206930)
                };
                dataView2.RowFilter = string.Concat(array);
                table = dvFilter.ToTable();
                // Order is applied only for a movable column whose stored value differs and is
                // below the column count; with 5 columns, a stored 5 is skipped, while 2 moves the
                // column to position 2.
                if (iGCol.AllowMoving && table.Rows.Count > 0 && iGCol.Order != Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]) && Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]) < c.Details.Cols.Count)
                {
                    // Any exception from setting Order is swallowed, so the column keeps its
                    // current position.
                    try
                    {
                        iGCol.Order = Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]);
                    }
                    catch
                    {
                    }
                }
                DataView dataView3 = dvFilter;
                array = new string[5]
                {
                    StringTable.StringTable.GetString2(206796),
                    c.Name,
                    StringTable.StringTable.GetString2(206826),
                    Dalratra.Classes.Functions.CString(iGCol.Index),
                    StringTable.StringTable.GetString2(206986)
                };
                dataView3.RowFilter = string.Concat(array);
                table = dvFilter.ToTable();
                // Width is applied only when sizing is allowed and the stored value differs from
                // the current width.
                if (iGCol.AllowSizing && table.Rows.Count > 0 && iGCol.Width != Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]))
                {
                    iGCol.Width = Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]);
                }
            }
            // Grouping is cleared first so saved groups replace the current ones rather than
            // adding to them.
            c.Details.GroupObject.Clear();
            // A different suffix selects every grouping row for this grid; all matches are read,
            // not just the first.
            dvFilter.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207042);
            System.Collections.IEnumerator enumerator = dvFilter.ToTable().Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow dataRow = (DataRow)enumerator.Current;
                    // Only names that exist as column keys are added, so entries for columns no
                    // longer in the grid are skipped.
                    if (c.Details.Cols.KeyExists(Dalratra.Classes.Functions.CString(dataRow["PropertyValue"])))
                    {
                        c.Details.GroupObject.Add(Dalratra.Classes.Functions.CString(dataRow["PropertyValue"]));
                    }
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Applies the grouping just collected; it runs even when no group entries were added.
            c.Details.Group();
        }

        private static void LoadComboItems(Dalratra.Controls.EnterData.EnterComboData c, DataTable dtData)
        {
            DataView dataView = new DataView(dtData);
            // The same suffix is used by the data-combo and drop-down loaders, so all three read a
            // selected index in the same form.
            dataView.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207100);
            DataTable table = dataView.ToTable();
            if (table.Rows.Count > 0)
            {
                c.SelectedIndex = Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]);
            }
        }

        private static void LoadDataComboSelection(Dalratra.Controls.EnterDataDalratra.XtrDataCombo c, DataTable dtData)
        {
            DataView dataView = new DataView(dtData);
            dataView.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207100);
            DataTable table = dataView.ToTable();
            // The index is applied only when it is below the item count; with 3 items, a stored 3
            // leaves the selection unchanged.
            if (table.Rows.Count > 0 && c.Items.Count > Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]))
            {
                c.SelectedIndex = Dalratra.Classes.Functions.CInt(table.Rows[0][StringTable.StringTable.GetString2(7504)]);
            }
        }

        private static void LoadNumericValue(Dalratra.Controls.EnterDataDalratra.XtrNumeric c, DataTable dtData)
        {
            DataView dataView = new DataView(dtData);
            dataView.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207154);
            // ToTable builds a new copy on each call, so the filtered rows are materialised twice
            // here and in the next two loaders.
            if (dataView.ToTable().Rows.Count > 0)
            {
                // CNumber's result is converted to decimal before assignment, so the control's own
                // range rules apply to the stored value.
                c.Value = Convert.ToDecimal(Dalratra.Classes.Functions.CNumber(dataView.ToTable().Rows[0][StringTable.StringTable.GetString2(7504)]));
            }
        }

        private static void LoadColorValue(Dalratra.Controls.EnterDataDalratra.XtrDataColor c, DataTable dtData)
        {
            DataView dataView = new DataView(dtData);
            dataView.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207154);
            if (dataView.ToTable().Rows.Count > 0)
            {
                // The stored number is cast to int and read as a packed ARGB value; e.g.
                // 0xFFFF0000 as a signed int gives opaque red.
                c.Value = System.Drawing.Color.FromArgb((int)Dalratra.Classes.Functions.CNumber(dataView.ToTable().Rows[0][StringTable.StringTable.GetString2(7504)]));
            }
        }

        private static void LoadCheckState(Dalratra.Controls.Ribbon.XtrCheckBox c, DataTable dtData)
        {
            DataView dataView = new DataView(dtData);
            dataView.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207208);
            if (dataView.ToTable().Rows.Count > 0)
            {
                // CBoolean turns the stored value into the checked state; with no matching row the
                // check box is left as is.
                c.Checked = Dalratra.Classes.Functions.CBoolean(dataView.ToTable().Rows[0][StringTable.StringTable.GetString2(7504)]);
            }
        }

        private static void LoadDropDownSelection(Dalratra.Controls.GenaralControls.SpDropDown c, DataTable dtData)
        {
            DataView dataView = new DataView(dtData);
            dataView.RowFilter = StringTable.StringTable.GetString2(206796) + c.Name + StringTable.StringTable.GetString2(207100);
            int num = 0;
            if (dataView.ToTable().Rows.Count > 0)
            {
                num = Dalratra.Classes.Functions.CInt(dataView.ToTable().Rows[0][StringTable.StringTable.GetString2(7504)]);
                // The cast runs only when a row matched, and it requires the control's Popup to be
                // a PopupMenu.
                PopupMenu popupMenu = (PopupMenu)c.Popup;
                // The index must fall within the menu's items; with 4 items, a stored 4 leaves the
                // selection unchanged.
                if (popupMenu.Items.Count > num)
                {
                    c.SelectedItem = popupMenu.Items[num];
                }
            }
        }
    }
}
