using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dalratra.Forms.DataEntry.Custumize.Tools;

namespace Dalratra.Forms.DataEntry.Service.Components
{
    /// <summary>
    /// The base of the service control
    /// </summary>
    public class ServiceControl: GlassPanel{
        /// <summary>
        /// Extra images for painting inside
        /// </summary>
        public List<Image> ExtraImages;
        /// <summary>
        /// When it's loaded
        /// </summary>
        public ServiceItem MyData;
        /// <summary>
        /// Related images
        /// </summary>
        public List<Image> RelatedImage;
        /// <summary>
        /// The image drawn on the area (the first extra image); null when it has none
        /// </summary>
        public Image MyImage { get { return ExtraImages != null && ExtraImages.Count > 0 ? ExtraImages[0] : null; } }
        /// <summary>
        /// ExtraImages stays null until the first AddExtraImage call, and MyImage and painting
        /// allow for that.
        /// </summary>
        public ServiceControl()
        {
            ExtraImages = null;
            RelatedImage = new List<Image>();
            Paint += ServiceControl_Paint;
        }
        private void ServiceControl_Paint(object c, PaintEventArgs e)
        {
            if(ExtraImages != null && ExtraImages.Count>0){
                // Each image is stretched to the full control size, in list order, so later images
                // cover earlier ones.
                foreach (Image Ig in ExtraImages) e.Graphics.DrawImage(Ig, 0, 0, Width, Height);
            }
        }
        /// <summary>
        /// Add extra image
        /// </summary>
        public void AddExtraImage(Image Ig, bool ClearOLD)
        {
            if (ExtraImages == null) ExtraImages = new List<Image>();
            // With ClearOLD the new image becomes the only one and therefore MyImage.
            if (ClearOLD) ExtraImages.Clear();
            ExtraImages.Add(Ig);
        }
        /// <summary>
        /// Load the data of into its container
        /// </summary>
        public void LoadData(ServiceItem FromData)
        {
            // Keeps the reference as given.
            MyData = FromData;
        }
        /// <summary>
        /// Return the serviceID
        /// </summary>
        public string ServiceID
        {
            get
            {
                string C = "";
                // Unboxing copies the struct. The result is empty when Tag is null or another
                // type.
                if (Tag is ServieForLoad) C = ((ServieForLoad)Tag).ServiceID;
                return C;
            }
        }
    }
}
