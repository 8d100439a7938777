/*
 * Dialog that collects optional pricing-detail filters from four search fields and four check
 * boxes. GetConsts shows the form and then returns _recorids. The Accepted handler fills that list
 * with numbered entries, one for each filled field or checked box. The list stays null unless
 * Accepted runs.
 */
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataDalratra;
    using Dalratra.Controls.Forms;
    using Dalratra.Controls.Ribbon;
    #endregion

    public class FrmPricingDetails : FormOKCancel
    {
        #region Const fields

        #endregion

        #region Other fields
        /// <summary>
        /// חיפוש כרטיסיות לפי רשימה
        /// </summary>
        List<IntAndString> _recorids;
        #endregion

        #region Designer fields

        private IContainer components;
        private XtrSearchData qryFILCOD;
        private XtrSearchData qropry_DocType;
        private XtrSearchData qropry_BranchId;
        private XtrCheckBox ceckPriceAny;
        private XtrCheckBox CheckPriceBonus;
        private XtrCheckBox CheckDepositDiscount;
        private XtrCheckBox CheckProductPricingAccording;
        private XtrSearchData qropry_code;

        #endregion

        #region CTR

        public FrmPricingDetails()
        {
            //
            // Required for Widows Form Designer support
            //
            InitializeComponent();
            // Null marks that Accepted never ran, which callers can tell apart from an empty list
            // stored when nothing was filled.
            _recorids = null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// חיפוש כרטיסיות לפי רשימה
        /// </summary>
        public List<IntAndString> GetConsts()
        {
            // The result is read as soon as ShowMeAsDialog returns, so it holds whatever the
            // Accepted handler stored during the dialog.
            ShowMeAsDialog();

            return _recorids;
        }
        #endregion

        #region Public methods
        private void FrmPricingDetails_Accepted(object c, CancelEventArgs e)
        {
            // Each accept builds a new list, so earlier selections are dropped. For example, a
            // filled qryFILCOD plus a checked CheckPriceBonus gives [(1, value), (12,
            // Txt.CheckedText)].
            _recorids = new List<IntAndString>();
            if (!qryFILCOD.IsEmpty) _recorids.Add(new IntAndString(1, qryFILCOD.Value));
            if (!qropry_BranchId.IsEmpty) _recorids.Add(new IntAndString(2, qropry_BranchId.Value));
            if (!qropry_DocType.IsEmpty) _recorids.Add(new IntAndString(3, qropry_DocType.Value));
            if (!qropry_code.IsEmpty) _recorids.Add(new IntAndString(4, qropry_code.Value));
            // Codes 11–14 mark check boxes and carry Txt.CheckedText rather than a field value; an
            // Indeterminate state is not counted as checked.
            if (ceckPriceAny.CheckState == System.Windows.Forms.CheckState.Checked) _recorids.Add(new IntAndString(11, Txt.CheckedText));
            if (CheckPriceBonus.CheckState == System.Windows.Forms.CheckState.Checked) _recorids.Add(new IntAndString(12, Txt.CheckedText));
            if (CheckDepositDiscount.CheckState == System.Windows.Forms.CheckState.Checked) _recorids.Add(new IntAndString(13, Txt.CheckedText));
            if (CheckProductPricingAccording.CheckState == System.Windows.Forms.CheckState.Checked) _recorids.Add(new IntAndString(14, Txt.CheckedText));
        }
        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires FrmPricingDetails_Accepted to Accepted here, so removing that line would leave
        /// GetConsts always returning null.
        /// </summary>
        private void InitializeComponent()
        {
            qryFILCOD = new XtrSearchData();
            qropry_DocType = new XtrSearchData();
            qropry_BranchId = new XtrSearchData();
            ceckPriceAny = new XtrCheckBox();
            CheckPriceBonus = new XtrCheckBox();
            CheckDepositDiscount = new XtrCheckBox();
            CheckProductPricingAccording = new XtrCheckBox();
            qropry_code = new XtrSearchData();
            ((ISupportInitialize)(Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // qryFILCOD
            // 
            qryFILCOD.ClearOnNew = true;
            qryFILCOD.CostomFilter = CustomSecurityFilter.NeedToSet;
            qryFILCOD.DefaultValue = "";
            qryFILCOD.Id = "";
            qryFILCOD.IsNeeded = false;
            qryFILCOD.IsUnique = false;
            qryFILCOD.KeyField = "";
            qryFILCOD.LabelText = "";
            qryFILCOD.Location = new Point(10, 9);
            qryFILCOD.MaxLength = 256;
            qryFILCOD.Name = "qryFILCOD";
            qryFILCOD.RelatedLabel = null;
            qryFILCOD.SaveInField = "";
            qryFILCOD.SearchAutoType = ICardType.CostCenters;
            qryFILCOD.SearchCondition = "";
            qryFILCOD.SearchType = SearchType.Normal;
            qryFILCOD.Size = new Size(344, 21);
            qryFILCOD.TabIndex = 3;
            qryFILCOD.Text = "";
            qryFILCOD.TextEditorWidth = 227;
            qryFILCOD.Value = "";
            qryFILCOD.ValueEquation = "";
            qryFILCOD.Word = "";
            // 
            // qropry_DocType
            // 
            qropry_DocType.ClearOnNew = true;
            qropry_DocType.CostomFilter = CustomSecurityFilter.NeedToSet;
            qropry_DocType.DefaultValue = "";
            qropry_DocType.Id = "";
            qropry_DocType.IsNeeded = false;
            qropry_DocType.IsUnique = false;
            qropry_DocType.KeyField = "";
            qropry_DocType.LabelText = "";
            qropry_DocType.Location = new Point(10, 65);
            qropry_DocType.MaxLength = 256;
            qropry_DocType.Name = "qropry_DocType";
            qropry_DocType.RelatedLabel = null;
            qropry_DocType.SaveInField = "";
            qropry_DocType.SearchAutoType = ICardType.Branches;
            qropry_DocType.SearchCondition = "";
            qropry_DocType.SearchType = SearchType.Normal;
            qropry_DocType.Size = new Size(344, 21);
            qropry_DocType.TabIndex = 4;
            qropry_DocType.Text = "";
            qropry_DocType.TextEditorWidth = 227;
            qropry_DocType.Value = "";
            qropry_DocType.ValueEquation = "";
            qropry_DocType.Word = "";
            // 
            // qropry_BranchId
            // 
            qropry_BranchId.ClearOnNew = true;
            qropry_BranchId.CostomFilter = CustomSecurityFilter.NeedToSet;
            qropry_BranchId.DefaultValue = "";
            qropry_BranchId.Id = "";
            qropry_BranchId.IsNeeded = false;
            qropry_BranchId.IsUnique = false;
            qropry_BranchId.KeyField = "";
            qropry_BranchId.LabelText = "";
            qropry_BranchId.Location = new Point(10, 37);
            qropry_BranchId.MaxLength = 256;
            qropry_BranchId.Name = "qropry_BranchId";
            qropry_BranchId.RelatedLabel = null;
            qropry_BranchId.SaveInField = "";
            qropry_BranchId.SearchAutoType = ICardType.Projects;
            qropry_BranchId.SearchCondition = "";
            qropry_BranchId.SearchType = SearchType.Normal;
            qropry_BranchId.Size = new Size(344, 21);
            qropry_BranchId.TabIndex = 5;
            qropry_BranchId.Text = "";
            qropry_BranchId.TextEditorWidth = 227;
            qropry_BranchId.Value = "";
            qropry_BranchId.ValueEquation = "";
            qropry_BranchId.Word = "";
            // 
            // ceckPriceAny
            // 
            ceckPriceAny.Id = "";
            ceckPriceAny.Location = new Point(10, 121);
            ceckPriceAny.Name = "ceckPriceAny";
            ceckPriceAny.Size = new Size(344, 19);
            ceckPriceAny.TabIndex = 6;
            ceckPriceAny.Text = "";
            ceckPriceAny.Word = "";
            // 
            // CheckPriceBonus
            // 
            CheckPriceBonus.Id = "";
            CheckPriceBonus.Location = new Point(10, 147);
            CheckPriceBonus.Name = "CheckPriceBonus";
            CheckPriceBonus.Size = new Size(344, 19);
            CheckPriceBonus.TabIndex = 7;
            CheckPriceBonus.Text = "";
            CheckPriceBonus.Word = "";
            // 
            // CheckDepositDiscount
            // 
            CheckDepositDiscount.Id = "";
            CheckDepositDiscount.Location = new Point(10, 173);
            CheckDepositDiscount.Name = "CheckDepositDiscount";
            CheckDepositDiscount.Size = new Size(344, 19);
            CheckDepositDiscount.TabIndex = 8;
            CheckDepositDiscount.Text = "";
            CheckDepositDiscount.Word = "";
            // 
            // CheckProductPricingAccording
            // 
            CheckProductPricingAccording.Id = "";
            CheckProductPricingAccording.Location = new Point(10, 199);
            CheckProductPricingAccording.Name = "CheckProductPricingAccording";
            CheckProductPricingAccording.Size = new Size(344, 19);
            CheckProductPricingAccording.TabIndex = 8;
            CheckProductPricingAccording.Text = "";
            CheckProductPricingAccording.Word = "";
            // 
            // qropry_code
            // 
            qropry_code.ClearOnNew = true;
            qropry_code.CostomFilter = CustomSecurityFilter.NeedToSet;
            qropry_code.DefaultValue = "";
            qropry_code.Id = "";
            qropry_code.IsNeeded = false;
            qropry_code.IsUnique = false;
            qropry_code.KeyField = "";
            qropry_code.LabelText = "";
            qropry_code.Location = new Point(10, 93);
            qropry_code.MaxLength = 256;
            qropry_code.Name = "qropry_code";
            qropry_code.RelatedLabel = null;
            qropry_code.SaveInField = "";
            qropry_code.SearchAutoType = ICardType.Stores;
            qropry_code.SearchCondition = "";
            qropry_code.SearchType = SearchType.Normal;
            qropry_code.Size = new Size(344, 21);
            qropry_code.TabIndex = 9;
            qropry_code.Text = "";
            qropry_code.TextEditorWidth = 227;
            qropry_code.Value = "";
            qropry_code.ValueEquation = "";
            qropry_code.Word = "";
            // 
            // FrmPricingDetails
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(419, 263);
            this.Controls.Add(qropry_code);
            this.Controls.Add(CheckProductPricingAccording);
            this.Controls.Add(CheckDepositDiscount);
            this.Controls.Add(CheckPriceBonus);
            this.Controls.Add(qryFILCOD);
            this.Controls.Add(ceckPriceAny);
            this.Controls.Add(qropry_BranchId);
            this.Controls.Add(qropry_DocType);
            this.Font = new Font("", 8.5f);
            this.Name = "FrmPricingDetails";
            this.Text = "";
            this.Word = "";
            this.Accepted += new CancelEventHandler(FrmPricingDetails_Accepted);
            this.Controls.SetChildIndex(qropry_DocType, 0);
            this.Controls.SetChildIndex(qropry_BranchId, 0);
            this.Controls.SetChildIndex(ceckPriceAny, 0);
            this.Controls.SetChildIndex(qryFILCOD, 0);
            this.Controls.SetChildIndex(CheckPriceBonus, 0);
            this.Controls.SetChildIndex(CheckDepositDiscount, 0);
            this.Controls.SetChildIndex(CheckProductPricingAccording, 0);
            this.Controls.SetChildIndex(qropry_code, 0);
            ((ISupportInitialize)(Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
