// Descriptions members FormDesigner (agents card) uses as save keys; their texts are not in the tree, so each holds its own name.
namespace Dalratra
{
    internal static partial class Descriptions
    {
        /// <summary>Save key of the agent card's war name (FormDesigner seeds it with PubVar.MainTblID).</summary>
        public const string KyWarName = "KyWarName";

        /// <summary>Save key of the agent card's war number (FormDesigner seeds it empty).</summary>
        public const string KyWarNum = "KyWarNum";
    }
}
