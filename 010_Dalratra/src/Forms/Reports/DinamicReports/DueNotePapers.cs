/*
 * Builds a report of due notes on top of FinalReport. It composes one SQL query that joins
 * entries, bonds and notes, filters it with the date, status, account, cost-center and report-kind
 * controls, and loads the result into ReportGrid.Details. A footer shows totals per entry type and
 * currency. FillReport records each row's original EntrySide and NoteCheckedStatus in
 * originalStates, and SaveData compares the edited check-box cells against that list to decide
 * which Note rows to update. After any update, the note's bond entry is passed to
 * DatabaseValues.CheckBondEntry using the string that BondEntryQuery returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Tools.Messages;

namespace Dalratra.Forms.Reports.DinamicReports
{
    /// <summary>
    /// Row keys in the details grid are NoteGuid values, and the save, check-date and show-entry
    /// actions all rely on them.
    /// </summary>
    public class DueNotePapers : FinalReport
    {
        #region Constructure and Initializing

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A non-empty value filters Note.NoteBondAccountGuid through
        /// DatabaseValues.AccountCondition, and the value is also shown as a header line.
        /// </summary>
        XtrSearchData CustomerNumb;
        /// <summary>
        /// A non-empty value is compared directly with Entry.CostCenterGuid inside a quoted SQL
        /// literal.
        /// </summary>
        XtrSearchData CostCenter;
        /// <summary>
        /// Filters Note.NoteReportKindGuid; emptiness is tested with IsEmpty rather than with the
        /// length of Value.
        /// </summary>
        XtrSearchData ReportKind;
        ObdavoGroupBox ObdavoGroupBox2;
        /// <summary>
        /// The numeric DateValue of FromDate and ToDate bounds Note.NoteReportDate; a value of 0 or
        /// less leaves that side of the range open.
        /// </summary>
        XtrDataDate FromDate;
        XtrDataDate ToDate;

        /// <summary>
        /// Nulls the state fields before InitializeComponent so the lazy creation in FillReport
        /// starts fresh, then adds the grid context-menu item that opens the bond entry.
        /// </summary>
        public DueNotePapers()
        {
            components = null;
            isSecondLanguage = false;
            totals = null;
            originalStates = null;
            InitializeComponent();
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            ReportGrid.AddMenu("ShowBondEntry", "BondEntry").Click += new System.EventHandler(ShowBondEntry_Click);
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Places the customer, cost-center and report-kind searches in TbConsts and the from/to
        /// dates in TbMoreOptions. Sets LoadBills to false and LoadEntriesCondition to the
        /// always-false predicate "1=0", and wires the FormReady, Load, ReportWillBeLoadInThread
        /// and ReportWillBeView handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.CustomerNumb = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ReportKind = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoGroupBox2 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.FromDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.ToDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.TbMoreOptions.SuspendLayout();
            this.ObdavoGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.ReportKind);
            this.TbConsts.Controls.Add(this.CustomerNumb);
            this.TbConsts.Controls.Add(this.CostCenter);
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(112)))), ((int)(((byte)(229)))));
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.White;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new System.Drawing.Size(286, 340);
            this.TbConsts.Controls.SetChildIndex(this.CostCenter, 0);
            this.TbConsts.Controls.SetChildIndex(this.CustomerNumb, 0);
            this.TbConsts.Controls.SetChildIndex(this.ReportKind, 0);
            // 
            // PrintView
            // 
            this.PrintView.Size = new System.Drawing.Size(868, 499);
            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(868, 101);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.ObdavoGroupBox2);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(112)))), ((int)(((byte)(229)))));
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.TbMoreOptions.Size = new System.Drawing.Size(286, 26);
            this.TbMoreOptions.Value = true;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(868, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(112)))), ((int)(((byte)(229)))));
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.White;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.TbConditions.Size = new System.Drawing.Size(286, 287);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = System.Drawing.Color.White;
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(112)))), ((int)(((byte)(229)))));
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.White;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 372);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(860, 619);
            // 
            // CustomerNumb
            // 
            this.CustomerNumb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CustomerNumb.ClearOnNew = true;
            this.CustomerNumb.DefaultValue = "";
            this.CustomerNumb.Font = new System.Drawing.Font("Gisha", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CustomerNumb.GuidField = "LinkFileGuid";
            this.CustomerNumb.IsNeeded = false;
            this.CustomerNumb.IsUnique = false;
            this.CustomerNumb.Location = new System.Drawing.Point(14, 36);
            this.CustomerNumb.MaxLength = 256;
            this.CustomerNumb.Name = "CustomerNumb";
            this.CustomerNumb.RelatedLabel = null;
            this.CustomerNumb.SaveInField = "NoteAccountGuid";
            this.CustomerNumb.SearchAutoType = ICardType.NormalAccounts;
            this.CustomerNumb.SearchCondition = "";
            this.CustomerNumb.Size = new System.Drawing.Size(222, 21);
            this.CustomerNumb.TabIndex = 79;
            this.CustomerNumb.Value = "";
            this.CustomerNumb.ValueEquation = "";
            this.CustomerNumb.Word = "NoteAccountGuid";
            // 
            // CostCenter
            // 
            this.CostCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CostCenter.ClearOnNew = false;
            this.CostCenter.DefaultValue = "";
            this.CostCenter.Font = new System.Drawing.Font("Gisha", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CostCenter.GuidField = "LinkFileGuid";
            this.CostCenter.IsNeeded = false;
            this.CostCenter.IsUnique = false;
            this.CostCenter.Location = new System.Drawing.Point(14, 70);
            this.CostCenter.MaxLength = 256;
            this.CostCenter.Name = "CostCenter";
            this.CostCenter.RelatedLabel = null;
            this.CostCenter.SaveInField = "CostCenterGuid";
            this.CostCenter.SearchAutoType = ICardType.CostCentersAllWithMain;
            this.CostCenter.SearchCondition = "";
            this.CostCenter.Size = new System.Drawing.Size(222, 21);
            this.CostCenter.TabIndex = 78;
            this.CostCenter.Value = "";
            this.CostCenter.ValueEquation = "";
            this.CostCenter.Word = "CostCenterGuid";
            // 
            // ReportKind
            // 
            this.ReportKind.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ReportKind.ClearOnNew = true;
            this.ReportKind.DefaultValue = "";
            this.ReportKind.Font = new System.Drawing.Font("Gisha", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReportKind.GuidField = "LinkFileGuid";
            this.ReportKind.IsNeeded = false;
            this.ReportKind.IsUnique = false;
            this.ReportKind.Location = new System.Drawing.Point(14, 103);
            this.ReportKind.MaxLength = 256;
            this.ReportKind.Name = "ReportKind";
            this.ReportKind.RelatedLabel = null;
            this.ReportKind.SaveInField = "";
            this.ReportKind.SearchAutoType = ICardType.NormalAccounts;
            this.ReportKind.SearchCondition = "";
            this.ReportKind.Size = new System.Drawing.Size(222, 21);
            this.ReportKind.TabIndex = 79;
            this.ReportKind.Value = "";
            this.ReportKind.ValueEquation = "";
            this.ReportKind.Word = "NoteReportKindGuid";
            // 
            // ObdavoGroupBox2
            // 
            this.ObdavoGroupBox2.Controls.Add(this.ToDate);
            this.ObdavoGroupBox2.Controls.Add(this.FromDate);
            this.ObdavoGroupBox2.Location = new System.Drawing.Point(8, 29);
            this.ObdavoGroupBox2.Name = "ObdavoGroupBox2";
            this.ObdavoGroupBox2.RelatedControl = null;
            this.ObdavoGroupBox2.ReplasmentLabel = "";
            this.ObdavoGroupBox2.Size = new System.Drawing.Size(267, 89);
            this.ObdavoGroupBox2.TabIndex = 0;
            this.ObdavoGroupBox2.TabStop = false;
            this.ObdavoGroupBox2.Text = "NoteReportDateTime";
            this.ObdavoGroupBox2.Word = "NoteReportDateTime";
            // 
            // FromDate
            // 
            this.FromDate.AllowNullValues = true;
            this.FromDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.FromDate.DateType = IDateType.Miladi;
            this.FromDate.DateValue = 0D;
            this.FromDate.DefaultValue = new System.DateTime(((long)(0)));
            this.FromDate.LabelSize = new System.Drawing.Size(50, 21);
            this.FromDate.Location = new System.Drawing.Point(4, 20);
            this.FromDate.Name = "FromDate";
            this.FromDate.OnlyDate = false;
            this.FromDate.SaveInField = "";
            this.FromDate.Size = new System.Drawing.Size(247, 21);
            this.FromDate.TabIndex = 0;
            this.FromDate.Value = new System.DateTime(2020, 3, 17, 0, 0, 0, 0);
            this.FromDate.ValueEquation = "";
            this.FromDate.Word = "NoteReportFromDate";
            // 
            // ToDate
            // 
            this.ToDate.AllowNullValues = true;
            this.ToDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.ToDate.DateType = IDateType.Miladi;
            this.ToDate.DateValue = 0D;
            this.ToDate.DefaultValue = new System.DateTime(((long)(0)));
            this.ToDate.LabelSize = new System.Drawing.Size(50, 21);
            this.ToDate.Location = new System.Drawing.Point(4, 53);
            this.ToDate.Name = "ToDate";
            this.ToDate.OnlyDate = false;
            this.ToDate.SaveInField = "";
            this.ToDate.Size = new System.Drawing.Size(247, 21);
            this.ToDate.TabIndex = 0;
            this.ToDate.Value = new System.DateTime(2020, 3, 17, 0, 0, 0, 0);
            this.ToDate.ValueEquation = "";
            this.ToDate.Word = "NoteReportToDate";
            // 
            // DueNotePapers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(868, 780);
            this.DateField = "NoteReportDate";
            this.LoadBills = false;
            this.LoadEntriesCondition = "1=0";
            this.Name = "DueNotePapers";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = "NotesDueNotePaper";
            this.ReportWillBeLoadInThread += new System.EventHandler(this.DueNotePapers_ReportWillBeLoadInThread);
            this.FormReady += new System.EventHandler(this.DueNotePapers_FormReady);
            this.Load += new System.EventHandler(this.DueNotePapers_Load);
            this.ReportWillBeView += new System.EventHandler(this.DueNotePapers_ReportWillBeView);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.TbMoreOptions.ResumeLayout(false);
            this.ObdavoGroupBox2.ResumeLayout(false);
            this.ObdavoGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #region Old Variables

        /// <summary>
        /// Captured at the start of each fill so that every row of one fill uses the same language
        /// choice for the entry-type name.
        /// </summary>
        bool isSecondLanguage;
        /// <summary>
        /// Totals table with one row per EntryDefTypeGuid and one column per CurrencyGuid, plus a
        /// "Key" column holding the type name; it is copied into the grid footer.
        /// </summary>
        yDataTable totals;
        /// <summary>
        /// Holds one entry per filled row in grid order; Bool1 is the loaded EntrySide and Bool2
        /// the loaded NoteCheckedStatus, so the index of an entry matches the index of its grid
        /// row.
        /// </summary>
        List<StringAndTowBool> originalStates;

        #endregion

        #region Form Loading

        /// <summary>
        /// Column and status-choice setup is placed here rather than in the constructor, so it runs
        /// when the base form signals it is ready.
        /// </summary>
        private void DueNotePapers_FormReady(object sender, EventArgs e)
        {
            SetupFields();
        }

        /// <summary>
        /// Refills the rows and re-adds the customer header whenever the base report reloads on its
        /// worker thread.
        /// </summary>
        private void DueNotePapers_ReportWillBeLoadInThread(object sender, EventArgs e)
        {
            FillReport();
            AddCustomerHeader();
        }

        private void DueNotePapers_ReportWillBeView(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the detail columns and re-registers them. The keys given here must match the cell
        /// keys written in FillReport. The EntrySide and NoteCheckedStatus check-box columns are
        /// added separately in the Load handler.
        /// </summary>
        private void SetupFields()
        {
            ReportGrid.Details.Cols.Clear();
            AddField("NoteCheckDate", "NoteCheckedTime", true, DatabaseProperties.DateFormat);
            AddField("NoteDate", "NoteReportDateTime", false, DatabaseProperties.DateFormat);
            AddField("EntryDefType", true);
            AddField("DueDate", true);
            AddField("Status", "Note Status", true);
            AddField("SourceType", "Source Type", true);
            AddField("NoteCode", "Note Number", true);
            AddField("ExchangeRate", "ExchangeRate", true);
            AddField("NoteAccountGuid", true);
            AddField("NoteAccountCode", "Account Code", false);
            AddField("NoteAccountName", "Account Name", false);
            AddField("CostCenterGuid", "CostCenterGuid", false);
            AddField("ReportKindGuid", "NoteReportKindGuid", true);
            AddField("CostCenterCode", "Cost Center Code", false);
            AddField("CostCenterName", "Cost Center Name", false);
            AddField("CreditValue", "CreditValue", true, DatabaseProperties.ValuesFormat);
            AddField("DebitValue", "DebitValue", true, DatabaseProperties.ValuesFormat);
            AddField("NoteDescription", "Description", true);
            AddField("NoteBondAccountGuid", "Bond Account", true);
            AddField("Currency", false);
            AddField("Rate", "Rate", false, DatabaseProperties.RateFormat);
            AddField("EntryGuid", false);
            // Saving goes through SaveData and then ReloadReport, so originalStates is rebuilt
            // from the database after each save.
            AddRpButton("SaveAndReload", "SaveAndReload", (System.Drawing.Image)Dalratra.Classes.ProgramResource.SaveAndReLoad).Click += new System.EventHandler(SaveAndReload_Click);
            AddRpButton("SetCheckDate", "SetCheckDate", (System.Drawing.Image)Dalratra.Properties.Resources.Pic120).Click += new System.EventHandler(SetCheckDate_Click);
            // These choice keys are read back as this["..."] in StatusCondition. Checked,
            // Confirmed (EntrySide) and NotConfirmed (WithoutEntrySide) start ticked; because both
            // confirmation choices start ticked, NoteCheckValue is not filtered at first.
            CheckBoxes.AddChoice("NotChecked", Translator.Term("NotCheckedNotes"), false);
            CheckBoxes.AddChoice("Checked", Translator.Term("CheckedNotes"), true);
            CheckBoxes.AddChoice("Returned", Translator.Term("ReturnedNotes"), false);
            CheckBoxes.AddChoice("Canceled", Translator.Term("CanceledNotes"), false);
            CheckBoxes.AddChoice("EntrySide", Translator.Term("Confirmed"), true);
            CheckBoxes.AddChoice("WithoutEntrySide", Translator.Term("NotConfirmed"), true);
        }

        #endregion

        #region Report Filling

        /// <summary>
        /// Adds a header line only when a customer account is chosen, built from the control's
        /// caption and its displayed text.
        /// </summary>
        private void AddCustomerHeader()
        {
            if (CustomerNumb.Value.Length > 0)
                AddHeaderText2(0, CustomerNumb.Caption + " : " + CustomerNumb.Text);
        }

        /// <summary>
        /// Reuses the totals and originalStates objects across fills by clearing them. It then
        /// queries the database, adds one grid row per data row, and mirrors the totals into the
        /// footer.
        /// </summary>
        private void FillReport()
        {
            if (totals == null)
                totals = new yDataTable();
            else
                totals.Clear();

            // The "Key" column is added before any currency column, so in the footer it comes
            // ahead of the per-currency amounts and holds the translated "Total Value" caption.
            totals.AddColumn("Key", ProgramLanguage.Term("Total Value"), OptionType.Text);

            isSecondLanguage = ProgramLanguage.IsSecondLang;
            DataTable t = GetReportTable();
            // When the query yields no table, the method returns after totals has already been
            // cleared, so the grid and footer keep their previous contents.
            if (t == null)
                return;

            if (originalStates == null)
                originalStates = new List<StringAndTowBool>();
            else
                originalStates.Clear();

            for (int i = 0; i < t.Rows.Count; i++)
            {
                DataRow dr = t.Rows[i];
                TenTec.Windows.iGridLib.iGRow r = ReportGrid.Details.Rows.Add();
                // For rows with EntryType 3 and SourceType 2, the EntrySide check box is disabled
                // so the user cannot toggle confirmation on them.
                if (Functions.CInt(dr["EntryType"]) == 3 && Functions.CInt(dr["SourceType"]) == 2)
                    r.Cells["EntrySide"].Enabled = TenTec.Windows.iGridLib.iGBool.False;

                r.Key = dr["NoteGuid"].ToString();
                r.Cells["NoteCheckDate"].Value = dr["NoteCheckDate"];
                r.Cells["NoteDate"].Value = dr["NoteReportDate"];
                // In the second language, the secondary type name is tried first; if it is empty,
                // or when not in the second language, the primary name is used.
                if (isSecondLanguage)
                    r.Cells["EntryDefType"].Value = dr["EntryDefTypeName2"];
                if (Functions.NoText(r.Cells["EntryDefType"].Value))
                    r.Cells["EntryDefType"].Value = dr["EntryDefTypeName"];
                r.Cells["DueDate"].Value = dr["NoteDueDate"];
                r.Cells["Status"].Value = dr["StatusCaption"];
                r.Cells["NoteAccountGuid"].Value = dr["NoteAccountGuid"];
                r.Cells["NoteAccountCode"].Value = dr["NoteAccountCode"];
                r.Cells["NoteAccountName"].Value = dr["NoteAccountName"];
                r.Cells["CostCenterGuid"].Value = dr["CostCenterGuid"];
                r.Cells["ReportKindGuid"].Value = dr["ReportKindGuid"];
                r.Cells["CostCenterCode"].Value = dr["CostCenterCode"];
                r.Cells["CostCenterName"].Value = dr["CostCenterName"];
                r.Cells["NoteDescription"].Value = dr["NoteDescription"];
                r.Cells["EntrySide"].Value = dr["EntrySide"];
                r.Cells["NoteCode"].Value = dr["NoteCode"];
                r.Cells["SourceType"].Value = dr["SourceType"];
                // When the row's currency is the selected report currency, the amounts in the
                // entry's own currency are shown unchanged. Otherwise the local amounts are
                // divided by AmountField. For example, EntryDebit 1500 with AmountField 1.5 shows
                // 1000.
                if (Functions.CString(dr["CurrencyGuid"]) == CurrencySearch2.Value)
                {
                    r.Cells["CreditValue"].Value = Functions.CNumber(dr["EntryCurrencyCredit"]);
                    r.Cells["DebitValue"].Value = Functions.CNumber(dr["EntryCurrencyDebit"]);
                }
                else
                {
                    r.Cells["CreditValue"].Value = Functions.CNumber(dr["EntryCredit"]) / AmountField.Value;
                    r.Cells["DebitValue"].Value = Functions.CNumber(dr["EntryDebit"]) / AmountField.Value;
                }
                r.Cells["Currency"].Value = dr["CurrencyCode"];
                r.Cells["NoteBondAccountGuid"].Value = dr["NoteBondAccountGuid"];
                // The rate is the local amount over the currency amount across both sides. For
                // example, EntryDebit 3000, EntryCredit 0, EntryCurrencyDebit 2 and
                // EntryCurrencyCredit 0 give 1500.
                r.Cells["Rate"].Value = (Functions.CNumber(dr["EntryDebit"]) + Functions.CNumber(dr["EntryCredit"])) / (Functions.CNumber(dr["EntryCurrencyDebit"]) + Functions.CNumber(dr["EntryCurrencyCredit"]));
                r.Cells["EntryGuid"].Value = dr["EntryGuid"];
                r.Cells["EntrySide"].Value = dr["EntrySide"];
                r.Cells["ExchangeRate"].Value = dr["EntryExchangeRate"];
                r.Cells["NoteCheckedStatus"].Value = Functions.CBoolean(dr["NoteCheckedStatus"]);
                AddToTotals(dr);
                // Appended in the same iteration that adds the grid row, which keeps
                // originalStates index-aligned with the rows that SaveData walks.
                originalStates.Add(new StringAndTowBool(dr["NoteGuid"].ToString(), Functions.CBoolean(dr["EntrySide"]), Functions.CBoolean(dr["NoteCheckedStatus"])));
            }
            // Copies every totals cell into the footer. The KeyExists checks reuse footer rows and
            // columns that already exist, so a second fill does not duplicate them; new columns
            // are 125 pixels wide.
            foreach (yDataRow dr in totals.Rows)
            {
                if (!ReportGrid.Footer.Rows.KeyExists(dr.RowKey))
                    ReportGrid.Footer.Rows.Add().Key = dr.RowKey;

                foreach (yDataColumn dc in totals.Cols)
                {
                    if (!ReportGrid.Footer.Cols.KeyExists(dc.Key))
                        ReportGrid.Footer.Cols.Add(dc.Key, dc.Text, 125);

                    ReportGrid.Footer.Cells[dr.RowKey, dc.Key].Value = dr[dc.Key];
                }
            }
        }
        /// <summary>
        /// Accumulates into totals[EntryDefTypeGuid, CurrencyGuid], creating the currency column
        /// and the labelled type row on first sight. Debit and credit are added together rather
        /// than netted. For example, two USD rows of one type with currency debit 100 and currency
        /// credit 50 sum to 150.
        /// </summary>
        private void AddToTotals(DataRow r)
        {
            string ExKey = Functions.CString(r["CurrencyGuid"]);
            string type = Functions.CString(r["EntryDefTypeGuid"]);

            if (!totals.ColumnExist(ExKey))
                totals.AddColumn(ExKey, Functions.CString(r["CurrencyCode"]), OptionType.Text);
            if (!totals.RowExist(type))
            {
                totals.AddRow(type);
                // The row label uses the second-language name when it is set and not null;
                // otherwise it uses the primary name.
                totals[type, "Key"] = ProgramLanguage.IsSecondLang ? Functions.CString(Functions.IsNull(r["EntryDefTypeName2"], r["EntryDefTypeName"])) : Functions.CString(r["EntryDefTypeName"]);
            }

            totals[type, ExKey] = Functions.CNumber(totals[type, ExKey]) + Functions.CNumber(r["EntryCurrencyDebit"]) + Functions.CNumber(r["EntryCurrencyCredit"]);
        }

        #endregion

        #region Conditions

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal. For example,
        /// a'b becomes a''b, and null becomes an empty string.
        /// </summary>
        static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the WHERE clause from independent pieces. Each piece is wrapped in parentheses
        /// and joined with " and ", and when no piece applies an empty string is returned so the
        /// query has no WHERE. DateCondition and LocalSourceCondition come from the base report.
        /// </summary>
        string QueryCondition
        {
            get
            {
                string cond = "";
                string MyCond = DateCondition;
                if (MyCond.Length > 0)
                    cond = "(" + MyCond + " )";

                MyCond = StatusCondition();
                if (MyCond.Length > 0)
                {
                    if (cond.Length > 0)
                        cond = cond + " and (" + MyCond + " )";
                    else
                        cond = "(" + MyCond + " )";
                }

                MyCond = LocalSourceCondition("0");
                if (MyCond.Length > 0)
                {
                    if (cond.Length > 0)
                        cond = cond + " and (" + MyCond + " )";
                    else
                        cond = "(" + MyCond + " )";
                }

                // The customer filter is applied to NoteBondAccountGuid, not to NoteAccountGuid.
                if (CustomerNumb.Value.Length > 0)
                {
                    if (cond.Length > 0)
                        cond = cond + " and (" + Classes.DatabaseValues.AccountCondition(CustomerNumb.Value, "Note.NoteBondAccountGuid") + " )";
                    else
                        cond = "(" + Classes.DatabaseValues.AccountCondition(CustomerNumb.Value, "Note.NoteBondAccountGuid") + " )";
                }
                if (CostCenter.Value.Length > 0)
                {
                    if (cond.Length > 0)
                        cond = cond + " and (Entry.CostCenterGuid = '" + SqlText(CostCenter.Value) + "')";
                    else
                        cond = "(Entry.CostCenterGuid = '" + SqlText(CostCenter.Value) + "')";
                }
                if (!ReportKind.IsEmpty)
                {
                    if (cond.Length > 0)
                        cond = cond + " and (" + Classes.DatabaseValues.AccountCondition(ReportKind.Value, "Note.NoteReportKindGuid") + " )";
                    else
                        cond = "(" + Classes.DatabaseValues.AccountCondition(ReportKind.Value, "Note.NoteReportKindGuid") + " )";
                }
                // InvariantCulture keeps a period as the decimal separator of the numeric date
                // regardless of the user's locale.
                double d;
                if (FromDate.DateValue > 0)
                {
                    d = FromDate.DateValue;
                    if (cond.Length > 0)
                        cond = cond + " and ([Note].NoteReportDate >= " + d.ToString(CultureInfo.InvariantCulture) + " )";
                    else
                        cond = "([Note].NoteReportDate >= " + d.ToString(CultureInfo.InvariantCulture) + " )";
                }
                if (ToDate.DateValue > 0)
                {
                    d = ToDate.DateValue;
                    if (cond.Length > 0)
                        cond = cond + " and ([Note].NoteReportDate <= " + d.ToString(CultureInfo.InvariantCulture) + ")";
                    else
                        cond = "([Note].NoteReportDate <= " + d.ToString(CultureInfo.InvariantCulture) + ")";
                }

                if (cond.Length > 0)
                    cond = " WHERE " + cond;

                return cond;
            }
        }

        /// <summary>
        /// Joins the ticked status choices with "or". Because "and" binds tighter than "or", the
        /// empty NoteCheckAccountGuid test applies only to the Checked clause.
        /// </summary>
        string StatusCondition()
        {
            string cond = "";
            string Confirm = "";
            if (this["NotChecked"])
                cond = "NoteCheckedStatus = 0";
            if (this["Checked"])
            {
                if (!Functions.NoText(cond))
                    cond = cond + " or ";
                cond = cond + "NoteCheckedStatus = 1 and (NoteCheckAccountGuid = '')";
            }
            if (this["Returned"])
            {
                if (!Functions.NoText(cond))
                    cond = cond + " or ";
                cond = cond + "NoteCheckedStatus = 2";
            }
            if (this["Canceled"])
            {
                if (!Functions.NoText(cond))
                    cond = cond + " or ";
                cond = cond + "NoteCheckedStatus = 3";
            }

            // A NoteCheckValue test is added only when exactly one of the two confirmation choices
            // is ticked; with both or neither ticked, confirmation is not filtered.
            if (!(this["EntrySide"] == this["WithoutEntrySide"]))
            {
                if (this["EntrySide"])
                    Confirm = "(NoteCheckValue <> 0) ";
                else
                    Confirm = "(NoteCheckValue = 0)";
            }
            string f = "";
            // If only one of the status and confirmation parts is non-empty, that part is wrapped
            // alone. If both are non-empty, they are combined with HaveNote = 1. For example,
            // NotChecked plus EntrySide gives "(HaveNote = 1) and (NoteCheckedStatus = 0) and
            // ((NoteCheckValue <> 0) )". If both are empty, "" is returned.
            if (Functions.NoText(cond) != Functions.NoText(Confirm))
                f = "(" + cond + Confirm + " )";
            else if (!Functions.NoText(cond))
                f = "(HaveNote = 1) and (" + cond + ") and (" + Confirm + ")";
            return f;
        }
        #endregion

        #region Query

        /// <summary>
        /// Concatenates fourteen parts. The odd-numbered parts from 1 to 11 carry runtime values
        /// (the selected currency, the rate and translated captions), each escaped by SqlText
        /// except the numeric rate, and part 13 is the WHERE clause from QueryCondition.
        /// </summary>
        string ReportQuery
        {
            get
            {
                string SQL;
                string[] parts = new string[14];
                parts[0] = "Select " +
                    "EntryDefType.EntryDefTypeGuid, " +
                    "EntryDefType.EntryDefTypeName, " +
                    "EntryDefType.EntryDefTypeName2, " +
                    "SubGroup.MainGroupCode, " +
                    "[Entry].*, " +
                    "Note.NoteReportDate, " +
                    "Note.NoteCheckDate, " +
                    "Note.NoteCode, " +
                    "Note.NoteCheckedStatus, " +
                    "Note.NoteDocCode, " +
                    "Note.NoteCodeSort, " +
                    "Note.NoteDate, " +
                    "Note.NoteDueDate, " +
                    "Note.SourceType, " +
                    "Note.NoteGuid, " +
                    "Note.NoteAccountGuid, " +
                    "Note.NoteDescription, " +
                    "Note.NoteReportKindGuid as ReportKindGuid, " +
                    "Account.AccountCode as NoteAccountCode, " +
                    "Account.AccountName as NoteAccountName, " +
                    "CostCenter.CostCenterCode, " +
                    "CostCenter.CostCenterName, " +
                    "2 as Sorting, " +
                    "IIF(AllEnt.CurrencyGuid = '";
                parts[1] = SqlText(CurrencySearch2.Value);
                parts[2] = "', 1, ";
                double rate = AmountField.Value;
                // The rate is written with up to ten decimals in invariant format, so 1.5 becomes
                // "1.5" and 3 becomes "3". EntryExchangeRate is 1 when the entry currency equals
                // the selected currency and this rate otherwise.
                parts[3] = rate.ToString("0.##########", CultureInfo.InvariantCulture);
                parts[4] = ") as EntryExchangeRate, " +
                    "IIF(Note.NoteCheckedStatus = 0 and Note.NoteCheckValue = 0 ,'";
                parts[5] = SqlText(Term("غیر چکی"));
                // The nested IIF chooses a status caption from the combination of
                // NoteCheckedStatus and NoteCheckValue. Any combination not matched by the first
                // three tests gets the last caption.
                parts[6] = "' , IIF(Note.NoteCheckedStatus = 1 and Note.NoteCheckValue = 0 , '";
                parts[7] = SqlText(Term("چک وصول"));
                parts[8] = "' , IIF(Note.NoteCheckedStatus = 0 and Note.NoteCheckValue <> 0 , '";
                parts[9] = SqlText(Term("EntrySide"));
                parts[10] = "' , '";
                parts[11] = SqlText(Term("چک باطل"));
                // The bond-account column shows the check account for notes with status 1 and the
                // note's bond account otherwise. The AllEnt subquery adds each entry's currency
                // code and names.
                parts[12] = "' ))) as StatusCaption, " +
                    "IIF ( Note.NoteCheckedStatus = 1 , Note.NoteCheckAccountGuid , Note.NoteBondAccountGuid) as NoteBondAccountGuid, " +
                    "AllEnt.CurrencyGuid, " +
                    "AllEnt.CurrencyCode, " +
                    "AllEnt.CurrencyName, " +
                    "AllEnt.CurrencyName2 " +
                    "from Entry " +
                    "INNER JOIN Bond on [Entry].EntryGuid = Bond.EntryGuid " +
                    "INNER JOIN Note on Bond.BondGuid = Note.BondGuid " +
                    "INNER JOIN EntryDefType ON [Entry].EntryDefTypeGuid = EntryDefType.EntryDefTypeGuid " +
                    "INNER JOIN SubGroup ON [Entry].SubGroupGuid = SubGroup.SubGroupGuid " +
                    "LEFT JOIN Account ON Note.NoteAccountGuid = Account.AccountGuid " +
                    "LEFT JOIN CostCenter ON [Entry].CostCenterGuid = CostCenter.CostCenterGuid " +
                    "LEFT JOIN (select EntryGuid, " +
                    "EntryCurrencyGuid as CurrencyGuid, " +
                    "Currency.CurrencyCode as CurrencyCode, " +
                    "Currency.CurrencyName as CurrencyName, " +
                    "Currency.CurrencyName2 as CurrencyName2 " +
                    "from Entry inner join Currency on Entry.EntryCurrencyGuid =  Currency.CurrencyGuid) as AllEnt on Entry.EntryGuid = AllEnt.EntryGuid ";
                parts[13] = QueryCondition;
                SQL = string.Concat(parts);

                return SQL;
            }
        }
        #endregion

        #region Storonge

        DataTable GetReportTable()
        {
            return Functions.GetTable(ReportQuery, DataAccessingType.Table);
        }

        /// <summary>
        /// Walks the grid rows and updates only notes whose EntrySide or NoteCheckedStatus cell
        /// differs from the state loaded in originalStates.
        /// </summary>
        private void SaveData()
        {
            string AccOG = "";
            string LastAOG = "";
            for (int i = 0; i < ReportGrid.Details.Rows.Count; i++)
                if (originalStates[i].Bool1 != Functions.CBoolean(ReportGrid.Details.Cells[i, "EntrySide"].Value) || originalStates[i].Bool2 != Functions.CBoolean(ReportGrid.Details.Cells[i, "NoteCheckedStatus"].Value))
                {
                    AccOG = "";
                    // A ticked EntrySide stamps NoteCheckDate with today's value; an unticked one
                    // resets it to 0.
                    if (Functions.CBoolean(ReportGrid.Details.Cells[i, "EntrySide"].Value))
                    {
                        double d = Functions.TodayValue();
                        AccOG = ", NoteCheckDate = " + d.ToString() + " ";
                    }
                    else
                        AccOG = ", NoteCheckDate = 0";
                    string noteKey = SqlText(Functions.CString(ReportGrid.Details.Rows[i].Key));
                    // The kind of update depends only on EntrySide. A ticked box sets status 1
                    // with today's status-check date, and an unticked one sets status 0 and clears
                    // NoteCheckAccountGuid.
                    if (Functions.CNumber(ReportGrid.Details.Cells[i, "EntrySide"].Value) > 0)
                        Functions.ExcuteThis(string.Concat(new object[] { "Update Note SET NoteCheckedStatus = 1, NoteStatusCheckDate = ", Functions.TodayValue(), AccOG, " WHERE NoteGuid = '", noteKey, "'" }));
                    else
                        Functions.ExcuteThis("Update Note SET NoteCheckedStatus = 0, NoteCheckAccountGuid = ''" + AccOG + " WHERE NoteGuid = '" + noteKey + "'");

                    // The bond entry check for a changed note runs when the next changed row with
                    // a different key is reached. The call after the loop covers the last changed
                    // note.
                    if (!Functions.IsEqualString(LastAOG, ReportGrid.Details.Rows[i].Key))
                    {
                        if (!Functions.NoText(LastAOG))
                            DatabaseValues.CheckBondEntry(
                                Functions.GetString(BondEntryQuery(LastAOG), DataAccessingType.SingleValue));
                    }
                    LastAOG = Functions.CString(ReportGrid.Details.Rows[i].Key);
                }

            if (!Functions.NoText(LastAOG))
                DatabaseValues.CheckBondEntry(
                    Functions.GetString(BondEntryQuery(LastAOG), DataAccessingType.SingleValue));
        }

        /// <summary>
        /// Returns a single-value query that maps a note to its bond's entry string through
        /// dbo.BondEntryToString. Both CheckBondEntry and the OpenEntry command consume that
        /// string.
        /// </summary>
        static string BondEntryQuery(string noteGuid)
        {
            return "Select dbo.BondEntryToString(Bond.BondGuid) as ST from Note Inner Join Bond on Note.BondGuid = Bond.BondGuid where NoteGuid = '" + SqlText(noteGuid) + "'";
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Makes the grid editable but disables every column added so far, then appends the two
        /// check-box columns as the only enabled cells. It then fills the report into a cleared
        /// footer and styles the footer.
        /// </summary>
        private void DueNotePapers_Load(object sender, EventArgs e)
        {
            ReportGrid.Details.ReadOnly = false;
            for (int Index = 0; Index < ReportGrid.Details.Cols.Count; Index++)
                ReportGrid.Details.Cols[Index].CellStyle.Enabled = TenTec.Windows.iGridLib.iGBool.False;

            ControlsLibraries.AddCheckBokToeGrid(ReportGrid.Details, "EntrySide", "EntrySide").CellStyle.Enabled = TenTec.Windows.iGridLib.iGBool.True;
            ControlsLibraries.AddCheckBokToeGrid(ReportGrid.Details, "NoteCheckedStatus", "Confirmed").CellStyle.Enabled = TenTec.Windows.iGridLib.iGBool.True;

            ClosingDate.Value = DateTime.Now.Date;

            ReportGrid.Footer.Cols.Clear();
            ReportGrid.Footer.Rows.Clear();
            FillReport();
            AddCustomerHeader();
            ReportGrid.Footer.LoadStyle();
            ReportGrid.Footer.SetColsWidth();
            ReportGrid.Footer.Height = 65;
        }

        private void SaveAndReload_Click(object sender, EventArgs e)
        {
            SaveData();
            ReloadReport();
        }
        /// <summary>
        /// Does nothing without a current row. BoolValue is the dialog's confirmation flag, and
        /// only on confirmation is the entered date written numerically to NoteCheckDate, the bond
        /// entry re-checked and the report reloaded.
        /// </summary>
        private void SetCheckDate_Click(object sender, EventArgs e)
        {
            if (ReportGrid.Details.CurRow == null)
                return;
            int Index = ReportGrid.Details.CurRow.Index;
            StringAndBool Value = Dalratra.Classes.Functions.InpuBox("NoteCheckedTime", "", "", Dalratra.Forms.Tools.Messages.ValueType.Date);

            if (Value.BoolValue)
            {
                string noteKey = Functions.CString(ReportGrid.Details.Rows[Index].Key);
                Functions.ExcuteThis("Update Note Set NoteCheckDate = " + Functions.CNumber(Value.StringValue).ToString() + " where NoteGuid = '" + SqlText(noteKey) + "'");

                DatabaseValues.CheckBondEntry(
                    Functions.GetString(BondEntryQuery(noteKey), DataAccessingType.SingleValue));

                ReloadReport();
            }
        }
        /// <summary>
        /// Opens the entry linked to the current row's note by passing the bond entry string to the
        /// OpenEntry command.
        /// </summary>
        private void ShowBondEntry_Click(object sender, EventArgs e)
        {
            if (ReportGrid.Details.CurRow != null)
            {
                string entry = Functions.GetString(BondEntryQuery(Functions.CString(ReportGrid.Details.CurRow.Key)), DataAccessingType.SingleValue);
                DatabaseVoids.RunCommand("OpenEntry", 0, "", entry);
            }
        }
        #endregion
    }
}
