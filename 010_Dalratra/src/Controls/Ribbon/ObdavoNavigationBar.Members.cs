// Members of ObdavoNavigationBar (Controls/Ribbon/ObdavoNavigationBar.cs) that designers set and no piece declares (Workflow's designer sets them false).
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoNavigationBar
    {
        /// <summary>Whether right-to-left mirrors the bar's sides, alignment and content; the designer's flags, kept with the bar (nothing reads them).</summary>
        public new bool RtlTranslateLeftRight { get; set; }
        public new bool RtlTranslateAlignment { get; set; }
        public new bool RtlTranslateContent { get; set; }
    }
}
