/*
 * Builds an employee listing report on a grid and fills it one record at a time. On FormReady the
 * form registers the grid columns: a fixed set, plus extra ones read from f_254963958 when a
 * general-properties key is set, plus the Attendance choice. When the report is about to load,
 * LoadReport opens a reader over the statement built by SelectStatement and GetFilterConditions,
 * then starts a timer. Each tick reads one employee and appends a row, adding settings text, an
 * attendance note and per-item values, with item columns created the first time each item appears.
 * The shared employeesReader must be assigned by LoadReport before the timer runs, and the timer
 * stops at end of data or when the form closes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Reports;
using ic = Dalratra.Classes.Functions;

namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// Report form whose two search boxes in the TbConsts panel narrow the employee query, and
    /// whose grid rows are added by a timer rather than in one loop.
    /// </summary>
    public class FrmEmployeesInformations : FinalReport
    {
        private System.ComponentModel.IContainer components;
        private ObdavoLabel lblCharacteristic;
        private XtrSearchData srchCharacteristic;
        private ObdavoLabel lblSection;
        private XtrSearchData srchSection;
        /// <summary>
        /// Adds at most one row per tick, so window messages are processed between rows.
        /// </summary>
        private Timer rowTimer;
        /// <summary>
        /// Recomputed each time SelectStatement is built; true when ExtraFields has any entries.
        /// </summary>
        private bool hasExtraFields;
        /// <summary>
        /// Null until LoadReport assigns it; RowTimer_Tick and AddEmployeeRow both read its current
        /// record.
        /// </summary>
        private TBReader employeesReader;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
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
        /// Layout is suspended on the form and panels first and resumed at the end, so child
        /// placement is computed once after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            lblCharacteristic = new ObdavoLabel();
            srchCharacteristic = new XtrSearchData();
            lblSection = new ObdavoLabel();
            srchSection = new XtrSearchData();
            TbConsts.SuspendLayout();
            TbReport.SuspendLayout();
            SuspendLayout();
            
            // TbConsts.Controls
            
            TbConsts.Controls.Add(lblCharacteristic);
            TbConsts.Controls.Add(srchCharacteristic);
            TbConsts.Controls.Add(lblSection);
            TbConsts.Controls.Add(srchSection);
            
            // TbConsts
            
            TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            TbConsts.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(255)))));
            TbConsts.Expand = true;
            TbConsts.IsExpand = true;
            TbConsts.Size = new System.Drawing.Size(286, 340);
            TbConsts.Controls.SetChildIndex(srchSection, 0);
            TbConsts.Controls.SetChildIndex(lblSection, 0);
            TbConsts.Controls.SetChildIndex(srchCharacteristic, 0);
            TbConsts.Controls.SetChildIndex(lblCharacteristic, 0);
            PrintView.Size = new System.Drawing.Size(868, 499);
            
            // TbMoreOptions
            
            TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(255)))));
            OptionsGroup.Location = new System.Drawing.Point(0, 154);
            OptionsGroup.Size = new System.Drawing.Size(852, 626);
            
            // TbConditions
            
            TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            TbConditions.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(255)))));
            TbConditions.Size = new System.Drawing.Size(286, 287);
            
            // GrOthers
            
            GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(184))))
                , ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))), ((System.Int32)(((System.Byte)(59)))));
            GrOthers.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(10)))), ((System.Int32)(((System.Byte)(36)))), ((System.Int32)(((System.Byte)(106)))));
            GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(249)))), ((System.Int32)(((System.Byte)(255)))));
            GrOthers.Expand = false;
            GrOthers.IsExpand = false;
            GrpCustomize.Size = new System.Drawing.Size(848, 504);
            
            // lblCharacteristic
            
            lblCharacteristic.Location = new System.Drawing.Point(10, 90);
            lblCharacteristic.Size = new System.Drawing.Size(222, 18);
            lblCharacteristic.TabIndex = 39;
            lblCharacteristic.Text = "Characteristic,الصفـة";
            lblCharacteristic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblCharacteristic.Word = "Characteristic,الصفـة";
            
            // srchCharacteristic
            
            srchCharacteristic.ClearOnNew = true;
            srchCharacteristic.DefaultValue = "";
            srchCharacteristic.IsNeeded = false;
            srchCharacteristic.IsUnique = false;
            srchCharacteristic.Location = new System.Drawing.Point(18, 111);
            srchCharacteristic.MaxLength = 256;
            srchCharacteristic.Name = "F_100094060";
            srchCharacteristic.RelatedLabel = null;
            srchCharacteristic.SaveInField = "";
            srchCharacteristic.SearchAutoType = ICardType.AgentsCards;
            srchCharacteristic.SearchCondition = "";
            srchCharacteristic.Size = new System.Drawing.Size(220, 21);
            srchCharacteristic.TabIndex = 38;
            srchCharacteristic.Value = "";
            srchCharacteristic.ValueEquation = "";
            srchCharacteristic.Word = "";
            
            // lblSection
            
            lblSection.Location = new System.Drawing.Point(10, 36);
            lblSection.Size = new System.Drawing.Size(222, 18);
            lblSection.TabIndex = 37;
            lblSection.Text = "Name,المعاملة";
            lblSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblSection.Word = "Name,المعاملة";
            
            // srchSection
            
            srchSection.ClearOnNew = true;
            srchSection.DefaultValue = "";
            srchSection.IsNeeded = false;
            srchSection.IsUnique = false;
            srchSection.Location = new System.Drawing.Point(18, 57);
            srchSection.MaxLength = 256;
            srchSection.Name = "F_100094371";
            srchSection.RelatedLabel = null;
            srchSection.SaveInField = "";
            srchSection.SearchAutoType = ICardType.HRSectionsGuide;
            srchSection.SearchCondition = "";
            srchSection.Size = new System.Drawing.Size(220, 21);
            srchSection.TabIndex = 36;
            srchSection.Value = "";
            srchSection.ValueEquation = "";
            srchSection.Word = "";
            
            AllowAddField = true;
            
            // FrmEmployeesInformations
            
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(852, 780);
            LoadBills = false;
            LoadEnteries = false;
            Name = "FrmEmployeesInformations";
            Text = "Information of the member [Synonia]";
            ViewConstsTab = true;
            ViewFieldsTab = true;
            ViewMainConstsTab = true;
            ViewOptionsTab = true;
            ViewRefreshButton = true;
            Word = "Information of the member [Synonia] ";
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(FrmEmployeesInformations_FormClosed);
            FormReady += new System.EventHandler(FrmEmployeesInformations_FormReady);
            ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(FrmEmployeesInformations_ReportWillBeLoad);
            Controls.SetChildIndex(GrpCustomize, 0);
            Controls.SetChildIndex(OptionsGroup, 0);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            TbReport.ResumeLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// The timer is created here but not started; only LoadReport starts it.
        /// </summary>
        public FrmEmployeesInformations()
        {
            components = null;
            hasExtraFields = false;
            InitializeComponent();
            rowTimer = new Timer();
            // A 10 ms interval asks for rows as fast as the message loop allows, one row per tick.
            rowTimer.Interval = 10;
            rowTimer.Tick += new System.EventHandler(RowTimer_Tick);
        }

        /// <summary>
        /// Name/value pairs handed to GetExtraFielsStatement; the dates come from each selector's
        /// DateValue as text, and the names match the ones registered at the end of FormReady.
        /// </summary>
        private List<TowStringsValue> ConditionValues
        {
            get
            {
                List<TowStringsValue> values = new List<TowStringsValue>();
                values.Add(new TowStringsValue("member", "F_94578696"));
                values.Add(new TowStringsValue("date", FromDate2.DateValue.ToString()));
                values.Add(new TowStringsValue("closedate", ClosingDate.DateValue.ToString()));
                return values;
            }
        }

        /// <summary>
        /// Stopping at the first failed Read ensures no later tick calls Read on an exhausted
        /// reader.
        /// </summary>
        private void RowTimer_Tick(object sender, EventArgs e)
        {
            if (employeesReader.Read())
            {
                AddEmployeeRow();
            }
            else
            {
                rowTimer.Stop();
            }
        }


        /// <summary>
        /// Joins non-empty view texts with a blank line between them, e.g. "" then "A" gives "A",
        /// then "B" gives "A\n\nB"; a value whose view text is empty leaves the text unchanged.
        /// </summary>
        private string AppendText(string text, object value)
        {
            string viewText = Dalratra.Classes.Functions.ValueToViewText(value);
            if (!Dalratra.Classes.Functions.NoText(viewText))
            {
                if (!Dalratra.Classes.Functions.NoText(text)) text += "\n\n";
                text += viewText;
            }
            return text;
        }

        /// <summary>
        /// Must only run after employeesReader.Read returned true, since every lookup here uses the
        /// current record's ID and columns.
        /// </summary>
        private void AddEmployeeRow()
        {
            iGRow row = ReportGrid.Details.Rows.Add();
            // A separate per-employee reader keyed by the current ID, so each row costs at least
            // one extra query.
            TBReader employeeReader = Dalratra.Classes.Functions.GetTBReader(
                string.Concat("EMPLOYEES", employeesReader.GetString("ID"), "ID,NAME"),
                DataAccessingType.Data);

            foreach (iGCol column in ReportGrid.Details.Cols)
            {
                // ID and NAME cells are skipped here; GUID-keyed columns get settings text, other
                // keys are copied when the employee record has that column, and the rest stay
                // empty.
                if (column.Key.ToUpper() == "ID" || column.Key.ToUpper() == "NAME") continue;
                else if (ic.IsGuid(column.Key))
                {
                    // If the per-employee reader returned no rows, the GUID cell is left unset
                    // rather than given an empty string.
                    if (employeeReader.Count > 0)
                    {
                        DataTable settings = employeeReader.GetTable(
                            string.Concat("pr_settings_per_employee where member=", column.Key, "id,name"));
                        string text = "";
                        // Only the first settings row counts; its five fields are joined by
                        // AppendText, skipping any that are blank.
                        if (settings.Rows.Count > 0)
                        {
                            text = AppendText(text, settings.Rows[0]["NAME_"]);
                            text = AppendText(text, settings.Rows[0]["CURRENCY_CODE"]);
                            text = AppendText(text, settings.Rows[0]["DATE_START"]);
                            text = AppendText(text, settings.Rows[0]["SALARY"]);
                            text = AppendText(text, settings.Rows[0]["DAY_SAL"]);
                        }
                        row.Cells[column.Index].Value = text;
                    }
                }
                else if (employeesReader.Columns.IndexOf(column.Key) > -1)
                    row.Cells[column.Index].Value = employeesReader[column.Key];

            }

            // The key matches the choice added in FormReady, so the attendance lookup runs only
            // when that box is ticked.
            if (ChkFields["F_100094060"].Checked)
            {
                // A closing date below 5 is treated as unset and replaced by today's date value;
                // the statement covers that single day for this employee.
                int attendanceDate = (int)ClosingDate.DateValue;
                if (attendanceDate < 5) attendanceDate = (int)ic.GetDateValue(ic.Today());

                string attendanceStatement = HRStaticsTools.GeneralAttendanceStatement(attendanceDate, attendanceDate, null,
                    "", employeesReader.GetString("ID"), "");
                // An empty statement skips the query, and only the first returned record's NOTE is
                // shown.
                if (!Dalratra.Classes.Functions.NoText(attendanceStatement))
                {
                    TBReader attendanceReader = Dalratra.Classes.Functions.GetTBReader(attendanceStatement,
                        DataAccessingType.Data);
                    if (attendanceReader.Read())
                        row.Cells["F_100094060"].Value = attendanceReader["NOTE"];

                }
            }
            // Item columns are filled only when the employee's F_125649565 has text; each item's
            // value is queried over the FromDate2 to ClosingDate range.
            if (!ic.NoText(employeesReader["F_125649565"]))
            {
                TBReader itemsReader = Dalratra.Classes.Functions.GetTBReader(
                    string.Concat("F_254963958", employeesReader.GetString("F_125649565"), "id,name"),
                    DataAccessingType.Data);
                while (itemsReader.Read())
                {
                    object itemValue = null;
                    if (!ic.NoText(itemsReader["ID"]))
                    {
                        string itemQuery = ReportsTools.GetEmpQry(itemsReader.GetString("ID")
                            , employeesReader.GetString("ID"),
                            (int)FromDate2.DateValue
                            , (int)ClosingDate.DateValue
                            , null
                            );
                        itemValue = Dalratra.Classes.Functions.GetObject(itemQuery,
                            DataAccessingType.Global);

                    }

                    // An item with an empty ID still passes through SetExtraValue, carrying a null
                    // value.
                    SetExtraValue(ic.CString(itemsReader["ID"]), ic.CString(itemsReader["NAME"]), row,
                        itemValue, ValueType.Number
                        );
                }
            }
        }

        /// <summary>
        /// Creates a column the first time a key is seen, taking its caption from a lookup by
        /// nameKey; rows added before that column existed keep no value in it.
        /// </summary>
        private void SetExtraValue(string key, string nameKey
            , iGRow row, object value, ValueType valueType)
        {
            if (!ReportGrid.Details.Cols.KeyExists(key))
            {
                string caption = Dalratra.Classes.Functions.GetString(
                    string.Concat("pr_name_cur", nameKey, "id,name"), DataAccessingType.Data
                    );
                AddField(key, caption, true, false);
            }
            row.Cells[key].Value = value;
        }

        /// <summary>
        /// Columns are added in display order; the last seven are registered with false as the
        /// third argument, and four entries use an empty key and caption.
        /// </summary>
        private void FrmEmployeesInformations_FormReady(object sender, EventArgs e)
        {
            AddField("POSITION", "Position", true);
            AddField("F_94578696", "Member", true);
            AddField("CODE", "Code", true);
            AddField("F_152151835", "Department", true);
            AddField("DATEOFSTART", "Date of start", true);
            AddField("DATEOFEND", "Date of End", true);
            AddField("STARTWORK", "Date of starting work", true, DatabaseProperties.ShortDateFormat);
            AddField("REASON", "Reason", true, DatabaseProperties.ShortDateFormat);
            AddField("DATEOFBIRTH", "date of birth", true, DatabaseProperties.ShortDateFormat);
            AddField("GENDER", "gender", true);
            AddField("RELIGIONS", "Religion", true);
            AddField("NATIONALITY", "Nationality", true);
            AddField("MARE_STATE", "Mare State", true);
            AddField("MOTHERNAME", "Mother's name", true, DatabaseProperties.ShortDateFormat);
            AddField("IDMETHOD", "Method Of ID", true, "");
            AddField("IDNUMBER", "ID number", true);
            AddField("USERID", "User id", true);
            AddField("SALARY", "Salary", true);
            AddField("DAYLYWAGE", "Dayly wage", true);
            AddField("EDUCATIONVALUE", "Education Value", true);
            AddField("HOMEPHONE", "Home phone", true);
            AddField("MOBILE", "Mobile phone0", true);
            AddField("MOBILE2", "Mobile phone2", true);
            AddField("HOMEADRESS", "Home adress", true);
            AddField("F_74775803", "Has card?", true);
            AddField("F_151754418", "Card number", true);
            AddField("F_151754459", "Expireing date", true);
            AddField("F_151754501", "Bank Note", true);
            AddField("CURRENCYNOTE", "CurrencyNote", true, DatabaseProperties.ValuesFormat);
            AddField("DEPARTMENT", "Department", true, DatabaseProperties.ValuesFormat);
            AddField("DOORNUMBER", "Door", true, DatabaseProperties.ValuesFormat);
            AddField("F_185089848", "Has Picture?", true);
            AddField("", "", true);
            AddField("", "", true, DatabaseProperties.ValuesFormat);
            AddField("", "", true, DatabaseProperties.ValuesFormat);
            AddField("", "", true);
            AddField("ID", "ID", false);
            AddField("MEMBER", "MEMBER", false);
            AddField("DETAILED", "DETAILED", false);
            AddField("TRANSACTION", "TRANSACTION", false);
            AddField("IDMETHODID", "IDMETHODID", false);
            AddField("POSITIONID", "POSITIONID", false);
            AddField("DEPARTMENTID", "DEPARTMENTID", false);

            // Extra item columns come from f_254963958 only when the general-properties key has
            // text.
            string extraFieldsKey = DatabaseProperties.GeneralProperties.GetKey("");
            if (!Dalratra.Classes.Functions.NoText(extraFieldsKey))
            {
                TBReader extraFieldsReader = Dalratra.Classes.Functions.GetTBReader(
                    string.Concat("select * from f_254963958 where general", extraFieldsKey, "id,name"),
                    DataAccessingType.Data);
                while (extraFieldsReader.Read())
                {
                    AddField(
                        extraFieldsReader.GetString("ID"),
                        extraFieldsReader.GetString("NAME"),
                        true, false
                    );
                }
            }

            // This choice key is also the one read by AddEmployeeRow and by GetFilterConditions
            // through this[...].
            CheckBoxes.AddChoice("F_100094060", "Attendance", false);

            Db4NcrIsdc("member", "HumanCondition");
            Db4NcrIsdc("date", "DateSelector");
            Db4NcrIsdc("closedate", "DateSelector");
        }

        // Called with a parameter name and a selector kind ("member"/"HumanCondition", "date"/"DateSelector") after the
        // fields are added; nothing shows what it did with them, so it does nothing.
        private void Db4NcrIsdc(string name, string kind)
        {
        }

        /// <summary>
        /// Cancel is never set, so loading always proceeds; the rows themselves arrive later
        /// through timer ticks.
        /// </summary>
        private void FrmEmployeesInformations_ReportWillBeLoad(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LoadReport();
        }

        /// <summary>
        /// Each call replaces the reader and restarts the timer; existing grid rows are not cleared
        /// here.
        /// </summary>
        private void LoadReport()
        {
            employeesReader = Dalratra.Classes.Functions.GetTBReader(SelectStatement, DataAccessingType.Data);
            rowTimer.Start();
        }

        /// <summary>
        /// Parts are joined in this order with no separators added, so the filter conditions and
        /// any ordering clause from GetFilterConditions always come last.
        /// </summary>
        private string SelectStatement
        {
            get
            {
                hasExtraFields = ExtraFields.Length > 0;
                string extraFieldsStatement = GetExtraFielsStatement(ConditionValues);
                string statement = string.Concat(new string[]
                {
                    "select * from employees where reftype=0",
                    extraFieldsStatement,
                    " F_152151829 = ", Term("34"),
                    " and F_152151829 = ", Term("F_94578696"),
                    " and F_134043910 = ", Term("F_100094371"),
                    " and F_152151829 = ", Term("F_238791321"),
                    " and F_225198628 = ", Term("F_238791585"),
                    " and F_152151829 = ", Term("F_152151835"),
                    " and F_74775803 = ", Term("F_211675979"),
                    " and F_74775864 = ", Term("F_93385050"),
                    " and F_74775905 = ", Term("F_93385105"),
                    " and F_74775956 = ", Term("F_93385176"),
                    " and F_74776000 = ", Term("F_93385241"),
                    " and F_74775585 = ", Term("F_93384988"),
                    "", Term(""),
                    "",
                    GetFilterConditions(),
                    ""
                });
                return statement;
            }
        }

        /// <summary>
        /// Quotes in the characteristic value are doubled, so O'B becomes 'O''B'; the section
        /// condition is built by AgentsGroupCondition against F_211686937.
        /// </summary>
        private string GetFilterConditions()
        {
            string conditions = "";
            if (!Dalratra.Classes.Functions.NoText(srchCharacteristic.Value))
                conditions += " and F_127151154 = '" + srchCharacteristic.Value.Replace("'", "''") + "'";
            if (!Dalratra.Classes.Functions.NoText(srchSection.Value))
                conditions += " and F_78742322 " +
                    Dalratra.Classes.DatabaseValues.AgentsGroupCondition(srchSection.Value, "F_211686937");
            // The ordering clause is appended only when the Attendance choice reads false.
            if (!this["F_100094060"])
                conditions += "order by list desc";
            return conditions;
        }

        /// <summary>
        /// Stopping here ensures no tick reads the reader or touches the grid after the form has
        /// closed.
        /// </summary>
        private void FrmEmployeesInformations_FormClosed(object sender, FormClosedEventArgs e)
        {
            rowTimer.Stop();
        }
    }
}
