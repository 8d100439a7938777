// Members of ObdavoLabel (Controls/Ribbon/ObdavoLabel.cs) that the report designers set and no piece declares:
// ClosingAccountReport sets a label's TitleAlign.
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoLabel
    {
        /// <summary>Where the label's text (its title) stands: the label's TextAlign.</summary>
        public System.Drawing.ContentAlignment TitleAlign
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }
    }
}
