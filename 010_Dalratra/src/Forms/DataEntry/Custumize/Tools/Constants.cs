// The customize tools' data-source and column names, read by Forms/DataEntry/Custumize/Tools/CustomizeTools.ComboSettings.cs;
// the texts are not in the tree, so each constant holds its own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class Constants
    {
        public const string CaseCode = "CaseCode";
        public const string CaseSubject = "CaseSubject";
        public const string CaseVariety = "CaseVariety";
        public const string CommaSp = "CommaSp";
        public const string CrimeCode = "CrimeCode";
        public const string CrimeCrime = "CrimeCrime";
        public const string CrimeDescription = "CrimeDescription";
        public const string DataSourceIllnessTypes = "DataSourceIllnessTypes";
        public const string DataSourceSearchCase = "DataSourceSearchCase";
        public const string DataSourceSearchCrime = "DataSourceSearchCrime";
        public const string DataSourceSearchSale = "DataSourceSearchSale";
        public const string Display = "Display";
        public const string DisplayValue = "DisplayValue";
        public const string IllnessTypesTable = "IllnessTypesTable";
        public const string SaleCode = "SaleCode";
        public const string SaleCrime = "SaleCrime";
        public const string SaleDescription = "SaleDescription";
    }
}
