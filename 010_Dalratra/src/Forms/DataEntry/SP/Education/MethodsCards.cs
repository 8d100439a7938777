/*
 * A data-entry card, built on FormDataEntryDalratra, that edits one record with code, titles,
 * amount, three accounts, a cost center, a picture and two side-by-side grids. The constructor
 * lays out the controls, then sets the card's security identity and the condition that filters
 * which records it can reach. Choosing a cost center or starting a new record fills the code
 * through SetNewCode, except while a record is being shown. Loading a record and editing or
 * deleting method rows all recompute the read-only lessons count. The read-only courses grid gets
 * a popup item that runs a database command for the current row's key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.Security.Principal;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

using Dalratra.Classes;

using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class MethodsCards : FormDataEntryDalratra
    {
        #region Designer Fields
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtSecondTitle;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox cmbSecurity;
        private Dalratra.Controls.Ribbon.ObdavoButton btnBrowseImage;
        private Dalratra.Controls.EnterData.EnterImageData imgPicture;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srcCostCenter;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtMethod;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtTitle;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtCode;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srcAccount;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numLessonsCount;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid grdMethods;
        private TenTec.Windows.iGridLib.iGCellStyle gridCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle gridColHdrStyle;
        private TenTec.Windows.iGridLib.iGCellStyle gridRowTextCellStyle;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber numAmount;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer splitGrids;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid grdCourses;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblCourses;
        private Dalratra.Controls.Ribbon.ObdavoLabel lblMethods;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srcSecondAccount;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData srcThirdAccount;
        #endregion

        #region Initialize Constructor
        public MethodsCards()
        {
            InitializeComponent();

            InitializeData();
        }
        /// <summary>
        /// Only when the LevelCondition property has text, as judged by Functions.NoText, is it
        /// turned into a cost-center condition on the Code field; otherwise the value read is
        /// assigned to DataCondition unchanged.
        /// </summary>
        private void InitializeData()
        {
            CardSecurityType = global::CardSecurityType.Card;
            SecurityCardName = "810301";
            string tmp = DatabaseProperties.GeneralProperties.GetKey("LevelCondition");
            if (!Dalratra.Classes.Functions.NoText(tmp)) tmp = DatabaseValues.CostCenterCondition(tmp, "Code");
            DataCondition = tmp;
        }
        #endregion

        #region Designer
        /// <summary>
        /// The designer container is disposed only on an explicit dispose, not from a finalizer;
        /// the base class always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// grdMethods saves its own rows and lets users add them, while grdCourses is read-only,
        /// does not auto-save and keys its rows by RecordGuideField; numLessonsCount is read-only
        /// and saves to no field, so its value is only ever computed.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSecondTitle = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.cmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.btnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.imgPicture = new Dalratra.Controls.EnterData.EnterImageData();
            this.srcCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtMethod = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtTitle = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.srcAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.numLessonsCount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.grdMethods = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.gridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRowTextCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.numAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.splitGrids = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.grdCourses = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.lblCourses = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblMethods = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.srcSecondAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srcThirdAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMethods)).BeginInit();
            this.splitGrids.Panel1.SuspendLayout();
            this.splitGrids.Panel2.SuspendLayout();
            this.splitGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCourses)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(609, 482);
            this.BtnClose.TabIndex = 16;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(515, 482);
            this.BtnDelete.TabIndex = 15;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(421, 482);
            this.BtnUpdate.TabIndex = 14;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(327, 482);
            this.BtnNew.TabIndex = 13;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(233, 482);
            this.BtnInsert.TabIndex = 12;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(72, 481);
            this.BtnPrint.Size = new System.Drawing.Size(147, 23);
            this.BtnPrint.TabIndex = 11;
            // 
            // txtSecondTitle
            // 
            this.txtSecondTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSecondTitle.CharsList = "";
            this.txtSecondTitle.ClearOnNew = true;
            this.txtSecondTitle.Id = StringTable.StringTable.GetString2(1326034);
            this.txtSecondTitle.IsNeeded = false;
            this.txtSecondTitle.IsUnique = true;
            this.txtSecondTitle.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.txtSecondTitle.LabelText = StringTable.StringTable.GetString2(19254);
            this.txtSecondTitle.Location = new System.Drawing.Point(8, 127);
            this.txtSecondTitle.MaxLength = 256;
            this.txtSecondTitle.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtSecondTitle.Name = StringTable.StringTable.GetString2(46938);
            this.txtSecondTitle.RelatedLabel = null;
            this.txtSecondTitle.ReserveWord = "";
            this.txtSecondTitle.SaveInField = StringTable.StringTable.GetString2(19232);
            this.txtSecondTitle.Size = new System.Drawing.Size(462, 21);
            this.txtSecondTitle.TabIndex = 4;
            this.txtSecondTitle.TextEditorWidth = 280;
            this.txtSecondTitle.ValueEquation = "";
            this.txtSecondTitle.Word = StringTable.StringTable.GetString2(19254);
            // 
            // cmbSecurity
            // 
            this.cmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbSecurity.DropDownOnEnter = false;
            this.cmbSecurity.Editable = false;
            this.cmbSecurity.FilterControl = null;
            this.cmbSecurity.FilterField = "";
            this.cmbSecurity.FixedValues = false;
            this.cmbSecurity.Id = StringTable.StringTable.GetString2(1326110);
            this.cmbSecurity.ItemHeight = 23;
            this.cmbSecurity.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.cmbSecurity.LabelText = StringTable.StringTable.GetString2(19754);
            this.cmbSecurity.Location = new System.Drawing.Point(8, 11);
            this.cmbSecurity.Name = StringTable.StringTable.GetString2(31138);
            this.cmbSecurity.Size = new System.Drawing.Size(261, 21);
            this.cmbSecurity.Sorted = false;
            this.cmbSecurity.TabIndex = 0;
            this.cmbSecurity.TabStop = false;
            this.cmbSecurity.TextEditorWidth = 131;
            // 
            // btnBrowseImage
            // 
            this.btnBrowseImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnBrowseImage.Id = StringTable.StringTable.GetString2(1326186);
            this.btnBrowseImage.Location = new System.Drawing.Point(497, 212);
            this.btnBrowseImage.MyCommand = "";
            this.btnBrowseImage.Name = StringTable.StringTable.GetString2(47468);
            this.btnBrowseImage.Size = new System.Drawing.Size(202, 21);
            this.btnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnBrowseImage.TabIndex = 17;
            this.btnBrowseImage.Text = StringTable.StringTable.GetString2(47488);
            this.btnBrowseImage.Word = StringTable.StringTable.GetString2(47488);
            // 
            // imgPicture
            // 
            this.imgPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPicture.BackColor = System.Drawing.Color.Transparent;
            this.imgPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgPicture.BrowseButton = this.btnBrowseImage;
            this.imgPicture.FileType = 0;
            this.imgPicture.ImageLocation = StringTable.StringTable.GetString2(17542);
            this.imgPicture.Location = new System.Drawing.Point(497, 40);
            this.imgPicture.MyFunction = "";
            this.imgPicture.Name = StringTable.StringTable.GetString2(47520);
            this.imgPicture.SaveInField = StringTable.StringTable.GetString2(7304);
            this.imgPicture.Size = new System.Drawing.Size(202, 169);
            this.imgPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPicture.TabIndex = 55;
            this.imgPicture.TabStop = false;
            this.imgPicture.Word = StringTable.StringTable.GetString2(47488);
            // 
            // srcCostCenter
            // 
            this.srcCostCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.srcCostCenter.ClearOnNew = false;
            this.srcCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.srcCostCenter.DefaultValue = "";
            this.srcCostCenter.Id = StringTable.StringTable.GetString2(1326262);
            this.srcCostCenter.IsNeeded = false;
            this.srcCostCenter.IsUnique = false;
            this.srcCostCenter.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.srcCostCenter.LabelText = StringTable.StringTable.GetString2(1326338);
            this.srcCostCenter.Location = new System.Drawing.Point(8, 40);
            this.srcCostCenter.MaxLength = 256;
            this.srcCostCenter.Name = StringTable.StringTable.GetString2(236400);
            this.srcCostCenter.RelatedLabel = null;
            this.srcCostCenter.SaveInField = "Code";
            this.srcCostCenter.SearchAutoType = ICardType.CostCenters;
            this.srcCostCenter.SearchCondition = "";
            this.srcCostCenter.Size = new System.Drawing.Size(349, 21);
            this.srcCostCenter.TabIndex = 1;
            this.srcCostCenter.Text = StringTable.StringTable.GetString2(8186);
            this.srcCostCenter.TextEditorWidth = 167;
            this.srcCostCenter.Value = "";
            this.srcCostCenter.ValueEquation = "";
            this.srcCostCenter.Word = StringTable.StringTable.GetString2(1326338);
            this.srcCostCenter.ValueChanged += new System.EventHandler(this.srcCostCenter_ValueChanged);
            // 
            // txtMethod
            // 
            this.txtMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMethod.CharsList = "";
            this.txtMethod.ClearOnNew = true;
            this.txtMethod.Id = StringTable.StringTable.GetString2(1326364);
            this.txtMethod.IsNeeded = false;
            this.txtMethod.IsUnique = false;
            this.txtMethod.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.txtMethod.LabelText = "Method";
            this.txtMethod.Location = new System.Drawing.Point(8, 272);
            this.txtMethod.MaxLength = 256;
            this.txtMethod.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMethod.Name = StringTable.StringTable.GetString2(32314);
            this.txtMethod.RelatedLabel = null;
            this.txtMethod.ReserveWord = "";
            this.txtMethod.SaveInField = "Method";
            this.txtMethod.Size = new System.Drawing.Size(689, 21);
            this.txtMethod.TabIndex = 9;
            this.txtMethod.TextEditorWidth = 496;
            this.txtMethod.ValueEquation = "";
            this.txtMethod.Word = "Method";
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.CharsList = "";
            this.txtTitle.ClearOnNew = true;
            this.txtTitle.Id = StringTable.StringTable.GetString2(1326440);
            this.txtTitle.IsNeeded = true;
            this.txtTitle.IsUnique = true;
            this.txtTitle.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.txtTitle.LabelText = StringTable.StringTable.GetString2(112104);
            this.txtTitle.Location = new System.Drawing.Point(8, 98);
            this.txtTitle.MaxLength = 256;
            this.txtTitle.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtTitle.Name = StringTable.StringTable.GetString2(112116);
            this.txtTitle.RelatedLabel = null;
            this.txtTitle.ReserveWord = "";
            this.txtTitle.SaveInField = StringTable.StringTable.GetString2(30210);
            this.txtTitle.Size = new System.Drawing.Size(462, 21);
            this.txtTitle.TabIndex = 3;
            this.txtTitle.TextEditorWidth = 280;
            this.txtTitle.ValueEquation = "";
            this.txtTitle.Word = StringTable.StringTable.GetString2(112104);
            // 
            // txtCode
            // 
            this.txtCode.CharsList = "";
            this.txtCode.ClearOnNew = true;
            this.txtCode.Id = StringTable.StringTable.GetString2(1326516);
            this.txtCode.IsNeeded = true;
            this.txtCode.IsUnique = true;
            this.txtCode.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.txtCode.LabelText = StringTable.StringTable.GetString2(85392);
            this.txtCode.Location = new System.Drawing.Point(8, 69);
            this.txtCode.MaxLength = 256;
            this.txtCode.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtCode.Name = StringTable.StringTable.GetString2(171162);
            this.txtCode.RelatedLabel = null;
            this.txtCode.ReserveWord = "";
            this.txtCode.SaveInField = StringTable.StringTable.GetString2(49420);
            this.txtCode.Size = new System.Drawing.Size(291, 21);
            this.txtCode.TabIndex = 2;
            this.txtCode.TextEditorWidth = 174;
            this.txtCode.ValueEquation = "";
            this.txtCode.Word = StringTable.StringTable.GetString2(85392);
            // 
            // srcAccount
            // 
            this.srcAccount.ClearOnNew = false;
            this.srcAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.srcAccount.DefaultValue = "";
            this.srcAccount.Id = StringTable.StringTable.GetString2(1326592);
            this.srcAccount.IsNeeded = true;
            this.srcAccount.IsUnique = false;
            this.srcAccount.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.srcAccount.LabelText = StringTable.StringTable.GetString2(827486);
            this.srcAccount.Location = new System.Drawing.Point(8, 185);
            this.srcAccount.MaxLength = 256;
            this.srcAccount.Name = StringTable.StringTable.GetString2(55598);
            this.srcAccount.RelatedLabel = null;
            this.srcAccount.SaveInField = StringTable.StringTable.GetString2(250918);
            this.srcAccount.SearchAutoType = ICardType.NormalAccounts;
            this.srcAccount.SearchCondition = "";
            this.srcAccount.Size = new System.Drawing.Size(375, 21);
            this.srcAccount.TabIndex = 6;
            this.srcAccount.Text = StringTable.StringTable.GetString2(8186);
            this.srcAccount.TextEditorWidth = 282;
            this.srcAccount.Value = "";
            this.srcAccount.ValueEquation = "";
            this.srcAccount.Word = StringTable.StringTable.GetString2(827486);
            // 
            // numLessonsCount
            // 
            this.numLessonsCount.AllowNegative = false;
            this.numLessonsCount.AllowPart = false;
            this.numLessonsCount.AutoNumber = false;
            this.numLessonsCount.CharsList = "";
            this.numLessonsCount.ClearOnNew = true;
            this.numLessonsCount.DefaultValue = 0d;
            this.numLessonsCount.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.numLessonsCount.FormatType = IFormatetype.Custom;
            this.numLessonsCount.Id = StringTable.StringTable.GetString2(1326668);
            this.numLessonsCount.IsNeeded = false;
            this.numLessonsCount.IsUnique = false;
            this.numLessonsCount.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.numLessonsCount.LabelText = StringTable.StringTable.GetString2(1326744);
            this.numLessonsCount.Location = new System.Drawing.Point(438, 243);
            this.numLessonsCount.MaxLength = 256;
            this.numLessonsCount.Name = StringTable.StringTable.GetString2(1326762);
            this.numLessonsCount.ReadOnly = true;
            this.numLessonsCount.RelatedLabel = null;
            this.numLessonsCount.ReserveWord = "";
            this.numLessonsCount.SaveInField = "";
            this.numLessonsCount.Size = new System.Drawing.Size(261, 21);
            this.numLessonsCount.TabIndex = 8;
            this.numLessonsCount.TextEditorWidth = 156;
            this.numLessonsCount.Value = 0d;
            this.numLessonsCount.ValueEquation = "";
            this.numLessonsCount.Word = StringTable.StringTable.GetString2(1326744);
            // 
            // grdMethods
            // 
            this.grdMethods.AfectRowSaveEvent = false;
            this.grdMethods.AllowAddRows = true;
            this.grdMethods.AllowDeleteRows = true;
            this.grdMethods.AllowUserToSortData = true;
            this.grdMethods.AutoLoadData = true;
            this.grdMethods.AutoSaveData = true;
            this.grdMethods.BackColor = System.Drawing.SystemColors.Window;
            this.grdMethods.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.grdMethods.ClearOnNew = true;
            this.grdMethods.CurrencyField = "";
            this.grdMethods.DefaultCol.CellStyle = this.gridCellStyle;
            this.grdMethods.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.grdMethods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMethods.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdMethods.Header.Height = 20;
            this.grdMethods.IsNeeded = false;
            this.grdMethods.Location = new System.Drawing.Point(0, 19);
            this.grdMethods.MainField = StringTable.StringTable.GetString2(13880);
            this.grdMethods.MinRowsCount = 0;
            this.grdMethods.Name = StringTable.StringTable.GetString2(3506);
            this.grdMethods.NeedToSetChange = true;
            this.grdMethods.PrintHeader = false;
            this.grdMethods.PrintTotals = false;
            this.grdMethods.RecordGuideField = "";
            this.grdMethods.RowTextCol.CellStyle = this.gridRowTextCellStyle;
            this.grdMethods.SaveinTable = StringTable.StringTable.GetString2(971220);
            this.grdMethods.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grdMethods.ShowFooter = false;
            this.grdMethods.ShowNumbers = true;
            this.grdMethods.Size = new System.Drawing.Size(334, 157);
            this.grdMethods.TabIndex = 9;
            this.grdMethods.TreeCol = null;
            this.grdMethods.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdMethods.UseProgramStyle = true;
            this.grdMethods.WindowKey = "";
            this.grdMethods.Word = "";
            this.grdMethods.RowDeleted += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.grdMethods_RowDeleted);
            this.grdMethods.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.grdMethods_CellValueChanged);
            // 
            // numAmount
            // 
            this.numAmount.AllowNegative = true;
            this.numAmount.AllowPart = true;
            this.numAmount.AutoNumber = false;
            this.numAmount.CharsList = "";
            this.numAmount.ClearOnNew = true;
            this.numAmount.DefaultValue = 0d;
            this.numAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.numAmount.FormatType = IFormatetype.Ammount;
            this.numAmount.Id = StringTable.StringTable.GetString2(1326780);
            this.numAmount.IsNeeded = false;
            this.numAmount.IsUnique = false;
            this.numAmount.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.numAmount.LabelText = StringTable.StringTable.GetString2(450774);
            this.numAmount.Location = new System.Drawing.Point(8, 156);
            this.numAmount.MaxLength = 256;
            this.numAmount.Name = StringTable.StringTable.GetString2(70604);
            this.numAmount.RelatedLabel = null;
            this.numAmount.ReserveWord = "";
            this.numAmount.SaveInField = StringTable.StringTable.GetString2(827458);
            this.numAmount.Size = new System.Drawing.Size(266, 21);
            this.numAmount.TabIndex = 5;
            this.numAmount.TextEditorWidth = 161;
            this.numAmount.Value = 0d;
            this.numAmount.ValueEquation = "";
            this.numAmount.Word = StringTable.StringTable.GetString2(450774);
            // 
            // splitGrids
            // 
            this.splitGrids.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitGrids.BackColor = System.Drawing.Color.Transparent;
            this.splitGrids.Location = new System.Drawing.Point(8, 302);
            this.splitGrids.Name = StringTable.StringTable.GetString2(5028);
            // 
            // splitGrids.Panel1
            // 
            this.splitGrids.Panel1.Controls.Add(this.grdCourses);
            this.splitGrids.Panel1.Controls.Add(this.lblCourses);
            this.splitGrids.Panel1Word = "";
            // 
            // splitGrids.Panel2
            // 
            this.splitGrids.Panel2.Controls.Add(this.grdMethods);
            this.splitGrids.Panel2.Controls.Add(this.lblMethods);
            this.splitGrids.Panel2Word = "";
            this.splitGrids.Size = new System.Drawing.Size(689, 176);
            this.splitGrids.SplitterDistance = 351;
            this.splitGrids.TabIndex = 10;
            // 
            // grdCourses
            // 
            this.grdCourses.AfectRowSaveEvent = true;
            this.grdCourses.AllowAddRows = false;
            this.grdCourses.AllowDeleteRows = true;
            this.grdCourses.AllowUserToSortData = true;
            this.grdCourses.AutoLoadData = true;
            this.grdCourses.AutoSaveData = false;
            this.grdCourses.BackColor = System.Drawing.SystemColors.Window;
            this.grdCourses.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.grdCourses.ClearOnNew = true;
            this.grdCourses.CurrencyField = "";
            this.grdCourses.DefaultCol.CellStyle = this.gridCellStyle;
            this.grdCourses.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.grdCourses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCourses.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdCourses.Header.Height = 20;
            this.grdCourses.IsNeeded = false;
            this.grdCourses.Location = new System.Drawing.Point(0, 19);
            this.grdCourses.MainField = StringTable.StringTable.GetString2(87674);
            this.grdCourses.MinRowsCount = 0;
            this.grdCourses.Name = StringTable.StringTable.GetString2(971342);
            this.grdCourses.NeedToSetChange = true;
            this.grdCourses.PrintHeader = false;
            this.grdCourses.PrintTotals = false;
            this.grdCourses.ReadOnly = true;
            this.grdCourses.RecordGuideField = StringTable.StringTable.GetString2(29764);
            this.grdCourses.RowTextCol.CellStyle = this.gridRowTextCellStyle;
            this.grdCourses.SaveinTable = StringTable.StringTable.GetString2(971358);
            this.grdCourses.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grdCourses.ShowFooter = false;
            this.grdCourses.ShowNumbers = true;
            this.grdCourses.Size = new System.Drawing.Size(351, 157);
            this.grdCourses.TabIndex = 10;
            this.grdCourses.TreeCol = null;
            this.grdCourses.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdCourses.UseProgramStyle = true;
            this.grdCourses.WindowKey = "";
            this.grdCourses.Word = "";
            // 
            // lblCourses
            // 
            this.lblCourses.AutoSize = false;
            this.lblCourses.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCourses.Id = StringTable.StringTable.GetString2(1326856);
            this.lblCourses.Location = new System.Drawing.Point(0, 0);
            this.lblCourses.Name = StringTable.StringTable.GetString2(44392);
            this.lblCourses.Size = new System.Drawing.Size(351, 19);
            this.lblCourses.TabIndex = 58;
            this.lblCourses.Text = StringTable.StringTable.GetString2(1326932);
            this.lblCourses.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCourses.Word = StringTable.StringTable.GetString2(1326932);
            // 
            // lblMethods
            // 
            this.lblMethods.AutoSize = false;
            this.lblMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMethods.Id = StringTable.StringTable.GetString2(1326952);
            this.lblMethods.Location = new System.Drawing.Point(0, 0);
            this.lblMethods.Name = StringTable.StringTable.GetString2(3590);
            this.lblMethods.Size = new System.Drawing.Size(334, 19);
            this.lblMethods.TabIndex = 57;
            this.lblMethods.Text = StringTable.StringTable.GetString2(1326744);
            this.lblMethods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMethods.Word = StringTable.StringTable.GetString2(1326744);
            // 
            // srcSecondAccount
            // 
            this.srcSecondAccount.ClearOnNew = false;
            this.srcSecondAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.srcSecondAccount.DefaultValue = "";
            this.srcSecondAccount.Id = StringTable.StringTable.GetString2(1327028);
            this.srcSecondAccount.IsNeeded = true;
            this.srcSecondAccount.IsUnique = false;
            this.srcSecondAccount.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.srcSecondAccount.LabelText = StringTable.StringTable.GetString2(827554);
            this.srcSecondAccount.Location = new System.Drawing.Point(8, 214);
            this.srcSecondAccount.MaxLength = 256;
            this.srcSecondAccount.Name = StringTable.StringTable.GetString2(55454);
            this.srcSecondAccount.RelatedLabel = null;
            this.srcSecondAccount.SaveInField = StringTable.StringTable.GetString2(827520);
            this.srcSecondAccount.SearchAutoType = ICardType.NormalAccounts;
            this.srcSecondAccount.SearchCondition = "";
            this.srcSecondAccount.Size = new System.Drawing.Size(375, 21);
            this.srcSecondAccount.TabIndex = 7;
            this.srcSecondAccount.Text = StringTable.StringTable.GetString2(8186);
            this.srcSecondAccount.TextEditorWidth = 282;
            this.srcSecondAccount.Value = "";
            this.srcSecondAccount.ValueEquation = "";
            this.srcSecondAccount.Word = StringTable.StringTable.GetString2(827554);
            // 
            // srcThirdAccount
            // 
            this.srcThirdAccount.ClearOnNew = false;
            this.srcThirdAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.srcThirdAccount.DefaultValue = "";
            this.srcThirdAccount.Id = StringTable.StringTable.GetString2(1327104);
            this.srcThirdAccount.IsNeeded = true;
            this.srcThirdAccount.IsUnique = false;
            this.srcThirdAccount.KeyboardLayout = StringTable.StringTable.GetString2(50304);
            this.srcThirdAccount.LabelText = StringTable.StringTable.GetString2(54300);
            this.srcThirdAccount.Location = new System.Drawing.Point(8, 243);
            this.srcThirdAccount.MaxLength = 256;
            this.srcThirdAccount.Name = StringTable.StringTable.GetString2(54888);
            this.srcThirdAccount.RelatedLabel = null;
            this.srcThirdAccount.SaveInField = StringTable.StringTable.GetString2(1327180);
            this.srcThirdAccount.SearchAutoType = ICardType.NormalAccounts;
            this.srcThirdAccount.SearchCondition = "";
            this.srcThirdAccount.Size = new System.Drawing.Size(375, 21);
            this.srcThirdAccount.TabIndex = 7;
            this.srcThirdAccount.Text = StringTable.StringTable.GetString2(8186);
            this.srcThirdAccount.TextEditorWidth = 282;
            this.srcThirdAccount.Value = "";
            this.srcThirdAccount.ValueEquation = "";
            this.srcThirdAccount.Word = StringTable.StringTable.GetString2(54300);
            // 
            // MethodsCards
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 512);
            this.Controls.Add(this.srcThirdAccount);
            this.Controls.Add(this.srcSecondAccount);
            this.Controls.Add(this.numAmount);
            this.Controls.Add(this.numLessonsCount);
            this.Controls.Add(this.srcAccount);
            this.Controls.Add(this.txtSecondTitle);
            this.Controls.Add(this.cmbSecurity);
            this.Controls.Add(this.btnBrowseImage);
            this.Controls.Add(this.imgPicture);
            this.Controls.Add(this.srcCostCenter);
            this.Controls.Add(this.txtMethod);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.splitGrids);
            this.Name = StringTable.StringTable.GetString2(1327214);
            this.SaveInTable = StringTable.StringTable.GetString2(182182);
            this.Text = StringTable.StringTable.GetString2(1327242);
            this.Word = StringTable.StringTable.GetString2(1327242);
            this.FormWillBeLoad += new System.EventHandler(this.MethodsCards_FormWillBeLoad);
            this.DataRecordLoaded += new System.EventHandler(this.MethodsCards_DataRecordLoaded);
            this.DataRecordNew += new System.EventHandler(this.MethodsCards_DataRecordNew);
            this.Controls.SetChildIndex(this.splitGrids, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.txtTitle, 0);
            this.Controls.SetChildIndex(this.txtMethod, 0);
            this.Controls.SetChildIndex(this.srcCostCenter, 0);
            this.Controls.SetChildIndex(this.imgPicture, 0);
            this.Controls.SetChildIndex(this.btnBrowseImage, 0);
            this.Controls.SetChildIndex(this.cmbSecurity, 0);
            this.Controls.SetChildIndex(this.txtSecondTitle, 0);
            this.Controls.SetChildIndex(this.srcAccount, 0);
            this.Controls.SetChildIndex(this.numLessonsCount, 0);
            this.Controls.SetChildIndex(this.numAmount, 0);
            this.Controls.SetChildIndex(this.srcSecondAccount, 0);
            this.Controls.SetChildIndex(this.srcThirdAccount, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMethods)).EndInit();
            this.splitGrids.Panel1.ResumeLayout(false);
            this.splitGrids.Panel2.ResumeLayout(false);
            this.splitGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCourses)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Page Forme Event
        /// <summary>
        /// Columns and the popup item are added here, at form load, so they exist before the grids
        /// load any data.
        /// </summary>
        private void MethodsCards_FormWillBeLoad(object sender, EventArgs e)
        {
            grdMethods.AddTextColumn("cdMethod", "81030113", 150, true);
            grdMethods.AddTextColumn("Method");

            grdCourses.AddTextColumn("dsFromDicades", "81030126", 125, true);
            grdCourses.AddTextColumn("dsCourse1", "dsCourse1", 125, true);
            grdCourses.AddTextColumn("dsCourse2", "dsCourse2", 125, true);
            grdCourses.AddTextColumn("dsCourse3", "dsCourse3", 125, true);
            grdCourses.AddTextColumn("Method", "Method", 125, true);

            Dalratra.Controls.XtraControls.XtrPopup.XtrPopupItem s;
            s = grdCourses.AddMenuItem("button1", Translator.Term("810301"));
            s.Click += new EventHandler(MenuItem_Click);
        }
        /// <summary>
        /// Does nothing without a current row, and keys of five characters or fewer are ignored: a
        /// key of "12345" runs nothing, while "123456" is passed to the command.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            if (grdCourses.CurrentRow == null) return;
            string dMethod = Functions.CString(grdCourses.CurrentRow.Key);

            if (dMethod.Length > 5) Dalratra.Classes.DatabaseVoids.RunCommand("ESalCoalBanks11", 0, dMethod, "");
        }
        /// <summary>
        /// Changing the cost center proposes a fresh code under it.
        /// </summary>
        private void srcCostCenter_ValueChanged(object sender, EventArgs e)
        {
            SetNewCode();
        }
        /// <summary>
        /// A new record gets a code from whatever cost center is still selected, since
        /// srcCostCenter is not cleared on new.
        /// </summary>
        private void MethodsCards_DataRecordNew(object sender, EventArgs e)
        {
            SetNewCode();
        }
        private void grdMethods_CellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            UpdateLessonsCount();
        }
        private void MethodsCards_DataRecordLoaded(object sender, EventArgs e)
        {
            UpdateLessonsCount();
        }
        private void grdMethods_RowDeleted(object sender, EventArgs e)
        {
            UpdateLessonsCount();
        }

        /// <summary>
        /// For a saved record, the count from Education.MethodLesons minus a number read by a query
        /// on CurrentGuide (quotes doubled so the SQL literal stays intact) is added to the grid's
        /// rows less one; with an empty guide that extra part is zero. Example: 4 grid rows,
        /// MethodLesons 10 and a query result of 7 give 4 - 1 + 3 = 6.
        /// </summary>
        private void UpdateLessonsCount()
        {
            int oldlesson = CurrentGuide.Length > 0 ? Dalratra.Classes.Education.MethodLesons(CurrentGuide) - (int)Functions.GetNumber(
                                StringTable.StringTable.GetString2(970226) + CurrentGuide.Replace("'", "''") + StringTable.StringTable.GetString2(1378), DataAccessingType.Enabled_Changed) : 0;
            numLessonsCount.Value = grdMethods.Rows.Count - 1 + oldlesson;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Skipped while InShowData, so showing a stored record leaves its saved code in place; an
        /// empty cost center clears the code.
        /// </summary>
        private void SetNewCode()
        {
            if (!InShowData)
            {
                if (srcCostCenter.Value.Length > 0) txtCode.Text = DatabaseValues.NewCostCenter(srcCostCenter.Value,1);
                else txtCode.Text = "";
            }
        }
        #endregion
    }
}
