/*
 * A button that lets the user pick an image. Clicking it runs the shared image browser, and when
 * an image comes back, that image replaces the caption and the button raises ImageChanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace Dalratra.Controls.Report.DesignCard
{
   [DefaultEvent("ImageChanged")]
   public class XtrImgButton : Elegant.Ui.Button
   {
      public XtrImgButton()
      {
         this.Text = "Aaz";
         this.Click += new EventHandler(XtrImgButton_Click);
         // Subscribing this empty handler keeps ImageChanged from being null, so the unchecked
         // raise in the click handler works even when no outside code has subscribed.
         this.ImageChanged += new EventHandler(XtrImgButton_ImageChanged);
      }

      void XtrImgButton_ImageChanged(object sender, EventArgs e)
      {
      }

      public event EventHandler ImageChanged;

      void XtrImgButton_Click(object sender, EventArgs e)
      {
         Image img = Dalratra.Classes.Functions.BrowseImage();

         // A null result leaves the text and image unchanged and raises nothing.
         if (img != null)
         {
            this.Text = "";
            this.Image = img;

            ImageChanged(this, null);
         }
      }

      public void PrepareMe()
      {
         this.Text = Translator.Term("Aaz");
         this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      }
   }
}
