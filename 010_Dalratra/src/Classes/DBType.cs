// The database type of a text box's field (Details01Control's designer sets XtrDataText.DBType = DBType.varchar).
namespace Dalratra.Classes
{
    public enum DBType
    {
        varchar
    }
}
