/*
 * Provides two card-design controls: a small filled square marker, and a data field that shows
 * either its braced field name as text or an image. DataControl makes a barcode by encoding its
 * current field source when a positive barcode type is set, then stretches the result over the
 * control. Images are drawn straight through CreateGraphics when assigned, and the Paint handler
 * redraws them only while a barcode type is active.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Classes.Barcode;

namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// Draws a black outlined and black filled square whose side is the smaller of the control's
    /// width and height.
    /// </summary>
    public class DataCheckControl : Control
    {
        public string FieldSource;
        int side;
        Pen pen;
        Brush brush;
        public DataCheckControl()
        {
            this.FieldSource = "";
            side = 0;
            pen = null;
            brush = null;
            this.Size = new Size(16, 16);
        }

        Brush Br
        {
            get
            {
                if (brush == null) brush = new SolidBrush(Color.Black);
                return brush;
            }
        }
        Pen Pn
        {
            get
            {
                if (pen == null)
                {
                    pen = new Pen(new SolidBrush(Color.Black));
                    pen.Width = 2.0f;
                }
                return pen;
            }
        }
        /// <summary>
        /// Setting Size in the constructor reaches this method, so side is 16 before the first
        /// paint. A 16x40 control still gives a side of 16.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            side = this.Width;
            if (side > this.Height) side = this.Height;
            Drw(this.CreateGraphics());
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Drw(e.Graphics);
        }
        /// <summary>
        /// With side 16, the 2-pixel outline spans 14x14 from (1,1) and the fill covers 12x12 from
        /// (2,2), keeping the square in the top-left corner.
        /// </summary>
        void Drw(Graphics c)
        {
            c.DrawRectangle(Pn, 1, 1, side - 2, side - 2);
            c.FillRectangle(Br, 2, 2, side - 4, side - 4);
        }
    }
    /// <summary>
    /// Field placeholder built on LabelControl. RtlControl keeps the control passed to the
    /// constructor.
    /// </summary>
    public class DataControl : LabelControl
    {
        private ImageType imageType;
        private Image image;
        public byte ShowPunctuation;
        public int IntValue;
        private int BarcodeTy;
        private bool includeLabel;
        public DataType DataType;
        private string fieldSource;
        public Control RtlControl;
        public Image Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                // Draws at once on a new Graphics. The picture is not redrawn on later paints
                // unless OnPaintImage draws it.
                DrawImage(CreateGraphics());
            }
        }
        public ImageType ImageType
        {
            get
            {
                return imageType;
            }
            set
            {
                imageType = value;
                if (imageType != ImageType.None) DrawImage(CreateGraphics());
            }
        }
        public int BarcodeType
        {
            get
            {
                return BarcodeTy;
            }
            set
            {
                BarcodeTy = value;
                // A positive type forces Stretch and encodes fieldSource as it is at this moment.
                // FieldSource should therefore be set before BarcodeType, because changing it
                // later does not re-encode.
                if (BarcodeTy > 0)
                {
                    imageType = ImageType.Stretch;
                    try
                    {
                        Image = Dalratra.Classes.Barcode.BarcodeLib.Barcode.DoEncode(Functions.BarcodeType(BarcodeTy), fieldSource, includeLabel);
                    }
                    catch (Exception ex)
                    {
                        // An encoding failure is shown to the user and leaves the previous image
                        // in place, while Text is still cleared below.
                        Functions.MsgBox(Translator.Term("Barcode Error") + "Error" + ex.Message);
                    }
                    this.Text = "";
                }
                else
                {
                    // fieldSource must be non-empty here. A leading brace is dropped and the
                    // rest is wrapped in braces, so "{Name" and "Name" become "{Name}".
                    this.Text = "{" + (fieldSource.StartsWith("{") ? fieldSource.Substring(1, fieldSource.Length - 1) : fieldSource) + "}";
                }
            }
        }

        public DataControl(Control MnCr)
        {
            this.imageType = ImageType.None;
            image = null;
            ShowPunctuation = 0;
            IntValue = -1;
            BarcodeTy = 0;
            includeLabel = true;
            DataType = DataType.Text;
            fieldSource = "";
            RtlControl = null;
            this.Format = "";
            RtlControl = MnCr;
            this.Paint += new PaintEventHandler(OnPaintImage);
        }

        /// <summary>
        /// Redraws the image only for barcodes. A plain image with BarcodeTy 0 is drawn only when
        /// Image or ImageType is assigned.
        /// </summary>
        void OnPaintImage(object c, PaintEventArgs e)
        {
            if (imageType != ImageType.None && BarcodeTy > 0) DrawImage(e.Graphics);
        }
        public string FieldSource
        {
            get
            {
                return fieldSource;
            }
            set
            {
                // A braced value replaces Text only when no barcode is active. An unbraced value
                // always gets one leading brace, so "Name" shows as "{Name".
                if (value.StartsWith("{"))
                {
                    fieldSource = value;
                    if (BarcodeTy == 0)
                    {
                        Text = fieldSource;
                    }
                }
                else
                {
                    fieldSource = value;
                    this.Text = "{" + value;
                }
            }
        }

        public string Format;

        /// <summary>
        /// Nothing is drawn when image is null or imageType is None. Stretch fills the whole
        /// control and ignores the aspect ratio.
        /// </summary>
        void DrawImage(Graphics c)
        {
            if (image != null)
            {
                switch (imageType)
                {
                    case ImageType.Stretch:
                        c.DrawImage(image, new Rectangle(0, 0, this.Width, this.Height));
                        break;
                    case ImageType.Zoom:
                        float scale = 0;
                        // Zoom takes the smaller of the two ratios so the whole image fits, then
                        // centres it. For example, a 400x100 image in a 200x100 control gives
                        // ratios 1.0 and 0.5, so the scale is 0.5 and the image is drawn at 200x50
                        // from (0,25).
                        if ((float)this.Height / (float)image.Height < (float)this.Width / (float)image.Width)
                        {
                            scale = (float)this.Height / (float)image.Height;
                        }
                        else
                        {
                            scale = (float)this.Width / (float)image.Width;
                        }
                        int wid = (int)((float)image.Width * scale);
                        int he = (int)((float)image.Height * scale);
                        c.DrawImage(image, new Rectangle((this.Width - wid) / 2, (this.Height - he) / 2, wid, he));
                        break;
                }
            }
        }
    }
}
