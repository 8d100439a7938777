/*
 * Derives from the Elegant.Ui status bar without adding any state or behavior.
 */
using Elegant.Ui;

namespace Dalratra.Controls.Ribbon
{
  public class ObdavoStatusBar : StatusBar
  {
    public ObdavoStatusBar()
    {
    }
  }
}
