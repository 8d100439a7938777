namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    public static class BillOfPOS
    {
        public static class Const
        {
            public const string Master01_TXT = "Master01_TXT";
            public const string PayInCource01_TXT = "PayInCource01_TXT";
            public const string PostDatedCheques01_TXT = "PostDatedCheques01_TXT";
            public const string IntreeTransfer01_TXT = "IntreeTransfer01_TXT";
            public const string Sends01_TXT = "Sends01_TXT";
            public const string PayInCource02_TXT = "PayInCource02_TXT";
            public const string Cash01_TXT = "Cash01_TXT";
            public const string NetIncluded01_TXT = "NetIncluded01_TXT";
            public const string NetExclueded01_TXT = "NetExclueded01_TXT";
            public const string Sends02_TXT = "Sends02_TXT";
            public const string IntreeTransfer02_TXT = "IntreeTransfer02_TXT";
            public const string PayInCource03_TXT = "PayInCource03_TXT";
            public const string TP = "TP";
        }
    }
}
