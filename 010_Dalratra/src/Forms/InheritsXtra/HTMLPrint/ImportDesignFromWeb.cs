/*
 * A dialog that lists card designs published on the web for each checked program language, shows
 * their preview images, and imports the design the user picks. ShowMe fills the language list,
 * clears a temp folder, fetches each language's listing page and parses it into entries, then
 * shows the dialog modally. On Load a one-second timer downloads the preview files one at a time
 * through the shared Downloader, adding each image to the list once its download has finished. On
 * accept, the chosen design's XML is downloaded and either imported into the form and card named
 * in ShowMe or handed to FileDownloaded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Methods;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.TransparentCrx;
using Dalratra.Forms.Reports;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    public class ImportDesignFromWeb : Dalratra.Controls.Forms.FormOKCancel
    {
        #region Declarations

        private System.ComponentModel.IContainer components = null;
        private ImagesListView imagesListView1;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel xtrTabPanel1;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList xtrAnderControlList1;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl xtrAnderControl1;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes languageChoices;
        private Dalratra.Classes.Methods.Downloader m_Downloader;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButtonAdvanced1;
        /// <summary>
        /// Web folder segment set only by the three-argument ShowMe; when it is non-empty,
        /// DefLocation uses it and accept raises FileDownloaded instead of importing.
        /// </summary>
        private string m_OnLocationName = "";
        /// <summary>
        /// Toda vez que um arquivo é baixado este evento é chamado.
        /// </summary>
        public event StringEventHandler FileDownloaded;
        public bool OnlyDownload = false;
        /// <summary>
        /// Local path of the design file fetched on accept; ShowMe returns it, so it is still empty
        /// if the dialog was closed without a successful accept.
        /// </summary>
        private string m_DownloadedFile = "";
        private string m_FormNameField = "";
        private string m_CardNameField = "";
        private string m_Title = "";
        private Timer m_timerDownloadTime;
        private int m_CountedDownload = 0;
        /// <summary>
        /// Total size reported for the current preview download; it is reset to 0 before each file,
        /// and a preview is listed only if this became positive.
        /// </summary>
        private int m_TotalDownload = 0;
        /// <summary>
        /// Gate for the timer: true means the previous download has completed (or none has
        /// started), so the next tick may move on.
        /// </summary>
        private bool m_ConnectionDone = false;
        /// <summary>
        /// Index of the next entry in m_DownFiles to download; -1 until OpenAndLoad starts the
        /// sequence.
        /// </summary>
        private int m_DownloadFilesCounting = -1;
        /// <summary>
        /// Parsed entries: Value1 title, Value2 design XML address, Value3 preview address, Value4
        /// local preview path (empty until its download starts).
        /// </summary>
        private List<FourStringsValues> m_DownFiles = null;
        /// <summary>
        /// Listing address of the language being read; UpdateList sets it before
        /// TransformsToString, which prefixes every entry address with it.
        /// </summary>
        private string m_SelectedNameLanguage = "";
        /// <summary>
        /// Local temp folder for preview downloads, rebuilt by FillLocation.
        /// </summary>
        private string m_OnLocattion = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing) if (components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #region Designer Generated 
        private void InitializeComponent()
        {

            #region Fields
            components = new System.ComponentModel.Container();
            imagesListView1 = new Dalratra.Controls.TransparentCrx.ImagesListView();
            this.xtrTabPanel1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.xtrAnderControlList1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.xtrAnderControl1 = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            languageChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.m_Downloader = new Dalratra.Classes.Methods.Downloader();
            this.xtrButtonAdvanced1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.xtrTabPanel1.SuspendLayout();
            this.xtrAnderControlList1.SuspendLayout();
            this.xtrAnderControl1.SuspendLayout();
            this.SuspendLayout();
            #endregion

            #region imagesListView1
            imagesListView1.Activation = ItemActivation.OneClick;
            imagesListView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            imagesListView1.AutoSetBackColor = false;
            imagesListView1.BrowseButton = null;
            imagesListView1.FullRowSelect = true;
            imagesListView1.GridLines = true;
            imagesListView1.ImageSize = new System.Drawing.Size(150, 200);
            imagesListView1.Location = new System.Drawing.Point(292, 4);
            imagesListView1.MultiSelect = false;
            imagesListView1.Name = "imagesListView1";
            imagesListView1.OwnerDraw = true;
            imagesListView1.SaveAsLink = false;
            imagesListView1.SaveLocation = "";
            imagesListView1.Size = new System.Drawing.Size(427, 254);
            imagesListView1.TabIndex = 3;
            imagesListView1.TabStop = false;
            imagesListView1.UseCompatibleStateImageBehavior = false;
            #endregion

            #region xtrTabPanel1
            this.xtrTabPanel1.AllowMinimize = true;
            this.xtrTabPanel1.AssociatedSplitter = null;
            this.xtrTabPanel1.AutoSetDock = false;
            this.xtrTabPanel1.BackColor = System.Drawing.SystemColors.Control;
            this.xtrTabPanel1.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold);
            this.xtrTabPanel1.CaptionHeight = 27;
            this.xtrTabPanel1.ChangeOnIconClick = false;
            this.xtrTabPanel1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrTabPanel1.Controls.Add(this.xtrAnderControlList1);
            this.xtrTabPanel1.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.xtrTabPanel1.CustomColors.CaptionCloseIcon = System.Drawing.Color.DimGray;
            this.xtrTabPanel1.CustomColors.CaptionExpandIcon = System.Drawing.Color.DimGray;
            this.xtrTabPanel1.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.xtrTabPanel1.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.xtrTabPanel1.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.xtrTabPanel1.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.xtrTabPanel1.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.xtrTabPanel1.CustomColors.CaptionText = System.Drawing.Color.DimGray;
            this.xtrTabPanel1.CustomColors.CollapsedCaptionText = System.Drawing.Color.DimGray;
            this.xtrTabPanel1.CustomColors.ContentGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.xtrTabPanel1.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.xtrTabPanel1.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.xtrTabPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.xtrTabPanel1.ForeColor = System.Drawing.Color.DimGray;
            this.xtrTabPanel1.Image = null;
            this.xtrTabPanel1.IsExpand = true;
            this.xtrTabPanel1.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.xtrTabPanel1.Location = new System.Drawing.Point(0, 0);
            this.xtrTabPanel1.MinimumSize = new System.Drawing.Size(27, 27);
            this.xtrTabPanel1.Name = "xtrTabPanel1";
            this.xtrTabPanel1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrTabPanel1.ShowExpandIcon = true;
            this.xtrTabPanel1.ShowXPanderPanelProfessionalStyle = true;
            this.xtrTabPanel1.Size = new System.Drawing.Size(286, 312);
            this.xtrTabPanel1.TabIndex = 37;
            this.xtrTabPanel1.Text = "";
            this.xtrTabPanel1.ToolTipTextCloseIcon = null;
            this.xtrTabPanel1.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrTabPanel1.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrTabPanel1.Word = "";
            #endregion

            #region xtrAnderControlList1
            this.xtrAnderControlList1.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.xtrAnderControlList1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControlList1.Controls.Add(this.xtrAnderControl1);
            this.xtrAnderControlList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtrAnderControlList1.GradientBackground = System.Drawing.Color.Empty;
            this.xtrAnderControlList1.Location = new System.Drawing.Point(0, 28);
            this.xtrAnderControlList1.Name = "xtrAnderControlList1";
            this.xtrAnderControlList1.PanelColors = null;
            this.xtrAnderControlList1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControlList1.ShowExpandIcon = true;
            this.xtrAnderControlList1.Size = new System.Drawing.Size(286, 283);
            this.xtrAnderControlList1.TabIndex = 0;
            this.xtrAnderControlList1.Text = "";
            #endregion

            #region xtrAnderControl1
            this.xtrAnderControl1.AllowMinimize = true;
            this.xtrAnderControl1.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.xtrAnderControl1.CaptionHeight = 26;
            this.xtrAnderControl1.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.xtrAnderControl1.Controls.Add(languageChoices);
            this.xtrAnderControl1.CustomColors.BackColor = System.Drawing.Color.White;
            this.xtrAnderControl1.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.xtrAnderControl1.CustomColors.CaptionCloseIcon = System.Drawing.Color.DimGray;
            this.xtrAnderControl1.CustomColors.CaptionExpandIcon = System.Drawing.Color.DimGray;
            this.xtrAnderControl1.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.xtrAnderControl1.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.xtrAnderControl1.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.xtrAnderControl1.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.xtrAnderControl1.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.xtrAnderControl1.CustomColors.CaptionSelectedText = System.Drawing.Color.DimGray;
            this.xtrAnderControl1.CustomColors.CaptionText = System.Drawing.Color.DimGray;
            this.xtrAnderControl1.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.xtrAnderControl1.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.xtrAnderControl1.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.xtrAnderControl1.Expand = true;
            this.xtrAnderControl1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.xtrAnderControl1.ForeColor = System.Drawing.Color.DimGray;
            this.xtrAnderControl1.Image = null;
            this.xtrAnderControl1.IsExpand = true;
            this.xtrAnderControl1.Name = "xtrAnderControl1";
            this.xtrAnderControl1.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.xtrAnderControl1.Size = new System.Drawing.Size(286, 283);
            this.xtrAnderControl1.TabIndex = 2;
            this.xtrAnderControl1.Text = "HTML";
            this.xtrAnderControl1.ToolTipTextCloseIcon = null;
            this.xtrAnderControl1.ToolTipTextExpandIconPanelCollapsed = null;
            this.xtrAnderControl1.ToolTipTextExpandIconPanelExpanded = null;
            this.xtrAnderControl1.Word = "HTML";
            #endregion

            #region languageChoices
            languageChoices.CheckBoxes = true;
            languageChoices.DefaultValue = new string[0];
            languageChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            languageChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            languageChoices.LineAfter = -1;
            languageChoices.LineBefore = -1;
            languageChoices.Location = new System.Drawing.Point(1, 26);
            languageChoices.Name = "stylistedListView1";
            languageChoices.OwnerDraw = true;
            languageChoices.SaveInField = "";
            languageChoices.Size = new System.Drawing.Size(284, 257);
            languageChoices.TabIndex = 36;
            languageChoices.UseCompatibleStateImageBehavior = false;
            languageChoices.Value = "";
            languageChoices.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            languageChoices.View = View.Details;
            #endregion

            #region m_Downloader
            this.m_Downloader.DownloadPath = null;
            this.m_Downloader.FileURL = null;
            this.m_Downloader.LoginPassword = null;
            this.m_Downloader.LoginUsername = null;
            this.m_Downloader.ProxyURL = null;
            #endregion

            #region xtrButtonAdvanced1
            xtrButtonAdvanced1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            xtrButtonAdvanced1.Id = "xtrButtonAdvanced1";
            xtrButtonAdvanced1.Location = new System.Drawing.Point(292, 273);
            xtrButtonAdvanced1.MyCommand = FormCommand.None;
            xtrButtonAdvanced1.Name = "xtrButtonAdvanced1";
            xtrButtonAdvanced1.Size = new System.Drawing.Size(109, 30);
            xtrButtonAdvanced1.TabIndex = 38;
            xtrButtonAdvanced1.Text = "Download";
            xtrButtonAdvanced1.UseVisualStyleBackColor = true;
            xtrButtonAdvanced1.Word = "Download";
            xtrButtonAdvanced1.Click += new System.EventHandler(this.xtrButtonAdvanced1_Click);
            #endregion

            #region ImportFromWeb
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(724, 312);
            this.Controls.Add(xtrButtonAdvanced1);
            this.Controls.Add(this.xtrTabPanel1);
            this.Controls.Add(imagesListView1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "ImportFromWeb";
            this.Text = "Importar Design da Web";
            this.TopMost = true;
            this.Word = "Importar Design da Web";
            this.Load += new System.EventHandler(this.ImportFromWeb_Load);
            this.Controls.SetChildIndex(imagesListView1, 0);
            this.Controls.SetChildIndex(this.xtrTabPanel1, 0);
            this.Controls.SetChildIndex(xtrButtonAdvanced1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            xtrTabPanel1.ResumeLayout(false);
            this.xtrAnderControlList1.ResumeLayout(false);
            this.xtrAnderControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            #endregion
        }
        #endregion
        #endregion

        private string GetProgramName()
        {
            switch (Statics.ProgramType)
            {
                case TypeProgram.Xtra:
                case TypeProgram.Mini_Xtra:
                    return "XtraSEESAMEDESIGN";
                default:
                    return "MiniXtraSEESAMEPLUSDESIGN";
            }
        }

        /// <summary>
        /// Base address of the listing: the program name followed by the custom segment if one was
        /// given, otherwise a folder chosen by program type.
        /// </summary>
        private string DefLocation
        {
            get
            {
                if (!(Functions.NoText(m_OnLocationName))) return GetProgramName() + m_OnLocationName;
                switch (Statics.ProgramType)
                {
                    case TypeProgram.Xtra:
                    case TypeProgram.Mini_Xtra:
                        return GetProgramName() + "Xtra/";
                }

                return GetProgramName() + "MiniXtra/";
            }
        }

        public ImportDesignFromWeb()
        {
            InitializeComponent();

            acceptButton.Enabled = false;
            imagesListView1.SelectedIndexChanged += new System.EventHandler(this.ImagesListView1_SelectedIndexChanged);
            Accepted += new System.ComponentModel.CancelEventHandler(OnAccept_Event);

            // Adds an empty handler so OnAccept_Event can raise the event even when no caller has
            // subscribed.
            if (FileDownloaded == null) FileDownloaded += delegate(string c) { };
            imagesListView1.OwnerDraw = false;
        }

        #region Method_Delegate
       
        private void OnAccept_Event(object c, System.ComponentModel.CancelEventArgs e)
        {
            acceptButton.Enabled = false;
            // Accept is enabled only while an item is selected, so SelectedItems[0] exists here;
            // its Tag holds the entry set in the timer tick.
            FourStringsValues v = ((FourStringsValues)(imagesListView1.SelectedItems[0].Tag));
            m_DownloadedFile = Dalratra.Classes.ProgramValues.DownloadFile(v.Value2);
            if (OnlyDownload == true)
            {
                //Apenas baixa o arquivo sem enviar para nenhum outro lugar
            }
            else if (Functions.NoText(m_DownloadedFile))
            {
                // The download gave no file: accept is re-enabled and closing is cancelled, so the
                // user can retry or pick another design.
                acceptButton.Enabled = true;
                e.Cancel = true;
            }
            else
            {
                Dalratra.Classes.Statics.InsertPosition = 100;
                // Without a custom location the design is imported into the form and card fields
                // passed to ShowMe; otherwise the caller receives the downloaded path through
                // FileDownloaded.
                if (Functions.NoText(m_OnLocationName))
                    ReportsTools.ImportFromFile(m_DownloadedFile,
                                                m_FormNameField, m_CardNameField, XMLFileType.CardDesign);
                else FileDownloaded(m_DownloadedFile);
            }
        }
        private void ImagesListView1_SelectedIndexChanged(object c, System.EventArgs e)
        {
            acceptButton.Enabled = (imagesListView1.SelectedItems.Count > 0);
        }
        #endregion

        /// <summary>
        /// Normalises the custom segment to start and end with a slash, so "cards" and "/cards"
        /// both become "/cards/" before DefLocation appends it.
        /// </summary>
        public string ShowMe(string FrmTp, string CardTp, string CustomMainLocation)
        {
            m_OnLocationName = CustomMainLocation;
            if (!(m_OnLocationName.StartsWith("/"))) m_OnLocationName = "/" + m_OnLocationName;
            if (!(m_OnLocationName.EndsWith("/"))) m_OnLocationName = m_OnLocationName + "/";
            return ShowMe(FrmTp, CardTp);
        }

        public string ShowMe(string FrmTp, string CardTp)
        {
            m_DownFiles = new List<FourStringsValues>();
            m_FormNameField = FrmTp;
            m_CardNameField = CardTp;
    
            // One checkbox per program language; only the current language starts checked, so by
            // default a single listing is fetched.
            foreach (SpLanguage individualLanguage in ProgramLanguage.Items)
                languageChoices.AddChoice(individualLanguage.Key, individualLanguage.ID == ProgramLanguage.CurrentLanguageID, individualLanguage.Name);

            languageChoices.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.languageChoices_ItemChecked);
            FillLocation();
            UpdateList();
            m_timerDownloadTime = new Timer();
            m_timerDownloadTime.Interval = 1000;                         //A cada segundo
            m_timerDownloadTime.Tick += this.m_timerDownloadTime_Tick;   //Toda vez ativar a função 
            m_Downloader.DownloadProgressChanged += m_Downloader_DownloadProgressChanged;
            m_Downloader.DownloadError += m_Downloader_DownloadError;
            m_Downloader.DownloadCompleted += m_Downloader_DownloadCompleted;
            // Blocks until the dialog closes; the accept handler has set m_DownloadedFile by then.
            ShowMeAsDialog();

            return m_DownloadedFile;
        }

        private void FillLocation()
        {
            m_OnLocattion = Path.GetTempPath();
            if (!m_OnLocattion.EndsWith("\\")) m_OnLocattion = m_OnLocattion + "\\";
            // The previous Design folder is deleted first so earlier previews are removed;
            // failures to delete or create it are ignored.
            m_OnLocattion = m_OnLocattion + "/Design/";

            try
            {
                if (Directory.Exists(m_OnLocattion))
                    Directory.Delete(m_OnLocattion, true);
            }
            catch (Exception) { }
            Statics.InsertPosition = 100;
            try
            {
                if (!Directory.Exists(m_OnLocattion))
                    Directory.CreateDirectory(m_OnLocattion);
            }
            catch { }
        }

        private void languageChoices_ItemChecked(object c, ItemCheckedEventArgs e)
        {

        }

        /// <summary>
        /// Called on Load and after the Download button; with no entries it only updates the title,
        /// otherwise it rewinds the index and starts the timer with the gate open so the first tick
        /// begins downloading.
        /// </summary>
        private void OpenAndLoad()
        {
            if (m_DownFiles.Count < 1)
            {
                this.Text = m_Title + " - " + ProgramLanguage.Term("Consultar") + "";
                return;
            }
            this.Text = m_Title + " - " + ProgramLanguage.Term("Design") + " disponíveis: " + m_DownFiles.Count + "";
            m_DownloadFilesCounting = 0;
            m_ConnectionDone = true;
            m_timerDownloadTime.Start();
        }

        private void m_Downloader_DownloadError(object c, DownloadErrorEventArgs e)
        {
        }

        /// <summary>
        /// The only place that reopens the timer gate, so the next file is requested only after the
        /// previous one has completed.
        /// </summary>
        private void m_Downloader_DownloadCompleted(object c, DownloadCompleteEventArgs e)
        {
            m_ConnectionDone = true;
        }

        private void m_Downloader_DownloadProgressChanged(object c, DownloadProgressEventArgs e)
        {
            // Keeps the first reported total above 5 bytes for the current file; later progress
            // events do not change it until the tick resets it to 0.
            if (m_TotalDownload < 5) if (e.TotalBytes > 5) m_TotalDownload = (int)e.TotalBytes;
            m_CountedDownload = (int)e.BytesRead;
        }

        private void m_timerDownloadTime_Tick(object c, System.EventArgs e)
        {
            // Waits while a download is still running; each tick handles at most one finished file
            // and starts at most one new one.
            if (!(m_ConnectionDone)) return;
            //Adiciona a imagem caso o arquivo tenha sido baixado
            if (m_TotalDownload > 0 && m_DownloadFilesCounting > 0)
            {
                // The index has already moved past the finished file, so the entry just downloaded
                // is at index minus one; for example, after the first file the index is 1 and
                // entry 0 is added.
                System.Drawing.Image _userImg = Dalratra.Classes.Functions.GetImageFromLocation(m_DownFiles[m_DownloadFilesCounting - 1].Value4);
                if (_userImg != null)
                {
                    imagesListView1.AddItem(m_DownFiles[m_DownloadFilesCounting - 1].Value1, m_DownFiles[m_DownloadFilesCounting - 1].Value1, _userImg).Node.Tag = m_DownFiles[m_DownloadFilesCounting - 1];
                }
            }

            // After the last file the index equals the count, so that tick adds the final preview
            // and then falls to the else branch and stops the timer.
            if (m_DownloadFilesCounting < m_DownFiles.Count)
            {
                m_ConnectionDone = false;
                m_TotalDownload = 0;
                this.Text = m_Title + " - " + ProgramLanguage.Term("Design") + ": " + (m_DownloadFilesCounting + 1) + "/" + m_DownFiles.Count + "";

                // A name from the current ticks plus the last four characters of the preview
                // address, so an address ending in ".png" is saved as <temp folder><ticks>.png.
                m_Downloader.DownloadPath = GetDownloadPath() + m_DownFiles[m_DownloadFilesCounting].Value3.Substring(m_DownFiles[m_DownloadFilesCounting].Value3.Length - 4);

                // Stores the local path as Value4 so the next tick knows where to load the preview
                // from.
                m_DownFiles[m_DownloadFilesCounting] = new FourStringsValues(m_DownFiles[m_DownloadFilesCounting].Value1, m_DownFiles[m_DownloadFilesCounting].Value2, m_DownFiles[m_DownloadFilesCounting].Value3, m_Downloader.DownloadPath);
                m_Downloader.FileURL = m_DownFiles[m_DownloadFilesCounting].Value3;
                m_DownloadFilesCounting++;
                m_Downloader.TryDownload();
            }
            else
            {
                this.Text = m_Title;
                m_timerDownloadTime.Stop();
            }
        }
        private void ImportFromWeb_Load(object sender, System.EventArgs e)
        {
            // The title set by the designer is kept so progress text can be appended to it and
            // later restored.
            m_Title = this.Text;
            OpenAndLoad();
            this.WindowState = FormWindowState.Maximized;
            this.FormClosed += new FormClosedEventHandler(ImportDesignFromWeb_FormClosed);
        }

        private void ImportDesignFromWeb_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_timerDownloadTime != null) m_timerDownloadTime.Stop();
        }

        //Atualiza toda a lista
        private void UpdateList()
        {
            imagesListView1.ClearItems();
            m_DownFiles.Clear();
            foreach (System.Windows.Forms.ListViewItem individualSelected in languageChoices.CheckedItems)
            {
                // For example, with no custom segment, language text "pt" and form field "Orders",
                // the request address is DefLocation + "pt/Orders/".
                m_SelectedNameLanguage = DefLocation + individualSelected.Text + "/";
                if (!(Functions.NoText(m_FormNameField))) m_SelectedNameLanguage = m_SelectedNameLanguage + m_FormNameField + "/";
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(m_SelectedNameLanguage);
                try
                {
                    // Any request or read failure skips that language, leaving only the entries
                    // already collected from other languages.
                    using(HttpWebResponse webResponse=(HttpWebResponse)webRequest.GetResponse())
                    using (StreamReader reader = new StreamReader(webResponse.GetResponseStream()))
                    m_DownFiles.AddRange(TransformsToString(reader.ReadToEnd()));
                }
                catch (System.Exception) { }
            }
        }

        private string GetDownloadPath()
        {
            // Tick count makes names from separate calls differ; the extension is appended by the
            // caller.
            return m_OnLocattion + DateTime.Now.Ticks;
        }

        private List<FourStringsValues> TransformsToString(string e)
        {
            List<FourStringsValues> va = new List<FourStringsValues>();
            List<string> all_XML = FindAll_XML(e);
            string zTemp, zNamefile, zTitle;
            foreach (string zz in FindOnlyFiles(all_XML, ".xml"))
            {
                zTemp = RemovePathAndExtension(zz);
                // Only XML entries with a matching companion entry are kept; an XML entry without
                // one is dropped.
                zNamefile = Find_Max_XML_Items(zTemp, all_XML, new string[] { ".RandomID_", ".", "RandomID_", "HTML." });
                if (zNamefile.Length > 0)
                {
                    zTitle = Dalratra.Classes.SpHTMLTools.GetStringFromUtfLoc(zTemp);
                    // Value4 stays empty until the timer assigns the local preview path.
                    va.Add(new FourStringsValues(zTitle, m_SelectedNameLanguage + zz, m_SelectedNameLanguage + zNamefile, ""));
                }
            }
            return va;
        }

        private List<string> FindOnlyFiles(List<string> ewr, string jklj)
        {
            // Matches case-insensitively on entries ending with "<font>" followed by the
            // extension, e.g. "<font>.xml".
            jklj = "<font" + ">" + jklj.ToLower();
            List<string> re = new List<string>();
            foreach (string fd in ewr)
                if (fd.ToLower().EndsWith(jklj)) re.Add(fd);

            return re;
        }

        /// <summary>
        /// Drops everything up to the last slash, then cuts at the first "&lt;font&gt;", so
        /// "a/b/Card&lt;font&gt;.xml" becomes "Card".
        /// </summary>
        private string RemovePathAndExtension(string zTemp)
        {
            while (zTemp.IndexOf("/") > -1) zTemp = zTemp.Remove(0, zTemp.IndexOf("/") + 1);
            if (zTemp.IndexOf("<font>") > -1) zTemp = zTemp.Remove(zTemp.IndexOf("<font>"));
            return zTemp;
        }

        /// <summary>
        /// Returns the first entry, in list order, ending in the name, "&lt;font&gt;" and any of
        /// the given suffixes, ignoring case; an empty string means none matched.
        /// </summary>
        private string Find_Max_XML_Items(string zTemp, List<string> allItems, string[] Prepend)
        {
            foreach (string jhg in allItems)
                foreach (string xsee in Prepend)
                    if (jhg.ToLower().EndsWith(zTemp.ToLower() + "<font>" + xsee.ToLower())) return jhg;

            return "";
        }

        private List<string> FindAll_XML(string p)
        {
            string lower = p.ToLower();
            List<string> a = new List<string>();
            int start = lower.IndexOf(">xml");
            int end = 0;
            if (start > -1 && start < lower.Length - 1) end = lower.IndexOf("<li>", start + 1);
            while (start > -1 && end > -1)
            {
                // Takes the text starting nine characters after ">xml" and ending one character
                // before the following "<li>"; with ">xml" at 100 and "<li>" at 150 this is
                // characters 109 to 148.
                string item = p.Substring(start + 9, end - (start + 10));
                if (item.IndexOf("<font>") > -1) a.Add(item);
                // The next search starts at the previous "<li>", so entries are collected in page
                // order; it ends when either marker is not found.
                start = lower.IndexOf(">xml", end);
                if (start > -1 && start < lower.Length - 1) end = lower.IndexOf("<li>", start + 1);
                else end = -1;
            }
            return a;
        }

        /// <summary>
        /// Stops the running sequence, clears the temp folder, and reloads the listings for the
        /// currently checked languages; checking a language alone does nothing, since its handler
        /// is empty.
        /// </summary>
        private void xtrButtonAdvanced1_Click(object sender, System.EventArgs e)
        {
            m_timerDownloadTime.Stop();
            m_Downloader.Stop();
            FillLocation();
            UpdateList();
            OpenAndLoad();
        }
    }
}
