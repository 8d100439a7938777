/*
 * A drop-down whose popup menu is filled at run time with buttons and nested drop-downs. It starts
 * hidden and shows itself once a button is added, while RemoveControls and PrepareMe set
 * visibility from the item count. Buttons go straight into the main popup, or through GetMyPopup
 * into the popup of a nested drop-down made by AddPopup. Captions are kept as language terms in
 * Word and turned into display text through ProgramLanguage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using System.Drawing;
namespace Dalratra.Controls.GenaralControls{
    public partial class SpDropDown : DropDown{
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool EnterAsTab { get; set; }
        public string FieldName { get; set; }
        public string GuideField { get; set; }

        public bool IsVisible;
        string _Word;
        bool _PrepareChildItems;
        public bool PrepareChildItems{
            get { return _PrepareChildItems; }
            set { _PrepareChildItems = value; }
        }
        /// <summary>
        /// Holds the untranslated term; the setter shows it as it is, and only PrepareMe replaces
        /// Text with its translation.
        /// </summary>
        public string Word{
            get { return _Word; }
            set{ 
                _Word = value;
                Text = _Word;
            }
        }
        PopupMenu MainPopup;
        public SpDropDown() : base(){
            IsVisible = false;
            _Word = "";
            _PrepareChildItems = false;
            MainPopup = new PopupMenu();
            PopupMenu = MainPopup;
            Visible = false;
        }
        public Control AddButton(string BName, string Txt){
            return AddButton(BName, "", Txt);
        }
        /// <summary>
        /// When MainB names a nested drop-down, the button goes into that drop-down's popup; an
        /// empty or unknown name falls back to the main popup.
        /// </summary>
        public Control AddButton(string BName, string MainB, string Txt){
            Elegant.Ui.Button Bt = new Elegant.Ui.Button();
            Bt.Text = Txt;
            Bt.Name = BName;
            Bt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Bt.ForeColor = ProgramColors.Color(Dalratra.Classes.ColorUse.StyledCellColor);
            GetMyPopup(MainB).Items.Add(Bt);
            Visible = true;
            return Bt;
        }
        /// <summary>
        /// The nested drop-down starts hidden because its constructor sets Visible false, and it
        /// shows once GetMyPopup finds it by name or a button is added to it.
        /// </summary>
        public SpDropDown AddPopup(string BName, string Txt){
            SpDropDown DwPop = new SpDropDown();
            DwPop.Name = BName;
            DwPop.Text = Txt;
            MainPopup.Items.Add(DwPop);
            return DwPop;
        }
        /// <summary>
        /// Names are compared case-insensitively and only against drop-down items directly in the
        /// main popup, so deeper levels are not searched.
        /// </summary>
        PopupMenu GetMyPopup(string Nm){
            if (!Functions.NoText(Nm)){
                foreach (Control Cr in MainPopup.Items){
                    if (Cr is DropDown){
                        if ((Cr).Name.ToUpper() == Nm.ToUpper()){
                            Cr.Visible = true;
                            return ((DropDown)Cr).PopupMenu;
                        }
                    }
                }
            }
            return MainPopup;
        }
        public Control AddButton(string BName, string Txt, int Idx, object Tg){
            return AddButton(BName, Txt, Idx, Tg, null);
        }
        public Control AddButton(string BName, string Txt, int Idx, object Tg, Image Img){
            return AddButton(BName, Txt, Idx, Tg, Img, "", CommandType.None);
        }
        public void Remove(Control Cr){
            MainPopup.Items.Remove(Cr);
        }
        /// <summary>
        /// A negative Idx appends, and any other Idx adds the button and then moves it to that
        /// position; the index-based overloads always use the main popup. Text gets the translated
        /// term, while Word keeps the term untranslated.
        /// </summary>
        public Control AddButton(string BName, string Trm, int Idx, object Tg, Image Img, string Cmd, 
            CommandType CmdTp){
            ObdavoButton Bt = new ObdavoButton();
            Bt.Word = Trm;
            Bt.Text = ProgramLanguage.Term(Trm);
            Bt.MyTag = Tg;
            Bt.Name = BName;
            Bt.Image = Bt.BackgroundImage = Img;
            Bt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Bt.ForeColor = ProgramColors.Color(Dalratra.Classes.ColorUse.StyledCellColor);
            if (Bt != null){
                Bt.MyCommand = Cmd;
                Bt.CommandType = CmdTp;
            }
            if (Idx < 0) MainPopup.Items.Add(Bt);
            else { MainPopup.Items.Add(Bt); MainPopup.Items.SetChildIndex(Bt, Idx); }
            Visible = true;
            return Bt;
        }
        public void Clear(){
            MainPopup.Items.Clear();
        }
        public void RemoveControls(){
            // The index only advances when an item is kept, because RemoveAt shifts later items
            // down: with A, an untitled item and B, A goes at 0, the untitled item stays at 0, and
            // B goes at 1.
            for (int i = 0; i < MainPopup.Items.Count; ){
                if (!Functions.NoText(MainPopup.Items[i].Text)) MainPopup.Items.RemoveAt(i);
                else i++;
            }
            Visible = (MainPopup.Items.Count > 0);
        }
        public void PrepareMe(){
            Text = ProgramLanguage.Term(_Word);
            // Without PrepareChildItems only the control's own caption is translated and
            // visibility is left as it was.
            if (_PrepareChildItems){
                PrepareThisControl(MainPopup);
                Visible = (MainPopup.Items.Count > 0);
            }
        }
        void PrepareThisControl(PopupMenu PpMn){
            foreach (Control Cr in PpMn.Items)
                Voids.PrepareForLanguage(Cr);
        }
    }
}
