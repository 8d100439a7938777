public enum SearchControlType
{
    None = -1,
    Accounts,
    Groups,
    Projects,
    CostCenters,
    Branches,
    Stors,
    Items,
    ClosingAccounts,
    Agents,
    Currencies,
    EntriesPosted,
    EntriesUnPosted,
    Others,
    BillsPosted,
    BillsUnPosted,
    Receivers,
    AgentsGroups,
    /// <summary>
    /// Members up to AgentsGroups run 0 to 16, then jump to 22, 23 and 59.
    /// </summary>
    ArchiveCards = 22,
    CreditCards = 23,
    VariableUnits = 59
}
