namespace Dalratra.Controls
{
    /// <summary>
    /// How a search control looks for a card: a plain list (Normal) or a tree (address cards).
    /// </summary>
    public enum SearchType
    {
        Normal,
        Tree
    }
}
