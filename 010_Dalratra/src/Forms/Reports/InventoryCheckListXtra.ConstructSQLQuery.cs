/*
 * Builds a query string for this report from a fixed sequence of slots, each tied to one or more
 * checkboxes in ChkFields. A checked slot appends FilterValue followed by one or more StringTable
 * fragments. An unchecked slot appends a placeholder fragment when isExcel is true and nothing
 * otherwise. A separator string from StringTable is added after each slot, so fragments never run
 * together. Flags set by earlier slots (Joined and three lock flags) decide what the later slots
 * append, so the slots cannot be reordered freely.
 */
#region

using System;
using System.Windows.Forms;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : FinalReport
    {
        #region private functions

        /// <summary>
        /// Builds the string by appending slot after slot and reads ChkFields, FilterValue and
        /// isEditable along the way. With isExcel false and no box checked, every slot adds an
        /// empty string, the length never passes two, no separator is added, and the method returns
        /// an empty string. Whenever the result is longer than two characters, the last guard makes
        /// it end with the separator.
        /// </summary>
        private string ConstructSQLQuery(bool isExcel)
        {
            // Each slot adds to this string, and each separator guard reads its current length and
            // last character, so it must start empty.
            string SQLQuery = "";
            // Each of these flags is set by either of two checkboxes. They are read only in the
            // last three slots, where each adds one closing fragment however many of its boxes
            // were checked.
            bool isAssignDtLock = false;
            bool isTrfDtLock = false;
            bool isRemoveDtLock = false;
            // Joined is true when any of these three boxes is checked. It controls the first three
            // slots and the slot just before the lock slots.
            bool Joined = ChkFields[StringTable.StringTable.GetString2(190856)].Checked || ChkFields[StringTable.StringTable.GetString2(190878)].Checked
                          || ChkFields[StringTable.StringTable.GetString2(31742)].Checked;

            if (Joined)
            {
                Joined = true;
                // Only this first slot assigns the string instead of appending to it. For example,
                // with Joined false and isExcel false, the string stays empty here.
                SQLQuery = String.Concat(FilterValue, StringTable.StringTable.GetString2(382594));
            }
            else SQLQuery = isExcel ? StringTable.StringTable.GetString2(382618) : "";

            // The separator is added only once the string has more than two characters and does
            // not already end with it. So an empty string in non-Excel mode never gets a leading
            // separator, and two adjacent separators are never produced. Every later guard repeats
            // this rule.
            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (Joined)
            {
                Joined = true;
                // FilterValue prefixes each fragment a checked slot adds, so the same value is
                // repeated once per fragment throughout the string.
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(382656);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(382680) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (Joined)
            {
                Joined = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(382718);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(382734) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(302734)].Checked)
            {
                // Both this box and the next one set the same flag. Checking both adds both slot
                // fragments but only one closing fragment at the end.
                isAssignDtLock = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(382764);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(382798) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(302802)].Checked)
            {
                isAssignDtLock = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(382846);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(382880) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(145942)].Checked)
            {
                // Some slots use FilterValue twice, once before each of their two fragments.
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(382928) + FilterValue + StringTable.StringTable.GetString2(382956);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(382984) : "";

            // This guard uses EndsWith on the whole separator rather than comparing only the last
            // character. Both forms append the separator only when the string does not already end
            // with it.
            if (SQLQuery.Length > 2 && !SQLQuery.ToString().EndsWith(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(302870)].Checked)
            {
                // This box and the next one share isTrfDtLock, which works like isAssignDtLock.
                isTrfDtLock = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383060);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383088) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(182958)].Checked)
            {
                isTrfDtLock = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383130);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383158) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(302924)].Checked)
            {
                // This box and the next one share isRemoveDtLock, which is read in the final slot.
                isRemoveDtLock = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383200);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383226) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(302974)].Checked)
            {
                isRemoveDtLock = true;
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383266);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383292) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(11760)].Checked)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383332) + FilterValue + StringTable.StringTable.GetString2(383368);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383394) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(30010)].Checked)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383480) + FilterValue + StringTable.StringTable.GetString2(383516);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383542) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(30060)].Checked)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383628) + FilterValue + StringTable.StringTable.GetString2(383664);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383690) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(30110)].Checked)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383776) + FilterValue + StringTable.StringTable.GetString2(383812);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383838) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(30160)].Checked)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(383924) + FilterValue + StringTable.StringTable.GetString2(383960);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(383986) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (ChkFields[StringTable.StringTable.GetString2(79876)].Checked)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(384072);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(384102) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            // This slot has four checked variants, chosen by isEditable and isExcel. For example,
            // isEditable true with isExcel false appends one fragment with no FilterValue prefix.
            // With isEditable false, both outputs use three FilterValue-prefixed parts and differ
            // only in the last fragment.
            if (ChkFields[StringTable.StringTable.GetString2(284868)].Checked)
            {
                if (isEditable)
                {
                    // When isEditable is true, the fragment is added without FilterValue in either
                    // mode, unlike every other checked slot.
                    if (isExcel) SQLQuery += StringTable.StringTable.GetString2(384146);
                    else SQLQuery += StringTable.StringTable.GetString2(384338);
                }
                else
                {
                    if (isExcel)
                        SQLQuery += FilterValue + StringTable.StringTable.GetString2(384442) + FilterValue + StringTable.StringTable.GetString2(384482) + FilterValue + StringTable.StringTable.GetString2(384514);
                    else
                        SQLQuery += FilterValue + StringTable.StringTable.GetString2(384442) + FilterValue + StringTable.StringTable.GetString2(384482) + FilterValue + StringTable.StringTable.GetString2(384604);
                }
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(384650) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            // Joined is read again here, without being reset, so any of the three boxes checked at
            // the start also enables this slot.
            if (Joined)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(384798);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(384824) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            // This slot and the next two append their fragment only if one of the earlier paired
            // boxes set the flag. Otherwise they add the Excel placeholder, or nothing outside
            // Excel mode.
            if (isAssignDtLock)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(297588);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(384864) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (isTrfDtLock)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(384904);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(384924) : "";

            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            if (isRemoveDtLock)
            {
                SQLQuery += FilterValue + StringTable.StringTable.GetString2(384958);
            }
            else SQLQuery += isExcel ? StringTable.StringTable.GetString2(384976) : "";

            // The final guard leaves the returned string ending with the separator whenever it is
            // longer than two characters. A two-character string or shorter returns unchanged.
            if (SQLQuery.Length > 2 && !SQLQuery[SQLQuery.Length - 1].ToString().Equals(StringTable.StringTable.GetString2(5004))) SQLQuery += StringTable.StringTable.GetString2(5004);

            // In Excel mode every slot adds either its checked fragment or a placeholder, so the
            // number of slot contributions is the same for every combination of checkboxes.
            return SQLQuery;
        }

        #endregion
    }
}
