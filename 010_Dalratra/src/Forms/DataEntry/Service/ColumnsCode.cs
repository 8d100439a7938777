namespace Dalratra.Forms.DataEntry.Service
{
    public static class ColumnsCode
    {
        public const string OrderCode = "OrderCode";
        public const string Customer = "Customer";
        public const string RawMaterial = "RawMaterial";
        public const string Fixing_Part = "Fixing_Part";
        public const string N_completd = "N_completd";
        public const string Complete = "Complete";
        public const string completed = "completed";
        public const string Open = "Open";
        public const string Demand_Production_Qty = "Demand_Production_Qty";
        public const string Product_Type = "Product_Type";
        public const string User_nickname = "User_nickname";
        public const string Create_Datetime_Format = "Create_Datetime_Format";
        public const string Additional_Part = "Additional_Part";
        public const string Supply_Part = "Supply_Part";
    }
}
