/*
 * A named tree node that holds a Value, a property collection and a list of child nodes; the child
 * list stays null until the first child is added, and FindItem searches the tree depth-first by
 * name.
 */
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public class ObjectsTree
    {
        #region Private Elements
        public string Name;
        public bool Accepted;
        public object Value;
        public StringAndObjectCollection Properties;
        /// <summary>
        /// Reports 0 while Items is still null, so callers do not have to check the list first.
        /// </summary>
        public int Count { get { if (Items == null) return 0; else return Items.Count; } }
        public List<ObjectsTree> Items;
        #endregion
        #region Contructors
        public ObjectsTree()
        {
            Name = "";
            Accepted = false;
            Value = null;
            Items = null;
            Properties = new StringAndObjectCollection();
        }
        #endregion
        #region Range 0 : Common List
        public ObjectsTree AddItem(ObjectsTree nOj)
        {
            // The child list is created only when the first child is added.
            if (Items == null) Items = new List<ObjectsTree>();
            Items.Add(nOj);
            return nOj;
        }
        /// <summary>
        /// Checks this node first, then each child's subtree in order, and returns the first node
        /// whose Name equals either argument ignoring case, or null if none does; both arguments
        /// must be non-null because ToLower is called on them.
        /// </summary>
        public ObjectsTree FindItem(string Nm, string Nm2)
        {
            Nm = Nm.ToLower();
            Nm2 = Nm2.ToLower();
            if (Name.ToLower() == Nm || Name.ToLower() == Nm2) return this;
            else
            {
                if (Items != null)
                {
                    foreach (var item in Items)
                    {
                        var returned = item.FindItem(Nm, Nm2);
                        if (returned != null) return returned;
                    }
                }
                return null;
            }
        }
        #endregion
        #region Range 1: TypeCasting
        public string Text { get { return Functions.CString(Value); } }
        public double Number { get { return Functions.CNumber(Value); } }
        #endregion
        #region Range 2: OutPut Methods
        public string ToXMLNods(string ParentID)
        {
            return Functions.ObjectsTreeToXMLString(ParentID, this);
        }
        #endregion
    }
}
