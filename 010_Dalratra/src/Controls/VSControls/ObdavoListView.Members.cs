// Members of ObdavoListView (Controls/VSControls/ObdavoListView.cs) that its callers set and no piece declares: FormDesigner
// gives the table loader's field list (FrmTableLoader.Tv) the designer's visual-styles state.
using System.Windows.Forms.VisualStyles;

namespace Dalratra.Controls.VSControls
{
    public partial class ObdavoListView
    {
        // Kept as set; nothing at its call sites shows what it changes in the list.
        public VisualStyleState VisualStylesMode { get; set; }
    }
}
