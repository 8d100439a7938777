// TreeGrid setters ProjectsTree's designer calls (its nine designer values, one for each of the tree's settings):
// image of rows that have children, the children-count field, the two column captions, the leaf image, the caption fields.
namespace Dalratra.Controls.ViewData
{
    public partial class TreeGrid
    {
        /// <summary>The image of rows that have children (ImageColumn).</summary>
        internal void SetImageIndex(int value)
        {
            ImageColumn = value;
        }

        /// <summary>The field whose positive value makes a row expandable.</summary>
        internal void SetParentField(string value)
        {
            ParentField = value;
        }

        /// <summary>The caption of the IDField column, which shows each row's text.</summary>
        internal void SetTextField(string value)
        {
            IDCaption = value;
        }

        /// <summary>The caption of the ParentField column.</summary>
        internal void SetCodeField(string value)
        {
            MainCaption = value;
        }

        /// <summary>The image of rows without children (TreeColumn).</summary>
        internal void SetRootValue(int value)
        {
            TreeColumn = value;
        }

        /// <summary>The fields, in order, whose values make each row's text (the first is the code the tree sorts by).</summary>
        internal void SetOrderColumns(string[] value)
        {
            DisplayFields = value;
        }
    }
}
