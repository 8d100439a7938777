// Missing class of 010 (declared nowhere in the tree), written from its call sites: StructureDC names a control by its Name.
using System.Windows.Forms;

public static class CControl
{
    public static string ControlName(Control control) { return control == null ? "" : control.Name; }
}
