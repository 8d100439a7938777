/*
 * Stores ObjectValue entries addressed by name, ignoring case, with typed getters that read
 * through ObjectValue's conversion properties. Reading a missing name gives a new entry with Value
 * null instead of failing. Every SetValue overload ends in the four-argument one, which replaces
 * the first matching entry in place or appends.
 */
using System.Collections.Generic;

namespace DeviceManager.Classes
{
    public class ObjectValueCollection : List<ObjectValue>
    {
        #region Gets Value

        public string GetString(string _name)
        {
            return GetItem(_name).Text;
        }

        /// <summary>
        /// Because this[Ix] returns a copy of the struct, the renamed copy has to be stored back;
        /// an index at or past Count is ignored.
        /// </summary>
        public void SetName(int Ix, string NewName)
        {
            if(Count > Ix)
            {
                ObjectValue item=this[Ix];
                item.Name = NewName;
                this[Ix] = item;
            }
        }



        public double GetDouble(string _name)
        {
            return GetItem(_name).Number;
        }

        public bool GetBoolean(string _name)
        {
            return GetItem(_name).Boolean;
        }

        public int GetInt(string _name)
        {
            return GetItem(_name).IntNumber;
        }

        #endregion

        #region Get Set Value From List

        public object this[string _name]
        {
            get
            {
                return GetItem(_name).Value;
            }
            set
            {
                SetValue(_name, value);
            }
        }

        public ObjectValue GetItem(string _name)
        {
            _name = _name.ToLowerInvariant();
            foreach (ObjectValue item in this)
                if(item.Name.ToLowerInvariant()==_name)
                    return item;
            // The placeholder has the lowercased name and, through the two-argument constructor,
            // Return true. Callers therefore cannot tell a miss from a stored null by that flag.
            return new ObjectValue(_name, null);
        }
        public void SetValue(string _name, object _value)
        {
            SetValue(_name, _value, true);
        }
        public void SetValue(string _name, object _value, bool ReturnData)
        {
            SetValue(_name, _value, ReturnData, null);
        }
        public void SetValue(string _name, object _value, bool ReturnData, ObjectValueCollection RelatedItems)
        {
            string NameInvo = _name.ToLowerInvariant();

            for (int i = 0; i < Count; i++)
                if (this[i].Name.ToLowerInvariant() == NameInvo)
                {
                    // The whole entry is replaced, so the old entry's RelatedItems and Return are
                    // dropped and the name takes the new spelling.
                    this[i] = new ObjectValue(_name, _value, ReturnData, RelatedItems);
                    return;
                }
            this.Add(new ObjectValue(_name, _value, ReturnData, RelatedItems));
        }

        #endregion
    }
}
