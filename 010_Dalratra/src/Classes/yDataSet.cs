/*
 * Holds an ordered list of yDataTable objects that can be looked up by name or by position.
 */
using System;
using System.Collections.Generic;
namespace Dalratra.Classes
{
    public class yDataSet
    {
        public List<yDataTable> Tables { get { return _tables; } }
        public yDataSet()
        {
            _tables = new List<yDataTable>();
        }
        public yDataTable this[string tableName]
        {
            get
            {
                // Returns the first table whose name matches by IsEqualString, or null if none
                // does.
                foreach (yDataTable nT in _tables)
                {
                    if (Functions.IsEqualString(tableName, nT.Name)) return nT;
                }
                return null;
            }
        }
        public yDataTable this[int tableIndex]
        {
            get
            {
                // An index at or past the end gives null instead of an exception.
                if (tableIndex < _tables.Count) return _tables[tableIndex];
                else return null;
            }
        }
        private List<yDataTable> _tables;
    }
}
