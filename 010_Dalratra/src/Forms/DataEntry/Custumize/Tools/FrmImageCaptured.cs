// FrmImageCaptured, opened by TaborderFormClass when its folder watcher sees a new picture file:
// CatchThisImage(file) shows the picture and tells whether the user takes it (then the form's image boxes and grid cells
// get it). In its plainest working form: the picture, and OK/Cancel buttons.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class FrmImageCaptured : Form
    {
        private PictureBox PicImage;
        private Button BtOK;
        private Button BtCancel;

        public FrmImageCaptured()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            PicImage = new PictureBox();
            BtOK = new Button();
            BtCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(PicImage)).BeginInit();
            SuspendLayout();
            // PicImage
            PicImage.Location = new Point(12, 12);
            PicImage.Name = "PicImage";
            PicImage.Size = new Size(360, 270);
            PicImage.TabIndex = 0;
            PicImage.SizeMode = PictureBoxSizeMode.Zoom;
            PicImage.TabStop = false;
            // BtOK
            BtOK.Location = new Point(216, 290);
            BtOK.Name = "BtOK";
            BtOK.Size = new Size(75, 25);
            BtOK.TabIndex = 1;
            BtOK.Text = "OK";
            BtOK.DialogResult = DialogResult.OK;
            // BtCancel
            BtCancel.Location = new Point(297, 290);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new Size(75, 25);
            BtCancel.TabIndex = 2;
            BtCancel.Text = "Cancel";
            BtCancel.DialogResult = DialogResult.Cancel;
            // FrmImageCaptured
            AcceptButton = BtOK;
            CancelButton = BtCancel;
            ClientSize = new Size(384, 327);
            Controls.Add(PicImage);
            Controls.Add(BtOK);
            Controls.Add(BtCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmImageCaptured";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FrmImageCaptured";
            ((System.ComponentModel.ISupportInitialize)(PicImage)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>Shows the picture of the file; true when the user takes it (OK). A file that cannot be read as a
        /// picture is not taken.</summary>
        public bool CatchThisImage(string FileName)
        {
            Image img;
            try
            {
                // Read through a copy in memory, so the file stays free for the watcher's program.
                using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(FileName)))
                    img = new Bitmap(Image.FromStream(ms));
            }
            catch (Exception)
            {
                return false;
            }
            PicImage.Image = img;
            return ShowDialog() == DialogResult.OK;
        }
    }
}
