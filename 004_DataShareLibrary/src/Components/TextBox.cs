/*
 * Formats the control's Value for saving according to its declared ValueType, which defaults to
 * Object.
 */
using System;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.General;

namespace DataShareLibrary.Components
{
  public class TextBox : SpControl
  {
    public SpPropertyType ValueType = SpPropertyType.Object;

    public TextBox()
    {
    }

    public string SaveValue
    {
      get
      {
        // Object values are saved as text; any type other than Number, Object, Text or Date saves
        // as the literal Null.
        switch (ValueType)
        {
          case SpPropertyType.Number:
            return Functions.GetSaveNumberValue(Value);
          case SpPropertyType.Object:
          case SpPropertyType.Text:
            return Functions.GetSaveStringValue(Value);
          case SpPropertyType.Date:
            return Functions.GetSaveDateValue(Value);
          default:
            return "Null";
        }
      }
    }
  }
}
