/*
 * Shows the card holder that matches each fingerprint event in a one-column, read-only grid. The
 * constructor hooks the reader's FingerIn event and the closing handler unhooks it. The pre-load
 * handler creates the single column, and the resize handler keeps its width in step with the form.
 */
using System;
using System.Data;
using System.Text;

using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Forms.Tools
{
    public partial class FingerprintMonitor : XtrForm
    {
        FingersMinitor usbR;
        public FingerprintMonitor()
        {
            InitializeComponent();
            usbR = new FingersMinitor();
            FormClosing += new FormClosingEventHandler(FingerprintMonitor_FormClosing);
            usbR.FingerIn += new mFingerEventHandler(usbR_FingerIn);
        }

        void usbR_FingerIn(mFingerEventArgs e)
        {
            // The card GUID goes into the SQL text with its single quotes doubled, so a quote in
            // the value does not close the string literal.
            TBReader TB = Functions.GetTBReader("Select * from FingerprintsCards where CardGuid = '" + ("" + e.CardGuide).Replace("'", "''") + "'", DataAccessingType.DataBase);
            // When no card matches, the grid keeps whatever it showed before.
            if(TB.Read())
            {
                egrd1.Rows.Clear();
                egrd1.Rows.Count = 4;
                egrd1.Cells[0, 0].Value = ProgramLanguage.Term("نام") + " : " + TB.GetString("FullName");
                egrd1.Cells[1, 0].Value = ProgramLanguage.Term("کد پرسنلی") + " : " + TB.GetString("PersonID");
                egrd1.Cells[2, 0].Value = ProgramLanguage.Term("وضعیت") + " : " + (TB.GetBoolean("Inside") ? ProgramLanguage.Term("خروج") : ProgramLanguage.Term("ورود"));
                egrd1.Cells[3, 0].Value = ProgramLanguage.Term("زمان") + " : " + e.InTime.ToString();
            }
        }
        
        void FingerprintMonitor_FormClosing(object SendObject, FormClosingEventArgs e)
        {
            // Removing a new delegate instance works because delegates compare equal by target and
            // method; this stops the reader from calling into a closed form.
            usbR.FingerIn -= new mFingerEventHandler(usbR_FingerIn); 
        }

        void FingerprintMonitor_FormLoaded(object sender, EventArgs e)
        {
            
        }

        iGCol mcol;
        void FingerprintMonitor_FormWillBeLoad(object sender, EventArgs e)
        {
            mcol = egrd1.AddColumn("عنوان");
            mcol.Width = this.Width - 40;
            // Resize is hooked only after mcol has been assigned, so the handler never sees it
            // null.
            Resize += new EventHandler(FingerprintMonitor_Resize);
            egrd1.Header.Visible = false;
        }

        void FingerprintMonitor_Resize(object sender, EventArgs e)
        {
            mcol.Width = this.Width - 40;
        }
    }
}
