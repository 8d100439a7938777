/*
 * Saves and reloads a bill's payment rows and looks up currency rates, browse levels and per-bill
 * or per-bond default settings. SaveBillPayments and GetBillPayments share one row shape: columns
 * ValueType, CurID, NationalRef, ~Value~, ~MatValue~ and ShortBarcode. GetBillPayments appends a
 * row with ValueType -1, and SaveBillPayments writes any negative-ValueType row to PaymentVouchers
 * instead of BillPayments. The remaining methods each run one query and return its first value, or
 * zeros when nothing matches.
 */
namespace Dalratra.Classes
{
    using System;
    using System.Data;
    using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;

    public static partial class DatabaseValues
    {
        public static void SaveBillPayments(TBReader Rd, string BillID)
        {
            string Query = "";
            // The reader is rewound first so every row is visited even if it was already read; the
            // bill's old BillPayments rows are then removed before the rows are inserted again.
            Rd.ResitReading();
            Functions.ExcuteThis("Delete From BillPayments Where BillID='" + SqlText(BillID) + "'");
            bool CashedVoucher = false;
            while (Rd.Read())
            {
                // Each row takes one of three paths: a negative ValueType goes to PaymentVouchers,
                // a positive value goes to BillPayments, and any other row, such as ValueType 2
                // with value 0, is dropped.
                if (Rd.GetInt("ValueType") < 0)
                {
                    CashedVoucher = true;
                    // Record type 54 and date 0 as the voucher written below when there is none; the row's
                    // currency at its rate, its values, its reference and barcode, and the bill as the number.
                    System.Data.SqlClient.SqlCommand Cmd = new System.Data.SqlClient.SqlCommand("Insert Into PaymentVouchers(RecordType,BillID,RecordDate,CurID,Rate,Value,MatValue,Comments,GuideReference,RecordNo) Values "
                        + "(54, @BillID, 0, @CurID, @Rate, @Value, @MatValue, @Comments, @GuideReference, @BillID)");
                    Cmd.Parameters.AddWithValue("@BillID", BillID);
                    Cmd.Parameters.AddWithValue("@CurID", QuoteOrNull(Rd["CurID"]));
                    Cmd.Parameters.AddWithValue("@Rate", CurrencyRate(Rd.GetString("CurID")));
                    Cmd.Parameters.AddWithValue("@Value", Rd.GetDouble("~Value~"));
                    Cmd.Parameters.AddWithValue("@MatValue", Rd.GetDouble("~MatValue~"));
                    Cmd.Parameters.AddWithValue("@Comments", QuoteOrNull(Rd["NationalRef"]));
                    Cmd.Parameters.AddWithValue("@GuideReference", QuoteOrNull(Rd["ShortBarcode"]));
                    Functions.ExcuteThis(Cmd);
                }
                else if (Rd.GetDouble("~Value~") > 0)
                {
                    int RecordType = 54;
                    string TableName = "BillPayments";
                    // Name/value pairs alternate, so the array must keep an even length with each
                    // column name directly before its value.
                    object[] Values = new object[]{"BillID", BillID, "ValueType", QuoteOrNull(Rd["ValueType"]), "CurID", QuoteOrNull(Rd["CurID"]), "NationalRef", QuoteOrNull(Rd["NationalRef"]), "Value", Rd.GetDouble("~Value~"), "MatValue", Rd.GetDouble("~MatValue~"), 
                    "ShortBarcode", QuoteOrNull(Rd["ShortBarcode"])};
                    Functions.InsertValues(RecordType, TableName, Values);
                }
            }

            // Without a negative-ValueType row, a voucher row with zero rate and values and null
            // currency is still written; its query carries an @CmpID placeholder rather than a
            // value.
            if (!CashedVoucher)
            {
                Query = "Insert Into PaymentVouchers(RecordType,BillID,RecordDate,CurID,Rate,Value,MatValue,Comments,RecordNo, RecordCmp) Values";
                Query = Query + "(" + "54, '" + SqlText(BillID) + "', 0, Null, 0, 0, 0, Null, Null, @CmpID";
                Query = Query + ")";
                Functions.ExcuteThis(Query);
            }
        }
        // The value as a statement's parameter takes it: Null for no text.
        private static object QuoteOrNull(object c)
        {
            if (Functions.NoText(c)) return DBNull.Value;
        
            return c;
        }

        public static PaymentDetailsBox GetBillPayments(string BillGuide)
        {
            // The column aliases match the names SaveBillPayments reads. An empty guide gives
            // "0=0", which selects the payment rows of all bills.
            DataTable Table = Functions.GetTable("Select ValueType, CurID, NationalRef, Value As [~Value~], MatValue As [~MatValue~], ShortBarcode From BillPayments Where " + (Functions.NoText(BillGuide) ? "0=0" : "BillID='" + SqlText(BillGuide) + "'") + " Order By Rowid Asc", DataAccessingType.Ignore);
            // This ensures the column exists before the extra row's ValueType is set.
            if (!Table.Columns.Contains("ValueType")) Table.Columns.Add("ValueType", typeof(int));
            // One extra row is always appended. With stored rows it copies the first row's
            // currency, reference and values and is marked -1; two stored rows give three rows,
            // the third mirroring the first. With no stored rows it stays blank.
            DataRow Row = Table.NewRow();
            if (Table.Rows.Count > 0)
            {
                Row["NationalRef"] = Table.Rows[0]["NationalRef"];
                Row["ValueType"] = -1;
                Row["CurID"] = Table.Rows[0]["CurID"];
                Row["~Value~"] = Table.Rows[0]["~Value~"];
                Row["~MatValue~"] = Table.Rows[0]["~MatValue~"];
            }

            Table.Rows.Add(Row);
            return new Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentDetailsBox(Table);
        }
        // Currency
        public static double CurrencyRate(string CrID)
        {
            // An empty ID returns 0 without querying.
            if (Functions.NoText(CrID)) return 0;
        
            return Functions.GetNumber("Select Rate From Currencies Where ID='" + SqlText(CrID) + "'", DataAccessingType.Ignore);
        }
        public static double CurrencyRate(string CrID, string ContraCurrency, int Dt)
        {
            // CrID is read as a number and divided by the source currency's rate, then compared
            // with the ratio value over the target currency's rate, with nulls taken as 1. With
            // CrID "2", rates 1 and ratio 3, 2 > 3 fails and the result is 3; with CrID "5" it is
            // 1. A zero ratio also gives 1. A ContraCurrency of length 0 or 1 drops the target
            // filter. A null ContraCurrency fails when its Length is read. Dt values of 1 or less
            // query SubID 0.
            return Functions.GetNumber(string.Concat(new string[]{"Select Case When (", Functions.CNumber(CrID).ToString(), "/isnull(Currencies.Rate,1)) > (IsNull(Internals.Value,1)/isnull(TargetCur.Rate,1)) Then 1 When (IsNull(Internals.Value,1)/isnull(TargetCur.Rate,1)) = 0 Then 1 Else isnull(Internals.Value,1) End As [CrRate] " + "From Currencies, Internals, Currencies As TargetCur " + "Where Internals.ID='CurrencyRatio' ", ContraCurrency.Length > 1 ? "And TargetCur.ID='" + SqlText(ContraCurrency) + "'" : "", " And Internals.SubID=", (Dt > 1) ? Dt.ToString() : "0", " Order By Internals.FromDate"}), DataAccessingType.Ignore);
        }
        public static string CurrencyName(string CrID)
        {
            return Functions.GetString("Select Name From Currencies Where ID='" + SqlText(CrID) + "'", DataAccessingType.String);
        }
        public static string CurrencyShortcut(string CrID)
        {
            return Functions.GetString("Select Shortcut From Currencies Where ID='" + SqlText(CrID) + "'", DataAccessingType.String);
        }
        // Others
        public static string BillDefaultCurrency(string BillID)
        {
            return Functions.GetString("Select DefaultCurrency From Bills Where BillID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }

        public static IntAndInt BrowseLevelForBill(string BillID)
        {
            // A single underscore is mapped to the "__ALLBILLS" status ID; BillID must not be
            // null.
            if (BillID.ToUpper() == "_") BillID = "__ALLBILLS";
            IntAndInt Ret = new IntAndInt();
            // This matches type-28 Internals rows whose Extra equals the status row's StatusR.
            // Only statuses whose group is listed under kind 138 for the current group count.
            DataTable Table = Functions.GetTable("Select L.Code As [Key], L.ID As [Value] From Internals As L, BillStatus As St " + "Where L.Type=28 And L.Extra= St.StatusR And St.GroupCode in (Select ID From CustomList With(NoLock) Where Kind=138 And RelatedTo='" + SqlText(Statics.CurrentGroup) + "') And St.ID='" + SqlText(BillID) + "'", DataAccessingType.Grid);
            if (Table.Rows.Count > 0)
            {
                // Only the first matching row is used; its Code and ID become the key and value.
                Ret.IntKey = (int) Functions.CNumber(Table.Rows[0]["Key"]);
                Ret.IntValue = (int) Functions.CNumber(Table.Rows[0]["Value"]);
            }
            else
            {
                // With no match, both parts are 0.
                Ret.IntKey = 0;
                Ret.IntValue = 0;
            }

            return Ret;
        }
        public static IntAndInt BrowseLevelForBonds(string BondID)
        {
            IntAndInt Ret = new IntAndInt();
            // Same lookup as BrowseLevelForBill, keyed by the bond ID, without the underscore
            // mapping.
            DataTable Table = Functions.GetTable("Select L.Code As [Key], L.ID As [Value] From Internals As L, BillStatus As St " + "Where L.Type=28 And L.Extra= St.StatusR And St.GroupCode in (Select ID From CustomList With(NoLock) Where Kind=138 And RelatedTo='" + SqlText(Statics.CurrentGroup) + "') And St.ID='" + SqlText(BondID) + "'", DataAccessingType.Grid);
            if (Table.Rows.Count > 0)
            {
                Ret.IntKey = (int) Functions.CNumber(Table.Rows[0]["Key"]);
                Ret.IntValue = (int) Functions.CNumber(Table.Rows[0]["Value"]);
            }
            else
            {
                Ret.IntKey = 0;
                Ret.IntValue = 0;
            }
            return Ret;
        }
        public static string BillDefaultDiscountAccount(string BillID)
        {
            return Functions.GetString("Select DefaultDiscountAccount From Bills Where BillID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }
        public static bool BillShowPrintingButtons(string BillID)
        {
            return Functions.GetBoolean("Select ShowPrintingButtons From Bills Where BillID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }
        public static string BillDefaultExtraAccount(string BillID)
        {
            return Functions.GetString("Select DefaultExtraAccount From Bills Where BillID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }
        public static string BondDefaultCurrency(string BillID)
        {
            return Functions.GetString("Select DefaultCurrency From Bonds Where BondID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }
        public static string BondDefaultAccount(string BillID)
        {
            return Functions.GetString("Select DefaultAccount From Bonds Where BondID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }
        public static string BillBankAccount(string BillID)
        {
            return Functions.GetString("Select BankAccount From Bills Where BillID='" + SqlText(BillID) + "'", DataAccessingType.String);
        }
        public static double BillTotal(string BillID, string CrID, double Rate, string SrcDB)
        {
            // A source database name is bracketed with any "]" doubled and then gets a trailing
            // dot. For example "Arch]1" becomes "[Arch]]1].", which qualifies the function call;
            // an empty name calls GetBillTotal in the current database.
            if (!Functions.NoText(SrcDB)) SrcDB = "[" + SrcDB.Replace("]", "]]") + "].";
            return Functions.GetNumber(string.Concat(new string[]{"Select ", SrcDB, "dbo.GetBillTotal('", SqlText(BillID), "', '", SqlText(CrID), "', ", Rate.ToString(), ")"}), DataAccessingType.Ignore);
        }
    }
}
