/*
 * Wraps the base control's Value as a check state, gives a 0/1 save string and emits the client
 * script line that adds the box to Frm.
 */
using System;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.General;

namespace DataShareLibrary.Components
{
  public class CheckBox : SpControl
  {
    public bool Checked
    {
      get
      {
        return Functions.CBool(Value);
      }
      set
      {
        Value = value;
      }
    }

    public string SaveValue
    {
      // True saves as "1", false as "0".
      get { return (Convert.ToByte(Checked)).ToString(); }
    }

    public string ToJSString(string CrN)
    {
      string Rs = "";
      Rs = DataEntryMethods.AddToString(CrN + "=AddCheckBox(Frm,"+CaptionJS+",'" + Name + "','" + Name + "'," + GetProperty("Width") + "," + GetProperty("Height") + "," + GetProperty("Left") + "," + GetProperty("Top") + ")");
      return Rs;
    }
  }
}
