/*
 * Declares the fields of the partial HallReservations form, a subclass of XtraForm whose
 * DefaultEvent attribute names FormReady as the event a designer opens first, and releases its
 * component container when the form is disposed. The fields fall into two groups. The first holds
 * the ribbon, panel, grid, print-preview, paging and status-bar controls. The second holds plain
 * state: load and change flags, text values, a list of ReservationFilter records and delegate
 * fields for events. Only components is handled in Dispose, and its disposal runs before the base
 * form's cleanup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.ForExchangeOut;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Methods;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Inherits
{
    [DefaultEvent("FormReady")]
    public partial class HallReservations : Dalratra.Controls.Forms.XtraForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// The control fields start here; their types come from Dalratra.Controls and Elegant.Ui,
        /// so the behaviour of each control lies in those types, not in this class.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoRibbonTabPage RibbonTab;
        private Elegant.Ui.FormFrameSkinner frameSkinner;
        private Dalratra.Controls.Ribbon.ObdavoApplicationMenu ApplicationMenu;
        private Dalratra.Controls.Ribbon.ObdavoRibbonDropDown ribbonDropDown;
        private Dalratra.Controls.Ribbon.ObdavoApplicationMenuRightPanePopupMenu applicationMenuRightPanePopup;
        private Dalratra.Controls.Ribbon.ObdavoButton printButton;
        private Dalratra.Controls.Ribbon.ObdavoButton closeButton;
        private Elegant.Ui.Separator headerSeparator;
        private Elegant.Ui.Button confirmButton;
        private Dalratra.Controls.Ribbon.ObdavoPanel mainPanel;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList ControlList;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl roomControl;
        private Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl guestControl;
        private Dalratra.Controls.Ribbon.ObdavoPanel filterPanel;
        private Dalratra.Controls.Ribbon.ObdavoPanel contentPanel;
        private Dalratra.Controls.Ribbon.ObdavoButton searchButton;
        /// <summary>
        /// TbConsts is public, unlike most controls here, so code outside the form can reach it
        /// directly; renaming or retyping it changes the form's public surface.
        /// </summary>
        public Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl TbConsts;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes ColumnChecks;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes ServiceCheckBoxes;
        internal Dalratra.Controls.Explorer.StyledCheckBoxes RoomCheckBoxes;
        internal Dalratra.Controls.ViewData.ObdavoReportGrid ReportGrid;
        internal Dalratra.Controls.EnterData.EnterNumberData numberEntry;
        internal Dalratra.Controls.EnterDataXtra.XtrSearchData SearchData;
        internal Dalratra.Controls.EnterDataXtra.XtrDataDate DateInput;
        internal Dalratra.Controls.EnterDataXtra.XtrDataDate endDate;
        private Dalratra.Controls.Ribbon.ObdavoRibbonGroup mainGroup;
        private Dalratra.Controls.Ribbon.ObdavoRibbonGroup reportGroup;
        private Dalratra.Controls.Ribbon.ObdavoButton refreshButton;
        private Dalratra.Controls.ForProgram.TranparentPanel overlayPanel;
        private Elegant.Ui.Button okButton;
        private Elegant.Ui.Button cancelButton;
        private Dalratra.Controls.EnterData.EnterComboData roomCombo;
        private Dalratra.Controls.EnterData.EnterTextData WatermarkSource;
        /// <summary>
        /// PrintView is protected, so classes derived from HallReservations can use it while other
        /// classes cannot.
        /// </summary>
        protected Dalratra.Controls.ViewData.ObdavoPrintReportView PrintView;
        private Dalratra.Controls.Ribbon.ObdavoRibbon Ribbon;
        internal Dalratra.Controls.Ribbon.ObdavoPanel toolPanel;
        private Dalratra.Controls.VSControls.TransparentButton NextPageButton;
        private Dalratra.Controls.Ribbon.ObdavoNumeric PageNumber;
        private Elegant.Ui.TextBox PageText;
        private Dalratra.Controls.VSControls.TransparentButton PreviousPageButton;
        private Dalratra.Controls.Ribbon.ObdavoNumeric ZoomPercent;
        private Dalratra.Controls.Ribbon.ObdavoStatusBar statusBar;
        private Elegant.Ui.StatusBarNotificationsArea notificationsArea;
        private Elegant.Ui.StatusBarPane messagePane;
        private Elegant.Ui.StatusBarControlsArea statusControlsArea;
        private Elegant.Ui.StatusBarPane progressPane;
        public Elegant.Ui.Label titleLabel;
        internal Dalratra.Controls.Ribbon.ObdavoButton helpButton;
        public Dalratra.Controls.Ribbon.ObdavoRibbonGroup RgRefresh;
        internal Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl dateRangeControl;
        internal Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel TabPanel;
        private Dalratra.Controls.VSControls.ObdavoContexMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem;
        internal Elegant.Ui.ProgressBar ExportProgress;
        private Dalratra.Controls.Report.DesignCard.XtrImgButton imageButton;
        private Elegant.Ui.Button LeftButton;
        private Elegant.Ui.Button RightButton;
        private Elegant.Ui.Button saveButton;
        private Elegant.Ui.Button deleteButton;
        private Elegant.Ui.Button addButton;
        private Dalratra.Controls.Ribbon.XtrCheckBox ImageForAllPagesCheck;
        public Dalratra.Controls.Ribbon.ObdavoRibbonGroup obdavoRibbonGroup2;
        private Dalratra.Controls.XtraControls.FontColorChanger FontColorPicker;
        private Dalratra.Controls.XtraControls.BackColorChanger BackColorPicker;
        private Dalratra.Controls.Ribbon.XtrCheckBox ColoredPrintCheck;
        public Dalratra.Controls.Ribbon.ObdavoRibbonTabPage TbReport;
        private System.Windows.Forms.ToolTip toolTip;
        public Dalratra.Controls.Ribbon.ObdavoRibbonGroup obdavoRibbonGroup3;
        private Dalratra.Controls.EnterDataXtra.XtrDataCombo ReportCombo;
        private Dalratra.Controls.ForProgram.TranparentPanel bottomPanel;
        private Dalratra.Controls.Ribbon.ObdavoButton ReportButton;
        private Dalratra.Controls.Ribbon.ObdavoButton editButton;
        /// <summary>
        /// editButton and EditButton are two separate fields because C# identifiers are
        /// case-sensitive; any change must check which one it means.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoButton EditButton;
        private Dalratra.Controls.EnterDataXtra.XtrDataCombo PeriodCombo;
        /// <summary>
        /// Private EventHandler fields like this one hold delegates directly rather than through an
        /// event declaration; while no handler is attached the field is null, and invoking it then
        /// would throw a NullReferenceException.
        /// </summary>
        private System.EventHandler LoadCompleted;
        public int LoadCurrenId;
        public string LoadCurrentGuide;
        /// <summary>
        /// loadThread holds a System.Threading.Thread; WinForms controls may only be touched from
        /// the thread that created them, so work running on another thread must marshal through
        /// Invoke or BeginInvoke to update this form.
        /// </summary>
        private System.Threading.Thread loadThread;
        private bool isLoaded;
        private System.EventHandler formReadyHandler;
        private System.EventHandler changedHandler;
        /// <summary>
        /// ValidateRequested is a CancelEventHandler, so its handlers receive a CancelEventArgs and
        /// can set Cancel to true to ask the raiser to stop the operation.
        /// </summary>
        private System.ComponentModel.CancelEventHandler ValidateRequested;
        /// <summary>
        /// isDirty, isModified, isLoaded, FormLoaded and isBusy are independent flags that all
        /// start false; nothing here derives one from another, so each must be set on its own.
        /// </summary>
        private bool isDirty;
        private bool isBusy;
        private string pendingGuide;
        private System.EventHandler HeaderAdding;
        private string searchText;
        private string reportTitle;
        private bool ComboEnabled;
        /// <summary>
        /// reservationRecords uses the nested type HallReservations.ReservationFilter and, like
        /// every reference-type field here, starts null until assigned, since no field has an
        /// initializer.
        /// </summary>
        private System.Collections.Generic.List<HallReservations.ReservationFilter> reservationRecords;
        private bool FormLoaded;
        private bool isModified;
        private string hallName;
        private string hallCode;
        private string extraField;
        private string phoneNumber;
        private string emailAddress;
        private string postedFieldForEntries;
        private string postedFieldForBills;
        private string comment;
        /// <summary>
        /// movementType starts at the enum's zero value, which is whatever BillMovementType member
        /// equals 0, or an unnamed 0 if none does.
        /// </summary>
        private BillMovementType movementType;
        private bool IsUpdatingCell;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only when disposing is true, meaning Dispose was called
            // explicitly. On the finalizer path they may already be finalized. The null check
            // covers a form whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call always runs, even when disposing is false or components is null, so
            // the form's own handle and resources are still released.
            base.Dispose(disposing);
        }
    }
}
