/*
 * Fills a property grid with the script events of the form selected in the designer, and writes
 * edited scripts back to that form. The constructor stores the grid and design tools, calls
 * WireEvents, then subscribes to the base class's ValueChanged and SelectionChanged events. When
 * the selection changes, the first selected control is inspected, and only a FormDataEntryDalratra
 * produces rows. Such a form gets five common events plus extras chosen by the designer's form
 * type name. Editing a row looks up the event by the row's name and replaces its statement.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.InheritsXtra;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class EventsLoader : MultiChoicesPrepare
    {
        public EventsLoader(PropetiesGrid Grd, ControlDesignTools Dns)
        {
            // Both are stored before the subscriptions below, since the handlers read CnD.
            Grid = Grd;
            CnD = Dns;

            WireEvents();
            base.ValueChanged += new MultiChoicesPrepare.ValueChangedEventHandler(OnValueChanged);
            base.SelectionChanged += new MultiChoicesPrepare.SelectionChangedEventHandler(OnSelectionChanged);
        }
        #region Main Event

        /// <summary>
        /// Only c[0] is read, so with several controls selected only the first one's events appear,
        /// and at least one control must be present. Rows are cleared first so events from two
        /// selections never mix.
        /// </summary>
        private void OnSelectionChanged(List<Control> c)
        {
            List<DataFormEvent> aev = GetRealEvents(c[0]);
            this.ClearRows();
            foreach (DataFormEvent evt in aev)
            {
                // The row key is the enum name, which OnValueChanged turns back into an EventType
                // through StringToEvent.
                iGRow evRow = CreateRow(0, evt.EventType.ToString(), EventTypeText(evt.EventType.ToString()), OptionType.Script, evt.Statement);
                evRow.CellByIndex(1).Value = evt.Message;
                evRow.CellByIndex(2).Value = evt.MessageType;
            }
        }

        /// <summary>
        /// Maps an event name to its translated caption, for example "AfterInsert" becomes
        /// Translator.Term("Event AfterInsert"). Any name not listed gives an empty caption.
        /// </summary>
        private string EventTypeText(string c)
        {
            switch (c)
            {
                case ("AfterGenerateEntry"):
                    return Translator.Term("Event AfterGenerateEntry");
                case ("AfterInsert"):
                    return Translator.Term("Event AfterInsert");
                case ("AfterInsertAttempt"):
                    return Translator.Term("Event AfterInsertAttempt");
                case ("AfterEntryRecordBuilt"):
                    return Translator.Term("Event AfterEntryRecordBuilt");
                case ("AfterSaveRelation"):
                    return Translator.Term("Event AfterSaveRelation");
                case ("AfterUpdate"):
                    return Translator.Term("Event AfterUpdate");
                case ("BeforeDelete"):
                    return Translator.Term("Event BeforeDelete");
                case ("BeforeInsert"):
                    return Translator.Term("Event BeforeInsert");
                case ("BeforeSaveRelation"):
                    return Translator.Term("Event BeforeSaveRelation");
                case ("BeforeSetRelation"):
                    return Translator.Term("Event BeforeSetRelation");
                case ("BeforeUpdate"):
                    return Translator.Term("Event BeforeUpdate");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Casts the first selected control to FormDataEntryDalratra, which matches GetRealEvents
        /// giving rows only for that form. The event is read, its statement is replaced with the
        /// text of the edited value, and it is stored back under the same key.
        /// </summary>
        private void OnValueChanged(ValueChangedEventArg c)
        {
            DataFormEvent evt = ((FormDataEntryDalratra)CnD.SelectedControls[0]).MyEvents[Functions.StringToEvent(c.Name)];
            evt.Statement = Functions.CString(c.Value);
            ((FormDataEntryDalratra)CnD.SelectedControls[0]).MyEvents[Functions.StringToEvent(c.Name)] = evt;
        }

        /// <summary>
        /// Copies the statement, message and message type of event e from form f into a new entry
        /// appended to c.
        /// </summary>
        private void AddEvent(ref List<DataFormEvent> c, EventType e, Dalratra.Forms.InheritsDalratra.DataForm f)
        {
            c.Add(new DataFormEvent(e, f.MyEvents[e].Statement, f.MyEvents[e].Message, f.MyEvents[e].MessageType));
        }
        private List<DataFormEvent> GetRealEvents(Control c)
        {
            List<DataFormEvent> cs = new List<DataFormEvent>();

            Type dt = c.GetType();

            // The match is on the exact runtime type name, so a subclass of FormDataEntryDalratra gets
            // no rows at all, and any other selected control yields an empty list.
            if (dt.Name == "FormDataEntryDalratra")
            {
                AddEvent(ref cs, EventType.AfterInsert, (FormDataEntryDalratra)c);
                AddEvent(ref cs, EventType.AfterUpdate, (FormDataEntryDalratra)c);
                AddEvent(ref cs, EventType.BeforeInsert, (FormDataEntryDalratra)c);
                AddEvent(ref cs, EventType.BeforeUpdate, (FormDataEntryDalratra)c);
                AddEvent(ref cs, EventType.BeforeDelete, (FormDataEntryDalratra)c);
                // GridEntry, ListGrid and Mix add AfterEntryRecordBuilt and AfterGenerateEntry.
                // RelationEntry adds AfterGenerateEntry, BeforeSetRelation and BeforeSaveRelation.
                // A null or any other form type leaves just the five common events.
                if(CnD.FormType != null)
                    switch (CnD.FormType.Name)
                    {
                        case "GridEntry":
                        case "ListGrid":
                        case "Mix":
                            AddEvent(ref cs, EventType.AfterEntryRecordBuilt, (FormDataEntryDalratra)c);
                            AddEvent(ref cs, EventType.AfterGenerateEntry, (FormDataEntryDalratra)c);
                            break;
                        case "RelationEntry":
                            AddEvent(ref cs, EventType.AfterGenerateEntry, (FormDataEntryDalratra)c);
                            AddEvent(ref cs, EventType.BeforeSetRelation, (FormDataEntryDalratra)c);
                            AddEvent(ref cs, EventType.BeforeSaveRelation, (FormDataEntryDalratra)c);
                            break;
                    }
            }
            return cs;
        }
        #endregion
    }
}
