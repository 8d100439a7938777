/*
 * Static helpers that host WinForms controls inside XtrPopupMenu drop-downs, build Elegant.Ui
 * drop-down and popup pairs, and open a popup beside an XtrPopupItem. ShowPopup copies the item's
 * child controls into a new menu and places it to the item's left or right, depending on text
 * direction. It stores the menu in LastPopup so that clicking any of those controls closes it. The
 * opening and closing handlers switch AutoClose on whatever menu LastOpened holds, so that field
 * is read whenever such a popup opens or closes. The color properties read the main form's style
 * combo index.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Elegant.Ui;
using System.Drawing;
using System.ComponentModel;
using BSE.Windows.Forms;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
    public static class PopUpTools
    {
        /// <summary>
        /// Shared static state: Clked closes whichever menu LastPopup holds at click time, not
        /// necessarily the one the clicked control was added to.
        /// </summary>
        public static XtrPopupMenu LastOpened;
        public static XtrPopupMenu LastPopup;

        public static Color ControlActiveColor
        {
            get
            {
                switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
                { 
                    default: return ColorScheme.HeaderLogoBackColorExtraLight1;
                }
            }
        }
        public static Color ControlBackForColor
        {
            get
            {
                switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
                {
                    default: return ColorScheme.HeaderLogoBackColorExtraLight1;
                }
            }
        }

        /// <summary>
        /// Returns SystemColors.Control until the program has loaded. After that it maps style
        /// indexes 0 to 5 and 7 to fixed colors, and any other index (6, -1 or above 7) falls back
        /// to LoginControlColor.
        /// </summary>
        public static Color ControlBackColor1
        {
            get
            {
                if (!ProgramProperties.ProgramLoaded) return SystemColors.Control;
                switch (Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex)
                {
                    case 0: return SystemColors.Control;
                    case 1: return ColorScheme.FormsButtonColor;
                    case 2: return ColorScheme.HeaderBackColor;
                    case 3: return Color.White;
                    case 4: return ColorScheme.FormBackColor;
                    case 5: return SystemColors.Control;
                    case 7: return ColorScheme.HeaderBackColor;
                }
                return ColorScheme.LoginControlColor;
            }
        }

       public static Control AddItem(XtrPopupMenu Pp, Control Cr)
       {
            // Wrapping in a ToolStripControlHost lets any Control sit in the drop-down's item
            // list; the unwrapped control is returned so callers can keep using it.
            ToolStripControlHost myItem = new ToolStripControlHost(Cr);

            Pp.Items.Add(myItem);
            return Cr;
        }

       public static DropDownReturn AddDropDown(XtrPopupMenu Pp, string Nme, string Txt)
       {
           DropDownReturn dRet = new DropDownReturn();

           DropDown dd = new DropDown();
           dd.Text = Txt;
           dd.Name = Nme;
           AddItem(Pp, dd);

           // Each drop-down gets its own new PopupMenu, which the caller fills through the
           // returned DropDownReturn.Popup.
           PopupMenu pm = new PopupMenu();
           dd.PopupMenu = pm;

           dRet.DropDown = dd;
           dRet.Popup = pm;

           return dRet;
       }

       public static void ShowPopup(XtrPopupItem Cr)
       {
           XtrPopupMenu pop = new XtrPopupMenu();
           pop.PrepareMe();

           foreach (Control ct in Cr.Items)
           {
               ct.Click += Clked;
               pop.AddItem(ct, false);
           }

           // PointToScreen of the origin gives the item's top-left corner in screen coordinates.
           // The popup is offset by the item's width plus 5 pixels: an item at X=200 with width
           // 120 opens at X=325, or at X=75 in right-to-left languages.
           Point LP = Cr.PointToScreen(new Point());
           int LPX = LP.X;

           if (ProgramLanguage.IsRightToLeft)
             LPX -= (Cr.Width + 5);
            else
             LPX +=  Cr.Width + 5;
            
           LastPopup = pop;
           pop.Opening += new CancelEventHandler(pop_Opening);
          
           pop.Show(new Point(LPX, LP.Y));
           pop.Closing += new ToolStripDropDownClosingEventHandler(pop_Closing);

       }

       static void Clked(object sender, EventArgs e)
       {
          LastPopup.Close();
       }

       static void pop_Opening(object sender, CancelEventArgs e)
       {
           LastOpened.AutoClose = false;
           LastOpened.Enabled = true;
       }

       static void pop_Closing(object sender, ToolStripDropDownClosingEventArgs e)
       {
           LastOpened.AutoClose = true ;
           LastOpened.Close();
       }

    }
}
