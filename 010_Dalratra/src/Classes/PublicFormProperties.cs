/*
 * Reads the ribbon of the program's main form, reached through
 * Launcher.ProgramEntry.MainForm.RbMain, to list its tabs, find a tab by caption, collect the
 * command buttons in a tab and find one button by caption. Tab and button lookups compare text
 * case-insensitively by uppercasing both sides. AddItemsOfControl and FindButtonFromControl walk
 * controls the same way, so a change to what one searches must be made in the other to keep
 * listing and finding in agreement.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Elegant.Ui;
using Dalratra.Classes;

namespace Dalratra.Classes
{
    public class PublicFormProperties
    {
        /// <summary>
        /// Each entry pairs a tab's caption with its control name, in the ribbon's tab order.
        /// </summary>
        public List<TowStringsValue> GetMainFormTabs()
        {
            List<TowStringsValue> Tbs = new List<TowStringsValue>();
            foreach (RibbonTabPage Rtb in Launcher.ProgramEntry.MainForm.RbMain.Tabs)
            {
                Tbs.Add(new TowStringsValue(Rtb.Text,Rtb.Name));
            }
            return Tbs;
        }

        public RibbonTabPage FindTabInMainForm(string TbName)
        {
            // Uppercased once so only each caption needs ToUpper in the loop; a null TbName throws
            // here. The first tab whose caption matches wins, and null means none did.
            TbName = TbName.ToUpper();
            RibbonTabPage Rtb;
            foreach (RibbonTabPage TRtb in Launcher.ProgramEntry.MainForm.RbMain.Tabs)
            {
                Rtb = TRtb as RibbonTabPage;
                if (Rtb.Text.ToUpper() == TbName) return Rtb;
            }
            return null;
        }

        public List<Strings5AndInt> GetCommandsInTab(string TbName)
        {
            RibbonTabPage Rtb = FindTabInMainForm(TbName);
            // Null means no tab had that caption, while a tab with no buttons gives an empty list,
            // so callers can tell the two apart.
            if (Rtb == null) return null;
            List<Strings5AndInt> ret = new List<Strings5AndInt>();
            AddItemsOfControl(Rtb, ret);
            return ret;
        }

        /// <summary>
        /// Walks the controls depth-first. A drop-down is searched only through an
        /// ApplicationMenuRightPanePopupMenu; any other drop-down adds nothing. An ObdavoButton is a
        /// leaf, so its own child controls are never searched.
        /// </summary>
        private void AddItemsOfControl(Control Cr, List<Strings5AndInt> ret)
        {
            if (Cr is  DropDown)
            {
                DropDown DDcr = (DropDown)Cr;
                if (DDcr.DropDownControl is  ApplicationMenuRightPanePopupMenu)
                {
                    foreach (Control CCr in ((ApplicationMenuRightPanePopupMenu)DDcr.DropDownControl).Controls)
                    {
                        AddItemsOfControl(CCr, ret);
                    }
                }
            }
            else if (Cr is ObdavoButton)
            {
                ObdavoButton ESBut = (ObdavoButton)Cr;
                // The first string is whatever Functions.IsEmpty returns for Text and MyCommand,
                // the same value FindButtonFromControl compares against; then come Name,
                // MyCommand, three empty strings and CommandType as an int.
                ret.Add(new Strings5AndInt(  Functions.IsEmpty(ESBut.Text,ESBut.MyCommand ), ESBut.Name, ESBut.MyCommand ,"","","" ,(int)ESBut.CommandType));
            }
            else
            {
                foreach (Control C in Cr.Controls)
                {
                    AddItemsOfControl(C, ret);
                }
            }
        }

        /// <summary>
        /// Searches tabs in ribbon order and returns the first button found, so when captions
        /// repeat, the one in the earlier tab, or earlier depth-first within a tab, wins; null if
        /// nothing matches.
        /// </summary>
        public ObdavoButton FindButtonInMainForm(string BtName)
        {
            ObdavoButton Ret = null;
            RibbonTabPage Rtb;
            foreach (RibbonTabPage TRtb in Launcher.ProgramEntry.MainForm.RbMain.Tabs)
            {
                Rtb = TRtb as RibbonTabPage;
                Ret = FindButtonFromControl(Rtb,BtName);
                if (Ret != null) return Ret;
            }
            return Ret; 
        }
        private ObdavoButton FindButtonFromControl(Control Cr, string BtName)
        {
            // Matching uses the Functions.IsEmpty result of Text and MyCommand, not the control's
            // Name.
            BtName = BtName.ToUpper();
            ObdavoButton Ret = null;
            if (Cr is DropDown)
            {
                DropDown DDcr = (DropDown)Cr;
                if (DDcr.DropDownControl is ApplicationMenuRightPanePopupMenu)
                {
                    foreach (Control CCr in ((ApplicationMenuRightPanePopupMenu)DDcr.DropDownControl).Controls)
                    {
                        Ret = FindButtonFromControl(CCr,BtName);
                        // Returning at the first non-null result ends the walk, keeping the first
                        // match in depth-first order.
                        if (Ret != null) return Ret;
                    }
                }
            }
            else if (Cr is ObdavoButton)
            {
                ObdavoButton ESBut = (ObdavoButton)Cr;
                if ((Functions.IsEmpty(ESBut.Text, ESBut.MyCommand).ToUpper() == BtName)) return ESBut;
            }
            else
            {
                foreach (Control C in Cr.Controls)
                {
                    Ret = FindButtonFromControl(C,BtName);
                    if (Ret != null) return Ret;
                }
            }
            return Ret;
        }
    }
}
