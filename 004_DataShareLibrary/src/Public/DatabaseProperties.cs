/*
 * Holds fixed formatting patterns and a lookup from tab identifiers to display names. The format
 * strings can be read but not set from outside: dates use day-month-year, and values, quantities
 * and ratios use two decimal places.
 */
using DataShareLibrary.Data.Forms;
using DataShareLibrary.Data.General;
using DataShareLibrary.Tools;
using DataShareLibrary.Components;

namespace DataShareLibrary.Public
{
    internal static class DatabaseProperties
    {
        public static string FormatDate
        {
            get { return _dateFrmt; }
        }
        static string _dateFrmt = "dd-MM-yyyy";

        public static string FormatValues
        {
            get { return _vluesFrmt; }
        }
        static string _vluesFrmt = "0.00";


        public static string FormatQuantities
        {
            get { return _qtyFrmt; }
        }
        static string _qtyFrmt = "0.00";


        public static string FormatRatios
        {
            get { return _rteFrmt; }
        }
        static string _rteFrmt = "0.00";
    }

    internal static class ProgramConsts
    {
        /// <summary>
        /// Matching is exact and case-sensitive, so any unknown or differently cased identifier
        /// returns an empty string. Example: "TbChecks" gives "Cheques".
        /// </summary>
        public static string TabTerm(string Tb)
        {
            switch (Tb)
            {
                case "RbMainPage":
                    return "Simple Mode";
                case "RdIndexes":
                    return "Indexes";
                case "RbBills":
                    return "Bills";
                case "RbEntries":
                    return "Entries";
                case "RdReports":
                    return "Reports";
                case "RbOperations":
                    return "Operations";
                case "TbHr":
                    return "HR";
                case "RbFixedAssets":
                    return "Assets";
                case "TbGym":
                    return "Gym";
                case "TbChecks":
                    return "Cheques";
                case "TBServices":
                    return "Services";
                case "RbCustomize":
                    return "Customize";
                case "RbTools":
                    return "Tools";
                case "RbTpOptions":
                    return "Settings";
                case "Education":
                    return "Education";
                case "Marketing":
                    return "Marketing";
                case "Restaurants":
                    return "Restaurants";
                default:
                    return "";
            }
        }
    }
}
