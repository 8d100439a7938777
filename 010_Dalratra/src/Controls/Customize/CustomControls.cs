/*
 * A tab-like container is built from a navigation bar of toggle buttons, each paired with a group
 * box that becomes visible only while its button is checked. Captions are copied both ways between
 * a button and its box, and a flag on the button stops that copying from bouncing back. In design
 * mode the boxes carry design tools, and the bar keeps a trailing add-tab button that AddItem
 * removes and then restores after each new tab. PrepareMe runs on the first parent change when
 * InDesign is set, and later parent changes resize the boxes to fit beside the bar.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Drawing;
using FastColoredTextBoxNS;


namespace Dalratra.Controls.Customize
{
    public class SpToggleButton : Elegant.Ui.ToggleButton
    {
        public Elegant.Ui.ListWithEvents<Elegant.Ui.ControlImage> Images { get { return SmallImages.Images; } }
        public Control MyControl;
        /// <summary>
        /// True while a caption change should not be pushed to MyControl.
        /// </summary>
        private bool DoNotActivate;
        public SpToggleButton()
        {
            DoNotActivate = false;
            this.TextImageRelation = TextImageRelation.ImageAboveText;
            this.TextAlign = ContentAlignment.MiddleCenter;
            this.Width = 43;
            this.CheckedChanged += new EventHandler(SpToggleButton_CheckedChanged);
            this.TextChanged += new EventHandler(SpToggleButton_TextChanged);
        }
        /// <summary>
        /// A button caption change is copied to MyControl; the flag stops the box's own TextChanged
        /// handler, which calls SetText, from copying it back again.
        /// </summary>
        void SpToggleButton_TextChanged(object sender, EventArgs e)
        {
            if (DoNotActivate)
                return;
            DoNotActivate = true;
            if (MyControl != null)
                MyControl.Text = this.Text;
            DoNotActivate = false;
        }
        /// <summary>
        /// Changes the caption without copying it to MyControl; the group box's TextChanged handler
        /// uses this for box-to-button copying.
        /// </summary>
        public void SetText(string Txt)
        {
            DoNotActivate = true;
            this.Text = Txt;
            DoNotActivate = false;
        }
        void SpToggleButton_CheckedChanged(object sender, EventArgs e)
        {
            if (MyControl != null)
                MyControl.Visible = this.Checked;
        }
    }
    public class DsnObdavoGroupBox : Dalratra.Controls.Ribbon.ObdavoGroupBox
    {
        public SpToggleButton MyButtom;
        public string LatinText;
        public event EventHandler ControlsSelected;
        public ControlDesignTools DesignTools;
        // FormDesigner reads the box's design tools under this name.
        public ControlDesignTools Dsnr { get { return DesignTools; } }
        private Point LocHold;
        private bool allowMove;

        public DsnObdavoGroupBox(SpToggleButton TgB)
        {
            LatinText = "";
            LocHold = new Point(0,0);
            allowMove = true;
            this.MyButtom = TgB;
            this.RightToLeft = TgB.RightToLeft;
            DesignTools = new ControlDesignTools(this);
            DesignTools.AllowSelectionRectangle = false;
            DesignTools.ControlsSelected += new EventHandler(TheGroup_ControlsSelected);
            ControlsSelected += new EventHandler(DsnObdavoGroupBox_ControlsSelected);
        }
        /// <summary>
        /// Setting this snapshots the current Location; while it is false, every location change
        /// snaps the box back to that snapshot.
        /// </summary>
        public bool AllowMove
        {
            get
            {
                return allowMove;
            }
            set
            {
                allowMove = value;
                LocHold = this.Location;
            }
        }
        protected override void OnLocationChanged(EventArgs e)
        {
            if (!AllowMove)
                this.Location = LocHold;
        }
        public void ClearSelection()
        {
            DesignTools.ClearSelControl();
        }
        void DsnObdavoGroupBox_ControlsSelected(object c, EventArgs e)
        {
            
        }

        /// <summary>
        /// The design tools' selection events are forwarded with their original sender;
        /// ControlsSelected always has the handler added in the constructor, so raising it does not
        /// meet a null delegate.
        /// </summary>
        void TheGroup_ControlsSelected(object c, EventArgs e)
        {
            ControlsSelected(c, e);
        }
    }
    public delegate void GroupAddedEventHandler(Dalratra.Controls.Ribbon.ObdavoGroupBox Group);
    public delegate void TabEventHandler(SpToggleButton Tab);
    public class SpTabControl : Control
    {
        public bool InDesign;
        public Dalratra.Controls.Ribbon.ObdavoNavigationBar NavigationBar;
        public event GroupAddedEventHandler TabAdded;
        private bool IsFrst;
        public bool IsNew;
        private bool AR;
        public string NewTabTerm;
        public bool CancelSetleft;
        /// <summary>
        /// The bar starts with one separator, and TabAdded and NewTabAdded get empty handlers so
        /// that raising them never finds them null.
        /// </summary>
        public SpTabControl()
        {
            InDesign = false;
            IsFrst = false;
            IsNew = false;
            AR = false;
            NewTabTerm = "ButtonAddTab";
            CancelSetleft = true;

            NavigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.Controls.Add(NavigationBar);
            NavigationBar.Width = 115;
            NavigationBar.Controls.Add(new Elegant.Ui.Separator());
            TabAdded += new GroupAddedEventHandler(SpTabControl_TabAdded);
            this.ParentChanged += new EventHandler(SpTabControl_ParentChanged);
            NewTabAdded += new TabEventHandler(SpTabControl_NewTabAdded);
        }

        void SpTabControl_NewTabAdded(SpToggleButton c)
        {

        }
        /// <summary>
        /// On the first parent change in design mode the bar is prepared, and a new layout gets a
        /// first tab that is checked. Later changes size every box to the control width minus the
        /// bar width and a 5-pixel gap: a width of 500 with the 115-pixel bar gives 380.
        /// </summary>
        void SpTabControl_ParentChanged(object sender, EventArgs e)
        {
            if (!IsFrst)
            {
                if (InDesign)
                {
                    PrepareMe();
                    if (IsNew)
                        AddItem("-10044-", Translator.Term("ButtonDsgnNewTap") + "", null).Checked = true;
                }
                IsFrst = true;
            }
            else
            {
                foreach (Control c in Controls)
                {
                    if (c is Dalratra.Controls.Ribbon.ObdavoNavigationBar)
                        continue;
                    c.Width = this.Width - (NavigationBar.Width + 5);
                }
            }
        }

        void SpTabControl_TabAdded(Dalratra.Controls.Ribbon.ObdavoGroupBox c)
        {

        }
        public void PrepareMe()
        {
            NavigationBar.PrepareThis();
            this.RightToLeftChanged += new EventHandler(SpTabControl_RightToLeftChanged);
            SetRightToLeft();
            NavigationBar.Dock = AR ? DockStyle.Right : DockStyle.Left;
            // More than the initial separator means tabs exist, and checking the first toggle
            // button shows its box.
            if (NavigationBar.Controls.Count > 1)
            {
                for (int i = 0; i < NavigationBar.Controls.Count; i++)
                {
                    if (NavigationBar.Controls[i] is SpToggleButton)
                    {
                        ((SpToggleButton)NavigationBar.Controls[i]).Checked = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// The handler is attached before the first call, so if the program setting differs,
        /// assigning it raises RightToLeftChanged and re-enters. AR then ends up equal to whether
        /// ProgramProperties.RightToLeft is Yes, and the bar docks to the right when it is.
        /// </summary>
        void SetRightToLeft()
        {
            AR = this.RightToLeft == RightToLeft.Yes;
            this.RightToLeft = ProgramProperties.RightToLeft;
        }
        void SpTabControl_RightToLeftChanged(object sender, EventArgs e)
        {
            SetRightToLeft();
        }
        /// <summary>
        /// Appends the add-tab button as the last control of the bar; in design mode AddItem
        /// depends on it being last.
        /// </summary>
        public void AddNewTapButton()
        {
            if (NavigationBar.Controls.Count < 1)
                NavigationBar.Controls.Add(new Elegant.Ui.Separator());
            Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton TheLast = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            TheLast.Images.Add(new Elegant.Ui.ControlImage("tbB", ProgramResource.BtNew));
            TheLast.TextImageRelation = TextImageRelation.ImageAboveText;
            TheLast.Text = Translator.Term(NewTabTerm);
            NavigationBar.Controls.Add(TheLast);
            TheLast.Click += new EventHandler(TheLast_Click);
        }
        /// <summary>
        /// The sibling count plus one is passed by reference to build a tab name. If the input box
        /// is confirmed, a tab keyed "-100-" plus that name and captioned with the typed text is
        /// added, and NewTabAdded is raised with its button.
        /// </summary>
        void TheLast_Click(object c, EventArgs e)
        {
            Control hold = ((Control)c).Parent;
            string NewName;
            StringAndBool strb;
            int Cntr = hold.Controls.Count + 1;
            NewName = Functions.NewTabString(ref Cntr, "Tab");
            strb = Functions.InpuBox("");
            if (strb.BoolValue)
            {
                NewTabAdded(AddItem("-100-" + NewName, strb.StringValue, null));
            }
        }
        public event TabEventHandler NewTabAdded;
        /// <summary>
        /// Adds a button followed by a separator. When Gr is null, a hidden box is created with the
        /// same size rule as the resize path and linked to the button both ways; a supplied Gr is
        /// not assigned to the button's MyControl. TabAdded is raised for the box in either case.
        /// </summary>
        public SpToggleButton AddItem(string Ky, string Txt, Dalratra.Controls.Ribbon.ObdavoGroupBox Gr)
        {
            SpToggleButton TheBt = new SpToggleButton();
            TheBt.Name = Ky;

            TheBt.Images.Add(new Elegant.Ui.ControlImage("tbB", ProgramResource.CardEdit));
            TheBt.Width = 43;
            if (InDesign)
            {
                // The last bar control, the add-tab button, is removed here; AddNewTapButton puts
                // a new one back after the new button and separator, so it stays at the end.
                NavigationBar.Controls.RemoveAt(NavigationBar.Controls.Count - 1);
                NavigationBar.Controls.Add(TheBt);
            }
            else
                NavigationBar.Controls.Add(TheBt);

            TheBt.TextImageRelation = TextImageRelation.ImageAboveText;
            TheBt.TextAlign = ContentAlignment.MiddleCenter;
            TheBt.Text = Txt;
            NavigationBar.Controls.Add(new Elegant.Ui.Separator());


            if (Gr == null)
            {
                if (InDesign)
                {
                    Gr = new DsnObdavoGroupBox(TheBt);
                }
                else
                {
                    Gr = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
                }

                Gr.Size = new Size(this.Width - (NavigationBar.Width + 5), this.Height-5);
                Gr.Visible = false;
                Gr.RelatedControl = TheBt;
                Gr.Text = Txt;
                Gr.TextChanged += new EventHandler(delegate
                {
                    ((SpToggleButton)Gr.RelatedControl).SetText(Gr.Text);
                });

                Gr.AutoSetRightToLeft = false;
                this.Controls.Add(Gr);
                // The box docks to the side opposite the bar's usual side, Left when the program
                // is right-to-left.
                Gr.Dock = ProgramProperties.RightToLeft == System.Windows.Forms.RightToLeft.Yes ? DockStyle.Left : DockStyle.Right;
                Gr.RightToLeft = ProgramProperties.RightToLeft;
                TheBt.MyControl = Gr;
            }
            if (InDesign)
            {
                AddNewTapButton();
            }
            TabAdded(Gr);
            return TheBt;
        }
        /// <summary>
        /// Returns the bar's live collection, which also holds the separators and any add-tab
        /// button, not only the tab buttons.
        /// </summary>
        public Control.ControlCollection GetButtons
        {
            get
            {
                return NavigationBar.Controls;
            }
        }
    }
    public class MarksImage : PictureBox
    {
        public MarksImage()
        {

        }
    }
}
