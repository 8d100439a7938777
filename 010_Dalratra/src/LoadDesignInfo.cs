/*
 * Bundles a Windows Forms control with its Externel flag and ControlType.
 */
using System.Windows.Forms;
using Dalratra.Classes;

public struct LoadDesignInfo
{
    public System.Windows.Forms.Control Control;
    public bool Externel ;
    public ControlType ControlKind;
}
