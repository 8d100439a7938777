namespace Dalratra.Forms.DataEntry.Cheques
{
    public static class HLocalFormControls
    {
        public const string Word_ReturnedFrom = "Word_ReturnedFrom";
        public const string Desc_Returned = "Desc_Returned";
        public const string Desc_Number = "Desc_Number";
        public const string Desc_Of = "Desc_Of";
        public const string Desc_ConFM = "Desc_ConFM";
        public const string Desc_To = "Desc_To";
        public const string Desc_ConMT = "Desc_ConMT";
        public const string LLQ_Returned1 = "LLQ_Returned1";
        public const string LLQ_Returned2 = "LLQ_Returned2";
        public const string LLQ_Returned3 = "LLQ_Returned3";
        public const string LLQ_Returned4 = "LLQ_Returned4";
        public const string LLQ_Returned5 = "LLQ_Returned5";
    }
}
