// The key-to-index tables that the callers build once (on first use) and keep here for the next calls.
using System.Collections.Generic;

namespace Dalratra.Classes
{
    internal static class CodeLookup
    {
        /// <summary>FrmTouchPOS: the touch keys' codes.</summary>
        public static Dictionary<string, int> dp;
        /// <summary>AgentStatementNew: the statement grid's column keys.</summary>
        public static Dictionary<string, int> ColumnIndexes;
        /// <summary>DatabaseFactory: the named queries.</summary>
        public static Dictionary<string, int> NamedQueryIndex;
        /// <summary>DatabaseFactory: the price fields.</summary>
        public static Dictionary<string, int> PriceFieldIndexes;
        /// <summary>DatabaseFactory: the cost fields.</summary>
        public static Dictionary<string, int> CostFieldIndexes;
    }
}
