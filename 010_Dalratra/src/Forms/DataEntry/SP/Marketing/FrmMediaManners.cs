/*
 * Builds a data-entry form bound to the media_manners table: each editor names its column through
 * SaveInField, while the buttons and Errp component come from FormDataEntryDalratra and are only
 * repositioned here.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;


namespace Dalratra.Forms.DataEntry.SP.Marketing
{
    public class FrmMediaManners : FormDataEntryDalratra
    {
        #region Deklarasi
        private IContainer components = null;

        private XtrSearchData      CboCategory;
        private XtrDataText        TxtWeb;
        private XtrDataText        TxtNote;
        private XtrDataNumber      TxtWeight;
        #endregion
        #region Constructor
        public FrmMediaManners()
        {
            components = null;
            InitializeComponent();
            KeysToSave["Key"] = "MediaMannes.cs";
            SecurityType = SecurityType.ByAllow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Kode yang dihasilkan oleh Desainer Komponen
        /// <summary>
        /// TxtWeight, labelled Key ID, is auto-numbered, starts at 1 and is skipped by Tab; it and
        /// TxtWeb are both required and unique, and CboCategory saves into idcategory_065.
        /// </summary>
        private void InitializeComponent()
        {
            this.CboCategory = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TxtWeb = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtNote = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtWeight = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(441, 186);
            this.BtnClose.TabIndex = 8;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(346, 186);
            this.BtnDelete.TabIndex = 7;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(251, 186);
            this.BtnUpdate.TabIndex = 6;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(156, 186);
            this.BtnNew.TabIndex = 5;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(61, 186);
            this.BtnInsert.TabIndex = 4;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(438, 32);
            this.BtnPrint.TabIndex = 9;
            // 
            // CboCategory
            // 
            this.CboCategory.ClearOnNew = true;
            this.CboCategory.DefaultValue = "";
            this.CboCategory.IsNeeded = true;
            this.CboCategory.ItmID = "IDFIELD";
            this.CboCategory.ItmShow = "NAMEFIELD";
            this.CboCategory.Location = new System.Drawing.Point(10, 73);
            this.CboCategory.Name = "CboCategory";
            this.CboCategory.RelatedLabel = null;
            this.CboCategory.SaveInField = "idcategory_065";
            this.CboCategory.SearchAutoType = ICardType.Category;
            this.CboCategory.SearchCondition = "";
            this.CboCategory.Size = new System.Drawing.Size(340, 21);
            this.CboCategory.TabIndex = 2;
            this.CboCategory.LabelText = "";
            this.CboCategory.Text = "";
            this.CboCategory.TextEditorWidth = 223;
            this.CboCategory.Value = "";
            this.CboCategory.Word = "NAMEFIELD";
            // 
            // TxtWeb
            // 
            this.TxtWeb.ClearOnNew = true;
            this.TxtWeb.IsNeeded = true;
            this.TxtWeb.IsUnique = true;
            this.TxtWeb.ItmID = "IDFIELD";
            this.TxtWeb.ItmShow = "namecategory_065";
            this.TxtWeb.Location = new System.Drawing.Point(10, 41);
            this.TxtWeb.MaxLength = 256;
            this.TxtWeb.Name = "TxtWeb";
            this.TxtWeb.RelatedLabel = null;
            this.TxtWeb.ReserveWord = "";
            this.TxtWeb.SaveInField = "namecategory_065";
            this.TxtWeb.Size = new System.Drawing.Size(340, 21);
            this.TxtWeb.TabIndex = 1;
            this.TxtWeb.LabelText = "Web site";
            this.TxtWeb.Text = "";
            this.TxtWeb.TextEditorWidth = 235;
            this.TxtWeb.Word = "namecategory_065";
            // 
            // TxtNote
            // 
            this.TxtNote.ClearOnNew = true;
            this.TxtNote.IsNeeded = false;
            this.TxtNote.IsUnique = false;
            this.TxtNote.ItmID = "IDFIELD";
            this.TxtNote.ItmShow = "note_065";
            this.TxtNote.Location = new System.Drawing.Point(10, 107);
            this.TxtNote.MaxLength = 256;
            this.TxtNote.Multiline = true;
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.RelatedLabel = null;
            this.TxtNote.ReserveWord = "";
            this.TxtNote.SaveInField = "note_065";
            this.TxtNote.Size = new System.Drawing.Size(516, 65);
            this.TxtNote.TabIndex = 3;
            this.TxtNote.LabelText = "Note";
            this.TxtNote.Text = "";
            this.TxtNote.TextEditorWidth = 441;
            this.TxtNote.Word = "note_065";
            // 
            // TxtWeight
            // 
            this.TxtWeight.AllowNegative = true;
            this.TxtWeight.AllowPart = false;
            this.TxtWeight.AutoNumber = true;
            this.TxtWeight.ClearOnNew = true;
            this.TxtWeight.DefaultValue = ((double)(0));
            this.TxtWeight.FormatCostom = "###,###,###,###,###,###,###,###,###,##0";
            this.TxtWeight.FormatType = IFormatetype.Custom;
            this.TxtWeight.IsNeeded = true;
            this.TxtWeight.IsUnique = true;
            this.TxtWeight.ItmID = "IDFIELD";
            this.TxtWeight.ItmShow = "number_065";
            this.TxtWeight.Location = new System.Drawing.Point(10, 9);
            this.TxtWeight.MaxLength = 256;
            this.TxtWeight.Name = "TxtWeight";
            this.TxtWeight.RelatedLabel = null;
            this.TxtWeight.ReserveWord = "";
            this.TxtWeight.SaveInField = "number_065";
            this.TxtWeight.Size = new System.Drawing.Size(181, 21);
            this.TxtWeight.TabIndex = 0;
            this.TxtWeight.TabStop = false;
            this.TxtWeight.LabelText = "Key ID";
            this.TxtWeight.Text = "";
            this.TxtWeight.TextEditorWidth = 112;
            this.TxtWeight.Value = ((double)(1));
            this.TxtWeight.Word = "number_065";
            // 
            // FrmMediaManners
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 217);
            this.Controls.Add(this.TxtWeight);
            this.Controls.Add(this.TxtNote);
            this.Controls.Add(this.TxtWeb);
            this.Controls.Add(this.CboCategory);
            this.Name = "FrmMediaManners";
            this.SaveInTable = "media_manners";
            this.Text = "FrmMediaManners";
            this.Word = "Media Manners";
            this.Controls.SetChildIndex(this.CboCategory, 0);
            this.Controls.SetChildIndex(this.TxtWeb, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.TxtNote, 0);
            this.Controls.SetChildIndex(this.TxtWeight, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
