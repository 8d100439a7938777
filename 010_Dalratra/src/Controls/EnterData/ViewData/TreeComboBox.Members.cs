// TreeComboBox's separators: Seperator between the text fields of the tree's view in the statement that reads an item's text
// (a column list), SqlSeperator between the texts of the chosen items in the box.
namespace Dalratra.Controls.EnterData.ViewData
{
    public partial class TreeComboBox
    {
        private const string Seperator = ", ";
        private const string SqlSeperator = ",";
    }
}
