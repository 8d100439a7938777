/*
 * Builds one SQL query from the user's report choices, copies its rows into the inherited report
 * grid, and adds per-row differences, ratios and three footer totals. The designer code places
 * search controls on the TbConsts and TbMoreOptions tabs and wires three events: FormReady,
 * BeforePrepare and ReportWillBeLoad. On FormReady, InitFields registers each grid column through
 * AddTermField, which also records its SQL expression in ItemsTerms, and it fills the price and
 * payment combos. On ReportWillBeLoad, Rp_ItemsProfit_Load calls BuildQuery, which assembles field
 * lists from ItemsTerms, price, tax and currency fragments from the selected price type, and a
 * condition string from the filter controls. ItemsTerms is the state these steps share, so both
 * BuildFieldList and the load handler need InitFields to have run first; a foreach over a null
 * list throws.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Report form whose tabs, grid, checkbox lists and base helpers come from FinalReport. This
    /// class adds only its own columns, filters and the query that feeds them.
    /// </summary>
    public class RpItemsProfit : FinalReport
    {
        /// <summary>
        /// Designer container, released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Search control on the constants tab, configured for the AgentsGroups card type and shown
        /// with ESLblXsrhCategory as its label. BuildConditions turns its value into a filter.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategory;
        /// <summary>
        /// Search control for the ItemsGroups card type. Its condition is the first control filter
        /// that BuildConditions appends.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategories;
        /// <summary>
        /// Search control for the Items card type, filtered in BuildConditions like the other
        /// search controls.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhItems;
        /// <summary>
        /// Search control for the CostCenters card type, placed on the TbMoreOptions tab.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XsrhCostCenter;
        /// <summary>
        /// Search control for the Stores card type on the constants tab.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhStore;
        /// <summary>
        /// Search control for the Projects card type on the TbMoreOptions tab.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhProject;
        /// <summary>
        /// Search control for the Branches card type on the TbMoreOptions tab.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhBranch;
        /// <summary>
        /// Search control for the AgentsCards card type on the TbMoreOptions tab.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhAgentCard;
        /// <summary>
        /// Price type combo, bound to the prices table in InitFields. Its selected value is read
        /// through SelectedPriceType, which chooses the price, validity and tax fragments of the
        /// query.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterComboData EnrPriceType;
        /// <summary>
        /// Payment type combo, loaded with four rows whose values are 0 to 3. BuildQuery replaces
        /// value 0 with a fixed fragment and inserts any other value directly.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterComboData EnrPaymentType;
        /// <summary>
        /// First of five search controls of the Category card type, each paired with its own label.
        /// Each is appended to the conditions independently.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategory1;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategory2;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategory3;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategory4;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData XSrhCategory5;
        /// <summary>
        /// Labels linked to the category search controls through RelatedLabel. Each label's Text
        /// and Word come from the same string table entry.
        /// </summary>
        private ObdavoLabel ESLblXsrhCategory;
        private ObdavoLabel ESLblXsrhCategory1;
        private ObdavoLabel ESLblXsrhCategory2;
        private ObdavoLabel ESLblXsrhCategory3;
        private ObdavoLabel ESLblXsrhCategory4;
        private ObdavoLabel ESLblXsrhCategory5;
        /// <summary>
        /// Ordered pairs of grid column name (Value1) and SQL expression (Value2). Entries with an
        /// empty expression are computed in the load handler, and BuildFieldList skips them. The
        /// list is created on the first AddTermField call.
        /// </summary>
        private System.Collections.Generic.List<TowStringsValue> ItemsTerms;
        /// <summary>
        /// Names passed to AddSearchField, each paired with the second argument of that call. The
        /// list is created on first use.
        /// </summary>
        private System.Collections.Generic.List<TowStringsValue> UsedSearch;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only during explicit disposal. The base form is
            // disposed in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ESLblXsrhCategory = new Dalratra.Controls.Ribbon.ObdavoLabel();
            XSrhCategory = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XSrhCategories = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XSrhItems = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XsrhCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XSrhStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ESLblXsrhCategory1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            XSrhCategory1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ESLblXsrhCategory2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            XSrhCategory2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XSrhCategory3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ESLblXsrhCategory3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            XSrhCategory4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ESLblXsrhCategory4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            XSrhCategory5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ESLblXsrhCategory5 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            XSrhProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XSrhBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            XSrhAgentCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            EnrPriceType = new Dalratra.Controls.EnterData.EnterComboData();
            EnrPaymentType = new Dalratra.Controls.EnterData.EnterComboData();
            TbConsts.SuspendLayout();
            TbReport.SuspendLayout();
            TbMoreOptions.SuspendLayout();
            SuspendLayout();
            // 
            // TbConsts
            // 
            TbConsts.Controls.Add(EnrPaymentType);
            TbConsts.Controls.Add(EnrPriceType);
            TbConsts.Controls.Add(XSrhStore);
            TbConsts.Controls.Add(ESLblXsrhCategory);
            TbConsts.Controls.Add(XSrhCategory);
            TbConsts.Controls.Add(XSrhItems);
            TbConsts.Controls.Add(XSrhCategories);
            TbConsts.CustomColors.BackColor = System.Drawing.Color.Empty;
            TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)(((byte)(184)))
                                                                                   ,
                                              (int)(((byte)(184)))
                                                                                   , (int)(((byte)(184))));
            TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(252)))
                                                                                           ,
                                                       (int)(((byte)(252)))
                                                                                           ,
                                                       (int)(((byte)(252))));
            TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                            ,
                                                        (int)(((byte)(248)))
                                                                                            ,
                                                        (int)(((byte)(248))));
            TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(
                                                                         (int)(((byte)(153))),
                                                                         (int)(((byte)(204))),
                                                                         (int)(((byte)(255))));
            TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(153)))
                                                                                                , (int)(((byte)(204)))
                                                                                                ,
                                                            (int)(((byte)(255))));
            TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                           (int)(((byte)(153))),
                                                                           (int)(((byte)(204))),
                                                                           (int)(((byte)(255))));
            TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(
                                                                           (int)(((byte)(194))),
                                                                           (int)(((byte)(224))),
                                                                           (int)(((byte)(255))));
            TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(194)))
                                                                                                , (int)(((byte)(224)))
                                                                                                ,
                                                             (int)(((byte)(255))));
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                            (int)(((byte)(194))),
                                                                            (int)(((byte)(224))),
                                                                            (int)(((byte)(255))));
            TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionText = System.Drawing.Color.Empty;
            TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                               ,
                                                           (int)(((byte)(248)))
                                                                                               ,
                                                           (int)(((byte)(248))));
            TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(252))),
                                                                                         (int)(((byte)(252))),
                                                                                         (int)(((byte)(252))));
            TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.Empty;
            TbConsts.Size = new System.Drawing.Size(286, 438);
            TbConsts.Controls.SetChildIndex(XSrhCategories, 0);
            TbConsts.Controls.SetChildIndex(XSrhItems, 0);
            TbConsts.Controls.SetChildIndex(XSrhCategory, 0);
            TbConsts.Controls.SetChildIndex(ESLblXsrhCategory, 0);
            TbConsts.Controls.SetChildIndex(XSrhStore, 0);
            TbConsts.Controls.SetChildIndex(EnrPriceType, 0);
            TbConsts.Controls.SetChildIndex(EnrPaymentType, 0);
            // 
            // PrintView
            // 
            PrintView.Size = new System.Drawing.Size(868, 602);
            // 
            // TbMoreOptions
            // 
            TbMoreOptions.Controls.Add(XSrhAgentCard);
            TbMoreOptions.Controls.Add(ESLblXsrhCategory5);
            TbMoreOptions.Controls.Add(ESLblXsrhCategory4);
            TbMoreOptions.Controls.Add(XSrhCategory5);
            TbMoreOptions.Controls.Add(ESLblXsrhCategory2);
            TbMoreOptions.Controls.Add(XSrhCategory4);
            TbMoreOptions.Controls.Add(XSrhCategory2);
            TbMoreOptions.Controls.Add(ESLblXsrhCategory3);
            TbMoreOptions.Controls.Add(XSrhCategory3);
            TbMoreOptions.Controls.Add(ESLblXsrhCategory1);
            TbMoreOptions.Controls.Add(XSrhCategory1);
            TbMoreOptions.Controls.Add(XSrhBranch);
            TbMoreOptions.Controls.Add(XSrhProject);
            TbMoreOptions.Controls.Add(XsrhCostCenter);
            TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)(((byte)(184)))
                                                                                        ,
                                                   (int)(((byte)(184)))
                                                                                        , (int)(((byte)(184))));
            TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(252)))
                                                                                                ,
                                                            (int)(((byte)(252)))
                                                                                                ,
                                                            (int)(((byte)(252))));
            TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                                 ,
                                                             (int)(((byte)(248)))
                                                                                                 ,
                                                             (int)(((byte)(248))));
            TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(
                                                                              (int)(((byte)(153))),
                                                                              (int)(((byte)(204))),
                                                                              (int)(((byte)(255))));
            TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(
                                                                            (int)(((byte)(153))),
                                                                            (int)(((byte)(204))),
                                                                            (int)(((byte)(255))));
            TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                                (int)(((byte)(153))),
                                                                                (int)(((byte)(204))),
                                                                                (int)(((byte)(255))));
            TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(
                                                                                (int)(((byte)(194))),
                                                                                (int)(((byte)(224))),
                                                                                (int)(((byte)(255))));
            TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(
                                                                              (int)(((byte)(194))),
                                                                              (int)(((byte)(224))),
                                                                              (int)(((byte)(255))));
            TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                                 (int)(((byte)(194))),
                                                                                 (int)(((byte)(224))),
                                                                                 (int)(((byte)(255))));
            TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(
                                                                            (int)(((byte)(248))),
                                                                            (int)(((byte)(248))),
                                                                            (int)(((byte)(248))));
            TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(252))),
                                                                                              (int)(((byte)(252))),
                                                                                              (int)(((byte)(252))));
            TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.Empty;
            TbMoreOptions.Visible = true;
            // 
            // OptionsGroup
            // 
            OptionsGroup.Location = new System.Drawing.Point(0, 151);
            OptionsGroup.Size = new System.Drawing.Size(804, 660);
            // 
            // TbConditions
            // 
            TbConditions.CustomColors.BackColor = System.Drawing.Color.Empty;
            TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)(((byte)(184)))
                                                                                       ,
                                                  (int)(((byte)(184)))
                                                                                       , (int)(((byte)(184))));
            TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(252)))
                                                                                               ,
                                                           (int)(((byte)(252)))
                                                                                               ,
                                                           (int)(((byte)(252))));
            TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                                ,
                                                            (int)(((byte)(248)))
                                                                                                ,
                                                            (int)(((byte)(248))));
            TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(
                                                                             (int)(((byte)(153))),
                                                                             (int)(((byte)(204))),
                                                                             (int)(((byte)(255))));
            TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(
                                                                           (int)(((byte)(153))),
                                                                           (int)(((byte)(204))),
                                                                           (int)(((byte)(255))));
            TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                               (int)(((byte)(153))),
                                                                               (int)(((byte)(204))),
                                                                               (int)(((byte)(255))));
            TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(
                                                                               (int)(((byte)(194))),
                                                                               (int)(((byte)(224))),
                                                                               (int)(((byte)(255))));
            TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(
                                                                             (int)(((byte)(194))),
                                                                             (int)(((byte)(224))),
                                                                             (int)(((byte)(255))));
            TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                                (int)(((byte)(194))),
                                                                                (int)(((byte)(224))),
                                                                                (int)(((byte)(255))));
            TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionText = System.Drawing.Color.Empty;
            TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                                ,
                                                               (int)(((byte)(248)))
                                                                                                ,
                                                               (int)(((byte)(248))));
            TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(
                                                                         (int)(((byte)(252))),
                                                                         (int)(((byte)(252))),
                                                                         (int)(((byte)(252))));
            TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.Empty;
            TbConditions.Size = new System.Drawing.Size(286, 385);
            TbConditions.Visible = true;
            // 
            // ChkPrintOptions
            // 
            ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
            // 
            // GrOthers
            // 
            GrOthers.CustomColors.BackColor = System.Drawing.Color.Empty;
            GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)(((byte)(184)))
                                                                                  ,
                                              (int)(((byte)(184)))
                                                                                  , (int)(((byte)(184))));
            GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(252)))
                                                                                          ,
                                                       (int)(((byte)(252)))
                                                                                          ,
                                                       (int)(((byte)(252))));
            GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                           ,
                                                        (int)(((byte)(248)))
                                                                                           ,
                                                        (int)(((byte)(248))));
            GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(
                                                                         (int)(((byte)(153))),
                                                                         (int)(((byte)(204))),
                                                                         (int)(((byte)(255))));
            GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(153)))
                                                                                                , (int)(((byte)(204)))
                                                                                                ,
                                                            (int)(((byte)(255))));
            GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                           (int)(((byte)(153))),
                                                                           (int)(((byte)(204))),
                                                                           (int)(((byte)(255))));
            GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(
                                                                           (int)(((byte)(194))),
                                                                           (int)(((byte)(224))),
                                                                           (int)(((byte)(255))));
            GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(194)))
                                                                                                , (int)(((byte)(224)))
                                                                                                ,
                                                             (int)(((byte)(255))));
            GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(
                                                                            (int)(((byte)(194))),
                                                                            (int)(((byte)(224))),
                                                                            (int)(((byte)(255))));
            GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionText = System.Drawing.Color.Empty;
            GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)(((byte)(248)))
                                                                                               ,
                                                           (int)(((byte)(248)))
                                                                                               ,
                                                           (int)(((byte)(248))));
            GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)(((byte)(252))),
                                                                                         (int)(((byte)(252))),
                                                                                         (int)(((byte)(252))));
            GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.Empty;
            GrOthers.Size = new System.Drawing.Size(286, 469);
            // 
            // GrpCustomize
            // 
            GrpCustomize.Size = new System.Drawing.Size(804, 638);
            // 
            // Preview
            // 
            Preview.Location = new System.Drawing.Point(4, 159);
            Preview.Size = new System.Drawing.Size(796, 650);
            // 
            // GrExlExport
            // 
            GrExlExport.Size = new System.Drawing.Size(848, 719);
            // 
            // ChkFields
            // 
            ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // ESLblXsrhCategory
            // 
            ESLblXsrhCategory.Location = new System.Drawing.Point(6, 314);
            ESLblXsrhCategory.Name = StringTable.StringTable.GetString2(773540);
            ESLblXsrhCategory.Size = new System.Drawing.Size(222, 13);
            ESLblXsrhCategory.TabIndex = 47;
            ESLblXsrhCategory.Text = StringTable.StringTable.GetString2(74226);
            ESLblXsrhCategory.Word = StringTable.StringTable.GetString2(74226);
            // 
            // XSrhCategory
            // 
            XSrhCategory.ClearOnNew = true;
            XSrhCategory.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategory.DefaultValue = "";
            XSrhCategory.IsNeeded = false;
            XSrhCategory.IsUnique = false;
            XSrhCategory.Location = new System.Drawing.Point(12, 329);
            XSrhCategory.MaxLength = 256;
            XSrhCategory.Name = StringTable.StringTable.GetString2(700086);
            XSrhCategory.RelatedLabel = ESLblXsrhCategory;
            XSrhCategory.SaveInField = "";
            XSrhCategory.SearchAutoType = ICardType.AgentsGroups;
            XSrhCategory.SearchCondition = "";
            XSrhCategory.SearchType = SearchType.Normal;
            XSrhCategory.Size = new System.Drawing.Size(222, 21);
            XSrhCategory.TabIndex = 46;
            XSrhCategory.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategory.Value = "";
            XSrhCategory.ValueEquation = "";
            XSrhCategory.Word = "";
            // 
            // XSrhCategories
            // 
            XSrhCategories.ClearOnNew = true;
            XSrhCategories.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategories.DefaultValue = "";
            XSrhCategories.IsNeeded = false;
            XSrhCategories.IsUnique = false;
            XSrhCategories.Location = new System.Drawing.Point(7, 34);
            XSrhCategories.MaxLength = 256;
            XSrhCategories.Name = StringTable.StringTable.GetString2(173652);
            XSrhCategories.RelatedLabel = null;
            XSrhCategories.SaveInField = "";
            XSrhCategories.SearchAutoType = ICardType.ItemsGroups;
            XSrhCategories.SearchCondition = "";
            XSrhCategories.SearchType = SearchType.Normal;
            XSrhCategories.Size = new System.Drawing.Size(230, 21);
            XSrhCategories.TabIndex = 42;
            XSrhCategories.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategories.Value = "";
            XSrhCategories.ValueEquation = "";
            XSrhCategories.Word = StringTable.StringTable.GetString2(90058);
            // 
            // XSrhItems
            // 
            XSrhItems.ClearOnNew = true;
            XSrhItems.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhItems.DefaultValue = "";
            XSrhItems.IsNeeded = false;
            XSrhItems.IsUnique = false;
            XSrhItems.Location = new System.Drawing.Point(7, 65);
            XSrhItems.MaxLength = 256;
            XSrhItems.Name = StringTable.StringTable.GetString2(49580);
            XSrhItems.RelatedLabel = null;
            XSrhItems.SaveInField = "";
            XSrhItems.SearchAutoType = ICardType.Items;
            XSrhItems.SearchCondition = "";
            XSrhItems.SearchType = SearchType.Normal;
            XSrhItems.Size = new System.Drawing.Size(230, 21);
            XSrhItems.TabIndex = 42;
            XSrhItems.Text = StringTable.StringTable.GetString2(8186);
            XSrhItems.Value = "";
            XSrhItems.ValueEquation = "";
            XSrhItems.Word = StringTable.StringTable.GetString2(25644);
            // 
            // XsrhCostCenter
            // 
            XsrhCostCenter.ClearOnNew = true;
            XsrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            XsrhCostCenter.DefaultValue = "";
            XsrhCostCenter.IsNeeded = false;
            XsrhCostCenter.IsUnique = false;
            XsrhCostCenter.Location = new System.Drawing.Point(11, 35);
            XsrhCostCenter.MaxLength = 256;
            XsrhCostCenter.Name = StringTable.StringTable.GetString2(32724);
            XsrhCostCenter.RelatedLabel = null;
            XsrhCostCenter.SaveInField = "";
            XsrhCostCenter.SearchAutoType = ICardType.CostCenters;
            XsrhCostCenter.SearchCondition = "";
            XsrhCostCenter.SearchType = SearchType.Normal;
            XsrhCostCenter.Size = new System.Drawing.Size(222, 21);
            XsrhCostCenter.TabIndex = 46;
            XsrhCostCenter.Text = StringTable.StringTable.GetString2(8186);
            XsrhCostCenter.Value = "";
            XsrhCostCenter.ValueEquation = "";
            XsrhCostCenter.Word = StringTable.StringTable.GetString2(32698);
            // 
            // XSrhStore
            // 
            XSrhStore.ClearOnNew = true;
            XSrhStore.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhStore.DefaultValue = "";
            XSrhStore.IsNeeded = false;
            XSrhStore.IsUnique = false;
            XSrhStore.Location = new System.Drawing.Point(7, 158);
            XSrhStore.MaxLength = 256;
            XSrhStore.Name = StringTable.StringTable.GetString2(31756);
            XSrhStore.RelatedLabel = null;
            XSrhStore.SaveInField = "";
            XSrhStore.SearchAutoType = ICardType.Stores;
            XSrhStore.SearchCondition = "";
            XSrhStore.SearchType = SearchType.Normal;
            XSrhStore.Size = new System.Drawing.Size(230, 21);
            XSrhStore.TabIndex = 48;
            XSrhStore.Text = StringTable.StringTable.GetString2(8186);
            XSrhStore.Value = "";
            XSrhStore.ValueEquation = "";
            XSrhStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // ESLblXsrhCategory1
            // 
            ESLblXsrhCategory1.Location = new System.Drawing.Point(6, 155);
            ESLblXsrhCategory1.Name = StringTable.StringTable.GetString2(55036);
            ESLblXsrhCategory1.Size = new System.Drawing.Size(222, 16);
            ESLblXsrhCategory1.TabIndex = 49;
            ESLblXsrhCategory1.Text = StringTable.StringTable.GetString2(60344);
            ESLblXsrhCategory1.Word = StringTable.StringTable.GetString2(60344);
            // 
            // XSrhCategory1
            // 
            XSrhCategory1.ClearOnNew = true;
            XSrhCategory1.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategory1.DefaultValue = "";
            XSrhCategory1.IsNeeded = false;
            XSrhCategory1.IsUnique = false;
            XSrhCategory1.Location = new System.Drawing.Point(11, 172);
            XSrhCategory1.MaxLength = 256;
            XSrhCategory1.Name = StringTable.StringTable.GetString2(781548);
            XSrhCategory1.RelatedLabel = ESLblXsrhCategory1;
            XSrhCategory1.SaveInField = "";
            XSrhCategory1.SearchAutoType = ICardType.Category;
            XSrhCategory1.SearchCondition = "";
            XSrhCategory1.SearchType = SearchType.Normal;
            XSrhCategory1.Size = new System.Drawing.Size(222, 21);
            XSrhCategory1.TabIndex = 48;
            XSrhCategory1.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategory1.Value = "";
            XSrhCategory1.ValueEquation = "";
            XSrhCategory1.Word = "";
            // 
            // ESLblXsrhCategory2
            // 
            ESLblXsrhCategory2.Location = new System.Drawing.Point(6, 196);
            ESLblXsrhCategory2.Name = StringTable.StringTable.GetString2(54484);
            ESLblXsrhCategory2.Size = new System.Drawing.Size(222, 16);
            ESLblXsrhCategory2.TabIndex = 51;
            ESLblXsrhCategory2.Text = StringTable.StringTable.GetString2(60188);
            ESLblXsrhCategory2.Word = StringTable.StringTable.GetString2(60188);
            // 
            // XSrhCategory2
            // 
            XSrhCategory2.ClearOnNew = true;
            XSrhCategory2.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategory2.DefaultValue = "";
            XSrhCategory2.IsNeeded = false;
            XSrhCategory2.IsUnique = false;
            XSrhCategory2.Location = new System.Drawing.Point(11, 213);
            XSrhCategory2.MaxLength = 256;
            XSrhCategory2.Name = StringTable.StringTable.GetString2(781796);
            XSrhCategory2.RelatedLabel = ESLblXsrhCategory2;
            XSrhCategory2.SaveInField = "";
            XSrhCategory2.SearchAutoType = ICardType.Category;
            XSrhCategory2.SearchCondition = "";
            XSrhCategory2.SearchType = SearchType.Normal;
            XSrhCategory2.Size = new System.Drawing.Size(222, 21);
            XSrhCategory2.TabIndex = 50;
            XSrhCategory2.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategory2.Value = "";
            XSrhCategory2.ValueEquation = "";
            XSrhCategory2.Word = "";
            // 
            // XSrhCategory3
            // 
            XSrhCategory3.ClearOnNew = true;
            XSrhCategory3.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategory3.DefaultValue = "";
            XSrhCategory3.IsNeeded = false;
            XSrhCategory3.IsUnique = false;
            XSrhCategory3.Location = new System.Drawing.Point(11, 254);
            XSrhCategory3.MaxLength = 256;
            XSrhCategory3.Name = StringTable.StringTable.GetString2(781968);
            XSrhCategory3.RelatedLabel = ESLblXsrhCategory3;
            XSrhCategory3.SaveInField = "";
            XSrhCategory3.SearchAutoType = ICardType.Category;
            XSrhCategory3.SearchCondition = "";
            XSrhCategory3.SearchType = SearchType.Normal;
            XSrhCategory3.Size = new System.Drawing.Size(222, 21);
            XSrhCategory3.TabIndex = 48;
            XSrhCategory3.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategory3.Value = "";
            XSrhCategory3.ValueEquation = "";
            XSrhCategory3.Word = "";
            // 
            // ESLblXsrhCategory3
            // 
            ESLblXsrhCategory3.Location = new System.Drawing.Point(6, 237);
            ESLblXsrhCategory3.Name = StringTable.StringTable.GetString2(56976);
            ESLblXsrhCategory3.Size = new System.Drawing.Size(222, 16);
            ESLblXsrhCategory3.TabIndex = 49;
            ESLblXsrhCategory3.Text = StringTable.StringTable.GetString2(60032);
            ESLblXsrhCategory3.Word = StringTable.StringTable.GetString2(60032);
            // 
            // XSrhCategory4
            // 
            XSrhCategory4.ClearOnNew = true;
            XSrhCategory4.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategory4.DefaultValue = "";
            XSrhCategory4.IsNeeded = false;
            XSrhCategory4.IsUnique = false;
            XSrhCategory4.Location = new System.Drawing.Point(11, 295);
            XSrhCategory4.MaxLength = 256;
            XSrhCategory4.Name = StringTable.StringTable.GetString2(782140);
            XSrhCategory4.RelatedLabel = ESLblXsrhCategory4;
            XSrhCategory4.SaveInField = "";
            XSrhCategory4.SearchAutoType = ICardType.Category;
            XSrhCategory4.SearchCondition = "";
            XSrhCategory4.SearchType = SearchType.Normal;
            XSrhCategory4.Size = new System.Drawing.Size(222, 21);
            XSrhCategory4.TabIndex = 50;
            XSrhCategory4.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategory4.Value = "";
            XSrhCategory4.ValueEquation = "";
            XSrhCategory4.Word = "";
            // 
            // ESLblXsrhCategory4
            // 
            ESLblXsrhCategory4.Location = new System.Drawing.Point(6, 278);
            ESLblXsrhCategory4.Name = StringTable.StringTable.GetString2(57212);
            ESLblXsrhCategory4.Size = new System.Drawing.Size(222, 16);
            ESLblXsrhCategory4.TabIndex = 51;
            ESLblXsrhCategory4.Text = StringTable.StringTable.GetString2(59876);
            ESLblXsrhCategory4.Word = StringTable.StringTable.GetString2(59876);
            // 
            // XSrhCategory5
            // 
            XSrhCategory5.ClearOnNew = true;
            XSrhCategory5.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhCategory5.DefaultValue = "";
            XSrhCategory5.IsNeeded = false;
            XSrhCategory5.IsUnique = false;
            XSrhCategory5.Location = new System.Drawing.Point(11, 336);
            XSrhCategory5.MaxLength = 256;
            XSrhCategory5.Name = StringTable.StringTable.GetString2(782312);
            XSrhCategory5.RelatedLabel = ESLblXsrhCategory5;
            XSrhCategory5.SaveInField = "";
            XSrhCategory5.SearchAutoType = ICardType.Category;
            XSrhCategory5.SearchCondition = "";
            XSrhCategory5.SearchType = SearchType.Normal;
            XSrhCategory5.Size = new System.Drawing.Size(222, 21);
            XSrhCategory5.TabIndex = 50;
            XSrhCategory5.Text = StringTable.StringTable.GetString2(8186);
            XSrhCategory5.Value = "";
            XSrhCategory5.ValueEquation = "";
            XSrhCategory5.Word = "";
            // 
            // ESLblXsrhCategory5
            // 
            ESLblXsrhCategory5.Location = new System.Drawing.Point(6, 319);
            ESLblXsrhCategory5.Name = StringTable.StringTable.GetString2(57458);
            ESLblXsrhCategory5.Size = new System.Drawing.Size(222, 16);
            ESLblXsrhCategory5.TabIndex = 51;
            ESLblXsrhCategory5.Text = StringTable.StringTable.GetString2(59720);
            ESLblXsrhCategory5.Word = StringTable.StringTable.GetString2(59720);
            // 
            // XSrhProject
            // 
            XSrhProject.ClearOnNew = true;
            XSrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhProject.DefaultValue = "";
            XSrhProject.IsNeeded = false;
            XSrhProject.IsUnique = false;
            XSrhProject.Location = new System.Drawing.Point(11, 65);
            XSrhProject.MaxLength = 256;
            XSrhProject.Name = StringTable.StringTable.GetString2(48308);
            XSrhProject.RelatedLabel = null;
            XSrhProject.SaveInField = "";
            XSrhProject.SearchAutoType = ICardType.Projects;
            XSrhProject.SearchCondition = "";
            XSrhProject.SearchType = SearchType.Normal;
            XSrhProject.Size = new System.Drawing.Size(222, 21);
            XSrhProject.TabIndex = 46;
            XSrhProject.Text = StringTable.StringTable.GetString2(8186);
            XSrhProject.Value = "";
            XSrhProject.ValueEquation = "";
            XSrhProject.Word = StringTable.StringTable.GetString2(36596);
            // 
            // XSrhBranch
            // 
            XSrhBranch.ClearOnNew = true;
            XSrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhBranch.DefaultValue = "";
            XSrhBranch.IsNeeded = false;
            XSrhBranch.IsUnique = false;
            XSrhBranch.Location = new System.Drawing.Point(11, 95);
            XSrhBranch.MaxLength = 256;
            XSrhBranch.Name = StringTable.StringTable.GetString2(48210);
            XSrhBranch.RelatedLabel = null;
            XSrhBranch.SaveInField = "";
            XSrhBranch.SearchAutoType = ICardType.Branches;
            XSrhBranch.SearchCondition = "";
            XSrhBranch.SearchType = SearchType.Normal;
            XSrhBranch.Size = new System.Drawing.Size(222, 21);
            XSrhBranch.TabIndex = 46;
            XSrhBranch.Text = StringTable.StringTable.GetString2(8186);
            XSrhBranch.Value = "";
            XSrhBranch.ValueEquation = "";
            XSrhBranch.Word = StringTable.StringTable.GetString2(36484);
            // 
            // XSrhAgentCard
            // 
            XSrhAgentCard.ClearOnNew = true;
            XSrhAgentCard.CostomFilter = CustomSecurityFilter.NeedToSet;
            XSrhAgentCard.DefaultValue = "";
            XSrhAgentCard.IsNeeded = false;
            XSrhAgentCard.IsUnique = false;
            XSrhAgentCard.Location = new System.Drawing.Point(11, 125);
            XSrhAgentCard.MaxLength = 256;
            XSrhAgentCard.Name = StringTable.StringTable.GetString2(33536);
            XSrhAgentCard.RelatedLabel = null;
            XSrhAgentCard.SaveInField = "";
            XSrhAgentCard.SearchAutoType = ICardType.AgentsCards;
            XSrhAgentCard.SearchCondition = "";
            XSrhAgentCard.SearchType = SearchType.Normal;
            XSrhAgentCard.Size = new System.Drawing.Size(222, 21);
            XSrhAgentCard.TabIndex = 53;
            XSrhAgentCard.Text = StringTable.StringTable.GetString2(8186);
            XSrhAgentCard.Value = "";
            XSrhAgentCard.ValueEquation = "";
            XSrhAgentCard.Word = StringTable.StringTable.GetString2(33522);
            // 
            // EnrPriceType
            // 
            EnrPriceType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            EnrPriceType.CharsList = "";
            EnrPriceType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            EnrPriceType.IsNeeded = false;
            EnrPriceType.LoadFromTable = "";
            EnrPriceType.Location = new System.Drawing.Point(7, 96);
            EnrPriceType.MinimumSize = new System.Drawing.Size(150, 21);
            EnrPriceType.Name = StringTable.StringTable.GetString2(111000);
            EnrPriceType.SaveInField = "";
            EnrPriceType.Size = new System.Drawing.Size(260, 21);
            EnrPriceType.TabIndex = 50;
            EnrPriceType.TermValueMember = "";
            EnrPriceType.ValueText = "";
            EnrPriceType.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            EnrPriceType.Word = StringTable.StringTable.GetString2(59262);
            // 
            // EnrPaymentType
            // 
            EnrPaymentType.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            EnrPaymentType.CharsList = "";
            EnrPaymentType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            EnrPaymentType.IsNeeded = false;
            EnrPaymentType.LoadFromTable = "";
            EnrPaymentType.Location = new System.Drawing.Point(7, 127);
            EnrPaymentType.MinimumSize = new System.Drawing.Size(150, 21);
            EnrPaymentType.Name = StringTable.StringTable.GetString2(75684);
            EnrPaymentType.SaveInField = "";
            EnrPaymentType.Size = new System.Drawing.Size(260, 21);
            EnrPaymentType.TabIndex = 51;
            EnrPaymentType.TermValueMember = "";
            EnrPaymentType.ValueText = "";
            EnrPaymentType.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            EnrPaymentType.Word = StringTable.StringTable.GetString2(26258);
            // 
            // RpItemsProfit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(804, 811);
            LoadEnteries = false;
            Name = "RpItemsProfit";
            Text = "RpItemsProfit";
            ViewConstsTab = true;
            ViewFieldsTab = true;
            ViewMainConstsTab = true;
            ViewOptionsTab = true;
            ViewRefreshButton = true;
            Word = StringTable.StringTable.GetString2(570262);
            FormReady += new EventHandler(Rp_ItemsProfit_Control_Ready);
            ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(Rp_ItemsProfit_Load);
            BeforePrepare += new EventHandler(Rp_ItemsProfit_Search_Loader);
            Controls.SetChildIndex(Preview, 0);
            Controls.SetChildIndex(GrExlExport, 0);
            Controls.SetChildIndex(OptionsGroup, 0);
            Controls.SetChildIndex(GrpCustomize, 0);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            TbReport.ResumeLayout(false);
            TbMoreOptions.ResumeLayout(false);
            TbMoreOptions.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Nulls the shared lists before building the controls, so both are created lazily by their
        /// first Add. ItemsTerms stays null until InitFields runs.
        /// </summary>
        public RpItemsProfit()
            : base()
        {
            components = null;
            ItemsTerms = null;
            UsedSearch = null;
            InitializeComponent();
            // Shows the grid footer, which receives the three totals added at the end of
            // Rp_ItemsProfit_Load.
            ReportGrid.Details.Footer.Visible = true;
        }

        /// <summary>
        /// FormReady handler wired in InitializeComponent. It is the only place that fills
        /// ItemsTerms and the two combos.
        /// </summary>
        private void Rp_ItemsProfit_Control_Ready(object sender, EventArgs e)
        {
            InitFields();
        }

        /// <summary>
        /// Shortest overload: no display format and a detail column.
        /// </summary>
        private void AddTermField(string name, string sqlField, string word, bool isNumber)
        {
            AddTermField(name, sqlField, word, isNumber, "");
        }

        /// <summary>
        /// Adds a display format and keeps the column a detail column.
        /// </summary>
        private void AddTermField(string name, string sqlField, string word, bool isNumber, string displayFormat)
        {
            AddTermField(name, sqlField, word, isNumber, displayFormat, true);
        }

        /// <summary>
        /// Registers the column with the base report through AddField, then records its SQL
        /// expression in ItemsTerms. Because records are appended in call order, the order of calls
        /// in InitFields decides the order of expressions in every field list BuildFieldList
        /// produces.
        /// </summary>
        private void AddTermField(string name, string sqlField, string word, bool isNumber, string displayFormat,
                                  bool isDetail)
        {
            AddField(name, word, isNumber, isDetail, displayFormat);
            if (ItemsTerms == null)
                ItemsTerms = new System.Collections.Generic.List<TowStringsValue>();
            ItemsTerms.Add(new TowStringsValue(name, sqlField));
        }

        /// <summary>
        /// Registers the report columns in a fixed order. The first thirty carry an SQL expression
        /// read straight from the query result. The rest have an empty expression and are filled in
        /// the load handler. Six pairs of columns share one expression, for example the two calls
        /// that both use entry 18150. IsFieldChecked and BuildFieldList handle those pairs so that
        /// each shared expression is emitted once.
        /// </summary>
        private void InitFields()
        {
            AddTermField(StringTable.StringTable.GetString2(58828), StringTable.StringTable.GetString2(978126), StringTable.StringTable.GetString2(502740), true);
            AddTermField(StringTable.StringTable.GetString2(978162), StringTable.StringTable.GetString2(76654), StringTable.StringTable.GetString2(76266), false);
            AddTermField(StringTable.StringTable.GetString2(25270), StringTable.StringTable.GetString2(427764), StringTable.StringTable.GetString2(31426), false);
            AddTermField(StringTable.StringTable.GetString2(380986), StringTable.StringTable.GetString2(18150), StringTable.StringTable.GetString2(381008), false);
            AddTermField(StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(18150), StringTable.StringTable.GetString2(381032), false);
            AddTermField(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(29764), StringTable.StringTable.GetString2(33522), false);
            AddTermField(StringTable.StringTable.GetString2(978190), StringTable.StringTable.GetString2(741028), StringTable.StringTable.GetString2(74226), false);
            AddTermField(StringTable.StringTable.GetString2(978222), StringTable.StringTable.GetString2(978250), StringTable.StringTable.GetString2(215904), false);
            AddTermField(StringTable.StringTable.GetString2(49400), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(49460), false);
            AddTermField(StringTable.StringTable.GetString2(49440), StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(49482), false);
            AddTermField(StringTable.StringTable.GetString2(302734), StringTable.StringTable.GetString2(527918), StringTable.StringTable.GetString2(302766), false);
            AddTermField(StringTable.StringTable.GetString2(302802), StringTable.StringTable.GetString2(527918), StringTable.StringTable.GetString2(302834), false);
            AddTermField(StringTable.StringTable.GetString2(302870), StringTable.StringTable.GetString2(527798), StringTable.StringTable.GetString2(302896), false);
            AddTermField(StringTable.StringTable.GetString2(182958), StringTable.StringTable.GetString2(527798), StringTable.StringTable.GetString2(182984), false);
            AddTermField(StringTable.StringTable.GetString2(302924), StringTable.StringTable.GetString2(527674), StringTable.StringTable.GetString2(302948), false);
            AddTermField(StringTable.StringTable.GetString2(302974), StringTable.StringTable.GetString2(527674), StringTable.StringTable.GetString2(183124), false);
            AddTermField(StringTable.StringTable.GetString2(190856), StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(381086), false);
            AddTermField(StringTable.StringTable.GetString2(190878), StringTable.StringTable.GetString2(29916), StringTable.StringTable.GetString2(381110), false);
            AddTermField(StringTable.StringTable.GetString2(978288), StringTable.StringTable.GetString2(978288), StringTable.StringTable.GetString2(700500), false);
            // Same pattern as its neighbours, but the column is shown with the database date
            // format.
            AddTermField(StringTable.StringTable.GetString2(978314), StringTable.StringTable.GetString2(978314), StringTable.StringTable.GetString2(138486), false, DatabaseProperties.DateFormat);
            AddTermField(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(978346), StringTable.StringTable.GetString2(60344), false);
            AddTermField(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(978374), StringTable.StringTable.GetString2(60188), false);
            AddTermField(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(978402), StringTable.StringTable.GetString2(60032), false);
            AddTermField(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(978430), StringTable.StringTable.GetString2(59876), false);
            AddTermField(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(978458), StringTable.StringTable.GetString2(59720), false);
            AddTermField(StringTable.StringTable.GetString2(978486), StringTable.StringTable.GetString2(978526), StringTable.StringTable.GetString2(220770), false);
            AddTermField(StringTable.StringTable.GetString2(978562), StringTable.StringTable.GetString2(978602), StringTable.StringTable.GetString2(220606), false);
            AddTermField(StringTable.StringTable.GetString2(978638), StringTable.StringTable.GetString2(978678), StringTable.StringTable.GetString2(350428), false);
            AddTermField(StringTable.StringTable.GetString2(978714), StringTable.StringTable.GetString2(978754), StringTable.StringTable.GetString2(350510), false);
            AddTermField(StringTable.StringTable.GetString2(978790), StringTable.StringTable.GetString2(978830), StringTable.StringTable.GetString2(350592), false);
            // From here on every column has an empty SQL expression. BuildFieldList and the copy
            // loop in Rp_ItemsProfit_Load skip them, and the load handler assigns their cells
            // explicitly by name. Quantity columns use QuantityFormat and value columns use
            // ValuesFormat.
            AddTermField(StringTable.StringTable.GetString2(22378), "", StringTable.StringTable.GetString2(22378), true, DatabaseProperties.QuantityFormat);
            AddTermField(StringTable.StringTable.GetString2(12134), "", StringTable.StringTable.GetString2(12134), true, DatabaseProperties.ValuesFormat);
            // Caption built by joining two translated terms with fixed string fragments. The other
            // composite captions below are built the same way.
            AddTermField(StringTable.StringTable.GetString2(978866), "",
                         Term(StringTable.StringTable.GetString2(90522)) + StringTable.StringTable.GetString2(15652) +
                         Term(StringTable.StringTable.GetString2(12098)) + StringTable.StringTable.GetString2(15662),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(978894), "", StringTable.StringTable.GetString2(766364), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(978922), "",
                         Term(StringTable.StringTable.GetString2(766364)) + StringTable.StringTable.GetString2(978952),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(978960), "", StringTable.StringTable.GetString2(766394), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(978982), "",
                         Term(StringTable.StringTable.GetString2(766394)) + StringTable.StringTable.GetString2(978952),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(979006), "", StringTable.StringTable.GetString2(326456), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(979040), "",
                         Term(StringTable.StringTable.GetString2(326456)) + StringTable.StringTable.GetString2(978952),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(22416), "", StringTable.StringTable.GetString2(34040), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(284512), "",
                         Term(StringTable.StringTable.GetString2(284540)) + StringTable.StringTable.GetString2(15652) +
                         Term(StringTable.StringTable.GetString2(12098)) + StringTable.StringTable.GetString2(15662),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(420824), "", StringTable.StringTable.GetString2(420846), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(191494), "", StringTable.StringTable.GetString2(193800), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(420928), "", StringTable.StringTable.GetString2(420954), true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(979076), "",
                         Term(StringTable.StringTable.GetString2(235318)) + StringTable.StringTable.GetString2(15652) +
                         Term(StringTable.StringTable.GetString2(12098)) + StringTable.StringTable.GetString2(15662),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(979106), "",
                         Term(StringTable.StringTable.GetString2(235318)) + StringTable.StringTable.GetString2(15652) +
                         Term(StringTable.StringTable.GetString2(979132)) + StringTable.StringTable.GetString2(979146),
                         true, DatabaseProperties.ValuesFormat);
            AddTermField(StringTable.StringTable.GetString2(979158), "",
                         Term(StringTable.StringTable.GetString2(235318)) + StringTable.StringTable.GetString2(15652) +
                         Term(StringTable.StringTable.GetString2(450774)) + StringTable.StringTable.GetString2(979146),
                         true, DatabaseProperties.ValuesFormat);
            // Adds three report options. The first defaults to checked and the second to
            // unchecked. The third takes its default from the general property stored under the
            // same key as the option name.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(285516), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(285554), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596),
                                 DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));

            // In-memory table for the payment combo, with an int value column and a string display
            // column. Rows 0 to 3 carry translated captions.
            DataTable paymentTable = new DataTable();
            paymentTable.Columns.Add(StringTable.StringTable.GetString2(382176), typeof(int));
            paymentTable.Columns.Add(StringTable.StringTable.GetString2(174788), typeof(string));
            paymentTable.Rows.Add(new object[] { 0, Translator.Term(StringTable.StringTable.GetString2(75656)) });
            paymentTable.Rows.Add(new object[] { 1, Translator.Term(StringTable.StringTable.GetString2(78946)) });
            paymentTable.Rows.Add(new object[] { 2, Translator.Term(StringTable.StringTable.GetString2(78970)) });
            paymentTable.Rows.Add(new object[] { 3, Translator.Term(StringTable.StringTable.GetString2(78996)) });
            // LoadTable receives the display column first and the value column second.
            // SelectedValue therefore yields the integer 0 to 3 that BuildQuery reads.
            EnrPaymentType.LoadTable(paymentTable, StringTable.StringTable.GetString2(174788), StringTable.StringTable.GetString2(382176));

            // Price list from the database. A display column is added, and each row's translated
            // name is copied into it before the table is bound.
            DataTable pricesTable = DatabaseValues.PricesTable(false);
            pricesTable.Columns.Add(StringTable.StringTable.GetString2(174788), typeof(string));
            foreach (DataRow row in pricesTable.Rows)
            {
                row[StringTable.StringTable.GetString2(174788)] =
                    Translator.Term(row[StringTable.StringTable.GetString2(59164)].ToString());
            }
            // The value member column is what SelectedPriceType passes to
            // DatabaseValues.GetPriceType. The display member only affects what the user sees.
            EnrPriceType.DisplayMember = StringTable.StringTable.GetString2(174788);
            EnrPriceType.ValueMember = StringTable.StringTable.GetString2(217602);
            EnrPriceType.DataSource = pricesTable;
            // Preselects the first price. Any exception from that assignment is discarded, so
            // InitFields finishes even when no item can be selected.
            try
            {
                EnrPriceType.SelectedIndex = 0;
            }
            catch
            {
            }
        }

        #region PriceType

        /// <summary>
        /// Recomputed on every read from the combo's current value. A change in the combo is
        /// therefore seen by the next GetPriceSql, GetTaxSql or BuildQuery call without any
        /// caching.
        /// </summary>
        private PriceType SelectedPriceType
        {
            get { return DatabaseValues.GetPriceType(Functions.CString(EnrPriceType.SelectedValue)); }
        }

        /// <summary>
        /// Maps the selected price type to the SQL fragment that BuildQuery places after its
        /// price-related fragment. Types listed without a return, and any type not listed, fall
        /// through to the single fragment returned after the switch.
        /// </summary>
        private string GetPriceSql()
        {
            switch (SelectedPriceType)
            {
                // Fixed-price types each return one constant fragment, with nothing taken from the
                // form.
                case PriceType.AgentPrice:
                    return StringTable.StringTable.GetString2(979182);
                case PriceType.WholePrice:
                    return StringTable.StringTable.GetString2(181390);
                case PriceType.EndUserPrice:
                    return StringTable.StringTable.GetString2(181256);
                case PriceType.Price5:
                    return StringTable.StringTable.GetString2(181508);
                case PriceType.Price6:
                    return StringTable.StringTable.GetString2(181548);
                case PriceType.Price7:
                    return StringTable.StringTable.GetString2(226232);
                case PriceType.StanderCost:
                    return StringTable.StringTable.GetString2(181062);
                // Builds a parameterised fragment from several parts: a prefix, the numeric value
                // of the PriceType enum, a fragment, the currency value from CurrencySearch2, an
                // opening fragment, then nine IncludeIfEnabled slots separated by the same
                // separator, and a closing fragment. Each slot contributes either its SQL or a
                // fixed replacement, so the slot count never changes.
                case PriceType.CostByDate:
                    return StringTable.StringTable.GetString2(385142) + ((byte)SelectedPriceType).ToString() +
                           StringTable.StringTable.GetString2(979210) + CurrencySearch2.Value +
                           StringTable.StringTable.GetString2(4984) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979374), StringTable.StringTable.GetString2(211624)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979406), StringTable.StringTable.GetString2(211716)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979432), StringTable.StringTable.GetString2(211674)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979456), StringTable.StringTable.GetString2(211584)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979478), StringTable.StringTable.GetString2(354360)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979510), StringTable.StringTable.GetString2(354476)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979542), StringTable.StringTable.GetString2(354592)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979574), StringTable.StringTable.GetString2(354708)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979606), StringTable.StringTable.GetString2(354824)) +
                           StringTable.StringTable.GetString2(385342);
                // These three types share one branch. They differ from CostByDate only in the
                // fragment after the enum value, and the enum's numeric value tells them apart in
                // the generated text.
                case PriceType.CostAverage:
                case PriceType.LastPurchasePrice:
                case PriceType.FIFO:
                    double closingDate = ClosingDate.DateValue;
                    if (closingDate > 5)
                        closingDate += 0.9999;
                    return StringTable.StringTable.GetString2(385142) + ((byte)SelectedPriceType).ToString() +
                           StringTable.StringTable.GetString2(979638) + CurrencySearch2.Value +
                           StringTable.StringTable.GetString2(4984) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979374), StringTable.StringTable.GetString2(211624)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979406), StringTable.StringTable.GetString2(211716)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979432), StringTable.StringTable.GetString2(211674)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979456), StringTable.StringTable.GetString2(211584)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979478), StringTable.StringTable.GetString2(354360)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979510), StringTable.StringTable.GetString2(354476)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979542), StringTable.StringTable.GetString2(354592)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979574), StringTable.StringTable.GetString2(354708)) +
                           StringTable.StringTable.GetString2(5004) +
                           IncludeIfEnabled(StringTable.StringTable.GetString2(979606), StringTable.StringTable.GetString2(354824)) +
                           StringTable.StringTable.GetString2(385342);
                // Runs DatabaseVoids.CheckSavedCostPrices each time this fragment is produced,
                // before returning a constant fragment.
                case PriceType.SavedCostPrice:
                    DatabaseVoids.CheckSavedCostPrices();
                    return StringTable.StringTable.GetString2(979702);
                case PriceType.CustomerPrice:
                    break;
                case PriceType.LastCostomerPrice:
                    break;
                case PriceType.MaxPurchasePrice:
                    break;
                case PriceType.MinPurchasePrice:
                    break;
                case PriceType.LastSalePrice:
                    break;
                case PriceType.LastCostomerPriceWithDetails:
                    break;
            }
            return StringTable.StringTable.GetString2(10162);
        }

        #endregion

        /// <summary>
        /// Returns sql when the report indexer entry for one fixed key is true, or when the named
        /// general property is true. Otherwise it returns a fixed replacement fragment. The
        /// separators around each slot are always written, so the positional layout of the list is
        /// kept either way.
        /// </summary>
        private string IncludeIfEnabled(string sql, string property)
        {
            if (this[StringTable.StringTable.GetString2(381726)] || DatabaseProperties.GeneralProperties.GetBoolean(property))
                return sql;
            return StringTable.StringTable.GetString2(4992);
        }

        /// <summary>
        /// Only SavedCostPrice gets its own validity fragment. Every other price type, including
        /// the fixed prices, shares the default one.
        /// </summary>
        private string GetPriceValiditySql()
        {
            PriceType priceType = SelectedPriceType;
            switch (priceType)
            {
                case PriceType.SavedCostPrice:
                    return StringTable.StringTable.GetString2(979774);
                default:
                    return StringTable.StringTable.GetString2(979804);
            }
        }

        /// <summary>
        /// Returns an empty string when DatabaseValues.IsCalculatingPrice reports the selected type
        /// as calculated. Otherwise it returns a fixed tax fragment, so the fragment is either
        /// present or absent in the query.
        /// </summary>
        private string GetTaxSql()
        {
            if (DatabaseValues.IsCalculatingPrice(SelectedPriceType))
                return "";

            return StringTable.StringTable.GetString2(979844);
        }

        /// <summary>
        /// Assembles the full query string by concatenation in a fixed order. The parts are the
        /// mode 2 field list, the mode 0 list, the tax fragment, a fragment included only when the
        /// price is not a cost, the price fragment, the payment value twice, the validity fragment,
        /// the currency fragment, the conditions, and the mode 1 list.
        /// </summary>
        private string BuildQuery()
        {
            string currencySql;
            // Default currency: the amount from GetAmount is written into the text with
            // double.ToString(). Other currencies: the currency value from CurrencySearch2 is
            // inserted twice.
            if (IsDefaultCurrency())
            {
                double amount = GetAmount();
                currencySql = StringTable.StringTable.GetString2(979870) + CurrencySearch2.Value +
                              StringTable.StringTable.GetString2(979930) + amount.ToString() +
                              StringTable.StringTable.GetString2(701296);
            }
            else
            {
                currencySql = StringTable.StringTable.GetString2(979870) + CurrencySearch2.Value +
                              StringTable.StringTable.GetString2(979972) + CurrencySearch2.Value +
                              StringTable.StringTable.GetString2(980038);
            }

            // Takes the combo value as text. When it converts to 0, the text is replaced by a
            // fixed fragment, so the two later insertion points receive either that fragment or
            // the digits 1 to 3.
            string paymentType = Functions.CString(EnrPaymentType.SelectedValue);
            if (Functions.CInt(EnrPaymentType.SelectedValue) == 0)
                paymentType = StringTable.StringTable.GetString2(980086);

            // The same paymentType text is used at both payment positions, so the two positions
            // never diverge. PriceIsCost decides whether the optional fragment is included,
            // independently of GetTaxSql.
            return StringTable.StringTable.GetString2(980106) + BuildFieldList(2) +
                   StringTable.StringTable.GetString2(981976) + BuildFieldList(0) +
                   StringTable.StringTable.GetString2(982418) + GetTaxSql() +
                   (DatabaseValues.PriceIsCost(SelectedPriceType) ? "" : StringTable.StringTable.GetString2(982636)) +
                   StringTable.StringTable.GetString2(982666) + GetPriceSql() +
                   StringTable.StringTable.GetString2(983338) + paymentType +
                   StringTable.StringTable.GetString2(983554) + paymentType +
                   StringTable.StringTable.GetString2(983636) + GetPriceValiditySql() +
                   StringTable.StringTable.GetString2(987512) + currencySql +
                   StringTable.StringTable.GetString2(987534) + BuildConditions() +
                   StringTable.StringTable.GetString2(988214) + BuildFieldList(1) +
                   StringTable.StringTable.GetString2(988248);
        }

        /// <summary>
        /// Starts from a fragment that wraps JoinCheckedItems for one key, closed with the same
        /// closing fragment that AppendCondition uses. Each later call adds one more joined clause
        /// only when it yields text. Empty filters therefore add nothing, and the result always
        /// contains at least the opening clause.
        /// </summary>
        private string BuildConditions()
        {
            string condition = StringTable.StringTable.GetString2(130170) +
                               JoinCheckedItems(StringTable.StringTable.GetString2(897542)) +
                               StringTable.StringTable.GetString2(8254);
            // Conditions from LDxg4Fuepc and BuildCondition are added before the search controls,
            // each with its own key.
            condition = AppendCondition(condition, LDxg4Fuepc(StringTable.StringTable.GetString2(897568)));
            condition = AppendCondition(condition, BuildCondition(StringTable.StringTable.GetString2(990624)));
            // Each search control becomes a clause through StatementsTools.GetCondition against
            // its field. A control that yields no text leaves the condition unchanged.
            condition = AppendControlCondition(XSrhCategories, condition, StringTable.StringTable.GetString2(897404));
            condition = AppendControlCondition(XSrhItems, condition, StringTable.StringTable.GetString2(990644));
            condition = AppendControlCondition(XSrhStore, condition, StringTable.StringTable.GetString2(990676));
            condition = AppendControlCondition(XSrhCategory, condition, StringTable.StringTable.GetString2(990740));
            condition = AppendControlCondition(XsrhCostCenter, condition, StringTable.StringTable.GetString2(990778));
            condition = AppendControlCondition(XSrhProject, condition, StringTable.StringTable.GetString2(635676));
            condition = AppendControlCondition(XSrhBranch, condition, StringTable.StringTable.GetString2(635698));
            condition = AppendControlCondition(XSrhAgentCard, condition, StringTable.StringTable.GetString2(990848));
            condition = AppendControlCondition(XSrhCategory1, condition, StringTable.StringTable.GetString2(635812));
            condition = AppendControlCondition(XSrhCategory2, condition, StringTable.StringTable.GetString2(635840));
            condition = AppendControlCondition(XSrhCategory3, condition, StringTable.StringTable.GetString2(635868));
            condition = AppendControlCondition(XSrhCategory4, condition, StringTable.StringTable.GetString2(635896));
            condition = AppendControlCondition(XSrhCategory5, condition, StringTable.StringTable.GetString2(635924));
            // The free conditions from the base report, index 0, are appended last.
            condition = AppendCondition(condition, GetConditionText(0));
            return condition;
        }

        /// <summary>
        /// Decides whether a column's expression counts as selected. The name is uppercased and
        /// compared with six pairs of keys. For a match, the result is true when either checkbox of
        /// the matching column pair in ChkFields is checked, so checking either of two columns that
        /// share an expression marks both keys as selected. Any other name is looked up in
        /// ChkFields by its original spelling.
        /// </summary>
        private bool IsFieldChecked(string name)
        {
            string key = name.ToUpper();
            if (key != null)
            {
                if (key == StringTable.StringTable.GetString2(990876) || key == StringTable.StringTable.GetString2(494860))
                    return ChkFields.Items[StringTable.StringTable.GetString2(380986)].Checked ||
                           ChkFields.Items[StringTable.StringTable.GetString2(45230)].Checked;
                if (key == StringTable.StringTable.GetString2(990898) || key == StringTable.StringTable.GetString2(990918))
                    return ChkFields.Items[StringTable.StringTable.GetString2(49400)].Checked ||
                           ChkFields.Items[StringTable.StringTable.GetString2(49440)].Checked;
                if (key == StringTable.StringTable.GetString2(561882) || key == StringTable.StringTable.GetString2(561850))
                    return ChkFields.Items[StringTable.StringTable.GetString2(302734)].Checked ||
                           ChkFields.Items[StringTable.StringTable.GetString2(302802)].Checked;
                if (key == StringTable.StringTable.GetString2(561824) || key == StringTable.StringTable.GetString2(561798))
                    return ChkFields.Items[StringTable.StringTable.GetString2(302870)].Checked ||
                           ChkFields.Items[StringTable.StringTable.GetString2(182958)].Checked;
                if (key == StringTable.StringTable.GetString2(561774) || key == StringTable.StringTable.GetString2(561750))
                    return ChkFields.Items[StringTable.StringTable.GetString2(302924)].Checked ||
                           ChkFields.Items[StringTable.StringTable.GetString2(302974)].Checked;
                if (key == StringTable.StringTable.GetString2(990938) || key == StringTable.StringTable.GetString2(990960))
                    return ChkFields.Items[StringTable.StringTable.GetString2(190856)].Checked ||
                           ChkFields.Items[StringTable.StringTable.GetString2(190878)].Checked;
            }
            return ChkFields.Items[name].Checked;
        }

        /// <summary>
        /// Appends the joiner, the addition and the closing fragment when the addition has text.
        /// Otherwise it returns the condition unchanged. For example, a condition C and an addition
        /// X become C followed by the joiner, X and the closer.
        /// </summary>
        private string AppendCondition(string condition, string addition)
        {
            if (!Functions.NoText(addition))
                return condition + StringTable.StringTable.GetString2(19388) + addition + StringTable.StringTable.GetString2(8254);
            return condition;
        }

        /// <summary>
        /// Adapter that lets BuildConditions treat a control filter like any other addition.
        /// </summary>
        private string AppendControlCondition(Control control, string condition, string field)
        {
            return AppendCondition(condition, StatementsTools.GetCondition(control, field));
        }

        /// <summary>
        /// Builds one of three field lists from ItemsTerms, always skipping terms with an empty
        /// name or expression and the six names listed below. Mode 0 writes every remaining term
        /// with one of two prefixes, chosen by IsFieldChecked, and ends each item with a separator.
        /// Modes 1 and 2 write every remaining term with the first prefix, joined by separators,
        /// and only mode 1 starts with a leading fragment. For terms A and B with only A checked:
        /// mode 0 gives P1 A S P2 B S, mode 2 gives P1 A S P1 B, and mode 1 gives L P1 A S P1 B.
        /// </summary>
        private string BuildFieldList(byte mode)
        {
            string fields = "";
            bool isChecked = false;
            foreach (TowStringsValue term in ItemsTerms)
            {
                if (Functions.NoText(term.Value1) || Functions.NoText(term.Value2))
                    continue;

                string key = term.Value1.ToUpper();
                // The six names skipped here are exactly the second key of each branch in
                // IsFieldChecked. The expression shared by each pair is therefore written once,
                // under the first name.
                if (key != null &&
                    (key == StringTable.StringTable.GetString2(494860) ||
                     key == StringTable.StringTable.GetString2(990918) ||
                     key == StringTable.StringTable.GetString2(561850) ||
                     key == StringTable.StringTable.GetString2(561798) ||
                     key == StringTable.StringTable.GetString2(561750) ||
                     key == StringTable.StringTable.GetString2(990960)))
                    continue;

                // The checked state only changes the output in mode 0. Modes 1 and 2 include the
                // term either way.
                isChecked = IsFieldChecked(term.Value1);
                if (mode == 0)
                {
                    if (isChecked)
                        fields = fields + StringTable.StringTable.GetString2(562592) + term.Value2;
                    else
                        fields = fields + StringTable.StringTable.GetString2(510482) + term.Value2;
                    fields = fields + StringTable.StringTable.GetString2(5004);
                    continue;
                }

                // A separator goes before every item except the first. In mode 1 the first item is
                // preceded by the leading fragment instead, and an empty result gets no leading
                // fragment.
                if (fields.Length > 0)
                    fields = fields + StringTable.StringTable.GetString2(5004);
                else if (mode == 1)
                    fields = StringTable.StringTable.GetString2(508906);
                fields = fields + StringTable.StringTable.GetString2(562592) + term.Value2;
            }
            return fields;
        }

        /// <summary>
        /// BeforePrepare handler. It registers eight search fields through AddSearchField, seven
        /// with the Category card type and one with AddressesCards, all at index 0 with an empty
        /// second key.
        /// </summary>
        private void Rp_ItemsProfit_Search_Loader(object sender, EventArgs e)
        {
            AddSearchField(StringTable.StringTable.GetString2(990982), "", StringTable.StringTable.GetString2(220770), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991010), "", StringTable.StringTable.GetString2(220606), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991038), "", StringTable.StringTable.GetString2(149100), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991068), "", StringTable.StringTable.GetString2(149136), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991098), "", StringTable.StringTable.GetString2(149172), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991128), "", StringTable.StringTable.GetString2(149208), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991158), "", StringTable.StringTable.GetString2(149244), ValueType.Search, 0, ICardType.Category);
            AddSearchField(StringTable.StringTable.GetString2(991188), "", StringTable.StringTable.GetString2(215904), ValueType.Search, 0, ICardType.AddressesCards);
        }

        /// <summary>
        /// Records the name and the second argument in UsedSearch, then registers the field with
        /// the base report. The key argument goes to AddFieldWithCardType together with the value
        /// type, index and card type.
        /// </summary>
        private void AddSearchField(string Name, string _key, string key, ValueType valueType, byte index, ICardType type)
        {
            if (this.UsedSearch == null)
                this.UsedSearch = new System.Collections.Generic.List<TowStringsValue>();
            this.UsedSearch.Add(new TowStringsValue(Name, _key));
            AddFieldWithCardType(Name, key, valueType, index, type);
        }

        /// <summary>
        /// ReportWillBeLoad handler. It runs the query from BuildQuery as a table reader and sizes
        /// the grid to the reader's row count before reading. Then, for each row, it copies the
        /// SQL-backed columns, computes the derived columns and accumulates three running totals
        /// for the footer.
        /// </summary>
        private void Rp_ItemsProfit_Load(object sender, CancelEventArgs e)
        {
            double cost = 0;
            double Profits = 0;
            double profitTotal = 0;
            TBReader Reader = Functions.GetTBReader(BuildQuery(), DataAccessingType.Table);
            // Rows are addressed by Reader.CurrentRowIndex, so the grid must already hold
            // Reader.Count rows before any cell is written.
            ReportGrid.Details.Rows.Count = Reader.Count;
            // The footer mode pairs a caption row with a value row. The AddFooterValue calls at
            // the end supply both.
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            while (Reader.Read())
            {
                int row = Reader.CurrentRowIndex;
                // Copies each column that has an SQL expression by reading the reader field with
                // the same name as the grid column. The aliases in the generated query must
                // therefore match the column names registered in InitFields.
                foreach (TowStringsValue value in ItemsTerms)
                {
                    if (!Functions.NoText(value.Value1) && !Functions.NoText(value.Value2))
                        ReportGrid.Details.Cells[row, value.Value1].Value = Reader[value.Value1];
                }

                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(22378)].Value =
                    Reader[StringTable.StringTable.GetString2(679616)];
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(12134)].Value =
                    Reader[StringTable.StringTable.GetString2(22354)];
                // Derived columns pass two reader values to Functions.Ratio. The percentage
                // columns scale the result by 100.
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(978866)].Value =
                    Functions.Ratio(Reader[StringTable.StringTable.GetString2(22354)], Reader[StringTable.StringTable.GetString2(679616)]);
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(978894)].Value =
                    Reader[StringTable.StringTable.GetString2(22044)];
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(978922)].Value =
                    Functions.Ratio(Reader[StringTable.StringTable.GetString2(22044)], Reader[StringTable.StringTable.GetString2(22354)]) * 100d;
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(978960)].Value =
                    Reader[StringTable.StringTable.GetString2(22074)];
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(978982)].Value =
                    Functions.Ratio(Reader[StringTable.StringTable.GetString2(22074)], Reader[StringTable.StringTable.GetString2(22354)]) * 100d;
                // Difference of two reader values converted with CNumber, for example 500 minus
                // 320 gives 180. The next column feeds the same difference and a third reader
                // value to Ratio, scaled by 100.
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(979006)].Value =
                    Functions.CNumber(Reader[StringTable.StringTable.GetString2(22044)]) -
                    Functions.CNumber(Reader[StringTable.StringTable.GetString2(22074)]);
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(979040)].Value =
                    Functions.Ratio(Functions.CNumber(Reader[StringTable.StringTable.GetString2(22044)]) -
                                    Functions.CNumber(Reader[StringTable.StringTable.GetString2(22074)]),
                                    Reader[StringTable.StringTable.GetString2(22354)]) * 100d;
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(22416)].Value =
                    Reader[StringTable.StringTable.GetString2(991216)];
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(284512)].Value =
                    Functions.Ratio(Reader[StringTable.StringTable.GetString2(991216)], Reader[StringTable.StringTable.GetString2(679616)]);
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420824)].Value =
                    Reader[StringTable.StringTable.GetString2(420824)];
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(191494)].Value =
                    Functions.Ratio(Reader[StringTable.StringTable.GetString2(420824)], Reader[StringTable.StringTable.GetString2(679616)]);
                // Computed from two cells written earlier in this same iteration, not from the
                // reader. The cells set above must stay before this line, and the three columns
                // after it read this cell in turn.
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420928)].Value =
                    Functions.CNumber(ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(22416)].Value) -
                    Functions.CNumber(ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420824)].Value);
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(979076)].Value =
                    Functions.Ratio(ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420928)].Value,
                                    Reader[StringTable.StringTable.GetString2(679616)]);
                // Both the numerator and the denominator come from cells filled in this iteration.
                // The two percentages use different denominator cells.
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(979106)].Value =
                    Functions.Ratio(ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420928)].Value,
                                    ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(22416)].Value) * 100d;
                ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(979158)].Value =
                    Functions.Ratio(ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420928)].Value,
                                    ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420824)].Value) * 100d;
                // Running totals: two read straight from the reader with GetDouble, and the third
                // from the difference cell computed above, converted with CNumber.
                cost += Reader.GetDouble(StringTable.StringTable.GetString2(991216));
                Profits += Reader.GetDouble(StringTable.StringTable.GetString2(420824));
                profitTotal += Functions.CNumber(ReportGrid.Details.Cells[row, StringTable.StringTable.GetString2(420928)].Value);
            }
            // Adds the three totals to the footer after the last row, each with its caption key
            // and the values format.
            ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(34040), cost, DatabaseProperties.ValuesFormat);
            ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(420846), Profits, DatabaseProperties.ValuesFormat);
            ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(235318), profitTotal, DatabaseProperties.ValuesFormat);
        }
    }
}
