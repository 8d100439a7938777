// How a data control takes a value put in from code: MatchingClass resets its picture box with PutOriginalValue when its
// form shows a new or a loaded record (EnterImageData.SetValue(data, how)); the value is not shown, the next free number.
namespace Dalratra.Controls.EnterData
{
    public enum EEVsetValue
    {
        PutOriginalValue
    }
}
