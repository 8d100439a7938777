/*
 * Sets up fingerprint matching for an EnterImageData control. It prefers a Suprema scanner and
 * falls back to the other scanner type. On the first value change it finds the owning data-entry
 * form, adds the template and match-id columns to the form's table if they are missing, and hooks
 * the form's save, load and new-record events. A captured byte[] template is matched, and the
 * resulting record id is stored in IdToGo. A 100 ms timer then consumes that id and navigates the
 * form to the record, so the navigation runs outside the ValueChanged handler.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using DataEntryMethods = Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods;

namespace Dalratra.Classes
{
    public class MatchingClass
    {
        /// <summary>
        /// Polls IdToGo and consumes it; it is created only when a scanner device is found.
        /// </summary>
        private Timer TmrMatching;
        private EnterImageData Cr1;
        private FormDataEntryDalratra FF;
        /// <summary>
        /// FieldWhoPut is the column that stores the template text, and FieldWhoMatched is the same
        /// name with "_ID" appended.
        /// </summary>
        private string FieldWhoPut = "", FieldWhoMatched = "";
        private DeviceType WorkType = DeviceType.None;
        private string IdToGo = "";

        public MatchingClass(EnterImageData FCr)
        {
            Cr1 = FCr;
            // This is set before the device check, so it applies even when no scanner is found and
            // the constructor returns early.
            Cr1.AllowDoublicate = false;
            if (DefineHardware.GetDevices(DeviceType.SupremaFingerScaner).Count > 0)
            {
                FieldWhoPut = "_BioMini" + Cr1.SaveInField.Replace(" ", "_");
                WorkType = DeviceType.SupremaFingerScaner;
            }
            else if (DefineHardware.GetDevices(DeviceType.FingerScaner).Count > 0)
            {
                FieldWhoPut = Cr1.SaveTagField.Replace(" ", "_");
                WorkType = DeviceType.FingerScaner;
            }
            else
                return;
            FieldWhoMatched = FieldWhoPut + "_ID";

            Cr1.ValueChanged += Cr1ValueChanged;
            TmrMatching = new Timer();
            TmrMatching.Interval = 100;
            TmrMatching.Tick += TmrMatchingTick;
            TmrMatching.Enabled = true;
        }

        void TmrMatchingTick(object sender, EventArgs e)
        {
            // The id is copied and IdToGo is cleared before navigating, so each match triggers at
            // most one GotoRecord.
            string ID = IdToGo;
            if (Functions.NoText(ID))
                return;
            IdToGo = "";
            DataEntryMethods.GotoRecord(ID, FF, true);
        }

        private void Cr1ValueChanged(object sender, EventArgs e)
        {
            if (FF == null)
            {
                // The form is resolved lazily because Cr1.PMForm is only read here. After this
                // block runs once, FF is non-null, so the column checks and event subscriptions
                // are not repeated.
                FF = (FormDataEntryDalratra)Cr1.PMForm;
                if (FF == null)
                    return;
                // The query uses Where 1=2 and so returns no rows. The code treats a result below
                // 1 as a missing column and adds it.
                if (Functions.GetNumber("Select isnull(" + FieldWhoPut + ",0) AS K from " + FF.SaveInTable + " Where 1=2") < 1)
                    Functions.ExcuteThis("Alter Table " + FF.SaveInTable + " Add " + FieldWhoPut + " varchar(1000)");
                if (Functions.GetNumber("Select isnull(" + FieldWhoMatched + ",0) AS K from " + FF.SaveInTable + " Where 1=2") < 1)
                    Functions.ExcuteThis("Alter Table " + FF.SaveInTable + " Add " + FieldWhoMatched + " numeric(18,0) Constraint DF_"
                        + FF.SaveInTable + "_" + FieldWhoMatched + " Default 0");

                FF.DataInsertedSuccessfully += SaveHandle;
                FF.DataUpdateSuccessfully += SaveHandle;
                FF.DataRecordLoaded += LoadedHand;
                FF.DataRecordNew += NewHand;
            }
            // Value changes made while the form is showing a record or setting up a new one are
            // ignored, so loading data never starts a match.
            if (FF.InShowData || FF.InSetNewRecord)
                return;

            if (Cr1.Value is Byte[])
            {
                if (WorkType == DeviceType.FingerScaner)
                    IdToGo = MatchingByZKT.MatchThis(FF, Cr1, FieldWhoPut, FieldWhoMatched);
                else
                    IdToGo = MatchingBySuprema.MatchThis(FF, Cr1, FieldWhoPut, FieldWhoMatched);
            }
        }

        void SaveHandle(object sender, EventArgs e)
        {
            // Saves the current template as text into FieldWhoPut of the record identified by
            // FF.CurrentGuide, with single quotes doubled for the SQL literal.
            if (Cr1.Value != null)
                Functions.ExcuteThis("Update " + FF.SaveInTable + " Set "
                        + FieldWhoPut + "='" + Functions.ConvertBytesToString((byte[])Cr1.Value).Replace("'", "''")
                        + "' Where AutoGuide='" + FF.CurrentGuide + "'");
        }

        private void NewHand(object sender, EventArgs e)
        {
            // Starting a new record or loading one resets the fingerprint control to null.
            Cr1.SetValue(null, EEVsetValue.PutOriginalValue);
        }

        void LoadedHand(object sender, EventArgs e)
        {
            Cr1.SetValue(null, EEVsetValue.PutOriginalValue);
        }

    }

    public static class MatchingTools
    {
        public static void Clear()
        {
            MatchingBySuprema.Clear();
        }

        /// <summary>
        /// The created MatchingClass is not stored. It stays referenced through the handlers it
        /// attaches to Cr's ValueChanged event and to its own timer. With no scanner present, only
        /// duplicates are disallowed.
        /// </summary>
        public static void PrepareForMatcheing(EnterImageData Cr)
        {
            MatchingClass Mh;
            if (DefineHardware.GetDevices(DeviceType.SupremaFingerScaner).Count > 0)
            {
                Mh = new MatchingClass(Cr);
            }
            else if (DefineHardware.GetDevices(DeviceType.FingerScaner).Count > 0)
            {
                Mh = new MatchingClass(Cr);
            }
            else
            {
                Cr.AllowDoublicate = false;
            }

        }
    }
}
