/*
 * Shows an image in a zoomed PictureBox and lets the user draw freehand lines on it, rotate it,
 * resize the box and save it to a file. A mouse down on a loaded image records where a stroke
 * starts. Each mouse move then draws a segment from the previous image point to the new one,
 * straight into the image, using a cached Graphics and Pen. A mouse up or leave ends the stroke.
 * The pen and Graphics are built lazily and set back to null when the color, the size or the
 * orientation changes, so the next stroke rebuilds them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Dalratra.Controls.EnterData.ViewData
{
    public partial class FrmShowPic : Dalratra.Controls.Forms.XtrForm
    {
        #region Property

        /// <summary>
        /// Stays empty until the constructor assigns Red through the setter, which also draws the
        /// toolbar swatch.
        /// </summary>
        Color _PenColor = Color.Empty;
        private Color PenColor
        {
            get { return _PenColor; }
            set
            {
                // The color button gets a 30x30 swatch, and the cached pen and graphics are
                // dropped so the next stroke uses the new color.
                _PenColor = value;
                DalratraToolStripButton2.Image = Dalratra.Classes.Functions.ImageFromColor(_PenColor, 30, 30);
                pen = null;
                gra = null;
            }
        }

        /// <summary>
        /// True from a mouse down on a loaded image until the next mouse up or leave.
        /// </summary>
        bool startDraw = false;
        private Pen pen;
        Graphics gra;
        /// <summary>
        /// StartPos is the last mouse location in control coordinates, and OldP is the matching
        /// image pixel where the next segment begins.
        /// </summary>
        Point StartPos;
        Point OldP;

        #endregion

        #region Constructor

        public FrmShowPic()
        {
            InitializeComponent();
            Save.Image = Dalratra.Classes.ProgramResource.BtSave;
            PenColor = Color.Red;
            // The pen width is read from this box, so a change drops the cached pen and graphics.
            ToolboxNumBoxSize.ValueChanged += new EventHandler(ToolboxNumBoxSize_ValueChanged);
        }
        void ToolboxNumBoxSize_ValueChanged(object sender, EventArgs e)
        {
            pen = null;
            gra = null;
        }
        public FrmShowPic(Image Img)
        {
            InitializeComponent();
            Save.Image = Dalratra.Classes.ProgramResource.BtSave;
            // Strokes are drawn into this same Image object, not into a copy made by the form.
            Pic.Image = Img;
            PenColor = Color.Red;
            ToolboxNumBoxSize.ValueChanged += new EventHandler(ToolboxNumBoxSize_ValueChanged);
        }

        #endregion

        #region Event

        private void FrmShowPic_Load(object sender, EventArgs e)
        {

        }

        private void FrmShowPic_FormLoaded(object sender, EventArgs e)
        {

        }

        #endregion

        #region Button

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog di = new SaveFileDialog();
            Dalratra.Classes.Voids.PrepareFileDialog(di, "جصشص", "PNG|*.PNG|JPG|*.JPG|BMP|*.BMP");
            if (di.ShowDialog() == DialogResult.OK)
            {
                // Closes the form only after the image is written to the chosen path.
                Pic.Image.Save(di.FileName);
                this.Close();
            }
        }
        private void DalratraToolStripButton1_Click(object sender, EventArgs e)
        {
          
        }
        private void DalratraToolStripButton2_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
                PenColor = cd.Color;
        }

        #endregion

        #region PictureDraw

        private void Pic_MouseDown(object sender, MouseEventArgs e)
        {
            // Without an image, drawing never starts, so gr never builds a Graphics over null.
            if (Pic.Image == null)
                return;
            StartPos = e.Location;
            OldP = GetPointInPic(StartPos);
            startDraw = true;
        }
        private void Pic_MouseUp(object sender, MouseEventArgs e)
        {
            startDraw = false;
        }
        private Pen tmpPen
        {
            get
            {
                if (pen == null)
                {
                    // With the defaults (Red, size 2) this is a 2-wide red pen, reused until
                    // something sets pen to null.
                    pen = new Pen(new SolidBrush(PenColor), (float)ToolboxNumBoxSize.Value);
                }
                return pen;
            }
        }
        private Graphics gr
        {
            get
            {
                // Drawing into Pic.Image itself makes the strokes part of what Save writes.
                if (gra == null)
                    gra = Graphics.FromImage(Pic.Image);
                return gra;
            }
        }

        private void Pic_MouseMove(object sender, MouseEventArgs e)
        {
            if (startDraw)
            {
                // Comparing the string forms skips move events at an unchanged location.
                if (StartPos.ToString() != e.Location.ToString())
                {
                    Point p = GetPointInPic(e.Location);
                    gr.DrawLine(tmpPen, OldP, p);
                    
                    StartPos = e.Location;
                    OldP = p;

                    // Repaints at once, so the stroke shows while the mouse is still moving.
                    Pic.Refresh();
                }
            }
        }
        private Point GetPointInPic(Point p)
        {
            Type t = Pic.GetType();
            // ImageRectangle is the area where the zoomed image is painted inside the box. It is
            // read by reflection because it is not public.
            System.Reflection.PropertyInfo pp = t.GetProperty("ImageRectangle", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetProperty);
            Rectangle recta = (Rectangle)pp.GetValue(Pic, null);
            // Makes the point relative to the painted area, then scales it with Ratio and the
            // image size to get image pixels.
            Point newP = new Point(p.X - recta.X, p.Y - recta.Y);
            Point NewP2 = new Point((int)(Dalratra.Classes.Functions.Ratio(newP.X, recta.Width) * Pic.Image.Width),
                                    (int)(Dalratra.Classes.Functions.Ratio(newP.Y, recta.Height) * Pic.Image.Height));
            return NewP2;
        }

        #endregion

        private void Pic_MouseLeave(object sender, EventArgs e)
        {
            this.startDraw = false;
        }

        private void DalratraToolStripButton4_Click(object sender, EventArgs e)
        {
            Image tmp = Pic.Image;
            // Rotates the shown Image in place. Its width and height may swap, so gra is dropped.
            tmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
            Pic.Image = tmp;
            gra = null;
        }

        private void DalratraToolStripButton5_Click(object sender, EventArgs e)
        {
            Image tmp = Pic.Image;
            tmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
            Pic.Image = tmp;
            gra = null;
        }

        private void DalratraToolStripButton6_Click(object sender, EventArgs e)
        {
            // Shrinks the box by 1.1, so 284x232 becomes 258x210. The location is reset to y 30 to
            // keep the box below the toolbar.
            Pic.Size = new Size((int)(Pic.Width / 1.1), (int)(Pic.Height / 1.1));
            Pic.Location = new Point(0, 30);
        }

        private void DalratraToolStripButton7_Click(object sender, EventArgs e)
        {
            // Grows the box by 1.1, so 284x232 becomes 312x255, starting from the same top-left
            // corner.
            Pic.Size = new Size((int)(Pic.Width * 1.1), (int)(Pic.Height * 1.1));
            Pic.Location = new Point(0, 30);
        }
    }
}
