/*
 * A design-card label that shows an information value. Setting InfoType picks a default format
 * string for that type, setting Format replaces it, and both setters then recompute Text. The
 * value comes from DatabaseValues.GetInformation using the type, the format and MyForm. Setting
 * MyForm does not refresh Text, so it takes effect only on the next type or format change.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.Report.DesignCard
{
    public class InfoControl : LabelControl
    {
        int F_pInfoTypePowPo;
        string F_InfomationString;
        public Form MyForm;
        public string Format
        {
            get
            {
                return F_InfomationString;
            }
            set
            {
                F_InfomationString = value;
                F_ResetVlue();
            }
        }
        public int InfoType
        {
            get { return F_pInfoTypePowPo; }
            set
            {
                F_pInfoTypePowPo = value;
                // Types 0, 4 and 6 to 8 clear the format, and 1 to 3 load a string-table entry.
                // Type 5 and any unlisted value keep the previous format, so a format set earlier
                // survives the switch.
                switch (value)
                {
                    case 0: F_InfomationString = ""; break;
                    case 1: F_InfomationString = StringTable.StringTable.GetString2(252870); break;
                    case 2: F_InfomationString = StringTable.StringTable.GetString2(805372); break;
                    case 3: F_InfomationString = StringTable.StringTable.GetString2(805390); break;
                    case 4: F_InfomationString = "";
                        break;
                    case 6:
                    case 7:
                    case 8: F_InfomationString = "";
                        break;
                }
                // Runs after the switch so Text reflects the new type together with whatever
                // format it left in place.
                F_ResetVlue();
            }
        }
        public string Value
        {
            // Recomputed on every read rather than cached, so each read of Value or refresh of
            // Text queries GetInformation again.
            get { return Dalratra.Classes.DatabaseValues.GetInformation(F_pInfoTypePowPo, F_InfomationString, null, MyForm); }
        }
        private void F_ResetVlue()
        {
            Text = Value;
        }
        public InfoControl()
        {
            F_pInfoTypePowPo = 0;
            F_InfomationString = "";

            MyForm = null;
        }
    }
}
