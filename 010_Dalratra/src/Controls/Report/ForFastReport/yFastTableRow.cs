/*
 * Table row control whose group flag is stored in the GroupBehavior property; reading it gives
 * false unless a bool is stored there.
 */
namespace Dalratra.Controls.Report.ForFastReport
{
    public class yFastTableRow : yFastControl
    {
        public bool IsGroupRow
        {
            get
            {
                object GR = this["GroupBehavior"];
                if (GR is bool) return (bool)GR; else return false;
            }
            set
            {
                // Assigning false stores nothing, so a row once marked as a group row stays
                // marked.
                if (value) this["GroupBehavior"] = value;
            }
        }
        
        public yFastTableRow()
            : base(FastObjectType.TableRow)
        {
            ;
        }
    }
}
