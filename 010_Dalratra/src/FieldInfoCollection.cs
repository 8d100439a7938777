/*
 * Keeps per-column settings for a table and finds them by name without regard to case. The string
 * indexer reads through GetItem and writes through SetItem, so an assignment replaces the first
 * entry with a matching name or appends a new one.
 */
using System.Collections.Generic;
using TALNEVAN.EmployeeController;

namespace Dalratra
{
    public struct TableFieldInfo
    {
        public string Name, Format;
        public bool Selected;
        public XtrColType ColType;
        public Classes.IntAndStringCollection Terms;
        public ICardType Relation;
        public TableFieldInfo(string iName, XtrColType iColType, Classes.IntAndStringCollection iTerms, ICardType iRelation, bool isSelected, string _frmt)
        {
            Name = iName;
            ColType = iColType;
            Terms = iTerms;
            Relation = iRelation;
            Selected = isSelected;
            Format = _frmt;
        }
    }
    public class FieldInfoCollection : List<TableFieldInfo>
    {
        /// <summary>
        /// The query is trimmed and lowercased, but stored names are only lowercased. When nothing
        /// matches, a default struct comes back with Name null and Selected false.
        /// </summary>
        public TableFieldInfo GetItem(string Ix)
        {
            Ix = Ix.Trim().ToLower();
            foreach (TableFieldInfo f in this)
            {
                if (f.Name.ToLower() == Ix) return f;
            }
            return new TableFieldInfo();
        }
        /// <summary>
        /// Matching is by lowercased Name, so assigning "Price" over an existing "price" replaces
        /// that entry and adds no second one.
        /// </summary>
        public void SetItem(TableFieldInfo Fix)
        {
            string Ix = Fix.Name.ToLower();
            for (int i = 0; i < Count;i++)
            {
                if (this[i].Name.ToLower() == Ix)
                {
                    this[i] = Fix;
                    return;
                }
            }
            Add(Fix);
        }
        public TableFieldInfo this[string iName] { get { return GetItem(iName); } set { SetItem(value); } }
    }
}
