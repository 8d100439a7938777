namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public static class DalratraSql
    {
        public const string Field_Word = "Field_Word";
        public const string T31252 = "T31252";
        public const string Field_Value = "Field_Value";
        // Term keys (FrmCustomValues): each holds its own name.
        public static class TermType
        {
            public const string CustomisedValues = "CustomisedValues";
            public const string WantToDeleteThis = "WantToDeleteThis";
            public const string WriteANewWord = "WriteANewWord";
        }
        // Statements of the custom-values table (FrmCustomValues): each holds its own name.
        public static class GP
        {
            public const string StP1 = "StP1";
            public const string StP1Cd = "StP1Cd";
        }
        public const string T13414 = "T13414";
        public const string Field_ValText = "Field_ValText";
        public const string Field_MD = "Field_MD";
        public const string NewField = "NewField";
        public const string Field_Delete = "Field_Delete";
        public const string Field_MD_Not = "Field_MD_Not";
        public const string Q1855 = "Q1855";
        public const string P3813 = "P3813";
        public const string P4367 = "P4367";
        public const string P4393 = "P4393";
        public const string DirectDb = "DirectDb";
        public const string T18716 = "T18716";
    }
}
