/*
 * Tracks whether the application counts as activated, using a KeyActivation object chosen per
 * program type and a tri-state flag that is resolved lazily. Reading AppIsOn runs RefreshAppIsOn,
 * which calls CheckOnline to match a stored section against locally derived serial info over a
 * window of recent dates, trying two section names in turn. A successful check sets the flag to
 * true and shows the registration name on the main form. Failures turn the flag false only after a
 * countdown runs out. Actv is static, so every instance shares the object built by the latest
 * constructor.
 */
using KeyActivationDemo;
using Launcher;
using System;
namespace Dalratra.Classes
{
    public class RegSrKey
    {
        /// <summary>
        /// If construction throws, this stays null or keeps an earlier instance's object, because
        /// the exception is swallowed; CheckOnline treats null as not activated.
        /// </summary>
        public static KeyActivation Actv;
        public void SetNote(string NewNote)
        {
            Actv.ReadSectionNoCrypt().strARR[(int)KeyActivation.SectionItems.Note] = NewNote;
        }
        public void SetActivation(string NewActv)
        {
            Actv.ReadSectionNoCrypt().strARR[(int)KeyActivation.SectionItems.Activation] = NewActv;
        }

        private SpBoolean TAppIsOn;
        /// <summary>
        /// Number of unresolved checks left before the flag becomes false; the constructor starts
        /// it at 7.
        /// </summary>
        private int _NumDayBefr;
        private StringAndBool _RegName;

        public string RegistrationName
        {
            get
            {
                if (!_RegName.BoolValue)
                    _RegName = new StringAndBool(Actv.ReadSectionNoCrypt().strARR[(int)KeyActivation.SectionItems.Activation].Substring(Statics.HeaderText.Length), true);

                return _RegName.StringValue;
            }
        }

        public RegSrKey()
        {
            // NotSet means no decision yet, and RefreshAppIsOn does work only while the flag holds
            // this value.
            TAppIsOn = SpBoolean.NotSet;
            _NumDayBefr = 7;
            _RegName = new StringAndBool("", false);
            try
            {
                switch (Statics.ProgramType)
                {
                    case TypeProgram.Xtra:
                        Actv = new KeyActivationDemo.KeyActivation("StaticStatics.ProgramName", "StaticStatics.ProgramName03_01_2008_5_14", "", ProgramProperties.ProgramVersion.ToString());
                        break;
                    case TypeProgram.Mini_Xtra:
                        Actv = new KeyActivationDemo.KeyActivation("Mini_StaticStatics.ProgramName", "Mini_StaticStatics.ProgramName13_01_2008_15_54", "", ProgramProperties.ProgramVersion.ToString());
                        break;
                    case TypeProgram.GarlaTro_Mini:
                        Actv = new KeyActivationDemo.KeyActivation("GarlaTro_Mini", "GarlaTro_Mini28_01_2008_10_46", "", ProgramProperties.ProgramVersion.ToString());
                        break;
                    case TypeProgram.Qawi:
                        Actv = new KeyActivationDemo.KeyActivation("Quadaren", "Quadaren28_01_2008_15_52", "", ProgramProperties.ProgramVersion.ToString());
                        break;
                    default:
                        Actv = new KeyActivationDemo.KeyActivation("Xtra", "Xtra03_01_2008_5_14", "", ProgramProperties.ProgramVersion.ToString());
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        public bool AppIsOn
        {
            get
            {
                RefreshAppIsOn();

                return TAppIsOn == SpBoolean.True;
            }
        }

        private void RefreshAppIsOn()
        {
            if (TAppIsOn != SpBoolean.NotSet)
                return;

            // Each unresolved call uses up one attempt: starting from 7, the seventh consecutive
            // failing call brings the counter to 0 and sets the flag to False.
            _NumDayBefr--;
            if (CheckOnline())
            {
                // If the check passes but there is no main form, the flag stays NotSet, so the
                // next read of AppIsOn checks again.
                if (ProgramEntry.MainForm != null)
                {
                    TAppIsOn = SpBoolean.True;
                    ProgramEntry.MainForm.UserEmail.Text = Statics.Msg_RegisterdUserName + RegistrationName;
                }
            }
            else if (_NumDayBefr < 1)
                TAppIsOn = SpBoolean.False;
        }

        private bool CheckOnline()
        {
            try
            {
                if (Actv == null)
                    return false;

                DateTime tmpdt;
                string s, s_DratadorDB;
                int i;
                // Makes at most two passes, first with b false and then with b true; the second
                // pass breaks out after its attempt.
                for (bool b = false; true; b = true)
                {
                    // The base date is UTC plus three hours, minus two days, and the search below
                    // moves back from it.
                    tmpdt = DateTime.UtcNow.AddHours(3).AddDays(-2);
                    s = Actv.ReadSection(
                        (b ? Statics.ProgramName03_01_2008_5_14
                            : Statics.ProgramName28_04_2014_10_00));
                    s_DratadorDB = Actv.GetLocalSerialInfo(tmpdt, b);

                    i = 0;
                    if ((s.Length > 0 && s_DratadorDB.Length > 0 && s.EndsWith(s_DratadorDB)))
                    {
                        for (; (s.Length <= 0 || s_DratadorDB.Length <= 0 || !s.EndsWith(s_DratadorDB)) && i < 2; i++)
                        {
                            tmpdt = tmpdt.AddDays(2);
                            s_DratadorDB = Actv.GetLocalSerialInfo(tmpdt, b);
                        }
                    }

                    // Because i starts at 0, this tries up to five earlier days; with base D-2 it
                    // checks D-2, then D-3 through D-7, stopping once s ends with the serial info.
                    for (; (s.Length <= 0 || s_DratadorDB.Length <= 0 || !s.EndsWith(s_DratadorDB)) && i < 5; i++)
                    {
                        tmpdt = tmpdt.AddDays(-1);
                        s_DratadorDB = Actv.GetLocalSerialInfo(tmpdt, b);
                    }

                    // A match on either pass returns true at once, so the second section name is
                    // read only when the first fails.
                    if (s.Length > 0 && s_DratadorDB.Length > 0 && s.EndsWith(s_DratadorDB))
                        return true;
                    if (b) break;
                }
                return false;
            }
            catch (Exception r)
            {
                // Any exception ends the check as a failure and shows the bug report text in the
                // main form's label.
                if (ProgramEntry.MainForm != null)
                    ProgramEntry.MainForm.UserEmail.Text = ProgramEntry.BugReport(r);
                return false;
            }
        }
    }
}
