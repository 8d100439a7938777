/*
 * Stores named values in a tree. Each TreePropertyCollection node has a name, an optional value
 * and an optional child list. The string indexer finds children by case-insensitive name, adding
 * one when the name is missing and overwriting its value otherwise. FastBlankControl builds on
 * that node to describe a report element, keeping its layout settings (size, position, Dock,
 * RightToLeft) as named children and nesting other controls as children too. Its ToString walks
 * the children recursively into angle-bracket markup, and for category nodes first runs
 * CheckParams so the Height it writes covers its lowest child. Items stays null until a first
 * child is added, so every reader checks for null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.ForFastReport
{    
    /// <summary>
    /// Holds a name plus either a leaf value or a list of named children; the same node type serves
    /// as both property and container.
    /// </summary>
    public class TreePropertyCollection
    {
        public List<TreePropertyCollection> Items;
        public string Name;
        public object Value;
        
        /// <summary>
        /// Copies the whole subtree: each child is cloned recursively, while Value is copied as a
        /// reference, so a mutable object in Value is shared with the copy. Clone is not virtual
        /// and always constructs the base type, so cloning a FastBlankControl yields plain
        /// TreePropertyCollection nodes throughout.
        /// </summary>
        public TreePropertyCollection Clone()
        {
            TreePropertyCollection n = new TreePropertyCollection(this.Name, this.Value);
            if (this.Items != null)
            {
                n.Items = new List<TreePropertyCollection>();
                foreach (TreePropertyCollection c in this.Items)
                    n.Items.Add(c.Clone());
            }
            return n;
        }

        public TreePropertyCollection(string ObName)
        {
            Items = null;
            Name = ObName;
            Value = null;
        }

        public TreePropertyCollection(string ObName, object ObValue)
        {
            Items = null;
            Name = ObName;
            Value = ObValue;
        }

        /// <summary>
        /// Returns child names in list order, or null (not an empty list) when no child list exists
        /// yet.
        /// </summary>
        public List<string> ListNames
        {
            get
            {
                if (Items == null) return null;
                else
                {
                    List<string> Elenco = new List<string>();
                    foreach (TreePropertyCollection c in Items)
                        Elenco.Add(c.Name);
                    return Elenco;
                }
            }
        }

        /// <summary>
        /// Renders Value for display: booleans through bool.ToString, numbers converted to double
        /// and formatted with the current culture, anything else via Functions.CString; null gives
        /// an empty string. The setter stores the string itself, so Type then classifies that
        /// string.
        /// </summary>
        public string Text
        {
            get
            {
                string R = "";
                if (this.Value != null)
                {
                    if (this.Value is bool)
                    {
                        bool b = Functions.CBoolean(this.Value);
                        R = b.ToString();
                    }
                    else if (Functions.IsNumber(this.Value))
                    {
                        double n = Functions.CNumber(this.Value);
                        R = n.ToString();
                    }
                    else 
                        R = Functions.CString(this.Value);
                }
                return R;
            }
            set
            {
                this.Value = value;
            }
        }

        /// <summary>
        /// The setter stores a boxed double; the getter converts whatever Value currently holds
        /// with Functions.CNumber.
        /// </summary>
        public double Number
        {
            get
            {
                return Functions.CNumber(this.Value);
            }
            set
            {
                this.Value = value;
            }
        }

        /// <summary>
        /// Classification looks only at Value's current content; children do not affect it.
        /// </summary>
        public ValueType Type
        {
            get
            {
                if (this.Value == null)
                    return ValueType.NotSet;
                else if (Functions.IsNumber(this.Value))
                    return ValueType.Number;
                else
                    return ValueType.Text;
            }
        }

        /// <summary>
        /// Returns null both for a missing name and for a child whose value is null, so callers
        /// cannot tell the two apart from the result.
        /// </summary>
        public object this[string ObName]
        {
            get
            {
                int N = Find(ObName);
                if (N > -1)
                    return Items[N].Value;
                else
                   return null;
            }
            set
            {
                int N = Find(ObName);
                // For a missing name, the child list is created on first use and the new child is
                // appended, so writing through the indexer never produces a duplicate name.
                if (N < 0)
                { // E' nuovo va aggiunto
                    if (this.Items == null) this.Items = new List<TreePropertyCollection>();
                    this.Items.Add(new TreePropertyCollection(ObName, value));
                }
                else
                { // C'è lo modifico
                    // Children are reference types, so setting Value on ControlSet already changes
                    // the stored child; storing it back at N leaves the list unchanged.
                    TreePropertyCollection ControlSet = this.Items[N];                    
                    ControlSet.Value = value;
                    this.Items[N] = ControlSet;
                }
            }
        }

        /// <summary>
        /// Linear search returning the index of the first child whose name matches ignoring case
        /// (both sides lowercased), or -1 if there is no child list or no match. With duplicates
        /// added through AddControl, only the first is found. ObName must not be null when children
        /// exist.
        /// </summary>
        public int Find(string ObName)
        {
            if (this.Items == null) return -1;
            ObName = ObName.ToLower();
            for (int c = 0; c < this.Items.Count; c++)
            {
                if (this.Items[c].Name.ToLower() == ObName) return c;
            }
            return -1;
        }
    }

    public partial class FastBlankControl : TreePropertyCollection
    {
        /// <summary>
        /// Kind of element; its numeric value decides IsCategory.
        /// </summary>
        private FastObjectType ObjectType;
        public int Index;

        // The constructor is not in the tree: the node is named after its kind, which is also its tag in the
        // report template (ReportTitleBand, PageHeaderBand, TableDataSource, Column, ...).
        public FastBlankControl(FastObjectType objectType)
            : base(objectType.ToString())
        {
            ObjectType = objectType;
        }
        public bool IsCategory
        {
            get
            {
                // Categories are the kinds whose enum value is below 10, excluding None; only they
                // get CheckParams and a closing name tag in ToString.
                return (int)ObjectType < 10 && ObjectType != FastObjectType.None;
            }
        }

        public string Source;

        public SpBoolean RightToLeft
        {
            get
            {
                object VX = this["RightToLeft"];
                if (VX is SpBoolean)
                    return (SpBoolean)VX;
                else
                    return SpBoolean.NotSet;
            }
            set
            {
                // NotSet is never stored, so once set the property cannot be returned to NotSet
                // through this setter. A stored value of another type also reads back as NotSet.
                if (value != SpBoolean.NotSet)
                    this["RightToLeft"] = value;
            }
        }

        public DockStyle Dock
        {
            get
            {
                // Unboxing cast: reading before Dock was ever set casts null to DockStyle and
                // throws NullReferenceException.
                return (DockStyle)this["Dock"];
            }
            set
            {
                this["Dock"] = value;
            }
        }

        /// <summary>
        /// Layout values are kept as named child nodes, so the first assignment adds a "Width"
        /// child.
        /// </summary>
        public double Width
        {
            get
            {
                return Functions.CNumber(this["Width"]);
            }
            set
            {
                this["Width"] = value;
            }
        }

        public double Height
        {
            get
            {
                return Functions.CNumber(this["Height"]);
            }
            set
            {
                this["Height"] = value;
            }
        }

        public double Top
        {
            get
            {
                return Functions.CNumber(this["Top"]);
            }
            set
            {
                this["Top"] = value;
            }
        }

        public double Left
        {
            get
            {
                return Functions.CNumber(this["Left"]);
            }
            set
            {
                this["Left"] = value;
            }
        }

        /// <summary>
        /// Grows Height so every direct child control fits. For example, Height 50 and a child at
        /// Top 30 with Height 40 gives 70, so Height becomes 70. Height is never reduced, and
        /// property children that are not FastBlankControl are ignored. The assignment runs after
        /// the loop, since it may add a Height child to the very list being enumerated.
        /// </summary>
        public void CheckParams()
        {
            if (this.Items == null) return;
            FastBlankControl child;
            double newHeight = this.Height;
            foreach (TreePropertyCollection item in this.Items)
            {
                if (item is FastBlankControl)
                {
                    child = (FastBlankControl)item;
                    if (child.Top + child.Height > newHeight)
                        newHeight = child.Top + child.Height;
                }
            }
            if (newHeight > this.Height)
                this.Height = newHeight;
        }

        /// <summary>
        /// Serializes this node. With children, it opens with its name, nests child controls via
        /// their own ToString and writes each non-empty property child as a name/value pair.
        /// Without children, it writes its own value formatted like Text. Category nodes then get a
        /// closing tag with their name; others end with "&gt;".
        /// </summary>
        public string ToString()
        {
            string R = ""; // Valore
            string NAME = ""; // Valore
            bool Category = IsCategory;
            // Controlla se ha sottogruppi
            if (this.Items != null && this.Items.Count > 0)
            {
                // CheckParams runs before the loop so a Height child it adds or changes is
                // serialized with the rest.
                if(Category) CheckParams();
                R =  "<" + Name;
                FastBlankControl Subgroup;
                foreach (var B in this.Items)
                {
                    if (B is FastBlankControl)
                    {
                        Subgroup = (FastBlankControl)B;                        
                        R += "<" +Subgroup.ToString();
                    }
                    else
                    {
                        // Property children whose value Functions.NoText considers empty are left
                        // out.
                        if (!Functions.NoText(B.Value))
                            R = R + "<" + B.Name + ">" + B.Text + "</";
                    }
                }
            }
            else
            {
                if (this.Value != null)
                {
                    if (this.Value is bool)
                    {
                        bool b = Functions.CBoolean(this.Value);
                        NAME = b.ToString();
                    }
                    else if (Functions.IsNumber(this.Value))
                    {
                        double n = Functions.CNumber(this.Value);
                        NAME = n.ToString();
                    }
                    else 
                        NAME = Functions.CString(this.Value);
                    NAME = Name + ">" + NAME + "</";
                }
            }
            R += NAME;
            if (Category)
                R += "</" + Name + ">";
            else 
                R += ">";
            return R;
        }

        /// <summary>
        /// Appends a child control, creating the list on first use; unlike the indexer, it does not
        /// check for a name already present.
        /// </summary>
        public void AddControl(FastBlankControl Cr)
        {
            if (Items == null) Items = new List<TreePropertyCollection>();
            Items.Add(Cr);                        
        }
    }
}
