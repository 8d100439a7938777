/*
 * Wraps Elegant.Ui ribbon controls so their captions can be translated and so toggle buttons can
 * act as one group of choices. The navigation bar runs language preparation on its toggle-button
 * children. The toggle button keeps its own CheckedChanged handler list, which runs only when
 * SetCheckedChanged is called, and it can show or hide a linked group box. The drop-down puts
 * AddChoice buttons into a popup and hooks PopupClicked to each one's library CheckedChanged
 * event. PopupClicked sets the sibling buttons, updates the caption, then calls SetCheckedChanged
 * on the clicked button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime;

namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoNavigationBar : Elegant.Ui.NavigationBar 
   {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool ShowTooltips { get; set; }
        public bool UseHoverEffect { get; set; }
        public bool UseInEnterDataStyle { get; set; }
        public bool UserMovable { get; set; }
        public bool UserResizable { get; set; }
        public bool Windows10Style { get; set; }
        public bool WordWrap { get; set; }
        public bool UseProgramStyle { get; set; }
        public bool UseUltraColors { get; set; }

       /// <summary>
       /// Auto-sizing is turned off and the background made transparent once, at construction; the
       /// public setters can still change both later.
       /// </summary>
       public ObdavoNavigationBar()
       {
           this.AutoSize = false;
           this.BackColor = System.Drawing.Color.Transparent;
       }
       /// <summary>
       /// Only direct children are checked, so toggle buttons nested inside other containers are
       /// not prepared. Call this after the children have been added.
       /// </summary>
       public void PrepareThis()
       {
           foreach (System.Windows.Forms.Control c in this.Controls)
           {
               if (c is ObdavoToggleButton || 
                   c is Dalratra.Controls.Customize.SpToggleButton)
               {
                   Dalratra.Classes.Voids.PrepareForLanguage(c);
               }
           }
       }
   }

    public class ObdavoToggleButton : Elegant.Ui.ToggleButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool PopupGroupBoxRelated { get; set; }
        public string ReserveWord { get; set; }
        public string ScreenTipText { get { return ScreenTip.Text; } set { ScreenTip.Text = value; } }
        public string SelectMeText { get; set; }
        public bool Value { get { return Checked; } set { Checked = value; } }
        public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> Images { get { return SmallImages.Images; } }
        public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> ImageBox { get { return SmallImages.Images; } }

        private string WordField;
        /// <summary>
        /// The backing delegate starts with the empty ButtonClicked handler. Outside code cannot
        /// remove that private handler, so SetCheckedChanged never invokes a null delegate.
        /// </summary>
        private EventHandler OnCheckedChanged;
        /// <summary>
        /// This hides the base CheckedChanged. Handlers added through an ObdavoToggleButton reference
        /// run only from SetCheckedChanged, not on every toggle.
        /// </summary>
        public event System.EventHandler CheckedChanged
        {
            // Synchronized locks on the instance, so concurrent add and remove calls cannot
            // overwrite each other's delegate combine.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                OnCheckedChanged = (EventHandler)System.Delegate.Combine(OnCheckedChanged, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                OnCheckedChanged = (EventHandler)System.Delegate.Remove(OnCheckedChanged, value);
            }
        }
        private void ButtonClicked(object c,EventArgs e)
        {
      
        }
        public ObdavoToggleButton()
        {
            WordField = "";
            OnCheckedChanged = new EventHandler(ButtonClicked);        
        }
        
        /// <summary>
        /// Word holds the term key and shows it untranslated as Text; PrepareThis later replaces
        /// Text with Translator.Term of that key.
        /// </summary>
        public string Word
        {
          get {return WordField; }
          set 
          {
            WordField = value;
            this.Text = WordField;
          }
        }

        private ObdavoGroupBox MyGroupBoxField;
        public ObdavoGroupBox MyGroupBox
        {
            get { return MyGroupBoxField; }
            set { MyGroupBoxField = value; }
        }

        public void SetCheckedChanged()
        {
            // The EventArgs passed is null, so handlers on this event must not read e.
            this.OnCheckedChanged.Invoke(this, null);
        }

        /// <summary>
        /// Each call adds another ButtonClickedG subscription, so calling this twice makes the
        /// group-box update run twice per toggle.
        /// </summary>
        public void PrepareThis()
        {
            this.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Height = 43;
            this.Text = Translator.Term(WordField);
            // base.CheckedChanged is the library event, which fires on every change of Checked,
            // unlike this class's own event.
            base.CheckedChanged += new System.EventHandler(ButtonClickedG);
        }
        private void ButtonClickedG(object c, EventArgs e)
        {
            // With no linked group box a toggle does nothing here; otherwise visibility follows
            // Checked, so checking shows the box and unchecking hides it.
            if (MyGroupBoxField != null)
            {
                MyGroupBoxField.Visible = this.Checked;
            }
       }

    }

    public class ObdavoDropDownButton : Elegant.Ui.DropDown
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object ColorsDependsOnStyleForm { get; set; }
        public bool Form { get; set; }
        public string DblAction { get; set; }
        public string Identifier { get; set; }
        public Elegant.Ui.Popup PopupControl { get { return Popup; } set { Popup = value; } }

        private string WordField;
        public Elegant.Ui.PopupMenu MyPopup;
        public ObdavoDropDownButton()
        {
            WordField =""; 
            // MyPopup exists from construction, so Items below returns null only if the field is
            // later set to null.
            MyPopup = new Elegant.Ui.PopupMenu();
            SelectionMade = false; 
            this.Click += new System.EventHandler(ButtonClicked);
            this.Popup = MyPopup;
            MyPopup.SizeToContentMode = Elegant.Ui.SizeToContentMode.Horizontal;
           
        }

        /// <summary>
        /// An empty caption falls back to the translated Word, so the button never shows blank text
        /// after a selection.
        /// </summary>
        private void TestForItemText(string NewText)
        {
            if (NewText.Length > 0)
                this.Text = NewText;
            else
                this.Text = Translator.Term(WordField);
        }

        private void ButtonClicked(object c,EventArgs e)
        {
            // A click resizes the popup to the button's width, replacing the width of 300 that
            // AddChoice sets.
            MyPopup.Width = this.Width;
        }


        public string Word
        {
          get {return WordField; }
          set {WordField = value;}
        }

        /// <summary>
        /// Returns the Name given to the choice in AddChoice, not its displayed text.
        /// </summary>
        public string Value
        {
            get {
                string Results = "";
                foreach (Control c in MyPopup.Items)
                {
                    // The exact type test skips ObdavoButton items and subclasses. The first checked
                    // choice's key is returned, or an empty string if none is checked.
                    if (c.GetType() == typeof(ObdavoToggleButton))
                    {
                        if (((ObdavoToggleButton)c).Checked)
                            return c.Name;
                    }
                }
                return Results;
            }
        }

        /// <summary>
        /// The first choice supplies the initial caption but stays unchecked, so Value returns an
        /// empty string until a choice is toggled.
        /// </summary>
        public ObdavoToggleButton AddChoice(string Ky, string Txt)
        {
            ObdavoToggleButton b = new ObdavoToggleButton();
            b.Id = System.Guid.NewGuid().ToString();
            b.Name = Ky;
            b.Word = Txt;
            Dalratra.Classes.Voids.PrepareForLanguage(b);
            if (MyPopup.Items.Count == 0)
            {
                b.Checked = false;
                this.Text = b.Text;
            }
            MyPopup.Items.Add(b);
            MyPopup.Width = 300;
            ((Elegant.Ui.ToggleButton)b).CheckedChanged += new System.EventHandler(PopupClicked);
            return b;
        }
        /// <summary>
        /// Each read builds a new list, so adding to or removing from it leaves the popup
        /// unchanged.
        /// </summary>
        public System.Collections.Generic.List<Control> Items
        {
            get
            {
                if (MyPopup != null)
                {
                    if (MyPopup.Items != null)
                    {
                        System.Collections.Generic.List<Control> MyList = new System.Collections.Generic.List<Control>();
                        for (int i = 0; i < MyPopup.Items.Count; i++)
                            MyList.Add(MyPopup.Items[i]);
                        return MyList;
                    }
                }
                return null;
            }
        }
        public ObdavoButton AddButton(string Ky, string Txt)
        {
            ObdavoButton b = new ObdavoButton();
            b.Id = System.Guid.NewGuid().ToString();
            b.Name = Ky;
            b.Word = Txt;
            Dalratra.Classes.Voids.PrepareForLanguage(b);
            MyPopup.Items.Add(b);
            // Clicks on a plain ObdavoButton reach PopupClicked, but the ObdavoToggleButton cast
            // fails and it returns at once, leaving the choices as they are.
            b.Click += new System.EventHandler(PopupClicked);
            return b;
        }
        /// <summary>
        /// Re-entrance guard for PopupClicked, false except while a selection is being applied.
        /// </summary>
        private bool SelectionMade;
        private void PopupClicked(object c, EventArgs e)
        {
            // Setting a sibling's Checked below raises its CheckedChanged, which calls this method
            // again; the guard drops those nested calls.
            if (SelectionMade) return;
            ObdavoToggleButton bt = c as ObdavoToggleButton;
            if (bt == null) return;
            SelectionMade = true;
            foreach (System.Windows.Forms.Control item in MyPopup.Items)
            {
                // Siblings are matched by Name. For example, if two choices share the key "a" and
                // one of them is clicked, the other "a" is treated as the same choice and not
                // changed.
                if (item.GetType() == typeof(ObdavoToggleButton) && item.Name != bt.Name)
                {
                    ((ObdavoToggleButton)item).Checked = !bt.Checked;
                }
            }

            // Unchecking a choice leaves the caption as it was.
            if (bt.Checked)
                TestForItemText(bt.Text);
            // The clicked button's own handlers run only after all siblings and the caption have
            // been updated.
            bt.SetCheckedChanged();
            SelectionMade = false;
        }

    }

}
