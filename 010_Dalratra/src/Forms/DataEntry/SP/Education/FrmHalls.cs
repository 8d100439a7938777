/*
 * Edits rows of the EDU_HALLS table: InitializeComponent binds each input control to a column
 * through SaveInField, and the action buttons come from the inherited data-entry form.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace Dalratra.Forms.DataEntry.SP.Education
{
    public class FrmHalls : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public FrmHalls()
        {
            InitializeComponent();
            KeysToSave["Id"] = "Auto";
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it stays null and this check skips
            // its disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// btImg is created before enterImageData1 is configured, because btImg is assigned as that
        /// control's BrowseButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.btImg = new Controls.Ribbon.ObdavoButton();
            this.enterImageData1 = new Controls.EnterData.EnterImageData();
            this.xtrDataText1 = new Controls.EnterDataDalratra.XtrDataText();
            this.secCmbHallTyp = new Controls.EnterDataXtra.SecurityComboBox();
            this.xtrDataNumber1 = new Controls.EnterDataXtra.XtrDataNumber();
            this.xtrDataText2 = new Controls.EnterDataDalratra.XtrDataText();
            this.xtrDataNumber2 = new Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(561, 217);
            this.BtnClose.TabIndex = 10;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(466, 217);
            this.BtnDelete.TabIndex = 9;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(371, 217);
            this.BtnUpdate.TabIndex = 8;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(276, 217);
            this.BtnNew.TabIndex = 7;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(181, 217);
            this.BtnInsert.TabIndex = 6;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(453, 188);
            this.BtnPrint.Size = new System.Drawing.Size(196, 23);
            this.BtnPrint.TabIndex = 5;
            // 
            // btImg
            // 
            this.btImg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btImg.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btImg.ID = "تحميل صورة";
            this.btImg.Location = new System.Drawing.Point(453, 158);
            this.btImg.MyCommand = "";
            this.btImg.Name = "btImg";
            this.btImg.Size = new System.Drawing.Size(196, 23);
            this.btImg.StartLocation = new System.Drawing.Point(0, 0);
            this.btImg.TabIndex = 4;
            this.btImg.Text = "تحميل صورة";
            this.btImg.Word = "تحميل صورة";
            // 
            // enterImageData1
            // 
            this.enterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.enterImageData1.BackColor = System.Drawing.Color.White;
            this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enterImageData1.BrowseButton = this.btImg;
            this.enterImageData1.Location = new System.Drawing.Point(453, 33);
            this.enterImageData1.Name = "enterImageData1";
            this.enterImageData1.SaveInField = "IMAGE_DATA";
            this.enterImageData1.Size = new System.Drawing.Size(196, 117);
            this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.enterImageData1.TabIndex = 40;
            this.enterImageData1.TabStop = false;
            this.enterImageData1.Word = "تحميل صورة";
            // 
            // xtrDataText1
            // 
            this.xtrDataText1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrDataText1.ClearOnNew = true;
            this.xtrDataText1.ID = "اسم القاعة";
            this.xtrDataText1.IsNeeded = true;
            this.xtrDataText1.IsUnique = true;
            this.xtrDataText1.LikeWord = "ad";
            this.xtrDataText1.Location = new System.Drawing.Point(10, 55);
            this.xtrDataText1.MaxLength = 256;
            this.xtrDataText1.Name = "xtrDataText1";
            this.xtrDataText1.MinimumSize = new System.Drawing.Size(100, 21);
            this.xtrDataText1.TabIndex = 1;
            this.xtrDataText1.InputType = "50";
            this.xtrDataText1.RelatedLabel = null;
            this.xtrDataText1.ReserveWord = "";
            this.xtrDataText1.SaveInField = "HALL_NAME";
            this.xtrDataText1.Size = new System.Drawing.Size(439, 21);
            this.xtrDataText1.TextEditorWidth = 226;
            this.xtrDataText1.Word = "ad";
            // 
            // secCmbHallTyp
            // 
            this.secCmbHallTyp.ComboBoxValuesLocations = null;
            this.secCmbHallTyp.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.secCmbHallTyp.FormattingEnabled = false;
            this.secCmbHallTyp.ID = "نوع القاعة";
            this.secCmbHallTyp.IsLocked = false;
            this.secCmbHallTyp.IsNeeded = false;
            this.secCmbHallTyp.IsUnique = false;
            this.secCmbHallTyp.ItemHeight = 23;
            this.secCmbHallTyp.LikeWord = "hallTypId";
            this.secCmbHallTyp.Location = new System.Drawing.Point(261, 13);
            this.secCmbHallTyp.Name = "secCmbHallTyp";
            this.secCmbHallTyp.ReserveWord = "";
            this.secCmbHallTyp.Size = new System.Drawing.Size(188, 21);
            this.secCmbHallTyp.InputType = "50";
            this.secCmbHallTyp.TabIndex = 44;
            this.secCmbHallTyp.TabStop = false;
            this.secCmbHallTyp.TextEditorWidth = 106;
            // 
            // xtrDataNumber1
            // 
            this.xtrDataNumber1.AllowNegative = false;
            this.xtrDataNumber1.AllowPart = false;
            this.xtrDataNumber1.AutoNumber = true;
            this.xtrDataNumber1.ClearOnNew = true;
            this.xtrDataNumber1.DefaultValue = 0;
            this.xtrDataNumber1.FormatCostom = "0000";
            this.xtrDataNumber1.FormatType = IFormatetype.Custom;
            this.xtrDataNumber1.ID = "الرقم التلسلسلي";
            this.xtrDataNumber1.IsNeeded = false;
            this.xtrDataNumber1.IsUnique = false;
            this.xtrDataNumber1.LikeWord = "id";
            this.xtrDataNumber1.Location = new System.Drawing.Point(10, 13);
            this.xtrDataNumber1.MaxLength = 256;
            this.xtrDataNumber1.Name = "HALL_ID";
            this.xtrDataNumber1.TabIndex = 0;
            this.xtrDataNumber1.InputType = "50";
            this.xtrDataNumber1.RelatedLabel = null;
            this.xtrDataNumber1.ReserveWord = "";
            this.xtrDataNumber1.SaveInField = "HALL_ID";
            this.xtrDataNumber1.Size = new System.Drawing.Size(184, 21);
            this.xtrDataNumber1.Text = "0000";
            this.xtrDataNumber1.TextEditorWidth = 112;
            this.xtrDataNumber1.Value = 0;
            this.xtrDataNumber1.Word = "id";
            // 
            // xtrDataText2
            // 
            this.xtrDataText2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrDataText2.ClearOnNew = true;
            this.xtrDataText2.ID = "وصف القاعة";
            this.xtrDataText2.IsNeeded = false;
            this.xtrDataText2.IsUnique = false;
            this.xtrDataText2.LikeWord = "COMMENTS";
            this.xtrDataText2.Location = new System.Drawing.Point(10, 140);
            this.xtrDataText2.MaxLength = 256;
            this.xtrDataText2.Multiline = true;
            this.xtrDataText2.Name = "xtrDataText2";
            this.xtrDataText2.MinimumSize = new System.Drawing.Size(100, 21);
            this.xtrDataText2.TabIndex = 3;
            this.xtrDataText2.InputType = "50";
            this.xtrDataText2.RelatedLabel = null;
            this.xtrDataText2.ReserveWord = "";
            this.xtrDataText2.SaveInField = "COMMENTS";
            this.xtrDataText2.Size = new System.Drawing.Size(439, 71);
            this.xtrDataText2.TextEditorWidth = 370;
            this.xtrDataText2.Word = "COMMENTS";
            // 
            // xtrDataNumber2
            // 
            this.xtrDataNumber2.AllowNegative = false;
            this.xtrDataNumber2.AllowPart = false;
            this.xtrDataNumber2.AutoNumber = false;
            this.xtrDataNumber2.ClearOnNew = true;
            this.xtrDataNumber2.DefaultValue = 0;
            this.xtrDataNumber2.FormatCostom = "0000";
            this.xtrDataNumber2.FormatType = IFormatetype.Custom;
            this.xtrDataNumber2.ID = "سعة القاعة";
            this.xtrDataNumber2.IsNeeded = false;
            this.xtrDataNumber2.IsUnique = false;
            this.xtrDataNumber2.LikeWord = "hallCapsty";
            this.xtrDataNumber2.Location = new System.Drawing.Point(60, 92);
            this.xtrDataNumber2.MaxLength = 256;
            this.xtrDataNumber2.Name = "xtrDataNumber2";
            this.xtrDataNumber2.TabIndex = 2;
            this.xtrDataNumber2.InputType = "50";
            this.xtrDataNumber2.RelatedLabel = null;
            this.xtrDataNumber2.ReserveWord = "";
            this.xtrDataNumber2.SaveInField = "HALL_CAPSTY";
            this.xtrDataNumber2.Size = new System.Drawing.Size(226, 21);
            this.xtrDataNumber2.Text = "0000";
            this.xtrDataNumber2.TextEditorWidth = 121;
            this.xtrDataNumber2.Value = 0;
            this.xtrDataNumber2.Word = "hallCapsty";
            // 
            // FrmHalls
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 248);
            this.Controls.Add(this.xtrDataNumber2);
            this.Controls.Add(this.xtrDataText2);
            this.Controls.Add(this.secCmbHallTyp);
            this.Controls.Add(this.xtrDataNumber1);
            this.Controls.Add(this.xtrDataText1);
            this.Controls.Add(this.btImg);
            this.Controls.Add(this.enterImageData1);
            this.Id = "قاعات التعليم";
            this.SaveInTable = "EDU_HALLS";
            this.Text = "قاعات التعليم";
            this.Word = "قاعات التعليم";
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.enterImageData1, 0);
            this.Controls.SetChildIndex(this.btImg, 0);
            this.Controls.SetChildIndex(this.xtrDataText1, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.secCmbHallTyp, 0);
            this.Controls.SetChildIndex(this.xtrDataText2, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Dalratra.Controls.Ribbon.ObdavoButton btImg;
        private Dalratra.Controls.EnterData.EnterImageData enterImageData1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText1;
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox secCmbHallTyp;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber1;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText xtrDataText2;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber xtrDataNumber2;
    }
}
