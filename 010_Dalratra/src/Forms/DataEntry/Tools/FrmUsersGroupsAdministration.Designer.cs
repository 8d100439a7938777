using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterData.ViewData.Tree;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.DalratraControls.XtrRibbon;
namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsersGroupsAdministration : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        internal Dalratra.Controls.Explorer.StyledCheckBoxes chkChoices;
        // The designer method and the fields it creates besides those of FrmUsersGroupsAdministration.cs, in their plainest
        // working form (no file of the tree held them); the handlers are wired to the events their names give.
        private bool isDataLoaded;
        private bool isInitializing;
        private bool haveFixedEndCell;
        private bool haveDecimal;
        private XtrButton applyButton;

        private void InitializeComponent()
        {
            this.typeCombo = new XtrDataCombo();
            this.userNameBox = new XtrDataText();
            this.searchFilter = new XtrSearchData();
            this.resultLimitNumber = new XtrDataNumber();
            this.resetPasswordCheckBox = new EnterCheckBoxData();
            this.separateCardsCheckBox = new EnterCheckBoxData();
            this.applyButton = new XtrButton();
            this.chkChoices = new StyledCheckBoxes();
            this.groupBoxOne = new ObdavoGroupBox();
            this.groupBoxTwo = new ObdavoGroupBox();
            this.groupBoxThree = new ObdavoGroupBox();
            this.generalSettingsGrid = new AthDataGridD();
            this.bondGrid = new AthDataGridD();
            this.groupGrid = new AthDataGridD();
            this.billGrid = new AthDataGridD();
            this.dataAccessGrid = new AthDataGridD();
            this.permissionsGrid = new AthDataGridD();
            this.dateGrid = new AthDataGridD();
            this.balanceGrid = new AthDataGridD();
            this.treeUsers = new CompleteTree();
            this.treeFunctions = new CompleteTree();
            this.treeRights = new CompleteTree();
            this.treeBranches = new CompleteTree();
            this.treeRoles = new CompleteTree();
            this.treeGroups = new CompleteTree();
            this.treeMenus = new CompleteTree();
            this.separableCardsTree = new CompleteTree();
            this.permissionsTree = new HjStyledTreeView();
            this.ribbonTabsTree = new HjStyledTreeView();
            this.groupBoxOne.SuspendLayout();
            this.groupBoxTwo.SuspendLayout();
            this.groupBoxThree.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeCombo
            // 
            this.typeCombo.Location = new System.Drawing.Point(10, 10);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Size = new System.Drawing.Size(250, 21);
            this.typeCombo.TabIndex = 0;
            // 
            // userNameBox
            // 
            this.userNameBox.Location = new System.Drawing.Point(270, 10);
            this.userNameBox.Name = "userNameBox";
            this.userNameBox.Size = new System.Drawing.Size(250, 21);
            this.userNameBox.TabIndex = 1;
            // 
            // searchFilter
            // 
            this.searchFilter.Location = new System.Drawing.Point(10, 37);
            this.searchFilter.Name = "searchFilter";
            this.searchFilter.Size = new System.Drawing.Size(250, 21);
            this.searchFilter.TabIndex = 2;
            // 
            // resultLimitNumber
            // 
            this.resultLimitNumber.Location = new System.Drawing.Point(270, 37);
            this.resultLimitNumber.Name = "resultLimitNumber";
            this.resultLimitNumber.Size = new System.Drawing.Size(250, 21);
            this.resultLimitNumber.TabIndex = 3;
            // 
            // resetPasswordCheckBox
            // 
            this.resetPasswordCheckBox.Location = new System.Drawing.Point(10, 64);
            this.resetPasswordCheckBox.Name = "resetPasswordCheckBox";
            this.resetPasswordCheckBox.Size = new System.Drawing.Size(250, 21);
            this.resetPasswordCheckBox.TabIndex = 4;
            // 
            // separateCardsCheckBox
            // 
            this.separateCardsCheckBox.Location = new System.Drawing.Point(270, 64);
            this.separateCardsCheckBox.Name = "separateCardsCheckBox";
            this.separateCardsCheckBox.Size = new System.Drawing.Size(250, 21);
            this.separateCardsCheckBox.TabIndex = 5;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(10, 91);
            this.applyButton.Name = "applyButton";
            this.applyButton.Size = new System.Drawing.Size(100, 23);
            this.applyButton.TabIndex = 6;
            // 
            // chkChoices
            // 
            this.chkChoices.Location = new System.Drawing.Point(270, 91);
            this.chkChoices.Name = "chkChoices";
            this.chkChoices.Size = new System.Drawing.Size(250, 60);
            this.chkChoices.TabIndex = 7;
            // 
            // groupBoxOne
            // 
            this.groupBoxOne.Controls.Add(this.generalSettingsGrid);
            this.groupBoxOne.Controls.Add(this.bondGrid);
            this.groupBoxOne.Controls.Add(this.groupGrid);
            this.groupBoxOne.Controls.Add(this.billGrid);
            this.groupBoxOne.Controls.Add(this.dataAccessGrid);
            this.groupBoxOne.Controls.Add(this.permissionsGrid);
            this.groupBoxOne.Controls.Add(this.dateGrid);
            this.groupBoxOne.Controls.Add(this.balanceGrid);
            this.groupBoxOne.Location = new System.Drawing.Point(10, 161);
            this.groupBoxOne.Name = "groupBoxOne";
            this.groupBoxOne.Size = new System.Drawing.Size(640, 330);
            this.groupBoxOne.TabIndex = 8;
            this.groupBoxOne.Visible = false;
            // 
            // generalSettingsGrid
            // 
            this.generalSettingsGrid.Location = new System.Drawing.Point(10, 20);
            this.generalSettingsGrid.Name = "generalSettingsGrid";
            this.generalSettingsGrid.Size = new System.Drawing.Size(305, 70);
            this.generalSettingsGrid.TabIndex = 0;
            // 
            // bondGrid
            // 
            this.bondGrid.Location = new System.Drawing.Point(325, 20);
            this.bondGrid.Name = "bondGrid";
            this.bondGrid.Size = new System.Drawing.Size(305, 70);
            this.bondGrid.TabIndex = 1;
            // 
            // groupGrid
            // 
            this.groupGrid.Location = new System.Drawing.Point(10, 96);
            this.groupGrid.Name = "groupGrid";
            this.groupGrid.Size = new System.Drawing.Size(305, 70);
            this.groupGrid.TabIndex = 2;
            // 
            // billGrid
            // 
            this.billGrid.Location = new System.Drawing.Point(325, 96);
            this.billGrid.Name = "billGrid";
            this.billGrid.Size = new System.Drawing.Size(305, 70);
            this.billGrid.TabIndex = 3;
            // 
            // dataAccessGrid
            // 
            this.dataAccessGrid.Location = new System.Drawing.Point(10, 172);
            this.dataAccessGrid.Name = "dataAccessGrid";
            this.dataAccessGrid.Size = new System.Drawing.Size(305, 70);
            this.dataAccessGrid.TabIndex = 4;
            // 
            // permissionsGrid
            // 
            this.permissionsGrid.Location = new System.Drawing.Point(325, 172);
            this.permissionsGrid.Name = "permissionsGrid";
            this.permissionsGrid.Size = new System.Drawing.Size(305, 70);
            this.permissionsGrid.TabIndex = 5;
            // 
            // dateGrid
            // 
            this.dateGrid.Location = new System.Drawing.Point(10, 248);
            this.dateGrid.Name = "dateGrid";
            this.dateGrid.Size = new System.Drawing.Size(305, 70);
            this.dateGrid.TabIndex = 6;
            // 
            // balanceGrid
            // 
            this.balanceGrid.Location = new System.Drawing.Point(325, 248);
            this.balanceGrid.Name = "balanceGrid";
            this.balanceGrid.Size = new System.Drawing.Size(305, 70);
            this.balanceGrid.TabIndex = 7;
            // 
            // groupBoxTwo
            // 
            this.groupBoxTwo.Controls.Add(this.treeUsers);
            this.groupBoxTwo.Controls.Add(this.treeFunctions);
            this.groupBoxTwo.Controls.Add(this.treeRights);
            this.groupBoxTwo.Controls.Add(this.treeBranches);
            this.groupBoxTwo.Controls.Add(this.treeRoles);
            this.groupBoxTwo.Controls.Add(this.treeGroups);
            this.groupBoxTwo.Controls.Add(this.treeMenus);
            this.groupBoxTwo.Location = new System.Drawing.Point(10, 161);
            this.groupBoxTwo.Name = "groupBoxTwo";
            this.groupBoxTwo.Size = new System.Drawing.Size(640, 330);
            this.groupBoxTwo.TabIndex = 9;
            this.groupBoxTwo.Visible = false;
            // 
            // treeUsers
            // 
            this.treeUsers.Location = new System.Drawing.Point(10, 20);
            this.treeUsers.Name = "treeUsers";
            this.treeUsers.Size = new System.Drawing.Size(305, 70);
            this.treeUsers.TabIndex = 0;
            // 
            // treeFunctions
            // 
            this.treeFunctions.Location = new System.Drawing.Point(325, 20);
            this.treeFunctions.Name = "treeFunctions";
            this.treeFunctions.Size = new System.Drawing.Size(305, 70);
            this.treeFunctions.TabIndex = 1;
            // 
            // treeRights
            // 
            this.treeRights.Location = new System.Drawing.Point(10, 96);
            this.treeRights.Name = "treeRights";
            this.treeRights.Size = new System.Drawing.Size(305, 70);
            this.treeRights.TabIndex = 2;
            // 
            // treeBranches
            // 
            this.treeBranches.Location = new System.Drawing.Point(325, 96);
            this.treeBranches.Name = "treeBranches";
            this.treeBranches.Size = new System.Drawing.Size(305, 70);
            this.treeBranches.TabIndex = 3;
            // 
            // treeRoles
            // 
            this.treeRoles.Location = new System.Drawing.Point(10, 172);
            this.treeRoles.Name = "treeRoles";
            this.treeRoles.Size = new System.Drawing.Size(305, 70);
            this.treeRoles.TabIndex = 4;
            // 
            // treeGroups
            // 
            this.treeGroups.Location = new System.Drawing.Point(325, 172);
            this.treeGroups.Name = "treeGroups";
            this.treeGroups.Size = new System.Drawing.Size(305, 70);
            this.treeGroups.TabIndex = 5;
            // 
            // treeMenus
            // 
            this.treeMenus.Location = new System.Drawing.Point(10, 248);
            this.treeMenus.Name = "treeMenus";
            this.treeMenus.Size = new System.Drawing.Size(305, 70);
            this.treeMenus.TabIndex = 6;
            // 
            // groupBoxThree
            // 
            this.groupBoxThree.Controls.Add(this.separableCardsTree);
            this.groupBoxThree.Controls.Add(this.permissionsTree);
            this.groupBoxThree.Controls.Add(this.ribbonTabsTree);
            this.groupBoxThree.Location = new System.Drawing.Point(10, 161);
            this.groupBoxThree.Name = "groupBoxThree";
            this.groupBoxThree.Size = new System.Drawing.Size(640, 330);
            this.groupBoxThree.TabIndex = 10;
            this.groupBoxThree.Visible = false;
            // 
            // separableCardsTree
            // 
            this.separableCardsTree.Location = new System.Drawing.Point(10, 20);
            this.separableCardsTree.Name = "separableCardsTree";
            this.separableCardsTree.Size = new System.Drawing.Size(200, 300);
            this.separableCardsTree.TabIndex = 0;
            // 
            // permissionsTree
            // 
            this.permissionsTree.Location = new System.Drawing.Point(220, 20);
            this.permissionsTree.Name = "permissionsTree";
            this.permissionsTree.Size = new System.Drawing.Size(200, 300);
            this.permissionsTree.TabIndex = 1;
            // 
            // ribbonTabsTree
            // 
            this.ribbonTabsTree.Location = new System.Drawing.Point(430, 20);
            this.ribbonTabsTree.Name = "ribbonTabsTree";
            this.ribbonTabsTree.Size = new System.Drawing.Size(200, 300);
            this.ribbonTabsTree.TabIndex = 2;
            // 
            // FrmUsersGroupsAdministration
            // 
            this.ClientSize = new System.Drawing.Size(660, 501);
            this.Controls.Add(this.typeCombo);
            this.Controls.Add(this.userNameBox);
            this.Controls.Add(this.searchFilter);
            this.Controls.Add(this.resultLimitNumber);
            this.Controls.Add(this.resetPasswordCheckBox);
            this.Controls.Add(this.separateCardsCheckBox);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.chkChoices);
            this.Controls.Add(this.groupBoxOne);
            this.Controls.Add(this.groupBoxTwo);
            this.Controls.Add(this.groupBoxThree);
            this.Name = "FrmUsersGroupsAdministration";
            this.typeCombo.SelectedIndexChanged += new EventHandler(this.OnTypeChanged);
            this.searchFilter.ValueChanged += new EventHandler(this.OnSearchChanged);
            this.separateCardsCheckBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnSeparateGroupValidating);
            this.applyButton.Click += new EventHandler(this.OnApplyButtonClick);
            this.SaveButtonClicked += new EventHandler(this.OnSaveButtonClick);
            this.DataRecordNew += new EventHandler(this.OnAdminGridsReset);
            this.FormLoaded += new EventHandler(this.OnFormLoad);
            this.Activated += new EventHandler(this.OnFormActivated);
            this.FormClosed += new FormClosedEventHandler(this.OnFormClosed);
            this.groupBoxOne.ResumeLayout(false);
            this.groupBoxTwo.ResumeLayout(false);
            this.groupBoxThree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        void InitializeLayout()
        {
        }

        void InitializeChoices()
        {
            chkChoices.AddChoice(StringLookup.StringPool.GetString2(538258), StringLookup.StringPool.GetString2(538310), false);
            chkChoices.AddChoice(StringLookup.StringPool.GetString2(538366), StringLookup.StringPool.GetString2(538408), false);
        }
    }
}
