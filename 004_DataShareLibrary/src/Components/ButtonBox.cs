using DataShareLibrary.Data.General;

namespace DataShareLibrary.Components
{
  /// <summary>
  /// A button on a designed form (control type 9). It saves no value. AddButton takes its top before its left,
  /// as FindBox calls it.
  /// </summary>
  public class ButtonBox : SpControl
  {
    public string ToJSString(string CrN)
    {
      string Rs = DataEntryMethods.AddToString(CrN + "=AddButton(Frm," + CaptionJS + "," + GetProperty("Width") + "," + GetProperty("Height") + "," + GetProperty("Top") + "," + GetProperty("Left") + ",'')");
      Rs += DataEntryMethods.AddToString(CrN + ".setAttribute('Name','" + Name + "')");
      return Rs;
    }
  }
}
