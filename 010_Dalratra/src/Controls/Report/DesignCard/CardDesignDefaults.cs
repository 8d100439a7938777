// `Design.nFont` and `Design.nColor` are the back and fore colours it gives the label, data box and toggle button it
// adds for each control (the AddLabel/AddDataBox/AddToggleButton colour parameters); their values are not in the tree,
// so they are Color.Empty (the controls keep their own colours). `StChDesign.SignFolder` is the marker it removes from a
// data control's field source; it holds its own name, as the code does not show the value.
namespace Dalratra.Controls.Report.DesignCard
{
    using System.Drawing;

    public static class Design
    {
        public static readonly Color nFont = Color.Empty;
        public static readonly Color nColor = Color.Empty;
    }

    public static class StChDesign
    {
        public const string SignFolder = "SignFolder";
    }
}
