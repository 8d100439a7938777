/// <summary>
/// Three-state flag where zero means False, not NotSet.
/// </summary>
public enum SpBoolean
{
    False,
    True,
    NotSet
}
