// Members that the forms set on ObdavoDateTimePicker (in their designer code) and it lacked; written from those callers: the value is kept with the control.
namespace Dalratra.Controls.EnterData
{
    public partial class ObdavoDateTimePicker
    {
        public int MyLeft { get; set; }
    }
}
