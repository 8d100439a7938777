/*
 * Shows a font in a property-grid cell as text and lets the user change it through the standard
 * font dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Report.DesignCard;

namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
	public class FontCell
    {
        #region Actions
        /// <summary>
        /// Seeds the dialog with the cell's font. On OK, both the font and the display text are
        /// replaced, so the returned font is the new one; on cancel or error, it is the old one.
        /// </summary>
        public static Font SetCellValue(iGCell LCI)
        {
            FontDialog QueryFontDialog = new FontDialog();
            QueryFontDialog.Font = LCI.Font;
            try
            {
                if (QueryFontDialog.ShowDialog() == DialogResult.OK)
                {
                    LCI.Font = QueryFontDialog.Font;
                    LCI.Value = GetFormatString(QueryFontDialog.Font);
                }
            }
            catch (Exception c)
            {
                DatabaseVoids.ShowError(c, ResourceLookup.ResourceStrings.GetString2(1402206));
            }
            return LCI.Font;
        }

        public static void InitCell(iGCell LCI, Font Vlu)
        {
            // Text cannot be typed into the cell; it carries an ellipsis button instead.
            LCI.TypeFlags = iGCellTypeFlags.NoTextEdit | iGCellTypeFlags.HasEllipsisButton;
            LCI.Font = Vlu;
            LCI.Value = GetFormatString(Vlu);
        }

        static private string GetFormatString(Font c)
        {
            string c1 = c.FontFamily.Name;
            string c2 = ";";
            float c3 = c.SizeInPoints;
            string c4 = ",";
            // The text is the family name, a semicolon, the size in points and a comma, so a
            // 10-point Arial gives "Arial;10,". The size is written in the current culture's
            // number format.
            return c1 + c2 + c3.ToString() + c4;
        }
        #endregion
    }
}
