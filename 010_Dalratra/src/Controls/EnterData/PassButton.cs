using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData.RatedForms;
using Dalratra.Controls.Ribbon;
using Dalratra.Properties;

namespace Dalratra.Controls.EnterData
{
    public class PassButton : ObdavoButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string heClass { get; set; }

        FrmPass frmPass;
        public string MyCoding = "";
        public string Value = "";
        public PassButton()
        {
            Click += PassButtonClick;
            TextAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            SmallImage = Resources.BtPass;
            LargeImage = Resources.BtPass;
        }

        void PassButtonClick(object c,EventArgs e)
        {
            frmPass = new FrmPass();
            PassRt Pf = frmPass.PassInfo(MyCoding.ToInt() > 0);
            // Null becomes empty so the encoding and comparison below always get a string.
            if (Pf.OldPass == null) Pf.OldPass = "";
            if (Pf.NewPass == null) Pf.NewPass = "";

            // A zero or negative MyCoding stores the new password unencoded.
            if (MyCoding.ToInt() > 0)
            {
                // Value holds the encoded password, so the typed old one is encoded with the same
                // MyCoding to compare; admin group members skip this check.
                if (!Statics.IsAdminGroup && Value != Functions.GetPass(Pf.OldPass, MyCoding))
                    Functions.MsgBox(Resources.InvalidOldPassword);
                else
                {
                    Value = Functions.GetPass(Pf.NewPass, MyCoding);
                }
            }
            else Value = Pf.NewPass;
        }
    }
}
