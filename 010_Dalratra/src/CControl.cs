// StructureDC names a control by its Name.
using System.Windows.Forms;

public static class CControl
{
    public static string ControlName(Control control) { return control == null ? "" : control.Name; }
}
