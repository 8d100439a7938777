/*
 * Provides a base ribbon form for data-entry cards. It exposes the card's key, security, currency
 * and date settings as properties, and declares before and after insert, update and delete events,
 * the cancelable ones carrying CancelEventArgs. When the form loads and the program is marked
 * loaded, it lays out controls and runs PrepareMe, which wires handlers, seeds the default
 * currency and registers the form as a tab item. A guide that fails validation closes the form
 * before FormLoaded fires. LoadCardAth derives the access level and whether saving is allowed, and
 * ArrangeButtons and RefreshPanelLayout place the command buttons relative to the form's current
 * size.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Dalratra;
using Dalratra.Classes;
using Elegant.Ui;
using Elegant.Ui.Samples;
using System.Data.OleDb;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using Dalratra.Forms;
using Dalratra.Forms.Reports;
#endregion
namespace Dalratra.Forms.Inherits
{
    public partial class FormDataEntry : ObdavoRibbonForm
    {
        #region Variables Of The Form
        /// <summary>
        /// When true, MyTypeName reports the current guide instead of the window caption.
        /// </summary>
        public bool TypeIsGuide = false;
        #region MyTypeName
        /// <summary>
        /// Returns CurrentGuide when TypeIsGuide is set, otherwise the form's Text; for example,
        /// with TypeIsGuide false and a caption of "Items" it returns "Items".
        /// </summary>
        public string MyTypeName
        {
            get
            {
                if (TypeIsGuide) return CurrentGuide;
                else return Text;
            }
        }
        #endregion
        #region FormKeyField
        /// <summary>
        /// Empty by default; the property only stores and returns the value, with no checks.
        /// </summary>
        private string formKeyField = "";
        public string FormKeyField
        {
            get { return formKeyField; }
            set { formKeyField = value; }
        }
        #endregion
        private List<Control> linkedControls = new List<Control>();
        #region FormKey
        private string formKey = "";
        public string FormKey
        {
            get { return formKey; }
            set { formKey = value; }
        }
        /// <summary>
        /// LoadCardAth uses this in place of Text when Card_SecurityType is ExternalSource.
        /// </summary>
        public string ExternalType = "";
        #endregion
        #region Event Handlers
        /// <summary>
        /// The constructor subscribes OnLoadCheckAdmin here, so FormDataEntry_Load can invoke the
        /// field directly as long as no caller removes that handler.
        /// </summary>
        private EventHandler formLoaded;
        public event EventHandler FormLoaded
        {
            add { formLoaded += value; }
            remove { formLoaded -= value; }
        }
        private EventHandler deleteFailed;
        public event EventHandler DeleteFailed
        {
            add { deleteFailed += value; }
            remove { deleteFailed -= value; }
        }
        /// <summary>
        /// Cancelable: subscribers receive CancelEventArgs and can set Cancel.
        /// </summary>
        private System.ComponentModel.CancelEventHandler dataWillBeDeleted;
        public event System.ComponentModel.CancelEventHandler DataWillBeDeleted
        {
            add { dataWillBeDeleted += value; }
            remove { dataWillBeDeleted -= value; }
        }
        #endregion
        #region PaymentControl
        internal bool IsChanging;
        private Control paymentControl = null;
        public Control PaymentControl
        {
            get { return paymentControl; }
            set { paymentControl = value; }
        }
        #endregion
        #region PostedControl
        private EnterCheckBoxData activeCheckBox = null;
        public EnterCheckBoxData PostedControl
        {
            get { return activeCheckBox; }
            set { activeCheckBox = value; }
        }
        #endregion
        byte UserLevel = 0;
        internal bool IsSecuredCard;
        #region Variables Of Access Mode
        #region Card_SecurityType
        /// <summary>
        /// Defaults to Other; only ExternalSource changes how LoadCardAth picks the type name.
        /// </summary>
        private CardSecurityType CardSecurity = CardSecurityType.Other;
        public CardSecurityType Card_SecurityType
        {
            get { return CardSecurity; }
            set { CardSecurity = value; }
        }
        #endregion
        #region MySecurityType
        private SecurityType SecurityMode = SecurityType.None;
        public SecurityType MySecurityType
        {
            get { return SecurityMode; }
            set { SecurityMode = value; }
        }
        #endregion
        #region MyAccessLevel
        /// <summary>
        /// Starts as a fresh AccessLevel and is replaced each time LoadCardAth runs.
        /// </summary>
        private AccessLevel accessLevel = new AccessLevel();
        public AccessLevel MyAccessLevel
        {
            get { return accessLevel; }
            set { accessLevel = value; }
        }
        #endregion
        #endregion
        #region Misc Variables
        /// <summary>
        /// Set from DatabaseValues.IsAdminGroup when FormLoaded fires; stays false if the form
        /// closes on a failed guide check, because FormLoaded is never raised then.
        /// </summary>
        bool AllowAnyLevel = false;
        #region DefaultCurrncy
        //this variable is used when a value exists when shoud select a defualt currncy than use programe default from settings
        public string DefaultCurrncy = "";
        #endregion
        #region CardCurrency
        EnterBySearch cardCurrency;
        public EnterBySearch CardCurrency
        {
            get { return cardCurrency; }
            set { cardCurrency = value; }
        }
        #endregion
        #region CardCurrencyRate
        EnterNumberData cardCurrencyRate;
        public EnterNumberData CardCurrencyRate
        {
            get { return cardCurrencyRate; }
            set { cardCurrencyRate = value; }
        }
        #endregion
        #region CardDate
        EnterDateData DateData;
        public EnterDateData CardDate
        {
            get { return DateData; }
            set { DateData = value; }
        }
        #endregion
        #region GuideField
        /// <summary>
        /// Defaults to "Code" until a caller assigns another field name.
        /// </summary>
        private string _GuideField = "Code";
        public string GuideField
        {
            get { return _GuideField; }
            set { _GuideField = value; }
        }
        #endregion
        public int CurrentID = 0;
        #endregion
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components = null;
        private Elegant.Ui.Button button1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripTextBox toolStripTextBox1;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private ObdavoButton btReset;
        private ObdavoButton LockButton;
        private ObdavoButton OkBt;
        internal ObdavoButton buSave;
        private ObdavoToolStrip toolStrip1;
        private ToolStripButton firstButton;
        private ToolStripButton previousButton;
        private ToolStripTextBox positionTextBox;
        private ToolStripButton nextButton;
        private ToolStripButton lastButton;
        private ObdavoPanel obdavoPanel2;
        private ToolStripButton nextButton2;
        private ToolStripButton previousButton2;
        private ToolStripButton firstButton2;
        private ToolStripButton lastButton2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        public EnterComboData MySec;
        public ObdavoButton BtDelete;
        public ContextMenuStrip CntxMv;
        private ObdavoToolStripItem F1HiToolStripMenuItem1;
        internal ObdavoButton addButton;
        private ObdavoToolStripItem F3ToolStripMenuItem1;
        private ObdavoToolStripItem F8ToolStripMenuItem1;
        #endregion

        #region Form New
        /// <summary>
        /// Handlers are wired after InitializeComponent. FormLoaded updates admin rights, and both
        /// resizing and the ready-after-new signal re-place the bottom panel; the recalc and
        /// recalculated hooks point at empty handlers.
        /// </summary>
        public FormDataEntry()
        {
            InitializeComponent();
            #region Event Handlers
            this.FormLoaded += new EventHandler(OnLoadCheckAdmin);
            needToRecalcHandler += new EventHandler(OnCardNumberChanged);
            formReadyAfterNewHandler += new EventHandler(OnRefreshRequested);
            formReCalcedHandler += new EventHandler(OnIdle);
            this.Resize += new EventHandler(OnFormResize);
            #endregion
        }
        private void OnFormResize(object sender, EventArgs e)
        {
            RefreshPanelLayout();
        }
        /// <summary>
        /// Empty; it is attached to formReCalcedHandler in the constructor, so raising that
        /// delegate has no further effect here.
        /// </summary>
        private void OnIdle(object sender, EventArgs e)
        {
        }
        private void OnDataSaved(object sender, EventArgs e)
        {
        }
        private void OnRefreshRequested(object sender, EventArgs e)
        {
            RefreshPanelLayout();
        }
        private void OnCardNumberChanged(object sender, EventArgs e)
        {
        }
        void OnLoadCheckAdmin(object sender, EventArgs e)
        {
            AllowAnyLevel = DatabaseValues.IsAdminGroup;
        }
        private void OnBeforeDataSave(object sender, CancelEventArgs e)
        {
        }
        #endregion
        #region EventHandler FormDataEntry
        #region EventHandler CurrencyEnviroment
        /// <summary>
        /// Each event below keeps its subscribers in a private delegate field through explicit
        /// add/remove accessors, so code in this class can test or invoke that field directly.
        /// </summary>
        private System.ComponentModel.CancelEventHandler dataWillBeInserted;
        public event System.ComponentModel.CancelEventHandler DataWillBeInsert
        {
            add { dataWillBeInserted += value; }
            remove { dataWillBeInserted -= value; }
        }
        private System.ComponentModel.CancelEventHandler dataWillBeUpdated;
        public event System.ComponentModel.CancelEventHandler DataWillBeUpdate
        {
            add { dataWillBeUpdated += value; }
            remove { dataWillBeUpdated -= value; }
        }
        private System.ComponentModel.CancelEventHandler dataRecordNew;
        public event System.ComponentModel.CancelEventHandler DataRecordNew
        {
            add { dataRecordNew += value; }
            remove { dataRecordNew -= value; }
        }
        private System.ComponentModel.CancelEventHandler beforeDataInsert;
        public event System.ComponentModel.CancelEventHandler BeforeDataInsert
        {
            add { beforeDataInsert += value; }
            remove { beforeDataInsert -= value; }
        }
        private System.ComponentModel.CancelEventHandler beforeDataUpdate;
        public event System.ComponentModel.CancelEventHandler BeforeDataUpdate
        {
            add { beforeDataUpdate += value; }
            remove { beforeDataUpdate -= value; }
        }
        private System.ComponentModel.CancelEventHandler beforeDataDelete;
        public event System.ComponentModel.CancelEventHandler BeforeDataDelete
        {
            add { beforeDataDelete += value; }
            remove { beforeDataDelete -= value; }
        }
        private EventHandler afterInsert;
        public event EventHandler DataInsert
        {
            add { afterInsert += value; }
            remove { afterInsert -= value; }
        }
        private EventHandler afterUpdate;
        public event EventHandler DataUpdate
        {
            add { afterUpdate += value; }
            remove { afterUpdate -= value; }
        }
        private EventHandler afterDelete;
        public event EventHandler DataDelete
        {
            add { afterDelete += value; }
            remove { afterDelete -= value; }
        }
        private EventHandler needToRecalcHandler;
        #endregion
        #region Variables FormDataEntry
        private string TableName = "";
        private string IdField = "ID";
        private string SearchCriteria = "";
        /// <summary>
        /// Public and initially empty, so other code can add the grids it wants included.
        /// </summary>
        public List<EnterDataGrid> GridsToSave = new List<EnterDataGrid>();
        List<EnterImageData> imageDataList = new List<EnterImageData>();
        private EventHandler dataInsertSuccessfulyHandler;
        private string cardNumber = "";
        private System.ComponentModel.CancelEventHandler RecordLoading;
        private EventHandler RecordLoaded;
        internal bool isFormReady = false;
        public bool InShowRecord = false;
        private double amountTotal = 0;
        internal bool gridEditEnabled = false;
        private bool ShowMessage = true;
        private EventHandler currencyChanged;
        private EventHandler dataDeletedHandler;
        private List<NumberView> numberViews = new List<NumberView>();
        private EventHandler formReCalcedHandler;
        private EventHandler formReadyAfterNewHandler;
        private FrmPrintCard cardPrintForm;
        #endregion
        #region EventHandler FormDataEntry
        /// <summary>
        /// Layout and PrepareMe run only once ProgramProperties.ProgramLoaded is true, but the
        /// guide check and FormLoaded run in either case.
        /// </summary>
        public void FormDataEntry_Load(object sender, EventArgs e)
        {
            if (ProgramProperties.ProgramLoaded)
            {
                LayoutControls();
                PrepareMe();
            }
            if (CurrentGuide.Length > 0)
            {
                // A non-empty guide that fails ValidateGuide closes the form and returns at once,
                // so FormLoaded subscribers never run for it.
                if (!ValidateGuide(CurrentGuide))
                {
                    this.Close();
                    return;
                }
            }
            // Invoke throws if formLoaded is null; the subscription made in the constructor keeps
            // it set.
            formLoaded.Invoke(sender, e);
        }
        #endregion
        private void AddTheme(string strText, string strTooltip, Image image)
        {
            // Only the display text passes through Translator.Term; the tooltip is used as given.
            Elegant.Ui.Samples.ControlsSample.Theme item = new Elegant.Ui.Samples.ControlsSample.Theme(Translator.Term(strText), strTooltip, image);
            MySec.Add(item);
        }
        #region PrepareMe
        /// <summary>
        /// Returns at once before the program is loaded. Change-data setup and handler attachment
        /// come first, then the currency defaults, then control configuration, and finally
        /// DatabaseVoids.AddTabViewItem registers the form.
        /// </summary>
        public void PrepareMe()
        {
            #region Validation
            if (!ProgramProperties.ProgramLoaded) return;
            #endregion
            Form_NeedToChangeData(this);
            AttachEventHandlers();
            #region DateData
            if (CardCurrency != null)
            {
                // A currency assigned before loading is kept; only an empty DefaultCurrncy takes
                // the database default.
                if (DefaultCurrncy.Length == 0) DefaultCurrncy = DatabaseProperties.DefaultCurrency;
                if (CardCurrencyRate != null)
                {
                    // Currency changes are tracked only when a rate control also exists, because
                    // OnCurrencyValueChanged is attached only in that case.
                    CardCurrency.ValueChanged += new EventHandler(OnCurrencyValueChanged);
                }
                SetDefaultCurrency();
            }
            #endregion
            #region Register Table Crud
            ConfigureControls();
            #endregion
            DatabaseVoids.AddTabViewItem(this);
        }
        #endregion
        /// <summary>
        /// The access level is looked up by the form caption, or by ExternalType for
        /// external-source cards, together with both security settings.
        /// </summary>
        public void LoadCardAth()
        {
            string myType = Text;
            if (Card_SecurityType == CardSecurityType.ExternalSource)
                myType = ExternalType;
            MyAccessLevel = DatabaseValues.CardAccessLevel(myType, Card_SecurityType, MySecurityType);
            // Save stays enabled if either insert right is positive; for example, Inserting 0 and
            // InsertingUnPosted 1 enable it, while 0 and 0 disable it.
            buSave.Enabled = MyAccessLevel.Inserting > 0 || MyAccessLevel.InsertingUnPosted > 0;
        }
        #endregion

        /// <summary>
        /// Moves the command buttons onto obdavoPanel1 and places them from the form's current
        /// Width and Height, so calling it again after a resize places them again.
        /// </summary>
        internal void ArrangeButtons()
        {
            obdavoPanel1.Controls.Add(OkBt);
            obdavoPanel1.Controls.Add(btReset);
            obdavoPanel1.Controls.Add(buSave);
            obdavoPanel1.Controls.Add(BtDelete);
            obdavoPanel1.Controls.Add(LockButton);
            // Adding the buttons to obdavoPanel1 takes them off their previous parent, so bottomPanel
            // is hidden once they have moved.
            obdavoPanel2.Visible = false;

            buSave.Font = new System.Drawing.Font(buSave.Font.Name, 24f);
            buSave.ForeColor = SystemColors.HotTrack;
            buSave.Size = new System.Drawing.Size(200, 90);
            // With Width 1000 and Height 700, buSave sits at (770, 500) and spans to (970, 590);
            // LockButton lands at (770, 595), BtDelete at (895, 595), OkBt at (770, 625) and
            // btReset at (875, 625).
            buSave.Location = new Point(Width - 230, Height - 200);
            LockButton.Location = new Point(Width - 230, Height - 105);
            BtDelete.Location = new Point(Width - 105, Height - 105);
            btReset.Width = 95;
            btReset.Location = new Point(Width - 125, Height - 75);
            OkBt.Width = 95;
            OkBt.Location = new Point(Width - 230, Height - 75);
        }
        /// <summary>
        /// Keeps obdavoPanel2 75 pixels above the form's outer bottom edge; the constructor runs
        /// this on every Resize and on the ready-after-new signal.
        /// </summary>
        private void RefreshPanelLayout()
        {
            obdavoPanel2.Top = Height - 75;
        }
        #region SetSave
        /// <summary>
        /// Overrides whatever LoadCardAth set on buSave, so whichever of the two runs last decides.
        /// </summary>
        internal void SetSaveEnabled(bool c)
        {
            buSave.Enabled = c;
        }
        #endregion

        /// <summary>
        /// Only the save and lock buttons are hidden; delete, reset and OK stay visible.
        /// </summary>
        internal void HideCardButtons()
        {
            buSave.Hide();
            LockButton.Hide();
        }
    }
}
