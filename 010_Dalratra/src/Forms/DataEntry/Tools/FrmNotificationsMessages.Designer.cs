namespace Dalratra.Forms.DataEntry.Tools
{
    partial class FrmNotificationsMessages
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DataNumber18 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.DataText28 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.DataDate1326 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.DataText2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.spDataTreeView21 = new Dalratra.Controls.SpControls.SpDataControls.SpDataTreeView();
            this.enterCheckBoxData11 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.SearchData1326 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.securityComboBox2 = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(516, 292);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(422, 292);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(328, 292);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(234, 292);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(140, 292);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnPrint.Location = new System.Drawing.Point(10, 292);
            // 
            // DataNumber18
            // 
            this.DataNumber18.AllowNegative = true;
            this.DataNumber18.AllowPart = false;
            this.DataNumber18.AutoNumber = true;
            this.DataNumber18.CharsList = "";
            this.DataNumber18.ClearOnNew = true;
            this.DataNumber18.DefaultValue = 0D;
            this.DataNumber18.FormatCostom = "#00";
            this.DataNumber18.FormatType = IFormatetype.Custom;
            this.DataNumber18.Header = "کد";
            this.DataNumber18.IsNeeded = true;
            this.DataNumber18.IsUnique = true;
            this.DataNumber18.KeyTip = "";
            this.DataNumber18.LabelText = "Code";
            this.DataNumber18.Location = new System.Drawing.Point(10, 10);
            this.DataNumber18.MaxLength = 256;
            this.DataNumber18.Name = "DataNumber18";
            this.DataNumber18.RelatedLabel = null;
            this.DataNumber18.ReserveWord = "";
            this.DataNumber18.SaveInField = "Code";
            this.DataNumber18.Size = new System.Drawing.Size(211, 21);
            this.DataNumber18.TabIndex = 4;
            this.DataNumber18.TextEditorWidth = 139;
            this.DataNumber18.Value = 0D;
            this.DataNumber18.ValueEquation = "";
            this.DataNumber18.Word = "Code";
            // 
            // DataText28
            // 
            this.DataText28.CharsList = "";
            this.DataText28.ClearOnNew = true;
            this.DataText28.Header = "عنوان";
            this.DataText28.IsNeeded = false;
            this.DataText28.IsUnique = false;
            this.DataText28.KeyTip = "";
            this.DataText28.LabelText = "Title";
            this.DataText28.Location = new System.Drawing.Point(10, 70);
            this.DataText28.MaxLength = 256;
            this.DataText28.Name = "DataText28";
            this.DataText28.RelatedLabel = null;
            this.DataText28.ReserveWord = "";
            this.DataText28.SaveInField = "Title";
            this.DataText28.Size = new System.Drawing.Size(317, 21);
            this.DataText28.TabIndex = 5;
            this.DataText28.TextEditorWidth = 248;
            this.DataText28.ValueEquation = "";
            this.DataText28.Word = "Title";
            // 
            // DataDate1326
            // 
            this.DataDate1326.AllowNullValues = false;
            this.DataDate1326.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DataDate1326.DateType = IDateType.Miladi;
            this.DataDate1326.DateValue = 43496D;
            this.DataDate1326.DefaultValue = new System.DateTime(((long)(0)));
            this.DataDate1326.Header = "تاریخ";
            this.DataDate1326.KeyTip = "";
            this.DataDate1326.LabelText = "Date";
            this.DataDate1326.Location = new System.Drawing.Point(10, 40);
            this.DataDate1326.MinimumSize = new System.Drawing.Size(50, 21);
            this.DataDate1326.Name = "DataDate1326";
            this.DataDate1326.OnlyDate = false;
            this.DataDate1326.SaveInField = "Date";
            this.DataDate1326.Size = new System.Drawing.Size(211, 21);
            this.DataDate1326.TabIndex = 6;
            this.DataDate1326.Text = "تاریخ";
            this.DataDate1326.TextEditorWidth = 106;
            this.DataDate1326.Value = new System.DateTime(2019, 2, 2, 0, 0, 0, 0);
            this.DataDate1326.ValueEquation = "";
            this.DataDate1326.Word = "Date";
            // 
            // DataText2
            // 
            this.DataText2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.DataText2.CharsList = "";
            this.DataText2.ClearOnNew = true;
            this.DataText2.Header = "متن پیام";
            this.DataText2.IsNeeded = false;
            this.DataText2.IsUnique = false;
            this.DataText2.KeyTip = "";
            this.DataText2.Location = new System.Drawing.Point(10, 120);
            this.DataText2.MaxLength = 256;
            this.DataText2.Multiline = true;
            this.DataText2.Name = "DataText2";
            this.DataText2.RelatedLabel = null;
            this.DataText2.ReserveWord = "";
            this.DataText2.SaveInField = "Body";
            this.DataText2.Size = new System.Drawing.Size(317, 130);
            this.DataText2.TabIndex = 5;
            this.DataText2.TextEditorWidth = 311;
            this.DataText2.ValueEquation = "";
            this.DataText2.Word = "";
            // 
            // obdavoLabel2
            // 
            this.obdavoLabel2.Font = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.obdavoLabel2.Header = "لیست دریافت کنندگان";
            this.obdavoLabel2.Location = new System.Drawing.Point(24, 100);
            this.obdavoLabel2.Name = "obdavoLabel2";
            this.obdavoLabel2.Size = new System.Drawing.Size(135, 18);
            this.obdavoLabel2.TabIndex = 7;
            this.obdavoLabel2.Text = "لیست دریافت کنندگان";
            this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoLabel2.Word = "لیست دریافت کنندگان";
            // 
            // spDataTreeView21
            // 
            this.spDataTreeView21.AllowDrop = true;
            this.spDataTreeView21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spDataTreeView21.CheckAllChilds = false;
            this.spDataTreeView21.CheckBoxes = true;
            this.spDataTreeView21.CheckedField = "";
            this.spDataTreeView21.FullTreeCheck = true;
            this.spDataTreeView21.ImageIndex = 0;
            this.spDataTreeView21.ImageIndexField = "";
            this.spDataTreeView21.ImageSize = new System.Drawing.Size(16, 16);
            this.spDataTreeView21.Location = new System.Drawing.Point(339, 40);
            this.spDataTreeView21.MainField = "DepartmentIDs";
            this.spDataTreeView21.Name = "spDataTreeView21";
            this.spDataTreeView21.ParentIDField = "";
            this.spDataTreeView21.PropertyGuideField = "";
            this.spDataTreeView21.PropertyNameField = "";
            this.spDataTreeView21.PropertyNumberField = "";
            this.spDataTreeView21.PropertyTextField = "";
            this.spDataTreeView21.RecordIDField = "ID";
            this.spDataTreeView21.RecordIDIsGuide = false;
            this.spDataTreeView21.RightToLeftLayout = true;
            this.spDataTreeView21.SaveInTable = "Mail_MessageDestination";
            this.spDataTreeView21.SaveTagAsProperty = false;
            this.spDataTreeView21.SaveTreeNodes = false;
            this.spDataTreeView21.SelectedImageIndex = 0;
            this.spDataTreeView21.Size = new System.Drawing.Size(261, 241);
            this.spDataTreeView21.TabIndex = 8;
            this.spDataTreeView21.TextField = "";
            this.spDataTreeView21.TypeField = "";
            this.spDataTreeView21.TypeID = 0;
            // 
            // enterCheckBoxData11
            // 
            this.enterCheckBoxData11.CommandKey = "";
            this.enterCheckBoxData11.DefaultValue = false;
            this.enterCheckBoxData11.Header = "ارسال به همه";
            this.enterCheckBoxData11.Location = new System.Drawing.Point(232, 40);
            this.enterCheckBoxData11.Name = "enterCheckBoxData11";
            this.enterCheckBoxData11.SaveInField = "to_all";
            this.enterCheckBoxData11.Size = new System.Drawing.Size(90, 21);
            this.enterCheckBoxData11.TabIndex = 9;
            this.enterCheckBoxData11.Text = "to_all";
            this.enterCheckBoxData11.Value = 0;
            this.enterCheckBoxData11.Word = "to_all";
            // 
            // SearchData1326
            // 
            this.SearchData1326.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SearchData1326.ClearOnNew = true;
            this.SearchData1326.DefaultValue = "";
            this.SearchData1326.Header = "کاربر";
            this.SearchData1326.IsNeeded = true;
            this.SearchData1326.IsUnique = false;
            this.SearchData1326.KeyTip = "";
            this.SearchData1326.LabelText = "";
            this.SearchData1326.Location = new System.Drawing.Point(10, 260);
            this.SearchData1326.MaxLength = 256;
            this.SearchData1326.Name = "SearchData1326";
            this.SearchData1326.ReadOnly = true;
            this.SearchData1326.RelatedLabel = null;
            this.SearchData1326.SaveInField = "Sender";
            this.SearchData1326.SearchAutoType = ICardType.Users;
            this.SearchData1326.SearchCondition = "";
            this.SearchData1326.Size = new System.Drawing.Size(275, 21);
            this.SearchData1326.TabIndex = 10;
            this.SearchData1326.Text = "کاربر";
            this.SearchData1326.TextEditorWidth = 158;
            this.SearchData1326.Value = "";
            this.SearchData1326.ValueEquation = "";
            this.SearchData1326.Word = "";
            // 
            // securityComboBox2
            // 
            this.securityComboBox2.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.securityComboBox2.Editable = false;
            this.securityComboBox2.Enabled = false;
            this.securityComboBox2.EnabledSecurityKey = null;
            this.securityComboBox2.FormatString = "";
            this.securityComboBox2.FormattingEnabled = false;
            this.securityComboBox2.Header = "";
            this.securityComboBox2.ItemHeight = 23;
            this.securityComboBox2.LabelText = "";
            this.securityComboBox2.Location = new System.Drawing.Point(230, 10);
            this.securityComboBox2.Name = "securityComboBox2";
            this.securityComboBox2.Size = new System.Drawing.Size(160, 21);
            this.securityComboBox2.Sorted = false;
            this.securityComboBox2.TabIndex = 11;
            this.securityComboBox2.TabStop = false;
            this.securityComboBox2.TextEditorWidth = 99;
            // 
            // FrmNotificationsMessages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 322);
            this.Controls.Add(this.securityComboBox2);
            this.Controls.Add(this.SearchData1326);
            this.Controls.Add(this.enterCheckBoxData11);
            this.Controls.Add(this.spDataTreeView21);
            this.Controls.Add(this.DataText28);
            this.Controls.Add(this.DataDate1326);
            this.Controls.Add(this.DataText2);
            this.Controls.Add(this.obdavoLabel2);
            this.Controls.Add(this.DataNumber18);
            this.FormCode = "MiniDalratra.ShortMessageManagement";
            this.SaveInTable = "";
            this.Text = "";
            this.Word = "";
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmNotificationsMessages_BeforeDataSave);
            this.FormLoaded += new System.EventHandler(this.FrmNotificationsMessages_FormLoaded);
            this.Controls.SetChildIndex(this.DataNumber18, 0);
            this.Controls.SetChildIndex(this.obdavoLabel2, 0);
            this.Controls.SetChildIndex(this.DataText2, 0);
            this.Controls.SetChildIndex(this.DataDate1326, 0);
            this.Controls.SetChildIndex(this.DataText28, 0);
            this.Controls.SetChildIndex(this.spDataTreeView21, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.enterCheckBoxData11, 0);
            this.Controls.SetChildIndex(this.SearchData1326, 0);
            this.Controls.SetChildIndex(this.securityComboBox2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber DataNumber18;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText DataText28;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DataDate1326;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText DataText2;
        private Controls.Ribbon.ObdavoLabel obdavoLabel2;
        private Controls.SpControls.SpDataControls.SpDataTreeView spDataTreeView21;
        private Controls.EnterData.EnterCheckBoxData enterCheckBoxData11;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SearchData1326;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox securityComboBox2;
    }
}
