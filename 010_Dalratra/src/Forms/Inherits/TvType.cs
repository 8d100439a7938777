namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// The guide a DataTreeView shows.
    /// </summary>
    public enum TvType
    {
        Accounts,
        CostCenters,
        Branchs,
        Stories,
        ItemsGroups,
        AgentsGroups,
        Projects
    }
}
