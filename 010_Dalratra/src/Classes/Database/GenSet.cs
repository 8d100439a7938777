namespace Dalratra.Classes.Database
{
    public static class GenSet
    {
        /// <summary>Names of the general settings (DatabaseProperties.GeneralProperties).</summary>
        public static class P
        {
            public const string CentralSettings_SeparateBranch_IncludedInBranches = "CentralSettings_SeparateBranch_IncludedInBranches";
            public const string CentralSettings_SeparateBranch_IncludedInBranches_TableName = "CentralSettings_SeparateBranch_IncludedInBranches_TableName";
            public const string CentralSettings_SeparateBranch_IncludedInCostCenters = "CentralSettings_SeparateBranch_IncludedInCostCenters";
            public const string CentralSettings_SeparateBranch_IncludedInCostCenters_TableName = "CentralSettings_SeparateBranch_IncludedInCostCenters_TableName";
            public const string CentralSettings_SeparateBranch_IncludedInProjects = "CentralSettings_SeparateBranch_IncludedInProjects";
            public const string CentralSettings_SeparateBranch_IncludedInProjects_TableName = "CentralSettings_SeparateBranch_IncludedInProjects_TableName";
        }
    }
}
