/*
 * Byte-sized enum with two values: None (0) and CloseForm (1).
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace KeyActivationDemo.Controls
{
  public enum CommandType : byte
  {
    None,
    CloseForm
  };
}
