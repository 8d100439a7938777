/// <summary>
/// Normal is 0, so a default RelationType is Normal.
/// </summary>
public enum RelationType
{
    Normal,
    DeleteAndUpdate
}
