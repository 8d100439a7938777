// The SQL fragments, column keys and terms that WebChatMission builds its statements, grids and menus with. The code does not show their values, so each holds its own name.
namespace Dalratra.Forms.DataEntry.Chating
{
    public static class SmallTalkTxt
    {
        public const string AccountID = "AccountID";
        public const string AccountName = "AccountName";
        public const string Accounts = "Accounts";
        public const string AgentIDField = "AgentIDField";
        public const string AgentsIDName = "AgentsIDName";
        public const string Cards = "Cards";
        public const string GroupIDName = "GroupIDName";
        public const string NM = "NM";
        public const string Ordinal = "Ordinal";
        public const string ReadTab = "ReadTab";
        public const string SaveInField = "SaveInField";
        public const string SaveWhere = "SaveWhere";
        public const string SaveinTable = "SaveinTable";
        public const string Script = "Script";
        public const string SelectC = "SelectC";
        public const string SingleQuotation = "SingleQuotation";
        public const string ThereIsNoRowData = "ThereIsNoRowData";
        public const string WebChatMissions = "WebChatMissions";
        public const string WhereC = "WhereC";
        public const string and = "and";
        public const string anyC = "anyC";
        public const string equal = "equal";
        public const string equalC = "equalC";
        public const string lIdC = "lIdC";
        public const string mWMC_Pause = "mWMC_Pause";
        public const string mWMC_Start = "mWMC_Start";
        public const string wcmc_GetValue = "wcmc_GetValue";
        public const string wcmc_GetWhere = "wcmc_GetWhere";
        public const string wcmc_GetWord = "wcmc_GetWord";
        public const string wcmrc_ControlName = "wcmrc_ControlName";
        public const string wcmrc_Done = "wcmrc_Done";
        public const string wcmrc_GetSource = "wcmrc_GetSource";
        public const string wcmrc_GetValue = "wcmrc_GetValue";
        public const string wcmrc_OrdnotNumber = "wcmrc_OrdnotNumber";
        public const string wcmrc_Sorted = "wcmrc_Sorted";
        public const string wubc_Accounts = "wubc_Accounts";
        public const string wubc_Cards = "wubc_Cards";
        public const string wubc_Key = "wubc_Key";
        public const string wubc_OnlyInAccounts = "wubc_OnlyInAccounts";
        public const string wubc_SaveWhere = "wubc_SaveWhere";
        public const string wubc_SaveinField = "wubc_SaveinField";
        public const string wubc_SaveinTable = "wubc_SaveinTable";
        public const string wubc_Script = "wubc_Script";
        public const string wubc_Text = "wubc_Text";
        public const string wubc_Value = "wubc_Value";
    }
}
