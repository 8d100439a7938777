using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// Context pop-up menu of the program's controls (grids, search boxes): a list of XtrButtons
    /// found by name. PrepareMe translates the buttons' words.
    /// </summary>
    public class ObdavoRibbonContexMenu : Elegant.Ui.PopupMenu
    {
        public ObdavoRibbonContexMenu()
        {
        }

        /// <summary>The button of that name, or null.</summary>
        public Control this[string BName]
        {
            get { return Items.ContainsKey(BName) ? Items[BName] : null; }
        }

        public XtrButton AddButton(string Wrd, string BName)
        {
            return AddButton(Wrd, BName, true);
        }

        /// <summary>Adds a button showing the word; Enbl false adds it disabled.</summary>
        public XtrButton AddButton(string Wrd, string BName, bool Enbl)
        {
            XtrButton Bt = new XtrButton();
            Bt.Name = BName;
            Bt.Word = Wrd;
            Bt.Enabled = Enbl;
            Items.Add(Bt);
            return Bt;
        }

        /// <summary>The handler runs each time the menu opens, before its buttons are used.</summary>
        public void AddMouseUp(EventHandler Hnd)
        {
            Opened += Hnd;
        }

        public void PrepareMe()
        {
            foreach (Control c in Items)
                Voids.PrepareForLanguage(c);
        }
    }
}
