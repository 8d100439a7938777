using DataShareLibrary.Data.General;

namespace DataShareLibrary.Components
{
  /// <summary>
  /// A picture on a designed form (control type 8). The page sends its value as an image data URL.
  /// </summary>
  public class ImageBox : SpControl
  {
    /// <summary>
    /// A statement whose [Field] names are filled from the shown record; it gives the picture when
    /// there is no DataSource.
    /// </summary>
    public string DataEquation
    {
      get { return PropertyAsString("DataEquation"); }
    }

    /// <summary>
    /// The base64 part of the data URL written as a binary literal (0x...), or Null without one.
    /// </summary>
    public string SaveValue
    {
      get { return Functions.BytesToDataString(Functions.ImageString64ToBytes(Functions.CString(Value))); }
    }

    public string ToJSString(string CrN)
    {
      return DataEntryMethods.AddToString(CrN + "=AddEmptyImage(Frm," + CaptionJS + ",'" + Name + "','" + Name + "'," + GetProperty("Width") + "," + GetProperty("Height") + "," + GetProperty("Left") + "," + GetProperty("Top") + ")");
    }
  }
}
