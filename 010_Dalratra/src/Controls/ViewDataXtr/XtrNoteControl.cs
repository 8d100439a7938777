/*
 * A custom-painted panel that draws soft gradient bands along its four edges, tinted with
 * StyleColor. The tint is at full strength when the panel is selected and lightened when it is
 * not. A mouse press selects the panel. Selecting it clears the selection on sibling
 * XtrNoteControls that share its Name, so only one of that group stays selected. Drawing happens
 * in two places: through the Paint event, and right away whenever the selection changes.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Dalratra.Controls.ViewDataXtr
{
   public class XtrNoteControl : System.Windows.Forms.Control
   {   
      #region Selected
      
      bool fIsSelected;

      public bool IsSelected
      {
         get { return fIsSelected; }
         set 
         { 
            // Every assignment repaints at once, but only setting true starts the sibling sweep.
            fIsSelected = value;
            RavInvalidate();
            if (value && !fInvalidating)
            {
               // The flag is raised for the length of the sweep so the sweep cannot be re-entered
               // while it runs.
               fInvalidating = true;

               // Remove selection in another item select (optional)
               if (this.Parent != null)
                  foreach (Control c in this.Parent.Controls)
                     if (c != this && c.Name == this.Name)
                        if (c.GetType() == typeof(XtrNoteControl))
                           ((XtrNoteControl)c).IsSelected = false;

               fInvalidating = false;
            }
         }
      }
      
      bool fInvalidating;
      Color fColor;

      #endregion 

      #region Public

      /// <summary>
      /// Setting the colour does not repaint; the new colour appears on the next paint or selection
      /// change.
      /// </summary>
      public Color StyleColor { set { fColor = value; } get { return fColor; } }

      #endregion

      #region Constructor

      public XtrNoteControl()
      {
         fIsSelected = false;
         fInvalidating = false;
         fColor = Color.White;
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);
         SetStyle(ControlStyles.DoubleBuffer, true);
         SetStyle(ControlStyles.ResizeRedraw, true);
         SetStyle(ControlStyles.Selectable, true);
         SetStyle(ControlStyles.SupportsTransparentBackColor, true);
         SetStyle(ControlStyles.UserPaint, true);
         
         // BackColor is taken from the program style only once the program is loaded; before that
         // the control default stays.
         if (Dalratra.Classes.ProgramProperties.ProgramLoaded) 
             this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
         this.Paint += new PaintEventHandler(XtraNoteControl_Paint);
         this.MouseDown += new MouseEventHandler(XtrNoteControl_MouseDown);
      }
      
      #endregion

      #region Protected

      private void XtrNoteControl_MouseDown(object sender, MouseEventArgs e)
      {
         this.IsSelected = true;
      }                

      /// <summary>
      /// Draws straight onto a Graphics from CreateGraphics, clearing to BackColor first, instead
      /// of waiting for a Paint message. It skips the antialias settings that the Paint handler
      /// applies.
      /// </summary>
      private void RavInvalidate()
      {
         Graphics c = CreateGraphics();
         c.Clear(this.BackColor);
         PaintMe(c);
      }
        
      private void XtraNoteControl_Paint(object sender, PaintEventArgs e)
      {
         e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
         e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
         PaintMe(e.Graphics);  //loading the customised paint drawing
      }
      
      /// <summary>
      /// Each channel below 200 is raised by 55, and the rest are clamped to 255; alpha is forced
      /// opaque. For example, (100, 210, 150) becomes (155, 255, 205).
      /// </summary>
      private Color GetLuminousColorVar(Color c)
      {
         return Color.FromArgb(255, (c.R < 200 ? c.R + 55 : 255),
                                    (c.G < 200 ? c.G + 55 : 255),
                                    (c.B < 200 ? c.B + 55 : 255));
      }

      private void PaintMe(Graphics c) //custome control drawing
      {
         //paint the background here this is the custom drawing of the control Body
         Color color = this.IsSelected ? fColor : GetLuminousColorVar(fColor);
         Rectangle rect = this.ClientRectangle;
         // Shrinking by one keeps the right and bottom edges inside the client area.
         rect.Width--; rect.Height--;

         Rectangle r = rect;
         r.Width = 21;
         // The left band is 21 px wide, fades from the tint to BackColor rightward, and is rounded
         // at its left corners with radius 8.
         c.FillPath(new LinearGradientBrush(r, color, this.BackColor, LinearGradientMode.Horizontal ), GetRoundRect(r, 8, 0, 0, 8));

         // This moves the band flush to the right edge. With a client width of 100, rect.Width is
         // 99, so r.X is 78, and after widening to 22 the band spans 78 to 100.
         r.Location = new Point(rect.X + rect.Width - r.Width, rect.Y);
         r.Width++;
         c.FillPath(new LinearGradientBrush(r, this.BackColor, color, LinearGradientMode.Horizontal ), GetRoundRect(r, 0, 8, 8, 0)); 
         
         r = rect;
         r.Height = 21;
         c.FillPath(new LinearGradientBrush(r, color, this.BackColor, LinearGradientMode.Vertical ),GetRoundRect(r, 8, 8, 0, 0)); 

         // With a client height of 60, rect.Height is 59, so Y is 39 and the shortened 20 px band
         // ends at 59.
         r.Location = new Point(r.X, rect.Y + rect.Height + 1 - r.Height);
         r.Height--;
         c.FillPath(new LinearGradientBrush(r, this.BackColor, color, LinearGradientMode.Vertical ), GetRoundRect(r, 0, 0, 8, 8));
      }

      /// <summary>
      /// Traces the outline clockwise from the top-left, joining edges with lines. Each corner is a
      /// Bezier whose control points sit on the corner, and a radius of 0 gives a square corner.
      /// </summary>
      private GraphicsPath GetRoundRect(RectangleF Rect, float RadioTopLeft, float RadioTopRight, float RadioBottomRight, float RadioBottomLeft)
      {
         float X = Rect.X;
         float Y = Rect.Y;
         float Width = Rect.Width;
         float Height = Rect.Height;

         GraphicsPath path = new GraphicsPath();
         path.AddBezier(X, Y + RadioTopLeft, X, Y, X + RadioTopLeft, Y, X + RadioTopLeft, Y);
         path.AddLine(X + RadioTopLeft, Y, X + Width - RadioTopRight, Y);
         path.AddBezier(X + Width - RadioTopRight, Y, X + Width, Y, X + Width, Y + RadioTopRight, X + Width, Y + RadioTopRight);
         path.AddLine(X + Width, Y + RadioTopRight, X + Width, Y + Height - RadioBottomRight);
         path.AddBezier(X + Width, Y + Height - RadioBottomRight, X + Width, Y + Height, X + Width - RadioBottomRight, Y + Height, X + Width - RadioBottomRight, Y + Height);
         path.AddLine(X + Width - RadioBottomRight, Y + Height, X + RadioBottomLeft, Y + Height);
         path.AddBezier(X + RadioBottomLeft, Y + Height, X, Y + Height, X, Y + Height  - RadioBottomLeft, X, Y + Height  - RadioBottomLeft);
         path.AddLine(X, Y + Height  - RadioBottomLeft, X, Y + RadioTopLeft);

         return path;
      } 
      #endregion Drawing

   }//EndClass

}//EndNamespace
