/// <summary>
/// Groups a database name, a file name and a user name into one value-type record.
/// </summary>
public struct RecentFile
{
    public string DBName;

    public string FileName;

    public string UserName;
}
