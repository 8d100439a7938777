/*
 * Dialog that sends the typed serial and password to the server as command 2, together with the
 * shared parameters, and shows the reply in Lpl. The Accepted handler always sets Cancel, so the
 * base form does not record acceptance or close. A reply longer than 100 characters closes the
 * dialog after 2000 ms, and a shorter one leaves it open for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using AppKeyProtectionClass.Classes;

namespace KeyActivationDemo.SpForms
{
    public partial class ActiveBySerial : FormOKCancel
    {
        Timer Tmr;
        AppProperties _appProperties;
        AppKeyProtectionClass.AppKeyProtectionClass _appTools;
        List<AppKeyProtectionClass.Classes.TowStrings> mGeneralParams;
        /// <summary>
        /// Each access builds a new list. Because of this, the C pair that WebTools inserts never
        /// builds up in mGeneralParams, and Serial and KeyInfo always hold the current text. Empty
        /// boxes are dropped by WebTools.
        /// </summary>
        List<AppKeyProtectionClass.Classes.TowStrings> GeneralParams { get {
            List<AppKeyProtectionClass.Classes.TowStrings> Rt = new List<TowStrings>();
            foreach (AppKeyProtectionClass.Classes.TowStrings Tw in mGeneralParams) Rt.Add(new AppKeyProtectionClass.Classes.TowStrings(Tw.Value1, Tw.Value2));
            Rt.Add(new AppKeyProtectionClass.Classes.TowStrings("Serial", TXSerial.Text));
            Rt.Add(new AppKeyProtectionClass.Classes.TowStrings("KeyInfo", TxPass.Text));
            return Rt;
        } }
        public ActiveBySerial(AppProperties appPrp, AppKeyProtectionClass.AppKeyProtectionClass appTools, List<AppKeyProtectionClass.Classes.TowStrings> _GeneralParams)
        {
            InitializeComponent();
            _appProperties = appPrp;
            _appTools = appTools;
            this.mGeneralParams = _GeneralParams;
            // This adds to the caller's own list, so each construction with the same list appends
            // another KeyValue pair.
            mGeneralParams.Add(new AppKeyProtectionClass.Classes.TowStrings("KeyValue", "1"));
        }


        void ActiveBySerial_Accepted(object sender, CancelEventArgs e) {
            Lpl.Text = _appTools.GetInfoFromWeb(2, GeneralParams);
            e.Cancel = true;
            if (Lpl.Text.Length > 100)
            {
                Tmr = new Timer();
                Tmr.Interval = 2000;
                Tmr.Tick += new EventHandler(Tmr_Tick);
                Tmr.Start();
            }
        }

        void Tmr_Tick(object sender, EventArgs e) { this.Close(); }
    }
}
