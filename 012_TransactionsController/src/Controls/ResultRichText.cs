/*
 * Sets the result box's text font to 10-point Tahoma when the control is created.
 */
#region NameSpaces

using System.Drawing;
using System.Windows.Forms;

#endregion
namespace TransactionsController.Controls
{
    public class ResultRichText : RichTextBox
    {
        #region Constructor

        public ResultRichText()
        {
            Font = new Font("Tahoma", 10);
        }

        #endregion
    }
}
