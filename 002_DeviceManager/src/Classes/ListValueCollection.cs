/*
 * Keeps named value lists looked up by name, ignoring case. A missing name reads back as a
 * ListValue with null Items and Default, which is not stored. Setting a name replaces the first
 * existing entry or appends a new one.
 */
using System.Collections.Generic;

namespace DeviceManager.Classes
{

    public class ListValueCollection : List<ListValue>
    {
        public ListValue this[string ImName]
        {
            get
            {
                return GetValues(ImName);
            }
            set
            {
                // Only Items and Default of the assigned value are used; the stored name is
                // ImName.
                SetValues(ImName, value.Items,value.Default);
            }
        }

        public ListValue GetValues(string ImName)
        {
            ImName = ImName.ToLowerInvariant();
            foreach (ListValue Itm in this)
                if (Itm.Name.ToLowerInvariant() == ImName)
                    return Itm;
            return new ListValue(ImName,null,null);
        }

        public void SetValues(string ImName, List<object> Vls,object defValue)
        {
            string NameInvo = ImName.ToLowerInvariant();

            for (int i = 0; i < Count; i++)
                if (this[i].Name.ToLowerInvariant() == NameInvo)
                {
                    this[i] = new ListValue(ImName, Vls, defValue);
                    return;
                }

            this.Add(new ListValue(ImName, Vls, defValue)); 
        }
    }
}
