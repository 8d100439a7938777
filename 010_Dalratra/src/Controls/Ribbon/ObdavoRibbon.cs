/*
 * Keeps the ribbon's panels, title images and application button in step. On each tab change it
 * shows only the panel of the current tab page. When the title image list changes, its last image
 * becomes the application button image. PrepareMe prepares the application menu and the tab pages,
 * then adds a TITLE_ICON picked by program type. Adding that icon raises the list's Changed event,
 * which is what sets the application button image.
 */
using System;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;

namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// Every tab page must be an ObdavoRibbonTabPage, because both the change handler and
    /// PrepareIconBar cast to it and throw otherwise.
    /// </summary>
    public class ObdavoRibbon : Elegant.Ui.Ribbon
    {
        public ObdavoRibbon()
        {
            CurrentTabPageChanged += new System.EventHandler(this.ObdavoRibbon_CurrentTabPageChanged);
            // The QuickBar field initializer runs before this constructor body, so QuickBar is
            // never null here. When the list is empty the button image is left as it was.
            // Otherwise the last image wins: with two images added, the second one shows.
            QuickBar.Items.Changed += (c, e) => { if (QuickBar.Items.Count > 0) ApplicationButtonImage = QuickBar.Items[QuickBar.Items.Count - 1].Image; };
        }
        /// <summary>The ribbon's title bar images (PrepareMe adds the program's TITLE_ICON); the last one shows on the application button.</summary>
        public readonly QuickBarImages QuickBar = new QuickBarImages();
        public class QuickBarImages
        {
            public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> Items { get; } = new Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage>();
        }
        private void ObdavoRibbon_CurrentTabPageChanged(object c, EventArgs e)
        {
            
            // Every panel is hidden first so that only the current page's panel is visible
            // afterwards. Pages with no panel are skipped.
            foreach (ObdavoRibbonTabPage EMG in TabPages)
            {
                if (EMG.MyPanel != null)
                {
                    EMG.MyPanel.Visible = false;
                }
            }
            if (((ObdavoRibbonTabPage)CurrentTabPage).MyPanel != null)
            {
                ((ObdavoRibbonTabPage)CurrentTabPage).MyPanel.Visible = true;
            }
        }
        /// <summary>
        /// Each call adds one more TITLE_ICON image; calling it twice leaves two images, and the
        /// newest one is shown on the application button.
        /// </summary>
        public void PrepareMe()
        {
            Visible = true;
            PrepareIconBar();            
            // Xtra and Mini_Xtra share the MiniXtra icon, and any program type not listed falls
            // back to MiniIcon.
            switch (Statics.ProgramType)
            {
                case TypeProgram.Xtra:
                    QuickBar.Items.Add(new Elegant.Ui.ControlImage("TITLE_ICON", ProgramResource.MiniXtra));
                    break;
                case TypeProgram.Mini_Xtra:
                    QuickBar.Items.Add(new Elegant.Ui.ControlImage("TITLE_ICON", ProgramResource.MiniXtra));
                    break;
                case TypeProgram.GarlaTro_Mini:
                    QuickBar.Items.Add(new Elegant.Ui.ControlImage("TITLE_ICON", ProgramResource.GarlaTroMiniIcon));
                    break;
                case TypeProgram.Qawi:
                    QuickBar.Items.Add(new Elegant.Ui.ControlImage("TITLE_ICON", ProgramResource.QuadarenIcon));
                    break;
                default:
                    QuickBar.Items.Add(new Elegant.Ui.ControlImage("TITLE_ICON", ProgramResource.MiniIcon));
                    break;
            }
        }
        private void PrepareIconBar()
        {
            // When it is set, the application menu must be an ObdavoApplicationMenu.
            if (this.ApplicationMenu != null) ((ObdavoApplicationMenu)ApplicationMenu).PrepareMe();
            foreach (ObdavoRibbonTabPage ER in TabPages)
            {
                Voids.PrepareForLanguage(ER);
            }
        }
    }
}
