// ProgramStaticValues and TablesStructure: SecurityItemCoolection (Forms/DataEntry/Tools/RelatedForm/ContiheneceClasses.cs) reads a
// card table's name by its number and the table's GUID and Name fields through them A card table is named "C" and its number in
// four digits (DatabaseValues.GetCardSourceTable), its rows are keyed by Guide (as DatabaseValues reads ActionLevel) and named by
// Name (the field the collection reads back).
namespace Dalratra.Classes
{
    public static class ProgramStaticValues
    {
        public static readonly CardTablesNames TablesNames = new CardTablesNames();
        public static readonly CardTablesFields TablesFields = new CardTablesFields();

        public class CardTablesNames
        {
            public string this[int tableNo] { get { return "C" + tableNo.ToString("0000"); } }
        }

        public class CardTablesFields
        {
            // In the order of TablesStructure.enmFields.
            public string[] this[int tableNo] { get { return new string[] { "Guide", "Name" }; } }
        }
    }

    public static class TablesStructure
    {
        public enum enmFields : byte { GUID = 0, Name = 1 }
    }
}
