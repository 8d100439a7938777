/*
 * A course data-entry form: it edits a course's number, caption, course center, hall, dates,
 * times, weekdays and lesson count, and shows its students and applicants in two grids. Editing
 * the start date, lesson count, weekdays or course center recomputes the end date through
 * CalculateEndDate. Inserts and updates are blocked unless a weekday is checked and the hall and
 * time pass HasTimeConflict. Grid context menus open related forms. The one kept in childForm
 * keeps focus through a timer and blocks closing this form until it closes.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.Reports.SP.Education;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls;
using Dalratra.Forms;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;
using RowEventHandler = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler;

#endregion

namespace Dalratra.Forms.DataEntry.SP.Education;
/// <summary>
/// Inherits the record lifecycle from FormDataEntryDalratra: CurrentGuide, InShowData,
/// InSetNewRecord, the BeforeData* and DataRecord* events, and ShowTip.
/// </summary>
public class FmCources : FormDataEntryDalratra
{
    private IContainer components;
    private SecurityComboBox CmbSecurity;
    private XtrDataNumber NmbNumber;
    private ObdavoGroupBox GrpDays;
    private XtrSearchData SrhCourseCenter;
    private ObdavoSplitContainer SplitGrids;
    private iGCellStyle cellStyle1;
    private iGColHdrStyle colHdrStyle1;
    private iGCellStyle cellStyle2;
    private XtrDataTime TmTTime;
    private XtrDataNumber NmbLessonsCount;
    private XtrEnterDataGrid GrdStudents;
    private iGCellStyle cellStyle3;
    private iGColHdrStyle colHdrStyle2;
    private iGCellStyle cellStyle4;
    public XtrDataText TxCap;
    public XtrDataDate EDFDate;
    public EnterCheckBoxData DayCheck6;
    public EnterCheckBoxData DayCheck0;
    public EnterCheckBoxData DayCheck1;
    public EnterCheckBoxData DayCheck2;
    public EnterCheckBoxData DayCheck5;
    public EnterCheckBoxData DayCheck4;
    public EnterCheckBoxData DayCheck3;
    public XtrDataDate EDTDate;
    public XtrDataTime TmFTime;
    public XtrSearchData SrhHall;
    public EnterCheckBoxData ChkInPrepare;
    private XtrEnterDataGrid GrdApplicants;
    private XtrButton BtnCustomizeLessons;
    private XtrButton BtnAttendanceView;
    private ObdavoLabel LblToTime;
    private ObdavoLabel LblFromTime;
    private XtrSearchData SrhProject;
    private XtrSearchData SrhBranch;
    /// <summary>
    /// Created empty in the constructor and read only by MnuCourseFirstPayment_Click. A blank
    /// FirstPaymentContraAccount key there makes the contra account fall back to the student's
    /// agent account.
    /// </summary>
    private DataPropertiesCollection courseProperties;
    /// <summary>
    /// Ticks every 1000 ms for the form's lifetime and refocuses childForm while one is open.
    /// </summary>
    private System.Windows.Forms.Timer focusTimer;
    private SingleBond singleBond;
    private FrmBond bondForm;
    /// <summary>
    /// The child form opened from a menu, or null. While it is set, this form refuses to close and
    /// hands focus to it on activation, mouse movement and each timer tick. Each child's FormClosed
    /// handler clears it.
    /// </summary>
    private Form childForm;
    /// <summary>
    /// Set by a user edit of the start date on a loaded record and reset on each record load. With
    /// an existing lesson schedule it makes BeforeDataUpdate ask before saving.
    /// </summary>
    private bool attendanceDateChanged;

    /// <summary>
    /// Adds the grids' context-menu items and attaches the insert check. The update check is
    /// attached later, in FmCources_FormLoaded. The focus timer starts here, before the form is
    /// shown.
    /// </summary>
    public FmCources()
    {
        InitializeComponent();
        courseProperties = new DataPropertiesCollection();
        SecurityCardName = "FmCources";
        KeysToSave["50"] = Str(1394354);
        GrdStudents.AddMenuItem("MnuCheckStudent", Translator.Term("FrmChcekAddingStudent.Empty")).Click += MnuCheckStudent_Click;
        GrdStudents.AddMenuItem("MnuGraduation", ProgramLanguage.Term("GraduateStudentFromCourse")).Click += MnuGraduation_Click;
        GrdStudents.AddMenuItem("MnuWantCourse", Translator.Term("AddCourseToStudent")).Click += MnuWantCourse_Click;
        GrdStudents.AddMenuItem("MnuCourseFirstPayment", Translator.Term("CourseFirstPayment")).Click += MnuCourseFirstPayment_Click;
        // This item sits on the applicants grid, but its Click goes to MnuCourseReceipt_Click,
        // which opens the receipt form.
        GrdApplicants.AddMenuItem("MnuChangeAgent", Translator.Term("EL1ABLOAOB")).Click += MnuCourseReceipt_Click;
        GrdStudents.AddMenuItem("MnuCopyStudentsFromAnotherCource", Translator.Term("CopyStudentsFrom")).Click += MnuCopyStudents_Click;
        GrdStudents.AddMenuItem("MnuGetMark", Translator.Term("CEL1FDBMLA")).Click += MnuGetMark_Click;
        // Both search conditions are built around ChkInPrepare's control name. They differ in the
        // text pieces used and in the final flag.
        AddConditionOnSearch(string.Concat(Str(1394680), ChkInPrepare.Name, Str(418862)), Str(420252), true);
        AddConditionOnSearch(string.Concat(Str(1394680), ChkInPrepare.Name, Str(1394692)), Str(1394700), false);
        BeforeDataInsert += FmCources_BeforeDataInsert;
        focusTimer = new System.Windows.Forms.Timer();
        focusTimer.Interval = 1000;
        focusTimer.Tick += FocusTimer_Tick;
        focusTimer.Enabled = true;
    }

    /// <summary>
    /// Disposes the designer container only when disposing explicitly, then lets the base form
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and lays out the controls and wires their events. Every weekday box and
    /// NmbLessonsCount route changes to end-date recalculation, and GrdStudents.RowLoaded tags and
    /// greys rows. Lifecycle events are hooked on the form itself.
    /// </summary>
    private void InitializeComponent()
    {
        CmbSecurity = new SecurityComboBox();
        NmbNumber = new XtrDataNumber();
        TxCap = new XtrDataText();
        EDFDate = new XtrDataDate();
        GrpDays = new ObdavoGroupBox();
        DayCheck1 = new EnterCheckBoxData();
        DayCheck5 = new EnterCheckBoxData();
        DayCheck6 = new EnterCheckBoxData();
        DayCheck4 = new EnterCheckBoxData();
        DayCheck3 = new EnterCheckBoxData();
        DayCheck2 = new EnterCheckBoxData();
        DayCheck0 = new EnterCheckBoxData();
        SrhCourseCenter = new XtrSearchData();
        SrhHall = new XtrSearchData();
        SplitGrids = new ObdavoSplitContainer();
        GrdStudents = new XtrEnterDataGrid();
        cellStyle3 = new iGCellStyle(true);
        colHdrStyle2 = new iGColHdrStyle(true);
        cellStyle4 = new iGCellStyle(true);
        GrdApplicants = new XtrEnterDataGrid();
        cellStyle1 = new iGCellStyle(true);
        colHdrStyle1 = new iGColHdrStyle(true);
        cellStyle2 = new iGCellStyle(true);
        EDTDate = new XtrDataDate();
        TmFTime = new XtrDataTime();
        LblFromTime = new ObdavoLabel();
        TmTTime = new XtrDataTime();
        LblToTime = new ObdavoLabel();
        NmbLessonsCount = new XtrDataNumber();
        ChkInPrepare = new EnterCheckBoxData();
        BtnCustomizeLessons = new XtrButton();
        BtnAttendanceView = new XtrButton();
        SrhProject = new XtrSearchData();
        SrhBranch = new XtrSearchData();
        ((ISupportInitialize)Errp).BeginInit();
        GrpDays.SuspendLayout();
        SplitGrids.Panel1.SuspendLayout();
        SplitGrids.Panel2.SuspendLayout();
        SplitGrids.SuspendLayout();
        ((ISupportInitialize)GrdStudents).BeginInit();
        ((ISupportInitialize)GrdApplicants).BeginInit();
        SuspendLayout();
        // 
        // BtnClose
        // 
        BtnClose.Location = new Point(707, 502);
        BtnClose.TabIndex = 18;
        // 
        // BtnDelete
        // 
        BtnDelete.Location = new Point(613, 502);
        BtnDelete.TabIndex = 17;
        // 
        // BtnUpdate
        // 
        BtnUpdate.Location = new Point(519, 502);
        BtnUpdate.TabIndex = 16;
        // 
        // BtnNew
        // 
        BtnNew.Location = new Point(425, 502);
        BtnNew.TabIndex = 15;
        // 
        // BtnInsert
        // 
        BtnInsert.Location = new Point(331, 502);
        BtnInsert.TabIndex = 14;
        // 
        // BtnPrint
        // 
        BtnPrint.Location = new Point(187, 501);
        BtnPrint.Size = new Size(135, 23);
        BtnPrint.TabIndex = 13;
        // 
        // CmbSecurity
        // 
        CmbSecurity.DrawMode = DrawMode.Normal;
        CmbSecurity.Editable = false;
        CmbSecurity.EnableSecurity = false;
        CmbSecurity.FormatInfo = null;
        CmbSecurity.FormatString = "";
        CmbSecurity.FormattingEnabled = false;
        CmbSecurity.Id = Str(1392232);
        CmbSecurity.ItemHeight = 23;
        CmbSecurity.KeyName = Str(30994);
        CmbSecurity.LabelText = Str(19754);
        CmbSecurity.Location = new Point(331, 9);
        CmbSecurity.Name = Str(31138);
        CmbSecurity.Size = new Size(191, 21);
        CmbSecurity.Sorted = false;
        CmbSecurity.TabIndex = 47;
        CmbSecurity.TabStop = false;
        CmbSecurity.TextEditorWidth = 127;
        // 
        // NmbNumber
        // 
        NmbNumber.AllowNegative = false;
        NmbNumber.AllowPart = false;
        NmbNumber.AutoNumber = true;
        NmbNumber.CharsList = "";
        NmbNumber.ClearOnNew = true;
        NmbNumber.DefaultValue = 0d;
        NmbNumber.FormatCostom = Str(10162);
        NmbNumber.FormatType = IFormatetype.Custom;
        NmbNumber.Id = Str(1392308);
        NmbNumber.IsNeeded = true;
        NmbNumber.IsUnique = true;
        NmbNumber.KeyName = Str(49756);
        NmbNumber.LabelText = Str(19184);
        NmbNumber.Location = new Point(10, 9);
        NmbNumber.MaxLength = 256;
        NmbNumber.Name = Str(19160);
        NmbNumber.RelatedLabel = null;
        NmbNumber.ReserveWord = "";
        NmbNumber.SaveInField = Str(19160);
        NmbNumber.Size = new Size(183, 21);
        NmbNumber.TabIndex = 0;
        NmbNumber.TextEditorWidth = 108;
        NmbNumber.UseGroupStartNumber = false;
        NmbNumber.Value = 0d;
        NmbNumber.ValueEquation = "";
        NmbNumber.Word = Str(19184);
        // 
        // TxCap
        // 
        TxCap.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        TxCap.CharsList = "";
        TxCap.ClearOnNew = true;
        TxCap.Id = Str(1392384);
        TxCap.IsNeeded = false;
        TxCap.IsUnique = false;
        TxCap.KeyName = Str(49756);
        TxCap.LabelText = Str(13148);
        TxCap.Location = new Point(9, 173);
        TxCap.MaxLength = 256;
        TxCap.MinimumSize = new Size(100, 21);
        TxCap.Name = Str(483008);
        TxCap.RelatedLabel = null;
        TxCap.ReserveWord = "";
        TxCap.SaveInField = Str(7012);
        TxCap.Size = new Size(783, 21);
        TxCap.TabIndex = 11;
        TxCap.TextEditorWidth = 606;
        TxCap.ValueEquation = "";
        TxCap.Word = Str(13148);
        // 
        // EDFDate
        // 
        EDFDate.AllowNullValues = false;
        EDFDate.DateFormat = DateFormats.MinusShort;
        EDFDate.DateType = IDateType.Miladi;
        EDFDate.DateValue = 44274d;
        EDFDate.DefaultValue = new DateTime(0L);
        EDFDate.Id = Str(1392460);
        EDFDate.KeyName = Str(49756);
        EDFDate.LabelText = Str(146546);
        EDFDate.Location = new Point(9, 75);
        EDFDate.MinimumSize = new Size(50, 21);
        EDFDate.Name = Str(117954);
        EDFDate.OnlyDate = false;
        EDFDate.SaveInField = "";
        EDFDate.Size = new Size(184, 21);
        EDFDate.TabIndex = 2;
        EDFDate.Text = Str(1392536);
        EDFDate.TextEditorWidth = 109;
        EDFDate.Value = new DateTime(2021, 3, 21, 0, 0, 0, 0);
        EDFDate.ValueEquation = "";
        EDFDate.Word = Str(146546);
        // 
        // GrpDays
        // 
        GrpDays.BackColor = Color.Transparent;
        GrpDays.Controls.Add(DayCheck1);
        GrpDays.Controls.Add(DayCheck5);
        GrpDays.Controls.Add(DayCheck6);
        GrpDays.Controls.Add(DayCheck4);
        GrpDays.Controls.Add(DayCheck3);
        GrpDays.Controls.Add(DayCheck2);
        GrpDays.Controls.Add(DayCheck0);
        GrpDays.Location = new Point(428, 39);
        GrpDays.Name = Str(44076);
        GrpDays.RelatedControl = null;
        GrpDays.ReplasmentLabel = "";
        GrpDays.Size = new Size(363, 90);
        GrpDays.TabIndex = 5;
        GrpDays.TabStop = false;
        GrpDays.Text = Str(740248);
        GrpDays.Word = Str(740248);
        // 
        // DayCheck1
        // 
        DayCheck1.CommandKey = "";
        DayCheck1.DefaultValue = false;
        DayCheck1.Id = Str(1392558);
        DayCheck1.Location = new Point(105, 16);
        DayCheck1.Name = Str(740336);
        DayCheck1.SaveInField = Str(1069662);
        DayCheck1.Size = new Size(55, 26);
        DayCheck1.TabIndex = 2;
        DayCheck1.Text = Str(146820);
        DayCheck1.Value = 0;
        DayCheck1.Word = Str(146820);
        DayCheck1.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // DayCheck5
        // 
        DayCheck5.CommandKey = "";
        DayCheck5.DefaultValue = false;
        DayCheck5.Id = Str(1392634);
        DayCheck5.Location = new Point(292, 16);
        DayCheck5.Name = Str(740424);
        DayCheck5.SaveInField = Str(1215620);
        DayCheck5.Size = new Size(65, 26);
        DayCheck5.TabIndex = 6;
        DayCheck5.Text = Str(146984);
        DayCheck5.Value = 0;
        DayCheck5.Word = Str(146984);
        DayCheck5.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // DayCheck6
        // 
        DayCheck6.CommandKey = "";
        DayCheck6.DefaultValue = false;
        DayCheck6.Id = Str(1392710);
        DayCheck6.Location = new Point(24, 16);
        DayCheck6.Name = Str(740512);
        DayCheck6.SaveInField = Str(1215460);
        DayCheck6.Size = new Size(61, 26);
        DayCheck6.TabIndex = 0;
        DayCheck6.Text = Str(146740);
        DayCheck6.Value = 0;
        DayCheck6.Word = Str(146740);
        DayCheck6.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // DayCheck4
        // 
        DayCheck4.CommandKey = "";
        DayCheck4.DefaultValue = false;
        DayCheck4.Id = Str(1392786);
        DayCheck4.Location = new Point(198, 54);
        DayCheck4.Name = Str(740600);
        DayCheck4.SaveInField = Str(1215588);
        DayCheck4.Size = new Size(62, 26);
        DayCheck4.TabIndex = 5;
        DayCheck4.Text = Str(146942);
        DayCheck4.Value = 0;
        DayCheck4.Word = Str(146942);
        DayCheck4.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // DayCheck3
        // 
        DayCheck3.CommandKey = "";
        DayCheck3.DefaultValue = false;
        DayCheck3.Id = Str(1392862);
        DayCheck3.Location = new Point(198, 16);
        DayCheck3.Name = Str(740688);
        DayCheck3.SaveInField = Str(1215556);
        DayCheck3.Size = new Size(74, 26);
        DayCheck3.TabIndex = 4;
        DayCheck3.Text = Str(146898);
        DayCheck3.Value = 0;
        DayCheck3.Word = Str(146898);
        DayCheck3.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // DayCheck2
        // 
        DayCheck2.CommandKey = "";
        DayCheck2.DefaultValue = false;
        DayCheck2.Id = Str(1392938);
        DayCheck2.Location = new Point(105, 54);
        DayCheck2.Name = Str(740776);
        DayCheck2.SaveInField = Str(1215524);
        DayCheck2.Size = new Size(58, 26);
        DayCheck2.TabIndex = 3;
        DayCheck2.Text = Str(146858);
        DayCheck2.Value = 0;
        DayCheck2.Word = Str(146858);
        DayCheck2.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // DayCheck0
        // 
        DayCheck0.CommandKey = "";
        DayCheck0.DefaultValue = false;
        DayCheck0.Id = Str(1393014);
        DayCheck0.Location = new Point(24, 54);
        DayCheck0.Name = Str(740864);
        DayCheck0.SaveInField = Str(1215492);
        DayCheck0.Size = new Size(53, 26);
        DayCheck0.TabIndex = 1;
        DayCheck0.Text = Str(146782);
        DayCheck0.Value = 0;
        DayCheck0.Word = Str(146782);
        DayCheck0.CheckedChanged += DayCheck_CheckedChanged;
        // 
        // SrhCourseCenter
        // 
        SrhCourseCenter.ClearOnNew = true;
        SrhCourseCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
        SrhCourseCenter.DefaultValue = "";
        SrhCourseCenter.Id = Str(1393090);
        SrhCourseCenter.IsNeeded = true;
        SrhCourseCenter.IsUnique = false;
        SrhCourseCenter.KeyName = Str(49756);
        SrhCourseCenter.LabelText = Str(87694);
        SrhCourseCenter.Location = new Point(10, 42);
        SrhCourseCenter.MaxLength = 256;
        SrhCourseCenter.Name = Str(1071220);
        SrhCourseCenter.RelatedLabel = null;
        SrhCourseCenter.SaveInField = Str(1071242);
        SrhCourseCenter.SearchAutoType = ICardType.CostCenters;
        SrhCourseCenter.SearchCondition = "";
        SrhCourseCenter.Size = new Size(370, 21);
        SrhCourseCenter.TabIndex = 1;
        SrhCourseCenter.Text = Str(8186);
        SrhCourseCenter.TextEditorWidth = 295;
        SrhCourseCenter.Value = "";
        SrhCourseCenter.ValueEquation = "";
        SrhCourseCenter.Word = Str(87694);
        // 
        // SrhHall
        // 
        SrhHall.ClearOnNew = true;
        SrhHall.CostomFilter = CustomSecurityFilter.NeedToSet;
        SrhHall.DefaultValue = "";
        SrhHall.Id = Str(1393166);
        SrhHall.IsNeeded = true;
        SrhHall.IsUnique = false;
        SrhHall.KeyName = Str(49756);
        SrhHall.LabelText = Str(1212152);
        SrhHall.Location = new Point(10, 108);
        SrhHall.MaxLength = 256;
        SrhHall.Name = Str(1212164);
        SrhHall.RelatedLabel = null;
        SrhHall.SaveInField = Str(87710);
        SrhHall.SearchAutoType = ICardType.EducaionHalls;
        SrhHall.SearchCondition = Str(1212182);
        SrhHall.Size = new Size(370, 21);
        SrhHall.TabIndex = 4;
        SrhHall.Text = Str(8186);
        SrhHall.TextEditorWidth = 295;
        SrhHall.Value = "";
        SrhHall.ValueEquation = "";
        SrhHall.Word = Str(1212152);
        // 
        // SplitGrids
        // 
        SplitGrids.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        SplitGrids.BackColor = Color.Transparent;
        SplitGrids.Location = new Point(10, 203);
        SplitGrids.Name = Str(5028);
        SplitGrids.Orientation = Orientation.Horizontal;
        SplitGrids.Panel1.Controls.Add(GrdStudents);
        SplitGrids.Panel1Word = "";
        SplitGrids.Panel2.Controls.Add(GrdApplicants);
        SplitGrids.Panel2Word = "";
        SplitGrids.Size = new Size(784, 263);
        SplitGrids.SplitterDistance = 160;
        SplitGrids.TabIndex = 12;
        // 
        // GrdStudents
        // 
        GrdStudents.AfectRowSaveEvent = true;
        GrdStudents.AllowAddRows = false;
        GrdStudents.AllowDeleteRows = true;
        GrdStudents.AllowUserToSortData = true;
        GrdStudents.AutoLoadData = true;
        GrdStudents.AutoSaveData = false;
        GrdStudents.BackColor = SystemColors.Window;
        GrdStudents.BorderStyle = iGBorderStyle.Standard;
        GrdStudents.ClearOnNew = true;
        GrdStudents.CurrencyField = "";
        GrdStudents.DefaultCol.CellStyle = cellStyle3;
        GrdStudents.DefaultCol.ColHdrStyle = colHdrStyle2;
        GrdStudents.Dock = DockStyle.Fill;
        GrdStudents.ForeColor = SystemColors.WindowText;
        GrdStudents.Header.Height = 20;
        GrdStudents.IsNeeded = false;
        GrdStudents.Location = new Point(0, 0);
        GrdStudents.MainField = Str(87710);
        GrdStudents.MinRowsCount = 100;
        GrdStudents.Name = Str(1393242);
        GrdStudents.NeedToSetChange = true;
        GrdStudents.NeedToSum = false;
        GrdStudents.NeedToTranslate = false;
        GrdStudents.ReadOnly = true;
        GrdStudents.RecordGuideField = Str(6330);
        GrdStudents.RowTextCol.CellStyle = cellStyle4;
        GrdStudents.SaveinTable = Str(1393254);
        GrdStudents.SelectionMode = iGSelectionMode.MultiExtended;
        GrdStudents.ShowControlsInAllCells = false;
        GrdStudents.ShowNumbers = true;
        GrdStudents.Size = new Size(784, 160);
        GrdStudents.TabIndex = 0;
        GrdStudents.TreeCol = null;
        GrdStudents.TreeLines.Color = SystemColors.WindowText;
        GrdStudents.UseProgramStyle = true;
        GrdStudents.WindowKey = "";
        GrdStudents.Word = "";
        GrdStudents.RowLoaded += new RowEventHandler(GrdStudents_RowLoaded);
        // 
        // GrdApplicants
        // 
        GrdApplicants.AfectRowSaveEvent = true;
        GrdApplicants.AllowAddRows = false;
        GrdApplicants.AllowDeleteRows = true;
        GrdApplicants.AllowUserToSortData = true;
        GrdApplicants.AutoLoadData = true;
        GrdApplicants.AutoSaveData = false;
        GrdApplicants.BackColor = SystemColors.Window;
        GrdApplicants.BorderStyle = iGBorderStyle.Standard;
        GrdApplicants.ClearOnNew = true;
        GrdApplicants.CurrencyField = "";
        GrdApplicants.DefaultCol.CellStyle = cellStyle3;
        GrdApplicants.DefaultCol.ColHdrStyle = colHdrStyle2;
        GrdApplicants.Dock = DockStyle.Fill;
        GrdApplicants.ForeColor = SystemColors.WindowText;
        GrdApplicants.Header.Height = 20;
        GrdApplicants.IsNeeded = false;
        GrdApplicants.Location = new Point(0, 0);
        GrdApplicants.MainField = Str(87710);
        GrdApplicants.MinRowsCount = 100;
        GrdApplicants.Name = Str(1393270);
        GrdApplicants.NeedToSetChange = true;
        GrdApplicants.NeedToSum = false;
        GrdApplicants.NeedToTranslate = false;
        GrdApplicants.ReadOnly = true;
        GrdApplicants.RecordGuideField = Str(6330);
        GrdApplicants.RowTextCol.CellStyle = cellStyle4;
        GrdApplicants.SaveinTable = Str(1393280);
        GrdApplicants.SelectionMode = iGSelectionMode.MultiExtended;
        GrdApplicants.ShowControlsInAllCells = false;
        GrdApplicants.ShowNumbers = true;
        GrdApplicants.Size = new Size(784, 99);
        GrdApplicants.TabIndex = 1;
        GrdApplicants.TreeCol = null;
        GrdApplicants.TreeLines.Color = SystemColors.WindowText;
        GrdApplicants.UseProgramStyle = true;
        GrdApplicants.WindowKey = "";
        GrdApplicants.Word = "";
        // 
        // EDTDate
        // 
        EDTDate.AllowNullValues = false;
        EDTDate.DateFormat = DateFormats.MinusShort;
        EDTDate.DateType = IDateType.Miladi;
        EDTDate.DateValue = 44274d;
        EDTDate.DefaultValue = new DateTime(0L);
        EDTDate.Id = Str(1393296);
        EDTDate.KeyName = Str(49756);
        EDTDate.LabelText = Str(333448);
        EDTDate.Location = new Point(222, 75);
        EDTDate.MinimumSize = new Size(50, 21);
        EDTDate.Name = Str(908946);
        EDTDate.OnlyDate = false;
        EDTDate.SaveInField = "";
        EDTDate.Size = new Size(184, 21);
        EDTDate.TabIndex = 6;
        EDTDate.Text = Str(1392536);
        EDTDate.TextEditorWidth = 109;
        EDTDate.Value = new DateTime(2021, 3, 21, 0, 0, 0, 0);
        EDTDate.ValueEquation = "";
        EDTDate.Word = Str(333448);
        // 
        // TmFTime
        // 
        TmFTime.AllowNull = true;
        TmFTime.DateValue = 2.31482e-06;
        TmFTime.Id = Str(1393372);
        TmFTime.IsNeeded = true;
        TmFTime.LabelText = "";
        TmFTime.Location = new Point(506, 140);
        TmFTime.MyLabel = LblFromTime;
        TmFTime.Name = Str(1216542);
        TmFTime.RelatedDateValue = EDFDate;
        TmFTime.SaveInField = Str(325182);
        TmFTime.Size = new Size(107, 21);
        TmFTime.TabIndex = 10;
        TmFTime.TextEditorWidth = 101;
        TmFTime.Value = null;
        TmFTime.ValueEquation = "";
        TmFTime.ValueNumber = 0d;
        TmFTime.View12Hours = true;
        TmFTime.ViewSeconds = false;
        TmFTime.Word = "";
        // 
        // LblFromTime
        // 
        LblFromTime.Id = Str(1393448);
        LblFromTime.Location = new Point(428, 142);
        LblFromTime.Name = Str(44392);
        LblFromTime.Size = new Size(77, 18);
        LblFromTime.TabIndex = 52;
        LblFromTime.Text = Str(1393524);
        LblFromTime.Word = Str(1393524);
        // 
        // TmTTime
        // 
        TmTTime.AllowNull = true;
        TmTTime.DateValue = 2.31482e-06;
        TmTTime.Id = Str(1393548);
        TmTTime.IsNeeded = true;
        TmTTime.LabelText = "";
        TmTTime.Location = new Point(283, 140);
        TmTTime.MyLabel = LblToTime;
        TmTTime.Name = Str(162154);
        TmTTime.RelatedDateValue = EDTDate;
        TmTTime.RightToLeft = RightToLeft.No;
        TmTTime.SaveInField = Str(86222);
        TmTTime.Size = new Size(123, 21);
        TmTTime.TabIndex = 8;
        TmTTime.TextEditorWidth = 117;
        TmTTime.Value = null;
        TmTTime.ValueEquation = "";
        TmTTime.ValueNumber = 0d;
        TmTTime.View12Hours = false;
        TmTTime.ViewSeconds = false;
        TmTTime.Word = "";
        // 
        // LblToTime
        // 
        LblToTime.Id = Str(1393624);
        LblToTime.Location = new Point(204, 142);
        LblToTime.Name = Str(3590);
        LblToTime.Size = new Size(69, 17);
        LblToTime.TabIndex = 51;
        LblToTime.Text = Str(1393700);
        LblToTime.Word = Str(1393700);
        // 
        // NmbLessonsCount
        // 
        NmbLessonsCount.AllowNegative = false;
        NmbLessonsCount.AllowPart = false;
        NmbLessonsCount.AutoNumber = false;
        NmbLessonsCount.CharsList = "";
        NmbLessonsCount.ClearOnNew = true;
        NmbLessonsCount.DefaultValue = 0d;
        NmbLessonsCount.FormatCostom = Str(10162);
        NmbLessonsCount.FormatType = IFormatetype.Custom;
        NmbLessonsCount.Id = Str(1393726);
        NmbLessonsCount.IsNeeded = false;
        NmbLessonsCount.IsUnique = false;
        NmbLessonsCount.KeyName = Str(49756);
        NmbLessonsCount.LabelText = Str(1326744);
        NmbLessonsCount.Location = new Point(10, 140);
        NmbLessonsCount.MaxLength = 256;
        NmbLessonsCount.Name = Str(1393802);
        NmbLessonsCount.RelatedLabel = null;
        NmbLessonsCount.ReserveWord = "";
        NmbLessonsCount.SaveInField = Str(8452);
        NmbLessonsCount.Size = new Size(183, 21);
        NmbLessonsCount.TabIndex = 3;
        NmbLessonsCount.TextEditorWidth = 108;
        NmbLessonsCount.UseGroupStartNumber = false;
        NmbLessonsCount.Value = 0d;
        NmbLessonsCount.ValueEquation = "";
        NmbLessonsCount.Word = Str(1326744);
        NmbLessonsCount.ValueChanged += NmbLessonsCount_ValueChanged;
        // 
        // ChkInPrepare
        // 
        ChkInPrepare.CommandKey = "";
        ChkInPrepare.DefaultValue = false;
        ChkInPrepare.Id = Str(1393830);
        ChkInPrepare.Location = new Point(224, 9);
        ChkInPrepare.Name = Str(1393906);
        ChkInPrepare.SaveInField = Str(1214972);
        ChkInPrepare.Size = new Size(89, 21);
        ChkInPrepare.TabIndex = 48;
        ChkInPrepare.Text = Str(420252);
        ChkInPrepare.Value = 0;
        ChkInPrepare.Word = Str(420252);
        // 
        // BtnCustomizeLessons
        // 
        BtnCustomizeLessons.Id = Str(1393934);
        BtnCustomizeLessons.ImageAlign = ContentAlignment.MiddleLeft;
        BtnCustomizeLessons.Location = new Point(618, 140);
        BtnCustomizeLessons.MyCommand = FormCommand.None;
        BtnCustomizeLessons.Name = Str(1394010);
        BtnCustomizeLessons.Size = new Size(173, 21);
        BtnCustomizeLessons.TabIndex = 49;
        BtnCustomizeLessons.Text = Str(1394032);
        BtnCustomizeLessons.TextImageRelation = TextImageRelation.ImageBeforeText;
        BtnCustomizeLessons.Word = Str(1394032);
        BtnCustomizeLessons.Click += BtnCustomizeLessons_Click;
        // 
        // BtnAttendanceView
        // 
        BtnAttendanceView.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        BtnAttendanceView.Id = Str(1394068);
        BtnAttendanceView.ImageAlign = ContentAlignment.MiddleLeft;
        BtnAttendanceView.Location = new Point(9, 501);
        BtnAttendanceView.MyCommand = FormCommand.None;
        BtnAttendanceView.Name = Str(1394144);
        BtnAttendanceView.Size = new Size(173, 23);
        BtnAttendanceView.TabIndex = 50;
        BtnAttendanceView.Text = Str(1215734);
        BtnAttendanceView.TextImageRelation = TextImageRelation.ImageBeforeText;
        BtnAttendanceView.Word = Str(1215734);
        BtnAttendanceView.Click += BtnAttendanceView_Click;
        // 
        // SrhProject
        // 
        SrhProject.ClearOnNew = true;
        SrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
        SrhProject.DefaultValue = "";
        SrhProject.Id = Str(1394180);
        SrhProject.IsNeeded = false;
        SrhProject.IsUnique = false;
        SrhProject.KeyName = Str(49756);
        SrhProject.LabelText = Str(36596);
        SrhProject.Location = new Point(10, 473);
        SrhProject.MaxLength = 256;
        SrhProject.Name = Str(48308);
        SrhProject.RelatedLabel = null;
        SrhProject.SaveInField = Str(36596);
        SrhProject.SearchAutoType = ICardType.Projects;
        SrhProject.SearchCondition = "";
        SrhProject.Size = new Size(242, 21);
        SrhProject.TabIndex = 1;
        SrhProject.Text = Str(8186);
        SrhProject.TextEditorWidth = 167;
        SrhProject.Value = "";
        SrhProject.ValueEquation = "";
        SrhProject.Word = Str(36596);
        // 
        // SrhBranch
        // 
        SrhBranch.ClearOnNew = true;
        SrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
        SrhBranch.DefaultValue = "";
        SrhBranch.Id = Str(1394256);
        SrhBranch.IsNeeded = false;
        SrhBranch.IsUnique = false;
        SrhBranch.KeyName = Str(49756);
        SrhBranch.LabelText = Str(36484);
        SrhBranch.Location = new Point(304, 473);
        SrhBranch.MaxLength = 256;
        SrhBranch.Name = Str(48210);
        SrhBranch.RelatedLabel = null;
        SrhBranch.SaveInField = Str(36484);
        SrhBranch.SearchAutoType = ICardType.Branches;
        SrhBranch.SearchCondition = "";
        SrhBranch.Size = new Size(242, 21);
        SrhBranch.TabIndex = 1;
        SrhBranch.Text = Str(8186);
        SrhBranch.TextEditorWidth = 167;
        SrhBranch.Value = "";
        SrhBranch.ValueEquation = "";
        SrhBranch.Word = Str(36484);
        // 
        // FmCources
        // 
        AllowPrinting = true;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(803, 532);
        Controls.Add(LblFromTime);
        Controls.Add(LblToTime);
        Controls.Add(BtnAttendanceView);
        Controls.Add(BtnCustomizeLessons);
        Controls.Add(ChkInPrepare);
        Controls.Add(NmbLessonsCount);
        Controls.Add(TmTTime);
        Controls.Add(TmFTime);
        Controls.Add(SplitGrids);
        Controls.Add(SrhHall);
        Controls.Add(SrhBranch);
        Controls.Add(SrhProject);
        Controls.Add(SrhCourseCenter);
        Controls.Add(EDFDate);
        Controls.Add(GrpDays);
        Controls.Add(EDTDate);
        Controls.Add(CmbSecurity);
        Controls.Add(NmbNumber);
        Controls.Add(TxCap);
        Name = Str(1394332);
        SaveInTable = Str(750266);
        Text = Str(796064);
        Word = Str(796064);
        Activated += FmCources_Activated;
        MouseMove += FmCources_MouseMove;
        FormWillBeLoad += FmCources_FormWillBeLoad;
        DataRecordNew += FmCources_DataRecordNew;
        DataRecordLoaded += FmCources_DataRecordLoaded;
        FormClosing += FmCources_FormClosing;
        FormLoaded += FmCources_FormLoaded;
        Controls.SetChildIndex(BtnClose, 0);
        Controls.SetChildIndex(BtnPrint, 0);
        Controls.SetChildIndex(BtnDelete, 0);
        Controls.SetChildIndex(BtnUpdate, 0);
        Controls.SetChildIndex(BtnNew, 0);
        Controls.SetChildIndex(BtnInsert, 0);
        Controls.SetChildIndex(TxCap, 0);
        Controls.SetChildIndex(NmbNumber, 0);
        Controls.SetChildIndex(CmbSecurity, 0);
        Controls.SetChildIndex(EDTDate, 0);
        Controls.SetChildIndex(GrpDays, 0);
        Controls.SetChildIndex(EDFDate, 0);
        Controls.SetChildIndex(SrhCourseCenter, 0);
        Controls.SetChildIndex(SrhProject, 0);
        Controls.SetChildIndex(SrhBranch, 0);
        Controls.SetChildIndex(SrhHall, 0);
        Controls.SetChildIndex(SplitGrids, 0);
        Controls.SetChildIndex(TmFTime, 0);
        Controls.SetChildIndex(TmTTime, 0);
        Controls.SetChildIndex(NmbLessonsCount, 0);
        Controls.SetChildIndex(ChkInPrepare, 0);
        Controls.SetChildIndex(BtnCustomizeLessons, 0);
        Controls.SetChildIndex(BtnAttendanceView, 0);
        Controls.SetChildIndex(LblToTime, 0);
        Controls.SetChildIndex(LblFromTime, 0);
        ((ISupportInitialize)Errp).EndInit();
        GrpDays.ResumeLayout(false);
        SplitGrids.Panel1.ResumeLayout(false);
        SplitGrids.Panel2.ResumeLayout(false);
        SplitGrids.ResumeLayout(false);
        ((ISupportInitialize)GrdStudents).EndInit();
        ((ISupportInitialize)GrdApplicants).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Keeps an open child form in front by refocusing it every second.
    /// </summary>
    private void FocusTimer_Tick(object c, EventArgs e)
    {
        if (childForm != null) childForm.Focus();
    }

    /// <summary>
    /// Checks the weekdays first, so a missing day shows its own tip and skips the database query.
    /// An empty guide is passed because a new course has no row of its own to leave out of the
    /// conflict check.
    /// </summary>
    private void FmCources_BeforeDataInsert(object c, CancelEventArgs e)
    {
        if (!CheckDaysSelected())
        {
            e.Cancel = true;
        }
        else if (HasTimeConflict(""))
        {
            e.Cancel = true;
            ShowTip(TmFTime, "@CourceTimeInconsistency@");
        }
    }

    /// <summary>
    /// Runs only for a saved record (guide of at least 5 characters) with a selected student row
    /// that has an AgentName. The settings value picks which transaction form RunCommand opens. The
    /// runtime type name then decides which reference and handlers are kept. Any other form type is
    /// opened but not tracked in childForm.
    /// </summary>
    private void MnuGraduation_Click(object c, EventArgs e)
    {
        if (CurrentGuide.Length < 5 || GrdStudents.CurCell == null) return;
        if (!Functions.NoText(GrdStudents.Cells[GrdStudents.CurCell.RowIndex, "AgentName"].Value))
        {
            string TYPE = Functions.GetString("Type:Controller:FrmNormalTransactions", DataAccessingType.Settings);
            Form frEntryKala = (Form)DatabaseVoids.RunCommand(ICardType.NormalBonds, TYPE);
            if (frEntryKala == null) return;
            string fName = frEntryKala.GetType().Name;
            switch (fName)
            {
                case "FrmWarehouseReceipt":
                    childForm = bondForm = (FrmBond)frEntryKala;
                    bondForm.DataRecordNew += BondForm_DataRecordNew;
                    bondForm.FormClosed += BondForm_FormClosed;
                    break;
                case "FrmWarehouseWithdrawal":
                    childForm = singleBond = (SingleBond)frEntryKala;
                    // The withdrawal form's value and rate fields stop being required for this
                    // use.
                    singleBond.NmbRateValue.IsNeeded = singleBond.NmbValue.IsNeeded = false;
                    singleBond.DataRecordNew += SingleBond_DataRecordNew;
                    singleBond.FormClosed += SingleBond_FormClosed;
                    break;
            }
        }
    }

    /// <summary>
    /// Clearing both references lets this form close again and stops the focus forcing.
    /// </summary>
    private void SingleBond_FormClosed(object c, FormClosedEventArgs e)
    {
        singleBond = null;
        childForm = null;
    }

    /// <summary>
    /// Fills the new withdrawal from the student row still selected in GrdStudents. The agent's
    /// account goes in, and both cost centers come from this course's center. Focus then moves to
    /// the value field.
    /// </summary>
    private void SingleBond_DataRecordNew(object c, EventArgs e)
    {
        singleBond.SrhAccount.Value = DatabaseValues.AgentAccount(Functions.CString(GrdStudents.Cells[GrdStudents.CurCell.RowIndex, "AgentName"].Value));
        singleBond.SrhContraCostCenter.Value = singleBond.SrhCostCenter.Value = SrhCourseCenter.Value;
        singleBond.NmbValue.Focus();
    }

    private void BondForm_FormClosed(object c, FormClosedEventArgs e)
    {
        bondForm = null;
        childForm = null;
    }

    /// <summary>
    /// Each new receipt record gets the selected student's account in the grid's first row and this
    /// course's cost center.
    /// </summary>
    private void BondForm_DataRecordNew(object c, EventArgs e)
    {
        FillBondGrid(bondForm.EntryGrid);
        bondForm.SrhCostCenter.Value = SrhCourseCenter.Value;
    }

    /// <summary>
    /// Sends activation on to the open child so it stays the working window.
    /// </summary>
    private void FmCources_Activated(object c, EventArgs e)
    {
        if (childForm != null) childForm.Focus();
    }

    /// <summary>
    /// Writes to row 0 of the given grid. The value is taken from the current GrdStudents row, so a
    /// student must still be selected.
    /// </summary>
    private void FillBondGrid(XtrEnterDataGrid c)
    {
        c["DefaultAgentName", 0] = DatabaseValues.AgentAccount(Functions.CString(GrdStudents.Cells[GrdStudents.CurCell.RowIndex, "AgentName"].Value));
    }

    /// <summary>
    /// Needs a loaded course and a selected student. The marks form is loaded for the whole course,
    /// not for the selected student.
    /// </summary>
    private void MnuGetMark_Click(object c, EventArgs e)
    {
        if (CurrentGuide.Length < 3) return;
        if (GrdStudents.CurCell == null) return;
        FrmEnterMarks frE = (FrmEnterMarks)DatabaseVoids.RunCommand("FrmEnterMarks");
        if (frE != null)
        {
            frE.LoadData("", "", "", CurrentGuide);
        }
    }

    /// <summary>
    /// A row whose Tag was filled in GrdStudents_RowLoaded already has a first-payment transaction.
    /// That transaction is opened by its key and nothing new is created.
    /// </summary>
    private void MnuCourseFirstPayment_Click(object c, EventArgs e)
    {
        if (CurrentGuide.Length < 5 || GrdStudents.CurCell == null) return;

        if (!Functions.NoText(GrdStudents.CurCell.Row.Tag))
        {

            DatabaseVoids.RunCommand("FrmNormalTransactions", 0, Functions.CString(GrdStudents.CurCell.Row.Tag), "");
            return;
        }

        // An agent name of 0 or 1 characters opens nothing.
        string tempCl = Functions.CString(GrdStudents["AgentName", GrdStudents.CurCell.RowIndex]);
        if (tempCl.Length > 1)
        {
            WithdrawalBond frW = (WithdrawalBond)DatabaseVoids.RunCommand("FrmNormalTransactions");
            if (frW == null) return;
            childForm = frW;
            frW.SrhCostCenter.DefaultValue = SrhCourseCenter.Value;
            frW.FormClosing += ChildForm_FormClosing;
            frW.FormClosed += ChildForm_FormClosed;
            frW.SrhCource.DefaultValue = CurrentGuide;
            frW.SrhAgent.DefaultValue = tempCl;
            // Contra account: the course-level key when it is set, otherwise the student's own
            // agent account.
            if (Functions.NoText(courseProperties.GetKey("FirstPaymentContraAccount")))
                frW.SrhContraAccount.DefaultValue = DatabaseValues.AgentAccount(tempCl);
            else frW.SrhContraAccount.DefaultValue = courseProperties.GetKey("FirstPaymentContraAccount");
            // The debit account is looked up by a single-value query on this course's cost center.
            // Quotes in the value are doubled by SqlText.
            frW.SrhAccount.DefaultValue = Functions.GetString(string.Concat(Str(204480), SqlText(SrhCourseCenter.Value), Str(1378)), DataAccessingType.SQL);
            // The course field is locked whenever a course guide is present, so the payment stays
            // tied to this course.
            frW.SrhCource.ReadOnly = CurrentGuide.Length > 2;
        }

    }

    /// <summary>
    /// Acts only when the selected cell is in the AgentName column. The copy form receives that
    /// agent's account, not the raw name.
    /// </summary>
    private void MnuCopyStudents_Click(object c, EventArgs e)
    {
        if (GrdStudents.CurCell == null) return;
        if (string.Equals(Functions.CString(GrdStudents.CurCell.ColKey), "AgentName", StringComparison.Ordinal))
        {
            string TempString = Functions.CString(GrdStudents[GrdStudents.CurCell.ColKey, GrdStudents.CurCell.RowIndex]);
            if (Functions.NoText(TempString)) return;
            TempString = DatabaseValues.AgentAccount(TempString);
            DatabaseVoids.RunCommand("FrmCopyCourceStudents", 0, TempString, "");
        }
    }

    /// <summary>
    /// Opens a receipt form bound to this course. The account is looked up only when a course
    /// center is chosen.
    /// </summary>
    private void MnuCourseReceipt_Click(object c, EventArgs e)
    {
        if (CurrentGuide.Length < 5) return;
        FrmCourseRecipt frW = (FrmCourseRecipt)DatabaseVoids.RunCommand("FrmCourseRecipt");
        if (frW == null) return;
        frW.SrhCostCenter.DefaultValue = SrhCourseCenter.Value;
        if (SrhCourseCenter.Value.Length > 0)
            frW.SrhAccount.DefaultValue = Functions.GetString(string.Concat(Str(1394992), SqlText(SrhCourseCenter.Value), Str(1378)), DataAccessingType.SQL);
        childForm = frW;
        frW.FormClosing += ChildForm_FormClosing;
        frW.FormClosed += ChildForm_FormClosed;
        frW.SrhCource.DefaultValue = CurrentGuide;
        frW.SrhCource.ReadOnly = CurrentGuide.Length > 2;
    }

    /// <summary>
    /// Shows a message when the add-student form cannot be opened; otherwise binds it to this
    /// course and tracks it as the child.
    /// </summary>
    private void MnuWantCourse_Click(object c, EventArgs e)
    {
        if (CurrentGuide.Length < 5) return;
        FrmWantCource frW = (FrmWantCource)DatabaseVoids.RunCommand("FrmAddStudentToCource");
        if (frW == null)
        {
            Functions.MsgBox("@CanNotRunProg@");
        }
        else
        {
            childForm = frW;
            frW.SrhCostCenter.DefaultValue = SrhCourseCenter.Value;
            frW.FormClosing += ChildForm_FormClosing;
            frW.FormClosed += ChildForm_FormClosed;
            frW.SrhCource.DefaultValue = CurrentGuide;
            frW.SrhCource.ReadOnly = CurrentGuide.Length > 2;
        }
    }

    private void ChildForm_FormClosed(object c, FormClosedEventArgs e)
    {
        childForm = null;
    }

    /// <summary>
    /// Reloads the students grid for this course as a child form closes, so rows it added or
    /// changed appear without reloading the record.
    /// </summary>
    private void ChildForm_FormClosing(object c, FormClosingEventArgs e)
    {
        XtrGridTools.ShowGridData(GrdStudents, CurrentGuide);
    }

    /// <summary>
    /// Opens the check form for the selected student's agent. Rows without an agent are ignored.
    /// </summary>
    private void MnuCheckStudent_Click(object c, EventArgs e)
    {
        if (GrdStudents.CurCell == null) return;
        if (!Functions.NoText(GrdStudents.Cells[GrdStudents.CurCell.RowIndex, "AgentName"].Value))
        {
            DatabaseVoids.RunCommand("FrmCheckCourStudents", 0, Functions.CString(GrdStudents.Cells[GrdStudents.CurCell.RowIndex, "AgentName"].Value), "");
        }
    }

    /// <summary>
    /// These handlers are attached after the form has loaded, so the designer's initial values do
    /// not fire them. The grid's query text has one fragment replaced before any data is shown.
    /// </summary>
    private void FmCources_FormLoaded(object c, EventArgs e)
    {
        SrhCourseCenter.ValueChanged += SrhCourseCenter_ValueChanged;
        EDFDate.ValueChanged += EDFDate_ValueChanged;
        GrdStudents.ShowStatement = GrdStudents.ShowStatement.Replace(Str(157600), Str(1395130));
        BeforeDataUpdate += FmCources_BeforeDataUpdate;
    }

    /// <summary>
    /// Validation runs in order: weekdays, then a time conflict excluding this course, then the
    /// lesson-schedule prompt. The third branch cancels the save whether or not the user agrees. On
    /// agreement it runs a statement for this course and clears the image and flag, so the next
    /// save passes that branch.
    /// </summary>
    private void FmCources_BeforeDataUpdate(object c, CancelEventArgs e)
    {
        if (!CheckDaysSelected())
        {
            e.Cancel = true;
        }
        else if (HasTimeConflict(CurrentGuide))
        {
            e.Cancel = true;
            ShowTip(TmFTime, "@CourceTimeInconsistency@");
        }
        else if (BtnCustomizeLessons.Image != null && attendanceDateChanged)
        {
            if (Functions.BooleanMessege("@AUpdateAttendanceExist@"))
            {
                Functions.ExcuteThis(string.Concat(Str(1395384), SqlText(CurrentGuide), Str(1378)));
                BtnCustomizeLessons.Image = null;
                attendanceDateChanged = false;
            }
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Only user edits count; loading a record or starting a new one does not. Picking a center
    /// sets the lesson count from it, which also triggers end-date recalculation through
    /// NmbLessonsCount_ValueChanged before the explicit call.
    /// </summary>
    private void SrhCourseCenter_ValueChanged(object c, EventArgs e)
    {
        if (!InSetNewRecord && !InShowData && SrhCourseCenter.Value.Length > 0)
        {
            NmbLessonsCount.Value = Dalratra.Classes.Education.MethodLesons(SrhCourseCenter.Value);
            CalculateEndDate();
        }
    }

    /// <summary>
    /// A new, unsaved course has no lessons or attendance yet, so both buttons are disabled until a
    /// record is loaded.
    /// </summary>
    private void FmCources_DataRecordNew(object c, EventArgs e)
    {
        BtnCustomizeLessons.Enabled = BtnAttendanceView.Enabled = false;
    }

    /// <summary>
    /// The end date follows the start date, including for new records. Only start-date changes on
    /// an already loaded record are flagged for the schedule prompt.
    /// </summary>
    private void EDFDate_ValueChanged(object c, EventArgs e)
    {
        if (!InShowData) CalculateEndDate();
        if (!InShowData && !InSetNewRecord) attendanceDateChanged = true;
    }

    private void FmCources_FormWillBeLoad(object c, EventArgs e)
    {
        PrepareGrids();
    }

    private void DayCheck_CheckedChanged(object c, EventArgs e)
    {
        if (!InShowData) CalculateEndDate();
    }

    /// <summary>
    /// Both grids get read-only agent columns looked up from AgentsCards through AgentName. The
    /// students grid also gets payment and discount figures.
    /// </summary>
    private void LoadGrids()
    {
        GrdStudents.AddSearchOnlyCol(Str(1395460), "AgentName", Str(150778), Str(19160), ICardType.AgentsCards, 100, "").CellStyle.ReadOnly = iGBool.True;
        GrdStudents.AddSearchColumn("AgentName", "MobileNumberText", true, ICardType.AgentsCards);
        GrdStudents.AddSearchOnlyCol("Gender", "AgentName", "Gender", "Gender", ICardType.AgentsCards, 125, "").CellStyle.ReadOnly = iGBool.True;
        GrdStudents.AddSearchOnlyCol("FathersName", "AgentName", "FathersName", "FathersName", ICardType.AgentsCards, 125, "").CellStyle.ReadOnly = iGBool.True;
        GrdStudents.AddSearchOnlyCol("IDNumber", "AgentName", "IDNumber", "IDNumber", ICardType.AgentsCards, 125, "").CellStyle.ReadOnly = iGBool.True;
        GrdStudents.AddSearchOnlyCol("BirthPlace", "AgentName", Str(147408), Str(147384), ICardType.AgentsCards, 125, "").CellStyle.ReadOnly = iGBool.True;
        GrdStudents.AddNumberView("FirstPaymentPrice", "FirstPaymentPrice", 100, Str(1395576), "", DatabaseProperties.ValuesFormat, "");
        GrdStudents.AddNumberView("DiscountCourse", "DiscountCourse", 100, Str(1395632), "", DatabaseProperties.ValuesFormat, "");
        GrdStudents.AddNumberView("AdvertisingDiscount", "AdvertisingDiscount", 100, Str(1395688), "", DatabaseProperties.ValuesFormat, "", null, false, true);
        iGCol contentCourseCol = GrdStudents.AddSearchOnlyCol("ContentCourseName", "AgentName", Str(147548), Str(147526), ICardType.AgentsCards, 125, "");
        contentCourseCol.CellStyle.ReadOnly = iGBool.True;
        contentCourseCol.CellStyle.FormatString = string.Concat(Str(313756), DatabaseProperties.ShortDateFormat, Str(313800));
        GrdStudents.AddTextColumn("DefaultReceiveDate").CellStyle.ReadOnly = iGBool.True;

        // Both grids use the item key MnuReturnToFirstPeriod but with different captions and
        // handlers.
        GrdStudents.AddMenuItem("MnuReturnToFirstPeriod", Translator.Term("IsNew")).Click += MnuReturnToFirstPeriod_Click;
        GrdApplicants.AddSearchOnlyCol(Str(1395460), "AgentName", Str(150778), Str(19160), ICardType.AgentsCards, 100, "").CellStyle.ReadOnly = iGBool.True;
        GrdApplicants.AddSearchColumn("AgentName", Str(87656), true, ICardType.AgentsCards);
        GrdApplicants.AddSearchColumn(Str(30210), Str(87694), false, ICardType.CostCenters);
        GrdApplicants.AddSearchOnlyCol("Gender", "AgentName", "Gender", "Gender", ICardType.AgentsCards, 125, "").CellStyle.ReadOnly = iGBool.True;
        GrdApplicants.AddSearchOnlyCol("FathersName", "AgentName", "FathersName", "FathersName", ICardType.AgentsCards, 125, "").CellStyle.ReadOnly = iGBool.True;
        GrdApplicants.AddTextColumn("DefaultReceiveDate").CellStyle.ReadOnly = iGBool.True;
        GrdApplicants.AddMenuItem("MnuReturnToFirstPeriod", Translator.Term("ChangeCourceCat")).Click += MnuChangeCourseCat_Click;
        // Each saved applicant row carries an extra numeric field with value 0.
        GrdApplicants.ExtraValuesToSave.Add(new ObjectValue(ValueType.Number, "Sooratvaziat", 0));
    }

    /// <summary>
    /// Uses whatever the selected cell holds, in any column. Values of 5 characters or fewer are
    /// ignored.
    /// </summary>
    private void MnuChangeCourseCat_Click(object c, EventArgs e)
    {
        if (GrdApplicants.CurCell == null) return;
        string NewCat = Functions.CString(GrdApplicants.CurCell.Value);
        if (NewCat.Length > 5)
        {
            DatabaseVoids.RunCommand("FrmCourseRecipt", 0, NewCat, "");
        }
    }

    /// <summary>
    /// Same rule as MnuChangeCourseCat_Click, but the add-student form is opened with the selected
    /// cell's value.
    /// </summary>
    private void MnuReturnToFirstPeriod_Click(object c, EventArgs e)
    {
        if (GrdStudents.CurCell == null) return;
        string NewCat = Functions.CString(GrdStudents.CurCell.Value);
        if (NewCat.Length > 5)
        {
            DatabaseVoids.RunCommand("FrmAddStudentToCource", 0, NewCat, "");
        }
    }

    private void PrepareGrids()
    {
        LoadGrids();
    }

    /// <summary>
    /// Re-enables the lesson and attendance buttons and resets the date-change flag. A count query
    /// for this course sets the button image, which BeforeDataUpdate reads as "a schedule exists".
    /// </summary>
    private void FmCources_DataRecordLoaded(object c, EventArgs e)
    {
        BtnCustomizeLessons.Enabled = BtnAttendanceView.Enabled = true;
        attendanceDateChanged = false;
        if (Functions.GetNumber(string.Concat(Str(1395796), SqlText(CurrentGuide), Str(2094)), DataAccessingType.SQL) > 0)
        {
            BtnCustomizeLessons.Image = ProgramResource.OldCalender;
        }
        else BtnCustomizeLessons.Image = null;
    }

    /// <summary>
    /// Re-runs the schedule count when the dialog closes, so the image tracks edits made there.
    /// </summary>
    private void BtnCustomizeLessons_Click(object c, EventArgs e)
    {
        FrmCustomizeLessons frm = new FrmCustomizeLessons();
        frm.FormClosing += CustomizeLessons_FormClosing;
        frm.ShowMe(this);
    }

    private void CustomizeLessons_FormClosing(object c, FormClosingEventArgs e)
    {
        if (Functions.GetNumber(string.Concat(Str(1395796), SqlText(CurrentGuide), Str(2094)), DataAccessingType.SQL) > 0)
        {
            BtnCustomizeLessons.Image = ProgramResource.OldCalender;
        }
        else BtnCustomizeLessons.Image = null;
    }

    /// <summary>
    /// Opens the attendance view for the current course guide.
    /// </summary>
    private void BtnAttendanceView_Click(object c, EventArgs e)
    {
        FrmCourseAttendanceView frm = new FrmCourseAttendanceView();
        frm.ShowMe(CurrentGuide, this);
    }

    /// <summary>
    /// Recomputes on user edits and also when SrhCourseCenter sets the value.
    /// </summary>
    private void NmbLessonsCount_ValueChanged(object c, EventArgs e)
    {
        if (!InShowData) CalculateEndDate();
    }

    /// <summary>
    /// The row's Tag comes from a column of the loaded data row; MnuCourseFirstPayment_Click reads
    /// it back. Tagged rows are greyed from column 1 onward, leaving column 0 unchanged.
    /// </summary>
    private void GrdStudents_RowLoaded(XtrEnterDataGrid c, RowEventArgs e)
    {
        GrdStudents.Rows[e.RowIndex].Tag = GrdStudents.CurrentDataTable.Rows[e.RowIndex][Str(1395892)];
        if (!Functions.NoText(GrdStudents.Rows[e.RowIndex].Tag))
        {
            for (int j = 1; j < GrdStudents.Cols.Count; j++)
            {
                GrdStudents.Rows[e.RowIndex].Cells[j].ForeColor = Color.Gray;
            }
        }
    }

    /// <summary>
    /// Shows the tip on the day group and returns false when none of the seven boxes is checked.
    /// </summary>
    private bool CheckDaysSelected()
    {
        if (!DayCheck0.Checked && !DayCheck1.Checked && !DayCheck2.Checked && !DayCheck3.Checked && !DayCheck4.Checked && !DayCheck5.Checked && !DayCheck6.Checked)
        {
            ShowTip(GrpDays, "@DayNeedToCheck@");
            return false;
        }
        else return true;
    }

    private int CountCheckedDays()
    {
        int yChekDay = 0;
        if (DayCheck1.Checked) yChekDay++;
        if (DayCheck2.Checked) yChekDay++;
        if (DayCheck3.Checked) yChekDay++;
        if (DayCheck4.Checked) yChekDay++;
        if (DayCheck5.Checked) yChekDay++;
        if (DayCheck6.Checked) yChekDay++;
        if (DayCheck0.Checked) yChekDay++;
        return yChekDay;
    }

    /// <summary>
    /// The start day counts itself. The loop stops on the day the last lesson falls on. Example: 3
    /// lessons on Saturday and Monday, starting on a Saturday. Saturday leaves 2, Monday leaves 1,
    /// and the next Saturday leaves 0, so the end date is 7 days after the start. Both zero checks
    /// come first. Without them the loop would either do nothing or never end.
    /// </summary>
    private void CalculateEndDate()
    {
        int CountLesson = (int)NmbLessonsCount.Value;
        if (CountLesson == 0) return;
        int yChekDay = CountCheckedDays();
        if (yChekDay == 0) return;
        DateTime NewDate = EDFDate.Value;
        DateTime LastDate = EDFDate.Value;
        while (CountLesson > 0)
        {
            // LastDate is taken before the counter drops, so it holds the day that used up the
            // final lesson, not the day after.
            LastDate = NewDate;
            switch (NewDate.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    if (DayCheck0.Checked) CountLesson--;
                    break;
                case DayOfWeek.Monday:
                    if (DayCheck1.Checked) CountLesson--;
                    break;
                case DayOfWeek.Tuesday:
                    if (DayCheck2.Checked) CountLesson--;
                    break;
                case DayOfWeek.Wednesday:
                    if (DayCheck3.Checked) CountLesson--;
                    break;
                case DayOfWeek.Thursday:
                    if (DayCheck4.Checked) CountLesson--;
                    break;
                case DayOfWeek.Friday:
                    if (DayCheck5.Checked) CountLesson--;
                    break;
                case DayOfWeek.Saturday:
                    if (DayCheck6.Checked) CountLesson--;
                    break;
            }
            NewDate = NewDate.AddDays(1d);
        }
        EDTDate.Value = LastDate;
    }

    /// <summary>
    /// Builds a day filter from the database field name of each checked weekday. These are the same
    /// names the boxes save into. The course's times and its start and end date numbers are then
    /// placed in a count query, and any count above zero counts as a conflict.
    /// </summary>
    private bool HasTimeConflict(string courseGuide)
    {
        string days = "";
        StringAndInt[] dayFields = new StringAndInt[]
        {
            new StringAndInt(Str(1215492), DayCheck0.Value),
            new StringAndInt(Str(1069662), DayCheck1.Value),
            new StringAndInt(Str(1215524), DayCheck2.Value),
            new StringAndInt(Str(1215556), DayCheck3.Value),
            new StringAndInt(Str(1215588), DayCheck4.Value),
            new StringAndInt(Str(1215620), DayCheck5.Value),
            new StringAndInt(Str(1215460), DayCheck6.Value)
        };
        foreach (StringAndInt day in dayFields)
        {
            if (day.Value > 0)
            {
                // A separator goes in only when the filter already has text, so the first checked
                // day starts without one.
                if (days.Length > 1) days = string.Concat(days, Str(130158));
                days = string.Concat(days, day.Txt, Str(130016));
            }
        }
        if (!Functions.NoText(days)) days = string.Concat(Str(19388), days, Str(8254));
        DateTime fromTime = TmFTime.Value.Value;
        DateTime toTime = TmTTime.Value.Value;
        string sql = string.Concat(new object[]
        {
            Str(1395924), fromTime.Hour, Str(1396130), fromTime.Minute, Str(1396130), fromTime.Second,
            Str(1396166), toTime.Hour, Str(1396130), toTime.Minute, Str(1396130), toTime.Second,
            Str(1396222), EDFDate.DateValue.ToString(),
            Str(1397120), EDTDate.DateValue.ToString(),
            days,
            Str(1397156), EDFDate.DateValue.ToString(),
            Str(1397196), EDTDate.DateValue.ToString(),
            days,
            Str(1397230)
        });
        // A guide longer than 8 characters excludes that course from the count. The hall filter
        // applies only when a hall value of that length is chosen.
        if (courseGuide.Length > 8) sql = string.Concat(sql, Str(916482), SqlText(courseGuide), Str(1378));
        if (SrhHall.Value.Length > 8) sql = string.Concat(sql, Str(1397446), SqlText(SrhHall.Value), Str(1378));
        return Functions.GetNumber(sql, DataAccessingType.SQL) > 0;
    }

    /// <summary>
    /// Closing is refused while a tracked child form is open.
    /// </summary>
    private void FmCources_FormClosing(object c, FormClosingEventArgs e)
    {
        e.Cancel = childForm != null;
    }

    private void FmCources_MouseMove(object c, MouseEventArgs e)
    {
        if (childForm != null) childForm.Focus();
    }

    /// <summary>
    /// Doubles single quotes so the value stays inside a quoted SQL literal. Null passes through as
    /// null.
    /// </summary>
    private static string SqlText(string value)
    {
        return value == null ? null : value.Replace("'", "''");
    }

    /// <summary>
    /// Returns the text stored under the given id in the program's string table.
    /// </summary>
    private static string Str(int id)
    {
        return StringTable.StringTable.GetString2(id);
    }
}
