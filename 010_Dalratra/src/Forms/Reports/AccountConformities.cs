/*
 * Loads the conformity entries for one account and currency inside an optional day range, oldest
 * first, and later inserts them as highlighted rows into a grid. The constructor fills Items,
 * DoneFrom and MultipleDays. Each AddConformity call then consumes entries from the front of Items
 * for as long as they fall before the given day. The constructor must run first: when the account
 * or currency is not a number, or no rows come back, nothing is loaded and AddConformity adds no
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports {
    public class AccountConformities {

        /// <summary>
        /// Entries still waiting to be inserted, kept in Done_In order and consumed from index 0.
        /// </summary>
        public List<ConformityData> Items;
        /// <summary>
        /// Done_In of Items[0], compared against each date passed to AddConformity.
        /// </summary>
        private DateTime DoneFrom;
        /// <summary>
        /// True only while Items holds entries still to be inserted; it gates the loop in
        /// AddConformity.
        /// </summary>
        private bool MultipleDays;
        private iGrid gridView;
        private string _ValuesFormat;
        private string _DateFormat;
        
        public List<TowStringsValue> ExtraValuesToLoad;

        /// <summary>
        /// Grid column keys that AddConformity writes into; SetCellValue skips a key set to empty
        /// text.
        /// </summary>
        public string DebitField;
        public string DebitRateField;
        public string CreditField;
        public string CreditRateField;

        /// <summary>
        /// Every key listed here receives the same caption text.
        /// </summary>
        public string[] DescriptionField;
        public string DateField;
        public string CurrencyField;

        public AccountConformities(string ForAc, string Crr, double FDate, double TDate, iGrid eTvD) {
            MultipleDays = false;
            _ValuesFormat = "";
            _DateFormat = "";

            ExtraValuesToLoad = new List<TowStringsValue>();

            DebitField =  "{Om}";
            DebitRateField = "{Om_Dr}";
            CreditField =  "{Im}";
            CreditRateField = "{Im_Dr}";
            DescriptionField = new string[] { 
                "{CC_Name}", 
                "{AC_Name}", 
                "{AC_Description}", 
                "{Caption}"
            };

            DateField = "{Done_In}";
            CurrencyField = "{Crr_Is}";

            if (ForAc.NoText())
                return;

            long number;
            // Both values must be whole numbers because they are pasted into the query text;
            // otherwise Items stays null and MultipleDays stays false.
            if (!long.TryParse(ForAc, out number) || !long.TryParse(Crr, out number))
                return;

            gridView = eTvD;
            _ValuesFormat = DatabaseProperties.ValuesFormat;
            _DateFormat = DatabaseProperties.DateFormat;

            // Drops any fraction of the day value: if CInt rounds 45000.7 up to 45001, the result
            // falls back to 45000.
            FDate = FDate.CInt() > FDate ? FDate.CInt() - 1 : FDate.CInt();
            TDate = TDate.CInt() > TDate ? TDate.CInt() - 1 : TDate.CInt();

            // A zero bound adds no filter. The upper bound is TDate + 1, so entries timed during
            // the last day still match.
            var Reader = Functions.GetTBReader("SELECT dbo.Conformity.SideA_SideB_Other, dbo.Table_Caption.Caption_Then_Code, " +
                "dbo.Conformity.Done_In, dbo.Conformity.Conformity_Amount, dbo.Conformity.Additional_Description, " +
                "dbo.tblCurrency.Crr_Is " +
                "FROM dbo.Conformity INNER JOIN dbo.Table_Caption ON dbo.Conformity.Conformity_Reference = dbo.Table_Caption.Reference " +
                "INNER JOIN dbo.tblCurrency ON dbo.Conformity.Conformity_Currency = dbo.tblCurrency.ReferNo " +
                "WHERE (Conformity_Account = " + ForAc + ") AND (Conformity_Currency = " + Crr + ") " +
                (FDate > 0 ? " AND ([Doing_Date] >= " + FDate.ToString() + ")" : "") +
                (TDate > 0 ? " AND ([Doing_Date] <= " + (TDate + 1).ToString() + ")" : "") +
                "ORDER BY dbo.Conformity.Done_In, dbo.Conformity.Conformity_ReferNo", DataAccessingType.ReadOnly);

            if (Reader.Count > 0) {
                MultipleDays = true;
                Items = new List<ConformityData>();
                while (Reader.Read())
                    Items.Add(new ConformityData(Reader.GetString("Caption_Then_Code"), Reader.GetString("Additional_Description").Simple(),
                        Reader.GetDate("Done_In"), Reader.GetDouble("Conformity_Amount"), Reader.GetString("SideA_SideB_Other"), Reader.GetString("Crr_Is")));
                DoneFrom = Items[0].DoneIn;
            }
        }

        public void AddConformity(DateTime ForDate) {
            // An entry is emitted once its timestamp is earlier than midnight of ForDate, which
            // places it before that day's own rows.
            while (MultipleDays && DoneFrom < ForDate.Date) {

                var gRow = gridView.Rows.Add();
                gRow.BackColor = Color.LightYellow;
                                
                // A positive amount goes to the debit columns and a negative one to the credit
                // columns as its absolute value: -250 gives debit 0 and credit 250.
                SetCellValue(gRow, DebitField, Items[0].Value > 0 ? Items[0].Value.ToString(_ValuesFormat) : 0.ToString(_ValuesFormat));
                SetCellValue(gRow, DebitRateField, Items[0].Value > 0 ? Items[0].Value.ToString(_ValuesFormat) : 0.ToString(_ValuesFormat));
                SetCellValue(gRow, CreditField, Items[0].Value < 0 ? (Items[0].Value * -1).ToString(_ValuesFormat) : 0.ToString(_ValuesFormat));
                SetCellValue(gRow, CreditRateField, Items[0].Value < 0 ? (Items[0].Value * -1).ToString(_ValuesFormat) : 0.ToString(_ValuesFormat));

                foreach (var s in DescriptionField) 
                    SetCellValue(gRow, s, Items[0].Caption);

                SetCellValue(gRow, DateField, DoneFrom.ToString(_DateFormat));
                SetCellValue(gRow, CurrencyField, Items[0].CurrencyName);

                // Removes the entry once written, then moves DoneFrom to the next entry or ends
                // the loop when none remain.
                Items.RemoveAt(0);
                MultipleDays = Items.Count > 0;
                if (MultipleDays)
                    DoneFrom = Items[0].DoneIn;
            }
        }

        private void SetCellValue(iGRow row, string key, string value) {
            // An empty key or empty value leaves the cell untouched.
            if (key.NoText() || value.NoText())
                return;
            row.Cells[key].Value = value;
        }

    }
}
