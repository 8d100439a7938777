namespace Dalratra.Classes
{
    public enum DatabaseGroups
    {
        Supports,
    }
}
