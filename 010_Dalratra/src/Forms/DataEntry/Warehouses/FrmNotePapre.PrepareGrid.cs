/*
 * Builds the entry grid's columns and the smaller eGXtras grid's columns, then adjusts both grids
 * from fields of the current DataReader record. Within EntryGrid, columns whose header text
 * contains both "Vl" and "d" are shown or hidden by the comma-separated OrdDetailCols field. When
 * Licensed is set, two column headers and their labels are renamed, and the summary number boxes
 * are hidden if either of those columns is hidden. The method ends by hooking row validation and
 * caching the Rate column's tag, so it expects to run once, after the form's data reader, labels
 * and number boxes exist.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmNotePapre
    {
        public void PrepareGrid()
        {
            // Each AddNumber call names a partner column in its last argument, and the pairs point
            // at each other: CDacmt and VCmt here, Cdebt and VDebt below. The two
            // ValueAfterDiscount/AccountValue columns pass an empty partner.
            EntryGrid.AddNumber("CDacmt", "Cdebt", true, 125, "CD", "Cdebt", null, DatabaseProperties.ValuesFormat, 0, "VCmt");
            EntryGrid.AddNumber("VCmt", "VDebt", true, 125, "VD", "VDebt", null, DatabaseProperties.ValuesFormat, 0, "CDacmt");
            EntryGrid.AddSearchColumn("Coid", "XBAc", true, ICardType.NormalAccounts);
            EntryGrid.AddTextColumn("Notes");
            EntryGrid.AddDateColumn("DocDate", Translator.Term("DC"), 125, false, DatabaseProperties.ShortDateFormat);
            EntryGrid.AddBoolean("CD", Translator.Term("CD"));
            EntryGrid.AddDateColumn("Idate", Translator.Term("ET"), 125, false, DatabaseProperties.ShortDateFormat);
            EntryGrid.AddDateColumn("ChequeDueDate", Translator.Term("CDT"), 125, false, DatabaseProperties.ShortDateFormat);
            EntryGrid.AddSearchColumn("BankCheckId", Translator.Term("BN"), false, ICardType.NormalAccounts);
            EntryGrid.AddTextColumn("BankNo", "رقم الحساب في البنك", 150, false);
            EntryGrid.AddTextColumn("BankName", "اسم البنك", 150, false);
            EntryGrid.AddSearchColumn("Curid", "C", true, ICardType.Currency, 150, "", searchData);
            EntryGrid.AddNumberView("Rate", "Rate", 125, "Rate", "Rate", DatabaseProperties.RateFormat, "", rateNumber, true);
            EntryGrid.AddNumber("Cdebt", "CD", false, 125, "FC", "CDacmt", null, DatabaseProperties.ValuesFormat, 0, "VDebt");
            EntryGrid.AddNumber("VDebt", "VD", false, 125, "FV", "VCmt", null, DatabaseProperties.ValuesFormat, 0, "Cdebt");
            EntryGrid.AddSearchColumn("ECid", "CC", false, ICardType.CostCenters);
            EntryGrid.AddSearchColumn("OppAcId", "OA", false, ICardType.NormalAccounts);
            EntryGrid.AddNumber("ValueAfterDiscount", "ValueAfterDiscount", false, 125, "Reduce FC", "AccountValue", null, DatabaseProperties.ValuesFormat, 0, "");
            EntryGrid.AddNumber("AccountValue", "AccountValue", false, 125, "Reduce FV", "ValueAfterDiscount", null, DatabaseProperties.ValuesFormat, 0, "");
            EntryGrid.AddSearchColumn("VisaId", "VisaId", false, ICardType.NormalAccounts);
            EntryGrid.AddTextColumn("VisaNo", "VisaNo", 150, false);
            EntryGrid.AddTextColumn("VisaName", "VisaName", 150, false);
            EntryGrid.AddSearchColumn("MarketerId", "MK", false, ICardType.AgentsCards);
            EntryGrid.AddSearchColumn("Dld", "DLd", false, ICardType.EntryBills, 120, "", null, "", "", "PrevId");
            EntryGrid.AddBoolean("Issettled", "IsSelt");
            EntryGrid.AddBoolean("PrevSt", "PrvSt");
            EntryGrid.AddBoolean("Certify", "IsCert");
            EntryGrid.AddDateColumn("Certifydate", "CDT", 100, false, DatabaseProperties.ShortDateFormat);
            EntryGrid.AddSearchColumn("Certifyacc", "CACC", false, ICardType.NormalAccounts);
            EntryGrid.AddTextColumn("Required");
            EntryGrid.AddSearchColumn("Branchid", "Branchid", false, ICardType.Branches);
            EntryGrid.AddSearchColumn("Productid", "Productid", false, ICardType.Projects);
            EntryGrid.AddSearchColumn("Plnatid", "Platid", false, ICardType.NormalAccounts);
            EntryGrid.AddDateColumn("Plandate", "Plantanzim", 100, false, DatabaseProperties.ShortDateFormat);
            // The last argument joins "colidr", EntryGrid.SaveinTable and a localized table
            // string. This line and the next two differ only in that string.
            EntryGrid.AddNumberView("colid", "colid", 100, "", "", "", "", null, false, false, 
            "colidr" + EntryGrid.SaveinTable + Localization.StringTable.GetString2(662708));
            EntryGrid.AddNumberView("colmid", "colmid", 100, "", "", "", "", null, false, false, 
            "colidr" + EntryGrid.SaveinTable + Localization.StringTable.GetString2(662802));
            EntryGrid.AddNumberView("companyid", "companyid", 100, "", "", "", "", null, false, false, 
            "colidr" + EntryGrid.SaveinTable + Localization.StringTable.GetString2(662884));
            // Both extra columns refer to colid and Coid, so they must be added after those
            // columns already exist in EntryGrid.
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddExtraCol(EntryGrid, "Coa", "XBAC", "colid", "Coid");
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddExtraCol(EntryGrid, "NCoa", "Name", "colid", "Coid");
            // An OrdDetailCols value of "a,b" gives the list ["a", "b"], and Functions.InRange
            // then tests each matching header against this list.
            string[] visibleColumns = DataReader["OrdDetailCols"].ToString().Split(new char[] { ',' });
            foreach(iGCol column in EntryGrid.Cols)
            {
                // The test is on the header text, not the column key, and Contains is
                // case-sensitive. Columns that fail it keep their current visibility; the loop
                // never forces them visible.
                if(column.Text.Contains("Vl") && column.Text.Contains("d"))
                    column.Visible = Functions.InRange(column.Text, visibleColumns);
            }
            // eGXtras gets a subset of EntryGrid's columns with the same keys and partner pairs.
            // Its Idate header uses the term "Date" instead of "ET".
            eGXtras.AddNumber("CDacmt", "Cdebt", true, 125, "CD",
            "Cdebt", null, DatabaseProperties.ValuesFormat, 0, "VCmt");
            eGXtras.AddNumber("VCmt", "VDebt", true, 125, "VD", "VDebt", null,
            DatabaseProperties.ValuesFormat, 0, "CDacmt");
            eGXtras.AddSearchColumn("Coid", "XBAc", true, ICardType.NormalAccounts);
            eGXtras.AddDateColumn("Idate", Translator.Term("Date"), 125, false, DatabaseProperties.ShortDateFormat);
            eGXtras.AddSearchColumn("Curid", "C", true, ICardType.Currency, 150, "", searchData);
            eGXtras.AddNumberView("Rate", "Rate", 125, "Rate", "Rate", DatabaseProperties.RateFormat, "", rateNumber, true);
            eGXtras.AddNumber("Cdebt", "CD", false, 125, "FC", "CDacmt", null, DatabaseProperties.ValuesFormat, 0, "VDebt");
            eGXtras.AddNumber("VDebt", "VD", false, 125, "FV", "VCmt", null, DatabaseProperties.ValuesFormat, 0, "Cdebt");
            eGXtras.AddTextColumn("Notes");
            // The headers are looked up by key, so CDacmt and VCmt must already have been added
            // above. The same text is written to the column header and to its matching label
            // through the shared caption variable.
            if(DataReader["Licensed"].CBoolean())
            {
                string caption;
                if(!DataReader["TheDateText"].NoText())
                {
                    iGCol debitColumn = EntryGrid.Cols["CDacmt"];
                    debitLabel.Word = caption = DataReader["TheDateText"].CString();
                    debitColumn.Text = caption;
                }
                if(!DataReader["TheDateContinueText"].NoText())
                {
                    iGCol creditColumn = EntryGrid.Cols["VCmt"];
                    creditLabel.Word = caption = DataReader["TheDateContinueText"].CString();
                    creditColumn.Text = caption;
                }
            }
            // This check runs after the filter loop and the renaming. If either CDacmt or VCmt is
            // hidden, both labels and both number boxes are hidden together, and differenceLabel's
            // word is replaced.
            if(!EntryGrid.Cols["CDacmt"].Visible || !EntryGrid.Cols["VCmt"].Visible)
            {
                Dalratra.Controls.EnterDataXtra.XtrDataNumber creditNumberBox = creditNumber;
                Dalratra.Controls.EnterDataXtra.XtrDataNumber debitNumberBox = debitNumber;
                Dalratra.Controls.Ribbon.ObdavoLabel bottomLabel = creditLabel;
                bool visible;
                // The chained assignments carry a single false value through all four controls.
                debitLabel.Visible = visible = false;
                bottomLabel.Visible = visible = visible;
                debitNumberBox.Visible = visible = visible;
                creditNumberBox.Visible = visible;
                differenceLabel.Word = "TimeStamp";
            }
            // Subscribing with += means that calling PrepareGrid a second time would make
            // CheckRowValues run twice for each saved row.
            EntryGrid.RowWillBeSaved += CheckRowValues;
            // The Rate column was added at the top with AddNumberView. A Tag of another type makes
            // this cast throw InvalidCastException, while a null Tag leaves ColumnInformation
            // null.
            ColumnInformation = (XtrColInformations)EntryGrid.Cols["Rate"].Tag;
        }
    }
}
