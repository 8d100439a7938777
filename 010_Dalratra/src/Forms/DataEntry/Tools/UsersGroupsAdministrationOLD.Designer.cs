using Outputs;
using Inputs;
using Identifiers;
using Evaluators;
using Evaluables;
using Dalratra.Controls;
using StaticClasses;
using ExtensionClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.ForProgram;
using Elegant.Ui;
using System;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.SuperGrid;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;
using System.Windows.Forms;
using Dalratra.Controls.Colors.Style;
using CamraTester;
using System.ComponentModel;
using Dalratra.Controls.EnterData.ViewData;
using System.Drawing;
using Dalratra.Controls.EnterData.SearchFor;
using Dalratra.Controls.Ribbon.Control;
using Dalratra.Controls.ForProgram.TreeStuff;
using Dalratra.Controls.EnterData.ViewData.Tree;
using XPExplorerBar;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class UsersGroupsAdministrationOLD : Dalratra.Forms.Inherits.FormDataEntry
    {
        #region Windows Form Designer generated code

        private void BuildLayout()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsersGroupsAdministrationOLD));
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.MyNavBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.obdavoSeparator1 = new Elegant.Ui.Separator();
            this.MyBarViewData = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupViewData = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.obdavoSplitContainer1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.menuTree = new Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView();
            this.TabsTreeViewLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ribbonTree = new Dalratra.Controls.EnterData.ViewData.Tree.HjStyledTreeView();
            this.CRMTagsTreeViewLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoSeparator2 = new Elegant.Ui.Separator();
            this.MyBarDetails = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupBoxDetails = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.reportAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.GColPermissionType = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.mCol1_GGridColumn1_1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.GColAllow = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.obdavoSeparator9 = new Elegant.Ui.Separator();
            this.MyBarUsers = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupUsers = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.formAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.obdavoSeparator3 = new Elegant.Ui.Separator();
            this.MyBarSales = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupSales = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.obdavoSplitContainer2 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.secondaryAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.SalesModelSecLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.adminAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.SalesManSecLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoSeparator8 = new Elegant.Ui.Separator();
            this.MyBarGroups = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupGroups = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.ribbonAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.obdavoSeparator4 = new Elegant.Ui.Separator();
            this.MyBarDocuments = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupDocuments = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.menuAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.GColHidden = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.mCol1_GGridColumn1_2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.DocColWind = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.obdavoSeparator5 = new Elegant.Ui.Separator();
            this.MyBarFiles = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupFiles = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.toolAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.obdavoSeparator6 = new Elegant.Ui.Separator();
            this.MyBarFSK = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.MyGroupFSK = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.groupAuthGrid = new Dalratra.Controls.ForProgram.AuthGrid();
            this.obdavoSeparator7 = new Elegant.Ui.Separator();
            this.GColHidden2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.mCol1_GGridColumn1_3 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.DocColWind2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.txtMainName = new Dalratra.Controls.EnterData.EnterTextData();
            this.txtOldName = new Dalratra.Controls.EnterData.EnterTextData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.MyNavBar.SuspendLayout();
            this.MyGroupViewData.SuspendLayout();
            this.obdavoSplitContainer1.Panel1.SuspendLayout();
            this.obdavoSplitContainer1.Panel2.SuspendLayout();
            this.obdavoSplitContainer1.SuspendLayout();
            this.MyGroupBoxDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportAuthGrid)).BeginInit();
            this.MyGroupUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.formAuthGrid)).BeginInit();
            this.MyGroupSales.SuspendLayout();
            this.obdavoSplitContainer2.Panel1.SuspendLayout();
            this.obdavoSplitContainer2.Panel2.SuspendLayout();
            this.obdavoSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryAuthGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminAuthGrid)).BeginInit();
            this.MyGroupGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonAuthGrid)).BeginInit();
            this.MyGroupDocuments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.menuAuthGrid)).BeginInit();
            this.MyGroupFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolAuthGrid)).BeginInit();
            this.MyGroupFSK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupAuthGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.txtOldName);
            this.obdavoPanel1.Controls.Add(this.txtMainName);
            this.obdavoPanel1.Controls.Add(this.MyNavBar);
            this.obdavoPanel1.Controls.Add(this.MyGroupViewData);
            this.obdavoPanel1.Controls.Add(this.MyGroupFiles);
            this.obdavoPanel1.Controls.Add(this.MyGroupGroups);
            this.obdavoPanel1.Controls.Add(this.MyGroupUsers);
            this.obdavoPanel1.Controls.Add(this.MyGroupBoxDetails);
            this.obdavoPanel1.Controls.Add(this.MyGroupSales);
            this.obdavoPanel1.Controls.Add(this.MyGroupDocuments);
            this.obdavoPanel1.Controls.Add(this.MyGroupFSK);
            this.obdavoPanel1.Size = new System.Drawing.Size(750, 544);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupFSK, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupDocuments, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupSales, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupBoxDetails, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupUsers, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupGroups, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupFiles, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyGroupViewData, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MyNavBar, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtMainName, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtOldName, 0);
            // 
            // MyNavBar
            // 
            this.MyNavBar.BackColor = System.Drawing.Color.Transparent;
            this.MyNavBar.Controls.Add(this.obdavoSeparator1);
            this.MyNavBar.Controls.Add(this.MyBarViewData);
            this.MyNavBar.Controls.Add(this.obdavoSeparator2);
            this.MyNavBar.Controls.Add(this.MyBarDetails);
            this.MyNavBar.Controls.Add(this.obdavoSeparator9);
            this.MyNavBar.Controls.Add(this.MyBarUsers);
            this.MyNavBar.Controls.Add(this.obdavoSeparator3);
            this.MyNavBar.Controls.Add(this.MyBarSales);
            this.MyNavBar.Controls.Add(this.obdavoSeparator8);
            this.MyNavBar.Controls.Add(this.MyBarGroups);
            this.MyNavBar.Controls.Add(this.obdavoSeparator4);
            this.MyNavBar.Controls.Add(this.MyBarDocuments);
            this.MyNavBar.Controls.Add(this.obdavoSeparator5);
            this.MyNavBar.Controls.Add(this.MyBarFiles);
            this.MyNavBar.Controls.Add(this.obdavoSeparator6);
            this.MyNavBar.Controls.Add(this.MyBarFSK);
            this.MyNavBar.Controls.Add(this.obdavoSeparator7);
            this.MyNavBar.Id = StringLookup.StringPool.GetString2(786456);
            this.MyNavBar.Location = new System.Drawing.Point(9, 88);
            this.MyNavBar.Name = StringLookup.StringPool.GetString2(51230);
            this.MyNavBar.Size = new System.Drawing.Size(115, 406);
            this.MyNavBar.TabIndex = 11;
            this.MyNavBar.Text = StringLookup.StringPool.GetString2(51230);
            this.MyNavBar.TitleVisible = false;
            this.MyNavBar.UseAnimation = false;
            this.MyNavBar.UseVisualTheme = false;
            // 
            // obdavoSeparator1
            // 
            this.obdavoSeparator1.Id = StringLookup.StringPool.GetString2(786532);
            this.obdavoSeparator1.Location = new System.Drawing.Point(2, 2);
            this.obdavoSeparator1.Name = StringLookup.StringPool.GetString2(51562);
            this.obdavoSeparator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator1.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator1.TabIndex = 0;
            // 
            // MyBarViewData
            // 
            this.MyBarViewData.Id = StringLookup.StringPool.GetString2(786608);
            this.MyBarViewData.Location = new System.Drawing.Point(2, 9);
            this.MyBarViewData.MyGroupBox = this.MyGroupViewData;
            this.MyBarViewData.Name = StringLookup.StringPool.GetString2(171610);
            this.MyBarViewData.Pressed = true;
            this.MyBarViewData.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarViewData.Size = new System.Drawing.Size(111, 28);
            this.MyBarViewData.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(171640)))))});
            this.MyBarViewData.TabIndex = 1;
            this.MyBarViewData.Text = StringLookup.StringPool.GetString2(171610);
            this.MyBarViewData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarViewData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarViewData.Word = StringLookup.StringPool.GetString2(786684);
            // 
            // MyGroupViewData
            // 
            this.MyGroupViewData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupViewData.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupViewData.Controls.Add(this.obdavoSplitContainer1);
            this.MyGroupViewData.Location = new System.Drawing.Point(132, 75);
            this.MyGroupViewData.Name = StringLookup.StringPool.GetString2(786706);
            this.MyGroupViewData.ReplasmentLabel = "";
            this.MyGroupViewData.Size = new System.Drawing.Size(606, 422);
            this.MyGroupViewData.TabIndex = 13;
            this.MyGroupViewData.TabStop = false;
            this.MyGroupViewData.Text = StringLookup.StringPool.GetString2(786684);
            this.MyGroupViewData.Word = StringLookup.StringPool.GetString2(786684);
            // 
            // obdavoSplitContainer1
            // 
            this.obdavoSplitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoSplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.obdavoSplitContainer1.Location = new System.Drawing.Point(3, 13);
            this.obdavoSplitContainer1.Name = StringLookup.StringPool.GetString2(5028);
            // 
            // obdavoSplitContainer1.Panel1
            // 
            this.obdavoSplitContainer1.Panel1.Controls.Add(this.menuTree);
            this.obdavoSplitContainer1.Panel1.Controls.Add(this.TabsTreeViewLabel);
            this.obdavoSplitContainer1.Panel1Word = "";
            // 
            // obdavoSplitContainer1.Panel2
            // 
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.ribbonTree);
            this.obdavoSplitContainer1.Panel2.Controls.Add(this.CRMTagsTreeViewLabel);
            this.obdavoSplitContainer1.Panel2Word = "";
            this.obdavoSplitContainer1.Size = new System.Drawing.Size(600, 406);
            this.obdavoSplitContainer1.SplitterDistance = 290;
            this.obdavoSplitContainer1.TabIndex = 2;
            // 
            // menuTree
            // 
            this.menuTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.menuTree.CheckBoxes = true;
            this.menuTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuTree.ImageIndex = 0;
            this.menuTree.Location = new System.Drawing.Point(0, 27);
            this.menuTree.Name = StringLookup.StringPool.GetString2(49908);
            this.menuTree.SelectedImageIndex = 0;
            this.menuTree.Size = new System.Drawing.Size(290, 379);
            this.menuTree.TabIndex = 1;
            // 
            // TabsTreeViewLabel
            // 
            this.TabsTreeViewLabel.AutoSize = false;
            this.TabsTreeViewLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabsTreeViewLabel.Id = StringLookup.StringPool.GetString2(786732);
            this.TabsTreeViewLabel.Location = new System.Drawing.Point(0, 0);
            this.TabsTreeViewLabel.Name = StringLookup.StringPool.GetString2(3590);
            this.TabsTreeViewLabel.Size = new System.Drawing.Size(290, 27);
            this.TabsTreeViewLabel.TabIndex = 0;
            this.TabsTreeViewLabel.Text = StringLookup.StringPool.GetString2(36746);
            this.TabsTreeViewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TabsTreeViewLabel.Word = StringLookup.StringPool.GetString2(36746);
            // 
            // ribbonTree
            // 
            this.ribbonTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ribbonTree.CheckBoxes = true;
            this.ribbonTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonTree.ImageIndex = 0;
            this.ribbonTree.Location = new System.Drawing.Point(0, 27);
            this.ribbonTree.Name = StringLookup.StringPool.GetString2(50000);
            this.ribbonTree.SelectedImageIndex = 0;
            this.ribbonTree.Size = new System.Drawing.Size(306, 379);
            this.ribbonTree.TabIndex = 3;
            // 
            // CRMTagsTreeViewLabel
            // 
            this.CRMTagsTreeViewLabel.AutoSize = false;
            this.CRMTagsTreeViewLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CRMTagsTreeViewLabel.Id = StringLookup.StringPool.GetString2(786808);
            this.CRMTagsTreeViewLabel.Location = new System.Drawing.Point(0, 0);
            this.CRMTagsTreeViewLabel.Name = StringLookup.StringPool.GetString2(44392);
            this.CRMTagsTreeViewLabel.Size = new System.Drawing.Size(306, 27);
            this.CRMTagsTreeViewLabel.TabIndex = 2;
            this.CRMTagsTreeViewLabel.Text = StringLookup.StringPool.GetString2(50092);
            this.CRMTagsTreeViewLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CRMTagsTreeViewLabel.Word = StringLookup.StringPool.GetString2(50092);
            // 
            // obdavoSeparator2
            // 
            this.obdavoSeparator2.Id = StringLookup.StringPool.GetString2(786884);
            this.obdavoSeparator2.Location = new System.Drawing.Point(2, 39);
            this.obdavoSeparator2.Name = StringLookup.StringPool.GetString2(51970);
            this.obdavoSeparator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator2.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator2.TabIndex = 2;
            // 
            // MyBarDetails
            // 
            this.MyBarDetails.Id = StringLookup.StringPool.GetString2(786960);
            this.MyBarDetails.Location = new System.Drawing.Point(2, 46);
            this.MyBarDetails.MyGroupBox = this.MyGroupBoxDetails;
            this.MyBarDetails.Name = StringLookup.StringPool.GetString2(173846);
            this.MyBarDetails.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarDetails.Size = new System.Drawing.Size(111, 28);
            this.MyBarDetails.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(173876)))))});
            this.MyBarDetails.TabIndex = 3;
            this.MyBarDetails.Text = StringLookup.StringPool.GetString2(173846);
            this.MyBarDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarDetails.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarDetails.Word = StringLookup.StringPool.GetString2(51684);
            // 
            // MyGroupBoxDetails
            // 
            this.MyGroupBoxDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupBoxDetails.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupBoxDetails.Controls.Add(this.reportAuthGrid);
            this.MyGroupBoxDetails.Location = new System.Drawing.Point(132, 75);
            this.MyGroupBoxDetails.Name = StringLookup.StringPool.GetString2(52070);
            this.MyGroupBoxDetails.ReplasmentLabel = "";
            this.MyGroupBoxDetails.Size = new System.Drawing.Size(606, 422);
            this.MyGroupBoxDetails.TabIndex = 16;
            this.MyGroupBoxDetails.TabStop = false;
            this.MyGroupBoxDetails.Text = StringLookup.StringPool.GetString2(51684);
            this.MyGroupBoxDetails.Visible = false;
            this.MyGroupBoxDetails.Word = StringLookup.StringPool.GetString2(51684);
            // 
            // reportAuthGrid
            // 
            this.reportAuthGrid.AllowAddRows = false;
            this.reportAuthGrid.AllowDeleteRow = false;
            this.reportAuthGrid.AllowPasteData = true;
            this.reportAuthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.reportAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.reportAuthGrid.AutoFillColumnSize = false;
            this.reportAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.reportAuthGrid.AutoLoadFormData = true;
            this.reportAuthGrid.AutoRecalc = true;
            this.reportAuthGrid.AutoSaveWithForm = true;
            this.reportAuthGrid.CurrentID = "";
            this.reportAuthGrid.DefaultCol.CellStyle = this.GColPermissionType;
            this.reportAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_1;
            this.reportAuthGrid.EntersColumns = new string[0];
            this.reportAuthGrid.FieldsToFill = "";
            this.reportAuthGrid.FieldToReturn = "";
            this.reportAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.reportAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.reportAuthGrid.Header.Height = 20;
            this.reportAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.reportAuthGrid.IsNeeded = false;
            this.reportAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.reportAuthGrid.LoadFromSource = "";
            this.reportAuthGrid.Location = new System.Drawing.Point(3, 16);
            this.reportAuthGrid.MainField = "";
            this.reportAuthGrid.MainTable = "";
            this.reportAuthGrid.Name = StringLookup.StringPool.GetString2(787036);
            this.reportAuthGrid.OrderByColumn = "";
            this.reportAuthGrid.ReadOnly = false;
            this.reportAuthGrid.RecalcCol1 = false;
            this.reportAuthGrid.ReCalcMyForm = false;
            this.reportAuthGrid.RowHieght = 16;
            this.reportAuthGrid.RowsCount = 0;
            this.reportAuthGrid.RowTextCol.CellStyle = this.GColAllow;
            this.reportAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(525068);
            this.reportAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.reportAuthGrid.ShowControlsInAllCells = false;
            this.reportAuthGrid.Size = new System.Drawing.Size(600, 403);
            this.reportAuthGrid.StaySorted = true;
            this.reportAuthGrid.TabIndex = 1;
            this.reportAuthGrid.TreeCol = null;
            this.reportAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.reportAuthGrid.UseProgramStyle = true;
            this.reportAuthGrid.UseUltraColors = true;
            this.reportAuthGrid.Word = "";
            // 
            // obdavoSeparator9
            // 
            this.obdavoSeparator9.Id = StringLookup.StringPool.GetString2(787054);
            this.obdavoSeparator9.Location = new System.Drawing.Point(2, 76);
            this.obdavoSeparator9.Name = StringLookup.StringPool.GetString2(154730);
            this.obdavoSeparator9.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator9.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator9.TabIndex = 4;
            // 
            // MyBarUsers
            // 
            this.MyBarUsers.Id = StringLookup.StringPool.GetString2(787130);
            this.MyBarUsers.Location = new System.Drawing.Point(2, 83);
            this.MyBarUsers.MyGroupBox = this.MyGroupUsers;
            this.MyBarUsers.Name = StringLookup.StringPool.GetString2(224876);
            this.MyBarUsers.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarUsers.Size = new System.Drawing.Size(111, 28);
            this.MyBarUsers.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(224906)))))});
            this.MyBarUsers.TabIndex = 5;
            this.MyBarUsers.Text = StringLookup.StringPool.GetString2(224876);
            this.MyBarUsers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarUsers.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarUsers.Word = StringLookup.StringPool.GetString2(3164);
            // 
            // MyGroupUsers
            // 
            this.MyGroupUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupUsers.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupUsers.Controls.Add(this.formAuthGrid);
            this.MyGroupUsers.Location = new System.Drawing.Point(132, 75);
            this.MyGroupUsers.Name = StringLookup.StringPool.GetString2(787206);
            this.MyGroupUsers.ReplasmentLabel = "";
            this.MyGroupUsers.Size = new System.Drawing.Size(606, 422);
            this.MyGroupUsers.TabIndex = 17;
            this.MyGroupUsers.TabStop = false;
            this.MyGroupUsers.Text = StringLookup.StringPool.GetString2(3164);
            this.MyGroupUsers.Visible = false;
            this.MyGroupUsers.Word = StringLookup.StringPool.GetString2(3164);
            // 
            // formAuthGrid
            // 
            this.formAuthGrid.AllowAddRows = false;
            this.formAuthGrid.AllowDeleteRow = false;
            this.formAuthGrid.AllowPasteData = true;
            this.formAuthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.formAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.formAuthGrid.AutoFillColumnSize = false;
            this.formAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.formAuthGrid.AutoLoadFormData = true;
            this.formAuthGrid.AutoRecalc = true;
            this.formAuthGrid.AutoSaveWithForm = true;
            this.formAuthGrid.CurrentID = "";
            this.formAuthGrid.DefaultCol.CellStyle = this.GColPermissionType;
            this.formAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_1;
            this.formAuthGrid.EntersColumns = new string[0];
            this.formAuthGrid.FieldsToFill = "";
            this.formAuthGrid.FieldToReturn = "";
            this.formAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.formAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.formAuthGrid.Header.Height = 20;
            this.formAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.formAuthGrid.IsNeeded = false;
            this.formAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.formAuthGrid.LoadFromSource = "";
            this.formAuthGrid.Location = new System.Drawing.Point(3, 16);
            this.formAuthGrid.MainField = "";
            this.formAuthGrid.MainTable = "";
            this.formAuthGrid.Name = StringLookup.StringPool.GetString2(787228);
            this.formAuthGrid.OrderByColumn = "";
            this.formAuthGrid.ReadOnly = false;
            this.formAuthGrid.RecalcCol1 = false;
            this.formAuthGrid.ReCalcMyForm = false;
            this.formAuthGrid.RowHieght = 16;
            this.formAuthGrid.RowsCount = 0;
            this.formAuthGrid.RowTextCol.CellStyle = this.GColAllow;
            this.formAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(525254);
            this.formAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.formAuthGrid.ShowControlsInAllCells = false;
            this.formAuthGrid.Size = new System.Drawing.Size(600, 403);
            this.formAuthGrid.StaySorted = true;
            this.formAuthGrid.TabIndex = 0;
            this.formAuthGrid.TreeCol = null;
            this.formAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.formAuthGrid.UseProgramStyle = true;
            this.formAuthGrid.UseUltraColors = true;
            this.formAuthGrid.Word = "";
            // 
            // obdavoSeparator3
            // 
            this.obdavoSeparator3.Id = StringLookup.StringPool.GetString2(787250);
            this.obdavoSeparator3.Location = new System.Drawing.Point(2, 113);
            this.obdavoSeparator3.Name = StringLookup.StringPool.GetString2(51774);
            this.obdavoSeparator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator3.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator3.TabIndex = 6;
            // 
            // MyBarSales
            // 
            this.MyBarSales.Id = StringLookup.StringPool.GetString2(787326);
            this.MyBarSales.Location = new System.Drawing.Point(2, 120);
            this.MyBarSales.MyGroupBox = this.MyGroupSales;
            this.MyBarSales.Name = StringLookup.StringPool.GetString2(151182);
            this.MyBarSales.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarSales.Size = new System.Drawing.Size(111, 28);
            this.MyBarSales.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(229690)))))});
            this.MyBarSales.TabIndex = 9;
            this.MyBarSales.Text = StringLookup.StringPool.GetString2(151182);
            this.MyBarSales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarSales.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarSales.Word = StringLookup.StringPool.GetString2(3222);
            // 
            // MyGroupSales
            // 
            this.MyGroupSales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupSales.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupSales.Controls.Add(this.obdavoSplitContainer2);
            this.MyGroupSales.Location = new System.Drawing.Point(132, 75);
            this.MyGroupSales.Name = StringLookup.StringPool.GetString2(525442);
            this.MyGroupSales.ReplasmentLabel = "";
            this.MyGroupSales.Size = new System.Drawing.Size(606, 422);
            this.MyGroupSales.TabIndex = 15;
            this.MyGroupSales.TabStop = false;
            this.MyGroupSales.Text = StringLookup.StringPool.GetString2(3222);
            this.MyGroupSales.Visible = false;
            this.MyGroupSales.Word = StringLookup.StringPool.GetString2(3222);
            // 
            // obdavoSplitContainer2
            // 
            this.obdavoSplitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoSplitContainer2.BackColor = System.Drawing.Color.Transparent;
            this.obdavoSplitContainer2.Location = new System.Drawing.Point(3, 16);
            this.obdavoSplitContainer2.Name = StringLookup.StringPool.GetString2(238684);
            this.obdavoSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // obdavoSplitContainer2.Panel1
            // 
            this.obdavoSplitContainer2.Panel1.Controls.Add(this.secondaryAuthGrid);
            this.obdavoSplitContainer2.Panel1.Controls.Add(this.SalesModelSecLabel);
            this.obdavoSplitContainer2.Panel1Word = "";
            // 
            // obdavoSplitContainer2.Panel2
            // 
            this.obdavoSplitContainer2.Panel2.Controls.Add(this.adminAuthGrid);
            this.obdavoSplitContainer2.Panel2.Controls.Add(this.SalesManSecLabel);
            this.obdavoSplitContainer2.Panel2Word = "";
            this.obdavoSplitContainer2.Size = new System.Drawing.Size(600, 403);
            this.obdavoSplitContainer2.SplitterDistance = 261;
            this.obdavoSplitContainer2.TabIndex = 6;
            // 
            // secondaryAuthGrid
            // 
            this.secondaryAuthGrid.AllowAddRows = false;
            this.secondaryAuthGrid.AllowDeleteRow = false;
            this.secondaryAuthGrid.AllowPasteData = true;
            this.secondaryAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.secondaryAuthGrid.AutoFillColumnSize = false;
            this.secondaryAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.secondaryAuthGrid.AutoLoadFormData = true;
            this.secondaryAuthGrid.AutoRecalc = true;
            this.secondaryAuthGrid.AutoSaveWithForm = true;
            this.secondaryAuthGrid.CurrentID = "";
            this.secondaryAuthGrid.DefaultCol.CellStyle = this.GColPermissionType;
            this.secondaryAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_1;
            this.secondaryAuthGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondaryAuthGrid.EntersColumns = new string[0];
            this.secondaryAuthGrid.FieldsToFill = "";
            this.secondaryAuthGrid.FieldToReturn = "";
            this.secondaryAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.secondaryAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.secondaryAuthGrid.Header.Height = 20;
            this.secondaryAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.secondaryAuthGrid.IsNeeded = false;
            this.secondaryAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.secondaryAuthGrid.LoadFromSource = "";
            this.secondaryAuthGrid.Location = new System.Drawing.Point(0, 18);
            this.secondaryAuthGrid.MainField = "";
            this.secondaryAuthGrid.MainTable = "";
            this.secondaryAuthGrid.Name = StringLookup.StringPool.GetString2(787402);
            this.secondaryAuthGrid.OrderByColumn = "";
            this.secondaryAuthGrid.ReadOnly = false;
            this.secondaryAuthGrid.RecalcCol1 = false;
            this.secondaryAuthGrid.ReCalcMyForm = false;
            this.secondaryAuthGrid.RowHieght = 16;
            this.secondaryAuthGrid.RowsCount = 0;
            this.secondaryAuthGrid.RowTextCol.CellStyle = this.GColAllow;
            this.secondaryAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(525460);
            this.secondaryAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.secondaryAuthGrid.ShowControlsInAllCells = false;
            this.secondaryAuthGrid.Size = new System.Drawing.Size(600, 243);
            this.secondaryAuthGrid.StaySorted = true;
            this.secondaryAuthGrid.TabIndex = 2;
            this.secondaryAuthGrid.TreeCol = null;
            this.secondaryAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.secondaryAuthGrid.UseProgramStyle = true;
            this.secondaryAuthGrid.UseUltraColors = true;
            this.secondaryAuthGrid.Word = "";
            // 
            // SalesModelSecLabel
            // 
            this.SalesModelSecLabel.AutoSize = false;
            this.SalesModelSecLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SalesModelSecLabel.Id = StringLookup.StringPool.GetString2(787420);
            this.SalesModelSecLabel.Location = new System.Drawing.Point(0, 0);
            this.SalesModelSecLabel.Name = StringLookup.StringPool.GetString2(54748);
            this.SalesModelSecLabel.Size = new System.Drawing.Size(600, 18);
            this.SalesModelSecLabel.TabIndex = 3;
            this.SalesModelSecLabel.Text = StringLookup.StringPool.GetString2(3222);
            this.SalesModelSecLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SalesModelSecLabel.Word = StringLookup.StringPool.GetString2(3222);
            // 
            // adminAuthGrid
            // 
            this.adminAuthGrid.AllowAddRows = false;
            this.adminAuthGrid.AllowDeleteRow = false;
            this.adminAuthGrid.AllowPasteData = true;
            this.adminAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.adminAuthGrid.AutoFillColumnSize = false;
            this.adminAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.adminAuthGrid.AutoLoadFormData = true;
            this.adminAuthGrid.AutoRecalc = true;
            this.adminAuthGrid.AutoSaveWithForm = true;
            this.adminAuthGrid.CurrentID = "";
            this.adminAuthGrid.DefaultCol.CellStyle = this.GColPermissionType;
            this.adminAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_1;
            this.adminAuthGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adminAuthGrid.EntersColumns = new string[0];
            this.adminAuthGrid.FieldsToFill = "";
            this.adminAuthGrid.FieldToReturn = "";
            this.adminAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.adminAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.adminAuthGrid.Header.Height = 20;
            this.adminAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.adminAuthGrid.IsNeeded = false;
            this.adminAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.adminAuthGrid.LoadFromSource = "";
            this.adminAuthGrid.Location = new System.Drawing.Point(0, 18);
            this.adminAuthGrid.MainField = "";
            this.adminAuthGrid.MainTable = "";
            this.adminAuthGrid.Name = StringLookup.StringPool.GetString2(787496);
            this.adminAuthGrid.OrderByColumn = "";
            this.adminAuthGrid.ReadOnly = false;
            this.adminAuthGrid.RecalcCol1 = false;
            this.adminAuthGrid.ReCalcMyForm = false;
            this.adminAuthGrid.RowHieght = 16;
            this.adminAuthGrid.RowsCount = 0;
            this.adminAuthGrid.RowTextCol.CellStyle = this.GColAllow;
            this.adminAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(525460);
            this.adminAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.adminAuthGrid.ShowControlsInAllCells = false;
            this.adminAuthGrid.Size = new System.Drawing.Size(600, 120);
            this.adminAuthGrid.StaySorted = true;
            this.adminAuthGrid.TabIndex = 4;
            this.adminAuthGrid.TreeCol = null;
            this.adminAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.adminAuthGrid.UseProgramStyle = true;
            this.adminAuthGrid.UseUltraColors = true;
            this.adminAuthGrid.Word = "";
            // 
            // SalesManSecLabel
            // 
            this.SalesManSecLabel.AutoSize = false;
            this.SalesManSecLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SalesManSecLabel.Id = StringLookup.StringPool.GetString2(787510);
            this.SalesManSecLabel.Location = new System.Drawing.Point(0, 0);
            this.SalesManSecLabel.Name = StringLookup.StringPool.GetString2(787586);
            this.SalesManSecLabel.Size = new System.Drawing.Size(600, 18);
            this.SalesManSecLabel.TabIndex = 5;
            this.SalesManSecLabel.Text = StringLookup.StringPool.GetString2(787620);
            this.SalesManSecLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SalesManSecLabel.Word = StringLookup.StringPool.GetString2(787620);
            // 
            // obdavoSeparator8
            // 
            this.obdavoSeparator8.Id = StringLookup.StringPool.GetString2(787654);
            this.obdavoSeparator8.Location = new System.Drawing.Point(2, 150);
            this.obdavoSeparator8.Name = StringLookup.StringPool.GetString2(230734);
            this.obdavoSeparator8.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator8.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator8.TabIndex = 10;
            // 
            // MyBarGroups
            // 
            this.MyBarGroups.Id = StringLookup.StringPool.GetString2(787730);
            this.MyBarGroups.Location = new System.Drawing.Point(2, 157);
            this.MyBarGroups.MyGroupBox = this.MyGroupGroups;
            this.MyBarGroups.Name = StringLookup.StringPool.GetString2(232520);
            this.MyBarGroups.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarGroups.Size = new System.Drawing.Size(111, 28);
            this.MyBarGroups.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(787806)))))});
            this.MyBarGroups.TabIndex = 15;
            this.MyBarGroups.Text = StringLookup.StringPool.GetString2(232520);
            this.MyBarGroups.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarGroups.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarGroups.Word = StringLookup.StringPool.GetString2(473434);
            // 
            // MyGroupGroups
            // 
            this.MyGroupGroups.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupGroups.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupGroups.Controls.Add(this.ribbonAuthGrid);
            this.MyGroupGroups.Location = new System.Drawing.Point(132, 75);
            this.MyGroupGroups.Name = StringLookup.StringPool.GetString2(787880);
            this.MyGroupGroups.ReplasmentLabel = "";
            this.MyGroupGroups.Size = new System.Drawing.Size(606, 422);
            this.MyGroupGroups.TabIndex = 20;
            this.MyGroupGroups.TabStop = false;
            this.MyGroupGroups.Text = StringLookup.StringPool.GetString2(473434);
            this.MyGroupGroups.Visible = false;
            this.MyGroupGroups.Word = StringLookup.StringPool.GetString2(473434);
            // 
            // ribbonAuthGrid
            // 
            this.ribbonAuthGrid.AllowAddRows = false;
            this.ribbonAuthGrid.AllowDeleteRow = false;
            this.ribbonAuthGrid.AllowPasteData = true;
            this.ribbonAuthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.ribbonAuthGrid.AutoFillColumnSize = false;
            this.ribbonAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.ribbonAuthGrid.AutoLoadFormData = true;
            this.ribbonAuthGrid.AutoRecalc = true;
            this.ribbonAuthGrid.AutoSaveWithForm = true;
            this.ribbonAuthGrid.CurrentID = "";
            this.ribbonAuthGrid.DefaultCol.CellStyle = this.GColPermissionType;
            this.ribbonAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_1;
            this.ribbonAuthGrid.EntersColumns = new string[0];
            this.ribbonAuthGrid.FieldsToFill = "";
            this.ribbonAuthGrid.FieldToReturn = "";
            this.ribbonAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.ribbonAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ribbonAuthGrid.Header.Height = 20;
            this.ribbonAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.ribbonAuthGrid.IsNeeded = false;
            this.ribbonAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.ribbonAuthGrid.LoadFromSource = "";
            this.ribbonAuthGrid.Location = new System.Drawing.Point(3, 16);
            this.ribbonAuthGrid.MainField = "";
            this.ribbonAuthGrid.MainTable = "";
            this.ribbonAuthGrid.Name = StringLookup.StringPool.GetString2(787920);
            this.ribbonAuthGrid.OrderByColumn = "";
            this.ribbonAuthGrid.ReadOnly = false;
            this.ribbonAuthGrid.RecalcCol1 = false;
            this.ribbonAuthGrid.ReCalcMyForm = false;
            this.ribbonAuthGrid.RowHieght = 16;
            this.ribbonAuthGrid.RowsCount = 0;
            this.ribbonAuthGrid.RowTextCol.CellStyle = this.GColAllow;
            this.ribbonAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(525708);
            this.ribbonAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.ribbonAuthGrid.ShowControlsInAllCells = false;
            this.ribbonAuthGrid.Size = new System.Drawing.Size(600, 403);
            this.ribbonAuthGrid.StaySorted = true;
            this.ribbonAuthGrid.TabIndex = 0;
            this.ribbonAuthGrid.TreeCol = null;
            this.ribbonAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.ribbonAuthGrid.UseProgramStyle = true;
            this.ribbonAuthGrid.UseUltraColors = true;
            this.ribbonAuthGrid.Word = "";
            // 
            // obdavoSeparator4
            // 
            this.obdavoSeparator4.Id = StringLookup.StringPool.GetString2(787958);
            this.obdavoSeparator4.Location = new System.Drawing.Point(2, 187);
            this.obdavoSeparator4.Name = StringLookup.StringPool.GetString2(232420);
            this.obdavoSeparator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator4.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator4.TabIndex = 16;
            // 
            // MyBarDocuments
            // 
            this.MyBarDocuments.Id = StringLookup.StringPool.GetString2(788034);
            this.MyBarDocuments.Location = new System.Drawing.Point(2, 194);
            this.MyBarDocuments.MyGroupBox = this.MyGroupDocuments;
            this.MyBarDocuments.Name = StringLookup.StringPool.GetString2(152524);
            this.MyBarDocuments.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarDocuments.Size = new System.Drawing.Size(111, 28);
            this.MyBarDocuments.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(532032)))))});
            this.MyBarDocuments.TabIndex = 11;
            this.MyBarDocuments.Text = StringLookup.StringPool.GetString2(152524);
            this.MyBarDocuments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarDocuments.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarDocuments.Word = StringLookup.StringPool.GetString2(22718);
            // 
            // MyGroupDocuments
            // 
            this.MyGroupDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupDocuments.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupDocuments.Controls.Add(this.menuAuthGrid);
            this.MyGroupDocuments.Location = new System.Drawing.Point(132, 75);
            this.MyGroupDocuments.Name = StringLookup.StringPool.GetString2(321600);
            this.MyGroupDocuments.ReplasmentLabel = "";
            this.MyGroupDocuments.Size = new System.Drawing.Size(606, 422);
            this.MyGroupDocuments.TabIndex = 18;
            this.MyGroupDocuments.TabStop = false;
            this.MyGroupDocuments.Text = StringLookup.StringPool.GetString2(257348);
            this.MyGroupDocuments.Visible = false;
            this.MyGroupDocuments.Word = StringLookup.StringPool.GetString2(257348);
            // 
            // menuAuthGrid
            // 
            this.menuAuthGrid.AllowAddRows = false;
            this.menuAuthGrid.AllowDeleteRow = false;
            this.menuAuthGrid.AllowPasteData = true;
            this.menuAuthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.menuAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.menuAuthGrid.AutoFillColumnSize = false;
            this.menuAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.menuAuthGrid.AutoLoadFormData = true;
            this.menuAuthGrid.AutoRecalc = true;
            this.menuAuthGrid.AutoSaveWithForm = true;
            this.menuAuthGrid.CurrentID = "";
            this.menuAuthGrid.DefaultCol.CellStyle = this.GColHidden;
            this.menuAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_2;
            this.menuAuthGrid.EntersColumns = new string[0];
            this.menuAuthGrid.FieldsToFill = "";
            this.menuAuthGrid.FieldToReturn = "";
            this.menuAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.menuAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.menuAuthGrid.Header.Height = 20;
            this.menuAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.menuAuthGrid.IsNeeded = false;
            this.menuAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.menuAuthGrid.LoadFromSource = "";
            this.menuAuthGrid.Location = new System.Drawing.Point(3, 16);
            this.menuAuthGrid.MainField = "";
            this.menuAuthGrid.MainTable = StringLookup.StringPool.GetString2(788110);
            this.menuAuthGrid.Name = StringLookup.StringPool.GetString2(788126);
            this.menuAuthGrid.OrderByColumn = "";
            this.menuAuthGrid.ReadOnly = false;
            this.menuAuthGrid.RecalcCol1 = false;
            this.menuAuthGrid.ReCalcMyForm = false;
            this.menuAuthGrid.RowHieght = 16;
            this.menuAuthGrid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1});
            this.menuAuthGrid.RowsCount = 0;
            this.menuAuthGrid.RowTextCol.CellStyle = this.DocColWind;
            this.menuAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(525900);
            this.menuAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.menuAuthGrid.ShowControlsInAllCells = false;
            this.menuAuthGrid.Size = new System.Drawing.Size(600, 403);
            this.menuAuthGrid.StaySorted = true;
            this.menuAuthGrid.TabIndex = 0;
            this.menuAuthGrid.TreeCol = null;
            this.menuAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.menuAuthGrid.UseProgramStyle = true;
            this.menuAuthGrid.UseUltraColors = true;
            this.menuAuthGrid.Word = "";
            // 
            // obdavoSeparator5
            // 
            this.obdavoSeparator5.Id = StringLookup.StringPool.GetString2(788148);
            this.obdavoSeparator5.Location = new System.Drawing.Point(2, 224);
            this.obdavoSeparator5.Name = StringLookup.StringPool.GetString2(231544);
            this.obdavoSeparator5.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator5.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator5.TabIndex = 12;
            // 
            // MyBarFiles
            // 
            this.MyBarFiles.Id = StringLookup.StringPool.GetString2(788224);
            this.MyBarFiles.Location = new System.Drawing.Point(2, 231);
            this.MyBarFiles.MyGroupBox = this.MyGroupFiles;
            this.MyBarFiles.Name = StringLookup.StringPool.GetString2(231884);
            this.MyBarFiles.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarFiles.Size = new System.Drawing.Size(111, 28);
            this.MyBarFiles.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(231920)))))});
            this.MyBarFiles.TabIndex = 13;
            this.MyBarFiles.Text = StringLookup.StringPool.GetString2(231884);
            this.MyBarFiles.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarFiles.Word = StringLookup.StringPool.GetString2(224974);
            // 
            // MyGroupFiles
            // 
            this.MyGroupFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupFiles.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupFiles.Controls.Add(this.toolAuthGrid);
            this.MyGroupFiles.Location = new System.Drawing.Point(132, 75);
            this.MyGroupFiles.Name = StringLookup.StringPool.GetString2(224990);
            this.MyGroupFiles.ReplasmentLabel = "";
            this.MyGroupFiles.Size = new System.Drawing.Size(606, 422);
            this.MyGroupFiles.TabIndex = 19;
            this.MyGroupFiles.TabStop = false;
            this.MyGroupFiles.Text = StringLookup.StringPool.GetString2(3164);
            this.MyGroupFiles.Visible = false;
            this.MyGroupFiles.Word = StringLookup.StringPool.GetString2(3164);
            // 
            // toolAuthGrid
            // 
            this.toolAuthGrid.AllowAddRows = false;
            this.toolAuthGrid.AllowDeleteRow = false;
            this.toolAuthGrid.AllowPasteData = true;
            this.toolAuthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.toolAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.toolAuthGrid.AutoFillColumnSize = false;
            this.toolAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.toolAuthGrid.AutoLoadFormData = true;
            this.toolAuthGrid.AutoRecalc = true;
            this.toolAuthGrid.AutoSaveWithForm = true;
            this.toolAuthGrid.CurrentID = "";
            this.toolAuthGrid.DefaultCol.CellStyle = this.GColPermissionType;
            this.toolAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_1;
            this.toolAuthGrid.EntersColumns = new string[0];
            this.toolAuthGrid.FieldsToFill = "";
            this.toolAuthGrid.FieldToReturn = "";
            this.toolAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.toolAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.toolAuthGrid.Header.Height = 20;
            this.toolAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.toolAuthGrid.IsNeeded = false;
            this.toolAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.toolAuthGrid.LoadFromSource = "";
            this.toolAuthGrid.Location = new System.Drawing.Point(3, 16);
            this.toolAuthGrid.MainField = "";
            this.toolAuthGrid.MainTable = "";
            this.toolAuthGrid.Name = StringLookup.StringPool.GetString2(788300);
            this.toolAuthGrid.OrderByColumn = "";
            this.toolAuthGrid.ReadOnly = false;
            this.toolAuthGrid.RecalcCol1 = false;
            this.toolAuthGrid.ReCalcMyForm = false;
            this.toolAuthGrid.RowHieght = 16;
            this.toolAuthGrid.RowsCount = 0;
            this.toolAuthGrid.RowTextCol.CellStyle = this.GColAllow;
            this.toolAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(526110);
            this.toolAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.toolAuthGrid.ShowControlsInAllCells = false;
            this.toolAuthGrid.Size = new System.Drawing.Size(600, 403);
            this.toolAuthGrid.StaySorted = true;
            this.toolAuthGrid.TabIndex = 0;
            this.toolAuthGrid.TreeCol = null;
            this.toolAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.toolAuthGrid.UseProgramStyle = true;
            this.toolAuthGrid.UseUltraColors = true;
            this.toolAuthGrid.Word = "";
            // 
            // obdavoSeparator6
            // 
            this.obdavoSeparator6.Id = StringLookup.StringPool.GetString2(788320);
            this.obdavoSeparator6.Location = new System.Drawing.Point(2, 261);
            this.obdavoSeparator6.Name = StringLookup.StringPool.GetString2(231784);
            this.obdavoSeparator6.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator6.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator6.TabIndex = 14;
            // 
            // MyBarFSK
            // 
            this.MyBarFSK.Id = StringLookup.StringPool.GetString2(788396);
            this.MyBarFSK.Location = new System.Drawing.Point(2, 268);
            this.MyBarFSK.MyGroupBox = this.MyGroupFSK;
            this.MyBarFSK.Name = StringLookup.StringPool.GetString2(151370);
            this.MyBarFSK.ReplasmentLabel = StringLookup.StringPool.GetString2(51368);
            this.MyBarFSK.Size = new System.Drawing.Size(111, 28);
            this.MyBarFSK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringLookup.StringPool.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringLookup.StringPool.GetString2(174258)))))});
            this.MyBarFSK.TabIndex = 7;
            this.MyBarFSK.Text = StringLookup.StringPool.GetString2(151370);
            this.MyBarFSK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MyBarFSK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.MyBarFSK.Word = StringLookup.StringPool.GetString2(257348);
            // 
            // MyGroupFSK
            // 
            this.MyGroupFSK.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.MyGroupFSK.BackColor = System.Drawing.Color.Transparent;
            this.MyGroupFSK.Controls.Add(this.groupAuthGrid);
            this.MyGroupFSK.Location = new System.Drawing.Point(132, 75);
            this.MyGroupFSK.Name = StringLookup.StringPool.GetString2(788472);
            this.MyGroupFSK.ReplasmentLabel = "";
            this.MyGroupFSK.Size = new System.Drawing.Size(606, 422);
            this.MyGroupFSK.TabIndex = 14;
            this.MyGroupFSK.TabStop = false;
            this.MyGroupFSK.Text = StringLookup.StringPool.GetString2(257348);
            this.MyGroupFSK.Visible = false;
            this.MyGroupFSK.Word = StringLookup.StringPool.GetString2(257348);
            // 
            // groupAuthGrid
            // 
            this.groupAuthGrid.AllowAddRows = false;
            this.groupAuthGrid.AllowDeleteRow = false;
            this.groupAuthGrid.AllowPasteData = true;
            this.groupAuthGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupAuthGrid.AuthGuide = StringLookup.StringPool.GetString2(6330);
            this.groupAuthGrid.AutoFillColumnSize = false;
            this.groupAuthGrid.AutoHeightRowMode = TenTec.Windows.iGridLib.iGAutoHeightRowMode.Hierarchical;
            this.groupAuthGrid.AutoLoadFormData = true;
            this.groupAuthGrid.AutoRecalc = true;
            this.groupAuthGrid.AutoSaveWithForm = true;
            this.groupAuthGrid.CurrentID = "";
            this.groupAuthGrid.DefaultCol.CellStyle = this.GColHidden;
            this.groupAuthGrid.DefaultCol.ColHdrStyle = this.mCol1_GGridColumn1_2;
            this.groupAuthGrid.EntersColumns = new string[0];
            this.groupAuthGrid.FieldsToFill = "";
            this.groupAuthGrid.FieldToReturn = "";
            this.groupAuthGrid.Font = new System.Drawing.Font(StringLookup.StringPool.GetString2(1246), 8.5F);
            this.groupAuthGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.groupAuthGrid.Header.Height = 20;
            this.groupAuthGrid.IDField = StringLookup.StringPool.GetString2(5704);
            this.groupAuthGrid.IsNeeded = false;
            this.groupAuthGrid.KeyField = StringLookup.StringPool.GetString2(18150);
            this.groupAuthGrid.LoadFromSource = "";
            this.groupAuthGrid.Location = new System.Drawing.Point(3, 16);
            this.groupAuthGrid.MainField = "";
            this.groupAuthGrid.MainTable = StringLookup.StringPool.GetString2(788110);
            this.groupAuthGrid.Name = StringLookup.StringPool.GetString2(788508);
            this.groupAuthGrid.OrderByColumn = "";
            this.groupAuthGrid.ReadOnly = false;
            this.groupAuthGrid.RecalcCol1 = false;
            this.groupAuthGrid.ReCalcMyForm = false;
            this.groupAuthGrid.RowHieght = 16;
            this.groupAuthGrid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern2}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern2});
            this.groupAuthGrid.RowsCount = 0;
            this.groupAuthGrid.RowTextCol.CellStyle = this.DocColWind;
            this.groupAuthGrid.SaveInTable = StringLookup.StringPool.GetString2(526336);
            this.groupAuthGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.groupAuthGrid.ShowControlsInAllCells = false;
            this.groupAuthGrid.Size = new System.Drawing.Size(600, 403);
            this.groupAuthGrid.StaySorted = true;
            this.groupAuthGrid.TabIndex = 0;
            this.groupAuthGrid.TreeCol = null;
            this.groupAuthGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.groupAuthGrid.UseProgramStyle = true;
            this.groupAuthGrid.UseUltraColors = true;
            this.groupAuthGrid.Word = "";
            // 
            // obdavoSeparator7
            // 
            this.obdavoSeparator7.Id = StringLookup.StringPool.GetString2(788544);
            this.obdavoSeparator7.Location = new System.Drawing.Point(2, 298);
            this.obdavoSeparator7.Name = StringLookup.StringPool.GetString2(151082);
            this.obdavoSeparator7.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.obdavoSeparator7.Size = new System.Drawing.Size(111, 5);
            this.obdavoSeparator7.TabIndex = 8;
            // 
            // txtMainName
            // 
            this.txtMainName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMainName.CaptionLenght = 18;
            this.txtMainName.CaptionWidth = 125;
            this.txtMainName.Id = StringLookup.StringPool.GetString2(788620);
            this.txtMainName.IsNeeded = true;
            this.txtMainName.IsUnique = true;
            this.txtMainName.LabelText = StringLookup.StringPool.GetString2(171806);
            this.txtMainName.Location = new System.Drawing.Point(9, 52);
            this.txtMainName.MaximumSize = new System.Drawing.Size(347, 21);
            this.txtMainName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtMainName.Name = StringLookup.StringPool.GetString2(156646);
            this.txtMainName.PassChar = '\0';
            this.txtMainName.RelatedLabel = null;
            this.txtMainName.SaveInField = StringLookup.StringPool.GetString2(7012);
            this.txtMainName.Size = new System.Drawing.Size(347, 21);
            this.txtMainName.TabIndex = 12;
            this.txtMainName.TextEditorWidth = 230;
            this.txtMainName.Value = "";
            this.txtMainName.Word = StringLookup.StringPool.GetString2(381032);
            // 
            // txtOldName
            // 
            this.txtOldName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOldName.CaptionLenght = 18;
            this.txtOldName.CaptionWidth = 125;
            this.txtOldName.Id = StringLookup.StringPool.GetString2(788696);
            this.txtOldName.IsNeeded = false;
            this.txtOldName.IsUnique = true;
            this.txtOldName.LabelText = StringLookup.StringPool.GetString2(171806);
            this.txtOldName.Location = new System.Drawing.Point(369, 52);
            this.txtOldName.MaximumSize = new System.Drawing.Size(347, 21);
            this.txtOldName.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtOldName.Name = StringLookup.StringPool.GetString2(215796);
            this.txtOldName.PassChar = '\0';
            this.txtOldName.RelatedLabel = null;
            this.txtOldName.SaveInField = StringLookup.StringPool.GetString2(52376);
            this.txtOldName.Size = new System.Drawing.Size(347, 21);
            this.txtOldName.TabIndex = 12;
            this.txtOldName.TextEditorWidth = 230;
            this.txtOldName.Value = "";
            this.txtOldName.Word = StringLookup.StringPool.GetString2(19254);
            // 
            // UsersGroupsAdministrationOLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 544);
            this.MyDataSource = StringLookup.StringPool.GetString2(52124);
            this.MySecurityType = SecurityType.ByAllow;
            this.Name = StringLookup.StringPool.GetString2(532336);
            this.Text = StringLookup.StringPool.GetString2(85870);
            this.Word = StringLookup.StringPool.GetString2(572738);
            this.Load += new System.EventHandler(this.HandleEmptyEvent);
            this.DataInsertSuccessfuly += new System.EventHandler(this.HandleSaveClick);
            this.RecordShown += new System.EventHandler(this.HandleFormLoad);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.HandleApplyClick);
            this.FormLoaded += new System.EventHandler(this.HandleFormLoaded);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.MyNavBar.ResumeLayout(false);
            this.MyNavBar.PerformLayout();
            this.MyGroupViewData.ResumeLayout(false);
            this.obdavoSplitContainer1.Panel1.ResumeLayout(false);
            this.obdavoSplitContainer1.Panel2.ResumeLayout(false);
            this.obdavoSplitContainer1.ResumeLayout(false);
            this.MyGroupBoxDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportAuthGrid)).EndInit();
            this.MyGroupUsers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.formAuthGrid)).EndInit();
            this.MyGroupSales.ResumeLayout(false);
            this.obdavoSplitContainer2.Panel1.ResumeLayout(false);
            this.obdavoSplitContainer2.Panel2.ResumeLayout(false);
            this.obdavoSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondaryAuthGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminAuthGrid)).EndInit();
            this.MyGroupGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonAuthGrid)).EndInit();
            this.MyGroupDocuments.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.menuAuthGrid)).EndInit();
            this.MyGroupFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolAuthGrid)).EndInit();
            this.MyGroupFSK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupAuthGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
