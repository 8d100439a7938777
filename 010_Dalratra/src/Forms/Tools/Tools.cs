/*
 * Builds the About window. After the designer layout is created, the constructor chooses a
 * background logo and window size from the program type and the special-version flag. For the Qawi
 * type it adds a 26-pixel strip, removes the border and hides both labels. A visibility handler
 * applies the style colour once the program has loaded, and the version label opens a web page
 * except in Qawi mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Management;

using Elegant.Ui;
using AxZKFPEngXControl;
using Excel = Microsoft.Office.Interop.Excel;

using Dalratra;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    /// <summary>
    /// Bundles the colour, font, text and alignment of one message; the constructor copies its four
    /// arguments into the matching fields.
    /// </summary>
    public struct ErrText
    {
        public System.Drawing.Color Color;
        public System.Drawing.Font Font;
        public string Text;
        public System.Windows.Forms.HorizontalAlignment TextAlignment;
        public ErrText(System.Drawing.Color BColor, System.Drawing.Font Fnt, string Txt, System.Windows.Forms.HorizontalAlignment Almnt)
        {
            Color = BColor;
            Font = Fnt;
            Text = Txt;
            TextAlignment = Almnt;
        }
    }

    public class FormGarlaTroAbout : Dalratra.Controls.Forms.EmptyForm
    {
        private System.ComponentModel.IContainer components3;
        private Dalratra.Controls.XtraControls.XtrToolStrip.XtrTransparentLabel XtrLbl_Version;
        private Dalratra.Controls.XtraControls.XtrToolStrip.XtrTransparentLabel XtrLbl_AyatNumber;


        public FormGarlaTroAbout()
        {
            components3 = null;
            InitializeComponent();
            // Zoom scales the logo to fit the client area while keeping its aspect ratio.
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            // Resizing happens after InitializeComponent, so this size replaces the designer's
            // ClientSize of 468x312. The bottom-left anchors set there keep both labels near the
            // new bottom edge.
            switch (Dalratra.Classes.Statics.ProgramType)
            {
                case TypeProgram.GarlaTro_Mini:
                    {
                        if (ProgramProperties.SpecialVersion)
                        {
                            this.BackgroundImage = ProgramResource.GarlaTroMiniLogoSA;
                            this.Size = ProgramResource.GarlaTroMiniLogoSA.Size;
                        }
                        else
                        {
                            this.BackgroundImage = ProgramResource.GarlaTroMiniLogo;
                            this.Size = ProgramResource.GarlaTroMiniLogo.Size;
                        }
                        break;
                    }
                case TypeProgram.Qawi:
                    {
                        if (ProgramProperties.SpecialVersion)
                        {
                            this.BackgroundImage = ProgramResource.QuadarenSoftLogoSA;
                            // The form is 26 pixels taller than the logo. For example, a logo 400
                            // high gives a form 426 high.
                            this.Size = new System.Drawing.Size(ProgramResource.QuadarenSoftLogoSA.Size.Width, ProgramResource.QuadarenSoftLogoSA.Size.Height + 26);
                        }
                        else
                        {
                            this.BackgroundImage = ProgramResource.QuadarenSoftLogo;
                            this.Size = new System.Drawing.Size(ProgramResource.QuadarenSoftLogo.Size.Width, ProgramResource.QuadarenSoftLogo.Size.Height + 26);
                        }
                        // With no border and both labels hidden, the form shows only the logo and
                        // the extra strip.
                        this.FormBorderStyle = FormBorderStyle.None;
                        XtrLbl_AyatNumber.Visible = false;
                        XtrLbl_Version.Visible = false;
                        break;
                    }
                default:
                    {
                        if (ProgramProperties.SpecialVersion)
                        {
                            this.BackgroundImage = ProgramResource.GarlatroLogoSA;
                            this.Size = ProgramResource.GarlatroLogoSA.Size;
                        }
                        else
                        {
                            this.BackgroundImage = ProgramResource.GarlatroLogo;
                            this.Size = ProgramResource.GarlatroLogo.Size;
                        }
                        break;
                    }

            }
            // Subscribed last, so the handler runs on every later show or hide of the form.
            this.VisibleChanged += new EventHandler(FormGarlaTroAbout_VisibleChanged);
        }

        private void FormGarlaTroAbout_VisibleChanged(object sender, EventArgs e)
        {
            // Before the program has loaded, BackColor is left unchanged.
            if (ProgramProperties.ProgramLoaded)
                this.BackColor = ProgramProperties.StyleFormColor;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void XtrLbl_Version_Click(object sender, EventArgs e)
        {
            // Qawi mode hides this label in the constructor, and this check also keeps a click
            // from opening the page.
            if (Dalratra.Classes.Statics.ProgramType == TypeProgram.Qawi)
                return;
            System.Diagnostics.Process.Start("http://www.program-site.example");
        }

        override protected void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call, so owned components are
            // released only then. base.Dispose runs in both cases.
            if (disposing && (components3 != null))
            {
                components3.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The constructor depends on these two label fields existing
        /// before it can hide them.
        /// </summary>
        private void InitializeComponent()
        {
            this.XtrLbl_Version = new Dalratra.Controls.XtraControls.XtrToolStrip.XtrTransparentLabel();
            this.XtrLbl_AyatNumber = new Dalratra.Controls.XtraControls.XtrToolStrip.XtrTransparentLabel();
            this.SuspendLayout();
            // 
            // XtrLbl_Version
            // 
            this.XtrLbl_Version.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.XtrLbl_Version.AutoSize = true;
            this.XtrLbl_Version.BackColor = System.Drawing.Color.Transparent;
            this.XtrLbl_Version.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XtrLbl_Version.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XtrLbl_Version.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.XtrLbl_Version.Location = new System.Drawing.Point(22, 290);
            this.XtrLbl_Version.Name = "XtrLbl_Version";
            this.XtrLbl_Version.Size = new System.Drawing.Size(123, 13);
            this.XtrLbl_Version.TabIndex = 1;
            this.XtrLbl_Version.Text = "رقم الإصدار: 1.0.4";
            this.XtrLbl_Version.Click += new System.EventHandler(this.XtrLbl_Version_Click);
            // 
            // XtrLbl_AyatNumber
            // 
            this.XtrLbl_AyatNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.XtrLbl_AyatNumber.AutoSize = true;
            this.XtrLbl_AyatNumber.BackColor = System.Drawing.Color.Transparent;
            this.XtrLbl_AyatNumber.Cursor = System.Windows.Forms.Cursors.Default;
            this.XtrLbl_AyatNumber.Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.XtrLbl_AyatNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.XtrLbl_AyatNumber.Location = new System.Drawing.Point(1, 241);
            this.XtrLbl_AyatNumber.Name = "XtrLbl_AyatNumber";
            this.XtrLbl_AyatNumber.Size = new System.Drawing.Size(109, 39);
            this.XtrLbl_AyatNumber.TabIndex = 2;
            this.XtrLbl_AyatNumber.Text = "عدد الآيات: 6231\r\nعدد السور: 114";
            // 
            // FormGarlaTroAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 312);
            this.Controls.Add(this.XtrLbl_AyatNumber);
            this.Controls.Add(this.XtrLbl_Version);
            this.Text = "حول برنامج";
            this.ShowInTaskbar = false;
            this.ResumeLayout();

        }
    }
}
