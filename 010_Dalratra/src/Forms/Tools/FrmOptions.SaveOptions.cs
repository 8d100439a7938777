/*
 * Prepares per-row editor cells in the devices grid, writes the program-message grid back to the
 * sysmessages table, stores card-type numbers in general properties, and handles a few small form
 * events. SaveOptions first stores the checkbox as a database option and reads it back, so the
 * delete and every insert use the stored flag to decide whether message rows are shared or tied to
 * the current user. After the rewrite it calls FillMessages, so the reload sees the new rows.
 */
using System;
using System.IO.Ports;
using DeviceManager;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions : Controls.Forms.XtrForm
    {
        /// <summary>
        /// Clears the Button cell of row i. It then gives the cell a short date format when
        /// $D$Column2 holds "DateTime"; otherwise it attaches a drop-down of serial port names.
        /// </summary>
        private void SetupDropDownCell(int i)
        {
            DevicesGrid.Cells[i, "Button"].FormatString = null;
            DevicesGrid.Cells[i, "Button"].Value = null;
            DevicesGrid.Cells[i, "Button"].DropDownControl = null;
            string text = Functions.CString(DevicesGrid["$D$Column2", i]);
            if (text != null)
            {
                if (text == "DateTime")
                {
                    DevicesGrid.Cells[i, "Button"].FormatString = "d";
                    return;
                }
            }
            iGDropDownList dropDownList = new iGDropDownList();
            // Port names are read at call time. With no ports, the list is empty but is still
            // attached.
            string[] array = SerialPort.GetPortNames();
            for (int j = 0; j < array.Length; j++)
            {
                string text2 = array[j];
                dropDownList.Items.Add(text2);
            }
            DevicesGrid.Cells[i, "Button"].DropDownControl = dropDownList;
        }

        /// <summary>
        /// Value2 is reset to a disabled ellipsis cell and $D$Column2 is re-enabled before the
        /// switch, so a device type without a case keeps this reset state.
        /// </summary>
        private void ConfigureDeviceCells(int i)
        {
            DevicesGrid.Cells[i, "Value2"].FormatString = null;
            DevicesGrid.Cells[i, "Value2"].Value = null;
            DevicesGrid.Cells[i, "Value2"].DropDownControl = null;
            DevicesGrid.Cells[i, "Value2"].Enabled = iGBool.False;
            DevicesGrid.Cells[i, "Value2"].TypeFlags = iGCellTypeFlags.HasEllipsisButton;
            DevicesGrid.Cells[i, "$D$Column2"].Enabled = iGBool.True;
            switch (DefineHardware.GetDeviceType(DevicesGrid["DeviceType", i]))
            {
                case DeviceType.FingerPrint:
                    // The items keep the values Enroll and Verify next to their translated display
                    // text.
                    iGDropDownList iGDropDownList = new iGDropDownList();
                    iGDropDownList.Items.Add("Enroll", ProgramLanguage.Term("($45512$)") + " " + ProgramLanguage.Term("(E2)"));
                    iGDropDownList.Items.Add("Verify", ProgramLanguage.Term("($45512$)") + " " + ProgramLanguage.Term("Verify"));
                    DevicesGrid.Cells[i, "Value2"].DropDownControl = iGDropDownList;
                    DevicesGrid.Cells[i, "Value2"].Enabled = iGBool.True;
                    DevicesGrid.Cells[i, "Value2"].TypeFlags = iGCellTypeFlags.ComboPreferValue;
                    break;
                case DeviceType.FingerScaner:
                case DeviceType.SupremaFingerScaner:
                case DeviceType.iCAMIrisScanner:
                    // Scanner types lock $D$Column2 at 1 and empty the Button and Value2 cells.
                    DevicesGrid["$D$Column2", i] = 1;
                    DevicesGrid.Cells[i, "$D$Column2"].Enabled = iGBool.False;
                    DevicesGrid["Button", i] = null;
                    DevicesGrid["Value2", i] = null;
                    break;
            }
        }

        private void SaveOptions()
        {
            DatabaseProperties.SetXtrBoolOption("CusOptionsFormBirthDate", ProgramMessagesCheck.Checked);
            bool num = DatabaseProperties.GetXtrBoolOption("CusOptionsFormBirthDate");
            // When the flag is true, every 1378 row is removed; when it is false, only the current
            // user's rows are removed, which matches the UserCode column added to each insert
            // below.
            Functions.ExcuteThis("delete from sysmessages where RefTrans=1378" + (num ? "" : " and UserCode='" + SqlText(Statics.CurrentUser) + "'"));
            for (int j = 0; j < ProgramMessagesGrid.Rows.Count; j++)
            {
                // Rows whose ServUname_c is DBNull are skipped.
                if (!Convert.IsDBNull(ProgramMessagesGrid["ServUname_c", j]))
                {
                    int num2 = 53;
                    string b = "insert into sysmessages(RefTrans,RefNo" + (num ? "" : ",UserCode") + ",Message,Code) values(";
                    string[] values = new string[6];
                    // For example, with the flag false, user ab'c, tag Hi and code 5, the parts
                    // join to 1378,0,'ab''c','Hi',5.
                    values[0] = "1378,0";
                    values[1] = num ? "" : ",'" + SqlText(Statics.CurrentUser) + "'";
                    values[2] = ",'";
                    values[3] = SqlText(Functions.CString(ProgramMessagesGrid.Rows[j].Tag));
                    values[4] = "',";
                    int code = Functions.CInt(ProgramMessagesGrid["Code", j]);
                    values[5] = code.ToString();
                    // InsertValues receives 53, the column-list prefix and the joined values as
                    // separate arguments.
                    Functions.InsertValues(num2, b, string.Concat(values), true);
                }
            }
            DatabaseOperations.FillMessages();
        }

        private static string SqlText(string value)
        {
            // A null value becomes an empty string, and each single quote is doubled so the value
            // stays inside its SQL literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void SaveNumberProperties()
        {
            for (int i = 0; i < CardTypesGrid.Rows.Count; i++)
            {
                // The AuxValue of $D$Column3 gives the key suffix, so 4 gives $D$APFM4. A blank
                // Value2 sets that key to null; otherwise the number is stored.
                int num = Functions.CInt(CardTypesGrid.Cells[i, "$D$Column3"].AuxValue);
                int num2 = Functions.CInt(CardTypesGrid["Value2", i]);
                if (Functions.NoText(CardTypesGrid["Value2", i]))
                    DatabaseProperties.GeneralProperties["$D$APFM" + num.ToString()] = null;
                else
                    DatabaseProperties.GeneralProperties.SetNumber("$D$APFM" + num.ToString(), num2);
            }
        }

        private void OnBlankEvent(object sender, EventArgs e)
        {
        }

        private void OnPlaceholderEvent(object sender, EventArgs e)
        {
        }

        private void OnEnableChanged(object sender, EventArgs e)
        {
            // The options group is usable only while the lock checkbox is ticked.
            OptionsGroup.Enabled = LockEnabledBox.Checked;
        }

        private void OnBrowseFolder(object sender, EventArgs e)
        {
            string folderLocation = Functions.GetFolderLocation();
            // Any non-empty string compares above "", and null compares below it, so an empty or
            // null result leaves the text box unchanged.
            if (string.CompareOrdinal(folderLocation, "") > 0)
                FolderTextBox.Text = folderLocation;
        }
    }
}
