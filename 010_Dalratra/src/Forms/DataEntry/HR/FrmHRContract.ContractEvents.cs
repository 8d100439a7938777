/*
 * Sets up an HR contract entry form on load and keeps a chain of lookup fields in step: a change
 * to codeSearch narrows the contractSearch lookup, then may switch contractSearch to a looked-up
 * value or fill baseTotalCost and searchName from a row. The value of contractSearch decides
 * whether the discount controls are shown and which row fills the tagged controls inside
 * optionsGroup. Cost totals are the base costs raised by discountPercent, and the tooltip on
 * baseTotalCost adds the discount grid's row products to its value. All query text built from
 * typed values goes through SqlText first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Elegant.Ui;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;



namespace Dalratra.Forms.DataEntry.HR {
	public partial class FrmHRContract : FormDataEntryDalratra {

		/// <summary>
		/// The string table is initialised before any GetString2 call, because the constructor and
		/// every handler below get their keys and query fragments from it.
		/// </summary>
		public FrmHRContract() {
            StringTable.StringTable.InitializeStrings();
			InitializeComponent();

            KeysToSave[StringTable.StringTable.GetString2(14038)] = StringTable.StringTable.GetString2(74440);
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = StringTable.StringTable.GetString2(329584);
		}

        /// <summary>
        /// Asks DatabaseValues.NewCode for the next code, using four table strings and the count 1,
        /// and writes the result straight into codeText, replacing whatever was typed.
        /// </summary>
        private void FillNewCode() {
            codeText.Value = DatabaseValues.NewCode(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(14038), StringTable.StringTable.GetString2(74440), StringTable.StringTable.GetString2(216182), 1);
        }

        private void OnFormLoad(object sender, EventArgs e) {
            // One search list is shared by both script columns added below, so both open the same
            // lookup.
            List<TowStringsValue> SearchArr = new List<TowStringsValue>();
            SearchArr.Add(new TowStringsValue(StringTable.StringTable.GetString2(6388), ProgramLanguage.Term(StringTable.StringTable.GetString2(338554))));

            HRStaticsTools.AddDiscountsExtrasLock(discountsGrid, this);
            XtrGridTools.AddScriptCol(scriptsGrid, StringTable.StringTable.GetString2(8678), StringTable.StringTable.GetString2(79350), "", 125, false, SearchArr);
            XtrGridTools.AddScriptCol(scriptsGrid, StringTable.StringTable.GetString2(322360), StringTable.StringTable.GetString2(79292), "", 125, false, SearchArr);

            ValuesCollections GetOption = DatabaseProperties.GetOption(StringTable.StringTable.GetString2(150164));
            // The category condition is built only when the option has items and its keyed value
            // is non-empty; the value is wrapped between two table fragments, otherwise the
            // condition stays empty and the category column is not narrowed.
            string CategoryCondition = GetOption.Items != null && GetOption.Items.Count > 0 && !Functions.NoText(GetOption[StringTable.StringTable.GetString2(144390)].StringValue) ? StringTable.StringTable.GetString2(150212) + GetOption[StringTable.StringTable.GetString2(144390)].StringValue + StringTable.StringTable.GetString2(1378) : "";
            detailsGrid.AddSearchColumn(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(150244), false, ICardType.Category, 200, "", null, "", "", CategoryCondition);
            detailsGrid.AddTextColumn(StringTable.StringTable.GetString2(8320), StringTable.StringTable.GetString2(13148), 100, false);
            detailsGrid.AddTextColumn(StringTable.StringTable.GetString2(8426), StringTable.StringTable.GetString2(12624), 200, false);
            detailsGrid.AddDateColumn(StringTable.StringTable.GetString2(35890), StringTable.StringTable.GetString2(31606), 100, false, DatabaseProperties.DateFormat);
            detailsGrid.AddDateColumn(StringTable.StringTable.GetString2(150288), StringTable.StringTable.GetString2(150314), 100, false, DatabaseProperties.DateFormat);
            detailsGrid.AddNumber(StringTable.StringTable.GetString2(150334), StringTable.StringTable.GetString2(11838), false, "", "", "");
            XtrGridTools.AddImageCol(detailsGrid, StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(150364), false);
            XtrGridTools.AddAttachmentCol(detailsGrid, StringTable.StringTable.GetString2(150378), StringTable.StringTable.GetString2(150378), false);

            GetOption = DatabaseProperties.GetOption(StringTable.StringTable.GetString2(150402));
            // The keyed option value is taken only when the option has items; an empty result
            // leaves every column visible.
            string excPrices = GetOption.Items != null && GetOption.Items.Count > 0 ? GetOption[StringTable.StringTable.GetString2(5286)].StringValue : "";
            if (!Functions.NoText(excPrices)) {
                string[] arr = excPrices.Split(new char[] { ',' });
                // The column at index 0 is left alone; every other column is shown only when its
                // key is one of the comma-split entries, so "a,b" keeps columns keyed a or b and
                // hides the rest.
                foreach (iGCol Col in detailsGrid.Cols)
                    if (Col.Index > 0) Col.Visible = Functions.InRange(Col.Key, arr);
            }

            // Each grid gets an extra key pair with the same first string and its own second
            // string, which decides what it saves alongside the record.
            discountsGrid.KeysToSave.Add(new TowStringsValue(StringTable.StringTable.GetString2(84016), StringTable.StringTable.GetString2(218368)));
            discountsGrid.ResetExtraKeys();
            detailsGrid.KeysToSave.Add(new TowStringsValue(StringTable.StringTable.GetString2(84016), StringTable.StringTable.GetString2(338582)));
            detailsGrid.ResetExtraKeys();
            scriptsGrid.KeysToSave.Add(new TowStringsValue(StringTable.StringTable.GetString2(84016), StringTable.StringTable.GetString2(338592)));

            // The three searches are narrowed the same way, each from its own option; when an
            // option string is empty, that search keeps the condition it already had.
            string str = DatabaseProperties.GetXtrStrinOption(StringTable.StringTable.GetString2(338602), StringTable.StringTable.GetString2(144390));
            if (!Functions.NoText(str)) primarySearch.SearchCondition = StringTable.StringTable.GetString2(150212) + str + StringTable.StringTable.GetString2(1378);
            str = DatabaseProperties.GetXtrStrinOption(StringTable.StringTable.GetString2(338642), StringTable.StringTable.GetString2(144390));
            if (!Functions.NoText(str)) secondarySearch.SearchCondition = StringTable.StringTable.GetString2(150212) + str + StringTable.StringTable.GetString2(1378);
            str = DatabaseProperties.GetXtrStrinOption(StringTable.StringTable.GetString2(338686), StringTable.StringTable.GetString2(144390));
            if (!Functions.NoText(str)) tertiarySearch.SearchCondition = StringTable.StringTable.GetString2(150212) + str + StringTable.StringTable.GetString2(1378);
        }

        private void OnRecalculateCode(object sender, EventArgs e) {
            FillNewCode();
        }

        private void OnOpenGuide(object sender, EventArgs e) {
            // Builds one command string around CurrentGuide and passes it to Functions.ExcuteThis.
            Functions.ExcuteThis(StringTable.StringTable.GetString2(338720) + CurrentGuide + StringTable.StringTable.GetString2(1378));
        }

        private void OnOpenGuideFromMenu(object sender, EventArgs e) {
            // Builds the same string as OnOpenGuide, so the menu and the other trigger behave
            // alike.
            Functions.ExcuteThis(StringTable.StringTable.GetString2(338720) + CurrentGuide + StringTable.StringTable.GetString2(1378));
        }

        private void OnDiscountChanged(object sender, EventArgs e) {
            // Apply is enabled only for a strictly positive percentage; zero or a negative value
            // disables it.
            applyButton.Enabled = discountPercent.Value > 0;

        }

        private void OnStateChanged(object sender, EventArgs e) {
            UpdateControlStates();
        }
        private void UpdateControlStates() {
            // One chained assignment gives all seven controls the same flag, so they show or hide
            // together, depending on whether contractSearch holds text.
            statusLabel.Visible = fixedRadio.Visible = percentRadio.Visible = ribbonSeparator.Visible = toggleEditButton.Visible = applyButton.Visible = discountPercent.Visible = !Functions.NoText(contractSearch.Value);
            LoadOptionsGroup();
        }

        private void OnKeyFieldChanged(object sender, EventArgs e) {
            UpdateSearchCondition();
        }

        private void OnContractSearchChanged(object sender, EventArgs e) {
            // While a stored record is being shown, nothing is looked up, so loaded values are not
            // overwritten by a lookup.
            if (InShowData) return;
            UpdateSearchCondition();
            if (!Functions.NoText(codeSearch.Value)) {
                // The typed code is escaped, placed between two table fragments, and read back as
                // a single value through direct access.
                string found = StringTable.StringTable.GetString2(338758) + SqlText(codeSearch.Value) + StringTable.StringTable.GetString2(1378);
                found = Functions.GetString(found, DataAccessingType.Direct);
                // When nothing comes back, or the result matches the current contract or
                // CurrentGuide, the row for the code is read to fill the cost and name; any other
                // result replaces the contract value.
                if (Functions.NoText(found) || found.AsTxt() == contractSearch.Value.AsTxt() || found.AsTxt() == CurrentGuide.AsTxt()) {
                    TBReader rd = Functions.GetTBReader(StringTable.StringTable.GetString2(338886) + SqlText(codeSearch.Value) + StringTable.StringTable.GetString2(1378), DataAccessingType.Direct);
                    // If no row comes back, baseTotalCost and searchName keep their earlier values.
                    if (rd.Read()) {
                        baseTotalCost.Value = rd.GetDouble(StringTable.StringTable.GetString2(141734));
                        searchName.Value = rd.GetString(StringTable.StringTable.GetString2(146580));
                    }
                } else contractSearch.Value = found;
            }
        }

        private void UpdateSearchCondition() {
            // An empty code clears the contract value but leaves its previous search condition in
            // place.
            if (Functions.NoText(codeSearch.Value)) contractSearch.Value = "";
            else contractSearch.SearchCondition = StringTable.StringTable.GetString2(339030) + SqlText(codeSearch.Value) + StringTable.StringTable.GetString2(1378);
        }

        private static string SqlText(string value) {
            // Doubles every single quote, so O'Neil becomes O''Neil; null comes back as null.
            return value == null ? value : value.Replace("'", "''");
        }

        private void LoadOptionsGroup() {
            TBReader rd = null;
            // A reader is opened only when contractSearch has text; no text, or a Read that finds
            // no row, leaves null, which resets the options controls.
            if (!Functions.NoText(contractSearch.Value)) rd = Functions.GetTBReader(StringTable.StringTable.GetString2(339058) + SqlText(contractSearch.Value) + StringTable.StringTable.GetString2(1378), DataAccessingType.Direct);
            LoadControlValues(optionsGroup, rd != null && rd.Read() ? rd : null);
        }

        private void LoadControlValues(Control f, TBReader rd) {
            // Walks the control tree recursively; a control whose Tag starts with the prefix is
            // bound and not descended into, and its field name is the Tag from the fourth
            // character on.
            if (f.Tag.AsTxt().StartsWith(StringTable.StringTable.GetString2(339138))) {
                string fld = f.Tag.AsTxt().Substring(3);
                // A tagged control of any type not listed here is neither filled nor reset.
                if (f is Dalratra.Controls.EnterDataXtra.XtrDataNumber) {
                    if (rd == null)
                        ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)f).SetNew();
                    else
                        ((Dalratra.Controls.EnterDataXtra.XtrDataNumber)f).Value = rd.GetDouble(fld);
                } else if (f is XtrDataText) {
                    if (rd == null)
                        ((XtrDataText)f).SetNew();
                    else
                        ((XtrDataText)f).Value = rd.GetString(fld);
                } else if (f is XtrDataDate) {
                    if (rd == null)
                        ((XtrDataDate)f).SetNew();
                    else
                        ((XtrDataDate)f).Value = rd.GetDate(fld);
                } else if (f is XtrDataNumeric) {
                    if (rd == null)
                        ((XtrDataNumeric)f).SetNew();
                    else
                        ((XtrDataNumeric)f).Value = new decimal(rd.GetDouble(fld).Round());
                } else if (f is EnterCheckBoxData) {
                    if (rd == null)
                        ((EnterCheckBoxData)f).Checked = false;
                    else
                        ((EnterCheckBoxData)f).Checked = rd.GetBoolean(fld);
                } else if (f is XtrEnterDataGrid) {
                    if (rd == null)
                        ((XtrEnterDataGrid)f).NewRecord();
                    else
                        XtrGridTools.ShowGridData(((XtrEnterDataGrid)f), contractSearch.Value);
                }
            } else {
                foreach (Control C in f.Controls)
                    LoadControlValues(C, rd);

            }
        }

        private void OnRecalculateCosts(object sender, EventArgs e) {
            // The options group is reloaded before the markups are computed, so they use
            // discountPercent as it stands after the reload.
            LoadOptionsGroup();
            baseTotalCost.Value = ApplyMarkup(baseCost.Value);
            extraTotalCost.Value = ApplyMarkup(baseExtraCost.Value);
            otherTotalCost.Value = ApplyMarkup(baseOtherCost.Value);
        }

        private double ApplyMarkup(double Value) {
            // Adds discountPercent percent of the value to the value itself; a negative percentage
            // lowers it.
            return Value + (Value * (discountPercent.Value / 100));
        }

        private void OnTotalChanged(object sender, EventArgs e) {
            UpdateTotalTip();
        }

        private void UpdateTotalTip() {
            ScreenTipData data = baseTotalCost.ScreenTipData;
            // The tooltip total is the grid extras added to the current value of baseTotalCost, so
            // it must be refreshed whenever either one changes.
            double SalaryDiscount = baseTotalCost.Value + SumExtrasCost();
            // The sum is written to the tooltip text with default number formatting.
            data.Text = SalaryDiscount.ToString();
        }

        private double SumExtrasCost() {
            double res = 0;
            // Rows whose value in the first keyed column is not a number are skipped, and an empty
            // grid gives 0.
            for (int i = 0; i < discountsGrid.GetRows().Count; i++) {
                if (Functions.IsNumber(discountsGrid[StringTable.StringTable.GetString2(8678), i])) {
                    // Each counted row adds the integer of one column times the number in the
                    // other, so a row holding 3 and 12.5 adds 37.5.
                    res += Functions.CInt(discountsGrid[StringTable.StringTable.GetString2(8452), i]) *
                    Functions.CNumber(discountsGrid[StringTable.StringTable.GetString2(8678), i]);
                }
            }
            return res;
        }
	}
}
