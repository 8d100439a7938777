namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    public static class GGlobalNames
    {
        public const string Rec_SANEDSH = "Rec_SANEDSH";
        public const string Fld_SN = "Fld_SN";
        public const string Fld_Ddin = "Fld_Ddin";
        public const string Fld_Bed = "Fld_Bed";
        public const string Fld_Bes = "Fld_Bes";
        public const string Fld_Fno = "Fld_Fno";
        public const string Fld_MP = "Fld_MP";
        public const string Fld_Tt = "Fld_Tt";
        public const string Rec_DFORM = "Rec_DFORM";
        public const string Fld_LSn = "Fld_LSn";
        public const string Fld_FLn = "Fld_FLn";
    }
}
