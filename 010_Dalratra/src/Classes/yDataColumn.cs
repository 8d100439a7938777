/*
 * Describes one column of a yDataTable: its display text, type options and a lookup Key derived
 * from Name. Its indexer reads this column's cell from a given row of the owning table.
 */
using System;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes
{
    public class yDataColumn
    {
        String _name;
        yDataTable _forDataTable;
        public String Text;
        public String Key;
        public bool IsNeeded;

        public ICardType CardType = ICardType.None;

        public OptionType Type = OptionType.None;
        public Object Option1 = null;
        public Object Option2 = null;
        public Object Option3 = null;
        public Object Option4 = null;

       
        /// <summary>
        /// Copies the settings into a new column bound to ForDb. Key is rebuilt through the Name
        /// setter, and the Option objects are shared references, not copies.
        /// </summary>
        public yDataColumn Clone(yDataTable ForDb)
        {
            yDataColumn C = new yDataColumn(ForDb);
            C.Text = Text;
            C.Name = Name;
            C.IsNeeded = IsNeeded;
            C.CardType = CardType;
            C.Type = Type;
            C.Option1 = Option1;
            C.Option2 = Option2;
            C.Option3 = Option3;
            C.Option4 = Option4;
            return C;
        }

        public override string ToString()
        {
            return Name + " : " + Type.ToString();
        }

        public String Name
        {
            get { return _name; }
            set 
            {
                _name = value;
                // Key is the trimmed lowercase name, which is the form that row and value lookups
                // compare against.
                Key = _name.Trim().ToLower();
            }
        }

        public XtrColType MyType
        {
            get 
            {
                return Functions.OptionTypeToXtrColType(Type);
            }
        }

        public yDataColumn(yDataTable Db)
        {
            _forDataTable = Db;
            // The default name is the owning table's column count plus one, so it is "3" when two
            // columns exist. The constructor does not add the column to Cols.
            Name = (_forDataTable.Cols.Count + 1).ToString();
        }
        
        public Object this[int Rw]
        {
            get
            {
                // The read goes through the table's row indexer, which appends empty rows when Rw
                // is past the end.
                return _forDataTable[Rw][Key];
            }
        }
    }
}
