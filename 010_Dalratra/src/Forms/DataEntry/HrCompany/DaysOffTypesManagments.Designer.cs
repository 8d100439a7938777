// // ReSharper disable All




using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.HrCompany
{
    partial class DaysOffTypesManagments
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.DayOffTypeName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.FromDaysCount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.DayOffTypeNotes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DayOffTypeAlert = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.xtrButton1 = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.RequestStatus = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(440, 242);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(346, 242);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(252, 242);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(158, 242);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(64, 242);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(438, 209);
            // 
            // DayOffTypeName
            // 
            this.DayOffTypeName.CharsList = "";
            this.DayOffTypeName.ClearOnNew = true;
            this.DayOffTypeName.CueBanner = "اسم نوع الاجازة";
            this.DayOffTypeName.IsNeeded = true;
            this.DayOffTypeName.IsUnique = true;
            this.DayOffTypeName.KeyboardLayout = "Default";
            this.DayOffTypeName.LabelText = "DayOffTypeName";
            this.DayOffTypeName.Location = new System.Drawing.Point(10, 39);
            this.DayOffTypeName.MaxLength = 256;
            this.DayOffTypeName.Name = "DayOffTypeName";
            this.DayOffTypeName.RelatedLabel = null;
            this.DayOffTypeName.ReserveWord = "";
            this.DayOffTypeName.SaveInField = "DayOffTypeName";
            this.DayOffTypeName.Size = new System.Drawing.Size(414, 21);
            this.DayOffTypeName.TabIndex = 48;
            this.DayOffTypeName.TextEditorWidth = 309;
            this.DayOffTypeName.Word = "DayOffTypeName";
            this.DayOffTypeName.ValueEquation = "";
            // 
            // FromDaysCount
            // 
            this.FromDaysCount.AllowNegative = true;
            this.FromDaysCount.AllowPart = false;
            this.FromDaysCount.AutoNumber = true;
            this.FromDaysCount.CharsList = "";
            this.FromDaysCount.ClearOnNew = true;
            this.FromDaysCount.CueBanner = " من عدد أيام ";
            this.FromDaysCount.DefaultValue = 0;
            this.FromDaysCount.FormatCostom = "n0";
            this.FromDaysCount.FormatType = IFormatetype.Custom;
            this.FromDaysCount.IsNeeded = false;
            this.FromDaysCount.IsUnique = false;
            this.FromDaysCount.KeyboardLayout = "Default";
            this.FromDaysCount.LabelText = "FromDaysCount";
            this.FromDaysCount.Location = new System.Drawing.Point(10, 9);
            this.FromDaysCount.MaxLength = 256;
            this.FromDaysCount.Name = "FromDaysCount";
            this.FromDaysCount.RelatedLabel = null;
            this.FromDaysCount.ReserveWord = "";
            this.FromDaysCount.SaveInField = "FromDaysCount";
            this.FromDaysCount.Size = new System.Drawing.Size(225, 21);
            this.FromDaysCount.TabIndex = 47;
            this.FromDaysCount.Text = "0";
            this.FromDaysCount.TextEditorWidth = 120;
            this.FromDaysCount.Value = 1;
            this.FromDaysCount.ValueEquation = "";
            this.FromDaysCount.Word = "FromDaysCount";
            // 
            // DayOffTypeNotes
            // 
            this.DayOffTypeNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DayOffTypeNotes.CharsList = "";
            this.DayOffTypeNotes.ClearOnNew = true;
            this.DayOffTypeNotes.CueBanner = "ملاحظات";
            this.DayOffTypeNotes.IsNeeded = false;
            this.DayOffTypeNotes.IsUnique = false;
            this.DayOffTypeNotes.KeyboardLayout = "Default";
            this.DayOffTypeNotes.LabelText = "DayOffTypeNotes";
            this.DayOffTypeNotes.Location = new System.Drawing.Point(10, 69);
            this.DayOffTypeNotes.MaximumSize = new System.Drawing.Size(338, 21);
            this.DayOffTypeNotes.MaxLength = 256;
            this.DayOffTypeNotes.MinimumSize = new System.Drawing.Size(100, 21);
            this.DayOffTypeNotes.Name = "DayOffTypeNotes";
            this.DayOffTypeNotes.RelatedLabel = null;
            this.DayOffTypeNotes.ReserveWord = "";
            this.DayOffTypeNotes.SaveInField = "DayOffTypeNotes";
            this.DayOffTypeNotes.Size = new System.Drawing.Size(338, 21);
            this.DayOffTypeNotes.TabIndex = 49;
            this.DayOffTypeNotes.TextEditorWidth = 184;
            this.DayOffTypeNotes.Word = "DayOffTypeNotes";
            this.DayOffTypeNotes.ValueEquation = "";
            // 
            // DayOffTypeAlert
            // 
            this.DayOffTypeAlert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DayOffTypeAlert.CharsList = "";
            this.DayOffTypeAlert.ClearOnNew = true;
            this.DayOffTypeAlert.CueBanner = "تنبيه في حالة الاجازة تخطي المدة المحددة";
            this.DayOffTypeAlert.IsNeeded = false;
            this.DayOffTypeAlert.IsUnique = false;
            this.DayOffTypeAlert.KeyboardLayout = "Default";
            this.DayOffTypeAlert.LabelText = "DayOffTypeAlert";
            this.DayOffTypeAlert.Location = new System.Drawing.Point(10, 129);
            this.DayOffTypeAlert.MaxLength = 256;
            this.DayOffTypeAlert.MinimumSize = new System.Drawing.Size(100, 21);
            this.DayOffTypeAlert.Multiline = true;
            this.DayOffTypeAlert.Name = "DayOffTypeAlert";
            this.DayOffTypeAlert.RelatedLabel = null;
            this.DayOffTypeAlert.ReserveWord = "";
            this.DayOffTypeAlert.SaveInField = "DayOffTypeAlert";
            this.DayOffTypeAlert.Size = new System.Drawing.Size(516, 68);
            this.DayOffTypeAlert.TabIndex = 49;
            this.DayOffTypeAlert.TextEditorWidth = 429;
            this.DayOffTypeAlert.Word = "DayOffTypeAlert";
            this.DayOffTypeAlert.ValueEquation = "";
            // 
            // xtrButton1
            // 
            this.xtrButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrButton1.CueBanner = "بدون سبب";
            this.xtrButton1.Location = new System.Drawing.Point(64, 209);
            this.xtrButton1.MyCommand = FormCommand.None;
            this.xtrButton1.Name = "xtrButton1";
            this.xtrButton1.Size = new System.Drawing.Size(182, 23);
            this.xtrButton1.TabIndex = 50;
            this.xtrButton1.Text = "NoReason";
            this.xtrButton1.Word = "NoReason";
            this.xtrButton1.Click += new System.EventHandler(this.xtrButton1_Click);
            // 
            // RequestStatus
            // 
            this.RequestStatus.ClearOnNew = false;
            this.RequestStatus.CueBanner = "نوع الطلب";
            this.RequestStatus.DataValue = null;
            this.RequestStatus.DefaultValue = null;
            this.RequestStatus.DisplayMemberIsTerm = false;
            this.RequestStatus.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.RequestStatus.EnableSearch = false;
            this.RequestStatus.ExecludeComboWhiteClick = false;
            this.RequestStatus.ExecludeFromRetriving = null;
            this.RequestStatus.FilterCondition = "";
            this.RequestStatus.IsMenu = false;
            this.RequestStatus.IsNeeded = true;
            this.RequestStatus.KeyboardLayout = "Default";
            this.RequestStatus.LabelText = "RequestStatus";
            this.RequestStatus.Location = new System.Drawing.Point(10, 99);
            this.RequestStatus.Name = "RequestStatus";
            this.RequestStatus.OrderField = "RequestStatusOrder";
            this.RequestStatus.ReserveWord = "";
            this.RequestStatus.SaveInField = "RequestStatus";
            this.RequestStatus.SearchCondition = "";
            this.RequestStatus.Size = new System.Drawing.Size(338, 21);
            this.RequestStatus.SortComboItems = false;
            this.RequestStatus.SourceStatement = "";
            this.RequestStatus.TabIndex = 51;
            this.RequestStatus.TextEditorWidth = 319;
            this.RequestStatus.Word = "RequestStatus";
            this.RequestStatus.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.RequestStatus.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            // 
            // DaysOffTypesManagments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 272);
            this.Controls.Add(this.RequestStatus);
            this.Controls.Add(this.xtrButton1);
            this.Controls.Add(this.DayOffTypeName);
            this.Controls.Add(this.FromDaysCount);
            this.Controls.Add(this.DayOffTypeAlert);
            this.Controls.Add(this.DayOffTypeNotes);
            this.Name = "DaysOffTypesManagments";
            this.SaveInTable = "DayOffTypes";
            this.Text = "DayOffTypesManagments";
            this.Word = "DayOffTypesManagments";
            this.FormLoaded += new System.EventHandler(this.DaysOffTypes_FormLoaded);
            this.DataRecordNew += new System.EventHandler(this.DaysOffTypes_DataRecordNew);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.DayOffTypeNotes, 0);
            this.Controls.SetChildIndex(this.DayOffTypeAlert, 0);
            this.Controls.SetChildIndex(this.FromDaysCount, 0);
            this.Controls.SetChildIndex(this.DayOffTypeName, 0);
            this.Controls.SetChildIndex(this.xtrButton1, 0);
            this.Controls.SetChildIndex(this.RequestStatus, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private XtrDataText DayOffTypeName;
        private XtrDataNumber FromDaysCount;
        private XtrDataText DayOffTypeNotes;
        private XtrDataText DayOffTypeAlert;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton xtrButton1;
        private XtrDataCombo RequestStatus;
    }
}
