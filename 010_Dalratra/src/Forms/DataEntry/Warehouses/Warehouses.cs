/*
 * A data-entry form that extends FormDataEntryDalratra with code, name, address, category,
 * cashier, legend, image and checkbox fields, each tied to a stored field through SaveInField.
 * InitializeComponent builds and places the controls and makes srcCategory the main card control.
 * A new record or a category change both call LetterStoreCode, which fills the code from the
 * chosen category.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class Warehouses : FormDataEntryDalratra
    {
        public Warehouses()
        {
            InitializeComponent();
            Icon = ProgramResource.ApplicationIcon;
            BtnPrint.BackgroundImage = ProgramResource.BTPrint1;
            BtnPrint.BackgroundImageLayout = ImageLayout.Stretch;
        }

        #region ControlEvents

        private void Warehouses_DataRecordNew(object c, EventArgs e)
        {
            LetterStoreCode();
        }

        private void KpMainCard(object c, EventArgs e)
        {
            LetterStoreCode();
        }

        /// <summary>
        /// Skipped while InShowData so that loading a saved record keeps its stored code. A
        /// category value that converts to a positive number gets a code from
        /// DatabaseValues.NewStoreCode, passing 1. A value that converts to zero or less clears the
        /// code.
        /// </summary>
        private void LetterStoreCode()
        {
            if (!InShowData)
            {
                if (srcCategory.Value.ToInt() > 0)
                    txtCode.Text = DatabaseValues.NewStoreCode(srcCategory.Value, 1);
                else
                    txtCode.Text = "";
            }
        }

        #endregion

        #region CodeDispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.txtCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtLegend = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.srcCategory = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.btnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.imgPicture = new Dalratra.Controls.EnterData.EnterImageData();
            this.cmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.srcCashier = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srcStoreCashier = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtAddress = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.chkAllAddresses = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(596, 289);
            this.BtnClose.TabIndex = 11;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(502, 289);
            this.BtnDelete.TabIndex = 10;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(408, 289);
            this.BtnUpdate.TabIndex = 9;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(314, 289);
            this.BtnNew.TabIndex = 8;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(220, 289);
            this.BtnInsert.TabIndex = 7;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(431, 209);
            this.BtnPrint.Size = new System.Drawing.Size(249, 23);
            this.BtnPrint.TabIndex = 13;
            this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // txtCode
            // 
            this.txtCode.CharsList = "";
            this.txtCode.ClearOnNew = true;
            this.txtCode.Id = "";
            this.txtCode.IsNeeded = true;
            this.txtCode.IsUnique = true;
            this.txtCode.LabelFormat = "";
            this.txtCode.LabelText = "კოდი";
            this.txtCode.Location = new System.Drawing.Point(8, 41);
            this.txtCode.MaxLength = 256;
            this.txtCode.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtCode.Name = "txtCode";
            this.txtCode.RelatedLabel = null;
            this.txtCode.ReserveWord = "";
            this.txtCode.SaveInField = "ხაu c lo";
            this.txtCode.Size = new System.Drawing.Size(267, 21);
            this.txtCode.TabIndex = 1;
            this.txtCode.Tw = 150;
            this.txtCode.ValueEquation = "";
            this.txtCode.Word = "ხა";
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.CharsList = "";
            this.txtName.ClearOnNew = true;
            this.txtName.Id = "";
            this.txtName.IsNeeded = true;
            this.txtName.IsUnique = true;
            this.txtName.LabelFormat = "";
            this.txtName.LabelText = "დასახელება";
            this.txtName.Location = new System.Drawing.Point(8, 71);
            this.txtName.MaxLength = 256;
            this.txtName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtName.Name = "txtName";
            this.txtName.RelatedLabel = null;
            this.txtName.ReserveWord = "";
            this.txtName.SaveInField = "ხასათაურ";
            this.txtName.Size = new System.Drawing.Size(417, 21);
            this.txtName.TabIndex = 2;
            this.txtName.Tw = 300;
            this.txtName.ValueEquation = "";
            this.txtName.Word = "ხასათაურ";
            // 
            // txtLegend
            // 
            this.txtLegend.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLegend.CharsList = "";
            this.txtLegend.ClearOnNew = true;
            this.txtLegend.Id = "";
            this.txtLegend.IsNeeded = false;
            this.txtLegend.IsUnique = false;
            this.txtLegend.LabelFormat = "";
            this.txtLegend.LabelText = "ლეგენდა";
            this.txtLegend.Location = new System.Drawing.Point(8, 221);
            this.txtLegend.MaxLength = 256;
            this.txtLegend.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtLegend.MultiLine = true;
            this.txtLegend.Name = "txtLegend";
            this.txtLegend.RelatedLabel = null;
            this.txtLegend.ReserveWord = "";
            this.txtLegend.SaveInField = "ტიმობაC";
            this.txtLegend.Size = new System.Drawing.Size(413, 60);
            this.txtLegend.TabIndex = 6;
            this.txtLegend.Tw = 296;
            this.txtLegend.ValueEquation = "";
            this.txtLegend.Word = "ტიმობაC";
            // 
            // srcCategory
            // 
            this.srcCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.srcCategory.ClearOnNew = false;
            this.srcCategory.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.srcCategory.DefaultValue = "";
            this.srcCategory.Id = "";
            this.srcCategory.IsNeeded = false;
            this.srcCategory.IsUnique = false;
            this.srcCategory.LabelFormat = "";
            this.srcCategory.LabelText = "კატეგორია";
            this.srcCategory.Location = new System.Drawing.Point(8, 131);
            this.srcCategory.MaxLength = 256;
            this.srcCategory.Name = "srcCategory";
            this.srcCategory.RelatedLabel = null;
            this.srcCategory.SaveInField = "აa Sl c at";
            this.srcCategory.SearchAutoType = ICardType.Stores;
            this.srcCategory.SearchCondition = "";
            this.srcCategory.Size = new System.Drawing.Size(311, 21);
            this.srcCategory.TabIndex = 3;
            this.srcCategory.Text = "";
            this.srcCategory.Tw = 194;
            this.srcCategory.Value = "";
            this.srcCategory.ValueEquation = "";
            this.srcCategory.Word = "აa Sl c at";
            this.srcCategory.ValueChanged += new System.EventHandler(this.KpMainCard);
            // 
            // btnBrowseImage
            // 
            this.btnBrowseImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseImage.CommandType = CommandType.None;
            this.btnBrowseImage.Id = "";
            this.btnBrowseImage.Location = new System.Drawing.Point(431, 176);
            this.btnBrowseImage.MyCommand = "";
            this.btnBrowseImage.Name = "btnBrowseImage";
            this.btnBrowseImage.Size = new System.Drawing.Size(249, 21);
            this.btnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnBrowseImage.TabIndex = 12;
            this.btnBrowseImage.Text = "აe sა";
            this.btnBrowseImage.Word = "აe sა";
            // 
            // imgPicture
            // 
            this.imgPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imgPicture.BackColor = System.Drawing.Color.White;
            this.imgPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgPicture.BrowseButton = this.btnBrowseImage;
            this.imgPicture.FileType = Dalratra.Controls.EnterDataDalratra.IFileType.Image;
            this.imgPicture.ImageLocation = "";
            this.imgPicture.Location = new System.Drawing.Point(431, 43);
            this.imgPicture.MyFunction = "";
            this.imgPicture.Name = "imgPicture";
            this.imgPicture.SaveInField = "Il a a a aI";
            this.imgPicture.Size = new System.Drawing.Size(249, 130);
            this.imgPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgPicture.Tw = 45;
            this.imgPicture.WaterSign = false;
            this.imgPicture.Word = "აe sა";
            // 
            // cmbSecurity
            // 
            this.cmbSecurity.DrawMode = DrawMode.Normal;
            this.cmbSecurity.IsNeeded = false;
            this.cmbSecurity.IsUnique = false;
            this.cmbSecurity.DataSource = null;
            this.cmbSecurity.DisplayMember = "";
            this.cmbSecurity.FormattingEnabled = false;
            this.cmbSecurity.Id = "";
            this.cmbSecurity.ItemHeight = 23;
            this.cmbSecurity.LabelFormat = "";
            this.cmbSecurity.LabelText = "კატეგორია ";
            this.cmbSecurity.Location = new System.Drawing.Point(8, 11);
            this.cmbSecurity.Name = "cmbSecurity";
            this.cmbSecurity.Size = new System.Drawing.Size(267, 21);
            this.cmbSecurity.Sorted = false;
            this.cmbSecurity.TabIndex = 0;
            this.cmbSecurity.TabStop = false;
            this.cmbSecurity.TextEditorWidth = 137;
            // 
            // srcCashier
            // 
            this.srcCashier.ClearOnNew = false;
            this.srcCashier.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.srcCashier.DefaultValue = "";
            this.srcCashier.Id = "";
            this.srcCashier.IsNeeded = false;
            this.srcCashier.IsUnique = false;
            this.srcCashier.LabelFormat = "";
            this.srcCashier.LabelText = "მოლარე";
            this.srcCashier.Location = new System.Drawing.Point(8, 191);
            this.srcCashier.MaxLength = 256;
            this.srcCashier.Name = "srcCashier";
            this.srcCashier.RelatedLabel = null;
            this.srcCashier.SaveInField = "ks Sss aI A a L asa";
            this.srcCashier.SearchAutoType = ICardType.ClosingAccounts;
            this.srcCashier.SearchCondition = "";
            this.srcCashier.Size = new System.Drawing.Size(279, 21);
            this.srcCashier.TabIndex = 5;
            this.srcCashier.Text = "";
            this.srcCashier.Tw = 160;
            this.srcCashier.Value = "";
            this.srcCashier.ValueEquation = "";
            this.srcCashier.Word = "ks Sss aI A a L asa";
            // 
            // srcStoreCashier
            // 
            this.srcStoreCashier.ClearOnNew = false;
            this.srcStoreCashier.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.srcStoreCashier.DefaultValue = "";
            this.srcStoreCashier.Id = "";
            this.srcStoreCashier.IsNeeded = false;
            this.srcStoreCashier.IsUnique = false;
            this.srcStoreCashier.LabelFormat = "";
            this.srcStoreCashier.LabelText = "მაღაზისMოლარე";
            this.srcStoreCashier.Location = new System.Drawing.Point(8, 161);
            this.srcStoreCashier.MaxLength = 256;
            this.srcStoreCashier.Name = "srcStoreCashier";
            this.srcStoreCashier.RelatedLabel = null;
            this.srcStoreCashier.SaveInField = "ks Sss a Sl am";
            this.srcStoreCashier.SearchAutoType = ICardType.ClosingAccounts;
            this.srcStoreCashier.SearchCondition = "";
            this.srcStoreCashier.Size = new System.Drawing.Size(279, 21);
            this.srcStoreCashier.TabIndex = 4;
            this.srcStoreCashier.Text = "";
            this.srcStoreCashier.Tw = 162;
            this.srcStoreCashier.Value = "";
            this.srcStoreCashier.ValueEquation = "";
            this.srcStoreCashier.Word = "ks Sss a Sl am";
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.CharsList = "";
            this.txtAddress.ClearOnNew = true;
            this.txtAddress.Id = "";
            this.txtAddress.IsNeeded = false;
            this.txtAddress.IsUnique = true;
            this.txtAddress.LabelFormat = "";
            this.txtAddress.LabelText = "მისავალი";
            this.txtAddress.Location = new System.Drawing.Point(8, 101);
            this.txtAddress.MaxLength = 256;
            this.txtAddress.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.RelatedLabel = null;
            this.txtAddress.ReserveWord = "";
            this.txtAddress.SaveInField = "მისავალ";
            this.txtAddress.Size = new System.Drawing.Size(311, 21);
            this.txtAddress.TabIndex = 46;
            this.txtAddress.Tw = 194;
            this.txtAddress.ValueEquation = "";
            this.txtAddress.Word = "მისავალ";
            // 
            // chkAllAddresses
            // 
            this.chkAllAddresses.CommandKey = "";
            this.chkAllAddresses.DefaultValue = false;
            this.chkAllAddresses.Id = "";
            this.chkAllAddresses.Location = new System.Drawing.Point(319, 41);
            this.chkAllAddresses.Name = "chkAllAddresses";
            this.chkAllAddresses.SaveInField = "Sl o SSo SA a I";
            this.chkAllAddresses.Size = new System.Drawing.Size(83, 21);
            this.chkAllAddresses.TabIndex = 47;
            this.chkAllAddresses.Text = "Sl o SSo SA a I";
            this.chkAllAddresses.Value = 0;
            this.chkAllAddresses.Word = "Sl o SSo SA a I";
            // 
            // Warehouses
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 319);
            this.Controls.Add(this.chkAllAddresses);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.srcCashier);
            this.Controls.Add(this.srcStoreCashier);
            this.Controls.Add(this.cmbSecurity);
            this.Controls.Add(this.btnBrowseImage);
            this.Controls.Add(this.imgPicture);
            this.Controls.Add(this.srcCategory);
            this.Controls.Add(this.txtLegend);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCode);
            this.MainCardControl = this.srcCategory;
            this.Name = "საa a aI aaა";
            this.SaveInTable = "საa a aI aaა";
            this.Text = "საa a aI aaა";
            this.Word = "საa a aI aaა";
            this.DataRecordNew += new System.EventHandler(this.Warehouses_DataRecordNew);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.txtCode, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtLegend, 0);
            this.Controls.SetChildIndex(this.srcCategory, 0);
            this.Controls.SetChildIndex(this.imgPicture, 0);
            this.Controls.SetChildIndex(this.btnBrowseImage, 0);
            this.Controls.SetChildIndex(this.cmbSecurity, 0);
            this.Controls.SetChildIndex(this.srcStoreCashier, 0);
            this.Controls.SetChildIndex(this.srcCashier, 0);
            this.Controls.SetChildIndex(this.txtAddress, 0);
            this.Controls.SetChildIndex(this.chkAllAddresses, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Fields Decelartions

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XtrDataText txtCode;
        private XtrDataText txtLegend;
        private XtrDataText txtName;
        private XtrSearchData srcCategory;
        private ObdavoButton btnBrowseImage;
        private EnterImageData imgPicture;
        private SecurityComboBox cmbSecurity;
        private XtrSearchData srcCashier;
        private XtrSearchData srcStoreCashier;
        private XtrDataText txtAddress;
        private EnterCheckBoxData chkAllAddresses;
        #endregion Fields Decelartions
    }
}
