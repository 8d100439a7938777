using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry
{
    public class Branchs : FormDataEntryDalratra
    {
        #region تعريف المتغيرات
        /// <summary>
        /// فهرس عناصر الحوار
        /// </summary>
        private System.ComponentModel.IContainer components;

        XtrSearchData C = null;
        XtrDataText TheCode = null;
        XtrDataText TheName = null;
        XtrDataText TheCode2 = null;
        ObdavoButton C1;
        EnterImageData ImageBrowser = null;
        SecurityComboBox BranchMaster;
        XtrSearchData MainBox;
        XtrDataText TheNotes;
        XtrDataText Address;
        XtrDataText Mobile;
        EnterCheckBoxData IsActive;
                
       #endregion

        public Branchs()
        {
            InitializeComponent();
            this.BtnPrint.Image = Dalratra.Classes.ProgramResource.BTPrint1;
            if (DatabaseProperties.CurrentUser.LockBranches)
                ViewSource = StringTable.StringTable.GetString2(250274);
        }

        #region تحديث الحقول
        /// <summary>
        /// عند تغيير الرقم المرجعي الرئيسي
        /// </summary>
        private void RetriveCodeValue()
        {
            if (!InShowData)
            {
                decimal DecCode = Global.ConvertStringToDecimal(C.Value);
                if (DecCode > 0)
                    TheCode.Text = DatabaseValues.NewCode(ICardType.Branches, C.Value, 1);
                else
                    TheCode.Text = "";
            }
        }
        #endregion
        #region الأحداث
        private void TextProcedure(object c, System.EventArgs e)
        {
            RetriveCodeValue();
        }
        void TheDataTable_RecordNew(object c, System.EventArgs e)
        {
            RetriveCodeValue();
        }
        private void AllDataEntry_BeforeDataSave(object c,System.ComponentModel.CancelEventArgs e)
        {
            if (C.IsEmpty == false && CurrentGuide == C.Value)
            {
                ShowTip(C, "هذا الحقل هو الدليل الرئيسي.. ضع إنشاء في الحقل لإنشاء رقم ملف جديد");
            }
        }
        #endregion





        /// <summary>
        /// تنظيف أي مصادر تستخدم.
        /// </summary>
        /// <param name="disposing">true إذا كان يجب التخلص من المصادر المدارة؛ وإلا false.</param>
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
        /// الأسلوب المطلوب لدعم المصمم - لا يمكن تعديل
        /// محتويات هذا الأسلوب باستخدام محرر التعليمات البرمجية.
        /// </summary>
        private void InitializeComponent()
        {
            this.C = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TheCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TheCode2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.C1 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImageBrowser = new Dalratra.Controls.EnterData.EnterImageData();
            this.BranchMaster = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.MainBox = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TheNotes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Address = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Mobile = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.IsActive = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(543, 315);
            this.BtnClose.TabIndex = 13;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(449, 315);
            this.BtnDelete.TabIndex = 12;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(355, 315);
            this.BtnUpdate.TabIndex = 11;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(261, 315);
            this.BtnNew.TabIndex = 10;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(167, 315);
            this.BtnInsert.TabIndex = 9;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BtnPrint.Location = new System.Drawing.Point(475, 254);
            this.BtnPrint.Size = new System.Drawing.Size(155, 51);
            this.BtnPrint.TabIndex = 15;
            this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // C
            // 
            this.C.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.C.ClearOnNew = false;
            this.C.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.C.DefaultValue = "";
            this.C.Discription = "ادخل الرقم المرجعي";
            this.C.IsNeeded = false;
            this.C.IsUnique = false;
            this.C.Location = new System.Drawing.Point(10, 129);
            this.C.MaxLength = 256;
            this.C.Name = "C";
            this.C.RelatedLabel = null;
            this.C.SaveInField = "AutoNumber";
            this.C.SearchAutoType = ICardType.BranchesAllWithMain;
            this.C.SearchCondition = "";
            this.C.Size = new System.Drawing.Size(314, 21);
            this.C.TabIndex = 4;
            this.C.Text = StringTable.StringTable.GetString2(8186);
            this.C.TitleWidth = ((byte)(197));
            this.C.Value = "";
            this.C.ValueEquation = "";
            this.C.Word = "AutoNumber";
            this.C.ValueChanged += new System.EventHandler(this.TextProcedure);
            // 
            // TheName
            // 
            this.TheName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TheName.CharsList = "";
            this.TheName.ClearOnNew = true;
            this.TheName.Discription = "ادخل اسم البيان";
            this.TheName.IsNeeded = false;
            this.TheName.IsUnique = false;
            this.TheName.Location = new System.Drawing.Point(10, 189);
            this.TheName.MaxLength = 256;
            this.TheName.MinimumSize = new System.Drawing.Size(100, 21);
            this.TheName.Multiline = true;
            this.TheName.Name = "TheName";
            this.TheName.RelatedLabel = null;
            this.TheName.ReserveWord = "";
            this.TheName.SaveInField = "Name";
            this.TheName.Size = new System.Drawing.Size(452, 56);
            this.TheName.TabIndex = 6;
            this.TheName.TitleWidth = 335;
            this.TheName.ValueEquation = "";
            this.TheName.Word = "Name";
            // 
            // TheCode
            // 
            this.TheCode.CharsList = "";
            this.TheCode.ClearOnNew = true;
            this.TheCode.Discription = "ادخل رقم الفرع";
            this.TheCode.IsNeeded = true;
            this.TheCode.IsUnique = true;
            this.TheCode.Location = new System.Drawing.Point(10, 39);
            this.TheCode.MaxLength = 256;
            this.TheCode.MinimumSize = new System.Drawing.Size(100, 21);
            this.TheCode.Name = "TheCode";
            this.TheCode.RelatedLabel = null;
            this.TheCode.ReserveWord = "";
            this.TheCode.SaveInField = "BranchNumber";
            this.TheCode.Size = new System.Drawing.Size(267, 21);
            this.TheCode.TabIndex = 1;
            this.TheCode.TitleWidth = ((byte)(150));
            this.TheCode.ValueEquation = "";
            this.TheCode.Word = "BranchNumber";
            // 
            // TheCode2
            // 
            this.TheCode2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TheCode2.CharsList = "";
            this.TheCode2.ClearOnNew = true;
            this.TheCode2.Discription = "ادخل رقم الفرع الحقيقي";
            this.TheCode2.IsNeeded = true;
            this.TheCode2.IsUnique = true;
            this.TheCode2.Location = new System.Drawing.Point(10, 69);
            this.TheCode2.MaxLength = 256;
            this.TheCode2.MinimumSize = new System.Drawing.Size(100, 21);
            this.TheCode2.Name = "TheCode2";
            this.TheCode2.RelatedLabel = null;
            this.TheCode2.ReserveWord = "";
            this.TheCode2.SaveInField = "BranchID";
            this.TheCode2.Size = new System.Drawing.Size(358, 21);
            this.TheCode2.TabIndex = 2;
            this.TheCode2.TitleWidth = ((byte)(241));
            this.TheCode2.ValueEquation = "";
            this.TheCode2.Word = "BranchID";
            // 
            // C1
            // 
            this.C1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.C1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.C1.Discription = "تحديد";
            this.C1.Location = new System.Drawing.Point(475, 227);
            this.C1.MyCommand = "";
            this.C1.Name = "C1";
            this.C1.Size = new System.Drawing.Size(155, 23);
            this.C1.StartLocation = new System.Drawing.Point(0, 0);
            this.C1.TabIndex = 14;
            this.C1.Text = "تحديد";
            this.C1.Word = "تحديد";
            // 
            // ImageBrowser
            // 
            this.ImageBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ImageBrowser.BackColor = System.Drawing.Color.Transparent;
            this.ImageBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImageBrowser.BrowseButton = this.C1;
            this.ImageBrowser.FileType = 0;
            this.ImageBrowser.ImageLocation = "Branch_Icon";
            this.ImageBrowser.Location = new System.Drawing.Point(475, 43);
            this.ImageBrowser.MyFunction = "";
            this.ImageBrowser.Name = "ImageBrowser";
            this.ImageBrowser.SaveInField = "Photo";
            this.ImageBrowser.Size = new System.Drawing.Size(155, 177);
            this.ImageBrowser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImageBrowser.TabIndex = 31;
            this.ImageBrowser.TabStop = false;
            this.ImageBrowser.Word = "تحديد";
            // 
            // BranchMaster
            // 
            this.BranchMaster.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.BranchMaster.IntegralHeight = false;
            this.BranchMaster.IsFlat = false;
            this.BranchMaster.ItemHeight = 23;
            this.BranchMaster.ItemsHere = null;
            this.BranchMaster.ItemsList = "";
            this.BranchMaster.Location = new System.Drawing.Point(10, 9);
            this.BranchMaster.Name = "BranchMaster";
            this.BranchMaster.Pinned = false;
            this.BranchMaster.Size = new System.Drawing.Size(261, 21);
            this.BranchMaster.TabIndex = 0;
            this.BranchMaster.Discription = "فرع رئيسي";
            this.BranchMaster.TitleWidth = ((byte)(131));
            this.BranchMaster.TryToSetStandard = false;
            this.BranchMaster.UseToDatabase = false;
            // 
            // MainBox
            // 
            this.MainBox.ClearOnNew = true;
            this.MainBox.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.MainBox.DefaultValue = "";
            this.MainBox.Discription = "ادخل الفرع المسؤول";
            this.MainBox.IsNeeded = false;
            this.MainBox.IsUnique = false;
            this.MainBox.Location = new System.Drawing.Point(10, 159);
            this.MainBox.MaxLength = 256;
            this.MainBox.Name = "MainBox";
            this.MainBox.RelatedLabel = null;
            this.MainBox.SaveInField = "MyAccountID";
            this.MainBox.SearchAutoType = ICardType.NormalAccounts;
            this.MainBox.SearchCondition = "";
            this.MainBox.Size = new System.Drawing.Size(314, 21);
            this.MainBox.TabIndex = 5;
            this.MainBox.Text = StringTable.StringTable.GetString2(8186);
            this.MainBox.TitleWidth = ((byte)(197));
            this.MainBox.Value = "";
            this.MainBox.ValueEquation = "";
            this.MainBox.Word = "MyAccountID";
            // 
            // TheNotes
            // 
            this.TheNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TheNotes.CharsList = "";
            this.TheNotes.ClearOnNew = true;
            this.TheNotes.Discription = "اكتب ملاحظاتك هنا";
            this.TheNotes.IsNeeded = false;
            this.TheNotes.IsUnique = false;
            this.TheNotes.Location = new System.Drawing.Point(10, 284);
            this.TheNotes.MaxLength = 256;
            this.TheNotes.MinimumSize = new System.Drawing.Size(100, 21);
            this.TheNotes.Name = "TheNotes";
            this.TheNotes.RelatedLabel = null;
            this.TheNotes.ReserveWord = "";
            this.TheNotes.SaveInField = "Notes";
            this.TheNotes.Size = new System.Drawing.Size(411, 21);
            this.TheNotes.TabIndex = 8;
            this.TheNotes.TitleWidth = 294;
            this.TheNotes.ValueEquation = "";
            this.TheNotes.Word = "Notes";
            // 
            // Address
            // 
            this.Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Address.CharsList = "";
            this.Address.ClearOnNew = true;
            this.Address.Discription = "ادخل العنوان";
            this.Address.IsNeeded = false;
            this.Address.IsUnique = false;
            this.Address.Location = new System.Drawing.Point(10, 254);
            this.Address.MaxLength = 256;
            this.Address.MinimumSize = new System.Drawing.Size(100, 21);
            this.Address.Name = "Address";
            this.Address.RelatedLabel = null;
            this.Address.ReserveWord = "";
            this.Address.SaveInField = "Address";
            this.Address.Size = new System.Drawing.Size(411, 21);
            this.Address.TabIndex = 7;
            this.Address.TitleWidth = 294;
            this.Address.ValueEquation = "";
            this.Address.Word = "Address";
            // 
            // Mobile
            // 
            this.Mobile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Mobile.CharsList = "";
            this.Mobile.ClearOnNew = true;
            this.Mobile.Discription = "ادخل هاتف الفرع أو محمول الفرع";
            this.Mobile.IsNeeded = false;
            this.Mobile.IsUnique = true;
            this.Mobile.Location = new System.Drawing.Point(10, 99);
            this.Mobile.MaxLength = 256;
            this.Mobile.MinimumSize = new System.Drawing.Size(100, 21);
            this.Mobile.Name = "Mobile";
            this.Mobile.RelatedLabel = null;
            this.Mobile.ReserveWord = "";
            this.Mobile.SaveInField = "BranchMobile";
            this.Mobile.Size = new System.Drawing.Size(358, 21);
            this.Mobile.TabIndex = 3;
            this.Mobile.TitleWidth = ((byte)(241));
            this.Mobile.ValueEquation = "";
            this.Mobile.Word = "BranchMobile";
            // 
            // IsActive
            // 
            this.IsActive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.IsActive.CommandKey = "";
            this.IsActive.DefaultValue = false;
            this.IsActive.Discription = "تنشيط الفرع";
            this.IsActive.Location = new System.Drawing.Point(334, 39);
            this.IsActive.Name = "IsActive";
            this.IsActive.SaveInField = "IsActiveBranch";
            this.IsActive.Size = new System.Drawing.Size(128, 21);
            this.IsActive.TabIndex = 32;
            this.IsActive.Text = "تنشيط الفرع";
            this.IsActive.Value = ((byte)(0));
            this.IsActive.Word = "تنشيط الفرع";
            // 
            // Branchs
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 345);
            this.Controls.Add(this.IsActive);
            this.Controls.Add(this.Mobile);
            this.Controls.Add(this.MainBox);
            this.Controls.Add(this.TheNotes);
            this.Controls.Add(this.Address);
            this.Controls.Add(this.BranchMaster);
            this.Controls.Add(this.C1);
            this.Controls.Add(this.ImageBrowser);
            this.Controls.Add(this.C);
            this.Controls.Add(this.TheName);
            this.Controls.Add(this.TheCode);
            this.Controls.Add(this.TheCode2);
            this.ControlToGetNewText = this.TheCode2;
            this.MainCardControl = this.C;
            this.Name = "AllDataEntry";
            this.SaveInTable = "Branches";
            this.Text = "AllDataEntry";
            this.Word = "AllDataEntry";
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.AllDataEntry_BeforeDataSave);
            this.DataRecordNew += new System.EventHandler(this.TheDataTable_RecordNew);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.TheCode2, 0);
            this.Controls.SetChildIndex(this.TheCode, 0);
            this.Controls.SetChildIndex(this.TheName, 0);
            this.Controls.SetChildIndex(this.C, 0);
            this.Controls.SetChildIndex(this.ImageBrowser, 0);
            this.Controls.SetChildIndex(this.C1, 0);
            this.Controls.SetChildIndex(this.BranchMaster, 0);
            this.Controls.SetChildIndex(this.Address, 0);
            this.Controls.SetChildIndex(this.TheNotes, 0);
            this.Controls.SetChildIndex(this.MainBox, 0);
            this.Controls.SetChildIndex(this.Mobile, 0);
            this.Controls.SetChildIndex(this.IsActive, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageBrowser)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
