/*
 * Defines a data-entry form built on a shared base entry form. Each input control names its column
 * through SaveInField, and the form names its table through SaveInTable. The image box is linked
 * to the browse button next to it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.HR
{ 
    public class CutoffVacation : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public CutoffVacation()
        {
            InitializeComponent();
            SecurityType = global::SecurityType.ByLevel;
            // This runs after InitializeComponent, so it replaces the SecurityCardName value the
            // designer code assigns there.
            SecurityCardName = "فرم تسویه مرخصی ها";
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container starts null, so it is disposed only when it
            // exists and disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private System.ComponentModel.IContainer components = null;
        private XtrDataText xtrDataText2;
        private XtrDataDate xtrDataDate3;
        private XtrDataNumber dtnAccTypeNumericNumber;
        private XtrDataText xtrDataText1;
        private XtrDataDate xtrDataDate2;
        private ObdavoButton browseButton;
        private EnterImageData xtrImageData1;
        public XtrSearchData SrhVacation;

        /// <summary>
        /// Lays out the controls, with Errp and the image box initialized between BeginInit and
        /// EndInit.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtrDataText2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.xtrDataDate3 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.dtnAccTypeNumericNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.xtrDataText1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.xtrDataDate2 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.SrhVacation = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.browseButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.xtrImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrImageData1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(542, 266);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(448, 266);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(354, 266);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(260, 266);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(166, 266);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(68, 266);
            // 
            // xtrDataText2
            // 
            this.xtrDataText2.ClearOnNew = true;
            this.xtrDataText2.IsNeeded = true;
            this.xtrDataText2.IsUnique = false;
            this.xtrDataText2.Location = new System.Drawing.Point(10, 203);
            this.xtrDataText2.MaxLength = 256;
            this.xtrDataText2.Name = "xtrDataText2";
            this.xtrDataText2.RelatedLabel = null;
            this.xtrDataText2.ReserveWord = "";
            this.xtrDataText2.SaveInField = "Description";
            this.xtrDataText2.Size = new System.Drawing.Size(618, 21);
            this.xtrDataText2.TabIndex = 6;
            this.xtrDataText2.ValueEquation = "";
            this.xtrDataText2.Word = "HRVacationCutoffDescription";
            // 
            // xtrDataDate3
            // 
            this.xtrDataDate3.AllowNullValues = false;
            this.xtrDataDate3.DateFormat = ((Dalratra.Classes.DateFormats)(Dalratra.Classes.DateFormats.MinusShort));
            this.xtrDataDate3.DateType = ((IDateType)(IDateType.Miladi));
            this.xtrDataDate3.DateValue = 43056D;
            this.xtrDataDate3.DefaultValue = new System.DateTime(((long)(0)));
            this.xtrDataDate3.Location = new System.Drawing.Point(10, 128);
            this.xtrDataDate3.MinimumSize = new System.Drawing.Size(50, 21);
            this.xtrDataDate3.Name = "xtrDataDate3";
            this.xtrDataDate3.OnlyDate = false;
            this.xtrDataDate3.Size = new System.Drawing.Size(233, 21);
            this.xtrDataDate3.TabIndex = 53;
            this.xtrDataDate3.Value = new System.DateTime(2017, 11, 19, 0, 0, 0, 0);
            this.xtrDataDate3.ValueEquation = "";
            // 
            // dtnAccTypeNumericNumber
            // 
            this.dtnAccTypeNumericNumber.AllowNegative = true;
            this.dtnAccTypeNumericNumber.AllowPart = true;
            this.dtnAccTypeNumericNumber.AutoNumber = true;
            this.dtnAccTypeNumericNumber.ClearOnNew = true;
            this.dtnAccTypeNumericNumber.DefaultValue = 0D;
            this.dtnAccTypeNumericNumber.FormatCostom = "{0:N0}";
            this.dtnAccTypeNumericNumber.FormatType = ((IFormatetype)(IFormatetype.Custom));
            this.dtnAccTypeNumericNumber.IsNeeded = true;
            this.dtnAccTypeNumericNumber.IsUnique = true;
            this.dtnAccTypeNumericNumber.Location = new System.Drawing.Point(10, 9);
            this.dtnAccTypeNumericNumber.MaxLength = 256;
            this.dtnAccTypeNumericNumber.Name = "dtnAccTypeNumericNumber";
            this.dtnAccTypeNumericNumber.RelatedLabel = null;
            this.dtnAccTypeNumericNumber.ReserveWord = "";
            this.dtnAccTypeNumericNumber.SaveInField = "TypeNumeric";
            this.dtnAccTypeNumericNumber.Size = new System.Drawing.Size(233, 21);
            this.dtnAccTypeNumericNumber.TabIndex = 52;
            this.dtnAccTypeNumericNumber.Value = 0D;
            this.dtnAccTypeNumericNumber.ValueEquation = "";
            this.dtnAccTypeNumericNumber.Word = "TypeNumericTextEnterData";
            // 
            // xtrDataText1
            // 
            this.xtrDataText1.ClearOnNew = true;
            this.xtrDataText1.IsNeeded = false;
            this.xtrDataText1.IsUnique = false;
            this.xtrDataText1.Location = new System.Drawing.Point(10, 233);
            this.xtrDataText1.MaxLength = 256;
            this.xtrDataText1.Name = "xtrDataText1";
            this.xtrDataText1.RelatedLabel = null;
            this.xtrDataText1.ReserveWord = "";
            this.xtrDataText1.SaveInField = "Subject";
            this.xtrDataText1.Size = new System.Drawing.Size(618, 21);
            this.xtrDataText1.TabIndex = 57;
            this.xtrDataText1.ValueEquation = "";
            this.xtrDataText1.Word = "HRSchedualAcctivitesSubject";
            // 
            // xtrDataDate2
            // 
            this.xtrDataDate2.AllowNullValues = false;
            this.xtrDataDate2.DateFormat = ((Dalratra.Classes.DateFormats)(Dalratra.Classes.DateFormats.MinusShort));
            this.xtrDataDate2.DateType = ((IDateType)(IDateType.Miladi));
            this.xtrDataDate2.DateValue = 43056D;
            this.xtrDataDate2.DefaultValue = new System.DateTime(((long)(0)));
            this.xtrDataDate2.Location = new System.Drawing.Point(10, 41);
            this.xtrDataDate2.MinimumSize = new System.Drawing.Size(50, 21);
            this.xtrDataDate2.Name = "xtrDataDate2";
            this.xtrDataDate2.OnlyDate = false;
            this.xtrDataDate2.Size = new System.Drawing.Size(233, 21);
            this.xtrDataDate2.TabIndex = 53;
            this.xtrDataDate2.Value = new System.DateTime(2017, 11, 19, 0, 0, 0, 0);
            this.xtrDataDate2.ValueEquation = "";
            // 
            // SrhVacation
            // 
            this.SrhVacation.ClearOnNew = true;
            this.SrhVacation.CodesOnly = true;
            this.SrhVacation.DefaultValue = "";
            this.SrhVacation.IsNeeded = false;
            this.SrhVacation.IsUnique = false;
            this.SrhVacation.Location = new System.Drawing.Point(10, 94);
            this.SrhVacation.MaxLength = 256;
            this.SrhVacation.Name = "SrhVacation";
            this.SrhVacation.RelatedLabel = null;
            this.SrhVacation.SaveInField = "OrganTo";
            this.SrhVacation.SearchAutoType = ICardType.HRVacation;
            this.SrhVacation.SearchCondition = "";
            this.SrhVacation.Size = new System.Drawing.Size(298, 21);
            this.SrhVacation.TabIndex = 81;
            this.SrhVacation.Value = "";
            this.SrhVacation.ValueEquation = "";
            this.SrhVacation.Word = "HRSchedualAcctivitesOrganTo";
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.browseButton.Location = new System.Drawing.Point(377, 174);
            this.browseButton.MyCommand = "";
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(249, 21);
            this.browseButton.StartLocation = new System.Drawing.Point(0, 0);
            this.browseButton.TabIndex = 82;
            this.browseButton.Text = "AttachBrowse";
            this.browseButton.Word = "AttachBrowse";
            // 
            // xtrImageData1
            // 
            this.xtrImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.xtrImageData1.BrowseButton = this.browseButton;
            this.xtrImageData1.FileType = 1;
            this.xtrImageData1.ImageLocation = "System.Byte[]";
            this.xtrImageData1.Location = new System.Drawing.Point(377, 41);
            this.xtrImageData1.Name = "xtrImageData1";
            this.xtrImageData1.SaveInField = "Attachment";
            this.xtrImageData1.Size = new System.Drawing.Size(249, 130);
            this.xtrImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.xtrImageData1.TabIndex = 83;
            this.xtrImageData1.TabStop = false;
            this.xtrImageData1.Word = "AttachBrowse";
            // 
            // CutoffVacation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 296);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.xtrImageData1);
            this.Controls.Add(this.SrhVacation);
            this.Controls.Add(this.xtrDataText1);
            this.Controls.Add(this.xtrDataDate2);
            this.Controls.Add(this.xtrDataDate3);
            this.Controls.Add(this.dtnAccTypeNumericNumber);
            this.Controls.Add(this.xtrDataText2);
            this.SecurityCardName = "SalariesSpesificFichTransactionStatement";
            this.SaveInTable = "HRVacationCutoffs";
            this.Text = "HRVacationCutoffTitle";
            this.Word = "HRVacationCutoffTitle";
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.xtrDataText2, 0);
            this.Controls.SetChildIndex(this.dtnAccTypeNumericNumber, 0);
            this.Controls.SetChildIndex(this.xtrDataDate3, 0);
            this.Controls.SetChildIndex(this.xtrDataDate2, 0);
            this.Controls.SetChildIndex(this.xtrDataText1, 0);
            this.Controls.SetChildIndex(this.SrhVacation, 0);
            this.Controls.SetChildIndex(this.xtrImageData1, 0);
            this.Controls.SetChildIndex(this.browseButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrImageData1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer generated code
    }
}
