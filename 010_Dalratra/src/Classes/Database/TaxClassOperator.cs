/*
 * Decides whether tax rules may be used for a given tax method; the Syria method first runs a
 * database setup pass. For Syria, AllowRulesSyrian takes three BillType counts from ini. When any
 * count is nonzero, it lets the user fill missing Screens TaxType and Posses TaxGroup values
 * through data-entry dialogs. It then asks for a file, imports it as a card design for each
 * Screens row with TOTAX 0, and returns true only when ini's final counts are all zero.
 */
using System;
using Dalratra.Controls;
using System.Data;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.Reports;

namespace Dalratra.Classes.Database
{
    public class TaxClassOperator
    {
        /// <summary>
        /// Set once in the constructor; AllowChange and AllowRules both read it.
        /// </summary>
        private yTaxMethod ti;
        public bool AllowChange()
        {
            return ti != yTaxMethod.Syria;
        }

        public TaxClassOperator(yTaxMethod Ix)
        {
            ti = yTaxMethod.None;
            ti = Ix;
        }

        public bool AllowRules()
        {
            // Only Syria has its own check; every other method, including None, allows rules.
            switch(ti)
            {
                case yTaxMethod.Syria:
                    return AllowRulesSyrian();
            }

            return true;
        }

        public bool AllowRulesSyrian()
        {
            yDataTable t = null;
            ThreeIntsAndString ia = ini();
            // A positive sum means at least one of ini's three checks found BillType rows.
            if (ia.FirstNumber + ia.SecondNumber + ia.ThirdNumber > 0)
            {
                // Screens rows with no TOTAX value become the rows of the TaxType dialog below.
                t = new yDataTable(Functions.GetTable("SELECT Name FROM Screens WHERE TOTAX IS NULL", DataAccessingType.Normal));
                SpDetailsColCollection sl = new SpDetailsColCollection();
                SpDetailsCol s;
                // Name is read-only, so the user can only choose a tax type for each row.
                s = sl.AddSearchCol("Name", "", true, ICardType.BillsTypes);
                    s.ReadOnly = true;
                yDataTable r = new yDataTable();
                r.AddColumn("Code", "", OptionType.Number);
                r.AddColumn("Text", "", OptionType.Text);
                // The TaxType dialog appears only when the first or second count is positive; a
                // positive third count alone goes straight to the Posses step.
                if (ia.FirstNumber + ia.SecondNumber > 0)
                {
                    // Fills r by the reader's current row index, copying Code and Description into
                    // Code and Text for the combo.
                    TBReader rd = Functions.GetTBReader("EXEC DBO.sp_TaxRuleTypes", DataAccessingType.StoredProcedure);
                    while (rd.Read())
                    {
                        r[rd.CurrentRowIndex, "Code"] = rd["Code"];
                        r[rd.CurrentRowIndex, "Text"] = rd["Description"];
                    }
                    sl.AddCombo("TaxType", "", true, r, "Code", "Text");
                    DataBoxResault d = Functions.EnterData(t, sl, "");
                    // Each accepted row writes its chosen TaxType back to the Screens row of the
                    // same Name.
                    if (d.Accepted) for (int k = 0; k < d.Data.RowsCount; k++)
                            Functions.ExcuteThis("UPDATE Screens SET TaxType = '" + SqlText(Functions.CString(d.Data[k, "TaxType"])) + "' WHERE Name = '" +
                                SqlText(Functions.CString(d.Data[k, "Name"])) + "'");
                }
                t = new yDataTable(Functions.GetTable("SELECT Name FROM [Posses] WHERE TaxGroup IS NULL", DataAccessingType.Normal));
                // This dialog appears only when at least one Posses row lacks a TaxGroup.
                if(t.RowsCount>0)
                {
                    sl = new SpDetailsColCollection();
                    s = sl.AddSearchCol("Name", "", true, ICardType.POSTypes);
                        s.ReadOnly = true;
                    sl.AddSearchCol("TaxGroup", "", true, ICardType.Templates, "", "", "", "SELECT GroupName FROM TaxGroup");
                    DataBoxResault d = Functions.EnterData(t, sl, "");
                    if (d.Accepted)
                    {
                        for (int k = 0; k < d.Data.RowsCount; k++)
                            Functions.ExcuteThis("UPDATE Posses SET TaxGroup = '" + SqlText(Functions.CString(d.Data[k, "TaxGroup"])) + "' WHERE Name = '" +
                                SqlText(Functions.CString(d.Data[k, "Name"])) + "'");
                        // Runs only after the user accepts the TaxGroup dialog.
                        CheckPrintTypes();
                    }
                }
                // ini runs again and shows its messages again; these new counts decide the return
                // value at the end.
                ia = ini();
            }
            string Rows = ProgramValues.DownloadFile("Revenue Procedures for POS.xml", ProgramLanguage.Term("Choose your Revenue Procedures for POS:"));
            // An empty download result shows a message and returns false before any import.
            if (Functions.NoText(Rows))
            {
                Functions.MsgBox("ОПЕРАЦИЯ лААЖ. Максаячз бшжб лпсжасб.");
                return false;
            }
            // Each Screens row with TOTAX 0 has the file imported under its name and is then set
            // to TOTAX 1, so a later run skips it.
            TBReader reader = Functions.GetTBReader("SELECT NAME FROM [SCREENS] WHERE TOTAX = 0", DataAccessingType.Normal);
            while(reader.Read())
            {
                Dalratra.Forms.Reports.ReportsTools.ImportFromFile(Rows, "RevenueCard", reader.GetString(0), XMLFileType.CardDesign, ProgramLanguage.Term("POSCase"));
                Functions.ExcuteThis("UPDATE [SCREENS] SET TOTAX = 1 WHERE NAME = '" + SqlText(reader.GetString(0)) + "'");
            }
            // Returns true only when all three counts are zero; if the user agrees to the prompt,
            // the current database name is stored in QuickOpenDatabase.
            if (ia.FirstNumber + ia.SecondNumber + ia.ThirdNumber == 0)
            {
                if(Functions.BooleanMessege("No hosting recompiling will start to permit Syrian Tax rules."))
                {
                    ProgramProperties.QuickOpenDatabase = DatabaseProperties.DatabaseName;
                }
                return true;
            }
            else return false;
        }

        public void CheckPrintTypes()
        {
            // Sets PRINTN to 1 on the TOSALE row named WalletPrinter.
            Functions.ExcuteThis("UPDATE TOSALE SET PRINTN = 1 WHERE NAME = 'WalletPrinter'");
        }

        private ThreeIntsAndString ini()
        {
            // The checks are staged. The second count runs only when the first is zero, and the
            // third only when both are zero. Example: a first count of 2 shows one message and
            // leaves the other two counts at 0.
            ThreeIntsAndString z = new ThreeIntsAndString((int)Functions.GetNumber("SELECT COUNT(DISTINCT ENTERCODE) FROM BILLTYPE WHERE ENTERCODE NOT IN (3,6)", DataAccessingType.Normal), 0, 0, "");
            if (z.FirstNumber > 0)
                Functions.MsgBox("POSSES_WITH_DIFFERENT_ENTERCODE");
            if (z.FirstNumber == 0)
            {
                z.SecondNumber = (int)Functions.GetNumber("SELECT COUNT(DISTINCT UCODE) FROM BILLTYPE WHERE UCODE NOT IN (2,3)", DataAccessingType.Normal);
                if (z.SecondNumber > 0)
                {
                    Functions.MsgBox(ProgramLanguage.Term("BillTypes_WITH_DIFFERENT_USAGE") + @"
" + ProgramLanguage.Term("BillTypesWith1: Original Bill Types 2: Copy Bill Types 3: Last Bill Types should create:") + @"
" + ProgramLanguage.Term("BillTypes_originalBillsTypes &END_&END_CLOSET_ORIGINAL \r\n and &SON_&END_CLOSET_COPY \r\n (3 Card Originalلكدبي \r\n2 Card Original ELO each BILLTYPE)"));
                }
            }
            if (z.SecondNumber + z.FirstNumber == 0)
            {
                // Counts every BILLTYPE row with UCODE 2; any such row makes the third count
                // positive.
                z.ThirdNumber = (int)Functions.GetNumber("SELECT COUNT(*) FROM BILLTYPE WHERE UCODE = 2", DataAccessingType.Normal);
                if(z.ThirdNumber > 0)
                    Functions.MsgBox("MORE_THEN_ONE_COPY");
            }
            return z;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value fits in a quoted SQL literal; null is
            // returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
