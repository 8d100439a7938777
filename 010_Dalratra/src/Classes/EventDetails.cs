/*
 * Keeps a list of form events that can be looked up by event type or by its string name. Writes
 * through the indexers replace an existing entry of that type instead of adding a second one.
 */
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public class EventDetails : List<DataFormEvent>
    {

        /// <summary>
        /// The getter returns the first entry with this type. If none exists, it returns a new
        /// event with empty statement and message and message type 0, without adding it to the
        /// list.
        /// </summary>
        public DataFormEvent this[EventType Evnt]
        {
            get
            {
                foreach (DataFormEvent df in this)
                    if (df.EventType == Evnt)
                        return df;
                return new DataFormEvent(Evnt, "", "", 0);
            }
            // The setter replaces the first matching entry, or appends one if none matches. The
            // stored event is built from value's fields but always carries Evnt, not value's own
            // type.
            set
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].EventType == Evnt)
                    {
                        this[i] = new DataFormEvent(Evnt, value.Statement, value.Message, value.MessageType);
                        return;
                    }
                }
                Add(new DataFormEvent(Evnt, value.Statement, value.Message, value.MessageType));
            }
        }

        /// <summary>
        /// String keys are converted with Functions.StringToEvent and then go through the EventType
        /// indexer, so both lookups share its rules.
        /// </summary>
        public DataFormEvent this[string Evnt]
        {
            get
            {
               return this[Functions.StringToEvent(Evnt)];
            }
            set
            {
                this[Functions.StringToEvent(Evnt)] = value;
            }
        }
    }
}
