/*
 * Designer setup for the events report. It creates the Others check list and its label inside the
 * constants panel, gives the inherited panels matching colours and sizes, and hooks FormReady and
 * ReportWillBeLoad to the handlers that fill the choices and load the rows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using TenTec.Windows.iGridLib;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Drawing;
using System.Media;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class EventsViewer : FinalReport
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// OnFormReady fills this list with event types, and FSQuery reads its checked items.
        /// </summary>
        private Dalratra.Controls.Explorer.StyledCheckBoxes OthersCheckBoxes;
        private Dalratra.Controls.Ribbon.ObdavoLabel OthersLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OthersCheckBoxes = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.OthersLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.OthersLabel);
            this.TbConsts.Controls.Add(this.OthersCheckBoxes);
            this.TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ControlLight;
            this.TbConsts.Size = new System.Drawing.Size(286, 306);
            this.TbConsts.Controls.SetChildIndex(this.OthersCheckBoxes, 0);
            this.TbConsts.Controls.SetChildIndex(this.OthersLabel, 0);
            // 
            // PrintView
            // 
            this.PrintView.Size = new System.Drawing.Size(868, 499);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ControlLight;
            this.TbMoreOptions.Expand = true;
            this.TbMoreOptions.IsExpand = true;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 154);
            this.OptionsGroup.Size = new System.Drawing.Size(868, 626);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ControlLight;
            this.TbConditions.Size = new System.Drawing.Size(286, 295);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Window;
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.Control;
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.SystemColors.ControlLight;
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            this.GrOthers.Size = new System.Drawing.Size(286, 348);
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 512);
            // 
            // OthersCheckBoxes
            // 
            this.OthersCheckBoxes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OthersCheckBoxes.CheckBoxes = true;
            this.OthersCheckBoxes.DefaultValue = new string[0];
            this.OthersCheckBoxes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.OthersCheckBoxes.Location = new System.Drawing.Point(4, 56);
            this.OthersCheckBoxes.Name = "OthersCheckBoxes";
            this.OthersCheckBoxes.ReportViewer = true;
            this.OthersCheckBoxes.SaveInField = "";
            this.OthersCheckBoxes.Size = new System.Drawing.Size(278, 190);
            this.OthersCheckBoxes.TabIndex = 32;
            this.OthersCheckBoxes.UseCompatibleStateImageBehavior = false;
            this.OthersCheckBoxes.Value = "";
            this.OthersCheckBoxes.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.OthersCheckBoxes.View = System.Windows.Forms.View.Details;
            // 
            // OthersLabel
            // 
            this.OthersLabel.Field = "EventsViewer.OthersLabel.Field";
            this.OthersLabel.Location = new System.Drawing.Point(5, 33);
            this.OthersLabel.Name = "OthersLabel";
            this.OthersLabel.Size = new System.Drawing.Size(48, 13);
            this.OthersLabel.TabIndex = 33;
            this.OthersLabel.Text = "Others :";
            this.OthersLabel.Word = "Others :";
            // 
            // EventsViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 780);
            this.Name = "EventsViewer";
            this.Text = "EventsViewer";
            this.Word = "EventsViewer";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.FormReady += new System.EventHandler(this.OnFormReady);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.OnReportWillBeLoad);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            this.TbReport.ResumeLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
