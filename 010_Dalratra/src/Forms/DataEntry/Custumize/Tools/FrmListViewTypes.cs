/*
 * Builds the list-view variant of a BoxViewTypes form. The constructor first runs InitControls,
 * which styles the TbConsts panel and sizes the form while layout and Errp initialization are
 * suspended. It then re-adds XgrBoxFunciones to its own parent and finally sets CardType to
 * ICardType.ListView. Dispose releases the local components container only when it exists, then
 * defers to the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools;

public class FrmListViewTypes : BoxViewTypes
{
    /// <summary>
    /// Stays null unless assigned elsewhere, so the null check in Dispose is what keeps Dispose
    /// from throwing.
    /// </summary>
    private IContainer components = null;

    public FrmListViewTypes()
    {
        InitControls();
        // XgrBoxFunciones must already have a parent here, or this line throws. Adding a control to
        // the parent that already holds it does not duplicate it; it only changes its place in
        // that collection.
        XgrBoxFunciones.Parent.Controls.Add(XgrBoxFunciones);
        CardType = ICardType.ListView;
    }

    /// <summary>
    /// The container is released only on an explicit dispose (disposing true). The base call runs
    /// in both cases so inherited resources are freed too.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitControls()
    {
        ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
        SuspendLayout();
        TbConsts.CustomColors.BackColor = Color.White;
        TbConsts.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
        // Color.Empty means no color is set for these checked-caption and inner-border slots.
        TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
        TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
        TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
        TbConsts.CustomColors.CaptionCloseIcon = Color.White;
        TbConsts.CustomColors.CaptionExpandIcon = Color.White;
        TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
        TbConsts.CustomColors.CaptionGradientEnd = Color.White;
        TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
        TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
        TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
        TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
        TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
        TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
        TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
        TbConsts.CustomColors.CaptionSelectedText = Color.White;
        TbConsts.CustomColors.CaptionText = Color.White;
        TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
        TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
        TbConsts.CustomColors.InnerBorderColor = Color.Empty;
        TbConsts.Expand = true;
        TbConsts.IsExpand = true;
        // In Font mode, controls scale by the current font's size over 6x13. A font measuring
        // 12x26 would double every size.
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        // Sets the inner area only, excluding border and caption.
        base.ClientSize = new Size(778, 429);
        base.Name = "Parameters";
        Text = "???? ????? ??????? .....";
        Word = "???? ????? ??????? .....";
        ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
        // Layout is not forced on resume. The following PerformLayout runs it once, after every
        // setting above is in place.
        base.ResumeLayout(false);
        PerformLayout();
    }
}
