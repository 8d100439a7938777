/*
 * Saves and restores per-form control settings against the database. Each Insert helper writes a
 * header row into DataSettings holding the column name and control name. It then reads the new
 * row's id with SELECT LAST_INSERT_ID() and writes the control's value rows into DataSettingsLink
 * under that id, so the id read must come directly after the header insert. For loading,
 * LoadDataControlCostomize fetches the form's rows from customize_form_option_view, and
 * LoadControlOptions routes each control to a loader chosen by its Tag string, walking down into
 * child controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterDataDalratra;


namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {

        static string EscapeSqlText(string value)
        {
            // Doubles backslashes and single quotes so the text fits inside a single-quoted SQL
            // literal, e.g. a\b's becomes a\\b''s; null is returned unchanged.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        static void InsertControlRecord(Control c, string colName)
        {
            // Empty text writes nothing, so no header row exists without a value row.
            if (Functions.NoText(c.Text))
                return;

            Functions.InsertValues(34, "DataSettings",
                                    "'" + colName + "','" + c.Name + "'",
                                    true);

            // Read straight after the header insert so the link row below refers to that header.
            int lastIndex = (int)Functions.GetNumber("SELECT LAST_INSERT_ID()", DataAccessingType.DbIndex);

            Functions.InsertValues(35, "DataSettingsLink",
                                    lastIndex + ",'" + EscapeSqlText(c.Text) + "'",
                                    true);
        }
        static void InsertDropDownRecord(SpDropDown c, string colName)
        {
            int selectedIndex = 0;
            // Only a Control selection is recorded; any other selection writes no rows at all.
            if (c.SelectedItem is Control)
            {
                var item = (Control)c.SelectedItem;
                // Stores the item's position in the popup menu rather than its text; IndexOf gives
                // -1 if the item is not in that list.
                selectedIndex = ((Elegant.Ui.PopupMenu)c.DropDownControl).Items.IndexOf(item);

                Functions.InsertValues(34, "DataSettings",
                                        "'" + colName + "','" + c.Name + "'",
                                        true);

                int lastIndex = (int)Functions.GetNumber("SELECT LAST_INSERT_ID()", DataAccessingType.DbIndex);

                Functions.InsertValues(35, "DataSettingsLink",
                                        lastIndex + "," + selectedIndex,
                                        true);
            }
            
        }
        static void InsertSearchDataRecord(XtrSearchData c, string colName)
        {
            // Only a non-empty search value is saved, so no header row is written without a value.
            if(c.Value.Len() > 0)
            {
                Functions.InsertValues(34, "DataSettings",
                                        "'" + colName + "','" + c.Name + "'",
                                        true);

                int lastIndex = (int)Functions.GetNumber("SELECT LAST_INSERT_ID()", DataAccessingType.DbIndex);

                Functions.InsertValues(35, "DataSettingsLink",
                                        "'" + lastIndex + "', '" + EscapeSqlText(c.Value) + "'",
                                        true);
            }
            
        }
        static void InsertCheckBoxRecords(StyledCheckBoxes c, string colName)
        {
            // The header row is written even when no item is checked, unlike the other helpers.
            Functions.InsertValues(34, "DataSettings",
                                    "'" + colName + "','" + c.Name + "'",
                                    true);

            int lastIndex = (int)Functions.GetNumber("SELECT LAST_INSERT_ID()", DataAccessingType.DbIndex);

            foreach (var item in c.Items)
            {
                var i = (System.Windows.Forms.ListViewItem)item;
                // Only checked items get link rows, so the stored flag Convert.ToByte(true) is
                // always 1.
                if(i.Checked)
                Functions.InsertValues(35, "DataSettingsLink",
                                        "'" + lastIndex + "','" + i.Name + "','" + Convert.ToByte(i.Checked) + "'",
                                        true);
            }
        }


        public static void LoadDataControlCostomize(XtrForm Frm)
        {
            string formName = Frm.Name;
            // The Percentage column is Nm with the prefix removed, e.g. QAcadPercentage_50 gives
            // 50.
            var dt = Functions.GetTable("SELECT *, Replace(Nm , 'QAcadPercentage_', '') AS Percentage  FROM `customize_form_option_view` WHERE [FormName] = '" + formName + "'", DataAccessingType.DbIndex);
            LoadControlOptions(Frm, dt);
        }

        public static void LoadControlOptions(Control Cr, DataTable Dt)
        {
            // A null Tag becomes an empty string, which falls through to the default case.
            var qTypName = Convert.ToString(Cr.Tag);

            // Each cast assumes the Tag matches the control's type; a mismatch throws
            // InvalidCastException.
            switch (qTypName)
            {
                case "NUM":
                case "NUM2":
                    LoadNumericValue((XtrNumeric)Cr, Dt);
                    break;

                case "DROP":
                    LoadDropDownSelection((SpDropDown)Cr, Dt);
                    break;


                case "TXT":
                case "TXT2":
                    FillControlFromTable(Cr, Dt);
                    break;

                case "SRCH":
                    FillSearchDataFromTable((XtrSearchData)Cr, Dt);
                    break;

                case "CHL":
                    FillCheckBoxesFromTable((StyledCheckBoxes)Cr, Dt);
                    break;

                case "CMB":
                    LoadComboItems((EnterComboData)Cr, Dt);
                    break;

                case "GR":
                    LoadGridDetails((ObdavoReportGrid)Cr, Dt);
                    break;

                case "XCMB":
                    LoadDataComboSelection((XtrDataCombo)Cr, Dt);
                    break;

                case "CHK":
                    LoadCheckState((XtrCheckBox)Cr, Dt);
                    break;

                case "CLR":
                    LoadColorValue((XtrDataColor)Cr, Dt);
                    break;

                default:
                    // Only controls with an unrecognized Tag are searched for children, so
                    // children of a tagged control are never visited.
                    foreach (Control c in Cr.Controls)
                    {
                        LoadControlOptions(c, Dt);
                    }
                    break;
            }
        }
    }
}
