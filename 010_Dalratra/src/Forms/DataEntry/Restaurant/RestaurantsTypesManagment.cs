/*
 * A data-entry form for one menu record keeps a set of tabs, each holding a Details01Control with
 * a caption, image and layout, in [Restaurant-Types] rows keyed by the form's CurrentGuide.
 * Loading a record clears the tabs and rebuilds them from those rows. Inserting or updating
 * deletes every row for the guide and writes one row per tab button. The constructor subscribes
 * the two tab events before any of this runs, and OnTabAdded must put the detail control first
 * among a new tab's children, because LoadTabs and SaveTabs read it at index 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra;
using Dalratra.Controls;
using Dalratra.Controls.CYDETOR;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using TenTec.Windows.iGridLib;

using BSE.Windows.Forms;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    /// <summary>
    /// ملخص لـ RestaurantsTypesManagment
    /// </summary>
    public partial class RestaurantsTypesManagment : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
	{
		public RestaurantsTypesManagment():base()
		{
            InitializeComponent();
			this.SecurityType = SecurityType.ByAllow;
            // Each save carries BillType "8" in the base form's key set.
            KeysToSave["BillType"] = "8";
            tabMenus.InDesign = true;
            tabMenus.CancelSetleft = false;
            tabMenus.NewTabTerm  = "قائمة جديدة";

            // OnNewTabAdded names the tab's button, and SaveTabs later passes that name to SaveTab
            // as the tab's key.
            this.tabMenus.NewTabAdded += new Dalratra.Controls.Customize.TabEventHandler(this.OnNewTabAdded);

            this.tabMenus.TabAdded += new Dalratra.Controls.Customize.GroupAddedEventHandler(this.OnTabAdded);
		}

        /// <summary>
        /// Doubles single quotes so that a value can sit inside a single-quoted SQL literal, so
        /// O'Neil becomes O''Neil; null passes through unchanged.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void OnFormWillBeLoad(object c, System.EventArgs e)
        {
            // The product grid gets a 125-wide text column and a 100-wide number column,
            // CountDetail, which the designer also sets as the grid's MainField.
            this.gridProducts.AddTextColumn( "Word", "المنتج",  125, true);
            this.gridProducts.AddNumber( "CountDetail" , "العدد" ,false ,100,
				                "", "" ,null, "Text1", 0, "" );
        }

        private void BtnBillPreview_Click(object c, System.EventArgs e)
        {
            // The POS form is named after the current record's guide and prepared before the
            // preview reads it.
            RestaurantPOS frm = new RestaurantPOS();
            frm.Name = this.CurrentGuide;
            frm.EnsurePrepared();
            frm.Text = Dalratra.Classes.DatabaseValues.BillName(this.CurrentGuide);
            Dalratra.Forms.Tools.HTMLPrint.FrmHTMLPrintPreview f = new Dalratra.Forms.Tools.HTMLPrint.FrmHTMLPrintPreview(frm);

            f.ShowMe(frm, CurrentGuide, null);
        }

        private void ClearTabs()
        {
            // Keeps only the first child control and removes every button, then puts back the
            // button that creates new tabs, so the strip starts empty but still usable.
            while (tabMenus.Controls.Count > 1)
                tabMenus.Controls.RemoveAt(tabMenus.Controls.Count - 1);

            while (tabMenus.GetButtons.Count > 0)
                tabMenus.GetButtons.RemoveAt(tabMenus.GetButtons.Count - 1);
            
            tabMenus.AddNewTapButton();
        }

        private void SaveTabs()
        {
            // Saving is delete-then-insert: every stored row for this guide is removed first, so
            // tabs the user deleted leave no rows behind.
            Dalratra.Classes.Functions.ExcuteThis("Delete From Restaurant WHere Type = '"+SqlText(CurrentGuide)+"'");
            Dalratra.Classes.Functions.ExcuteThis("Delete From [Restaurant-Types] Where CancelSetleft = '"+SqlText(CurrentGuide)+"'");
            foreach(System.Windows.Forms.Control c in tabMenus.GetButtons)
            {
                if (c is Dalratra.Controls.Customize.SpToggleButton)
                {
                    System.Windows.Forms.Control ctr=null;
                    // Takes the tab's first child, which OnTabAdded made a Details01Control; a tab
                    // with no page or no children is passed as null.
                    if(((Dalratra.Controls.Customize.SpToggleButton)c).MyControl!=null &&
                        ((Dalratra.Controls.Customize.SpToggleButton)c).MyControl.Controls.Count>0)
                        ctr=((Dalratra.Controls.Customize.SpToggleButton)c).MyControl.Controls[0];
                    this.SaveTab(c.Name,c.Text,(ctr==null?null:(Dalratra.Forms.DataEntry.Custumize.Tools.Details01Control)ctr));
                }
            }
            // Outlet products are copied only when a project is chosen in searchProject.
            if(!searchProject.IsEmpty)
                this.CopyOutletProducts(this.CurrentGuide);
        }

        private void SaveTab(string Typte, string Cap, Dalratra.Forms.DataEntry.Custumize.Tools.Details01Control Dt1)
        {
            // Used as the stored image text when the tab has no picture.
            string v = "0a55d2eab98f4d5198edc658149c57ef";
            if (Dt1.ImageInput.GetImage() != null)
                v=Dalratra.Classes.Functions.ConvertImageToString(Dt1.ImageInput.GetImage(), true);
            // The column list and value array each hold eight entries; the fourth value,
            // CurrentGuide, lines up with CancelSetleft, the column that SaveTabs deletes by and
            // LoadTabs selects on.
            Dalratra.Classes.Functions.InsertValues("Restaurant-Types", "IdFild,NameTable,Word,CancelSetleft,Typte,ID,Rcells,Copy for",
                Dalratra.Classes.Functions.GetStringArray ( "pic/", Typte, "15322", this.CurrentGuide, "Text2", Cap, "Text3", v ) );
			// The tab's layout is written only if its detail control reports a change, so
			// unchanged tabs skip that save.
			if ( Dt1.DataChanged )
				Dalratra.Forms.DataEntry.Custumize.Tools.CustomizeTools.QuickSave ( new Dalratra.Classes.DesignMainValue ( this.Name, 301, Dt1.TxName.Text, Dt1.CurrentControls ), Typte );
        }

        private void LoadTabs()
        {
			Dalratra.Classes.TBReader MyTB = Dalratra.Classes.Functions.GetTBReader("Select * From [Restaurant-Types] where CancelSetleft = '"+SqlText(CurrentGuide)+"'", DataAccessingType.Reader);
			while(MyTB.Read())
			{
				// The cast works because OnTabAdded, raised through AddItem, made the
				// Details01Control the tab's first child.
				Dalratra.Forms.DataEntry.Custumize.Tools.Details01Control cc = ( Dalratra.Forms.DataEntry.Custumize.Tools.Details01Control )(this.tabMenus.AddItem(MyTB.GetString("ID"),MyTB.GetString("Word"),null).MyControl.Controls[0]);
				cc.ImageInput.SetImage(Dalratra.Classes.Functions .CImage (MyTB["Pic1"]));
			}

        }

        private void OnFormLoaded(object c, System.EventArgs e)
        {
            // A stored key shorter than 5 characters falls back to the constant; otherwise it is
            // wrapped, so "ABCDE" becomes "pic/ABCDEpic/".
            string f = DatabaseProperties.GeneralProperties.GetKey("206÷80" );
			if ( f.Length < 5 )
				f = "0a55d2eab98f4d5198edc658149c57ef";
            else
                f = "pic/" + f + "pic/" ;

			// With no % wildcard, this LIKE matches Superiority values equal to f, apart from any
			// _ or % inside f.
			searchProject.SearchCondition = "Superiority like '" + SqlText(f) + "'";

        }

        private void OnTabAdded(Dalratra.Controls.Ribbon.ObdavoGroupBox c)
        {
            Dalratra.Forms.DataEntry.Custumize.Tools.Details01Control cc = new Dalratra.Forms.DataEntry.Custumize.Tools.Details01Control();
            cc.PrepareMe();
            // Links the detail control to the button of the group box that holds it.
            cc.GuideToggle=((Dalratra.Controls.Customize.DsnObdavoGroupBox)c).MyButtom;

            cc.TxName.Text = c.Text;
            c.Controls.Add ( cc );
            cc.Dock =  System.Windows.Forms.DockStyle.Fill;

        }

        private void OnNewTabAdded(Dalratra.Controls.Customize.SpToggleButton c)
        {
            // A fresh id from Maschinen.GetNewId gives each new tab its own key before the tab is
            // first saved.
            c.Name = "" + Dalratra.Classes.Maschinen.GetNewId();
        }
        #region Event

        private void OnDataRecordLoaded(object c, System.EventArgs e)
        {
            // Clearing first keeps tabs from the previous record from mixing with the loaded ones.
            this.ClearTabs();
            this.LoadTabs();
		}

        private void OnDataInserted(object c, System.EventArgs e)
        {
            // Insert and update both rewrite all tab rows for the guide.
            this.SaveTabs();
        }

        private void OnDataUpdated(object c, System.EventArgs e)
        {
            this.SaveTabs();
        }

        private void OnDataRecordNew(object c, System.EventArgs e)
        {
            // A new record starts with only the add-tab button.
            ClearTabs();
        }
        #endregion

        #region Methods
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
            base.Dispose(disposing);
        }

        // تتطلب دعامة المصمم – لا تقم بتعديل
        // الطريقة المعدلة باستخدام محرر التعليمات البرمجية.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RestaurantsTypesManagment));
            this.txtParentMenu = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtWord = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.gridProducts = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.btnBillPreview = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.searchServer = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.tabMenus = new Dalratra.Controls.Customize.SpTabControl();
            this.lblSubMenus = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.tabPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.panelList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.panelSettings = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.lblPrintVia = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblQuickLink = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblSticker = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.panelProducts = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).BeginInit();
            this.tabPanel.SuspendLayout();
            this.panelList.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.panelProducts.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(691, 379);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(597, 379);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(503, 379);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(409, 379);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(315, 379);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(218, 379);
            // 
            // txtParentMenu
            // 
            this.txtParentMenu.CharsList = "";
            this.txtParentMenu.ClearOnNew = true;
            this.txtParentMenu.GuideKey = "RnakField";
            this.txtParentMenu.IsNeeded = true;
            this.txtParentMenu.IsUnique = true;
            this.txtParentMenu.LabelText = "";
            this.txtParentMenu.LabelText = "حفظ القائمة تحت";
            this.txtParentMenu.Location = new System.Drawing.Point(297, 39);
            this.txtParentMenu.MaxLength = 256;
            this.txtParentMenu.Name = "txtParentMenu";
            this.txtParentMenu.RelatedLabel = null;
            this.txtParentMenu.ReserveWord = "";
            this.txtParentMenu.SaveInField = "Superiority";
            this.txtParentMenu.Size = new System.Drawing.Size(377, 21);
            this.txtParentMenu.TabIndex = 38;
            this.txtParentMenu.TextEditorWidth = 278;
            this.txtParentMenu.ValueEquation = "";
            this.txtParentMenu.Word = "حفظ القائمة تحت";
            // 
            // txtWord
            // 
            this.txtWord.CharsList = "";
            this.txtWord.ClearOnNew = true;
            this.txtWord.GuideKey = "TxsField";
            this.txtWord.IsNeeded = false;
            this.txtWord.IsUnique = true;
            this.txtWord.LabelText = "";
            this.txtWord.Location = new System.Drawing.Point(18, 62);
            this.txtWord.MaxLength = 256;
            this.txtWord.Name = "txtWord";
            this.txtWord.RelatedLabel = null;
            this.txtWord.ReserveWord = "";
            this.txtWord.SaveInField = "Word";
            this.txtWord.Size = new System.Drawing.Size(251, 21);
            this.txtWord.TabIndex = 39;
            this.txtWord.TextEditorWidth = 245;
            this.txtWord.ValueEquation = "";
            this.txtWord.Word = "";
            // 
            // gridProducts
            // 
            this.gridProducts.AfectRowSaveEvent = true;
            this.gridProducts.AllowAddRows = false;
            this.gridProducts.AllowDeleteRows = false;
            this.gridProducts.AllowUserToSortData = true;
            this.gridProducts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridProducts.AutoLoadData = true;
            this.gridProducts.AutoSaveData = false;
            this.gridProducts.BackColor = System.Drawing.Color.White;
            this.gridProducts.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Fixed3D;
            this.gridProducts.ClearOnNew = true;
            this.gridProducts.CurrencyField = "";
            this.gridProducts.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridProducts.DefaultCol.Width = 21;
            this.gridProducts.IsNeeded = false;
            this.gridProducts.Location = new System.Drawing.Point(1, 26);
            this.gridProducts.MainField = "CountDetail";
            this.gridProducts.MinRowsCount = 0;
            this.gridProducts.Name = "gridProducts";
            this.gridProducts.NeedToSetChange = true;
            this.gridProducts.ReadOnly = false;
            this.gridProducts.RecordChanges = false;
            this.gridProducts.RecordGuideField = "ID";
            this.gridProducts.SaveinTable = "Restaurant";
            this.gridProducts.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.gridProducts.ShowControlsInAllCells = false;
            this.gridProducts.ShowNumbers = true;
            this.gridProducts.Size = new System.Drawing.Size(283, 292);
            this.gridProducts.TabIndex = 40;
            this.gridProducts.Tag = null;
            this.gridProducts.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.gridProducts.UseProgramStyle = true;
            this.gridProducts.WindowKey = "";
            this.gridProducts.Word = "";
            // 
            // btnBillPreview
            // 
            this.btnBillPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBillPreview.GuideKey = "Text4";
            this.btnBillPreview.Location = new System.Drawing.Point(7, 324);
            this.btnBillPreview.MyCommand = FormCommand.None;
            this.btnBillPreview.Name = "btnBillPreview";
            this.btnBillPreview.Size = new System.Drawing.Size(271, 23);
            this.btnBillPreview.TabIndex = 41;
            this.btnBillPreview.Text = "فاتورة احتساب";
            this.btnBillPreview.Word = "فاتورة احتساب";
            this.btnBillPreview.Click += new System.EventHandler(this.BtnBillPreview_Click);
            // 
            // searchServer
            // 
            this.searchServer.ClearOnNew = true;
            this.searchServer.DefaultValue = "";
            this.searchServer.GuideKey = "السيرفر";
            this.searchServer.IsNeeded = false;
            this.searchServer.IsUnique = false;
            this.searchServer.LabelText = "";
            this.searchServer.Location = new System.Drawing.Point(16, 110);
            this.searchServer.MaxLength = 256;
            this.searchServer.Name = "searchServer";
            this.searchServer.RelatedLabel = null;
            this.searchServer.SaveInField = "Description";
            this.searchServer.SearchAutoType = ICardType.Templates;
            this.searchServer.SearchCondition = "";
            this.searchServer.Size = new System.Drawing.Size(223, 21);
            this.searchServer.TabIndex = 43;
            this.searchServer.Text = "Serv";
            this.searchServer.TextEditorWidth = 217;
            this.searchServer.Value = "";
            this.searchServer.ValueEquation = "";
            this.searchServer.Word = "";
            // 
            // tabMenus
            // 
            this.tabMenus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMenus.Location = new System.Drawing.Point(292, 94);
            this.tabMenus.Name = "tabMenus";
            this.tabMenus.Size = new System.Drawing.Size(486, 276);
            this.tabMenus.TabIndex = 45;
            this.tabMenus.Text = "spTabControl1";
            // 
            // lblSubMenus
            // 
            this.lblSubMenus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubMenus.GuideKey = "Text5";
            this.lblSubMenus.Location = new System.Drawing.Point(297, 66);
            this.lblSubMenus.Name = "lblSubMenus";
            this.lblSubMenus.Size = new System.Drawing.Size(195, 22);
            this.lblSubMenus.TabIndex = 44;
            this.lblSubMenus.Text = "عناون القوائم الفرعية";
            this.lblSubMenus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubMenus.Word = "عناون القوائم الفرعية";
            // 
            // tabPanel
            // 
            this.tabPanel.AllowMinimize = false;
            this.tabPanel.AssociatedSplitter = null;
            this.tabPanel.AutoSetDock = false;
            this.tabPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabPanel.CaptionFont = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPanel.CaptionHeight = 27;
            this.tabPanel.ChangeOnIconClick = false;
            this.tabPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.tabPanel.Controls.Add(this.panelList);
            this.tabPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.tabPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.tabPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.tabPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tabPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
            this.tabPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.tabPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.tabPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.tabPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.tabPanel.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
            this.tabPanel.CustomColors.ContentGradientBegin = System.Drawing.Color.White;
            this.tabPanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tabPanel.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabPanel.ForeColor = System.Drawing.Color.Black;
            this.tabPanel.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.tabPanel.IsExpand = true;
            this.tabPanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabPanel.Location = new System.Drawing.Point(0, 0);
            this.tabPanel.MinimumSize = new System.Drawing.Size(27, 27);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.tabPanel.ShowExpandIcon = true;
            this.tabPanel.ShowXPanderPanelProfessionalStyle = true;
            this.tabPanel.Size = new System.Drawing.Size(286, 409);
            this.tabPanel.TabIndex = 46;
            this.tabPanel.Text = "كل صكوك العمليات";
            this.tabPanel.ToolTipTextCloseIcon = null;
            this.tabPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.tabPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.tabPanel.Word = "كل صكوك العمليات";
            // 
            // panelList
            // 
            this.panelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.panelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.panelList.Controls.Add(this.panelSettings);
            this.panelList.Controls.Add(this.panelProducts);
            this.panelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelList.GradientBackground = System.Drawing.Color.Empty;
            this.panelList.Location = new System.Drawing.Point(0, 28);
            this.panelList.Name = "panelList";
            this.panelList.PanelColors = null;
            this.panelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.panelList.ShowExpandIcon = true;
            this.panelList.Size = new System.Drawing.Size(286, 380);
            this.panelList.TabIndex = 0;
            this.panelList.Text = "Text7";
            // 
            // panelSettings
            // 
            this.panelSettings.AllowMinimize = true;
            this.panelSettings.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelSettings.CaptionHeight = 26;
            this.panelSettings.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.panelSettings.Controls.Add(this.lblPrintVia);
            this.panelSettings.Controls.Add(this.lblQuickLink);
            this.panelSettings.Controls.Add(this.lblSticker);
            this.panelSettings.Controls.Add(this.searchProject);
            this.panelSettings.Controls.Add(this.searchServer);
            this.panelSettings.Controls.Add(this.txtWord);
            this.panelSettings.CustomColors.BackColor = System.Drawing.Color.White;
            this.panelSettings.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.panelSettings.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.panelSettings.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.panelSettings.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.panelSettings.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.panelSettings.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.panelSettings.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.panelSettings.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
            this.panelSettings.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panelSettings.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.panelSettings.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.panelSettings.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.panelSettings.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panelSettings.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panelSettings.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panelSettings.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.panelSettings.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.panelSettings.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panelSettings.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.panelSettings.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonFace;
            this.panelSettings.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelSettings.ForeColor = System.Drawing.Color.Black;
            this.panelSettings.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.panelSettings.IsExpand = false;
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.panelSettings.Size = new System.Drawing.Size(286, 26);
            this.panelSettings.TabIndex = 0;
            this.panelSettings.Text = "عنافضت";
            this.panelSettings.ToolTipTextCloseIcon = null;
            this.panelSettings.ToolTipTextExpandIconPanelCollapsed = null;
            this.panelSettings.ToolTipTextExpandIconPanelExpanded = null;
            this.panelSettings.Word = "عنافضت";
            // 
            // lblPrintVia
            // 
            this.lblPrintVia.GuideKey = ":الطباعة عبر";
            this.lblPrintVia.Location = new System.Drawing.Point(9, 134);
            this.lblPrintVia.Name = "lblPrintVia";
            this.lblPrintVia.Size = new System.Drawing.Size(243, 21);
            this.lblPrintVia.TabIndex = 44;
            this.lblPrintVia.Text = ":الطباعة عبر";
            this.lblPrintVia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrintVia.Word = ":الطباعة عبر";
            // 
            // lblQuickLink
            // 
            this.lblQuickLink.GuideKey = ":ارتباط سريع";
            this.lblQuickLink.Location = new System.Drawing.Point(9, 38);
            this.lblQuickLink.Name = "lblQuickLink";
            this.lblQuickLink.Size = new System.Drawing.Size(243, 21);
            this.lblQuickLink.TabIndex = 44;
            this.lblQuickLink.Text = ":ارتباط سريع";
            this.lblQuickLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblQuickLink.Word = ":ارتباط سريع";
            // 
            // lblSticker
            // 
            this.lblSticker.GuideKey = "الملصق :";
            this.lblSticker.Location = new System.Drawing.Point(9, 86);
            this.lblSticker.Name = "lblSticker";
            this.lblSticker.Size = new System.Drawing.Size(243, 21);
            this.lblSticker.TabIndex = 44;
            this.lblSticker.Text = "الملصق :";
            this.lblSticker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSticker.Word = "الملصق :";
            // 
            // searchProject
            // 
            this.searchProject.ClearOnNew = true;
            this.searchProject.DefaultValue = "";
            this.searchProject.GuideKey = "Text6";
            this.searchProject.IsNeeded = false;
            this.searchProject.IsUnique = false;
            this.searchProject.LabelText = "";
            this.searchProject.Location = new System.Drawing.Point(16, 158);
            this.searchProject.MaxLength = 256;
            this.searchProject.Name = "searchProject";
            this.searchProject.RelatedLabel = null;
            this.searchProject.SaveInField = "Tell";
            this.searchProject.SearchAutoType = ICardType.Projects;
            this.searchProject.SearchCondition = "";
            this.searchProject.Size = new System.Drawing.Size(223, 21);
            this.searchProject.TabIndex = 43;
            this.searchProject.Text = "Serv";
            this.searchProject.TextEditorWidth = 217;
            this.searchProject.Value = "";
            this.searchProject.ValueEquation = "";
            this.searchProject.Word = "";
            // 
            // panelProducts
            // 
            this.panelProducts.AllowMinimize = true;
            this.panelProducts.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelProducts.CaptionHeight = 26;
            this.panelProducts.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.panelProducts.Controls.Add(this.gridProducts);
            this.panelProducts.Controls.Add(this.btnBillPreview);
            this.panelProducts.CustomColors.BackColor = System.Drawing.Color.White;
            this.panelProducts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.panelProducts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.panelProducts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.panelProducts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.panelProducts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.panelProducts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.panelProducts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.panelProducts.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
            this.panelProducts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panelProducts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.panelProducts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.panelProducts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.panelProducts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panelProducts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panelProducts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.panelProducts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.panelProducts.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.panelProducts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.panelProducts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.panelProducts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ButtonFace;
            this.panelProducts.Expand = true;
            this.panelProducts.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelProducts.ForeColor = System.Drawing.Color.Black;
            this.panelProducts.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image2")));
            this.panelProducts.IsExpand = true;
            this.panelProducts.Name = "panelProducts";
            this.panelProducts.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.panelProducts.Size = new System.Drawing.Size(286, 354);
            this.panelProducts.TabIndex = 3;
            this.panelProducts.Text = "ضبيزضيب";
            this.panelProducts.ToolTipTextCloseIcon = null;
            this.panelProducts.ToolTipTextExpandIconPanelCollapsed = null;
            this.panelProducts.ToolTipTextExpandIconPanelExpanded = null;
            this.panelProducts.Word = "ضبيزضيب";
            // 
            // RestaurantsTypesManagment
            // 
            this.AllowSaveStyle = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 409);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.tabMenus);
            this.Controls.Add(this.lblSubMenus);
            this.Controls.Add(this.txtParentMenu);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(803, 448);
            this.Name = "RestaurantsTypesManagment";
            this.SaveInTable = "Restaurant-Types";
            this.Text = "قائمة الطعام";
            this.Word = "قائمة الطعام";
            this.FormWillBeLoad += new System.EventHandler(this.OnFormWillBeLoad);
            this.DataUpdateSuccessfully += new System.EventHandler(this.OnDataUpdated);
            this.DataInsertedSuccessfully += new System.EventHandler(this.OnDataInserted);
            this.DataRecordNew += new System.EventHandler(this.OnDataRecordNew);
            this.DataRecordLoaded += new System.EventHandler(this.OnDataRecordLoaded);
            this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.txtParentMenu, 0);
            this.Controls.SetChildIndex(this.lblSubMenus, 0);
            this.Controls.SetChildIndex(this.tabMenus, 0);
            this.Controls.SetChildIndex(this.tabPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProducts)).EndInit();
            this.tabPanel.ResumeLayout(false);
            this.panelList.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            this.panelProducts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Declares
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtParentMenu;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtWord;
        /// <summary>
        /// Its rows are saved to the Restaurant table; SaveTabs also deletes Restaurant rows whose
        /// Type is the current guide.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid gridProducts;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnBillPreview;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchServer;
        /// <summary>
        /// Its buttons and pages hold the tabs that SaveTabs and LoadTabs persist.
        /// </summary>
        private Dalratra.Controls.Customize.SpTabControl tabMenus;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblSubMenus;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel tabPanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList panelList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl panelSettings;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl panelProducts;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblQuickLink;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblSticker;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblPrintVia;
        /// <summary>
        /// Its emptiness decides whether SaveTabs copies outlet products, and OnFormLoaded sets its
        /// search condition.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData searchProject;
        #endregion

    }
}
