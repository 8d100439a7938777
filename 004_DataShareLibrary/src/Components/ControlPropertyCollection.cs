/*
 * Stores a control's named properties as a list of SpProperty values and finds them by name,
 * ignoring case and surrounding spaces. SpProperty holds a name, a type and a raw value. It
 * renders that value either as a number or as a single-quoted string, and as "Null" when
 * Functions.NoValue treats the value as empty. Reading through the indexer returns null for an
 * unknown name. Writing updates the first match in place, or appends a new Text property when no
 * name matches.
 */
using System.Collections.Generic;

namespace DataShareLibrary.Components
{
    /// <summary>
    /// This is a struct, so a copy taken from Items is independent and changing it leaves the list
    /// untouched; the indexer setter therefore replaces the whole element.
    /// </summary>
    public struct SpProperty
    {
        public string Name;
        public SpPropertyType Type;
        public object Value;

        public SpProperty(string PropertyName, SpPropertyType PropertyType, object Vlu)
        {
            this.Name = PropertyName;
            this.Type = PropertyType;
            this.Value = Vlu;
        }

        public double ValueNumber
        {
            get { return Functions.CDouble(Value); }
        }

        public bool NotEmpty
        {
            get { return !Functions.NoValue(Value); }
        }

        /// <summary>
        /// The Number type is checked before emptiness, so a Number property renders as a number
        /// even when empty. Other values are quoted, with inner single quotes escaped by a
        /// backslash: O'Neil becomes 'O\'Neil'.
        /// </summary>
        public string JSValueString
        {
            get
            {
                switch (this.Type)
                {
                    case SpPropertyType.Number:
                        return Functions.CDouble(Value).ToString();
                }
                if (Functions.NoValue(Value))
                    return "Null";
                return "'" + Functions.CString(Value).Replace("'", "\\'") + "'";
            }
        }

        /// <summary>
        /// Works like JSValueString but does not escape inner quotes.
        /// </summary>
        public string ValueString
        {
            get
            {
                switch (this.Type)
                {
                    case SpPropertyType.Number:
                        return Functions.CDouble(Value).ToString();
                }
                if (Functions.NoValue(Value))
                    return "Null";
                return "'" + Functions.CString(Value) + "'";
            }
        }
    }

    public class ControlPropertyCollection
    {
        public List<SpProperty> Items;

        public ControlPropertyCollection()
        {
            Items = new List<SpProperty>();
        }

        /// <summary>
        /// When nothing matches, returns a new Text property with a null value, named with the
        /// trimmed, lowercased name; it is not added to Items.
        /// </summary>
        public SpProperty GetProperty(string PName)
        {
            PName = PName.Trim().ToLowerInvariant();
            foreach (SpProperty Pr in Items)
            {
                // Stored names are lowercased but not trimmed here, so they match only because
                // AddProperty trims them on entry.
                if (Pr.Name.ToLower() == PName.ToLowerInvariant())
                    return Pr;
            }
            return new SpProperty(PName, SpPropertyType.Text, null);
        }

        public object this[string PName]
        {
            get
            {
                PName = PName.Trim().ToLowerInvariant();
                foreach (SpProperty Pr in Items)
                {
                    if (Pr.Name.ToLower() == PName.ToLowerInvariant())
                        return Pr.Value;
                }
                return null;
            }
            set
            {
                string FP = PName.Trim().ToLowerInvariant();
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Name.ToLowerInvariant() == FP.ToLowerInvariant())
                    {
                        // Keeps the stored name and type and changes only the value.
                        Items[i] = new SpProperty(Items[i].Name, Items[i].Type, value);
                        return;
                    }
                }
                // Passes the original name, which AddProperty trims.
                AddProperty(PName, SpPropertyType.Text, value);
            }
        }

        public void AddProperty(string PName, SpPropertyType PType, object PValue)
        {
            Items.Add(new SpProperty(PName.Trim(), PType, PValue));
        }
    }
}
