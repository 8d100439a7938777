// Stand-in for the Krypton Toolkit (ComponentFactory.Krypton.Toolkit), only what CustomStyler.cs calls: palettes
// that carry a colour scheme, redirects that pick a style of a palette, and a renderer that draws check boxes,
// backgrounds and borders in the palette's colours with GDI+.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteState { Normal, Disabled, Tracking, Pressed, CheckedNormal, CheckedTracking, CheckedPressed }
    public enum InheritBool { Inherit, True, False }
    public enum VisualOrientation { Top, Bottom, Left, Right }
    public enum PaletteBackStyle { PanelClient, PanelCustom1, PanelCustom2, ButtonCommand, ButtonStandalone }
    public enum PaletteBorderStyle { ButtonStandalone, ButtonCommand, ButtonContextMenu }

    public interface IPalette
    {
        IRenderer GetRenderer();
        /// <summary>Light and dark colours of the scheme.</summary>
        Color Light { get; }
        Color Dark { get; }
        Color Border { get; }
    }

    public abstract class PaletteBase : IPalette
    {
        readonly RenderStandard renderer;
        protected PaletteBase() { renderer = new RenderStandard(this); }
        public IRenderer GetRenderer() { return renderer; }
        public abstract Color Light { get; }
        public abstract Color Dark { get; }
        public abstract Color Border { get; }
    }

    public class PaletteOffice2007Blue : PaletteBase
    {
        public override Color Light { get { return Color.FromArgb(227, 239, 255); } }
        public override Color Dark { get { return Color.FromArgb(175, 210, 255); } }
        public override Color Border { get { return Color.FromArgb(101, 147, 207); } }
    }
    public class PaletteOffice2007Silver : PaletteBase
    {
        public override Color Light { get { return Color.FromArgb(243, 244, 246); } }
        public override Color Dark { get { return Color.FromArgb(205, 208, 213); } }
        public override Color Border { get { return Color.FromArgb(145, 153, 164); } }
    }
    public class PaletteOffice2007Black : PaletteBase
    {
        public override Color Light { get { return Color.FromArgb(235, 235, 235); } }
        public override Color Dark { get { return Color.FromArgb(150, 150, 150); } }
        public override Color Border { get { return Color.FromArgb(76, 83, 92); } }
    }
    public class PaletteProfessionalOffice2003 : PaletteBase
    {
        public override Color Light { get { return Color.FromArgb(221, 236, 254); } }
        public override Color Dark { get { return Color.FromArgb(129, 169, 226); } }
        public override Color Border { get { return Color.FromArgb(59, 97, 156); } }
    }
    public class PaletteProfessionalSystem : PaletteBase
    {
        public override Color Light { get { return SystemColors.ControlLightLight; } }
        public override Color Dark { get { return SystemColors.Control; } }
        public override Color Border { get { return SystemColors.ControlDark; } }
    }

    /// <summary>The palette in use by the application.</summary>
    public static class KryptonManager
    {
        static IPalette current = new PaletteOffice2007Blue();
        public static IPalette CurrentGlobalPalette { get { return current; } set { current = value ?? new PaletteOffice2007Blue(); } }
    }

    /// <summary>Passes requests on to a palette.</summary>
    public class PaletteRedirect
    {
        public PaletteRedirect(IPalette target) { Target = target; }
        public IPalette Target { get; set; }
    }
    public class PaletteBackInheritRedirect
    {
        public PaletteBackInheritRedirect(PaletteRedirect redirect) { Redirect = redirect; }
        public PaletteRedirect Redirect { get; private set; }
        public PaletteBackStyle Style { get; set; }
        /// <summary>Whether a background is drawn in a state: every style here draws one.</summary>
        public InheritBool GetBackDraw(PaletteState state) { return Redirect.Target == null ? InheritBool.False : InheritBool.True; }
    }
    public class PaletteBorderInheritRedirect
    {
        public PaletteBorderInheritRedirect(PaletteRedirect redirect) { Redirect = redirect; }
        public PaletteRedirect Redirect { get; private set; }
        public PaletteBorderStyle Style { get; set; }
    }
    public class PaletteContentInheritRedirect
    {
        public PaletteContentInheritRedirect(PaletteRedirect redirect) { Redirect = redirect; }
        public PaletteRedirect Redirect { get; private set; }
    }
    /// <summary>Images to use for check boxes (null: drawn ones).</summary>
    public class CheckBoxImages
    {
        public CheckBoxImages(object needPaint) { }
    }
    public class PaletteRedirectCheckBox : PaletteRedirect
    {
        public PaletteRedirectCheckBox(IPalette target, CheckBoxImages images) : base(target) { Images = images; }
        public CheckBoxImages Images { get; private set; }
    }

    public class ViewLayoutContext : IDisposable
    {
        public ViewLayoutContext(Control control, IRenderer renderer) { Control = control; Renderer = renderer; }
        public Control Control { get; private set; }
        public IRenderer Renderer { get; private set; }
        public void Dispose() { }
    }
    public class RenderContext : IDisposable
    {
        public RenderContext(Control control, Graphics graphics, Rectangle clipRect, IRenderer renderer) { Control = control; Graphics = graphics; ClipRect = clipRect; Renderer = renderer; }
        public Control Control { get; private set; }
        public Graphics Graphics { get; private set; }
        public Rectangle ClipRect { get; private set; }
        public IRenderer Renderer { get; private set; }
        public void Dispose() { }
    }

    public interface IRenderer
    {
        RenderStandard RenderGlyph { get; }
        RenderStandard RenderStandardBack { get; }
        RenderStandard RenderStandardBorder { get; }
    }

    /// <summary>Draws in one palette's colours.</summary>
    public class RenderStandard : IRenderer
    {
        readonly IPalette palette;
        internal RenderStandard(IPalette palette) { this.palette = palette; }
        public RenderStandard RenderGlyph { get { return this; } }
        public RenderStandard RenderStandardBack { get { return this; } }
        public RenderStandard RenderStandardBorder { get { return this; } }

        public Size GetCheckBoxPreferredSize(ViewLayoutContext context, PaletteRedirectCheckBox palette, bool enabled, CheckState checkState, bool tracking, bool pressed)
        {
            return new Size(13, 13);
        }

        public void DrawCheckBox(RenderContext context, Rectangle displayRect, PaletteRedirectCheckBox palette, bool enabled, CheckState checkState, bool tracking, bool pressed)
        {
            Graphics g = context.Graphics;
            Rectangle r = new Rectangle(displayRect.X, displayRect.Y, Math.Min(13, displayRect.Width) - 1, Math.Min(13, displayRect.Height) - 1);
            using (LinearGradientBrush b = new LinearGradientBrush(r, Color.White, tracking || pressed ? this.palette.Dark : this.palette.Light, 45f)) g.FillRectangle(b, r);
            using (Pen p = new Pen(enabled ? this.palette.Border : SystemColors.GrayText)) g.DrawRectangle(p, r);
            if (checkState == CheckState.Unchecked) return;
            using (Pen p = new Pen(enabled ? SystemColors.ControlText : SystemColors.GrayText, 2))
            {
                if (checkState == CheckState.Checked) g.DrawLines(p, new[] { new Point(r.Left + 3, r.Top + 6), new Point(r.Left + 5, r.Bottom - 3), new Point(r.Right - 3, r.Top + 3) });
                else g.FillRectangle(SystemBrushes.ControlText, Rectangle.Inflate(r, -3, -3));
            }
        }

        public GraphicsPath GetBackPath(RenderContext context, Rectangle rect, PaletteBorderInheritRedirect palette, VisualOrientation orientation, PaletteState state)
        {
            GraphicsPath p = new GraphicsPath();
            p.AddRectangle(rect);
            return p;
        }

        public IDisposable DrawBack(RenderContext context, Rectangle rect, GraphicsPath path, PaletteBackInheritRedirect palette, VisualOrientation orientation, PaletteState state, IDisposable memento)
        {
            Color a = this.palette.Light, b = this.palette.Dark;
            if (state == PaletteState.Pressed) { Color t = a; a = b; b = t; }
            if (state == PaletteState.Disabled) { a = SystemColors.Control; b = SystemColors.Control; }
            if (rect.Width > 0 && rect.Height > 0)
                using (LinearGradientBrush br = new LinearGradientBrush(rect, a, b, orientation == VisualOrientation.Top || orientation == VisualOrientation.Bottom ? 90f : 0f))
                    context.Graphics.FillPath(br, path);
            return memento;
        }

        public void DrawBorder(RenderContext context, Rectangle rect, PaletteBorderInheritRedirect palette, VisualOrientation orientation, PaletteState state)
        {
            using (Pen p = new Pen(state == PaletteState.Disabled ? SystemColors.ControlDark : this.palette.Border))
                context.Graphics.DrawRectangle(p, rect.X, rect.Y, Math.Max(0, rect.Width - 1), Math.Max(0, rect.Height - 1));
        }
    }
}
