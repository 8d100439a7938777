/*
 * Derives a project type from the Elegant.Ui DateTimePicker, with an empty constructor.
 */
namespace Dalratra.Controls.EnterData
{
    using Elegant.Ui;

    public partial class ObdavoDateTimePicker : DateTimePicker
    {
        public ObdavoDateTimePicker()
        {
        }
    }
}
