/*
 * Renders the header, row header, check box, combo and ellipsis buttons, and group box background
 * of an iGrid using Krypton palettes, by registering itself as the grid's control painter. Setting
 * Style picks a palette and a main color, derives a faded color from it, and repaints the grid.
 * The Krypton drawing paths share one palette, a chain of redirects built over it, and a cached
 * render-elements value. While the style is Default, SupportedFunctions returns no flags and the
 * cell formatting handler does nothing, so those paths are not used for drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ComponentFactory.Krypton.Toolkit;
using System.Drawing.Drawing2D;

namespace Dalratra.Controls.DalratraControls.ControlsTools
{
    /// <summary>
    /// Custom Style
    /// </summary>
    public partial class CustomStyler : IiGControlPaint
    {

        /// <summary>
        /// Palette plus the redirect chain built over it by SetPalette; the drawing methods read
        /// styles and colors through these rather than from the palette directly.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.IPalette m_palette;
        private ComponentFactory.Krypton.Toolkit.PaletteRedirectCheckBox m_checkBoxRedirect;
        private ComponentFactory.Krypton.Toolkit.PaletteRedirect m_redirect;
        private ComponentFactory.Krypton.Toolkit.PaletteBackInheritRedirect m_backRedirect;
        private ComponentFactory.Krypton.Toolkit.PaletteBorderInheritRedirect m_borderRedirect;
        private ComponentFactory.Krypton.Toolkit.PaletteContentInheritRedirect m_contentRedirect;

        /// <summary>
        /// Grid that this instance paints for; it also serves as the control passed into every
        /// Krypton layout and render context.
        /// </summary>
        private TenTec.Windows.iGridLib.iGrid m_grid;

        /// <summary>
        /// Selectable looks; each value except Default maps to its own Krypton palette in the Style
        /// setter.
        /// </summary>
        public enum CustomStyle
        {
            Default,
            Office2007Blue,
            Office2007Black,
            Office2007Silver,
            Office2003
        }




        /// <summary>
        /// Starts as Default, the enum's first value, until Style is assigned.
        /// </summary>
        private CustomStyle m_style;

        /// <summary>
        /// Background tint for manual group rows and the start color of the group box gradient; it
        /// stays the default Color value until Style is first set.
        /// </summary>
        public Color fStyleMainColor;
        /// <summary>
        /// Derived from fStyleMainColor in the Style setter and used to fill the header sort
        /// triangles.
        /// </summary>
        private Color fStyleFadedColor;

        /// <summary>
        /// Hooks this instance into the grid as both painter and cell formatter, then builds the
        /// redirect chain from the global Krypton palette so the drawing methods have a palette
        /// before any Style is chosen.
        /// </summary>
        public CustomStyler(TenTec.Windows.iGridLib.iGrid grid)
        {
            m_grid = grid;

            m_grid.SetControlPaint(this);
            m_grid.CellDynamicFormatting += new iGCellDynamicFormattingEventHandler(m_grid_CellDynamicFormatting);
            SetPalette(KryptonManager.CurrentGlobalPalette);        
        }

        /// <summary>
        /// Runs for each cell as it is formatted; only the row type is checked, so every cell of a
        /// manual group row gets the same back color.
        /// </summary>
        void m_grid_CellDynamicFormatting(object sender, iGCellDynamicFormattingEventArgs e)
        {

            // Default style leaves all cell colors as the grid computed them.
            if (m_style == CustomStyle.Default)
                return;

            if (m_grid.Rows[e.RowIndex].Type == iGRowType.ManualGroupRow)
                e.BackColor = fStyleMainColor;
        }

        /// <summary>
        /// Replaces the palette and rebuilds every redirect over it, so fields that still point at
        /// the old palette do not survive a style change.
        /// </summary>
        private void SetPalette(IPalette palette)
        {
            m_palette = palette;
            // Back, border and content redirects all inherit from this single redirect, so each
            // one resolves values from the current palette.
            m_redirect = new PaletteRedirect(m_palette);
            m_backRedirect = new PaletteBackInheritRedirect(m_redirect);
            m_borderRedirect = new PaletteBorderInheritRedirect(m_redirect);
            m_contentRedirect = new PaletteContentInheritRedirect(m_redirect);
            // The check box redirect wraps the palette directly, with a CheckBoxImages built from
            // null.
            m_checkBoxRedirect = new PaletteRedirectCheckBox(m_palette, new CheckBoxImages(null));
        }

        /// <summary>
        /// Assigning a style swaps the palette, recomputes both colors and invalidates the grid so
        /// the new look is painted.
        /// </summary>
        public CustomStyle Style
        {
            get
            {
                return m_style;
            }

            set
            {
                m_style = value;

                // Each named style installs a fresh palette instance and its main color.
                switch (m_style)
                {

                    case CustomStyle.Office2007Blue:

                        SetPalette(new PaletteOffice2007Blue());
                        fStyleMainColor = Color.FromArgb(227, 239, 255);
                        break;

                    case CustomStyle.Office2007Silver:

                        SetPalette(new PaletteOffice2007Silver());
                        fStyleMainColor = SystemColors.ControlLight;
                        break;

                    case CustomStyle.Office2003:

                        SetPalette(new PaletteProfessionalOffice2003());
                        fStyleMainColor = Color.FromArgb(221, 221, 233);
                        break;

                    case CustomStyle.Office2007Black:

                        SetPalette(new PaletteOffice2007Black());
                        fStyleMainColor = Color.FromArgb(221, 221, 233);
                        break;

                    // Default keeps whatever palette was last installed and only resets the main
                    // color.
                    default:
                        fStyleMainColor = Color.FromArgb(255, 227, 239, 255);
                        break;
                }

                // Moves each channel four times as far from white as the main color is; for (227,
                // 239, 255) the distances 28, 16 and 0 become 112, 64 and 0, giving (143, 191,
                // 255). Each channel must be at least 192 for the result to stay in the 0 to 255
                // range.
                fStyleFadedColor = Color.FromArgb(255 - (255 - fStyleMainColor.R) * 4,
                                                  255 - (255 - fStyleMainColor.G) * 4,
                                                  255 - (255 - fStyleMainColor.B) * 4);

                // Invalidate forces a full repaint so headers and group rows pick up the new
                // colors.
                m_grid.Invalidate();
            }
        }

        #region IiGControlPaint Members

        /// <summary>
        /// Flags telling the grid which elements it should ask this painter to draw.
        /// </summary>
        public TenTec.Windows.iGridLib.iGControlPaintFunctions SupportedFunctions
        {
            get
            {
                // Returning no flags under Default leaves all of these elements to the grid's own
                // drawing.
                if (m_style == CustomStyle.Default) return 0;
                return iGControlPaintFunctions.DrawHeader
                    | iGControlPaintFunctions.DrawRowHdr
                    | iGControlPaintFunctions.DrawCheckBox
                    | iGControlPaintFunctions.DrawGroupBoxBackground | iGControlPaintFunctions.DrawComboButton
                    | iGControlPaintFunctions.DrawEllipsisButton;
            }
        }


        /// <summary>
        /// Asks the Krypton glyph renderer for the preferred size of an enabled, checked, not
        /// tracking, not pressed box; Size.Empty is returned when no palette is set.
        /// </summary>
        public Size GetCheckBoxSize()
        {
            if (m_palette != null)
            {
                IRenderer renderer = m_palette.GetRenderer();
                ViewLayoutContext context = new ViewLayoutContext(m_grid, renderer);

                try
                {
                    // The finally block runs after this return value is computed, so the layout
                    // context is disposed on both the success and exception paths.
                    return renderer.RenderGlyph.GetCheckBoxPreferredSize(context,
                        m_checkBoxRedirect, true, CheckState.Checked, false, false);
                }
                finally
                {
                    if (context != null)
                        context.Dispose();
                }
            }
            else
                return Size.Empty;
        }


        /// <summary>
        /// Does nothing when no palette is set; otherwise it renders a Krypton check box into the
        /// given cell rectangle.
        /// </summary>
        public void DrawCheckBox(Graphics g, int x, int y, int width, int height,
                                 CheckState checkState, iGControlState controlState)
        {
            if (m_palette != null)
            {
                IRenderer renderer = m_palette.GetRenderer();
                RenderContext context = new RenderContext(m_grid, g, new Rectangle(x, y, width, height), renderer);

                try
                {
                    // The grid state maps to Krypton flags: enabled unless Disabled, tracking only
                    // when Focused, pressed for both Pressed and Hot.
                    renderer.RenderGlyph.DrawCheckBox(context, new Rectangle(x, y, width, height),
                        m_checkBoxRedirect, (controlState != iGControlState.Disabled), checkState,
                        (controlState == iGControlState.Focused), (controlState == iGControlState.Pressed ||
                        controlState == iGControlState.Hot));
                }
                finally
                {
                    if (context != null)
                        context.Dispose();
                }
            }
        }


        /// <summary>
        /// Fixed margin of three pixels on every side, whatever the reading direction.
        /// </summary>
        public TenTec.Windows.iGridLib.iGIndent GetHeaderIndent(bool rightToLeft)
        {
            return new iGIndent(3, 3, 3, 3);
        }


        /// <summary>
        /// Reserves 11 by 6 pixels, roughly the bounding box of the sort triangles drawn in
        /// DrawHeader.
        /// </summary>
        public Size GetHeaderSortIconSize()
        {
            return new Size(11, 6);
        }

        public void DrawHeader(Graphics g, int x, int y, int width, int height,
                               iGHeaderPart headerPart, iGControlState controlState, bool rightToLeft)
        {
            // Sort parts get a hand-drawn triangle in the faded color; every other part gets a
            // Krypton panel background and border.
            switch (headerPart)
            {
                case iGHeaderPart.SortUp:
                    {
                        SmoothingMode originalMode = g.SmoothingMode;
                        g.SmoothingMode = SmoothingMode.AntiAlias;

                        // Up arrow 10 pixels wide and 5 tall: for x = 0, y = 0 and a 20 by 20 area
                        // the points are (10, 7), (5, 12) and (15, 12).
                        Point p0 = new Point(x + width / 2, y + height / 2 - 3);
                        Point p1 = new Point(p0.X - 5, p0.Y + 5);
                        Point p2 = new Point(p0.X + 5, p1.Y);

                        Point[] points = { p0, p1, p2 };

                        using (Brush brush = new SolidBrush(fStyleFadedColor))
                            g.FillPolygon(brush, points, FillMode.Winding);

                        g.SmoothingMode = originalMode;
                        break;
                    }


                case iGHeaderPart.SortDown:
                    {
                        SmoothingMode originalMode = g.SmoothingMode;
                        g.SmoothingMode = SmoothingMode.AntiAlias;

                        // Mirror of the up arrow: the tip sits 3 pixels below center and the base
                        // 5 pixels above it, so for a 20 by 20 area the points are (10, 13), (5,
                        // 8) and (15, 8).
                        Point p0 = new Point(x + width / 2, y + height / 2 + 3);
                        Point p1 = new Point(p0.X - 5, p0.Y - 5);
                        Point p2 = new Point(p0.X + 5, p1.Y);

                        Point[] points = { p0, p1, p2 };

                        using (Brush brush = new SolidBrush(fStyleFadedColor))
                            g.FillPolygon(brush, points, FillMode.Winding);

                        g.SmoothingMode = originalMode;
                        break;
                    }


                // Without a palette, non-sort header parts are left unpainted.
                default:
                    if (m_palette != null)
                    {

                        IRenderer renderer = m_palette.GetRenderer();
                        RenderContext context = new RenderContext(m_grid, g, new Rectangle(x, y, width, height), renderer);

                        try
                        {
                            // Set background and border rendering style
                            m_backRedirect.Style = PaletteBackStyle.PanelCustom2;
                            // The back and border redirects are shared with DrawButton, which sets
                            // button styles, so both styles must be set again on every call.
                            m_borderRedirect.Style = PaletteBorderStyle.ButtonContextMenu;

                            // Nothing is drawn when the palette's PanelCustom2 back says it should
                            // not be drawn in the normal state.
                            if (m_backRedirect.GetBackDraw(PaletteState.Normal) == InheritBool.True)
                            {
                                // Which palette state should be drawn
                                PaletteState buttonState = PaletteState.Normal;
                                // Same state mapping as DrawButton: Focused shows as tracking, and
                                // Hot and Pressed both show as pressed.
                                switch (controlState)
                                {
                                    case iGControlState.Normal:
                                        buttonState = PaletteState.Normal;
                                        break;
                                    case iGControlState.Focused:
                                        buttonState = PaletteState.Tracking;
                                        break;
                                    case iGControlState.Hot:
                                    case iGControlState.Pressed:
                                        buttonState = PaletteState.Pressed;
                                        break;
                                    case iGControlState.Disabled:
                                        buttonState = PaletteState.Disabled;
                                        break;
                                }

                                // The border renderer supplies the path that the back fill is
                                // clipped to, so the fill matches the border's shape.
                                GraphicsPath path = renderer.RenderStandardBorder.GetBackPath(context, new Rectangle(x, y, width, height),
                                                                                              m_borderRedirect,
                                                                                              VisualOrientation.Top,
                                                                                              buttonState);

                                // DrawBack receives the render-elements value it returned last
                                // time and hands back a new one for the next call; the border is
                                // drawn over a rectangle shifted one pixel up and left, with the
                                // right and bottom edges unchanged.
                                try
                                {
                                    // Ask renderer to draw the background path
                                    m_renderElements = renderer.RenderStandardBack.DrawBack(context, new Rectangle(x, y, width, height),
                                                                                            path,
                                                                                            m_backRedirect,
                                                                                            VisualOrientation.Top,
                                                                                            buttonState,
                                                                                            m_renderElements);

                                    // Ask renderer to draw the border of the path
                                    renderer.RenderStandardBorder.DrawBorder(context,
                                                                             new Rectangle(x - 1, y - 1, width + 1, height + 1),
                                                                             m_borderRedirect,
                                                                             VisualOrientation.Top,
                                                                             buttonState);
                                }
                                finally
                                {
                                    if (path != null)
                                        path.Dispose();
                                }
                            }
                        }
                        finally
                        {
                            // Disposed in finally so a throwing renderer does not leak the render
                            // context.
                            if (context != null)
                            {
                                context.Dispose();
                                context = null;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Row headers reuse the plain header drawing with the Header part, so they never show sort
        /// arrows.
        /// </summary>
        public void DrawRowHdr(Graphics g, int x, int y, int width, int height, iGControlState controlState,
                               bool rightToLeft)
        {
            DrawHeader(g, x, y, width, height, iGHeaderPart.Header, controlState, rightToLeft);
        }


        /// <summary>
        /// Row headers share the fixed three-pixel header margins.
        /// </summary>
        public TenTec.Windows.iGridLib.iGIndent GetRowHdrIndent(bool rightToLeft)
        {
            return GetHeaderIndent(rightToLeft);
        }


        /// <summary>
        /// Draws the Krypton button first, then a downward arrow on top of it.
        /// </summary>
        public void DrawComboButton(Graphics g, int x, int y, int width, int height, iGControlState controlState)
        {
            DrawButton(g, x, y, width, height, controlState);

            // Below 7 by 6 pixels only the button face is drawn.
            if (width < 7 || height < 6)
                return;

            SmoothingMode originalMode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // Down arrow 6 pixels wide and 3 tall: for a 16 by 16 button at the origin the points
            // are (8, 10), (5, 7) and (11, 7).
            Point p0 = new Point(x + width / 2, y + height / 2 + 2);
            Point p1 = new Point(p0.X - 3, p0.Y - 3);
            Point p2 = new Point(p0.X + 3, p1.Y);
            Point[] points = { p0, p1, p2 };

            // The arrow uses the system control text color, not a palette color, so it does not
            // change with Style.
            g.FillPolygon(SystemBrushes.ControlText, points, FillMode.Winding);

            g.SmoothingMode = originalMode;
        }


        /// <summary>
        /// Button face first, then three dots in the system control text color.
        /// </summary>
        public void DrawEllipsisButton(Graphics g, int x, int y, int width, int height, iGControlState controlState)
        {
            DrawButton(g, x, y, width, height, controlState);
            DrawDotDotDot(g, SystemColors.ControlText, x, y, width, height);
        }

        /// <summary>
        /// 45-degree gradient from the style's main color to white across the whole rectangle.
        /// </summary>
        public void DrawGroupBoxBackground(Graphics g, int x, int y, int width, int height, bool rightToLeft)
        {
            using (System.Drawing.Drawing2D.LinearGradientBrush brush =
                   new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(x, y, width, height),
                                                                    fStyleMainColor,
                                                                    Color.White, 45f))
                g.FillRectangle(brush, x, y, width, height);
        }

        #endregion

        /// <summary>
        /// Fixed colors that do not depend on the current style or palette.
        /// </summary>
        public Color ControlsForeColor
        {
            get
            {
                return Color.Black;
            }
        }
        public Color ControlsBackColor
        {
            get
            {
                return Color.White;
            }
        }
        public Color ControlsDisabledForeColor
        {
            get
            {
                return Color.Gray;
            }
        }
        #region ADDITIONAL METHODS

        public void DrawScrollBar(System.Drawing.Graphics g, int x, int y, int width, int height, iGScrollBarPart scrollPart,
                                   iGControlState controlState)
        {
        }

        public void DrawScrollBarCustomButton(System.Drawing.Graphics g, int x, int y, int width, int height,
                                               iGControlState controlState)
        {
        }

        public iGIndent GetScrollBarCustomButtonIndent
        {
            get
            {
                throw new Exception("NotImplementedException");
            }
        }

        public bool OffsetScrollBarCustomButtonImageWhenPressed
        {
            get
            {
                throw new Exception("NotImplementedException");
            }
        }


        public void DrawSizeBox(System.Drawing.Graphics g, int x, int y, int width, int height, iGSizeBoxAlign align)
        {
        }

        public void DrawTreeButton(System.Drawing.Graphics g, int x, int y, int width, int height, bool expanded)
        {
        }

        public Size GetTreeButtonSize()
        {
            throw new Exception("NotImplementedException");
        }

        public void OnSettingChange()
        {
        }
        #endregion

        #region PalettesHel
        /// <summary>
        /// Render-elements value that DrawBack returns and receives back on the next call;
        /// DrawHeader and DrawButton share it.
        /// </summary>
        IDisposable m_renderElements;
        #region DrawButton

        /// <summary>
        /// Draws a ButtonCommand-style Krypton button into the rectangle; without a palette nothing
        /// is drawn.
        /// </summary>
        private void DrawButton(Graphics g, int x, int y, int width, int height, iGControlState controlState)
        {
            if (m_palette != null)
            {
                IRenderer renderer = m_palette.GetRenderer();
                RenderContext context = new RenderContext(m_grid, g, new Rectangle(x, y, width, height), renderer);

                try
                {
                    // Set background and border rendering style
                    m_backRedirect.Style = PaletteBackStyle.ButtonCommand;
                    m_borderRedirect.Style = PaletteBorderStyle.ButtonCommand;

                    // Which palette state should be drawn
                    PaletteState buttonState = PaletteState.Normal;
                    // Focused maps to tracking, and Hot and Pressed both map to pressed, matching
                    // the header mapping.
                    switch (controlState)
                    {
                        case iGControlState.Normal:
                            buttonState = PaletteState.Normal;
                            break;
                        case iGControlState.Focused:
                            buttonState = PaletteState.Tracking;
                            break;
                        case iGControlState.Hot:
                        case iGControlState.Pressed:
                            buttonState = PaletteState.Pressed;
                            break;
                        case iGControlState.Disabled:
                            buttonState = PaletteState.Disabled;
                            break;
                    }

                    GraphicsPath path = renderer.RenderStandardBorder.GetBackPath(context, new Rectangle(x, y, width, height),
                                                                                  m_borderRedirect,
                                                                                  VisualOrientation.Top,
                                                                                  buttonState);

                    // Unlike the header, the border here uses the same rectangle as the fill; the
                    // path is disposed in finally whether or not drawing succeeds.
                    try
                    {
                        // Ask renderer to draw the background path
                        m_renderElements = renderer.RenderStandardBack.DrawBack(context, new Rectangle(x, y, width, height),
                                                                                path,
                                                                                m_backRedirect,
                                                                                VisualOrientation.Top,
                                                                                buttonState,
                                                                                m_renderElements);

                        // Ask renderer to draw the border of the path
                        renderer.RenderStandardBorder.DrawBorder(context,
                                                                 new Rectangle(x, y, width, height),
                                                                 m_borderRedirect,
                                                                 VisualOrientation.Top,
                                                                 buttonState);
                    }
                    finally
                    {
                        if (path != null)
                            path.Dispose();
                    }
                }
                finally
                {
                    if (context != null)
                    {
                        context.Dispose();
                        context = null;
                    }
                }
            }
        }
        #endregion

        #region DrawDotDotDot

        /// <summary>
        /// Draws three square dots of equal size, separated by gaps one dot wide, near the bottom
        /// third of the rectangle.
        /// </summary>
        private void DrawDotDotDot(Graphics g, Color color, int x, int y, int width, int height)
        {
            // Leaves a three-pixel margin on the left and right.
            width -= 6;
            x += 3;

            // Three dots and two gaps take five units, so each dot's side is a fifth of the inner
            // width; below 11 pixels of total width this is zero and nothing is drawn.
            int boxSide = width / 5;
            if (boxSide > 0)
            {
                // Places the top of the dots two thirds of the way down.
                y += 2 * height / 3;
                // Splits the unused remainder to center the row: for width 20, the inner width 14
                // gives side 2 and remainder 4, so the dots start at x 5, 9 and 13.
                x += (width % 5) / 2;
                using (Brush brush = new SolidBrush(color))
                {
                    // Each step moves right by two sides: one dot plus one equal gap.
                    for (int i = 0; i < 3; i++)
                    {
                        g.FillRectangle(brush, x, y, boxSide, boxSide);
                        x += 2 * boxSide;
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
