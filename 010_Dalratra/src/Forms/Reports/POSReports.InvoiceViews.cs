/*
 * Two menu handlers of the POS report form, each of which resets the report grid, defines its
 * columns and fills it. mnSI_Click builds a query text from looked-up string pieces, the selected
 * currency and either one fixed rate or the currency value again. It then appends the user filter
 * and a bill type list, reads the result row by row into the detail grid with some derived cells,
 * and ends with totals and footer. mnSI2_Click sets up a different column layout and passes the
 * detail grid to HPromCom. Both call PrepareReport with the clicked control's text before adding
 * any column.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using System.Drawing;
using Dalratra;

namespace Dalratra.Forms.Reports {
    public partial class POSReports : FinalReport {

        /// <summary>
        /// Sets the section and bill type state, defines the header and detail columns, runs one
        /// query and writes one detail row per record read.
        /// </summary>
        private void mnSI_Click(object sender, EventArgs e) {
            CurrentSection = StringTable.StringTable.GetString2(380092);
            WithBillType = StringTable.StringTable.GetString2(32882);
            ReportGrid.Details.SearchOn = true;
            // The cast to Control supplies the text handed to PrepareReport, and columns are added
            // only after that call.
            PrepareReport(((Control)sender).Text);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(31484), Translator.Term(StringTable.StringTable.GetString2(150778)), 150);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(25270), Translator.Term(StringTable.StringTable.GetString2(31426)), 150, false);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(31634), Translator.Term(StringTable.StringTable.GetString2(31606)), 150, DatabaseProperties.DateFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(12134), Translator.Term(StringTable.StringTable.GetString2(34040)), 150, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(34864), Translator.Term(StringTable.StringTable.GetString2(34864)), 150, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(33312), Translator.Term(StringTable.StringTable.GetString2(33312)), 150, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(1178978), Translator.Term(StringTable.StringTable.GetString2(12134)), 150, DatabaseProperties.ValuesFormat);
            // The following columns go on the detail grid through Details.AddColumn, while the
            // ones above went through ReportGrid.AddCol.
            ReportGrid.Details.AddColumn(StringTable.StringTable.GetString2(32882), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(32830)));
            ReportGrid.Details.AddColumn(StringTable.StringTable.GetString2(18236), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(18236)));
            ReportGrid.Details.AddColumn(StringTable.StringTable.GetString2(35348), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(35304)), 150, DatabaseProperties.ValuesFormat);
            ReportGrid.Details.AddColumn(StringTable.StringTable.GetString2(35076), Dalratra.Classes.ProgramLanguage.Term(StringTable.StringTable.GetString2(35076)), 150, DatabaseProperties.ValuesFormat);
            // The same ShowPlaceColumn flag guards the cell write inside the read loop, so that
            // cell is only written when the column exists.
            if (ShowPlaceColumn) ReportGrid.Details.AddColumn(StringTable.StringTable.GetString2(22266), PlaceTerm);
            SetPeriod(StringTable.StringTable.GetString2(292434));
            string Quy;
            // When the currency is the default one or RateByDate is off, a single number from
            // GetAmount is formatted into the query text. Otherwise the currency value is inserted
            // twice and no fixed number is used.
            if (IsDefaultCurrency() || !RateByDate) {
                double rateDate = GetAmount();
                Quy = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298504) + rateDate.ToString(StringTable.StringTable.GetString2(166756)) + StringTable.StringTable.GetString2(15814);
            }
            else {
                Quy = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value + StringTable.StringTable.GetString2(298542) + CurrencySearch2.Value + StringTable.StringTable.GetString2(503140);
            }
            // The condition is plain concatenation in a fixed order: prefix, rate part, middle,
            // user filter, bill type list, suffix. Reordering the appends changes the query text.
            string Cond = StringTable.StringTable.GetString2(1179006) + Quy + StringTable.StringTable.GetString2(1178302);
            string Filter = GetFormattedFilter();
            Cond = Cond + Filter + StringTable.StringTable.GetString2(1181830) + BuildBillTypeList() + StringTable.StringTable.GetString2(1182090);
            // The reader is opened with DataAccessingType.Partial, and the loop below consumes it
            // until Read returns false.
            TBReader Data = Functions.GetTBReader(Cond, DataAccessingType.Partial);
            while (Data.Read()) {
                iGRow gw = ReportGrid.Details.Rows.Add();
                // Rows whose integer field is positive get a light pink background, RGB
                // 255,235,255.
                if (Data.GetInt(StringTable.StringTable.GetString2(24814)) > 0) gw.BackColor = Color.FromArgb(255, 235, 255);
                gw.Cells[StringTable.StringTable.GetString2(25270)].Value = Data[StringTable.StringTable.GetString2(25270)];
                gw.Cells[StringTable.StringTable.GetString2(31484)].Value = Data[StringTable.StringTable.GetString2(31484)];
                gw.Cells[StringTable.StringTable.GetString2(31634)].Value = Data[StringTable.StringTable.GetString2(31634)];
                gw.Cells[StringTable.StringTable.GetString2(32882)].Value = Data[StringTable.StringTable.GetString2(89256)];
                gw.Cells[StringTable.StringTable.GetString2(18236)].Value = Data[StringTable.StringTable.GetString2(50882)];
                // If the first field is positive, the cell holds Ratio of first minus second plus
                // third field, against AmountField.Value; otherwise it holds 0. For example, 100,
                // 20 and 5 give Ratio(85, AmountField.Value). The third field is the same one
                // written to another cell a few lines below.
                gw.Cells[StringTable.StringTable.GetString2(33312)].Value = Data.GetDouble(StringTable.StringTable.GetString2(1182206)) > 0d
                    ? Functions.Ratio(Data.GetDouble(StringTable.StringTable.GetString2(1182206)) - Data.GetDouble(StringTable.StringTable.GetString2(1182254)) + Data.GetDouble(StringTable.StringTable.GetString2(1182288)), AmountField.Value)
                    : 0d;
                if (ShowPlaceColumn) gw.Cells[StringTable.StringTable.GetString2(22266)].Value = Data[StringTable.StringTable.GetString2(22266)];
                gw.Cells[StringTable.StringTable.GetString2(35348)].Value = Data[StringTable.StringTable.GetString2(1182322)];
                gw.Cells[StringTable.StringTable.GetString2(34864)].Value = Data[StringTable.StringTable.GetString2(1182288)];
                gw.Cells[StringTable.StringTable.GetString2(12134)].Value = Data.GetDouble(StringTable.StringTable.GetString2(1182356));
                gw.Cells[StringTable.StringTable.GetString2(1178978)].Value = Data.GetDouble(StringTable.StringTable.GetString2(1182418));
                // The difference cell is filled only when the cell set from the earlier field is
                // positive; otherwise it stays empty. For example, 500 and 120 give 380. Both
                // values go through CNumber before subtracting.
                if (Functions.CNumber(gw.Cells[StringTable.StringTable.GetString2(35348)].Value) > 0)
                    gw.Cells[StringTable.StringTable.GetString2(35076)].Value = Functions.CNumber(gw.Cells[StringTable.StringTable.GetString2(12134)].Value) - Functions.CNumber(gw.Cells[StringTable.StringTable.GetString2(35348)].Value);
            }
            // Totals and footer are produced only after every row has been added.
            LoadReportTotals();
            FillFooter();

        }
        /// <summary>
        /// Clears WithBillType, whereas mnSI_Click sets it, and uses the same section key as
        /// mnSI_Click before building its own column set.
        /// </summary>
        private void mnSI2_Click(object sender, EventArgs e) {
            WithBillType = "";
            CurrentSection = StringTable.StringTable.GetString2(380092);
            ReportGrid.Details.SearchOn = true;
            PrepareReport(((Control)sender).Text);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(25644), Translator.Term(StringTable.StringTable.GetString2(25644)), 200, false);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(49400), Translator.Term(StringTable.StringTable.GetString2(49460)), 200, false);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(49440), Translator.Term(StringTable.StringTable.GetString2(49482)), 200);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(381056), Translator.Term(StringTable.StringTable.GetString2(420740)), 200);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(22378), Translator.Term(StringTable.StringTable.GetString2(22378)), 150, DatabaseProperties.QuantityFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(12134), Translator.Term(StringTable.StringTable.GetString2(12134)), 150, DatabaseProperties.ValuesFormat);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(146286), Translator.Term(StringTable.StringTable.GetString2(146286)), 200, false);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(90058), Translator.Term(StringTable.StringTable.GetString2(90058)), 200, false);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(380986), Translator.Term(StringTable.StringTable.GetString2(381008)), 200, false);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(45230), Translator.Term(StringTable.StringTable.GetString2(381032)), 200);
            ReportGrid.AddCol(StringTable.StringTable.GetString2(561464), Translator.Term(StringTable.StringTable.GetString2(1182478)), 200);
            // The detail grid is handed to HPromCom after all columns exist. This handler adds no
            // rows itself and calls neither LoadReportTotals nor FillFooter.
            HPromCom(ReportGrid.Details);
        }
    }
}
