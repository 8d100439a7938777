/*
 * Adds a plain Text string to the base control's members.
 */
using DataShareLibrary.Tools;

namespace DataShareLibrary.Components
{
  public class Label : SpControl
  {
    public string Text = "";

    public Label()
    {
    }
  }
}
