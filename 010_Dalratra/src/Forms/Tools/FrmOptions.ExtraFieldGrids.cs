/*
 * Moves option settings between the options form's controls and DatabaseProperties,
 * DevicesLibraries and the extra-field structure. The monitoring level makes a round trip as one
 * integer: GetMonitoringLevel turns the radio buttons into a number, ShowMonitoringLevel turns it
 * back, and UpdateMonitoringToggle enables the independent-database check only for positive
 * levels. For extra fields, LoadExtraFields creates the grid columns, FillExtraFieldGrid fills
 * rows for a table number, and SaveExtraFieldGrid writes the checked rows back; the column keys
 * used by all three must match. The remaining handlers pick folders, open tax and bill dialogs,
 * toggle enabled states and test a serial port.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Classes.Devices;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions : XtrForm
    {
        /// <summary>
        /// Configure Serial Device
        /// </summary>
        private void ConfigureSerialDevice()
        {
            // Gets the device, adds four value items to it (three numeric, passed 19, 19 and 10,
            // and one text), then shows the device's port name in the input.
            CurrentDevice = DevicesLibraries.GetDevice(StringTable.StringTable.GetString2(349442));

            DevicesLibraries.AddToDevice(CurrentDevice, new ValueItem(StringTable.StringTable.GetString2(359122), ProgramLanguage.Term(StringTable.StringTable.GetString2(359148)), 19, ValueType.Number));
            DevicesLibraries.AddToDevice(CurrentDevice, new ValueItem(StringTable.StringTable.GetString2(359178), ProgramLanguage.Term(StringTable.StringTable.GetString2(359204)), 19, ValueType.Number));
            DevicesLibraries.AddToDevice(CurrentDevice, new ValueItem(StringTable.StringTable.GetString2(359234), ProgramLanguage.Term(StringTable.StringTable.GetString2(359260)), StringTable.StringTable.GetString2(6306), ValueType.Text));
            DevicesLibraries.AddToDevice(CurrentDevice, new ValueItem(StringTable.StringTable.GetString2(359288), ProgramLanguage.Term(StringTable.StringTable.GetString2(359308)), 10, ValueType.Number));

            CustomerInterfacePortInput.Text = CurrentDevice.PortName;
        }

        /// <summary>
        /// Save All Monitoring Options
        /// </summary>
        private void SaveMonitoringSettings()
        {
            // The check value is saved even when UpdateMonitoringToggle has disabled the check
            // box.
            DatabaseProperties.MonitoringLevel = GetMonitoringLevel();
            DatabaseProperties.MonitoringUsingIndependentDatabase = EnableAllCheck.Checked;
        }

        /// <summary>
        /// Works Monitoring Type
        /// </summary>
        private int GetMonitoringLevel()
        {
            // The first checked radio wins: XML 1, CSV 2, Excel 3, Pin -1, Tax -2. When none of
            // these is checked, as with ExportPdfRadio, the level stays 0.
            var num = 0;
            if (ExportXmlRadio.Checked)
                num = 1;
            else if (ExportCsvRadio.Checked)
                num = 2;
            else if (ExportExcelRadio.Checked)
                num = 3;
            else if (PinRadio.Checked)
                num = -1;
            else if (TaxRadio.Checked)
                num = -2;

            return num;
        }

        /// <summary>
        /// Show All Monitoring Options
        /// </summary>
        private void ShowMonitoringLevel()
        {
            // Inverse of GetMonitoringLevel; 0 or any unmapped value, such as 7, falls to the
            // default branch and selects ExportPdfRadio.
            switch (DatabaseProperties.MonitoringLevel)
            {
                case 3:
                    ExportExcelRadio.Checked = true;
                    break;
                case 2:
                    ExportCsvRadio.Checked = true;
                    break;
                case 1:
                    ExportXmlRadio.Checked = true;
                    break;
                case -1:
                    PinRadio.Checked = true;
                    break;
                case -2:
                    TaxRadio.Checked = true;
                    break;
                default:
                    ExportPdfRadio.Checked = true;
                    // Only this branch calls the toggle directly, so EnableAllCheck ends up
                    // disabled because the level reads back as 0.
                    UpdateMonitoringToggle(ExportPdfRadio, null);
                    break;
            }
            // Loaded after the radio is set, whether or not the check box is enabled.
            EnableAllCheck.Checked = DatabaseProperties.MonitoringUsingIndependentDatabase;
        }

        /// <summary>
        /// Enable Or Disable Monitoring Options
        /// </summary>
        private void UpdateMonitoringToggle(object c, EventArgs e)
        {
            // Only XML, CSV and Excel (levels 1 to 3) enable the check; for example PinRadio gives
            // -1 and disables it.
            EnableAllCheck.Enabled = GetMonitoringLevel()>0;
        }

        /// <summary>
        /// Resize Explorer Box
        /// </summary>
        private void ResizeGridColumns(object c, EventArgs e)
        {
            // The first column fills the grid minus 30 pixels; a 250-pixel grid gives a 220-pixel
            // column.
            CategoryCheckBoxes.Columns[0].Width = CategoryCheckBoxes.Width - 30;
            OtherCheckBoxes.Columns[0].Width = OtherCheckBoxes.Width - 30;
        }

        /// <summary>
        /// Open User Location
        /// </summary>
        private void FillFirstFolderPath(object c, EventArgs e)
        {
            // An empty result means no folder was chosen and leaves the text unchanged.
            var folderLocation = Functions.GetFolderLocation();
            if (folderLocation.Length > 0)
                DatabaseNameText.Text = folderLocation;
        }

        /// <summary>
        /// Builds the column layout that FillExtraFieldGrid and SaveExtraFieldGrid address by key:
        /// a boolean select column, a name column, a type combo, a relation column, and one text
        /// column per program language.
        /// </summary>
        public void LoadExtraFields(int Fld, XtrEnterDataGrid eTv)
        {
            // Each type is stored as its decimal number in text, so it matches the byte string
            // that FillExtraFieldGrid writes and that SaveExtraFieldGrid reads back with GetInt.
            var values = new System.Collections.Generic.List<TowStringsValue>();
            foreach (IntAndString item in DatabaseProperties.Structure.GetFieldsTypes())
                values.Add(new TowStringsValue($"{(int) item.IntValue}", item.StringValue));

            eTv.AddBoolean(StringTable.StringTable.GetString2(359330), StringTable.StringTable.GetString2(6306));
            eTv.AddTextColumn(StringTable.StringTable.GetString2(15324), StringTable.StringTable.GetString2(15324), 100, true).AllowSorting = iGBool.False;
            XtrGridTools.AddComo(eTv, StringTable.StringTable.GetString2(6924), StringTable.StringTable.GetString2(6924), 100, values, true).AllowSorting = iGBool.False;
            eTv.AddTextColumn(StringTable.StringTable.GetString2(43930), StringTable.StringTable.GetString2(43930), 100, false).AllowSorting = iGBool.False;

            // The key is a prefix plus the formatted language ID; FillExtraFieldGrid builds the
            // same key from each term's IntValue, so a term lands in the column of the language
            // with that ID.
            foreach (SpLanguage item in ProgramLanguage.Items)
                eTv.AddTextColumn(StringTable.StringTable.GetString2(262726) + item.ID.ToString(StringTable.StringTable.GetString2(45252)), item.Name, 100, false);
        }

        /// <summary>
        /// Add Extra Fields
        /// </summary>
        private void AddFieldToFirstTable(object c, EventArgs e)
        {
            // After a field is added to the table, both grids are reloaded so that it appears.
            TableLoader.AddFieldToTable(StringTable.StringTable.GetString2(30734));
            RefreshExtraFieldGrids();
        }

        /// <summary>
        /// Add Extra Fields
        /// </summary>
        private void AddFieldToSecondTable(object c, EventArgs e)
        {
            // Same as AddFieldToFirstTable, for the other table, followed by the same reload.
            TableLoader.AddFieldToTable(StringTable.StringTable.GetString2(253812));
            RefreshExtraFieldGrids();
        }

        /// <summary>
        /// Show Extra Fields
        /// </summary>
        private void RefreshExtraFieldGrids()
        {
            // Each grid is tied to a table number; SaveExtraFieldGrid must get the same pairing to
            // write the rows back to the right table.
            FillExtraFieldGrid(ExtraFieldsGridTwo, 23);
            FillExtraFieldGrid(ExtraFieldsGridOne, 38);
        }

        /// <summary>
        /// Show Extra Fields
        /// </summary>
        private void FillExtraFieldGrid(XtrEnterDataGrid c, int e)
        {
            // Clearing first keeps repeated refreshes from doubling the rows.
            c.Rows.Clear();
            FieldInfoCollection list = DatabaseProperties.Structure.ExtraFields(e);

            foreach (TableFieldInfo fieldInfo in list)
            {
                // The new row's index is used as the address for each cell set below.
                int num = c.Rows.Add().Index;

                c[StringTable.StringTable.GetString2(15324), num] = fieldInfo.Name;
                c[StringTable.StringTable.GetString2(359330), num] = fieldInfo.Selected;
                // The type is written as its byte value in text so it matches a combo item value.
                c[StringTable.StringTable.GetString2(6924), num] = ((byte)fieldInfo.ColType).ToString();

                // A relation name is shown only for search-data fields that have a relation; it is
                // translated for display.
                if (fieldInfo.ColType == XtrColType.SearshData && fieldInfo.Relation != ICardType.None)
                    c[StringTable.StringTable.GetString2(43930), num] = ProgramLanguage.Term(Translator.ReplaceTerm(fieldInfo.Relation.ToString()));

                // A field without terms leaves all language columns empty.
                if (fieldInfo.Terms == null)
                    continue;

                foreach (IntAndString item in fieldInfo.Terms.Items)
                    c[StringTable.StringTable.GetString2(262726) + item.IntValue.ToString(StringTable.StringTable.GetString2(45252)), num] = item.StringValue;
            }

            // Redraws the grid once, after every row has been set.
            c.RefreshGrid();
        }

        /// <summary>
        /// Save Extra Fields
        /// </summary>
        private void SaveExtraFieldGrid(XtrEnterDataGrid c, int e)
        {
            // Only rows whose select column is checked go into the list; unchecked rows are left
            // out of what SaveExtraFields receives.
            var list = new FieldInfoCollection();
            for (int index = 0; index < c.Rows.Count; ++index)
            {
                if (c.GetBoolean(index, StringTable.StringTable.GetString2(359330)))
                {
                    var terms = new IntAndStringCollection();
                    foreach (iGCol col in c.Cols)
                    {
                        // Language columns are found by an upper-cased key prefix, and empty cells
                        // are skipped. EnCoding.Val of the key gives the term index, which mirrors
                        // the key format used in LoadExtraFields.
                        if (col.Key.ToUpper().StartsWith(StringTable.StringTable.GetString2(359350)) && !Functions.NoText(c[col.Key, index]))
                            terms[(int)EnCoding.Val(col.Key)] = Functions.CString(c[col.Key, index]);
                    }
                    // The type byte is read back from the combo value; the relation is passed as
                    // ICardType.None and the relation column is not read.
                    var tableFieldInfo = new TableFieldInfo(c.GetString(index, StringTable.StringTable.GetString2(15324)), (XtrColType)(byte)c.GetInt(index, StringTable.StringTable.GetString2(6924)), terms, ICardType.None, true, "");
                    list.Add(tableFieldInfo);
                }
            }

            DatabaseProperties.Structure.SaveExtraFields(e, list);
        }

        /// <summary>
        /// Test Serial Port
        /// </summary>
        private void TestSerialPort(object c, EventArgs e)
        {
            // An empty port name does nothing. Otherwise the port opens, a single line-feed
            // character (code 10) is written, and the port closes. Any exception is swallowed, so
            // a failed test shows no message.
            var filename = CashboxPortInput.Text;
            if (filename.Length > 0)
            {
                var serialPort = new SerialPort();
                serialPort.PortName = filename;
                try
                {
                    serialPort.Open();
                    var strValue = Convert.ToChar(10).ToString();
                    serialPort.Write(strValue);
                    serialPort.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Show Tax Methods
        /// </summary>
        private void OpenTaxMethodsDialog(object c, EventArgs e)
        {
            // Tax methods open as a dialog through ShowMeAsDialog, unlike the other editors here,
            // which use ShowMe.
            new FrmTaxMethods().ShowMeAsDialog();
        }

        /// <summary>
        /// Edit Bill Kind Types
        /// </summary>
        private void OpenBillKindTypes(object c, EventArgs e)
        {
            new FrmBillKindTypes().ShowMe();
        }

        /// <summary>
        /// Edit Tax Reports Fields Information
        /// </summary>
        private void OpenTaxReportFieldEditor(object c, EventArgs e)
        {
            var taxReportFieldEditor = new TaxReportFieldEditor();
            taxReportFieldEditor.ShowMe();
        }
        
        /// <summary>
        /// Enable Or Disable Related Options
        /// </summary>
        private void SetControlsEnabledState(object c, EventArgs e)
        {
            // GeneralOptionCheck switches between two groups. When checked, the format boxes and
            // the port, host and database labels are enabled and the decimal boxes are disabled;
            // when unchecked, the reverse applies, so the groups are never enabled together.
            var obdavoLabel1 = PortLabel;
            var obdavoLabel2 = HostLabel;
            var obdavoLabel3 = DatabaseLabel;
            var xtrDataText1 = QuantityFormatBox;
            var xtrDataText2 = RateFormatBox;
            var isExternal = GeneralOptionCheck.Checked;
            ValuesFormatBox.Enabled = isExternal;
            xtrDataText2.Enabled = isExternal;
            xtrDataText1.Enabled = isExternal;
            obdavoLabel3.Enabled = isExternal;
            obdavoLabel2.Enabled = isExternal;
            obdavoLabel1.Enabled = isExternal;
            var enterNumberData1 = QuantityDecimalsBox;
            var enterNumberData2 = RateDecimalsBox;
            var isInternal = !GeneralOptionCheck.Checked;
            InputBoxValuesDecimals.Enabled = isInternal;
            enterNumberData2.Enabled = isInternal;
            enterNumberData1.Enabled = isInternal;
        }
        
        /// <summary>
        /// Open User Location
        /// </summary>
        private void FillSecondFolderPath(object c, EventArgs e)
        {
            // Same folder pick as FillFirstFolderPath, filling the offline read location instead.
            var folderLocation = Functions.GetFolderLocation();
            if (folderLocation.Length > 0)
                offlineReadLocationText.Text = folderLocation;
        }

        /// <summary>
        /// Open User Location
        /// </summary>
        private void FillThirdFolderPath(object c, EventArgs e)
        {
            // Same pattern again, for the offline save location.
            var folderLocation = Functions.GetFolderLocation();
            if (folderLocation.Length > 0)
                offlineSaveLocationText.Text = folderLocation;
        }
    }
}
