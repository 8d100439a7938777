/*
 * Randomizes how text and image are laid out in iGrid cells and column headers. Each
 * SetRandomImageAndTextAlignment overload first picks whether text sits beside or below the image.
 * It then reads that choice back to limit which image alignments may be drawn, and finally draws a
 * text alignment with every option allowed. GetRandomContentAlignment maps one of nine draws to an
 * alignment, swapping centred choices for edge ones when its flags forbid them.
 */
using System;
using TenTec.Windows.iGridLib;
using System.Windows.Forms;
using Dalratra.Classes;
using Collections = System.Collections.Generic;

namespace Dalratra.Controls.ViewData.ObdavoReportView
{
  public class InheritsReportGrid : Dalratra.Controls.ForProgram.EGrid
    {
 
        /***
         * This method sets a random image and text alignment
         * 
        ***/
        public void SetRandomImageAndTextAlignment(iGCell cell, Random random)
        {
            // Set first because the next line reads it back; each call takes three draws from the
            // same Random, so a seeded Random repeats the layout.
            cell.TextPosToImage = GetRandomTextPosToImage(random);
            // Beside the text the image may only centre vertically: a draw of 4 gives MiddleLeft,
            // while 0 and 6 fall back to BottomLeft and TopLeft.
            if (cell.TextPosToImage == iGTextPosToImage.Horizontally) cell.ImageAlignment = GetRandomContentAlignment(random, false, false, true);
            else cell.ImageAlignment = GetRandomContentAlignment(random, false, true, false);
            cell.TextAlignment = GetRandomContentAlignment(random, true, true, true);
        }

        public iGContentAlignment GetRandomContentAlignment(Random random, bool allowCenter, bool allowHCenter, bool allowVCenter)
        {
            // Next(0, 9) yields 0 to 8, so 8 reaches default; with all flags false, draws 3, 4, 6
            // and 7 all give TopLeft, four chances in nine.
            switch(random.Next(0, 9))
            {
                case 0: 
                    if (allowHCenter) return iGContentAlignment.BottomCenter;
                    return iGContentAlignment.BottomLeft;
                case 1: return iGContentAlignment.BottomLeft;
                case 2: return iGContentAlignment.BottomRight;
                case 3:
                    // MiddleCenter needs all three flags; allowCenter has no other effect.
                    if (allowCenter && allowVCenter && allowHCenter) return iGContentAlignment.MiddleCenter;
                    return iGContentAlignment.TopLeft;
                case 4:
                    if (allowVCenter) return iGContentAlignment.MiddleLeft;
                    return iGContentAlignment.TopLeft;
                case 5:
                    if (allowVCenter) return iGContentAlignment.MiddleRight;
                    return iGContentAlignment.TopRight;
                case 6:
                    if (allowHCenter) return iGContentAlignment.TopCenter;
                    return iGContentAlignment.TopLeft;
                case 7: return iGContentAlignment.TopLeft;
                default: return iGContentAlignment.TopRight;
            }
        }

        public iGTextPosToImage GetRandomTextPosToImage(Random random)
        {
            switch (random.Next(0, 2))
            {
                case 0: return iGTextPosToImage.Horizontally;
                default: return iGTextPosToImage.Vertically;
            }
        }

        /***
         * This method sets a random image and text alignment
         * 
        ***/
        public void SetRandomImageAndTextAlignment(iGColHdr colHdr, Random random)
        {
            colHdr.TextPosToImage = GetRandomTextPosToImage(random);
            if (colHdr.TextPosToImage == iGTextPosToImage.Horizontally) colHdr.ImageAlignment = GetRandomContentAlignment(random, false, false, true);
            else colHdr.ImageAlignment = GetRandomContentAlignment(random, false, true, false);
            colHdr.TextAlignment = GetRandomContentAlignment(random, true, true, true);
        }
    }
}
