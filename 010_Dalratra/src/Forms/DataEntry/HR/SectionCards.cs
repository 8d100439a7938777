/*
 * Defines a data-entry form that edits one group record saved in Go_COAgentsGroups, along with its
 * child rows saved in Go_HRAgentsCards, which the grid links through AgentsGroupLink. The
 * constructor hooks FormWillBeLoad to initialize. initialize reads MainSectionGuide to scope the
 * group search and the form's DataCondition, adds the grid's code, amount and percent columns, and
 * sets the default group and account. Whenever the chosen group changes, the main account is
 * refilled from that group's account.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Excel = Microsoft.Office.Interop.Excel;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Properties;

namespace Dalratra.Forms.DataEntry.HR
{
    public class SectionCards : FormDataEntryDalratra
    {
        #region Constructor

        public SectionCards()
        {
            InitializeComponent();
            InitializeCombo();

            // Column setup and defaults wait for FormWillBeLoad, so a caller can set
            // MainSectionGuide after construction and before the form loads.
            FormWillBeLoad += formWillBeLoad;
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = "ประเภทเป้าหมายเงินเดือน";
        }

        // Called by the constructor after InitializeComponent, beside the group type combo that nothing else fills;
        // nothing shows its items, so it does nothing.
        private void InitializeCombo()
        {
        }

        private void formWillBeLoad(object c, EventArgs e)
        {
            initialize();
        }

        private void SectionCards_FormLoaded(object c, EventArgs e)
        {
        }

        #endregion

        #region Fields
        /// <summary>
        /// Must be set before the form loads, because initialize reads it once to build the group
        /// search condition, DataCondition and group default. With the empty default, all three
        /// become empty.
        /// </summary>
        public string MainSectionGuide = "";
        #endregion

        #region Event

        private void initialize()
        {
            // Concatenating with "" turns a null MainSectionGuide into an empty string rather than
            // a null condition.
            txtSearchAgentsGroups.SearchCondition = "" + MainSectionGuide + "";
            DataCondition = "" + MainSectionGuide + "";
            txtiGridRows.AddSearchColumn(Resources.Code, "", true, ICardType.CostCenters);
            // The "#.00" format shows two decimals, so 12.5 displays as 12.50.
            txtiGridRows.AddNumber(Resources.Amount, "", false, "", "", "#.00");
            txtiGridRows.AddNumber(Resources.Percent, "", false, "", "", "#.00");
            txtSearchAgentsGroups.DefaultValue = MainSectionGuide;
            this.txtSearchAccount.DefaultValue = DatabaseValues.AgentsGroupAccount(MainSectionGuide);
        }

        private void txtSearchAgentsGroups_ValueChanged(object c, EventArgs e)
        {
            // An empty selection keeps the current account instead of looking one up for no group.
            if (Functions.NoText(txtSearchAgentsGroups.Value)) return;

            this.txtSearchAccount.Value = DatabaseValues.AgentsGroupAccount(txtSearchAgentsGroups.Value);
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

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private XtrSearchData txtSearchAgentsGroups;
        private SecurityComboBox txtComboAgentsGroupType;
        private XtrSearchData txtSearchAccount;
        private XtrDataText txtName;
        private XtrDataText txtCodewrite;
        private XtrDataText txtParentName;
        private XtrEnterDataGrid txtiGridRows;
        private iGCellStyle iGridStyleToDay;
        private iGColHdrStyle iGridHeaderStyle;
        private iGCellStyle iGridStyleNormal;

        private XtrSearchData txtSearchAgentsCards;

        /// <summary> 
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSearchAgentsGroups = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtComboAgentsGroupType = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.txtSearchAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.txtName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtCodewrite = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtParentName = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.txtiGridRows = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGridStyleToDay = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridStyleNormal = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.txtSearchAgentsCards = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtiGridRows)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(485, 411);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(391, 411);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(297, 411);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(203, 411);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(109, 411);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(14, 410);
            // 
            // txtSearchAgentsGroups
            // 
            this.txtSearchAgentsGroups.ClearOnNew = false;
            this.txtSearchAgentsGroups.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.txtSearchAgentsGroups.DefaultValue = "";
            this.txtSearchAgentsGroups.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtSearchAgentsGroups.IsNeeded = false;
            this.txtSearchAgentsGroups.IsUnique = false;
            this.txtSearchAgentsGroups.IsUniqueField = Resources.CodeIsRepeated;
            this.txtSearchAgentsGroups.LabelText = "Cost Name";
            this.txtSearchAgentsGroups.Location = new System.Drawing.Point(9, 96);
            this.txtSearchAgentsGroups.MaxLength = 256;
            this.txtSearchAgentsGroups.Name = "txtSearchAgentsGroups";
            this.txtSearchAgentsGroups.RelatedLabel = null;
            this.txtSearchAgentsGroups.SaveInField = "AgentsGroupLink";
            this.txtSearchAgentsGroups.SearchAutoType = ICardType.AgentsGroups;
            this.txtSearchAgentsGroups.SearchCondition = "";
            this.txtSearchAgentsGroups.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtSearchAgentsGroups.Size = new System.Drawing.Size(368, 21);
            this.txtSearchAgentsGroups.TabIndex = 8;
            this.txtSearchAgentsGroups.Text = Resources.Managerialgroup;
            this.txtSearchAgentsGroups.TextEditorWidth = 293;
            this.txtSearchAgentsGroups.Value = "";
            this.txtSearchAgentsGroups.ValueEquation = "";
            this.txtSearchAgentsGroups.Word = "Cost Name";
            this.txtSearchAgentsGroups.ValueChanged += new System.EventHandler(this.txtSearchAgentsGroups_ValueChanged);
            // 
            // txtComboAgentsGroupType
            // 
            this.txtComboAgentsGroupType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.txtComboAgentsGroupType.IsSearch = false;
            this.txtComboAgentsGroupType.IsUnique = false;
            this.txtComboAgentsGroupType.RelatedLabel = null;
            this.txtComboAgentsGroupType.NextControl = "";
            this.txtComboAgentsGroupType.NeedToCheckUniqueValue = false;
            this.txtComboAgentsGroupType.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtComboAgentsGroupType.MaxDropDownItems = 23;
            this.txtComboAgentsGroupType.IsUniqueField = Resources.CodeIsRepeated;
            this.txtComboAgentsGroupType.LabelText = "";
            this.txtComboAgentsGroupType.Location = new System.Drawing.Point(9, 9);
            this.txtComboAgentsGroupType.Name = "txtCombocost";
            this.txtComboAgentsGroupType.Size = new System.Drawing.Size(280, 21);
            this.txtComboAgentsGroupType.SortEnable = false;
            this.txtComboAgentsGroupType.TabIndex = 11;
            this.txtComboAgentsGroupType.UseProgramStyle = false;
            this.txtComboAgentsGroupType.TextEditorWidth = 192;
            // 
            // txtSearchAccount
            // 
            this.txtSearchAccount.ClearOnNew = false;
            this.txtSearchAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.txtSearchAccount.DefaultValue = "";
            this.txtSearchAccount.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtSearchAccount.IsNeeded = true;
            this.txtSearchAccount.IsUnique = false;
            this.txtSearchAccount.IsUniqueField = Resources.CodeIsRepeated;
            this.txtSearchAccount.LabelText = "MainAccount";
            this.txtSearchAccount.Location = new System.Drawing.Point(9, 125);
            this.txtSearchAccount.MaxLength = 256;
            this.txtSearchAccount.Name = "txtSearchAccount";
            this.txtSearchAccount.RelatedLabel = null;
            this.txtSearchAccount.SaveInField = "MainAccount";
            this.txtSearchAccount.SearchAutoType = ICardType.MainAccounts;
            this.txtSearchAccount.SearchCondition = "";
            this.txtSearchAccount.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtSearchAccount.Size = new System.Drawing.Size(368, 21);
            this.txtSearchAccount.TabIndex = 9;
            this.txtSearchAccount.Text = Resources.MainAccount;
            this.txtSearchAccount.TextEditorWidth = 300;
            this.txtSearchAccount.Value = "";
            this.txtSearchAccount.ValueEquation = "";
            this.txtSearchAccount.Word = "MainAccount";
            // 
            // txtName
            // 
            this.txtName.ActivateAltAction = false;
            this.txtName.CharsList = "";
            this.txtName.ClearOnNew = true;
            this.txtName.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtName.IsNeeded = false;
            this.txtName.IsUnique = true;
            this.txtName.IsUniqueField = Resources.CodeIsRepeated;
            this.txtName.LabelText = "Free Name";
            this.txtName.Location = new System.Drawing.Point(9, 67);
            this.txtName.MaxLength = 256;
            this.txtName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtName.Name = "txtName";
            this.txtName.RelatedLabel = null;
            this.txtName.ReserveWord = "";
            this.txtName.SaveInField = "FreeName";
            this.txtName.Size = new System.Drawing.Size(408, 21);
            this.txtName.TabIndex = 7;
            this.txtName.TextEditorWidth = 293;
            this.txtName.ValueEquation = "";
            this.txtName.Word = "Free Name";
            // 
            // txtCodewrite
            // 
            this.txtCodewrite.ActivateAltAction = false;
            this.txtCodewrite.CharsList = "";
            this.txtCodewrite.ClearOnNew = true;
            this.txtCodewrite.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtCodewrite.IsNeeded = true;
            this.txtCodewrite.IsUnique = true;
            this.txtCodewrite.IsUniqueField = Resources.CodeIsRepeated;
            this.txtCodewrite.LabelText = "Code Write";
            this.txtCodewrite.Location = new System.Drawing.Point(9, 38);
            this.txtCodewrite.MaxLength = 256;
            this.txtCodewrite.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtCodewrite.Name = "txtCodewrite";
            this.txtCodewrite.RelatedLabel = null;
            this.txtCodewrite.ReserveWord = "";
            this.txtCodewrite.SaveInField = "ExportName";
            this.txtCodewrite.Size = new System.Drawing.Size(408, 21);
            this.txtCodewrite.TabIndex = 6;
            this.txtCodewrite.TextEditorWidth = 293;
            this.txtCodewrite.ValueEquation = "";
            this.txtCodewrite.Word = "Code Write";
            // 
            // txtParentName
            // 
            this.txtParentName.ActivateAltAction = false;
            this.txtParentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtParentName.CharsList = "";
            this.txtParentName.ClearOnNew = true;
            this.txtParentName.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtParentName.IsNeeded = false;
            this.txtParentName.IsUnique = false;
            this.txtParentName.IsUniqueField = Resources.CodeIsRepeated;
            this.txtParentName.LabelText = "Remarks";
            this.txtParentName.Location = new System.Drawing.Point(9, 183);
            this.txtParentName.MaxLength = 256;
            this.txtParentName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtParentName.Multiline = true;
            this.txtParentName.Name = "txtParentName";
            this.txtParentName.RelatedLabel = null;
            this.txtParentName.ReserveWord = "";
            this.txtParentName.SaveInField = "Remarks";
            this.txtParentName.Size = new System.Drawing.Size(564, 44);
            this.txtParentName.TabIndex = 10;
            this.txtParentName.TextEditorWidth = 489;
            this.txtParentName.ValueEquation = "";
            this.txtParentName.Word = "Remarks";
            // 
            // txtiGridRows
            // 
            this.txtiGridRows.AfectRowSaveEvent = false;
            this.txtiGridRows.AllowAddRows = true;
            this.txtiGridRows.AllowDeleteRows = true;
            this.txtiGridRows.AllowUserToSortData = true;
            this.txtiGridRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtiGridRows.AutoLoadData = true;
            this.txtiGridRows.AutoSaveData = true;
            this.txtiGridRows.BackColor = System.Drawing.SystemColors.Window;
            this.txtiGridRows.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.txtiGridRows.ClearOnNew = true;
            this.txtiGridRows.CurrencyField = "";
            this.txtiGridRows.CustomShowSource = "";
            this.txtiGridRows.DefaultCol.CellStyle = this.iGridStyleToDay;
            this.txtiGridRows.DefaultCol.ColHdrStyle = this.iGridHeaderStyle;
            this.txtiGridRows.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtiGridRows.Header.Height = 20;
            this.txtiGridRows.IsNeeded = false;
            this.txtiGridRows.Location = new System.Drawing.Point(9, 235);
            this.txtiGridRows.MainField = "AgentsGroupLink";
            this.txtiGridRows.MinRowsCount = 100;
            this.txtiGridRows.Name = "txtiGridRows";
            this.txtiGridRows.NeedToSetChange = true;
            this.txtiGridRows.NeedToCheckUniqueValue = false;
            this.txtiGridRows.ReadOnly = false;
            this.txtiGridRows.RecordGuideField = "";
            this.txtiGridRows.RowTextCol.CellStyle = this.iGridStyleNormal;
            this.txtiGridRows.SaveinTable = "Go_HRAgentsCards";
            this.txtiGridRows.RowMode = false;
            this.txtiGridRows.ShowNumbers = true;
            this.txtiGridRows.Size = new System.Drawing.Size(564, 168);
            this.txtiGridRows.TabIndex = 12;
            this.txtiGridRows.TreeCol = null;
            this.txtiGridRows.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.txtiGridRows.UseProgramStyle = true;
            this.txtiGridRows.WindowKey = "";
            this.txtiGridRows.Word = "";
            // 
            // txtSearchAgentsCards
            // 
            this.txtSearchAgentsCards.ClearOnNew = true;
            this.txtSearchAgentsCards.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.txtSearchAgentsCards.DefaultValue = "";
            this.txtSearchAgentsCards.displayOrderAllert = Resources.CodeIsRepeated;
            this.txtSearchAgentsCards.IsNeeded = false;
            this.txtSearchAgentsCards.IsUnique = false;
            this.txtSearchAgentsCards.IsUniqueField = Resources.CodeIsRepeated;
            this.txtSearchAgentsCards.LabelText = "Manager";
            this.txtSearchAgentsCards.Location = new System.Drawing.Point(9, 154);
            this.txtSearchAgentsCards.MaxLength = 256;
            this.txtSearchAgentsCards.Name = "txtSearchAgentsCards";
            this.txtSearchAgentsCards.RelatedLabel = null;
            this.txtSearchAgentsCards.SaveInField = "AgentLink";
            this.txtSearchAgentsCards.SearchAutoType = ICardType.AgentsCards;
            this.txtSearchAgentsCards.SearchCondition = "[AgentActive]<>0";
            this.txtSearchAgentsCards.SearchType = Dalratra.Controls.SearchType.Normal;
            this.txtSearchAgentsCards.Size = new System.Drawing.Size(368, 21);
            this.txtSearchAgentsCards.TabIndex = 13;
            this.txtSearchAgentsCards.Text = Resources.Manager;
            this.txtSearchAgentsCards.TextEditorWidth = 300;
            this.txtSearchAgentsCards.Value = "";
            this.txtSearchAgentsCards.ValueEquation = "";
            this.txtSearchAgentsCards.Word = "Manager";
            // 
            // SectionCards
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(581, 441);
            this.Controls.Add(this.txtSearchAgentsCards);
            this.Controls.Add(this.txtiGridRows);
            this.Controls.Add(this.txtSearchAgentsGroups);
            this.Controls.Add(this.txtComboAgentsGroupType);
            this.Controls.Add(this.txtSearchAccount);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtCodewrite);
            this.Controls.Add(this.txtParentName);
            this.DataTableIndexConst = Resources.Idcardheadgroup;
            this.SaveInTable = "Go_COAgentsGroups";
            this.Text = "ประเภทเป้าหมายเงินเดือน";
            this.Word = "ประเภทเป้าหมายเงินเดือน";
            this.FormLoaded += new System.EventHandler(this.SectionCards_FormLoaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.txtParentName, 0);
            this.Controls.SetChildIndex(this.txtCodewrite, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.txtSearchAccount, 0);
            this.Controls.SetChildIndex(this.txtComboAgentsGroupType, 0);
            this.Controls.SetChildIndex(this.txtSearchAgentsGroups, 0);
            this.Controls.SetChildIndex(this.txtiGridRows, 0);
            this.Controls.SetChildIndex(this.txtSearchAgentsCards, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtiGridRows)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
