/*
 * A base Windows Forms window that other forms derive from, adding one-time preparation, per-user
 * style storage, required-field checks and a custom right-click menu. Callers open a form through
 * ShowMe or ShowMeAsDialog, which run EnsurePrepared once: FormWillBeLoad fires, PrepareForm
 * applies language, icon and font, then FormLoaded fires. On Load, LoadUserStyles reads saved
 * styles and designs from the database and walks the control tree through LoadCustomize; the Style
 * menu writes them back through SaveButtonStyle or, per user, SaveSetStyleingDefaults.
 * DataNotReady walks the tree to the first empty required input and flags it with the
 * ErrorProvider, and a background thread clears the flag five seconds later. The constructor gives
 * most private event fields empty handlers, so they are raised without null checks.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Launcher;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.DataEntryTools;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Properties;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

#endregion

namespace Dalratra.Controls.Forms
{
    /// <summary>
    ///     <para>
    ///         This form is all form are inherit from it.
    ///     </para>
    ///     <para>
    ///         Used to Inherits data from it.
    ///     </para>
    /// </summary>
    [DefaultEvent("FormLoaded")]
    public partial class XtrForm : Form
    {
        // The window's picture key, which a form's designer may set (XtrFrmPayments clears it); nothing reads it: kept.
        public string ImageForWindow { get; set; }
        /// <summary>
        /// Owns the tooltip and error provider created in InitializeComponent. The menu items below
        /// are also built there and placed either in MyCont or in the Style and CustomValues
        /// submenus.
        /// </summary>
        private IContainer components;
        private ObdavoToolStripItem CloseMenuItem;
        private ToolStripSeparator CloseSeparator;
        public ObdavoToolStripItem MnCostomize;
        public ObdavoContexMenuStrip MyCont;
        private ObdavoToolStripItem MaximizeMenuItem;
        private ObdavoToolStripItem MinimizeMenuItem;
        private ToolTip EnShwTp;
        public ErrorProvider Errp;
        private ObdavoToolStripItem SaveStyleMenuItem;
        private ObdavoToolStripItem RevisionMenuItem;
        internal ObdavoToolStripItem DesignMenuItem;
        internal ObdavoToolStripItem CopyHtmlMenuItem;
        internal ObdavoToolStripItem PasteHtmlMenuItem;
        internal ObdavoToolStripItem ExportMenuItem;
        private ToolStripSeparator ExportSeparator;
        private ObdavoToolStripItem ImportMenuItem;
        private ObdavoToolStripItem SaveValuesMenuItem;
        private ObdavoToolStripItem LoadValuesMenuItem;
        internal ObdavoToolStripItem CustomValuesMenuItem;
        internal ObdavoToolStripItem SaveAllMenuItem;
        private ObdavoToolStripItem HelpMenuItem;
        internal ObdavoToolStripItem StyleMenuItem;

        public XtrForm RelatedForm;

        public List<object> RelatedClasses;

        /// <summary>
        /// Checked in XtrForm_Load; when false, saved user styles are not applied as the form
        /// loads.
        /// </summary>
        internal bool LoadStyleOnShow = true;

        /// <summary>
        ///     Show Customize userstyle Menu.
        /// </summary>
        public bool DesignButtons = true;

        /// <summary>
        ///     Key to save design in Design page.
        /// </summary>
        public string FormKey = "";

        /// <summary>
        ///     Allow to design the style of this form.
        /// </summary>
        public bool AllowDesign;

        /// <summary>
        ///     Save all values for related form,
        /// </summary>
        public List<ThreeStringsAndType> OtherValues = new List<ThreeStringsAndType>();

        /// <summary>
        ///     Value for checking card type on card manager
        /// </summary>
        public string CardTypeName = "";

        /// <summary>
        ///     Save guide of any save command typed in this form.
        /// </summary>
        public string CurrentGuide = "";

        /// <summary>
        /// Backs AfterDataPast. The constructor adds an empty handler, so SetPastData can raise it
        /// without a null check.
        /// </summary>
        private EventHandler m_AfterDataPast;

        /// <summary>
        ///     Fires when form done all loading data.
        /// </summary>
        private EventHandler m_FormLoaded;

        /// <summary>
        ///     Fired when form load data.
        /// </summary>
        private EventHandler m_FormWillBeLoad;

        /// <summary>
        /// These three back the public events of the same meaning. The constructor gives each an
        /// empty handler, which lets WhenSizeIsChanged and the style methods invoke them directly.
        /// </summary>
        private EventHandler m_CustomizeStyleSaved;
        private EventHandler m_CustomizeStyleLoaded;
        private EventHandler m_WindowsStateChanged;

        /// <summary>
        /// Untranslated caption term. Word stores it, and PrepareForm turns it into the translated
        /// title.
        /// </summary>
        private string m_Word = "";

        /// <summary>
        ///     Form all its child controls are Style by this value
        /// </summary>
        public bool StyleLoaded = false;

        /// <summary>
        /// Backs FormKeydown. Unlike most event fields it gets no handler in the constructor, so
        /// ProcessCmdKey checks it for null.
        /// </summary>
        private KeyEventHandler myFormKeydown;

        /// <summary>
        /// Cache of translated terms used by Term, created on the first call.
        /// </summary>
        private TowStringsValueCollection _eTerms;

        /// <summary>
        /// Holds the most recent clear-error thread. Each ShowError call replaces it with a new
        /// thread, and earlier threads still run to completion.
        /// </summary>
        private Thread threadToRunAfterFinishShowError;

        /// <summary>
        ///     Objects Related to any XtraComboBox
        /// </summary>
        public FormRelatedObject MyObjects;

        /// <summary>
        ///     The word selected to display on form caption with sysmbole (:).
        /// </summary>
        public string Word
        {
            get { return m_Word; }
            // Stores the term and shows it untranslated as the caption. When the term is not
            // empty, PrepareForm later replaces Text with ProgramLanguage.Term of the same word.
            set
            {
                m_Word = value;
                Text = m_Word;
            }
        }

        /// <summary>
        /// Read by PrepareForm to set MnCostomize.Visible, so a change after preparation has no
        /// effect until PrepareForm runs again.
        /// </summary>
        private bool m_ShowCostomizeButton = true;

        /// <summary>
        ///     Show costomize button in right click menu.
        /// </summary>
        public bool ShowCostomizeButton
        {
            get { return m_ShowCostomizeButton; }
            set { m_ShowCostomizeButton = value; }
        }

        /// <summary>
        /// Builds the layout. The top-level MyCont menu holds Style, Maximize, Minimize, Help,
        /// CustomValues, Customize and Close, and Style opens a submenu of save, revision, design,
        /// HTML copy and paste, export and import items. DesignMenuItem and CustomValuesMenuItem
        /// start hidden, and MnCostomize gets no click handler here. MyCont is not assigned to
        /// ContextMenuStrip; WndProc shows it through CheckRightToLeft. RightToLeftLayout is set
        /// true here, and PrepareForm needs that before it takes the text direction from the
        /// language.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XtrForm));
            EnShwTp = new ToolTip(components);
            Errp = new ErrorProvider(components);
            MyCont = new ObdavoContexMenuStrip();
            StyleMenuItem = new ObdavoToolStripItem();
            SaveStyleMenuItem = new ObdavoToolStripItem();
            RevisionMenuItem = new ObdavoToolStripItem();
            SaveAllMenuItem = new ObdavoToolStripItem();
            DesignMenuItem = new ObdavoToolStripItem();
            CopyHtmlMenuItem = new ObdavoToolStripItem();
            PasteHtmlMenuItem = new ObdavoToolStripItem();
            ExportSeparator = new ToolStripSeparator();
            ExportMenuItem = new ObdavoToolStripItem();
            ImportMenuItem = new ObdavoToolStripItem();
            MaximizeMenuItem = new ObdavoToolStripItem();
            MinimizeMenuItem = new ObdavoToolStripItem();
            HelpMenuItem = new ObdavoToolStripItem();
            CustomValuesMenuItem = new ObdavoToolStripItem();
            SaveValuesMenuItem = new ObdavoToolStripItem();
            LoadValuesMenuItem = new ObdavoToolStripItem();
            MnCostomize = new ObdavoToolStripItem();
            CloseSeparator = new ToolStripSeparator();
            CloseMenuItem = new ObdavoToolStripItem();
            ((ISupportInitialize)Errp).BeginInit();
            MyCont.SuspendLayout();
            SuspendLayout();
            // 
            // EnShwTp
            // 
            EnShwTp.IsBalloon = true;
            EnShwTp.ToolTipIcon = ToolTipIcon.Info;
            // 
            // Errp
            // 
            Errp.ContainerControl = this;
            // 
            // MyCont
            // 
            MyCont.Font = new Font("Segoe UI", 9F);
            MyCont.Items.AddRange(new ToolStripItem[]
            {
                StyleMenuItem,
                MaximizeMenuItem,
                MinimizeMenuItem,
                HelpMenuItem,
                CustomValuesMenuItem,
                MnCostomize,
                CloseSeparator,
                CloseMenuItem
            });
            MyCont.Name = "MyCont";
            MyCont.Size = new Size(153, 186);
            // 
            // StyleMenuItem
            // 
            StyleMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                SaveStyleMenuItem,
                RevisionMenuItem,
                SaveAllMenuItem,
                DesignMenuItem,
                CopyHtmlMenuItem,
                PasteHtmlMenuItem,
                ExportSeparator,
                ExportMenuItem,
                ImportMenuItem
            });
            StyleMenuItem.Name = "StyleMenuItem";
            StyleMenuItem.Size = new Size(152, 22);
            StyleMenuItem.Text = "Style";
            StyleMenuItem.Word = "Style";
            // 
            // SaveStyleMenuItem
            // 
            SaveStyleMenuItem.Image = (Image)resources.GetObject("SaveStyleMenuItem.Image");
            SaveStyleMenuItem.Name = "SaveStyleMenuItem";
            SaveStyleMenuItem.Size = new Size(225, 22);
            SaveStyleMenuItem.Text = "SaveStyle";
            SaveStyleMenuItem.Word = "SaveStyle";
            SaveStyleMenuItem.Click += mn_SaveStyle_Click;
            // 
            // RevisionMenuItem
            // 
            RevisionMenuItem.Image = (Image)resources.GetObject("RevisionMenuItem.Image");
            RevisionMenuItem.Name = "RevisionMenuItem";
            RevisionMenuItem.Size = new Size(225, 22);
            RevisionMenuItem.Text = "RevisionStyle";
            RevisionMenuItem.Word = "RevisionStyle";
            RevisionMenuItem.Click += mn_Revision_Click;
            // 
            // SaveAllMenuItem
            // 
            SaveAllMenuItem.Image = (Image)resources.GetObject("SaveAllMenuItem.Image");
            SaveAllMenuItem.Name = "SaveAllMenuItem";
            SaveAllMenuItem.Size = new Size(225, 22);
            SaveAllMenuItem.Text = "SaveStyleForAllUsers";
            SaveAllMenuItem.Word = "SaveStyleForAllUsers";
            SaveAllMenuItem.Click += mn_Save_Click;
            // 
            // DesignMenuItem
            // 
            DesignMenuItem.Image = (Image)resources.GetObject("DesignMenuItem.Image");
            DesignMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            DesignMenuItem.Name = "DesignMenuItem";
            DesignMenuItem.Size = new Size(225, 22);
            DesignMenuItem.Text = "DesignForm";
            DesignMenuItem.Visible = false;
            DesignMenuItem.Word = "DesignForm";
            DesignMenuItem.Click += mn_Design_Click;
            // 
            // CopyHtmlMenuItem
            // 
            CopyHtmlMenuItem.Image = (Image)resources.GetObject("CopyHtmlMenuItem.Image");
            CopyHtmlMenuItem.Name = "CopyHtmlMenuItem";
            CopyHtmlMenuItem.Size = new Size(225, 22);
            CopyHtmlMenuItem.Text = "CopyAsHtml";
            CopyHtmlMenuItem.Word = "CopyAsHtml";
            CopyHtmlMenuItem.Click += CopyClick;
            // 
            // PasteHtmlMenuItem
            // 
            PasteHtmlMenuItem.Image = (Image)resources.GetObject("PasteHtmlMenuItem.Image");
            PasteHtmlMenuItem.Name = "PasteHtmlMenuItem";
            PasteHtmlMenuItem.Size = new Size(225, 22);
            PasteHtmlMenuItem.Text = "PasteFromHtml";
            PasteHtmlMenuItem.Word = "PasteFromHtml";
            PasteHtmlMenuItem.Click += PastClick;
            // 
            // ExportSeparator
            // 
            ExportSeparator.Name = "ExportSeparator";
            ExportSeparator.Size = new Size(222, 6);
            // 
            // ExportMenuItem
            // 
            ExportMenuItem.Image = (Image)resources.GetObject("ExportMenuItem.Image");
            ExportMenuItem.Name = "ExportMenuItem";
            ExportMenuItem.Size = new Size(225, 22);
            ExportMenuItem.Text = "ExportData";
            ExportMenuItem.Word = "ExportData";
            ExportMenuItem.Click += btn_ExportData_Click;
            // 
            // ImportMenuItem
            // 
            ImportMenuItem.Image = (Image)resources.GetObject("ImportMenuItem.Image");
            ImportMenuItem.Name = "ImportMenuItem";
            ImportMenuItem.Size = new Size(225, 22);
            ImportMenuItem.Text = "ImportData";
            ImportMenuItem.Word = "ImportData";
            ImportMenuItem.Click += mn_Import_Click;
            // 
            // MaximizeMenuItem
            // 
            MaximizeMenuItem.Image = (Image)resources.GetObject("MaximizeMenuItem.Image");
            MaximizeMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            MaximizeMenuItem.Name = "MaximizeMenuItem";
            MaximizeMenuItem.Size = new Size(152, 22);
            MaximizeMenuItem.Text = "Maximize";
            MaximizeMenuItem.Word = "Maximize";
            MaximizeMenuItem.Click += mn_Maxround_Click;
            // 
            // MinimizeMenuItem
            // 
            MinimizeMenuItem.Image = (Image)resources.GetObject("MinimizeMenuItem.Image");
            MinimizeMenuItem.Name = "MinimizeMenuItem";
            MinimizeMenuItem.Size = new Size(152, 22);
            MinimizeMenuItem.Text = "Minimize";
            MinimizeMenuItem.Word = "Minimize";
            MinimizeMenuItem.Click += mn_Main_Muinimize_Click;
            // 
            // HelpMenuItem
            // 
            HelpMenuItem.Image = Resources.Infosamll;
            HelpMenuItem.Name = "HelpMenuItem";
            HelpMenuItem.Size = new Size(152, 22);
            HelpMenuItem.Text = "Help";
            HelpMenuItem.Word = "Help";
            HelpMenuItem.Click += btn_Help_Click;
            // 
            // CustomValuesMenuItem
            // 
            CustomValuesMenuItem.DropDownItems.AddRange(new ToolStripItem[]
            {
                SaveValuesMenuItem,
                LoadValuesMenuItem
            });
            CustomValuesMenuItem.Name = "CustomValuesMenuItem";
            CustomValuesMenuItem.Size = new Size(152, 22);
            CustomValuesMenuItem.Text = "CustomValues";
            CustomValuesMenuItem.Visible = false;
            CustomValuesMenuItem.Word = "CustomValues";
            // 
            // SaveValuesMenuItem
            // 
            SaveValuesMenuItem.Name = "SaveValuesMenuItem";
            SaveValuesMenuItem.Size = new Size(150, 22);
            SaveValuesMenuItem.Text = "SaveValues";
            SaveValuesMenuItem.Word = "SaveValues";
            SaveValuesMenuItem.Click += btn_Export_Click;
            // 
            // LoadValuesMenuItem
            // 
            LoadValuesMenuItem.Name = "LoadValuesMenuItem";
            LoadValuesMenuItem.Size = new Size(150, 22);
            LoadValuesMenuItem.Text = "LoadValues";
            LoadValuesMenuItem.Word = "LoadValues";
            LoadValuesMenuItem.Click += btn_Import_Click;
            // 
            // MnCostomize
            // 
            MnCostomize.Name = "MnCostomize";
            MnCostomize.Size = new Size(152, 22);
            MnCostomize.Text = "Customize";
            MnCostomize.Word = "Customize";
            // 
            // CloseSeparator
            // 
            CloseSeparator.Name = "CloseSeparator";
            CloseSeparator.Size = new Size(149, 6);
            // 
            // CloseMenuItem
            // 
            CloseMenuItem.Image = (Image)resources.GetObject("CloseMenuItem.Image");
            CloseMenuItem.Name = "CloseMenuItem";
            CloseMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
            CloseMenuItem.Size = new Size(152, 22);
            CloseMenuItem.Text = "Close";
            CloseMenuItem.Word = "Close";
            CloseMenuItem.Click += mn_Close_Click;
            // 
            // XtrForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(284, 262);
            Name = "XtrForm";
            RightToLeftLayout = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "XtrForm";
            Load += XtrForm_Load;
            ((ISupportInitialize)Errp).EndInit();
            MyCont.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows MyCont near the cursor in form-relative coordinates. In left-to-right layout, x is
        /// the cursor X minus the form's Left; in right-to-left layout it becomes Left - (cursor X
        /// - Right). Example: Left 100, Right 500 and cursor X 450 give 350 left-to-right and 100 -
        /// (450 - 500) = 150 right-to-left. The y value subtracts Top plus 25, so cursor Y 140 with
        /// Top 100 gives 15.
        /// </summary>
        private void CheckRightToLeft()
        {
            int left = MousePosition.X - Left;
            if (RightToLeft == RightToLeft.Yes)
            {
                int right = Left;
                left = right -
                (Cursor.Position.X - Right);
            }
            MyCont.Show(
                this, left,
                Cursor.Position.Y - (Top + 25)
            );
        }

        private bool myUseMyContextMenu;

        /// <summary>
        ///     <para>
        ///         Set it to true if form have its own context menu strip control.
        ///     </para>
        /// </summary>
        public bool UseMyContextMenu
        {
            get { return myUseMyContextMenu; }
            set { myUseMyContextMenu = value; }
        }

        ///<summary>
        ///    Fires when form done customize style and saved it in database.
        ///</summary>
        public event EventHandler CustomizeStyleSaved
        {
            // Synchronized makes each add and remove lock the form instance, so concurrent
            // subscriptions cannot lose a handler while Delegate.Combine and Remove rebuild the
            // list.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_CustomizeStyleSaved = (EventHandler)Delegate.Combine(m_CustomizeStyleSaved, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_CustomizeStyleSaved = (EventHandler)Delegate.Remove(m_CustomizeStyleSaved, value); }
        }

        ///<summary>
        ///    Fires when form done customize style and Loaded it from database.
        ///</summary>
        public event EventHandler CustomizeStyleLoaded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_CustomizeStyleLoaded = (EventHandler)Delegate.Combine(m_CustomizeStyleLoaded, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_CustomizeStyleLoaded = (EventHandler)Delegate.Remove(m_CustomizeStyleLoaded, value); }
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="XtrForm" /> class.
        /// </summary>
        public XtrForm()
        {
            // InitializeComponent must run first so that MyCont, Errp and the menu items exist.
            // AutoScaleMode is forced to None again after it.
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.None;
            // Empty private handlers make the saved, loaded, will-load, after-paste and
            // window-state delegates non-null, so they are raised later without null checks.
            // m_FormLoaded gets its first handler only in EnsurePrepared.
            m_CustomizeStyleSaved += m_CustomizeStyleSavedEventHandler;
            m_CustomizeStyleLoaded += m_CustomizeStyleLoadedEventHandler;
            m_FormWillBeLoad += m_FormWillBeLoadingEventHandler;
            MyObjects = new FormRelatedObject();
            m_AfterDataPast += m_AfterDataPastEvent;
            // Maximize, minimize and restore all resize the form, so SizeChanged serves as the
            // hook for state changes. WhenSizeIsChanged filters out plain resizes.
            SizeChanged += WhenSizeIsChanged;
            m_WindowsStateChanged += m_WindowsStateChangedEventHandler;
        }

        /// <summary>
        /// Default WindowsStateChanged handler; it repaints the form after each state change.
        /// </summary>
        private void m_WindowsStateChangedEventHandler(object sender, EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        ///     <para>
        ///         Fires whenever the window state of the Form changes.
        ///     </para>
        /// </summary>
        public event EventHandler WindowsStateChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_WindowsStateChanged = (EventHandler)Delegate.Combine(m_WindowsStateChanged, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_WindowsStateChanged = (EventHandler)Delegate.Remove(m_WindowsStateChanged, value); }
        }

        private void WhenSizeIsChanged(object sender, EventArgs e)
        {
            // myWindowsState starts as Normal, so resizing a Normal window raises nothing. Going
            // to Maximized raises the event once, and later SizeChanged calls in the same state do
            // not.
            if (WindowState != myWindowsState)
            {
                myWindowsState = WindowState;
                m_WindowsStateChanged(this, null);
            }
        }

        /// <summary>
        /// The empty handlers below only keep their delegate fields non-null and do no work.
        /// </summary>
        private void m_AfterDataPastEvent(object sender, EventArgs e)
        {
        }

        private void m_FormWillBeLoadingEventHandler(object sender, EventArgs e)
        {
        }

        private void m_CustomizeStyleLoadedEventHandler(object sender, EventArgs e)
        {
        }

        private void m_CustomizeStyleSavedEventHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns a translated term and checks _eTerms first. When the cached value has no text,
        /// ProgramLanguage.Term supplies it and the result is stored under the same key, so a
        /// repeated menu caption is translated once.
        /// </summary>
        internal string Term(string Trm)
        {
            if (_eTerms == null) _eTerms = new TowStringsValueCollection();
            var tss = _eTerms[Trm];
            if (Functions.NoText(tss)) _eTerms[Trm] = tss = ProgramLanguage.Term(Trm);
            return tss;
        }


        /// <summary>
        /// Applies the program-wide look and language: the back color when AutoSetColor is on, an
        /// icon chosen by Statics.ProgramType, text direction from the current language, Tahoma 8.5
        /// as the final font, per-control language preparation, a translated caption and
        /// registration through DatabaseVoids.AddTabViewItem. EnsurePrepared calls it once per
        /// form.
        /// </summary>
        internal void PrepareForm()
        {
            if (AutoSetColor) BackColor = ProgramProperties.StyleFormColor;
            Font = new Font(Font.Name, 8.25F);
            // Sets a shared flag on Voids, so it follows the form prepared most recently; it is
            // true only for FormDataEntryDalratra forms.
            Voids.QueckFindOn = this is FormDataEntryDalratra;
            // Each listed TypeProgram value gets its own icon, and any other type falls back to
            // Icon03.
            switch (Statics.ProgramType)
            {
                case TypeProgram.Xtra:
                    Icon = ProgramIcons.Xtra;
                    break;
                case TypeProgram.Mini_Xtra:
                    Icon = Resources.XtraMini;
                    break;
                case TypeProgram.GarlaTro_Mini:
                    Icon = Resources.Icon05;
                    break;
                case TypeProgram.Qawi:
                    Icon = Resources.Icon06;
                    break;
                default:
                    Icon = Resources.Icon03;
                    break;
            }
            // Direction comes from the language only while RightToLeftLayout is on, as
            // InitializeComponent sets it. A form that turns the layout off keeps its own
            // RightToLeft.
            if (RightToLeftLayout)
            {
                if (ProgramLanguage.CurrentLanguage.IsRightToLeft)
                    RightToLeft = RightToLeft.Yes;
                else RightToLeft = RightToLeft.No;
            }
            AutoScaleMode = AutoScaleMode.None;
            Font = new Font("Tahoma", 8.5f);
            // Only direct children are passed here; any deeper walk is left to
            // Voids.PrepareForLanguage.
            foreach (Control control in Controls)
                Voids.PrepareForLanguage(control, this);
            MyCont.PrepareMe();
            // An empty Word keeps the caption set at design time.
            if (m_Word.Length > 0) Text = ProgramLanguage.Term(m_Word);
            MnCostomize.Visible = m_ShowCostomizeButton;
            // An empty strip is attached when the form has none. MyCont itself is shown separately
            // by CheckRightToLeft.
            if (ContextMenuStrip == null)
                ContextMenuStrip = new ContextMenuStrip();
            DatabaseVoids.AddTabViewItem(this);
        }

        /// <summary>
        /// Prepared is set before any event fires, so a handler that calls ShowMe or EnsurePrepared
        /// again returns at once instead of preparing twice. Order matters: FormWillBeLoad handlers
        /// run before preparation, FormLoaded handlers run after it and may set CancelOpenForm, and
        /// the GotFocus hook is added last, once per form.
        /// </summary>
        internal void EnsurePrepared()
        {
            if (Prepared)
                return;
            Prepared = true;
            // FormStartup is empty, but it makes m_FormLoaded non-null before it is raised a few
            // lines below.
            m_FormLoaded += FormStartup;
            m_FormWillBeLoad(this, null);
            PrepareForm();
            m_FormLoaded(this, new EventArgs());
            GotFocus += ControlsLibraries.XtrForm_GotFocus;
        }

        /// <summary>
        /// Raises FormWillBeLoad on demand, outside EnsurePrepared, so its handlers run again on
        /// each call.
        /// </summary>
        public void AffectFormWillBeLoad()
        {
            m_FormWillBeLoad(this, null);
        }

        /// <summary>
        ///     This mehtod called when want to show form in program framework
        /// </summary>
        public void ShowMe()
        {
            // The overloads all end in ShowMe(bool, Form). The parameterless and Form-only
            // versions pass true, and a missing owner defaults to ProgramEntry.MainForm.
            ShowMe(true);
        }

        public void ShowMe(Form MainForm)
        {
            ShowMe(true, MainForm);
        }

        public void ShowMe(bool AutoLoadOner)
        {
            ShowMe(AutoLoadOner, ProgramEntry.MainForm);
        }

        /// <summary>
        /// When the database is open and the OpenedforminsidetheForm command state is on, another
        /// form with the same Name among ProgramEntry.MainForm's MDI children blocks the open with
        /// a message, even when a different MainForm is passed. Otherwise the form is prepared, and
        /// a handler that set CancelOpenForm makes it close instead of show. The form is shown
        /// owned by MainForm only when AutoLoadOner is true and no owner is set yet.
        /// </summary>
        public void ShowMe(bool AutoLoadOner, Form MainForm)
        {
            if (!DatabaseProperties.DatabaseClosed)
                if (DatabaseProperties.CommandState(@"OpenedforminsidetheForm"))
                {
                    foreach (Form form in ProgramEntry.MainForm.MdiChildren)
                        if (form.Name == Name)
                        {
                            Functions.MsgBox(@"Youcanopenthisformonlyonceatatime");
                            return;
                        }
                }
            EnsurePrepared();
            if (CancelOpenForm)
                Close();
            else
            {
                if (AutoLoadOner && Owner == null)
                    Show(MainForm);
                else Show();
            }
        }

        /// <summary>
        ///     Show form as dialogbox
        /// </summary>
        public void ShowMeAsDialog()
        {
            // Unlike ShowMe, this runs no single-instance check and no CancelOpenForm test. A
            // failing sound is ignored, and DatabaseVoids.CatchAllErrors is set to true before the
            // modal loop starts and is not reset here.
            EnsurePrepared();
            try
            {
                Voids.PlaySound();
            }
            catch
            {
            }
            DatabaseVoids.CatchAllErrors = true;
            ShowDialog();
        }

        private void FormStartup(object sender, EventArgs e)
        {
        }

        /// <summary>
        ///     Windwos Call receipt message
        /// </summary>
        /// <param name="m">Message</param>
        protected override void WndProc(ref Message m)
        {
            // Message 164 never reaches base.WndProc; it opens MyCont at the cursor through
            // CheckRightToLeft. Every other message goes to base, and any exception it throws is
            // discarded, so it does not leave this method.
            if (m.Msg == 164)
            {
                CheckRightToLeft();
            }
            else
            {
                try
                {
                    base.WndProc(ref m);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        ///     <para>
        ///         Get colors by table property.
        ///     </para>
        /// </summary>
        internal void LoadUserStyles()
        {
            // Returns before any style is read when there is no current user, the database is
            // closed or the user is the support account. Single quotes are stripped from Name to
            // form the key, so a form named O'Sale uses OSale. Saved rows are applied to the form
            // and then to each direct child; StyleLoaded is set, and CustomizeStyleLoaded fires
            // with the DataView as sender.
            string FrmKy = Name;
            if (Functions.NoText(Statics.CurrentUser)) return;
            bool SaveInExternal =
            DatabaseProperties.GeneralProperties.GetBoolean("SaveFilesInExternalMdbFile");
            if (DatabaseProperties.DatabaseClosed || Statics.CurrentUser == Statics.SupportName) return;
            FrmKy = FrmKy.Replace("'", "");
            DataTable dt =
            ExternalValues.GetExternalSaveCustomize(
                FrmKy,
                Statics.CurrentUser);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataView dv =
                new DataView(dt);
                LoadCustomize(dv, this, FrmKy, SaveInExternal);
                for (int i = 0; i < Controls.Count; i++) LoadCustomize(dv, Controls[i], FrmKy, SaveInExternal);
                StyleLoaded = true;
                m_CustomizeStyleLoaded(dv, null);
            }
            // Runs even when no style rows were found, so a saved design applies on its own, apart
            // from the per-user style.
            DataTable dti = ExternalValues.GetFormDisignTable(FrmKy + "Form");
            if (dti.Rows.Count > 0)
                CustomizeTools.LoadXtrControl(this, dti, false);
            // Only LoadCustomize changes FoarmWindwoState, so without a saved state row the window
            // keeps its current state.
            if (FoarmWindwoState != FormWindowState.Normal)
                WindowState = FoarmWindwoState;
        }

        /// <summary>
        ///     Load all style of controls in mdb database.
        /// </summary>
        /// <param name="Dv">Table holder</param>
        /// <param name="Cr">Control which need to Load.</param>
        /// <param name="FrmKy">Form key to locate it in database.</param>
        /// <param name="CustomsAreSame">
        ///     The customize is the same when open any form
        ///     if this member setted to true.
        /// </param>
        public void LoadCustomize(DataView Dv, Control Cr, string FrmKy, bool CustomsAreSame)
        {
            // A control whose name holds XtraMdiTabControl at an index above zero is skipped
            // together with its children.
            if (Cr.Name.IndexOf("XtraMdiTabControl") > 0)
                return;
            // Each filter below targets one key in ControlName and reads its value from the Color
            // column. The row named after the control holds a window state as a number, which is
            // converted to FormWindowState and kept for LoadUserStyles.
            Dv.RowFilter = "ControlName='" + Cr.Name + @"'";
            if (Dv.Count > 0)
            {
                FoarmWindwoState = (FormWindowState)(int)Functions.CNumber(Dv[0]["Color"]);
            }
            // A <name>Width row holds "left,width"; for example "10,800" sets this form's Left to
            // 10 and Width to 800. A value with no comma splits into one part and is ignored.
            Dv.RowFilter = "ControlName='" + Cr.Name + @"Width'";
            if (Dv.Count > 0)
            {
                string[] WidthControl;
                string DataWidth = Functions.CString(Dv[0]["Color"]);
                WidthControl = DataWidth.Split(',');
                if (WidthControl.Length > 1)
                {
                    Left = Functions.CInt(WidthControl[0]);
                    Width = Functions.CInt(WidthControl[1]);
                }
            }
            // A <name>Height row works the same way with top and height, so "20,600" gives Top 20
            // and Height 600.
            Dv.RowFilter = "ControlName='" + Cr.Name + @"Height'";
            if (Dv.Count > 0)
            {
                string[] HeightControl;
                string DataHeight = Functions.CString(Dv[0]["Color"]);
                HeightControl = DataHeight.Split(',');
                if (HeightControl.Length > 1)
                {
                    Top = Functions.CInt(HeightControl[0]);
                    Height = Functions.CInt(HeightControl[1]);
                }
            }
            // A control without a Tag takes the default case. The typed cases load
            // their own style and do not recurse. Only the default case walks into children.
            // Toolbars are keyed by FrmKy and the others by Name.
            switch (Convert.ToString(Cr.Tag))
            {
                // The Tag must match the control's type, because each cast throws
                // InvalidCastException otherwise. The typed controls get the form's Name and the
                // CustomsAreSame flag.
                case "Split":
                    {
                        ((ObdavoSplitContainer)Cr).LoadStyle(Name, CustomsAreSame);
                        break;
                    }
                case "ToggleButton":
                    {
                        ((XtrToggleButton)Cr).LoadStyle(Name, CustomsAreSame);
                        break;
                    }
                case "CheckBox":
                    {
                        ((Ribbon.XtrCheckBox)Cr).LoadStyle(Name, CustomsAreSame);
                        break;
                    }
                // CmdBox and ComboBox share the XtrComboBox path.
                case "CmdBox":
                case "ComboBox":
                    {
                        ((XtrComboBox)Cr).LoadStyle(Name, CustomsAreSame);
                        break;
                    }
                case "ImagePresenter":
                    {
                        ((EnterImageData)Cr).LoadStyle(Name, CustomsAreSame);
                        break;
                    }
                case "Toolbar":
                    {
                        ((XtrToolStrip)Cr).LoadStyle(FrmKy, CustomsAreSame);
                        break;
                    }
                default:
                    foreach (Control r in Cr.Controls)
                        LoadCustomize(Dv, r, FrmKy, CustomsAreSame);
                    break;
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; O'Sale
        /// becomes O''Sale, and null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the current user's style. With the external-file setting, the delete removes this
        /// form's rows for all users; otherwise only the current user's rows go. A marker row with
        /// inContext = 1 is inserted when no row for the form remains. SaveControl then writes the
        /// styles, CustomizeStyleSaved fires with the user name as sender, and
        /// ExternalSaveCustomize stores the customization.
        /// </summary>
        private void SaveButtonStyle()
        {
            bool SaveInExternal =
            DatabaseProperties.GeneralProperties.GetBoolean("SaveFilesInExternalMdbFile");
            Functions.ExcuteThis(
                @"DELETE * FROM tb_TabControlColor WHERE iFormName='" + SqlText(Name) + "'" + (SaveInExternal
                ? ""
                : " AND UserName='" + SqlText(Statics.CurrentUser) + "'"));
            if (Functions.GetNumber(@"SELECT Count(ID) FROM tb_TabControlColor WHERE iFormName='" + SqlText(Name) +
                                    "'", DataAccessingType.External) == 0)
                Functions.ExcuteThis(
                    @"Insert into tb_TabControlColor(iFormName,inContext) VALUES ('" +
                    SqlText(Name) + @"',1)");
            DatabaseVoids.SaveControl(this, Name, SaveInExternal);
            m_CustomizeStyleSaved(Statics.CurrentUser, null);
            ExternalValues.ExternalSaveCustomize(Name, Statics.CurrentUser);
        }

        /// <summary>
        /// With the external-file setting, one save already covers every user, so the work goes to
        /// SaveButtonStyle. Otherwise the delete, marker, save, event and external save repeat for
        /// each UserName read from tb_UserLogin, and that user is passed explicitly each time. The
        /// marker count is not filtered by user.
        /// </summary>
        private void SaveSetStyleingDefaults()
        {
            bool SaveInExternal =
            DatabaseProperties.GeneralProperties.GetBoolean("SaveFilesInExternalMdbFile");
            if (SaveInExternal)
                SaveButtonStyle();
            else
            {
                TBReader sr = Functions.GetTBReader(@"select UserName from tb_UserLogin ", DataAccessingType.Main);
                while (sr.Read())
                {
                    Functions.ExcuteThis(
                        @"DELETE * FROM tb_TabControlColor WHERE iFormName='" + SqlText(Name) + "' AND UserName='" +
                        SqlText(sr.GetString(0)) + "'");
                    if (Functions.GetNumber(@"SELECT Count(ID) FROM tb_TabControlColor WHERE iFormName='" +
                                            SqlText(Name) + "'", DataAccessingType.External) == 0)
                        Functions.ExcuteThis(
                            @"Insert into tb_TabControlColor(iFormName,inContext) VALUES ('" +
                            SqlText(Name) + @"',1)");
                    DatabaseVoids.SaveControl(this, Name, sr.GetString(0), false);
                    m_CustomizeStyleSaved(sr.GetString(0), null);
                    ExternalValues.ExternalSaveCustomize(Name, sr.GetString(0));
                }
            }
        }

        /// <summary>
        /// Exceptions raised while closing are discarded, including those thrown by FormClosing
        /// handlers.
        /// </summary>
        private void mn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception)
            {
            }
        }

        private bool myAllowSaveStyle = true;

        /// <summary>
        ///     Allow any form to save its style as gleobal  veriable.
        /// </summary>
        public bool AllowSaveStyle
        {
            get { return myAllowSaveStyle; }
            set { myAllowSaveStyle = value; }
        }

        /// <summary>
        /// Does nothing until ProgramProperties.ProgramLoaded is set, and stops after the hint
        /// title in design mode. AutoSetMinSize copies the size at load into MinimumSize, so the
        /// form cannot shrink below it. Styles load only over an open connection; otherwise the
        /// Style menu is hidden.
        /// </summary>
        private void XtrForm_Load(object sender, EventArgs e)
        {
            if (ProgramProperties.ProgramLoaded)
            {
                EnShwTp.ToolTipTitle = Translator.Term("Hint");
                if (Statics.InDesignMode) return;
                if (AutoSetMinSize) MinimumSize = Size;
                if (Statics.DataConnection.State == ConnectionState.Open)
                {
                    if (LoadStyleOnShow) LoadUserStyles();
                    // The Style menu needs both the global Statics.ChangeFormStyle switch and this
                    // form's AllowSaveStyle.
                    StyleMenuItem.Visible = Statics.ChangeFormStyle && myAllowSaveStyle;
                }
                else
                {
                    StyleMenuItem.Visible = false;
                }
            }
        }

        private void mn_SaveStyle_Click(object sender, EventArgs e)
        {
            SaveButtonStyle();
        }

        private void mn_Save_Click(object sender, EventArgs e)
        {
            SaveSetStyleingDefaults();
        }

        private void mn_Maxround_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        private void mn_Main_Muinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// FoarmWindwoState holds the state read from saved style rows, and myWindowsState is the
        /// last state seen by WhenSizeIsChanged.
        /// </summary>
        private FormWindowState FoarmWindwoState = FormWindowState.Normal;
        private FormWindowState myWindowsState = FormWindowState.Normal;

        /// <summary>
        ///     Stop setting the normal color of form.
        /// </summary>
        public bool AutoSetColor = true;

        /// <summary>
        /// EnsurePrepared sets this before preparation runs; while true, the form is not prepared
        /// again.
        /// </summary>
        public bool Prepared;

        /// <summary>
        /// ShowMe checks this after preparation; when true, the form closes instead of showing.
        /// </summary>
        public bool CancelOpenForm;

        /// <summary>
        /// Read in XtrForm_Load to copy the size at load into MinimumSize.
        /// </summary>
        public bool AutoSetMinSize = true;

        public int LoadCurrenId;

        public string LoadCurrentGuide = "";

        /// <summary>
        /// The font is reset before base.OnLoad raises Load, so XtrForm_Load and any Load handlers
        /// in derived forms see the 8.5-point font in the current family.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Font = new Font(Font.Name, 8.5F);
            base.OnLoad(e);
        }

        /// <summary>
        /// Depth-first walk that stops at the first failure. The Tag string picks the control type,
        /// and a required control with no value gets ShowError and ends the walk with false. Text,
        /// search and combo values fail when empty, and numbers fail when zero, so a required 0
        /// counts as missing. The grid case ignores IsNeeded and shows a tip while the grid is not
        /// ready. Every child is walked whether its Tag matched or not, and each control needs a
        /// non-null Tag for ToString.
        /// </summary>
        private bool AreParntGruopTextNoNull(Control Pa)
        {
            foreach (Control ctrl in Pa.Controls)
            {
                switch (ctrl.Tag.ToString())
                {
                    case @"XtraControls.XtrControl.XtraDataTextBox":
                        if (((EnterTextData)ctrl).IsNeeded)
                        {
                            if (
                            ((EnterTextData)ctrl).Value.Length ==
                            0)
                            {
                                ShowError(ctrl);
                                return false;
                            }
                        }
                        break;
                    case "Elegant.Ui.SpinEdit":
                        if (((EnterNumberData)ctrl).IsNeeded)
                        {
                            if (((EnterNumberData)ctrl).Number == 0)
                            {
                                ShowError(ctrl);
                                return false;
                            }
                        }
                        break;
                    case "EnterData.EnterSearchData":
                        if (((XtrSearchData)ctrl).IsNeeded)
                        {
                            // A search control counts as missing only when it has a SaveInField
                            // and its Value is empty.
                            if (((XtrSearchData)ctrl).SaveInField.Length != 0 && ((XtrSearchData)ctrl).Value.Length == 0)
                            {
                                ShowError(ctrl);
                                return false;
                            }
                        }
                        break;
                    case "ComboBox":
                        if (((XtrDataCombo)ctrl).IsNeeded)
                        {
                            if (((XtrDataCombo)ctrl).Value.NoText())
                            {
                                ShowError(ctrl);
                                return false;
                            }
                        }
                        break;
                    case "XtraControls.XtraControl.XtraSearchData":
                        if (((EnterBySearch)ctrl).IsNeeded)
                        {
                            if (((EnterBySearch)ctrl).Value.Length == 0)
                            {
                                ShowError(ctrl);
                                return false;
                            }
                        }
                        break;
                    case "Dalratra.Controls.EnterData.EnterDataGrid":
                        if (!((EnterDataGrid)ctrl).ReadyToSave)
                        {
                            ShowTip(ctrl, Translator.Term(
                                          "EachcolumnneedsCustomefromTheRightClickmenuToBeginDataEntryInit"));
                            return false;
                        }
                        break;
                }
                if (!AreParntGruopTextNoNull(ctrl))
                    return false;
            }
            return true;
        }

        /// <summary>
        ///     Show error and set focus on control.
        /// </summary>
        /// <param name="Fr">Error control.</param>
        public void ShowError(Elegant.Ui.ControlBase Fr)
        {
            // Focuses the control, sets the ErrorProvider text and starts a background thread that
            // clears it after five seconds. As a background thread, it does not keep the process
            // alive.
            Fr.Focus();
            Errp.SetError(Fr,
                          "ThecontrolYouMentionedisapplicationhere,PleaseputtheRightdatainthiscontrol");
            threadToRunAfterFinishShowError = new Thread(drop);
            threadToRunAfterFinishShowError.IsBackground = true;
            threadToRunAfterFinishShowError.Start();
        }

        /// <summary>
        ///     Show error and set focus on control.
        /// </summary>
        /// <param name="Fr">Error control.</param>
        public void ShowError(Control Fr)
        {
            // Same steps as the Elegant.Ui overload, for plain controls. AreParntGruopTextNoNull
            // reaches this overload because its variables are typed as Control.
            Fr.Focus();
            Errp.SetError(Fr,
                          "ThecontrolYouMentionedisapplicationhere,PleaseputtheRightdatainthiscontrol");
            threadToRunAfterFinishShowError = new Thread(drop);
            threadToRunAfterFinishShowError.IsBackground = true;
            threadToRunAfterFinishShowError.Start();
        }

        /// <summary>
        ///     Check all form child if any needed field is null and  display error msg.
        /// </summary>
        /// <returns>True if  all fild is ready else return false.</returns>
        public bool DataNotReady()
        {
            // Returns true when some required control failed, and that control has already been
            // focused and flagged. False means every check passed.
            return !AreParntGruopTextNoNull(this);
        }


        /// <summary>
        /// Runs on the worker thread: after five seconds it marshals ClearError to the UI thread
        /// with Invoke. If the form is gone by then, the exception Invoke throws is discarded.
        /// </summary>
        private void drop()
        {
            try
            {
                Thread.Sleep(5000);
                MethodInvoker invoker = ClearError;
                Invoke(invoker);
            }
            catch (Exception)
            {
            }
        }

        private void ClearError()
        {
            // Clears every error on the provider, not just the control that was flagged.
            Errp.Clear();
        }

        /// <summary>
        ///     Show as hint tooltip on cotrol.
        /// </summary>
        /// <param name="Cr">This control will have tip.</param>
        /// <param name="Stmnt">The tip.</param>
        public void ShowTip(Control Cr, string Stmnt)
        {
            // Shows the tip at the default position for three seconds.
            ShowTip(Cr, null, Stmnt);
        }

        /// <summary>
        ///     Show as message tip on cotrol.
        /// </summary>
        /// <param name="Cr">This control will have tip.</param>
        /// <param name="Pnt">Point of tip.</param>
        /// <param name="Stmnt">The tip.</param>
        public void ShowTip(Control Cr, Point? Pnt, string Stmnt)
        {
            // A given point is relative to Cr. Both paths keep the balloon for 3000 ms.
            if (Pnt != null)
                EnShwTp.Show(Stmnt, Cr, (Point)Pnt, 3000);
            else EnShwTp.Show(Stmnt, Cr, 3000);
        }

        private string myStyleName = "";

        /// <summary>
        ///     Style name is the name will be save in table with style data.
        ///     <para>Used when you want to form load another form style.</para>
        /// </summary>
        public string StyleName
        {
            // The first get with an empty value copies the current Name and keeps it, so a later
            // rename does not change StyleName. Setting "" makes the next get copy Name again.
            get
            {
                if (myStyleName == "")
                    myStyleName = Name;
                return myStyleName;
            }
            set { myStyleName = value; }
        }

        private void mn_Revision_Click(object sender, EventArgs e)
        {
            // Sets UserStyle to StyleName on every usr_UserList row, with no filter. Then it
            // deletes this form's tb_TabControlColor rows by Usertype, and the second delete
            // narrows to inContext = 1 rows.
            Functions.ExcuteThis(@"UPDATE usr_UserList SET UserStyle='" + SqlText(StyleName) + "'");
            Functions.ExcuteThis(@"DELETE * FROM tb_TabControlColor WHERE Usertype='" + SqlText(Name) + "'");
            Functions.ExcuteThis(@"DELETE * FROM tb_TabControlColor WHERE Usertype='" + SqlText(Name) +
                                 @"' AND inContext=1");
        }

        /// <summary>
        ///     Adds an item to the right click menu.
        /// </summary>
        public void AddCutomItemToMenu(ToolStripItem Im)
        {
            MyCont.Items.Add(Im);
        }

        /// <summary>
        ///     Adds a translated item with an image to the right click menu.
        /// </summary>
        public ToolStripItem AddHeaderMenu(string Trm, Image Img)
        {
            // Term caches the translation, and the item that MyCont creates is returned.
            return MyCont.Items.Add(Term(Trm), Img);
        }

        private void mn_Design_Click(object sender, EventArgs e)
        {
            // Opens FormDesigner with the design text saved in NewColor for this form's DesignKey
            // with inContext = 1, and with the form's Tag as text; Tag must be non-null here.
            new FormDesigner().ShowMe(this, true, Functions.GetString(
                                                  "Select [NewColor] from tb_TabControlColor where DesignKey='" +
                                                  SqlText(Name) + "' AND inContext=1", DataAccessingType.External),
                                      Tag.ToString());
        }

        private void CopyClick(object sender, EventArgs e)
        {
            // Builds HTML from the form through SpHTMLTools and copies its text to the clipboard.
            Voids.CopyTextToClipbourd(SpHTMLTools.GetHTMLFrom(this).ToString());
        }

        private void PastClick(object sender, EventArgs e)
        {
            // Parses the clipboard text with SpHTMLTools and hands the result to
            // DatabaseVoids.PastFromHTML for this form.
            DatabaseVoids.PastFromHTML(this, SpHTMLTools.GetFromString(Clipboard.GetText()));
        }

        public event EventHandler AfterDataPast
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_AfterDataPast = (EventHandler)Delegate.Combine(m_AfterDataPast, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_AfterDataPast = (EventHandler)Delegate.Remove(m_AfterDataPast, value); }
        }

        /// <summary>
        ///     Fires when form done from all loading data.
        /// </summary>
        public event EventHandler FormLoaded
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_FormLoaded = (EventHandler)Delegate.Combine(m_FormLoaded, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_FormLoaded = (EventHandler)Delegate.Remove(m_FormLoaded, value); }
        }

        /// <summary>
        ///     This event is fired before the form is loaded.
        /// </summary>
        public event EventHandler FormWillBeLoad
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { m_FormWillBeLoad = (EventHandler)Delegate.Combine(m_FormWillBeLoad, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { m_FormWillBeLoad = (EventHandler)Delegate.Remove(m_FormWillBeLoad, value); }
        }

        /// <summary>
        ///     Fires when any key down in the form.
        /// </summary>
        public event KeyEventHandler FormKeydown
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { myFormKeydown = (KeyEventHandler)Delegate.Combine(myFormKeydown, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { myFormKeydown = (KeyEventHandler)Delegate.Remove(myFormKeydown, value); }
        }

        public void AffectFormLoaded()
        {
            // Raises FormLoaded directly. Before EnsurePrepared adds FormStartup, the delegate is
            // null unless someone has subscribed, and the call then throws NullReferenceException.
            m_FormLoaded(this, null);
        }

        /// <summary>
        ///     Fires any key hitted.
        /// </summary>
        /// <param name="msg">
        ///     A System.Windows.Forms.Message, passed by reference, that represents the Window
        ///     message to process.
        /// </param>
        /// <param name="keyData">
        ///     One of the System.Windows.Forms.Keys values that represents the key to process.
        /// </param>
        /// <returns>True if the key was processed.</returns>
        protected override bool ProcessCmdKey(ref Message msg, System.Windows.Forms.Keys keyData)
        {
            // Every command key is reported to FormKeydown before normal processing. Setting
            // Handled on the event args does not stop base.ProcessCmdKey.
            if (myFormKeydown != null)
            {
                myFormKeydown(this, new
                                    KeyEventArgs(keyData));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        ///     <para>
        ///         Set data while form is loaded.
        ///     </para>
        /// </summary>
        public void SetPastData()
        {
            // The constructor's empty handler keeps the delegate non-null when nobody has
            // subscribed.
            m_AfterDataPast(this, null);
        }

        private void btn_ExportData_Click(object sender, EventArgs e)
        {
            // Export here and import below both go through SpHTMLTools for this form.
            SpHTMLTools.ExternalExport(this);
        }

        private void mn_Import_Click(object sender, EventArgs e)
        {
            SpHTMLTools.ExternalImport(this);
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            // SaveValues writes this form's values through FormCustomValues, while LoadValues
            // opens a FrmCustomValues window for this form.
            FormCustomValues.SaveValues(this);
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            new FrmCustomValues().ShowMeF(this);
        }

        private void btn_Help_Click(object sender, EventArgs e)
        {
            // Help is keyed by the form's Tag text, which must be non-null.
            Voids.RunHelp(Tag.ToString(), "");
        }

        /// <summary>
        /// Creates a submenu item with only Word and Image set. An index of 0 or more inserts at
        /// that position, and an index past the item count throws ArgumentOutOfRangeException; a
        /// negative index appends.
        /// </summary>
        internal ObdavoToolStripItem CreateMenuItem(ObdavoToolStripItem parent, string word, Image image, int index)
        {
            ObdavoToolStripItem item = new ObdavoToolStripItem();
            item.Word = word;
            item.Image = image;
            if (index >= 0)
            {
                parent.DropDown.Items.Insert(index, item);
            }
            else parent.DropDown.Items.Add(item);
            return item;
        }
    }
}
