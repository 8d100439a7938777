/*
 * Runs a modal designer in which the user draws image controls onto a canvas control and edits
 * their extra options. DesignInternalControls is the entry point: it puts the given control into
 * the scrollable panel, wraps it in a ResizeBoxTools that draws, selects and deletes children,
 * adds a toggle button carrying the ControlInfo to ribbon group 2, fills the canvas from an old
 * list or a stored caption, then shows the form as a dialog. The toggle, draw-complete and Escape
 * handlers keep the toggle buttons in step with drawing, and property edits are stored in each
 * control's Tag as name/value pairs. After the dialog closes, the caller gets the name and the
 * designed controls only if apply was clicked.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Drawing;
using Dalratra.Controls.Customize;
using System.Drawing.Drawing2D;

namespace Dalratra.Forms.DataEntry.Custumize
{
    public partial class DesignerFormV2 : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// When true, apply only marks the design as complete so DesignInternalControls returns a
        /// result; when false, apply calls SaveData instead.
        /// </summary>
        public bool InternalShow = true;
        ResizeBoxTools DrawTools;
        /// <summary>
        /// Set by DesignInternalControls; its Items feed the Table row of the properties grid.
        /// </summary>
        public ControlInfo ButtonsDimensions;
        /// <summary>
        /// False from the constructor until apply is clicked, so closing the dialog any other way
        /// makes DesignInternalControls return null.
        /// </summary>
        bool DesignComplated = true;
        /// <summary>
        /// Guard so Arrangement does not run again while it is already moving and sizing the panel.
        /// </summary>
        bool IsWorkingInArrangendTools = false;
        PropertiesGridControler PropertiesControler;
        PropertiesForm frm;
        int TbIndex = -1;
        public string DefaultName = "";

        /// <summary>
        /// Returns the first direct child of Contr whose trimmed Text matches Name under IsEqualTo,
        /// or null; grandchildren are not searched.
        /// </summary>
        private Control get_Control_By_Name(string Name, Control Contr)
        {

            Name = Name.Trim();
            Control CF;
            foreach (Control T in Contr.Controls)
            {
                CF = T as Control;
                if (CF.Text.Trim().IsEqualTo(Name)) return T;
            }
            return null;
        }


        public DesignerFormV2()
        {
            InitializeComponent();
            InternalShow = true;
            DesignComplated = false;
            TbIndex = -1;
            DefaultName = "";
            BtViewTable.Image = Classes.ProgramResource.ViewTable;
            XtrButton1.Image = Classes.ProgramResource.BtSave;
            XtrButton2.Image = Classes.ProgramIcons.ToolsFileOptions;
            this.Shown += new EventHandler(DesignerFormV2_Shown);
            // InputSpy is a static event, so the handler is removed in FormClosed; otherwise the
            // closed form would stay referenced and keep reacting to Escape.
            Elegant.Ui.InputSpy.OnKeyDown += new EventHandler<Elegant.Ui.InputSpyKeyEventArgs>(InputSpy_OnKeyDown);
            this.FormClosed += new FormClosedEventHandler(DesignerFormV2_FormClosed);

            BtDeleteOnThisTab.Image = Classes.ProgramIcons.BtDelete;
            BtDeleteOnThisTab.Click += new EventHandler(BtDelete_Click);
        }

        private void BtDelete_Click(object sender, EventArgs e)
        {
            DrawTools.DeleteSelectedControls();
            // The selection is empty after deleting, so the button is hidden; AfterSelect shows it
            // again when something is selected.
            BtDeleteOnThisTab.Visible = false;
        }

        void DesignerFormV2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A new delegate for the same method and target equals the subscribed one, so this
            // removes the handler added in the constructor.
            Elegant.Ui.InputSpy.OnKeyDown -= new EventHandler<Elegant.Ui.InputSpyKeyEventArgs>(InputSpy_OnKeyDown);
        }

        void InputSpy_OnKeyDown(object sender, Elegant.Ui.InputSpyKeyEventArgs e)
        {
            Keys Key = e.Key;
            // Only Escape cancels a pending drawing, by unchecking every toggle button.
            if (Key != Keys.Escape) return;
            UnchekImages();
        }

        private void DesignerFormV2_Shown(object sender, EventArgs e)
        {
            UnchekImages();
        }

        private void DesignerFormV2_CommandCanceled(object sender, EventArgs e)
        {
            // Opening the application menu closes the designer; unless apply was clicked first,
            // DesignComplated stays false and the caller gets null.
            this.Close();
        }

        public DesignMainValue DesignInternalControls(string OnID, Control DrawOnCr, ControlInfo Lst, List<Control> OldList)
        {

            // The name starts as DefaultName if it has text, else the canvas text, but LoadGuide
            // may replace it when OldList is null; for example, an OnID of 5 characters sets
            // TxName to DefaultName even when that is empty.
            if (DefaultName.TextCount() > 0) TxName.Text = DefaultName;
            else TxName.Text = DrawOnCr.Text;
            CreateCanvas(DrawOnCr);
            ButtonsDimensions = Lst;

            Elegant.Ui.ToggleButton B = new Elegant.Ui.ToggleButton();


            B.Image = Dalratra.Properties.Resources.Pic001;
            B.Text = ProgramLanguage.Term("ایجاد پشته تصاویر");
            // The Tag carries Lst so B_Click knows which control type to draw.
            B.Tag = Lst;
            B.Click += new EventHandler(B_Click);
            ObdavoRibbonGroup2.Controls.Add(B);
            ObdavoRibbonGroup2.Visible = true;

            if(OldList!=null)AddControls(OldList);
            else LoadGuide(OnID);
            ShowMeAsDialog();

            // The result is read right after ShowMeAsDialog returns.
            if (DesignComplated)
            {
                DrawOnCr.Text = TxName.Text;
                List<Control> LstJf = new List<Control>();
                // Reads the children of the first control inside the panel's Content, where the
                // canvas from CreateCanvas sits; ResizeableBox instances are skipped so only
                // designed controls are returned.
                foreach (Control T in PanCustumize.Content.Controls[0].Controls)
                {
                    if (T as ResizeableBox == null)
                        LstJf.Add(T);
                }

                return (new DesignMainValue(TxName.Text, LstJf));
            }
            else
                return null;
        }

        private void UnchekImages()
        {

            foreach (Control c in ObdavoRibbonGroup2.Controls)
            {
                if (c is Elegant.Ui.ToggleButton) (c as Elegant.Ui.ToggleButton).Checked = false;
            }
        }
        private void B_Click(object sender, EventArgs e)
        {
            // Acts only when the click left the toggle checked; unchecking does nothing, and
            // ControlType values other than the two cases draw nothing.
            if (sender == null) return;
            Elegant.Ui.ToggleButton Elg = (Elegant.Ui.ToggleButton)sender;
            if (!Elg.Checked) return;

            if (Elg.Tag == null) return;
            ControlInfo T = (ControlInfo)Elg.Tag;

            Control D = null;
            switch (T.ControlType)
            {
                case ControlType.Image: D = new DesignImageBox(); D.Tag = T; break;
                case ControlType.DesignListImages: D = new DesignTreeImages(); D.Tag = T; break;
            }
            // When drawing ends, DrawComplated unchecks the toggles and names the new control.
            if (D != null) DrawTools.DrawThis(D);

        }


        /// <summary>
        /// Restores controls from an earlier design onto the canvas; FromCr must not be null, which
        /// DesignInternalControls checks.
        /// </summary>
        public void AddControls(List<Control> FromCr)
        {
            if (FromCr.Count > 0)
            {
                foreach (Control C in FromCr)
                    DrawTools.AddThisControl(C, false);
            }
        }

        /// <summary>
        /// Must run before AddControls, B_Click or the delete and properties buttons, since they
        /// all use the DrawTools created here.
        /// </summary>
        private void CreateCanvas(Control c)
        {
            PanCustumize.Controls.Add(c);
            DrawTools = new ResizeBoxTools(c);
            DrawTools.DrawComplated += new EventHandler(DrawTools_DrawComplated);
            DrawTools.AfterSelect += new Dalratra.Controls.Customize.ControlEventHandler(DrawTools_AfterSelect);
        }
        private void DrawTools_DrawComplated(object sender, EventArgs e)
        {
            UnchekImages();
            Control m = (Control)sender;
            // An unnamed new control gets a free number from get_String_Name_For_Control on its
            // parent.
            if (Functions.NoText(m.Text)) m.Text = get_String_Name_For_Control(m.Parent);

        }
        private void PropertiesControler_PropertiesWillBeLoad(object sender, EventArgs e)
        {

        }
        private void PropertiesControler_PropertyChanged(Control Cr, string PrName, object Vlu)
        {
            ValueToTag(Cr, PrName, Vlu);
        }
        /// <summary>
        /// Both names pass through Trim and NoTemplate, so names saved as given by ValueToTag still
        /// match; returns null when the Tag holds no ControlInfo or no name matches.
        /// </summary>
        private object GetTagProperties(Control c, string PName)
        {
            if (!(c.Tag is ControlInfo)) return null;
            ControlInfo CI = (ControlInfo)c.Tag;
            if (CI.RelatedExtraOptions == null)
            {
                CI.RelatedExtraOptions = new List<StringAndObject>();
            }
            PName = PName.NoTemplate().Trim();
            foreach (StringAndObject T in CI.RelatedExtraOptions)
            {
                if (T.Name.Trim().NoTemplate().IsEqualTo(PName))
                    return T.Value;
            }
            return null;
        }
        /// <summary>
        /// Updates the first option whose normalized name matches, or appends one under PrName
        /// unchanged. Writing T and CI back keeps the change when StringAndObject and ControlInfo
        /// are value types. A Tag without ControlInfo is replaced by default(ControlInfo),
        /// discarding what it held.
        /// </summary>
        public void ValueToTag(Control Cr, string PrName, object Vlu)
        {
            if (!(Cr.Tag is ControlInfo)) Cr.Tag = default(ControlInfo);

            ControlInfo CI = (ControlInfo)Cr.Tag;
            if (CI.RelatedExtraOptions == null)
            {
                CI.RelatedExtraOptions = new List<StringAndObject>();
            }

            string GV = PrName.NoTemplate().Trim();
            List<StringAndObject> Lst = CI.RelatedExtraOptions;
            bool Found = false;
            for (int I = 0; I < Lst.Count; I++)
            {
                StringAndObject T = Lst[I];
                if (T.Name.Trim().NoTemplate().IsEqualTo(GV))
                {
                    T.Value = Vlu;
                    Lst[I] = T;
                    Found = true;
                    break;
                }
            }
            if (!Found)
            {
                Lst.Add(new StringAndObject(PrName, Vlu));
                CI.RelatedExtraOptions = Lst;
            }
            Cr.Tag = CI;

        }
        private void PropertiesControler_PropertiesLoaded(object sender, EventArgs e)
        {

            // ButtonsDimensions must already be set; the Table value stored in the selected
            // control's Tag is copied into a table built from its Items and shown as the first
            // grid row, and edits return through PropertyChanged into ValueToTag.
            yDataTable T = ProgramValues.GetTableFromControls(ButtonsDimensions.Items);
            T.CopyFrom(GetTagProperties((Control)sender, "Table"));
            PropertiesControler.CreateRow(0, "Table", "Table", OptionType.Table, T);
        }

        private void DrawTools_AfterSelect(List<Control> Contr)
        {
            BtDeleteOnThisTab.Visible = (Contr.Count > 0);
        }
        private void OnShowPropertiesEnabed(object sender , EventArgs e)
        {
            // A properties window and its controller are created only when Functions.NoText
            // reports none in frm; otherwise the existing window is focused. The controller works
            // on the same DrawTools as the canvas.
            if (Functions.NoText(frm))
            {
                frm = new PropertiesForm();
                PropertiesControler = new PropertiesGridControler(frm.propertiesGrid, DrawTools);
                PropertiesControler.PropertiesLoaded += new EventHandler(PropertiesControler_PropertiesLoaded);
                PropertiesControler.PropertiesWillBeLoad += new EventHandler(PropertiesControler_PropertiesWillBeLoad);
                PropertiesControler.PropertyChanged += new ControlStringObjectEventHandler(PropertiesControler_PropertyChanged);
                frm.ShowMe(this);
            }
            else
                frm.Focus();
        }
        void Arrangement()
        {
            if (IsWorkingInArrangendTools) return;
            IsWorkingInArrangendTools = true;
            // Both reading directions place the panel at x = 0, two pixels under the ribbon; for
            // example, Width 800, Height 455 and Ribbon.Bottom 143 give location (0, 145) and size
            // 775 x 302.
            PanCustumize.Location = new System.Drawing.Point(this.RightToLeft == RightToLeft.Yes ? 0 : 0, Ribbon.Bottom + 2);
            PanCustumize.Size = new System.Drawing.Size(this.Width - 25, this.Height - (Ribbon.Bottom+10));
            IsWorkingInArrangendTools = false;
        }
        private void SaveData()
        {


        }
        private void PicApply_Click(object sender, EventArgs e)
        {
            if (InternalShow) DesignComplated = true;
            else SaveData();

        }



        private string get_String_Name_For_Control(Control c)
        {
            // Starts at the child count plus one and counts up until no child has that text; for
            // example, children named "1", "4" and "" start at "4", which is taken, so "5" is
            // returned.
            int ctrIndx = c.Controls.Count + 1;
            string CrN = ctrIndx.ToString();


            while (get_Control_By_Name(CrN, c) != null)
            {

                ctrIndx++;
                CrN = ctrIndx.ToString();
            }

            return CrN;
        }

        private void LoadGuide(string Name)
        {

            CurrentGuide = Name;
            // Ids shorter than ten characters count as no guide: the name becomes DefaultName,
            // replacing any text set before.
            if (CurrentGuide.TextCount()<10)
            {
                TxName.Text = DefaultName;
                return;
            }
            // Reads the caption stored for this guide, where DefaultId equals the numeric
            // FormCaption value; single quotes in the id are doubled so it stays inside the SQL
            // literal.
            TxName.Text = Functions.GetString("SELECT TOP 1 Name FROM  FormControls WHERE GuideId='" + CurrentGuide.Replace("'", "''") + "' AND DefaultId=" + ((int)DataAccessingType.FormCaption).ToString() + " ", DataAccessingType.FormCaption);
        }

        private void DesignerFormV2_Load(object sender, EventArgs e)
        {

        }

        private void DesignerFormV2_Resize(object sender, EventArgs e)
        {
            // Resizing the form and changing the ribbon tab both refit the panel below the ribbon.
            Arrangement();
        }

        private void Ribbon_ObdavoTabPageSelectionChanged(object sender, EventArgs e)
        {
            Arrangement();
        }
    }
}
