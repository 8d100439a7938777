/*
 * Defines a payroll data-entry form built on the shared FormDataEntryDalratra base, with header
 * fields, a detail grid and the base's action buttons. InitializeComponent creates and places
 * every control, hands the currency and rate fields to the base as CardCurrency and CardRate, and
 * sets SaveInTable to "HR_Payrolls".
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using ComponentFactory.Krypton.Toolkit;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.HR
{
    public class FrmSinglePayroll : FormDataEntryDalratra
    {

        public FrmSinglePayroll()
        {
            // Must run before the form is shown, because it repositions the inherited buttons
            // along the bottom edge.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows From Designer generated code
        
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set as both required and unique (IsNeeded and IsUnique).
        /// </summary>
        private XtrDataNumber numCode;
        private XtrDataDate dtDate;
        private XtrSearchData srchEmployee;
        private XtrDataText txtDescription;
        /// <summary>
        /// Anchored on all four sides, so it is the only control that resizes with the form.
        /// </summary>
        private XtrEnterDataGrid grdDetails;
        private iGCellStyle grdDetailsDefaultCellStyle;
        private iGColHdrStyle grdDetailsDefaultColHdrStyle;
        private iGCellStyle grdDetailsRowTextColCellStyle;
        private XtrSearchData srchCurrency;
        private XtrDataNumber numRate;
        private XtrSearchData srchCostCenter;
        private XtrSearchData srchProject;
        private XtrSearchData srchBranch;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            numCode = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            dtDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            srchEmployee = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            txtDescription = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            grdDetails = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            grdDetailsDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            grdDetailsDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            grdDetailsRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            srchCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            numRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            srchCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            srchProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            srchBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grdDetails)).BeginInit();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new System.Drawing.Point(628, 395);
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new System.Drawing.Point(534, 395);
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new System.Drawing.Point(440, 395);
            // 
            // BtnNew
            // 
            BtnNew.Location = new System.Drawing.Point(346, 395);
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new System.Drawing.Point(252, 395);
            // 
            // BtnPrint
            // 
            BtnPrint.Location = new System.Drawing.Point(155, 395);
            // 
            // numCode
            // 
            numCode.AllowNegative = true;
            numCode.AllowPart = true;
            numCode.AutoNumber = false;
            numCode.CharsList = "";
            numCode.ClearOnNew = true;
            numCode.DefaultValue = 0D;
            numCode.FormatCostom = "#,0.#";
            numCode.FormatType = IFormatetype.Custom;
            numCode.Id = "";
            numCode.IsNeeded = true;
            numCode.IsUnique = true;
            numCode.LabelFont = "";
            numCode.LabelText = "";
            numCode.Location = new System.Drawing.Point(10, 9);
            numCode.MaxLength = 256;
            numCode.Name = "numCode";
            numCode.RelatedLabel = null;
            numCode.ReserveWord = "";
            numCode.SaveInField = "";
            numCode.Size = new System.Drawing.Size(280, 21);
            numCode.TabIndex = 4;
            numCode.TextEditorWidth = 175;
            numCode.Value = 0D;
            numCode.ValueEquation = "";
            numCode.Word = "";
            // 
            // dtDate
            // 
            dtDate.AllowNullValues = false;
            dtDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            dtDate.DateType = IDateType.Miladi;
            dtDate.DateValue = 43157D;
            dtDate.DefaultValue = new System.DateTime(0L);
            dtDate.Id = "";
            dtDate.LabelFont = "";
            dtDate.LabelText = "";
            dtDate.Location = new System.Drawing.Point(10, 63);
            dtDate.MinimumSize = new System.Drawing.Size(50, 21);
            dtDate.Name = "dtDate";
            dtDate.OnlyDate = false;
            dtDate.SaveInField = "";
            dtDate.Size = new System.Drawing.Size(204, 21);
            dtDate.TabIndex = 5;
            dtDate.Text = "";
            dtDate.TextEditorWidth = 99;
            dtDate.Value = new System.DateTime(2018, 2, 28, 0, 0, 0, 0);
            dtDate.ValueEquation = "";
            dtDate.Word = "";
            // 
            // srchEmployee
            // 
            srchEmployee.ClearOnNew = true;
            srchEmployee.DefaultValue = "";
            srchEmployee.Id = "";
            srchEmployee.IsNeeded = false;
            srchEmployee.IsUnique = false;
            srchEmployee.LabelFont = "";
            srchEmployee.LabelText = "";
            srchEmployee.Location = new System.Drawing.Point(10, 36);
            srchEmployee.MaxLength = 256;
            srchEmployee.Name = "srchEmployee";
            srchEmployee.RelatedLabel = null;
            srchEmployee.SaveInField = "";
            srchEmployee.SearchAutoType = ICardType.Employees;
            srchEmployee.SearchCondition = "";
            srchEmployee.Size = new System.Drawing.Size(392, 21);
            srchEmployee.TabIndex = 6;
            srchEmployee.Text = "";
            srchEmployee.TextEditorWidth = 317;
            srchEmployee.Value = "";
            srchEmployee.ValueEquation = "";
            srchEmployee.Word = "";
            // 
            // txtDescription
            // 
            txtDescription.CharsList = "";
            txtDescription.ClearOnNew = true;
            txtDescription.Id = "";
            txtDescription.IsNeeded = false;
            txtDescription.IsUnique = false;
            txtDescription.LabelFont = "";
            txtDescription.LabelText = "";
            txtDescription.Location = new System.Drawing.Point(10, 144);
            txtDescription.MaxLength = 256;
            txtDescription.Name = "txtDescription";
            txtDescription.RelatedLabel = null;
            txtDescription.ReserveWord = "";
            txtDescription.SaveInField = "";
            txtDescription.Size = new System.Drawing.Size(702, 21);
            txtDescription.TabIndex = 7;
            txtDescription.TextEditorWidth = 627;
            txtDescription.ValueEquation = "";
            txtDescription.Word = "";
            // 
            // grdDetails
            // 
            grdDetails.AfectRowSaveEvent = false;
            grdDetails.AllowAddRows = true;
            grdDetails.AllowDeleteRows = true;
            grdDetails.AllowUserToSortData = true;
            grdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            grdDetails.AutoLoadData = true;
            grdDetails.AutoSaveData = true;
            grdDetails.BackColor = System.Drawing.SystemColors.Control;
            grdDetails.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.ThreeD;
            grdDetails.ClearOnNew = true;
            grdDetails.CurrencyField = "";
            grdDetails.DefaultCol.CellStyle = grdDetailsDefaultCellStyle;
            grdDetails.DefaultCol.ColHdrStyle = grdDetailsDefaultColHdrStyle;
            grdDetails.ForeColor = System.Drawing.SystemColors.ControlText;
            grdDetails.Header.Height = 20;
            grdDetails.IsNeeded = true;
            grdDetails.Location = new System.Drawing.Point(10, 171);
            grdDetails.MainField = "";
            grdDetails.MinRowsCount = 0;
            grdDetails.Name = "grdDetails";
            grdDetails.NeedToSetChange = true;
            grdDetails.ProgramButton = false;
            grdDetails.ProgramContext = false;
            grdDetails.RecordGuideField = "";
            grdDetails.RowTextCol.CellStyle = grdDetailsRowTextColCellStyle;
            grdDetails.SaveinTable = "";
            grdDetails.ShowInsertModify = false;
            grdDetails.ShowNumbers = true;
            grdDetails.Size = new System.Drawing.Size(702, 210);
            grdDetails.TabIndex = 8;
            grdDetails.Tag2 = null;
            grdDetails.TreeLines.Color = System.Drawing.SystemColors.ControlText;
            grdDetails.UseProgramStyle = true;
            grdDetails.WindowKey = "";
            grdDetails.Word = "";
            // 
            // srchCurrency
            // 
            srchCurrency.ClearOnNew = true;
            srchCurrency.DefaultValue = "";
            srchCurrency.Id = "";
            srchCurrency.IsNeeded = false;
            srchCurrency.IsUnique = false;
            srchCurrency.LabelFont = "";
            srchCurrency.LabelText = "";
            srchCurrency.Location = new System.Drawing.Point(241, 63);
            srchCurrency.MaxLength = 256;
            srchCurrency.Name = "srchCurrency";
            srchCurrency.RelatedLabel = null;
            srchCurrency.SaveInField = "";
            srchCurrency.SearchAutoType = ICardType.Currency;
            srchCurrency.SearchCondition = "";
            srchCurrency.Size = new System.Drawing.Size(239, 21);
            srchCurrency.TabIndex = 6;
            srchCurrency.Text = "";
            srchCurrency.TextEditorWidth = 164;
            srchCurrency.Value = "";
            srchCurrency.ValueEquation = "";
            srchCurrency.Word = "";
            // 
            // numRate
            // 
            numRate.AllowNegative = true;
            numRate.AllowPart = true;
            numRate.AutoNumber = false;
            numRate.CharsList = "";
            numRate.ClearOnNew = true;
            numRate.DefaultValue = 0D;
            numRate.FormatCostom = "#,0.####";
            numRate.FormatType = IFormatetype.Custom;
            numRate.Id = "";
            numRate.IsNeeded = false;
            numRate.IsUnique = false;
            numRate.LabelFont = "";
            numRate.LabelText = "";
            numRate.Location = new System.Drawing.Point(534, 63);
            numRate.MaxLength = 256;
            numRate.Name = "numRate";
            numRate.RelatedLabel = null;
            numRate.ReserveWord = "";
            numRate.SaveInField = "";
            numRate.Size = new System.Drawing.Size(176, 21);
            numRate.TabIndex = 9;
            numRate.TextEditorWidth = 107;
            numRate.Value = 0D;
            numRate.ValueEquation = "";
            numRate.Word = "";
            // 
            // srchCostCenter
            // 
            srchCostCenter.ClearOnNew = true;
            srchCostCenter.DefaultValue = "";
            srchCostCenter.Id = "";
            srchCostCenter.IsNeeded = false;
            srchCostCenter.IsUnique = false;
            srchCostCenter.LabelFont = "";
            srchCostCenter.LabelText = "";
            srchCostCenter.Location = new System.Drawing.Point(10, 90);
            srchCostCenter.MaxLength = 256;
            srchCostCenter.Name = "srchCostCenter";
            srchCostCenter.RelatedLabel = null;
            srchCostCenter.SaveInField = "";
            srchCostCenter.SearchAutoType = ICardType.CostCenters;
            srchCostCenter.SearchCondition = "";
            srchCostCenter.Size = new System.Drawing.Size(303, 21);
            srchCostCenter.TabIndex = 6;
            srchCostCenter.Text = "";
            srchCostCenter.TextEditorWidth = 228;
            srchCostCenter.Value = "";
            srchCostCenter.ValueEquation = "";
            srchCostCenter.Word = "";
            // 
            // srchProject
            // 
            srchProject.ClearOnNew = true;
            srchProject.DefaultValue = "";
            srchProject.Id = "";
            srchProject.IsNeeded = false;
            srchProject.IsUnique = false;
            srchProject.LabelFont = "";
            srchProject.LabelText = "";
            srchProject.Location = new System.Drawing.Point(10, 117);
            srchProject.MaxLength = 256;
            srchProject.Name = "srchProject";
            srchProject.RelatedLabel = null;
            srchProject.SaveInField = "";
            srchProject.SearchAutoType = ICardType.Projects;
            srchProject.SearchCondition = "";
            srchProject.Size = new System.Drawing.Size(303, 21);
            srchProject.TabIndex = 6;
            srchProject.Text = "";
            srchProject.TextEditorWidth = 228;
            srchProject.Value = "";
            srchProject.ValueEquation = "";
            srchProject.Word = "";
            // 
            // srchBranch
            // 
            srchBranch.ClearOnNew = true;
            srchBranch.DefaultValue = "";
            srchBranch.Id = "";
            srchBranch.IsNeeded = false;
            srchBranch.IsUnique = false;
            srchBranch.LabelFont = "";
            srchBranch.LabelText = "";
            srchBranch.Location = new System.Drawing.Point(372, 117);
            srchBranch.MaxLength = 256;
            srchBranch.Name = "srchBranch";
            srchBranch.RelatedLabel = null;
            srchBranch.SaveInField = "";
            srchBranch.SearchAutoType = ICardType.Branches;
            srchBranch.SearchCondition = "";
            srchBranch.Size = new System.Drawing.Size(305, 21);
            srchBranch.TabIndex = 6;
            srchBranch.Text = "";
            srchBranch.TextEditorWidth = 230;
            srchBranch.Value = "";
            srchBranch.ValueEquation = "";
            srchBranch.Word = "";
            // 
            // FrmSinglePayroll
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CardCurrency = srchCurrency;
            CardRate = numRate;
            ClientSize = new System.Drawing.Size(724, 425);
            Controls.Add(srchEmployee);
            Controls.Add(numCode);
            Controls.Add(grdDetails);
            Controls.Add(dtDate);
            Controls.Add(txtDescription);
            Controls.Add(srchProject);
            Controls.Add(srchCostCenter);
            Controls.Add(srchCurrency);
            Controls.Add(numRate);
            Controls.Add(srchBranch);
            Name = "FrmSinglePayroll";
            SaveInTable = "HR_Payrolls";
            Text = "تعریف کارکرد جدید";
            Word = "تعریف کارکرد جدید";
            Controls.SetChildIndex(srchBranch, 0);
            Controls.SetChildIndex(numRate, 0);
            Controls.SetChildIndex(srchCurrency, 0);
            Controls.SetChildIndex(srchCostCenter, 0);
            Controls.SetChildIndex(srchProject, 0);
            Controls.SetChildIndex(txtDescription, 0);
            Controls.SetChildIndex(dtDate, 0);
            Controls.SetChildIndex(grdDetails, 0);
            Controls.SetChildIndex(numCode, 0);
            Controls.SetChildIndex(srchEmployee, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(grdDetails)).EndInit();
            ShowInTaskbar = false;
            ResumeLayout(false);

        }
        #endregion
    }
}
