/*
 * Provides restaurant menu actions that record cash movements as bond entries. Each click handler
 * reads the ProgramPreferences row of the schema named by the "LastSCHEMASH" setting and a
 * General_settings row from the schema named in that row's column 13, then prompts for an amount.
 * It writes two BondEntry rows sharing one generated bond code and a computed ID, then passes that
 * code to DatabaseValues.CheckBondEntry. A lazily created GeneralRestaurantTools instance handles
 * the column and relation checks on the tables these entries use.
 */
using Dalratra.Classes;
using Dalratra.Forms.Tools.Messages;

namespace Dalratra.Forms.DataEntry.Restaurant 
{
    using ValueType = Dalratra.Forms.Tools.Messages.ValueType;
    /// <summary>
    /// Static entry point for the handlers; the only state it holds is the cached
    /// GeneralRestaurantTools instance.
    /// </summary>
    public static class RestaurantTools
    {
        private static GeneralRestaurantTools generalTools;
        /// <summary>
        /// Builds the instance on the first call and returns the same one on every later call.
        /// </summary>
        private static GeneralRestaurantTools GeneralRestaurantTools()
        {
            if (generalTools == null) generalTools = new GeneralRestaurantTools();
            return generalTools;
        }

        /// <summary>
        /// Delegates to the cached instance, so the first call also creates it.
        /// </summary>
        public static void CheckRestaurantTools()
        {
            GeneralRestaurantTools().CheckRestaurantTools();
        }
        /// <summary>
        /// Records the entered amount directly. A prompt value whose EnCoding.Val result is zero or
        /// negative ends the method before any row is written.
        /// </summary>
        private static void CashSaleCurrent(TBReader dReader, string SCHEMASHNAME, string AccountNumber, string Series, string Narration, string UserName, double Rate)
        {
            string Value = Functions.InpuBox("Enter Amount To Take", "", ConstantValues.Captions, ValueType.Number).StringValue;
            double Amount = EnCoding.Val(Value);
            if (Amount <= 0) return;
            // The new ID is one more than the largest ID already in this schema's BondEntry table.
            int ID = (int)Functions.GetNumber("Select max(ID) from [" + SCHEMASHNAME + "].BondEntry") + 1;
            string Code = GetString.GetBondCode(ConstantValues.BondEntry).ToString();
            string DebitText = Translator.Term("caption_Cash");
            // The first insert, passed 10 and false, carries the header values joined by
            // ConstantValues.Connector: code, ID, schema, today's date, account, narration, rate,
            // date again, the translated cash caption, user and the "savelastbond" setting.
            Functions.InsertValues(10, "BondEntry", string.Concat(new object[] { ConstantValues.Connector, Code, ConstantValues.Connector, ID, 
            ConstantValues.Connector, SCHEMASHNAME, ConstantValues.Connector, Functions.TodayValue(), ConstantValues.Connector, AccountNumber, 
            ConstantValues.Connector, Narration, ConstantValues.Connector, Rate, ConstantValues.Connector, Functions.TodayValue(), ConstantValues.Connector,
            DebitText, ConstantValues.Connector, UserName, ConstantValues.Connector, DatabaseProperties.GeneralProperties.GetText("savelastbond"), ConstantValues.Connector }), false);
            // The second insert, passed 38 and true, carries the amounts: for Amount 50 and Rate 2
            // it writes 100 and then 50.
            Functions.InsertValues(38, "BondEntry", string.Concat(new object[] { ConstantValues.Connector, Code, ConstantValues.Connector, Series, ConstantValues.Connector, AccountNumber, ConstantValues.Connector, Amount * Rate, 
                ConstantValues.Connector,  Amount, ConstantValues.Connector, DebitText, ConstantValues.Connector, 
                DatabaseProperties.GeneralProperties.GetText("savelastbond"), ConstantValues.Connector }), true);
            // Runs only after both rows exist, since both share Code.
            DatabaseValues.CheckBondEntry(Code);
        }
        /// <summary>
        /// Records what remains of the account balance after the entered amount, not the amount
        /// itself.
        /// </summary>
        private static void CashSaleForeign(TBReader dReader, string SCHEMASHNAME, string AccountNumber, string Series, string Narration, string UserName, double Rate)
        {
            string Value = Functions.InpuBox("Enter Amount To Take", "", ConstantValues.Captions, ValueType.Number).StringValue;
            // Empty input writes nothing, while an entered 0 is accepted and records the whole
            // balance.
            if (Value.Length > 0)
            {
                double Amount = EnCoding.Val(Value);
                if (Amount < 0) return;
                // Example: balance 300 and entered 120 give 180, so the detail row gets 360 and
                // 180 at Rate 2.
                Amount = DatabaseValues.AccountBalance(Narration, AccountNumber, Rate) - Amount;
                // A remainder of zero or less writes no rows.
                if (Amount > 0)
                {
                    int ID = (int)Functions.GetNumber("Select max(ID) from [" + SCHEMASHNAME + "].BondEntry") + 1;
                    string Code = GetString.GetBondCode(ConstantValues.BondEntry).ToString();
                    string DebitText = Translator.Term("caption_Cash");
                    Functions.InsertValues(10, "BondEntry", string.Concat(new object[] { ConstantValues.Connector, Code, ConstantValues.Connector, ID, ConstantValues.Connector, 
                SCHEMASHNAME, ConstantValues.Connector, Functions.TodayValue(), ConstantValues.Connector, AccountNumber, ConstantValues.Connector, Narration, ConstantValues.Connector, Rate, ConstantValues.Connector, Functions.TodayValue(), ConstantValues.Connector, DebitText, ConstantValues.Connector,
                    UserName, ConstantValues.Connector, DatabaseProperties.GeneralProperties.GetText("savelastbond"), ConstantValues.Connector }), false);
                      Functions.InsertValues(38, "BondEntry", string.Concat(new object[] { ConstantValues.Connector, Code, ConstantValues.Connector, Series, 
                      ConstantValues.Connector, AccountNumber, ConstantValues.Connector, Amount * Rate, ConstantValues.Connector,  Amount, ConstantValues.Connector, DebitText,
                      ConstantValues.Connector,
                      DatabaseProperties.GeneralProperties.GetText("savelastbond"), ConstantValues.Connector }), true);
                    DatabaseValues.CheckBondEntry(Code);
                }
            }
        }
        /// <summary>
        /// Returns early if either settings table has no row, or if Expense or Series has no value.
        /// </summary>
        public static void CloseCash_Click(object sender, System.EventArgs e)
        {
            string SCHEMASHNAME = "";
            SCHEMASHNAME = DatabaseProperties.GeneralProperties.GetText("LastSCHEMASH");
            TBReader Reader = Functions.GetTBReader("Select * from [" + SCHEMASHNAME + "].ProgramPreferences", DataAccessingType.Sqlite);
            if (!Reader.Read()) return;
            TBReader Reader2 = Functions.GetTBReader("Select * from [" + Reader.GetString(13) + "].General_settings", DataAccessingType.Sqlite);
            if (!Reader2.Read()) return;
            string AccountNumber = Reader.GetString(12);
            // Series comes from IsEmpty applied to column 14 of ProgramPreferences and column 14
            // of General_settings.
            string Series = Functions.IsEmpty(Reader.GetString(14), Reader2.GetString(14));
            string Expense = Reader.GetString(16);
            string Narration = Reader.GetString(8);
            if (Functions.NoValue(Expense) || Functions.NoValue(Series)) return;
            double Rate = DatabaseValues.CurrencyRate(Series);
            // CheckPOSEntries runs before the field check below, so it runs even when no entry is
            // written.
            DatabaseValues.CheckPOSEntries();
            if (AccountNumber.Length > 0 && Narration.Length > 0 && Expense.Length > 0)
            {
                // Column 15 selects the mode: 0 records the balance remainder, 1 records the
                // entered amount, and any other value does nothing.
                switch (Reader.GetInt(15)) 
                {
                    case 0:
                        CashSaleForeign(Reader, AccountNumber, Series, Expense, Narration, SCHEMASHNAME, Rate);
                        break;
                    case 1:
                        CashSaleCurrent(Reader, AccountNumber, Series, Expense, Narration, SCHEMASHNAME, Rate);
                        break;
                } 
            }
        }

        /// <summary>
        /// Writes a two-row expense entry through raw SQL. Unlike CloseCash, it requires
        /// ProgramPreferences column 18 to be non-empty and also prompts for a narration.
        /// </summary>
        public static void PayExpense_Click(object sender, System.EventArgs e)
        {
            string SCHEMASHNAME = "";
            SCHEMASHNAME = DatabaseProperties.GeneralProperties.GetText("LastSCHEMASH");
            TBReader Reader = Functions.GetTBReader("Select * from [" + SCHEMASHNAME + "].ProgramPreferences", DataAccessingType.Sqlite);
            if (!Reader.Read()) return;
            TBReader Reader2 = Functions.GetTBReader("Select * from [" + Reader.GetString(13) + "].General_settings", DataAccessingType.Sqlite);
            if (!Reader2.Read()) return;
            string AccountNumber = Reader.GetString(12);
            string Series = Functions.IsEmpty(Reader.GetString(14), Reader2.GetString(14));
            string Expense = Reader.GetString(16);
            string Narration = Reader.GetString(8);
            string SaveLastBond = Reader.GetString(18);
            if (Functions.NoValue(Expense) || Functions.NoValue(Series)) return;
            double Rate = DatabaseValues.CurrencyRate(Series);
            DatabaseValues.CheckPOSEntries();
            if (AccountNumber.Length > 0 && Narration.Length > 0 && SaveLastBond.Length > 0)
            {
                // Amounts of zero or less end the method before the ID lookup or any insert.
                double Amount = EnCoding.Val(Functions.InpuBox("Enter Amount To Take", "", ConstantValues.Captions, ValueType.Number).StringValue);
                if (Amount <= 0) return;
                // The ID query takes its schema name from AccountNumber rather than SCHEMASHNAME.
                int ID = (int)Functions.GetNumber("Select max(ID) from [" + AccountNumber + "].BondEntry") + 1;
                string Code = GetString.GetBondCode(ConstantValues.BondEntry).ToString();
                // A null narration becomes empty, and single quotes are doubled so each text value
                // stays inside its SQL string literal.
                string CashNarr = (Functions.InpuBox("Enter Narration").StringValue ?? "").Replace("'", "''");
                string AccountText = AccountNumber.Replace("'", "''");
                string SeriesText = Series.Replace("'", "''");
                string NarrationText = Narration.Replace("'", "''");
                string SaveLastBondText = SaveLastBond.Replace("'", "''");
                string LastBondSetting = (DatabaseProperties.GeneralProperties.GetText("savelastbond") ?? "").Replace("'", "''");
                // Header row: bond code, ID, account, date, series, narration and rate, followed
                // by fixed literals, the cash narration, the "savelastbond" setting and zero
                // padding columns.
                Functions.ExcuteThis(@"Insert into BondEntry values (" + Code + ", '" + ID + "', '" + AccountText + "', '" + Functions.TodayValue() + "', '" + SeriesText + "', '" + 
                NarrationText + "', " + Rate + ", 'مصروف','4', 0, '', '" + Functions.TodayValue() + "', '" + CashNarr + "', '" + LastBondSetting + "', 0,0,0,0,0,0,0,'')");

                // Detail row under the same code: Amount × Rate comes before Amount, so 40 at Rate
                // 2.5 writes 100 then 40.
                Functions.ExcuteThis(@"Insert into BondEntry values (" + Code + ", '" + SaveLastBondText + "', '" + SeriesText + "', " + (Amount * Rate) + 
                     ", " + Amount + ", '" + CashNarr + "', '" + LastBondSetting + "', 0,0,0,0,0,0,0,'')");
                DatabaseValues.CheckBondEntry(Code);
            }
        }
  
    }
    /// <summary>
    /// Adds the storeIn and POSTA columns, and adds a relation only when the POSTA check for that
    /// table returns false.
    /// </summary>
    public class GeneralRestaurantTools
    {
        public void CheckRestaurantTools()
        {
            Functions.CheckAndAddColumn("DataEntrys", 5, "storeIn TEXT");
            if (!Functions.CheckAndAddColumn("BondEntry", 5, "POSTA INT")) Functions.AddRelation(13, 5, "benefit", "BondEntry", RelationType.Normal, 0);
            if (!Functions.CheckAndAddColumn("HBStorage", 5, "POSTA INT")) Functions.AddRelation(20, 5, "entrypri", "HBStorage", RelationType.Normal, 0);
        }
    }
}
