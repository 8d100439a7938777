/*
 * Declares byte-backed enums for card kinds, card commands, value kinds and a three-state flag,
 * with many values pinned to explicit numbers.
 */
using System;

namespace DataShareLibrary
{
    public enum CardType : byte
    {
        None = 0,

        Currency = 1,

        ClosingAccount = 2,

        Account = 4,

        /// <summary>
        /// 201 and 202 sit outside the small sequential numbers but still fit the byte range of 0
        /// to 255.
        /// </summary>
        NormalAccount = 201,

        MainAccount = 202,

        CostCenter = 5,

        ItemsGroup = 6,

        Item = 7,

        Store = 8,

        BondsType = 9,

        Bond = 10,

        Entry = 11,

        Users = 13,

        AgentsGroup = 15,

        Agent = 16,

        BillsType = 20,

        Bill = 22,
        Project = 49,
        Branch = 50,
        CategoryType = 67,
        Category = 81

    }

    public enum CardCommands : byte
    {
        Insert = 0,

        Update = 1,

        Delete = 2,

        Browse = 3,
        Print = 4,
        /// <summary>
        /// Each unposted command is its posted counterpart plus 5, so Insert 0 becomes 5 and Print
        /// 4 becomes 9.
        /// </summary>
        UnpostedInsert = 5,
        UnpostedUpdate = 6,
        UnpostedDelete = 7,
        UnpostedBrowse = 8,
        UnpostedPrint = 9,
    }

    public enum SpValueType : byte
    {
        Object = 0,
        Text = 1,

        Number,

        Date,
        /// <summary>
        /// Object through Date match SpPropertyType's 0 to 3; 4 is skipped.
        /// </summary>
        Find = 5
    }

    public enum SpBoolean : byte
    {
        /// <summary>
        /// NotSet is 0, so a default SpBoolean means not set rather than False.
        /// </summary>
        NotSet,
        True,
        False
    }
}
