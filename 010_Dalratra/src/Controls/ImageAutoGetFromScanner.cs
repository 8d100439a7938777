/*
 * Lets an image field take a fingerprint from a scanner. The constructor marks the field for
 * scanner input and hooks its button. The click handler reads from each registered fingerprint
 * scanner, stores the template in Tag and shows the image.
 */
using Dalratra.Controls.EnterData;
using Dalratra.Forms.InheritsDalratra;
using System.Windows.Forms;
using SupremaFinger;
using Dalratra.Classes;

namespace Dalratra.Controls
{
    public class ImageAutoGetFromScanner
    {
        public EnterImageData Img;
        public Form Frm;
        /// <summary>
        /// Created on first use through BominiSuprema and shared by every instance.
        /// </summary>
        private static Biomini biomini;
        public ImageAutoGetFromScanner(EnterImageData _imG, DataForm mFrm)
        {
            Frm = mFrm;
            Img = _imG;
            Img.GetFromScanner = true;
            Img.RelatedButtonClicked += new System.ComponentModel.CancelEventHandler(Img_RelatedButtonClicked);
            ControlsLibraries.ControlWithDevices(1, Img, mFrm);
        }

        void Img_RelatedButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DvicesCollection it = new DvicesCollection();
            // ReadFinger is called once for each matching device entry, so with several such
            // entries the last non-null reading is the one kept.
            foreach (DeviceInfo d in it.Items)
            {
                switch (d.DeviceType)
                {
                    case DeviceType.SupremaFingerScaner:
                        Biomini.ReadFingerResult Re = BominiSuprema.ReadFinger();
                        if (Re != null)
                        {
                            Img.Tag = Re.template;
                            Img.SetImage(Re.bitmapImage);
                        }
                        // The event is cancelled whenever a scanner of this type is found, even
                        // when no reading came back.
                        e.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private static Biomini BominiSuprema
        {
            get
            {
                if (biomini == null) biomini = new Biomini();
                return ImageAutoGetFromScanner.biomini;
            }
        }
    }
}
