/*
 * Shows an about window whose background is one of four logo images, picked by two program-wide
 * flags, and sizes the window from the standard logo. The constructor runs the designer setup
 * first, then overrides its image layout and size.
 */
using System;
using System.Windows.Forms;

namespace Dalratra.Forms.Tools
{
    public class FromDalratraAbout : Dalratra.Controls.Forms.EmptyForm
    {
        private System.ComponentModel.IContainer components = null;

        public FromDalratraAbout()
        {
            //Initialize the Code
            InitializeComponent();
            // This runs after InitializeComponent, so Center replaces the Zoom layout set there
            // and the image is drawn unscaled.
            BackgroundImageLayout = ImageLayout.Center;

            //Set Main Image
            if (Dalratra.Classes.ProgramProperties.SpecialVersion)
            {
                if (Dalratra.Classes.Statics.IsMiniVersion) BackgroundImage = Dalratra.Classes.ProgramResource.miniDalratraStartAppSA;
                else BackgroundImage = Dalratra.Classes.ProgramResource.DalratraLogoSA;
            }
            else
            {
                if (Dalratra.Classes.Statics.IsMiniVersion) BackgroundImage = Dalratra.Classes.ProgramResource.miniDalratraStartApp;
                else BackgroundImage = Dalratra.Classes.ProgramResource.DalratraLogo;
            }
            // The window size always comes from the standard logo, whichever image was picked,
            // with 27 pixels of height added beyond it.
            Int32 LogoWidth = Dalratra.Classes.ProgramResource.DalratraLogo.Size.Width;
            Size = new System.Drawing.Size(LogoWidth, Dalratra.Classes.ProgramResource.DalratraLogo.Size.Height + 27);
        }
        private void CmdOK_Click(Object sender, EventArgs e)
        {
            this.Close();
        }
        private void lnkSite_LinkClicked(Object sender, EventArgs e)
        {
        }
        protected override void Dispose( bool disposing )
        {
            // Only a disposing call releases the designer container, while the base class is
            // disposed in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(538, 242);
            this.Text = Dalratra.Classes.Statics.Dalratra("P6wAHd=?GBKdGG<RJJ*=\'PZ\'UP=,UP,PggAGUG$HQ*d");
            this.LocationChanged += new System.EventHandler(this.lnkSite_LinkClicked);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
