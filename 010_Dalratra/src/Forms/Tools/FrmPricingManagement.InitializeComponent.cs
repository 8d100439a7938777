/*
 * Builds the pricing form's controls: a collapsible category panel on the left and option groups
 * on the right, each radio naming its group through MyControl.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Elegant.Ui;
using BSE.Windows.Forms;
using System.Collections.Generic;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.ViewData;
using System.Drawing;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement : Dalratra.Controls.Forms.XtrCloseForm
    {
        /// <summary>
        /// Groups stacked at the same location stay hidden, except the one whose radio starts
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabPanelCategory = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.controlList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.settingsPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.radioClearSearch = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.groupSearch = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.labelCategory = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.labelCode = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchCode = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchName = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.radioTreeView = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.groupTree = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.categoryTree = new Dalratra.Controls.ViewData.CompleteTree();
            this.radioFilterList = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.groupFilter = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.checkListFilter = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.numericQuantity = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            this.comboPriceList = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
            this.categoriesPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.checkListCategories = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.comboReports = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.radioInvoices = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.groupInvoices = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.comboVoucherSeries = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.buttonNew = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.buttonCopy = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.buttonSave = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.viewFunction = new Dalratra.Controls.EnterDataXtra.SpViewFunction();
            this.radioCounters = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.groupCounters = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.numericPrice = new Dalratra.Controls.Ribbon.ObdavoNumeric();
            this.comboLookup = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
            this.decimalPlaces = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.roundingMode = new Dalratra.Controls.Ribbon.ObdavoComboBox();
            this.comboCounterType = new Dalratra.Controls.Ribbon.ObdavoComboBox();
            this.textCounterName = new Dalratra.Controls.EnterData.EnterTextData();
            this.labelLinked = new Elegant.Ui.Label();
            this.progressBar = new Dalratra.Controls.Ribbon.ObdavoProgressBar();
            this.buttonApply = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.statusLabel = new Elegant.Ui.Label();
            this.searchCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.tabPanelCategory.SuspendLayout();
            this.controlList.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.groupSearch.SuspendLayout();
            this.groupTree.SuspendLayout();
            this.groupFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericQuantity)).BeginInit();
            this.categoriesPanel.SuspendLayout();
            this.groupInvoices.SuspendLayout();
            this.groupCounters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice)).BeginInit();
            this.SuspendLayout();
            this.BtClose.Location = new System.Drawing.Point(526, 473);
            this.BtClose.Size = new System.Drawing.Size(186, 30);
            // 
            // tabPanelCategory
            // 
            this.tabPanelCategory.AllowMinimize = false;
            this.tabPanelCategory.AssociatedSplitter = null;
            this.tabPanelCategory.AutoSetDock = false;
            this.tabPanelCategory.BackColor = System.Drawing.Color.Transparent;
            this.tabPanelCategory.CaptionFont = new System.Drawing.Font(@"TEntM", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPanelCategory.CaptionHeight = 27;
            this.tabPanelCategory.ChangeOnIconClick = false;
            this.tabPanelCategory.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.tabPanelCategory.Controls.Add(this.controlList);
            this.tabPanelCategory.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.tabPanelCategory.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.tabPanelCategory.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.tabPanelCategory.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tabPanelCategory.CustomColors.CaptionGradientEnd = System.Drawing.Color.Gainsboro;
            this.tabPanelCategory.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.tabPanelCategory.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.tabPanelCategory.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.tabPanelCategory.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.tabPanelCategory.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
            this.tabPanelCategory.CustomColors.ContentGradientBegin = System.Drawing.Color.Gainsboro;
            this.tabPanelCategory.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.tabPanelCategory.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.tabPanelCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabPanelCategory.ForeColor = System.Drawing.Color.Black;
            this.tabPanelCategory.Image = null;
            this.tabPanelCategory.IsExpand = true;
            this.tabPanelCategory.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.tabPanelCategory.Location = new System.Drawing.Point(0, 0);
            this.tabPanelCategory.MinimumSize = new System.Drawing.Size(27, 27);
            this.tabPanelCategory.Name = "tabPanelCategory";
            this.tabPanelCategory.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.tabPanelCategory.ShowExpandIcon = true;
            this.tabPanelCategory.ShowXPanderPanelProfessionalStyle = true;
            this.tabPanelCategory.Size = new System.Drawing.Size(318, 511);
            this.tabPanelCategory.TabIndex = 71;
            this.tabPanelCategory.Text = "Category";
            this.tabPanelCategory.ToolTipTextCloseIcon = null;
            this.tabPanelCategory.ToolTipTextExpandIconPanelCollapsed = null;
            this.tabPanelCategory.ToolTipTextExpandIconPanelExpanded = null;
            this.tabPanelCategory.Word = "Category";
            // 
            // controlList
            // 
            this.controlList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.controlList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.controlList.Controls.Add(this.settingsPanel);
            this.controlList.Controls.Add(this.categoriesPanel);
            this.controlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlList.GradientBackground = System.Drawing.Color.Empty;
            this.controlList.Location = new System.Drawing.Point(0, 28);
            this.controlList.Name = "controlList";
            this.controlList.PanelColors = null;
            this.controlList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.controlList.ShowExpandIcon = true;
            this.controlList.Size = new System.Drawing.Size(318, 482);
            this.controlList.TabIndex = 0;
            this.controlList.Text = "Category";
            // 
            // settingsPanel
            // 
            this.settingsPanel.AllowMinimize = true;
            this.settingsPanel.CaptionFont = new System.Drawing.Font(@"TEntM", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsPanel.CaptionHeight = 26;
            this.settingsPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.settingsPanel.Controls.Add(this.radioClearSearch);
            this.settingsPanel.Controls.Add(this.radioTreeView);
            this.settingsPanel.Controls.Add(this.radioFilterList);
            this.settingsPanel.Controls.Add(this.groupFilter);
            this.settingsPanel.Controls.Add(this.groupSearch);
            this.settingsPanel.Controls.Add(this.groupTree);
            this.settingsPanel.CustomColors.BackColor = System.Drawing.Color.White;
            this.settingsPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.settingsPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.settingsPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.settingsPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.settingsPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.settingsPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.Gainsboro;
            this.settingsPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.settingsPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.settingsPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.settingsPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.settingsPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.settingsPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.settingsPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.settingsPanel.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.settingsPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.settingsPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.settingsPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.settingsPanel.Expand = true;
            this.settingsPanel.Font = new System.Drawing.Font(@"TEntM", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.settingsPanel.ForeColor = System.Drawing.Color.Black;
            this.settingsPanel.Image = null;
            this.settingsPanel.IsExpand = true;
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.settingsPanel.Size = new System.Drawing.Size(318, 456);
            this.settingsPanel.TabIndex = 0;
            this.settingsPanel.Text = "settings";
            this.settingsPanel.ToolTipTextCloseIcon = null;
            this.settingsPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.settingsPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.settingsPanel.Word = "settings";
            // 
            // radioClearSearch
            // 
            this.radioClearSearch.Checked = true;
            this.radioClearSearch.Id = "";
            this.radioClearSearch.Location = new System.Drawing.Point(17, 57);
            this.radioClearSearch.MyControl = this.groupSearch;
            this.radioClearSearch.Name = "radioClearSearch";
            this.radioClearSearch.Size = new System.Drawing.Size(205, 18);
            this.radioClearSearch.TabIndex = 73;
            this.radioClearSearch.Text = "Inventory accounts";
            this.radioClearSearch.Word = "Inventory accounts";
            // 
            // groupSearch
            // 
            this.groupSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupSearch.BackColor = System.Drawing.Color.Transparent;
            this.groupSearch.Controls.Add(this.labelCategory);
            this.groupSearch.Controls.Add(this.labelCode);
            this.groupSearch.Controls.Add(this.searchCode);
            this.groupSearch.Controls.Add(this.searchName);
            this.groupSearch.Location = new System.Drawing.Point(8, 74);
            this.groupSearch.Name = "groupSearch";
            this.groupSearch.RelatedControl = null;
            this.groupSearch.ReplasmentLabel = "";
            this.groupSearch.Size = new System.Drawing.Size(301, 430);
            this.groupSearch.TabIndex = 75;
            this.groupSearch.TabStop = false;
            this.groupSearch.Word = "";
            // 
            // labelCategory
            // 
            this.labelCategory.Id = "";
            this.labelCategory.Location = new System.Drawing.Point(16, 69);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Size = new System.Drawing.Size(130, 17);
            this.labelCategory.TabIndex = 1;
            this.labelCategory.Text = "Speciality categorie";
            this.labelCategory.Word = "Speciality categorie";
            // 
            // labelCode
            // 
            this.labelCode.Id = "";
            this.labelCode.Location = new System.Drawing.Point(16, 19);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(130, 17);
            this.labelCode.TabIndex = 1;
            this.labelCode.Text = "Code category";
            this.labelCode.Word = "Code category";
            // 
            // searchCode
            // 
            this.searchCode.ClearOnNew = true;
            this.searchCode.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCode.DefaultValue = "";
            this.searchCode.Id = "";
            this.searchCode.IsNeeded = false;
            this.searchCode.IsUnique = false;
            this.searchCode.KeyTip = "";
            this.searchCode.Location = new System.Drawing.Point(16, 89);
            this.searchCode.MaxLength = 256;
            this.searchCode.Name = "searchCode";
            this.searchCode.RelatedLabel = null;
            this.searchCode.SaveInField = "";
            this.searchCode.SearchAutoType = ICardType.ItemsGroups;
            this.searchCode.SearchCondition = "";
            this.searchCode.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchCode.Size = new System.Drawing.Size(210, 21);
            this.searchCode.TabIndex = 0;
            this.searchCode.Text = "";
            this.searchCode.TextEditorWidth = 93;
            this.searchCode.Value = "";
            this.searchCode.ValueEquation = "";
            this.searchCode.Word = "";
            // 
            // searchName
            // 
            this.searchName.ClearOnNew = true;
            this.searchName.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchName.DefaultValue = "";
            this.searchName.Id = "";
            this.searchName.IsNeeded = false;
            this.searchName.IsUnique = false;
            this.searchName.KeyTip = "";
            this.searchName.Location = new System.Drawing.Point(16, 39);
            this.searchName.MaxLength = 256;
            this.searchName.Name = "searchName";
            this.searchName.RelatedLabel = null;
            this.searchName.SaveInField = "";
            this.searchName.SearchAutoType = ICardType.Items;
            this.searchName.SearchCondition = "";
            this.searchName.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchName.Size = new System.Drawing.Size(210, 21);
            this.searchName.TabIndex = 0;
            this.searchName.Text = "";
            this.searchName.TextEditorWidth = 93;
            this.searchName.Value = "";
            this.searchName.ValueEquation = "";
            this.searchName.Word = "";
            // 
            // radioTreeView
            // 
            this.radioTreeView.Id = "";
            this.radioTreeView.Location = new System.Drawing.Point(152, 35);
            this.radioTreeView.MyControl = this.groupTree;
            this.radioTreeView.Name = "radioTreeView";
            this.radioTreeView.Size = new System.Drawing.Size(75, 18);
            this.radioTreeView.TabIndex = 72;
            this.radioTreeView.Text = "Sales";
            this.radioTreeView.Word = "Sales";
            this.radioTreeView.CheckedChanged += new System.EventHandler(this.OnTreeRadioChanged);
            // 
            // groupTree
            // 
            this.groupTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupTree.BackColor = System.Drawing.Color.Transparent;
            this.groupTree.Controls.Add(this.categoryTree);
            this.groupTree.Location = new System.Drawing.Point(8, 74);
            this.groupTree.Name = "groupTree";
            this.groupTree.RelatedControl = null;
            this.groupTree.ReplasmentLabel = "";
            this.groupTree.Size = new System.Drawing.Size(301, 430);
            this.groupTree.TabIndex = 70;
            this.groupTree.TabStop = false;
            this.groupTree.Visible = false;
            this.groupTree.Word = "";
            // 
            // categoryTree
            // 
            this.categoryTree.AutoCheck = true;
            this.categoryTree.AutoFillData = false;
            this.categoryTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.categoryTree.CardGuide = "CodesCategoriesOfItemsCard";
            this.categoryTree.CheckBoxes = true;
            this.categoryTree.DefaultChecked = true;
            this.categoryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoryTree.FullAutoLoad = false;
            this.categoryTree.GrupBy = "";
            this.categoryTree.ImageIndex = 0;
            this.categoryTree.Location = new System.Drawing.Point(3, 16);
            this.categoryTree.MainField = "CodeID";
            this.categoryTree.Name = "categoryTree";
            this.categoryTree.OrderColumn = "";
            this.categoryTree.SaveCardField = "CodeID";
            this.categoryTree.SaveInTable = "ItemsGroupsLines";
            this.categoryTree.SaveMainField = "MainCode";
            this.categoryTree.SaveMainGroupField = "ItemGroupIDLine";
            this.categoryTree.SelectedImageIndex = 0;
            this.categoryTree.Size = new System.Drawing.Size(295, 411);
            this.categoryTree.SlaveCardGuide = "CodesCategoriesOfItemsCard";
            this.categoryTree.SlaveMainField = "LinkedCodeID";
            this.categoryTree.SlaveSaveCardField = "LinkedDataID";
            this.categoryTree.SlaveSaveInTable = "ItemCodesCategoriesLines";
            this.categoryTree.SlaveSaveMainField = "MainCode";
            this.categoryTree.Slavetable = "ItemCodesCategories";
            this.categoryTree.SlaveTextField1 = "DataName";
            this.categoryTree.SlaveTextField2 = "DataName2";
            this.categoryTree.TabIndex = 65;
            this.categoryTree.TableName = "ItemsCodes";
            this.categoryTree.TextField1 = "DataName";
            this.categoryTree.TextField2 = "DataName2";
            // 
            // radioFilterList
            // 
            this.radioFilterList.Id = "";
            this.radioFilterList.Location = new System.Drawing.Point(17, 35);
            this.radioFilterList.MyControl = this.groupFilter;
            this.radioFilterList.Name = "radioFilterList";
            this.radioFilterList.Size = new System.Drawing.Size(75, 18);
            this.radioFilterList.TabIndex = 71;
            this.radioFilterList.Text = "Buy";
            this.radioFilterList.Word = "Buy";
            // 
            // groupFilter
            // 
            this.groupFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupFilter.BackColor = System.Drawing.Color.Transparent;
            this.groupFilter.Controls.Add(this.checkListFilter);
            this.groupFilter.Controls.Add(this.numericQuantity);
            this.groupFilter.Controls.Add(this.comboPriceList);
            this.groupFilter.Location = new System.Drawing.Point(8, 74);
            this.groupFilter.Name = "groupFilter";
            this.groupFilter.RelatedControl = null;
            this.groupFilter.ReplasmentLabel = "";
            this.groupFilter.Size = new System.Drawing.Size(301, 374);
            this.groupFilter.TabIndex = 74;
            this.groupFilter.TabStop = false;
            this.groupFilter.Visible = false;
            this.groupFilter.Word = "";
            // 
            // checkListFilter
            // 
            this.checkListFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.checkListFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkListFilter.CodeValue = true;
            this.checkListFilter.DefaultValue = new string[0];
            this.checkListFilter.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.checkListFilter.LineAfter = -1;
            this.checkListFilter.LineBefore = -1;
            this.checkListFilter.Location = new System.Drawing.Point(7, 70);
            this.checkListFilter.Name = "checkListFilter";
            this.checkListFilter.PerantMember = true;
            this.checkListFilter.SaveInField = "";
            this.checkListFilter.Size = new System.Drawing.Size(288, 296);
            this.checkListFilter.TabIndex = 2;
            this.checkListFilter.TwoColumns = false;
            this.checkListFilter.Value = "";
            this.checkListFilter.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.checkListFilter.View = System.Windows.Forms.View.Details;
            // 
            // numericQuantity
            // 
            this.numericQuantity.FontStyle = System.Drawing.FontStyle.Regular;
            this.numericQuantity.FormatProvider = null;
            this.numericQuantity.Id = "";
            this.numericQuantity.IntValue = 0;
            this.numericQuantity.LabelText = "Price list";
            this.numericQuantity.Location = new System.Drawing.Point(13, 46);
            this.numericQuantity.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericQuantity.Name = "numericQuantity";
            this.numericQuantity.Size = new System.Drawing.Size(197, 21);
            this.numericQuantity.TabIndex = 1;
            this.numericQuantity.TextEditorWidth = 119;
            this.numericQuantity.Word = "Price list";
            // 
            // comboPriceList
            // 
            this.comboPriceList.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboPriceList.Editable = false;
            this.comboPriceList.EnableAutoComplete = false;
            this.comboPriceList.FormatInfo = null;
            this.comboPriceList.FormatString = "";
            this.comboPriceList.FormattingEnabled = false;
            this.comboPriceList.Id = "";
            this.comboPriceList.LabelText = "Currencies";
            this.comboPriceList.Location = new System.Drawing.Point(13, 16);
            this.comboPriceList.Name = "comboPriceList";
            this.comboPriceList.Size = new System.Drawing.Size(220, 21);
            this.comboPriceList.Sorted = false;
            this.comboPriceList.TabIndex = 0;
            this.comboPriceList.TextEditorWidth = 159;
            this.comboPriceList.Word = "Currencies";
            // 
            // categoriesPanel
            // 
            this.categoriesPanel.AllowMinimize = true;
            this.categoriesPanel.CaptionFont = new System.Drawing.Font(@"TEntM", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoriesPanel.CaptionHeight = 26;
            this.categoriesPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.categoriesPanel.Controls.Add(this.checkListCategories);
            this.categoriesPanel.CustomColors.BackColor = System.Drawing.Color.White;
            this.categoriesPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.categoriesPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.categoriesPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.categoriesPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.categoriesPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.categoriesPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.categoriesPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.categoriesPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.Gainsboro;
            this.categoriesPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.categoriesPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.categoriesPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.categoriesPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.categoriesPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.categoriesPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.categoriesPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.categoriesPanel.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.categoriesPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.categoriesPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.categoriesPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.categoriesPanel.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.categoriesPanel.Font = new System.Drawing.Font(@"TEntM", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.categoriesPanel.ForeColor = System.Drawing.Color.Black;
            this.categoriesPanel.Image = null;
            this.categoriesPanel.IsExpand = false;
            this.categoriesPanel.Name = "categoriesPanel";
            this.categoriesPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.categoriesPanel.Size = new System.Drawing.Size(318, 26);
            this.categoriesPanel.TabIndex = 2;
            this.categoriesPanel.Text = "Categories list";
            this.categoriesPanel.ToolTipTextCloseIcon = null;
            this.categoriesPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.categoriesPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.categoriesPanel.Word = "Categories list";
            // 
            // checkListCategories
            // 
            this.checkListCategories.CodeValue = true;
            this.checkListCategories.DefaultValue = new string[0];
            this.checkListCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkListCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.checkListCategories.LineAfter = -1;
            this.checkListCategories.LineBefore = -1;
            this.checkListCategories.Location = new System.Drawing.Point(1, 26);
            this.checkListCategories.Name = "checkListCategories";
            this.checkListCategories.PerantMember = true;
            this.checkListCategories.SaveInField = "";
            this.checkListCategories.Size = new System.Drawing.Size(316, 369);
            this.checkListCategories.TabIndex = 36;
            this.checkListCategories.TwoColumns = false;
            this.checkListCategories.Value = "";
            this.checkListCategories.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.checkListCategories.View = System.Windows.Forms.View.Details;
            // 
            // comboReports
            // 
            this.comboReports.ClearOnNew = false;
            this.comboReports.DataValue = "";
            this.comboReports.DefaultValue = null;
            this.comboReports.DisplayMemberIsTerm = false;
            this.comboReports.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboReports.Editable = false;
            this.comboReports.FormatInfo = null;
            this.comboReports.FormatString = "";
            this.comboReports.FormattingEnabled = false;
            this.comboReports.Id = "";
            this.comboReports.IsNeeded = false;
            this.comboReports.KeyTip = "";
            this.comboReports.LabelText = "Reports";
            this.comboReports.Location = new System.Drawing.Point(334, 9);
            this.comboReports.Name = "comboReports";
            this.comboReports.OrderField = "FormsIconID";
            this.comboReports.ReserveWord = "";
            this.comboReports.SaveInField = "";
            this.comboReports.SearchCondition = "";
            this.comboReports.Size = new System.Drawing.Size(283, 21);
            this.comboReports.Sorted = false;
            this.comboReports.SourceStatement = "";
            this.comboReports.TabIndex = 72;
            this.comboReports.TextEditorWidth = 264;
            this.comboReports.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.comboReports.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.comboReports.Word = "Reports";
            this.comboReports.SelectedIndexChanged += new System.EventHandler(this.OnPlaceholderClick);
            // 
            // radioInvoices
            // 
            this.radioInvoices.Id = "";
            this.radioInvoices.Location = new System.Drawing.Point(488, 47);
            this.radioInvoices.MyControl = this.groupInvoices;
            this.radioInvoices.Name = "radioInvoices";
            this.radioInvoices.Size = new System.Drawing.Size(75, 18);
            this.radioInvoices.TabIndex = 74;
            this.radioInvoices.Text = "Invoices";
            this.radioInvoices.Word = "Invoices";
            // 
            // groupInvoices
            // 
            this.groupInvoices.BackColor = System.Drawing.Color.Transparent;
            this.groupInvoices.Controls.Add(this.comboVoucherSeries);
            this.groupInvoices.Controls.Add(this.buttonNew);
            this.groupInvoices.Controls.Add(this.buttonCopy);
            this.groupInvoices.Controls.Add(this.buttonSave);
            this.groupInvoices.Controls.Add(this.viewFunction);
            this.groupInvoices.Location = new System.Drawing.Point(334, 68);
            this.groupInvoices.Name = "groupInvoices";
            this.groupInvoices.RelatedControl = null;
            this.groupInvoices.ReplasmentLabel = "";
            this.groupInvoices.Size = new System.Drawing.Size(375, 198);
            this.groupInvoices.TabIndex = 76;
            this.groupInvoices.TabStop = false;
            this.groupInvoices.Visible = false;
            this.groupInvoices.Word = "";
            // 
            // comboVoucherSeries
            // 
            this.comboVoucherSeries.ClearOnNew = false;
            this.comboVoucherSeries.DataValue = null;
            this.comboVoucherSeries.DefaultValue = null;
            this.comboVoucherSeries.DisplayMemberIsTerm = false;
            this.comboVoucherSeries.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboVoucherSeries.Editable = false;
            this.comboVoucherSeries.EnableAutoComplete = false;
            this.comboVoucherSeries.FormatInfo = null;
            this.comboVoucherSeries.FormatString = "";
            this.comboVoucherSeries.FormattingEnabled = false;
            this.comboVoucherSeries.Id = "";
            this.comboVoucherSeries.IsNeeded = false;
            this.comboVoucherSeries.KeyTip = "";
            this.comboVoucherSeries.LabelText = "Vouchers Series";
            this.comboVoucherSeries.Location = new System.Drawing.Point(70, 168);
            this.comboVoucherSeries.Name = "comboVoucherSeries";
            this.comboVoucherSeries.OrderField = "FormsIconID";
            this.comboVoucherSeries.ReserveWord = "";
            this.comboVoucherSeries.SaveInField = "";
            this.comboVoucherSeries.SearchCondition = "";
            this.comboVoucherSeries.Size = new System.Drawing.Size(236, 21);
            this.comboVoucherSeries.Sorted = false;
            this.comboVoucherSeries.SourceStatement = "";
            this.comboVoucherSeries.TabIndex = 83;
            this.comboVoucherSeries.TextEditorWidth = 172;
            this.comboVoucherSeries.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.comboVoucherSeries.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.comboVoucherSeries.Word = "Vouchers Series";
            this.comboVoucherSeries.SelectedIndexChanged += new System.EventHandler(this.OnDataComboSelectedIndexChanged);
            // 
            // buttonNew
            // 
            this.buttonNew.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.buttonNew.Id = "";
            this.buttonNew.Location = new System.Drawing.Point(316, 168);
            this.buttonNew.MyCommand = "";
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(52, 21);
            this.buttonNew.StartLocation = new System.Drawing.Point(0, 0);
            this.buttonNew.TabIndex = 82;
            this.buttonNew.Text = "New";
            this.buttonNew.Word = "New";
            this.buttonNew.Click += new System.EventHandler(this.OnEditFunctionClick);
            // 
            // buttonCopy
            // 
            this.buttonCopy.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.buttonCopy.Enabled = false;
            this.buttonCopy.Id = "";
            this.buttonCopy.Location = new System.Drawing.Point(8, 168);
            this.buttonCopy.MyCommand = "";
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(52, 21);
            this.buttonCopy.StartLocation = new System.Drawing.Point(0, 0);
            this.buttonCopy.TabIndex = 81;
            this.buttonCopy.Text = "Copy";
            this.buttonCopy.Word = "Copy";
            this.buttonCopy.Click += new System.EventHandler(this.OnDeleteClick);
            // 
            // buttonSave
            // 
            this.buttonSave.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.buttonSave.Id = "";
            this.buttonSave.Location = new System.Drawing.Point(8, 134);
            this.buttonSave.MyCommand = "";
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(360, 27);
            this.buttonSave.StartLocation = new System.Drawing.Point(0, 0);
            this.buttonSave.TabIndex = 80;
            this.buttonSave.Text = "Save";
            this.buttonSave.Word = "Save";
            this.buttonSave.Click += new System.EventHandler(this.OnAddValueClick);
            // 
            // viewFunction
            // 
            this.viewFunction.ActivateAltAction = false;
            this.viewFunction.CharsList = "";
            this.viewFunction.ClearOnNew = true;
            this.viewFunction.Id = "";
            this.viewFunction.IsNeeded = false;
            this.viewFunction.IsUnique = false;
            this.viewFunction.KeyTip = "";
            this.viewFunction.Location = new System.Drawing.Point(7, 14);
            this.viewFunction.MaxLength = 20000;
            this.viewFunction.MinimumSize = new System.Drawing.Size(361, 114);
            this.viewFunction.Multiline = true;
            this.viewFunction.Name = "viewFunction";
            this.viewFunction.ReadOnly = true;
            this.viewFunction.RelatedLabel = null;
            this.viewFunction.ReserveWord = "";
            this.viewFunction.SaveInField = "";
            this.viewFunction.Size = new System.Drawing.Size(361, 114);
            this.viewFunction.TabIndex = 0;
            this.viewFunction.TextEditorWidth = 355;
            this.viewFunction.Value = "";
            this.viewFunction.ValueEquation = "";
            this.viewFunction.Word = "";
            this.viewFunction.PopupMenuClicked += new System.EventHandler(this.UpdateDeleteButtonState);
            // 
            // radioCounters
            // 
            this.radioCounters.Checked = true;
            this.radioCounters.Id = "";
            this.radioCounters.Location = new System.Drawing.Point(353, 47);
            this.radioCounters.MyControl = this.groupCounters;
            this.radioCounters.Name = "radioCounters";
            this.radioCounters.Size = new System.Drawing.Size(75, 18);
            this.radioCounters.TabIndex = 73;
            this.radioCounters.Text = "Counters";
            this.radioCounters.Word = "Counters";
            // 
            // groupCounters
            // 
            this.groupCounters.BackColor = System.Drawing.Color.Transparent;
            this.groupCounters.Controls.Add(this.numericPrice);
            this.groupCounters.Controls.Add(this.comboLookup);
            this.groupCounters.Controls.Add(this.decimalPlaces);
            this.groupCounters.Controls.Add(this.roundingMode);
            this.groupCounters.Controls.Add(this.comboCounterType);
            this.groupCounters.Controls.Add(this.textCounterName);
            this.groupCounters.Location = new System.Drawing.Point(334, 68);
            this.groupCounters.Name = "groupCounters";
            this.groupCounters.RelatedControl = null;
            this.groupCounters.ReplasmentLabel = "";
            this.groupCounters.Size = new System.Drawing.Size(375, 198);
            this.groupCounters.TabIndex = 75;
            this.groupCounters.TabStop = false;
            this.groupCounters.Word = "";
            // 
            // numericPrice
            // 
            this.numericPrice.FontStyle = System.Drawing.FontStyle.Regular;
            this.numericPrice.FormatProvider = null;
            this.numericPrice.Id = "";
            this.numericPrice.IntValue = 0;
            this.numericPrice.LabelText = "Price list";
            this.numericPrice.Location = new System.Drawing.Point(201, 150);
            this.numericPrice.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericPrice.Name = "numericPrice";
            this.numericPrice.Size = new System.Drawing.Size(142, 21);
            this.numericPrice.TabIndex = 67;
            this.numericPrice.TextEditorWidth = 64;
            this.numericPrice.Visible = false;
            this.numericPrice.Word = "Price list";
            // 
            // comboLookup
            // 
            this.comboLookup.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboLookup.Editable = false;
            this.comboLookup.EnableAutoComplete = false;
            this.comboLookup.FormatInfo = null;
            this.comboLookup.FormatString = "";
            this.comboLookup.FormattingEnabled = false;
            this.comboLookup.Id = "";
            this.comboLookup.LabelText = "Currencies";
            this.comboLookup.Location = new System.Drawing.Point(23, 150);
            this.comboLookup.Name = "comboLookup";
            this.comboLookup.Size = new System.Drawing.Size(168, 21);
            this.comboLookup.Sorted = false;
            this.comboLookup.TabIndex = 66;
            this.comboLookup.TextEditorWidth = 107;
            this.comboLookup.Visible = false;
            this.comboLookup.Word = "Currencies";
            // 
            // decimalPlaces
            // 
            this.decimalPlaces.ActivateAltAction = false;
            this.decimalPlaces.AllowNegative = true;
            this.decimalPlaces.AllowPart = true;
            this.decimalPlaces.AutoNumber = false;
            this.decimalPlaces.CharsList = "";
            this.decimalPlaces.ClearOnNew = true;
            this.decimalPlaces.DefaultValue = 0D;
            this.decimalPlaces.FormatCostom = "0.0";
            this.decimalPlaces.FormatType = IFormatetype.Custom;
            this.decimalPlaces.Id = "";
            this.decimalPlaces.IsNeeded = false;
            this.decimalPlaces.IsUnique = false;
            this.decimalPlaces.KeyTip = "";
            this.decimalPlaces.Location = new System.Drawing.Point(201, 79);
            this.decimalPlaces.MaxLength = 256;
            this.decimalPlaces.Name = "decimalPlaces";
            this.decimalPlaces.RelatedLabel = null;
            this.decimalPlaces.ReserveWord = "";
            this.decimalPlaces.SaveInField = "";
            this.decimalPlaces.Size = new System.Drawing.Size(118, 21);
            this.decimalPlaces.TabIndex = 65;
            this.decimalPlaces.TextEditorWidth = 112;
            this.decimalPlaces.UseGroupStartNumber = false;
            this.decimalPlaces.Value = 0D;
            this.decimalPlaces.ValueEquation = "";
            this.decimalPlaces.Word = "";
            // 
            // roundingMode
            // 
            this.roundingMode.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.roundingMode.Editable = false;
            this.roundingMode.EnableAutoComplete = false;
            this.roundingMode.FormatInfo = null;
            this.roundingMode.FormatString = "";
            this.roundingMode.FormattingEnabled = false;
            this.roundingMode.Id = "";
            this.roundingMode.Location = new System.Drawing.Point(28, 79);
            this.roundingMode.Name = "roundingMode";
            this.roundingMode.Size = new System.Drawing.Size(162, 21);
            this.roundingMode.Sorted = false;
            this.roundingMode.TabIndex = 64;
            this.roundingMode.TextEditorWidth = 143;
            // 
            // comboCounterType
            // 
            this.comboCounterType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboCounterType.Editable = false;
            this.comboCounterType.EnableAutoComplete = false;
            this.comboCounterType.FormatInfo = null;
            this.comboCounterType.FormatString = "";
            this.comboCounterType.FormattingEnabled = false;
            this.comboCounterType.Id = "";
            this.comboCounterType.Location = new System.Drawing.Point(28, 32);
            this.comboCounterType.Name = "comboCounterType";
            this.comboCounterType.Size = new System.Drawing.Size(162, 21);
            this.comboCounterType.Sorted = false;
            this.comboCounterType.TabIndex = 62;
            this.comboCounterType.TextEditorWidth = 143;
            this.comboCounterType.SelectedIndexChanged += new System.EventHandler(this.OnCheckChangedUpdateSearches);
            // 
            // textCounterName
            // 
            this.textCounterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textCounterName.Id = "";
            this.textCounterName.Location = new System.Drawing.Point(201, 32);
            this.textCounterName.MaxLength = 256;
            this.textCounterName.Name = "textCounterName";
            this.textCounterName.RelatedLabel = null;
            this.textCounterName.Size = new System.Drawing.Size(142, 21);
            this.textCounterName.TabIndex = 61;
            this.textCounterName.TextEditorWidth = 214;
            // 
            // labelLinked
            // 
            this.labelLinked.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLinked.Id = "";
            this.labelLinked.Location = new System.Drawing.Point(334, 416);
            this.labelLinked.Name = "labelLinked";
            this.labelLinked.Size = new System.Drawing.Size(378, 29);
            this.labelLinked.TabIndex = 78;
            this.labelLinked.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelLinked.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Id = "";
            this.progressBar.Location = new System.Drawing.Point(334, 445);
            this.progressBar.Maximum = 378;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(378, 23);
            this.progressBar.TabIndex = 77;
            this.progressBar.Text = "easyProgressBar2";
            this.progressBar.Visible = false;
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonApply.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.buttonApply.Id = "";
            this.buttonApply.Location = new System.Drawing.Point(334, 378);
            this.buttonApply.MyCommand = "";
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(183, 38);
            this.buttonApply.StartLocation = new System.Drawing.Point(0, 0);
            this.buttonApply.TabIndex = 79;
            this.buttonApply.Text = "List Accounts";
            this.buttonApply.Word = "List Accounts";
            this.buttonApply.Click += new System.EventHandler(this.OnSearchReset);
            // 
            // statusLabel
            // 
            this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.statusLabel.Font = new System.Drawing.Font(@"TEntM", 10F, System.Drawing.FontStyle.Bold);
            this.statusLabel.Id = "";
            this.statusLabel.Location = new System.Drawing.Point(334, 479);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(79, 23);
            this.statusLabel.TabIndex = 80;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // searchCostCenter
            // 
            this.searchCostCenter.ClearOnNew = true;
            this.searchCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCostCenter.DefaultValue = "";
            this.searchCostCenter.Id = "";
            this.searchCostCenter.IsNeeded = false;
            this.searchCostCenter.IsUnique = false;
            this.searchCostCenter.KeyTip = "";
            this.searchCostCenter.LabelText = "Cost Center";
            this.searchCostCenter.Location = new System.Drawing.Point(334, 269);
            this.searchCostCenter.MaxLength = 256;
            this.searchCostCenter.Name = "searchCostCenter";
            this.searchCostCenter.RelatedLabel = null;
            this.searchCostCenter.SaveInField = "";
            this.searchCostCenter.SearchAutoType = ICardType.CostCenters;
            this.searchCostCenter.SearchCondition = "";
            this.searchCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchCostCenter.Size = new System.Drawing.Size(296, 21);
            this.searchCostCenter.TabIndex = 81;
            this.searchCostCenter.Text = "";
            this.searchCostCenter.TextEditorWidth = 179;
            this.searchCostCenter.Value = "";
            this.searchCostCenter.ValueEquation = "";
            this.searchCostCenter.Word = "Cost Center";
            // 
            // searchProject
            // 
            this.searchProject.ClearOnNew = true;
            this.searchProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchProject.DefaultValue = "";
            this.searchProject.Id = "";
            this.searchProject.IsNeeded = false;
            this.searchProject.IsUnique = false;
            this.searchProject.KeyTip = "";
            this.searchProject.LabelText = "Project";
            this.searchProject.Location = new System.Drawing.Point(334, 296);
            this.searchProject.MaxLength = 256;
            this.searchProject.Name = "searchProject";
            this.searchProject.RelatedLabel = null;
            this.searchProject.SaveInField = "";
            this.searchProject.SearchAutoType = ICardType.Projects;
            this.searchProject.SearchCondition = "";
            this.searchProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchProject.Size = new System.Drawing.Size(296, 21);
            this.searchProject.TabIndex = 82;
            this.searchProject.Text = "";
            this.searchProject.TextEditorWidth = 179;
            this.searchProject.Value = "";
            this.searchProject.ValueEquation = "";
            this.searchProject.Word = "Project";
            // 
            // searchBranch
            // 
            this.searchBranch.ClearOnNew = true;
            this.searchBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchBranch.DefaultValue = "";
            this.searchBranch.Id = "";
            this.searchBranch.IsNeeded = false;
            this.searchBranch.IsUnique = false;
            this.searchBranch.KeyTip = "";
            this.searchBranch.LabelText = "Branche";
            this.searchBranch.Location = new System.Drawing.Point(334, 323);
            this.searchBranch.MaxLength = 256;
            this.searchBranch.Name = "searchBranch";
            this.searchBranch.RelatedLabel = null;
            this.searchBranch.SaveInField = "";
            this.searchBranch.SearchAutoType = ICardType.Branches;
            this.searchBranch.SearchCondition = "";
            this.searchBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchBranch.Size = new System.Drawing.Size(296, 21);
            this.searchBranch.TabIndex = 83;
            this.searchBranch.Text = "";
            this.searchBranch.TextEditorWidth = 179;
            this.searchBranch.Value = "";
            this.searchBranch.ValueEquation = "";
            this.searchBranch.Word = "Branche";
            // 
            // FrmPricingManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(721, 511);
            this.Controls.Add(this.searchBranch);
            this.Controls.Add(this.searchProject);
            this.Controls.Add(this.searchCostCenter);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.labelLinked);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.radioInvoices);
            this.Controls.Add(this.radioCounters);
            this.Controls.Add(this.comboReports);
            this.Controls.Add(this.tabPanelCategory);
            this.Controls.Add(this.groupCounters);
            this.Controls.Add(this.groupInvoices);
            this.Font = new System.Drawing.Font(@"TEntM", 8.5F);
            this.Name = "FrmPricingManagement";
            this.Text = "Posaline Supreme";
            this.Word = "Posaline Supreme";
            this.FormLoaded += new System.EventHandler(this.OnFormLoaded);
            this.Controls.SetChildIndex(this.groupInvoices, 0);
            this.Controls.SetChildIndex(this.groupCounters, 0);
            this.Controls.SetChildIndex(this.BtClose, 0);
            this.Controls.SetChildIndex(this.tabPanelCategory, 0);
            this.Controls.SetChildIndex(this.comboReports, 0);
            this.Controls.SetChildIndex(this.radioCounters, 0);
            this.Controls.SetChildIndex(this.radioInvoices, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.Controls.SetChildIndex(this.labelLinked, 0);
            this.Controls.SetChildIndex(this.buttonApply, 0);
            this.Controls.SetChildIndex(this.statusLabel, 0);
            this.Controls.SetChildIndex(this.searchCostCenter, 0);
            this.Controls.SetChildIndex(this.searchProject, 0);
            this.Controls.SetChildIndex(this.searchBranch, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.tabPanelCategory.ResumeLayout(false);
            this.controlList.ResumeLayout(false);
            this.settingsPanel.ResumeLayout(false);
            this.groupSearch.ResumeLayout(false);
            this.groupSearch.PerformLayout();
            this.groupTree.ResumeLayout(false);
            this.groupFilter.ResumeLayout(false);
            this.groupFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericQuantity)).EndInit();
            this.categoriesPanel.ResumeLayout(false);
            this.groupInvoices.ResumeLayout(false);
            this.groupInvoices.PerformLayout();
            this.groupCounters.ResumeLayout(false);
            this.groupCounters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
