/*
 * Builds a report control whose object type comes from casting the given control kind.
 */
namespace Dalratra.Controls.Report.ForFastReport
{
    public class FastGeneralControl : FastBlankControl
    {
        public FastGeneralControl(FastControlObject ObjectType)
            : base((FastObjectType)ObjectType)
        {
        }
    }
}
