/*
 * Backs colour-valued grid cells with one shared drop-down list and one shared image list.
 * SetColorCell points a cell at both and fills them on first use through LoadColorCombo, which
 * adds one swatch image and one list item for each allowed colour. The cell's value is text: the
 * known-colour name, or a translated term for Color.Empty. The first allowed colour's list item
 * uses that same term, so an empty value matches entry 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using XPExplorerBar;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
  public class ColorCell
  {
    private static iGDropDownList ColorList = new iGDropDownList();
    private static ImageList ColorImages = new ImageList();

    public static void SetColorCell(iGCell VCL, Color Vlu)
    {
      VCL.TypeFlags = (iGCellTypeFlags) 12;
      VCL.ImageList = ColorCell.ColorImages;
      VCL.ValueType = typeof (Color);
      VCL.DropDownControl = ColorCell.ColorList;
      // A list holding fewer than 3 images counts as not yet loaded, so it is rebuilt here.
      if (ColorCell.ColorImages.Images.Count < 3)
        ColorCell.LoadColorCombo();
      if (Vlu == Color.Empty)
        VCL.Value = Translator.Term(ResourceLookup.ResourceStrings.GetString2(803906));
      else
        VCL.Value = Vlu.ToKnownColor().ToString();
    }

    public static void LoadColorCombo()
    {
      ColorCell.ColorList.Items.Clear();
      ColorCell.ColorImages.Images.Clear();
      ColorCell.ColorList.ImageList = ColorCell.ColorImages;
      ColorCell.ColorImages.ImageSize = new Size(24, 20);
      string Itm = "";
      Color[] allowColors = Functions.AllowColors;
      for (int index = 0; index < allowColors.Length; ++index)
      {
        Itm = allowColors[index].ToKnownColor().ToString();
        if (index == 0)
          Itm = Translator.Term(ResourceLookup.ResourceStrings.GetString2(803906));
        // The image key is the item text, and the item's image index equals the loop index; the
        // Clear calls above keep these in line.
        ColorCell.ColorImages.Images.Add(Itm, ColorCell.CreateColorImage(allowColors[index]));
        ColorCell.ColorList.Items.Add(Itm, index);
      }
    }

    /// <summary>
    /// Fills a 51×21 bitmap with the colour and draws a 1-pixel black border on its outer edge. The
    /// image list scales it to 24×20 when it is added.
    /// </summary>
    private static Image CreateColorImage(Color c)
    {
      Bitmap bitmap = new Bitmap(51, 21);
      Graphics graphics = Graphics.FromImage(bitmap);
      try
      {
        graphics.Clear(c);
        graphics.DrawRectangle(Pens.Black, 0, 0, 50, 20);
      }
      finally
      {
        if (graphics != null)
          graphics.Dispose();
      }
      return bitmap;
    }
  }
}
