/*
 * Stores a data-entry designer's layout and its event rules in the database, and loads those event
 * rules back onto a designer. SaveDesign updates or inserts the design row keyed by the form's
 * guide, then saves buttons and events under that guide or under the form's AccessibleDescription.
 * The event savers walk the control tree and act only on controls tagged "DataEntry".
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        public static void SaveDesign(XtrDataEntryDesigner Frm,string DsnTp)
        {
            // An existing row is updated only when the guide is longer than five characters and a
            // matching Code is found; every other case inserts.
            if ((Frm.CurrentGuide).Length > 5 && Functions.GetNumber("Select Code from [Data Entry] where Code ='" + EscapeSqlText(Frm.CurrentGuide) + "'", DataAccessingType.Unknown) > 0)
            { 
                Functions.ExcuteThis(("Update [Data Entry] set Design = '" + EscapeSqlText(DsnTp) + "' , AName = '" + EscapeSqlText(Frm.ArName) + "' , EName =  '" + EscapeSqlText(Frm.EnName)  + "' , CardType =" + (int)(Frm.CardType) + " where Code ='" + EscapeSqlText(Frm.CurrentGuide)  + "'")); 
            }
            else
            { 
                // A guide of exactly five characters is kept as it is and inserted unchanged.
                if ((Frm.CurrentGuide).Length < 5)	Frm.CurrentGuide = Guid.NewGuid().ToString(); 
                Functions.InsertValues((33), ("DataEntry"), ("'" + EscapeSqlText(Frm.CurrentGuide) + "','" + EscapeSqlText(DsnTp) + "','" + EscapeSqlText(Frm.ArName) + "','" + EscapeSqlText(Frm.EnName) + "'," + (int) Frm.CardType),true); 
            } 
            Functions.ExcuteThis("Update [Transactions] set PostGuide='" + EscapeSqlText(Frm.CurrentGuide) + "'"); 
            SetDesignButtons(Frm, Frm.CurrentGuide, "DataEntryButtons" , Frm.DesignButtons); 
            Functions.ExcuteThis(("update UserGroupForms set FormGuide = " + ((Frm.AccessibleDescription.ToUpper() == "TRUE") ?  Frm.CurrentGuide : Frm.AccessibleDescription)  + " , FormForeignKey = '" )); 
            // An AccessibleDescription of "true", in any case, uses the form's guide as the event
            // owner name; any other value is used as the name itself.
            SaveEvents(((Frm.AccessibleDescription.ToUpper() == "TRUE") ?  Frm.CurrentGuide : Frm.AccessibleDescription) , "" ,Frm); 
        }
        public static void LoadEvents(DataTable Dv, Control Cr)
        {
            string Cntrl=Cr.Tag as string;
            // Only a control whose Tag is exactly the string "DataEntry" is cast to the designer
            // and loaded.
            if (Cntrl != null) if ((Cntrl == "DataEntry") == true) LoadEventsForForm(Dv, (XtrDataEntryDesigner)Cr);
        }
        public static void LoadEventsForForm(DataTable Db ,XtrDataEntryDesigner Cr)
        {
            DataRow row;
            foreach (DataRow I in Db.Rows) 
            { 
                row = I;
                // Rows are keyed by event type, so a later row with the same type replaces an
                // earlier one.
                Cr.MyEvents[(EventType)Functions.CInt(row["Event Type"])] = new DataFormEvent((EventType)Functions.CInt(row["Event Type"]), Functions.CString(row["Event Statement"]), Functions.CString(row["Message"]), Functions.CInt(row["Message Type"])); 
            }
        }
        public static void SaveEvents(string FrmName ,string FrmKey ,Control Cr)
        {
            string Cntrl=Cr.Tag as string;
            if (Cntrl!= null) if ((Cntrl == "DataEntry") == true) SaveEventsForForm(FrmName, FrmKey, (XtrDataEntryDesigner)Cr);
            // Recurses into every child control, so tagged designers nested at any depth are saved
            // too.
            foreach (Control Ctrl in Cr.Controls) SaveEvents(FrmName, FrmKey , Ctrl); 
        }
        public static void SaveEventsForForm(string FrmName ,string FrmKey ,XtrDataEntryDesigner Cr)
        {
            foreach (DataFormEvent I in Cr.MyEvents)
            {
                // && binds before ||, so a non-empty message saves the event whatever its type,
                // while a statement alone counts only for types below 10.
                if ((byte)I.EventType < 10 && !Functions.NoText(I.Statement) || !Functions.NoText(I.Message))
                {
                    // The owner name fills two columns, and quotes in the statement and message
                    // become "[#]" rather than doubled.
                    Functions.InsertValues((94), ("DataEntryEvents"),
                        "'" + EscapeSqlText(FrmName) + "','" + EscapeSqlText(FrmKey) + "','" + EscapeSqlText(FrmName) + "'," + ((byte)I.EventType).ToString() +
                        ",'" + (I.Statement).Replace("'","[#]") + "','" + I.Message.Replace("'","[#]") + "'," + I.MessageType.ToString()
                        ,true);
                }
            }
        }

        /// <summary>
        /// Forwards to CustomizeControl with its final flag fixed to true.
        /// </summary>
        static void SetDesignButtons(Control c ,string e ,string f ,bool g)
        {
           CustomizeControl(c, e, f, g, true);
        }
    }
}
