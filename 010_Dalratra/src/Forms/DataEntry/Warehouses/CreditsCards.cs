/*
 * A credit card data-entry form built on FormDataEntryDalratra. InitializeComponent creates and
 * places the fields and sets each one's SaveInField name. The form's own SaveInTable is
 * "CreditsCards", while the lineData grid saves to "CreditsCardsView". Once the base form raises
 * FormWillBeLoad, the handler adds the grid's two number columns.
 */
#region using directives

using Elegant.Ui;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Properties;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

#endregion

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class CreditsCards : FormDataEntryDalratra
    {
        #region Attributes

        private System.ComponentModel.IContainer components;
        private XtrDataText credCardNo;
        private SecurityComboBox type;
        private ObdavoButton ObdavoButton1;
        private EnterImageData Image;
        private XtrDataText description;
        private XtrDataNumber expirationdate;
        private Elegant.Ui.Label Label;
        private XtrSearchData accounttrancode;
        private XtrSearchData account;
        private XtrSearchData project;
        private XtrSearchData branch;
        private XtrSearchData currency;
        private XtrEnterDataGrid lineData;
        private iGCellStyle iGridDefaultCellStyleNoReadOnly;
        private iGColHdrStyle iGridDefaultColHdrStyle1;
        private iGCellStyle iGridDefaultReadOnlyStyle1;
        private ObdavoLabel ObdavoLabel4;
        private XtrSearchData account1;
        private XtrDataNumber Total;
        private Elegant.Ui.Label Label1;
        private XtrDataText note;

        #endregion

        #region Constructor

        public CreditsCards()
        {
            // InitializeComponent never assigns components, so it stays null and Dispose only runs
            // the base cleanup.
            components = null;
            InitializeComponent();
        }

        #endregion

        #region Initialize Components


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if  managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex(x, 0) moves x to the front of the z-order. The last call, for
        /// ObdavoLabel4, therefore leaves it topmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.credCardNo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.type = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.ObdavoButton1 = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.Image = new Dalratra.Controls.EnterData.EnterImageData();
            this.description = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.expirationdate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.Label = new Elegant.Ui.Label();
            this.accounttrancode = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.account = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.project = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.branch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.currency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.lineData = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGridDefaultCellStyleNoReadOnly = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridDefaultColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridDefaultReadOnlyStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.ObdavoLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.account1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.Total = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.Label1 = new Elegant.Ui.Label();
            this.note = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineData)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(638, 406);
            this.BtnClose.TabIndex = 9;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(544, 406);
            this.BtnDelete.TabIndex = 8;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(450, 406);
            this.BtnUpdate.TabIndex = 7;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(356, 406);
            this.BtnNew.TabIndex = 6;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(262, 406);
            this.BtnInsert.TabIndex = 5;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(638, 376);
            this.BtnPrint.TabIndex = 10;
            // 
            // credCardNo
            // 
            this.credCardNo.CharsList = "";
            this.credCardNo.ClearOnNew = true;
            this.credCardNo.IsNeeded = true;
            this.credCardNo.IsUnique = true;
            this.credCardNo.LabelText = "CardNumber";
            this.credCardNo.Location = new System.Drawing.Point(10, 42);
            this.credCardNo.MaxLength = 256;
            this.credCardNo.Name = "credCardNo";
            this.credCardNo.RelatedLabel = null;
            this.credCardNo.ReserveWord = "";
            this.credCardNo.SaveInField = "CardNumber";
            this.credCardNo.Size = new System.Drawing.Size(398, 21);
            this.credCardNo.TabIndex = 1;
            this.credCardNo.TextEditorWidth = 305;
            this.credCardNo.ValueEquation = "";
            this.credCardNo.Word = "CardNumber";
            // 
            // type
            // 
            this.type.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.type.FormattingEnabled = false;
            this.type.ItemHeight = 23;
            this.type.LabelText = "Type";
            this.type.Location = new System.Drawing.Point(10, 11);
            this.type.Name = "type";
            this.type.Size = new System.Drawing.Size(186, 21);
            this.type.TabIndex = 0;
            this.type.TextEditorWidth = 104;
            // 
            // ObdavoButton1
            // 
            this.ObdavoButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ObdavoButton1.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.ObdavoButton1.Location = new System.Drawing.Point(262, 375);
            this.ObdavoButton1.MyCommand = "";
            this.ObdavoButton1.Name = "ObdavoButton1";
            this.ObdavoButton1.Size = new System.Drawing.Size(223, 23);
            this.ObdavoButton1.StartLocation = new System.Drawing.Point(0, 0);
            this.ObdavoButton1.TabIndex = 3;
            this.ObdavoButton1.Text = "Image";
            this.ObdavoButton1.Word = "Image";
            // 
            // Image
            // 
            this.Image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Image.BrowseButton = this.ObdavoButton1;
            this.Image.FileType = Dalratra.Controls.EnterDataDalratra.IFileType.Image;
            this.Image.ImageLocation = "";
            this.Image.Location = new System.Drawing.Point(10, 321);
            this.Image.MyFunction = "";
            this.Image.Name = "Image";
            this.Image.SaveInField = "Image";
            this.Image.Size = new System.Drawing.Size(242, 107);
            this.Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Image.TabIndex = 33;
            this.Image.TabStop = false;
            this.Image.Word = "Image";
            // 
            // description
            // 
            this.description.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.description.CharsList = "";
            this.description.ClearOnNew = true;
            this.description.IsNeeded = false;
            this.description.IsUnique = false;
            this.description.LabelText = "Description";
            this.description.Location = new System.Drawing.Point(264, 321);
            this.description.MaxLength = 256;
            this.description.Multiline = true;
            this.description.Name = "description";
            this.description.RelatedLabel = null;
            this.description.ReserveWord = "";
            this.description.SaveInField = "Description";
            this.description.Size = new System.Drawing.Size(462, 43);
            this.description.TabIndex = 3;
            this.description.TextEditorWidth = 369;
            this.description.ValueEquation = "";
            this.description.Word = "Description";
            // 
            // expirationdate
            // 
            this.expirationdate.AllowNegative = true;
            this.expirationdate.AllowPart = true;
            this.expirationdate.AutoNumber = false;
            this.expirationdate.CharsList = "";
            this.expirationdate.ClearOnNew = true;
            this.expirationdate.DefaultValue = ((double)(0));
            this.expirationdate.FormatCostom = "0";
            this.expirationdate.FormatType = IFormatetype.Custom;
            this.expirationdate.IsNeeded = false;
            this.expirationdate.IsUnique = false;
            this.expirationdate.LabelText = "ExpirationDate";
            this.expirationdate.Location = new System.Drawing.Point(10, 73);
            this.expirationdate.MaxLength = 256;
            this.expirationdate.Name = "expirationdate";
            this.expirationdate.RelatedLabel = null;
            this.expirationdate.ReserveWord = "";
            this.expirationdate.SaveInField = "ExpirationDate";
            this.expirationdate.Size = new System.Drawing.Size(247, 21);
            this.expirationdate.TabIndex = 2;
            this.expirationdate.TextEditorWidth = 154;
            this.expirationdate.UseGroupStartNumber = false;
            this.expirationdate.Value = ((double)(0));
            this.expirationdate.ValueEquation = "";
            this.expirationdate.Word = "ExpirationDate";
            // 
            // Label
            // 
            this.Label.Location = new System.Drawing.Point(262, 75);
            this.Label.Name = "Label";
            this.Label.Size = new System.Drawing.Size(17, 21);
            this.Label.TabIndex = 35;
            this.Label.Text = "MyDate";
            this.Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // accounttrancode
            // 
            this.accounttrancode.ClearOnNew = true;
            this.accounttrancode.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.accounttrancode.DefaultValue = "";
            this.accounttrancode.IsNeeded = false;
            this.accounttrancode.IsUnique = false;
            this.accounttrancode.LabelText = "Account";
            this.accounttrancode.Location = new System.Drawing.Point(10, 104);
            this.accounttrancode.MaxLength = 256;
            this.accounttrancode.Name = "accounttrancode";
            this.accounttrancode.RelatedLabel = null;
            this.accounttrancode.SaveInField = "Account";
            this.accounttrancode.SearchAutoType = ICardType.NormalAccounts;
            this.accounttrancode.SearchCondition = "";
            this.accounttrancode.Size = new System.Drawing.Size(354, 21);
            this.accounttrancode.TabIndex = 4;
            this.accounttrancode.TextEditorWidth = 261;
            this.accounttrancode.Value = "";
            this.accounttrancode.ValueEquation = "";
            this.accounttrancode.Word = "Account";
            // 
            // account
            // 
            this.account.ClearOnNew = true;
            this.account.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.account.DefaultValue = "";
            this.account.IsNeeded = false;
            this.account.IsUnique = false;
            this.account.LabelText = "Issuer";
            this.account.Location = new System.Drawing.Point(10, 166);
            this.account.MaxLength = 256;
            this.account.Name = "account";
            this.account.RelatedLabel = null;
            this.account.SaveInField = "Issuer";
            this.account.SearchAutoType = ICardType.CostCenters;
            this.account.SearchCondition = "";
            this.account.Size = new System.Drawing.Size(354, 21);
            this.account.TabIndex = 4;
            this.account.TextEditorWidth = 261;
            this.account.Value = "";
            this.account.ValueEquation = "";
            this.account.Word = "Issuer";
            // 
            // project
            // 
            this.project.ClearOnNew = true;
            this.project.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.project.DefaultValue = "";
            this.project.IsNeeded = false;
            this.project.IsUnique = false;
            this.project.LabelText = "Customers";
            this.project.Location = new System.Drawing.Point(10, 197);
            this.project.MaxLength = 256;
            this.project.Name = "project";
            this.project.RelatedLabel = null;
            this.project.SaveInField = "Customers";
            this.project.SearchAutoType = ICardType.Projects;
            this.project.SearchCondition = "";
            this.project.Size = new System.Drawing.Size(354, 21);
            this.project.TabIndex = 4;
            this.project.TextEditorWidth = 261;
            this.project.Value = "";
            this.project.ValueEquation = "";
            this.project.Word = "Customers";
            // 
            // branch
            // 
            this.branch.ClearOnNew = true;
            this.branch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.branch.DefaultValue = "";
            this.branch.IsNeeded = false;
            this.branch.IsUnique = false;
            this.branch.LabelText = "Warehouse";
            this.branch.Location = new System.Drawing.Point(10, 228);
            this.branch.MaxLength = 256;
            this.branch.Name = "branch";
            this.branch.RelatedLabel = null;
            this.branch.SaveInField = "Warehouse";
            this.branch.SearchAutoType = ICardType.Branches;
            this.branch.SearchCondition = "";
            this.branch.Size = new System.Drawing.Size(354, 21);
            this.branch.TabIndex = 4;
            this.branch.TextEditorWidth = 261;
            this.branch.Value = "";
            this.branch.ValueEquation = "";
            this.branch.Word = "Warehouse";
            // 
            // currency
            // 
            this.currency.ClearOnNew = true;
            this.currency.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.currency.DefaultValue = "";
            this.currency.IsNeeded = false;
            this.currency.IsUnique = false;
            this.currency.LabelText = "Currency";
            this.currency.Location = new System.Drawing.Point(10, 135);
            this.currency.MaxLength = 256;
            this.currency.Name = "currency";
            this.currency.RelatedLabel = null;
            this.currency.SaveInField = "Currency";
            this.currency.SearchAutoType = ICardType.Currency;
            this.currency.SearchCondition = "";
            this.currency.Size = new System.Drawing.Size(354, 21);
            this.currency.TabIndex = 36;
            this.currency.TextEditorWidth = 261;
            this.currency.Value = "";
            this.currency.ValueEquation = "";
            this.currency.Word = "Currency";
            // 
            // lineData
            // 
            this.lineData.AfectRowSaveEvent = false;
            this.lineData.AllowAddRows = true;
            this.lineData.AllowDeleteRows = true;
            this.lineData.AllowUserToSortData = true;
            this.lineData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lineData.AutoLoadData = true;
            this.lineData.AutoSaveData = true;
            this.lineData.BorderStyle = ((TenTec.Windows.iGridLib.iGBorderStyle)(2));
            this.lineData.ClearOnNew = true;
            this.lineData.CurrencyField = "";
            this.lineData.CustomShowSource = "";
            this.lineData.DefaultCol.CellStyle = this.iGridDefaultCellStyleNoReadOnly;
            this.lineData.DefaultCol.ColHdrStyle = this.iGridDefaultColHdrStyle1;
            this.lineData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lineData.Header.Height = 20;
            this.lineData.IsNeeded = false;
            this.lineData.Location = new System.Drawing.Point(422, 73);
            this.lineData.MainField = "Download";
            this.lineData.MinRowsCount = 25;
            this.lineData.Name = "lineData";
            this.lineData.NeedToSetChange = true;
            this.lineData.ReadOnly = false;
            this.lineData.RecordGuideField = "";
            this.lineData.RowTextCol.CellStyle = this.iGridDefaultReadOnlyStyle1;
            this.lineData.SaveinTable = "CreditsCardsView";
            this.lineData.SaveInTransaction = false;
            this.lineData.ShowNumbers = true;
            this.lineData.Size = new System.Drawing.Size(304, 207);
            this.lineData.TabIndex = 37;
            this.lineData.TreeCol = null;
            this.lineData.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.lineData.UseProgramStyle = true;
            this.lineData.WindowKey = "";
            this.lineData.Word = "";
            // 
            // ObdavoLabel4
            // 
            this.ObdavoLabel4.Location = new System.Drawing.Point(422, 42);
            this.ObdavoLabel4.Name = "ObdavoLabel4";
            this.ObdavoLabel4.Size = new System.Drawing.Size(304, 19);
            this.ObdavoLabel4.TabIndex = 38;
            this.ObdavoLabel4.Text = "Lines";
            this.ObdavoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ObdavoLabel4.Word = "Lines";
            // 
            // account1
            // 
            this.account1.ClearOnNew = true;
            this.account1.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.account1.DefaultValue = "";
            this.account1.IsNeeded = false;
            this.account1.IsUnique = false;
            this.account1.LabelText = "AccountingTransitAccount";
            this.account1.Location = new System.Drawing.Point(10, 259);
            this.account1.MaxLength = 256;
            this.account1.Name = "account1";
            this.account1.RelatedLabel = null;
            this.account1.SaveInField = "AccountingTransitAccount";
            this.account1.SearchAutoType = ICardType.NormalAccounts;
            this.account1.SearchCondition = "";
            this.account1.Size = new System.Drawing.Size(354, 21);
            this.account1.TabIndex = 4;
            this.account1.TextEditorWidth = 261;
            this.account1.Value = "";
            this.account1.ValueEquation = "";
            this.account1.Word = "AccountingTransitAccount";
            // 
            // Total
            // 
            this.Total.AllowNegative = true;
            this.Total.AllowPart = true;
            this.Total.AutoNumber = false;
            this.Total.CharsList = "";
            this.Total.ClearOnNew = true;
            this.Total.DefaultValue = ((double)(0));
            this.Total.FormatCostom = "0";
            this.Total.FormatType = IFormatetype.Custom;
            this.Total.IsNeeded = false;
            this.Total.IsUnique = false;
            this.Total.LabelText = "deferrablecreditcard";
            this.Total.Location = new System.Drawing.Point(10, 289);
            this.Total.MaxLength = 256;
            this.Total.Name = "Total";
            this.Total.RelatedLabel = null;
            this.Total.ReserveWord = "";
            this.Total.SaveInField = "deferrablecreditcard";
            this.Total.Size = new System.Drawing.Size(247, 21);
            this.Total.TabIndex = 2;
            this.Total.TextEditorWidth = 154;
            this.Total.UseGroupStartNumber = false;
            this.Total.Value = ((double)(0));
            this.Total.ValueEquation = "";
            this.Total.Word = "deferrablecreditcard";
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(262, 289);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(17, 21);
            this.Label1.TabIndex = 35;
            this.Label1.Text = "creditcard";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // note
            // 
            this.note.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.note.CharsList = "";
            this.note.ClearOnNew = true;
            this.note.IsNeeded = false;
            this.note.IsUnique = false;
            this.note.LabelText = "Description";
            this.note.Location = new System.Drawing.Point(289, 289);
            this.note.MaxLength = 256;
            this.note.Name = "note";
            this.note.RelatedLabel = null;
            this.note.ReserveWord = "";
            this.note.SaveInField = "remarks";
            this.note.Size = new System.Drawing.Size(437, 21);
            this.note.TabIndex = 3;
            this.note.TextEditorWidth = 368;
            this.note.ValueEquation = "";
            this.note.Word = "Description";
            // 
            // CreditsCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 436);
            this.Controls.Add(this.ObdavoLabel4);
            this.Controls.Add(this.lineData);
            this.Controls.Add(this.currency);
            this.Controls.Add(this.branch);
            this.Controls.Add(this.project);
            this.Controls.Add(this.account);
            this.Controls.Add(this.account1);
            this.Controls.Add(this.accounttrancode);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.Label);
            this.Controls.Add(this.Total);
            this.Controls.Add(this.expirationdate);
            this.Controls.Add(this.ObdavoButton1);
            this.Controls.Add(this.Image);
            this.Controls.Add(this.type);
            this.Controls.Add(this.note);
            this.Controls.Add(this.description);
            this.Controls.Add(this.credCardNo);
            this.Name = "CreditsCards";
            this.SaveInTable = "CreditsCards";
            this.Text = "Credit Cards";
            this.Word = "Credit Cards";
            this.FormWillBeLoad += new System.EventHandler(this.CreditsCards_FormWillBeLoad);
            this.Controls.SetChildIndex(this.credCardNo, 0);
            this.Controls.SetChildIndex(this.description, 0);
            this.Controls.SetChildIndex(this.note, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.type, 0);
            this.Controls.SetChildIndex(this.Image, 0);
            this.Controls.SetChildIndex(this.ObdavoButton1, 0);
            this.Controls.SetChildIndex(this.expirationdate, 0);
            this.Controls.SetChildIndex(this.Total, 0);
            this.Controls.SetChildIndex(this.Label, 0);
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.accounttrancode, 0);
            this.Controls.SetChildIndex(this.account1, 0);
            this.Controls.SetChildIndex(this.account, 0);
            this.Controls.SetChildIndex(this.project, 0);
            this.Controls.SetChildIndex(this.branch, 0);
            this.Controls.SetChildIndex(this.currency, 0);
            this.Controls.SetChildIndex(this.lineData, 0);
            this.Controls.SetChildIndex(this.ObdavoLabel4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// Subscribed to FormWillBeLoad at the end of InitializeComponent. The designer code gives
        /// lineData no columns, so this handler adds them at run time.
        /// </summary>
        private void CreditsCards_FormWillBeLoad(object c, EventArgs e)
        {
            // Both columns use width 100 and DatabaseProperties.ValuesFormat. They differ only in
            // their two name strings and the boolean third argument, which is true here and false
            // for the second column.
            this.lineData.AddNumber("CreditsCards", "name", true, 100, "", "", null, DatabaseProperties.ValuesFormat, 0, "");
            this.lineData.AddNumber("amount", "Number", false, 100, "", "", null, DatabaseProperties.ValuesFormat, 0, "");
        }

        #endregion
    }
}
