/*
 * Creates level-4 account rows under a group account, builds the paired query text that tree grids
 * use to show a card source, and supplies per-card-type tree settings and main field names.
 * AddAgentAccount reads the group row first, then inserts a child that copies the group's code
 * format and optional links, and returns the new identifier. GetTreeShowStatement builds two
 * strings from resource fragments, with the source name Src placed between them. It relies on each
 * column list's field names to remove duplicates. GetMainField and AddtreeGeneralTools are
 * switches that share no state.
 */
using Dalratra.Classes.Database;
using Dalratra.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Forms;
using Dalratra.Controls.DalratraControls.XtrGrid;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        /// <summary>
        /// Returns the new account's identifier, or "" when nothing was inserted. Callers can
        /// therefore treat a non-empty result as success.
        /// </summary>
        public static string AddAgentAccount(string AgName, string LAgName, string GrpID, string JbID)
        {
            // LAgName is not checked here, because a null value becomes an empty string when the
            // values are built.
            if (Functions.NoText(GrpID) || Functions.NoText(AgName)) return "";
            // Apostrophes in the group ID are doubled, so the value stays inside its quoted
            // literal. Only a row with LVL 2 and AccType 3 counts as a valid parent group.
            TBReader rd = Functions.GetTBReader(
                        "SELECT AccCode, AccCodeFormat, AccAutoCode, AccSeqLength, AccJobID, AccNatureID, AccParentID "
                        + "FROM vwAllAccounts WHERE AccID = '" + GrpID.Replace("'", "''")
                        + "' AND LVL = 2 AND AccType = 3"
                        , DataAccessingType.MyReader);
            // An unknown ID, or an ID that names a row which is not a level-2 type-3 group, ends
            // here with "".
            if (!rd.Read()) return "";
            // The same identifier is the first inserted value and the return value. An empty
            // identifier aborts the insert before any SQL runs.
            string LVL4Format = GumhbeGqrOMOOErndaR.Next2(GumhbeGqrOMOOErndaR.CodeSequence).ToString();
            if (Functions.NoText(LVL4Format)) return "";
            string Format;
            string Value;
            try
            {
                // Format and Value grow in step, with a column name and its literal appended
                // together. The optional parts below must therefore keep the same order in both.
                Format = "ID";
                // The fixed values are the new identifier, the group's code format, and a code
                // that NewAccountCode derives from the group's AccCode with argument 1. They are
                // followed by the escaped name, the escaped Latin name and the group's own code.
                Value = "'" + LVL4Format + "', '"
                   + Functions.CString(rd["AccCodeFormat"]) + "', '"
                   + NewAccountCode(Functions.CString(rd["AccCode"]), 1)
                   + "', '" + AgName.Replace("'", "''") + "', '" + (LAgName ?? "").Replace("'", "''") + "', '" + Functions.CString(rd["AccCode"])
                   + "'";
                // Group fields that are empty are left out completely, rather than inserted as
                // empty strings.
                if (!Functions.NoText(rd["AccAutoCode"]))
                {
                    Format += ", AccAutoCode";
                    Value += ", '" + Functions.CString(rd["AccAutoCode"]) + "'";
                }
                // An explicit JbID takes priority over the group's job. For example, JbID "" with
                // group AccJobID "7" adds AccJobID '7', while JbID "9" adds '9' whatever the group
                // holds.
                if (!Functions.NoText(JbID))
                {
                    Format += ", AccJobID";
                    Value += ", '" + JbID.Replace("'", "''") + "'";
                }
                else if (!Functions.NoText(rd["AccJobID"]))
                {
                    Format += ", AccJobID";
                    Value += ", '" + Functions.CString(rd["AccJobID"]) + "'";
                }
                if (!Functions.NoText(rd["AccNatureID"]))
                {
                    Format += ", AccNatureID";
                    Value += ", '" + Functions.CString(rd["AccNatureID"]) + "'";
                }
                if (!Functions.NoText(rd["AccParentID"]))
                {
                    Format += ", AccParentID";
                    Value += ", '" + Functions.CString(rd["AccParentID"]) + "'";
                }
                // Any exception raised while building the values or inserting them is caught
                // below, and "" is returned in its place.
                Functions.InsertValues(4, Format, Value, true);
                return LVL4Format;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Only AllAccounts and DesignForm grids are changed; every other card type leaves the grid
        /// as it is.
        /// </summary>
        public static void AddtreeGeneralTools(xTreeGrid Tv)
        {
            switch (Tv.CardType)
            {
                case ICardType.AllAccounts:
                    // The AllAccounts case appends an image to the grid's image list and names the
                    // column MIG_AgNg for ColImage2.
                    Tv.Imgs.Images.Add(ProgramResource.Agent2);
                    Tv.ColImage2 = "MIG_AgNg";
                    break;
                case ICardType.DesignForm:
                    Tv.MainISTerm = true;
                    break;
            }
        }
        /// <summary>
        /// Returns two statements: the select text with its column list, and a second text that
        /// lists the distinct source fields. MnFLD is always the leading field, and each Cols entry
        /// adds one projected column.
        /// </summary>
        public static TowStringsValue GetTreeShowStatement(string Src, string MnFLD, List<ThreeStringsValues> Cols)
        {
            string SQL;
            string SGTC;
            string tmpSGTR;
            List<string> VRs;
            // Sources whose last six characters are vwCard or e1vwCD get a fixed pair of
            // statements. For these, MnFLD and Cols are ignored.
            string RL = Functions.RightChars(Src, 6);
            if (RL == "vwCard" || RL == "e1vwCD")
                return new TowStringsValue(Resources2.ResourceLookup.GetString2(1508536) + Src
                    + Resources2.ResourceLookup.GetString2(1129816) + Src
                    + Resources2.ResourceLookup.GetString2(1508682) + Src
                    + Resources2.ResourceLookup.GetString2(1129942) + Src
                    + Resources2.ResourceLookup.GetString2(446938) + Src
                    + Resources2.ResourceLookup.GetString2(1263842) + Src
                    + Resources2.ResourceLookup.GetString2(1508712) + Src
                    + Resources2.ResourceLookup.GetString2(1263842) + Src
                    + Resources2.ResourceLookup.GetString2(1508758) + Src
                    + Resources2.ResourceLookup.GetString2(937706) + Src
                    + Resources2.ResourceLookup.GetString2(1508908) + Src
                    + Resources2.ResourceLookup.GetString2(1508924) + Src
                    + Resources2.ResourceLookup.GetString2(1509022) + Src
                    + Resources2.ResourceLookup.GetString2(1509116),
                    Resources2.ResourceLookup.GetString2(8268) + Src
                    + Resources2.ResourceLookup.GetString2(1509184) + Src
                    + Resources2.ResourceLookup.GetString2(1508682) + Src
                    + Resources2.ResourceLookup.GetString2(1509294) + Src
                    + Resources2.ResourceLookup.GetString2(1509318) + Src
                    + Resources2.ResourceLookup.GetString2(446938) + Src
                    + Resources2.ResourceLookup.GetString2(1509348) + Src
                    + Resources2.ResourceLookup.GetString2(1509294) + Src
                    + Resources2.ResourceLookup.GetString2(1509318) + Src
                    + Resources2.ResourceLookup.GetString2(446964));
            // SGTC is an extra field reference. It is added only when Src matches both resource
            // patterns; otherwise it is an empty string.
            SGTC = StringMatcher.MatchesText(Src, Resources2.ResourceLookup.GetString2(180486), StringMatcher.RQR4kGZp2N)
                && StringMatcher.MatchesText(Src, Resources2.ResourceLookup.GetString2(1436286), StringMatcher.RQR4kGZp2N)
                ? "," + Src + Resources2.ResourceLookup.GetString2(664004) : "";
            SQL = Src + Resources2.ResourceLookup.GetString2(1129816) + Src + Resources2.ResourceLookup.GetString2(8414) + MnFLD + SGTC;
            tmpSGTR = "";

            VRs = new List<string>();
            // Each entry's Value2 holds one field name or a comma-separated pair, and Value1 is
            // appended after the field text.
            foreach (ThreeStringsValues ThSV in Cols)
            {
                SQL += ",";
                // With a comma, only the first two parts go into the select text. For example,
                // "A,B,C" projects A and B, yet all three still reach tmpSGTR in the loop below.
                if (ThSV.Value2.IndexOf(",") > -1)
                {
                    SQL += Src + Resources2.ResourceLookup.GetString2(8414) + ThSV.Value2.Split(',')[0] + Resources2.ResourceLookup.GetString2(340050);
                    SQL += Src + Resources2.ResourceLookup.GetString2(8414) + ThSV.Value2.Split(',')[1] + Resources2.ResourceLookup.GetString2(937632);
                    SQL += ThSV.Value1;
                }
                else
                {
                    SQL += Src + Resources2.ResourceLookup.GetString2(8414) + ThSV.Value2 + Resources2.ResourceLookup.GetString2(937632);
                    SQL += ThSV.Value1;
                }
                // VRs holds the normalized form of every field already added, so a field that
                // appears in several columns enters tmpSGTR once. For example, "X,Y" followed by
                // "Y" lists X and Y a single time.
                if (ThSV.Value2.IndexOf(",") < 0)
                {
                    if (VRs.IndexOf(StringConversions.ToUpperText(StringConversions.ToUpperText(ThSV.Value2, StringConversions.DefaultPrefix), StringConversions.ToUpper)) < 0)
                    {
                        VRs.Add(StringConversions.ToUpperText(StringConversions.ToUpperText(ThSV.Value2, StringConversions.DefaultPrefix), StringConversions.ToUpper));
                        if (tmpSGTR.Length > 0) tmpSGTR += ",";
                        tmpSGTR += Src + Resources2.ResourceLookup.GetString2(8414) + ThSV.Value2;
                    }
                }
                else
                {
                    foreach (string SubC in ThSV.Value2.Split(','))
                    {
                        if (VRs.IndexOf(StringConversions.ToUpperText(StringConversions.ToUpperText(SubC, StringConversions.DefaultPrefix), StringConversions.ToUpper)) < 0)
                        {
                            VRs.Add(StringConversions.ToUpperText(StringConversions.ToUpperText(SubC, StringConversions.DefaultPrefix), StringConversions.ToUpper));
                            // There is a second check here: a part is skipped when its raw text
                            // already occurs anywhere in tmpSGTR. So "Code" is not added if
                            // "AccCode" was listed before it.
                            if (tmpSGTR.IndexOf(SubC) < 0)
                            {
                                if (tmpSGTR.Length > 0) tmpSGTR += ",";
                                tmpSGTR += Src + Resources2.ResourceLookup.GetString2(8414) + SubC;
                            }
                        }
                    }
                }
            }
            // The closing fragment is added only once, after the last column.
            SQL += Resources2.ResourceLookup.GetString2(1509390);
            // The second string lists tmpSGTR twice: once after MnFLD and before SGTC, and once
            // after the final fragment.
            return new TowStringsValue(Resources2.ResourceLookup.GetString2(6482) + SQL
                + Resources2.ResourceLookup.GetString2(157600) + Src
                + Resources2.ResourceLookup.GetString2(937706) + Src
                + Resources2.ResourceLookup.GetString2(1508908) + Src
                + Resources2.ResourceLookup.GetString2(1509438) + MnFLD
                , Resources2.ResourceLookup.GetString2(1509468) + Src
                + Resources2.ResourceLookup.GetString2(1129816) + Src
                + Resources2.ResourceLookup.GetString2(8414) + MnFLD + "," + tmpSGTR + SGTC
                + Resources2.ResourceLookup.GetString2(18734) + tmpSGTR);
        }
        /// <summary>
        /// Returns the field name that identifies records of the given card type. Every type
        /// without a named field, whether it is listed or not, gets "".
        /// </summary>
        public static string GetMainField(ICardType ForType)
        {
            switch (ForType)
            {
                case ICardType.AddressesCards:
                case ICardType.AllBills:
                case ICardType.AllManufactureMethods:
                case ICardType.AllOperationsBills:
                case ICardType.EntryBills:
                case ICardType.EntryBonds:
                case ICardType.TransferWithEntry:
                case ICardType.AgentsGroups:
                case ICardType.ItemsGroups:
                case ICardType.MunefactureMethod:
                case ICardType.CategoriesTypes:
                case ICardType.ArchiveTypes:
                    return "OtherCode";
                case ICardType.AssetsGroups:
                    return "NewNumber";
                case ICardType.ClosingAccounts:
                    // These three types take their field name from resource lookup rather than
                    // from a literal.
                    return Resources2.ResourceLookup.GetString2(763226);
                case ICardType.HRSectionsGuide:
                    return Resources2.ResourceLookup.GetString2(1509490);
                case ICardType.DesignForm:
                    return Resources2.ResourceLookup.GetString2(84016);
                case ICardType.AllAccounts:
                case ICardType.MainAccounts:
                    return "AccName";
                case ICardType.StoresAllWithMain:
                case ICardType.StoresNormal:
                case ICardType.Stores:
                    return "StoName";
                case ICardType.CostCenters:
                case ICardType.CostCentersAllWithMain:
                case ICardType.CostCentersNormal:
                    return "CoseName";
                case ICardType.Projects:
                case ICardType.ProjectsAllWithMain:
                case ICardType.ProjectsNormal:
                    return "ObName";
                case ICardType.Branches:
                case ICardType.BranchesAllWithMain:
                case ICardType.BranchesNormal:
                    return "BraName";
                // The cases listed here return the same value as the default case.
                case ICardType.AssetsItems:
                case ICardType.AllAdministrationCards:
                case ICardType.Periods:
                case ICardType.HrInterval:
                case ICardType.NormalBills:
                case ICardType.DesignedReport:
                case ICardType.DynamicAccounts:
                case ICardType.EducaionHalls:
                case ICardType.FastTemplate:
                case ICardType.StockTransfer:
                case ICardType.FinancialStatementsCards:
                    return "";
                default:
                    return "";
            }
        }
    }
}
