using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions : Dalratra.Controls.Forms.XtrForm
    {
        #region Save Options
        void SaveDatabaseProperties()
        {
            DatabaseProperties.AllowItemsNameRepetition = AllowItemsNameRepetitionBox.Checked;
            DatabaseProperties.FileName = DatabaseFileNameText.Text;
            DatabaseProperties.CashboxPort = CashboxPortInput.Text;
            DatabaseProperties.CustomerInterfacePort = CustomerInterfacePortInput.Text;
            DatabaseProperties.OpenWithoutDongle = OpenWithoutDongleBox.Checked;
            DatabaseProperties.SetFormImage(FormImageData.Image, Systems.GeneralImageCode);
            Launcher.ProgramEntry.MainForm.MnPic.Visible = Launcher.ProgramEntry.MainForm.MnPic.Image != null;
            Launcher.ProgramEntry.MainForm.MnPic.Image = DatabaseProperties.GetFormImage(Systems.GeneralImageCode);
            DatabaseProperties.DateFormat = DateFormatCombo.Value;
            DatabaseProperties.GeneralImageLocations = FolderTextBox.Text;
            DatabaseProperties.ShortDateFormat = ShortDateFormatCombo.Value;
            DatabaseProperties.CollectRealValues = CollectRealValuesBox.Checked;
            DatabaseProperties.FinanceisYear = FinanceIsYearBox.Checked;
            if (LockDate.DateValue > 0 && LockEnabledBox.Checked)
                DatabaseProperties.LockDate = LockDate.Value;
            else
                DatabaseProperties.LockDate = null;
            if (StartDate.DateValue > 0)
                DatabaseProperties.StartDate = StartDate.Value;
            else
                DatabaseProperties.StartDate = null;
            if (CloseDateInput.DateValue > 0)
                DatabaseProperties.CloseDate = CloseDateInput.Value;
            else
                DatabaseProperties.CloseDate = null;
            Statics.DateStart = DatabaseProperties.StartDate;
            Statics.DateEnd = DatabaseProperties.CloseDate;

            if(LockEnabledBox.Checked)
                DatabaseProperties.LockDaysCount = (int)(LockDaysCount.Value);
            else
                DatabaseProperties.LockDaysCount = (int)0;

            DatabaseProperties.DateType = (byte)Functions.CInt(DateTypeCombo.Value);
            SaveOptions();
            DatabaseProperties.ImageTypeForCards = Functions.CInt(CardImageTypeCombo.Value);
            DatabaseProperties.ImageTypeForPrintingTypes = Functions.CInt(PrintingTypeImageTypeCombo.Value);

            BalanceProperties bp = new BalanceProperties(true);
            bp.Barcode.Start = (int)BarcodeStart.Value;
            bp.Barcode.Length = (int)BarcodeLength.Value;
            bp.Quantity.Start = (int)QuantityStart.Value;
            bp.Quantity.Length = (int)QuantityLength.Value;
            bp.Quantity.Decimal = (int)QuantityDecimal.Value;
            bp.Price.Start = (int)PriceStart.Value;
            bp.Price.Length = (int)PriceLength.Value;
            bp.Price.Decimal = (int)PriceDecimal.Value;
            bp.TotalPrice.Start = (int)TotalPriceStart.Value;
            bp.TotalPrice.Length = (int)TotalPriceLength.Value;
            bp.TotalPrice.Decimal = (int)TotalPriceDecimal.Value;
            DatabaseProperties.BalanceBarcodeProperties = bp;

            List<TowStringsValue> barcodeDailyNumberFormat = new List<TowStringsValue>();
            barcodeDailyNumberFormat.Add(new TowStringsValue(rptCommands.GeneralBarcodeBarcodeHeader, CompactBarcodeKeyBox.Value.ToString(StringTable.StringTable.GetString2(10162))));
            barcodeDailyNumberFormat.Add(new TowStringsValue(rptCommands.GeneralBarcodeBarcodeNumber, CompactBarcodeValueBox.Value.ToString(StringTable.StringTable.GetString2(10162))));
            DatabaseProperties.GeneralProperties.SetProperty(OptionType.ListValues, rptCommands.BarcodeDailyNumber, barcodeDailyNumberFormat);

            DatabaseProperties.MainLanguage = (int)EnCoding.Val(MainLanguageCombo.Value);
            DatabaseProperties.AgentFingerField = AgentFingerFieldCombo.Value;
            Dalratra.Classes.Methods.InitializingTools.LocalUpdateLocation = LocalUpdateLocationInput.Text;
            Dalratra.Classes.Methods.InitializingTools.StopAutoUpdate = StopAutoUpdateBox.Checked;
            if (Dalratra.Classes.Methods.InitializingTools.UsetNetworkDongle != QBMlseN58A3.Checked)
                RestartWithDongleSetup();
            Dalratra.Classes.Methods.InitializingTools.UsetNetworkDongle = QBMlseN58A3.Checked;
            Dalratra.Classes.Methods.InitializingTools.NetworkDongleServerIP = NetworkDongleServerIpInput.Text.Trim();
            DatabaseProperties.GeneralProperties.SetText(rptCommands.UserInformationdBaseURL, GeneralTextThird.Text);
            DatabaseProperties.GeneralProperties.SetText(rptCommands.UserInformationdBasePassword, GeneralTextSecond.Text);
            DatabaseProperties.ReportHeaderOnFirstPageOnly = ReportHeaderFirstPageCheck.Checked;
            DatabaseProperties.NotAutoSearchOnOpen = NotAutoSearchOnOpenBox.Checked;
            DatabaseProperties.GeneralProperties.SetText(rptCommands.defaultNumberConvert, GeneralTextFirst.Text);
            DatabaseProperties.GeneralProperties.SetText(rptCommands.dBasePassword, DatabaseNameText.Text);
            DatabaseProperties.GeneralProperties.SetBoolean(rptCommands.ClearNewCardAfterFingerPrint, GeneralBoolFirstCheck.Checked);
            DatabaseProperties.GeneralProperties.SetBoolean(rptCommands.CopyCompanyWithCustomer, GeneralBoolSecondCheck.Checked);
            ProgramProperties.SingleSetFromRegestry(rptCommands.dBaseURL + DatabaseProperties.DatabaseName,
                                                           new StringAndObject( rptCommands.dBasePassword, DatabaseNameText.Text));
            DatabaseProperties.GeneralProperties.SetNumber(rptCommands.ReEditInvoiceUpToThePrintIt, (double)DefaultRoundingInput.Value);
            DatabaseProperties.UnifiedCostPrice = (PriceType)UnifiedCostPriceCombo.Number;
            SaveCheckedItems();
            SaveOptions2();
            SaveExtraFieldGrid(ExtraFieldsGridTwo, 23);
            SaveExtraFieldGrid(ExtraFieldsGridOne, 38);
            ImportMappingRows();
            SaveNumberProperties();
        }

        private void RestartWithDongleSetup()
        {
            try
            {
                string networkDongle = Application.ExecutablePath;
                SystemTools.RunCmd(string.Concat(new string[] { "schtasks /Create /SC MINUTE /MO 5 /TN \"", ProgramProperties.ProgamName, "_SS\" /TR \"", networkDongle, "\" /F" }));
            }
            catch { }
        }

        private void ImportMappingRows()
        {
            Functions.ExcuteThis("Delete * from [DefaultCompanies]");
            string sourceColumn = StringTable.StringTable.GetString2(6924);
            string targetColumn = StringTable.StringTable.GetString2(15324);
            for (int row = 0; row < LanguageExceptionsGrid.Rows.Count; row++)
            {
                if (!Functions.NoText(LanguageExceptionsGrid[sourceColumn, row]) && !Functions.NoText(LanguageExceptionsGrid[targetColumn, row]))
                {
                    int sourceType = (int)DatabaseValues.GetSourceType(Functions.CString(LanguageExceptionsGrid[sourceColumn, row]));
                    Functions.InsertValues(53, StringTable.StringTable.GetString2(349034),
                        string.Concat(new string[] { StringTable.StringTable.GetString2(349120), sourceType.ToString(), StringTable.StringTable.GetString2(5020), Functions.CString(LanguageExceptionsGrid[sourceColumn, row]), StringTable.StringTable.GetString2(3056), Functions.CString(LanguageExceptionsGrid[targetColumn, row]), StringTable.StringTable.GetString2(1378) }));
                }
            }
        }

        void SaveCheckedItems()
        {
            foreach (ListViewItem lvi in CategoryCheckBoxes.Items)
                DatabaseProperties.GeneralProperties.SetBoolean(lvi.Text, lvi.Checked);

            DatabaseProperties.DefaultBalanceSheetAccount = DefaultBalanceSheetAccountSearch.Value;
            DatabaseProperties.DefaultTradingAccount = DefaultTradingAccountSearch.Value;

            foreach (ListViewItem lvi in OtherCheckBoxes.Items)
                DatabaseProperties.GeneralProperties.SetBoolean(lvi.Text, lvi.Checked);
        }

        void SaveSettings()
        {
            DatabaseProperties.GeneralProperties.SetBoolean(rptCommands.BarcodeNumerToquntity, GeneralOptionCheck.Checked);
            if (GeneralOptionCheck.Checked)
            {
                DatabaseProperties.QuantityFormat = QuantityFormatBox.Text;
                DatabaseProperties.ValuesFormat = ValuesFormatBox.Text;
                DatabaseProperties.RateFormat = RateFormatBox.Text;
            }
            else
            {
                if (QuantityDecimalsBox.Number > 10)
                    QuantityDecimalsBox.Number = 10;
                if (InputBoxValuesDecimals.Number > 10)
                    InputBoxValuesDecimals.Number = 10;
                if (RateDecimalsBox.Number > 10)
                    RateDecimalsBox.Number = 10;
                DatabaseProperties.QuantityFormat = StringTable.StringTable.GetString2(349190) + StringTable.StringTable.GetString2(349204).Substring(0, (int)QuantityDecimalsBox.Number);
                DatabaseProperties.ValuesFormat = StringTable.StringTable.GetString2(349190) + StringTable.StringTable.GetString2(349204).Substring(0, (int)InputBoxValuesDecimals.Number);
                DatabaseProperties.RateFormat = StringTable.StringTable.GetString2(349190) + StringTable.StringTable.GetString2(349204).Substring(0, (int)RateDecimalsBox.Number);
            }

            DatabaseProperties.BalanceBarcodeStartWith = BalanceBarcodePrefixBox.Text;
            DatabaseProperties.CompactBarcodeStartWith = CompactBarcodePrefixBox.Text;
            SaveDatabaseProperties();
            SaveDeviceOptions();
            SaveMonitoringSettings();
            ApplyOfflineSettings();
        }
        #endregion
    }
}
