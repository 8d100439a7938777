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
            Rd.ResitReading();
            Functions.ExcuteThis("Delete From BillPayments Where BillID='" + SqlText(BillID) + "'");
            bool CashedVoucher = false;
            while (Rd.Read())
            {
                double Amount;
                if (Rd.GetInt("ValueType") < 0)
                {
                    CashedVoucher = true;
                    string Head = "Insert Into PaymentVouchers(RecordType,BillID,RecordDate,CurID,Rate,Value,MatValue,Comments,GuideReference,RecordNo) Values " + "(" + "{3}, @BillID, " + "{4}, ";
                    Amount = Rd.GetDouble("~Value~");
                    string ValueText = Amount.ToString();
                    string Middle = "{5}, {6}, {7}, {8}, ";
                    Amount = Rd.GetDouble("Value");
                    Query = Head + ValueText + Middle + Amount.ToString();
                    if (!Functions.NoText(Rd["NationalRef"])) Query = Query + "'" + SqlText(Rd.GetString("NationalRef")) + "' , "; else Query = Query + "Null,";
                    if (!Functions.NoText(Rd["ShortBarcode"])) Query = Query + "'" + SqlText(Rd.GetString("ShortBarcode")) + "' , "; else Query = Query + "Null,";
                    Query = Query + "'" + SqlText(BillID) + "'";
                    Query = Query + ")";
                    Functions.ExcuteThis(Query);
                }
                else if (Rd.GetDouble("~Value~") > 0)
                {
                    int RecordType = 54;
                    string ProcedureName = "InsertBillPayments";
                    string[] Values = new string[]{"#52#", SqlText(BillID), "#¿À", QuoteOrNull(Rd["ValueType"]), "#ÞÀ", QuoteOrNull(Rd["CurID"]), "#ÞÀ", QuoteOrNull(Rd["NationalRef"]), "#ÞÀ", Rd.GetDouble("~Value~").ToString(), "#ÞÀ", Rd.GetDouble("~MatValue~").ToString(), "#ÞÀ", 
                    QuoteOrNull(Rd["ShortBarcode"])};
                    Functions.InsertValues(RecordType, ProcedureName, string.Concat(Values));
                }
            }

            if (!CashedVoucher)
            {
                Query = "Insert Into PaymentVouchers(RecordType,BillID,RecordDate,CurID,Rate,Value,MatValue,Comments,RecordNo, RecordCmp) Values";
                Query = Query + "(" + "54, '" + SqlText(BillID) + "', 0, Null, 0, 0, 0, Null, Null, @CmpID";
                Query = Query + ")";
                Functions.ExcuteThis(Query);
            }
        }
        private static string QuoteOrNull(object c)
        {
            if (Functions.NoText(c)) return "Null";
        
            return "¿À" + Functions.CString(c).Replace("¿À", "ÀÀ") + "¿À";
        }

        public static PaymentDetailsBox GetBillPayments(string BillGuide)
        {
            DataTable Table = Functions.GetTable("Select ValueType, CurID, NationalRef, Value As [~Value~], MatValue As [~MatValue~], ShortBarcode From BillPayments Where " + (Functions.NoText(BillGuide) ? "0=0" : "BillID='" + SqlText(BillGuide) + "'") + " Order By Rowid Asc", DataAccessingType.Ignore);
            if (!Table.Columns.Contains("ValueType")) Table.Columns.Add("ValueType", typeof(int));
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
            if (Functions.NoText(CrID)) return 0;
        
            return Functions.GetNumber("Select Rate From Currencies Where ID='" + SqlText(CrID) + "'", DataAccessingType.Ignore);
        }
        public static double CurrencyRate(string CrID, string ContraCurrency, int Dt)
        {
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
            if (BillID.ToUpper() == "_") BillID = "__ALLBILLS";
            IntAndInt Ret = new IntAndInt();
            DataTable Table = Functions.GetTable("Select L.Code As [Key], L.ID As [Value] From Internals As L, BillStatus As St " + "Where L.Type=28 And L.Extra= St.StatusR And St.GroupCode in (Select ID From CustomList With(NoLock) Where Kind=138 And RelatedTo='" + SqlText(Statics.CurrentGroup) + "') And St.ID='" + SqlText(BillID) + "'", DataAccessingType.Grid);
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
        public static IntAndInt BrowseLevelForBonds(string BondID)
        {
            IntAndInt Ret = new IntAndInt();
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
            if (!Functions.NoText(SrcDB)) SrcDB = "[" + SrcDB.Replace("]", "]]") + "].";
            return Functions.GetNumber(string.Concat(new string[]{"Select ", SrcDB, "dbo.GetBillTotal('", SqlText(BillID), "', '", SqlText(CrID), "', ", Rate.ToString(), ")"}), DataAccessingType.Ignore);
        }
    }
}
