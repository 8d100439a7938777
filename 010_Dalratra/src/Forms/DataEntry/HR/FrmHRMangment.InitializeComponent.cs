// FrmHRMangment: its designer part, which no file holds (the base's InitializeComponent is private), in its plainest
// working form: the fields of FrmHRMangment.cs created, named and added (each panel and group box with the controls
// declared after it, each panel in the panel list declared before it, the rest stacked beside the first controls),
// and the handlers whose bodies name their control wired (the two grid-height handlers follow their panel's size).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MEYER;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class FrmHRMangment
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.employeeSearch = new XtrSearchData();
            this.bondSearch = new XtrSearchData();
            this.mainTabPanel = new XtrTabPanel();
            this.detailsControlList = new XtrAnderControlList();
            this.leftPanel = new XtrAnderControl();
            this.rightPanel = new XtrAnderControl();
            this.summaryPanel = new XtrAnderControl();
            this.StatusCheckBoxes = new StyledCheckBoxes();
            this.titleLabel = new ObdavoLabel();
            this.categoryCombo = new XtrDataCombo();
            this.filterPanel = new XtrAnderControl();
            this.filterControlList = new XtrAnderControlList();
            this.actionPanel = new XtrAnderControl();
            this.scriptEditor = new FunctionsEditor();
            this.dateLabel = new ObdavoLabel();
            this.accountSearch = new XtrSearchData();
            this.accountLabel = new ObdavoLabel();
            this.departmentSearch = new XtrSearchData();
            this.departmentLabel = new ObdavoLabel();
            this.jobSearch = new XtrSearchData();
            this.bondNumberSearch = new XtrSearchData();
            this.payrollSearch = new XtrSearchData();
            this.costCenterSearch = new XtrSearchData();
            this.cellStyle = new iGCellStyle(true);
            this.columnHeaderStyle = new iGColHdrStyle(true);
            this.rowCellStyle = new iGCellStyle(true);
            this.amountLabel = new ObdavoLabel();
            this.amountSearch = new XtrSearchData();
            this.periodLabel = new ObdavoLabel();
            this.periodSearch = new XtrSearchData();
            this.statusLabel = new ObdavoLabel();
            this.statusSearch = new XtrSearchData();
            this.typeLabel = new ObdavoLabel();
            this.typeSearch = new XtrSearchData();
            this.noteLabel = new ObdavoLabel();
            this.remarkSearch = new XtrSearchData();
            this.gridSizeControl = new XtrAnderControl();
            this.gridHeaderControl = new XtrAnderControl();
            this.saveButton = new XtrButton();
            this.autoSaveGrid = new XtrAutoSaveGrid();
            this.employeeLabel = new ObdavoLabel();
            this.categorySearch = new XtrSearchData();
            this.salaryLabel = new ObdavoLabel();
            this.bondLabel = new ObdavoLabel();
            this.scriptSearch = new XtrSearchData();
            this.categoryAccountsGrid = new XtrEnterDataGrid();
            this.bondDescriptionLabel = new ObdavoLabel();
            this.startDateSearch = new XtrSearchData();
            this.endDateLabel = new ObdavoLabel();
            this.endDateSearch = new XtrSearchData();
            this.operationsGrid = new XtrEnterDataGrid();
            this.operationsLabel = new ObdavoLabel();
            this.detailsGroupBox = new ObdavoGroupBox();
            this.detailSearch = new XtrSearchData();
            this.refreshButton = new XtrButton();
            this.totalLabel = new ObdavoLabel();
            this.totalSearch = new XtrSearchData();
            this.codeLabel = new ObdavoLabel();
            this.codeSearch = new XtrSearchData();
            this.printButton = new XtrButton();
            this.amountNumber = new XtrDataNumber();
            this.typeCombo = new XtrDataCombo();
            this.closeButton = new XtrButton();
            this.ownerSearch = new XtrSearchData();
            this.contentPanel = new XtrAnderControl();
            this.ownerLabel = new ObdavoLabel();
            this.reasonSearch = new XtrSearchData();
            this.reasonLabel = new ObdavoLabel();
            this.monthSearch = new XtrSearchData();
            this.monthLabel = new ObdavoLabel();
            this.yearSearch = new XtrSearchData();
            this.yearLabel = new ObdavoLabel();
            this.dayCountSearch = new XtrSearchData();
            this.dayCountLabel = new ObdavoLabel();
            this.additionalSearch = new XtrSearchData();
            this.ExtraCheckBoxes = new StyledCheckBoxes();
            this.exportButton = new XtrButton();
            this.importButton = new XtrButton();
            this.sourceSearch = new XtrSearchData();
            this.sourceLabel = new ObdavoLabel();
            this.targetSearch = new XtrSearchData();
            this.targetLabel = new ObdavoLabel();
            this.filterSearch = new XtrSearchData();
            this.rangeSearch = new XtrSearchData();
            this.reportSearch = new XtrSearchData();
            this.deleteButton = new XtrButton();
            this.SuspendLayout();
            // 
            // employeeSearch
            // 
            this.employeeSearch.Location = new System.Drawing.Point(10, 20);
            this.employeeSearch.Name = "employeeSearch";
            this.employeeSearch.Size = new System.Drawing.Size(300, 21);
            this.employeeSearch.TabIndex = 0;
            // 
            // bondSearch
            // 
            this.bondSearch.Location = new System.Drawing.Point(10, 47);
            this.bondSearch.Name = "bondSearch";
            this.bondSearch.Size = new System.Drawing.Size(300, 21);
            this.bondSearch.TabIndex = 1;
            // 
            // mainTabPanel
            // 
            this.mainTabPanel.Location = new System.Drawing.Point(10, 74);
            this.mainTabPanel.Name = "mainTabPanel";
            this.mainTabPanel.Size = new System.Drawing.Size(300, 21);
            this.mainTabPanel.TabIndex = 2;
            // 
            // detailsControlList
            // 
            this.detailsControlList.Location = new System.Drawing.Point(10, 101);
            this.detailsControlList.Name = "detailsControlList";
            this.detailsControlList.Size = new System.Drawing.Size(300, 21);
            this.detailsControlList.TabIndex = 3;
            // 
            // leftPanel
            // 
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(640, 100);
            this.leftPanel.TabIndex = 4;
            this.leftPanel.Text = "leftPanel";
            // 
            // rightPanel
            // 
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(640, 100);
            this.rightPanel.TabIndex = 5;
            this.rightPanel.Text = "rightPanel";
            // 
            // StatusCheckBoxes
            // 
            this.StatusCheckBoxes.Location = new System.Drawing.Point(10, 20);
            this.StatusCheckBoxes.Name = "StatusCheckBoxes";
            this.StatusCheckBoxes.Size = new System.Drawing.Size(300, 21);
            this.StatusCheckBoxes.TabIndex = 6;
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(10, 47);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(200, 23);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = "titleLabel";
            // 
            // categoryCombo
            // 
            this.categoryCombo.Location = new System.Drawing.Point(10, 76);
            this.categoryCombo.Name = "categoryCombo";
            this.categoryCombo.Size = new System.Drawing.Size(300, 21);
            this.categoryCombo.TabIndex = 8;
            // 
            // summaryPanel
            // 
            this.summaryPanel.Controls.Add(this.StatusCheckBoxes);
            this.summaryPanel.Controls.Add(this.titleLabel);
            this.summaryPanel.Controls.Add(this.categoryCombo);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new System.Drawing.Size(640, 113);
            this.summaryPanel.TabIndex = 9;
            this.summaryPanel.Text = "summaryPanel";
            // 
            // filterControlList
            // 
            this.filterControlList.Location = new System.Drawing.Point(10, 20);
            this.filterControlList.Name = "filterControlList";
            this.filterControlList.Size = new System.Drawing.Size(300, 21);
            this.filterControlList.TabIndex = 10;
            // 
            // filterPanel
            // 
            this.filterPanel.Controls.Add(this.filterControlList);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Size = new System.Drawing.Size(640, 100);
            this.filterPanel.TabIndex = 11;
            this.filterPanel.Text = "filterPanel";
            // 
            // scriptEditor
            // 
            this.scriptEditor.Location = new System.Drawing.Point(10, 20);
            this.scriptEditor.Name = "scriptEditor";
            this.scriptEditor.Size = new System.Drawing.Size(300, 21);
            this.scriptEditor.TabIndex = 12;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(10, 47);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(200, 23);
            this.dateLabel.TabIndex = 13;
            this.dateLabel.Text = "dateLabel";
            // 
            // accountSearch
            // 
            this.accountSearch.Location = new System.Drawing.Point(10, 76);
            this.accountSearch.Name = "accountSearch";
            this.accountSearch.Size = new System.Drawing.Size(300, 21);
            this.accountSearch.TabIndex = 14;
            // 
            // accountLabel
            // 
            this.accountLabel.Location = new System.Drawing.Point(10, 103);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(200, 23);
            this.accountLabel.TabIndex = 15;
            this.accountLabel.Text = "accountLabel";
            // 
            // departmentSearch
            // 
            this.departmentSearch.Location = new System.Drawing.Point(10, 132);
            this.departmentSearch.Name = "departmentSearch";
            this.departmentSearch.Size = new System.Drawing.Size(300, 21);
            this.departmentSearch.TabIndex = 16;
            // 
            // departmentLabel
            // 
            this.departmentLabel.Location = new System.Drawing.Point(10, 159);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(200, 23);
            this.departmentLabel.TabIndex = 17;
            this.departmentLabel.Text = "departmentLabel";
            // 
            // jobSearch
            // 
            this.jobSearch.Location = new System.Drawing.Point(10, 188);
            this.jobSearch.Name = "jobSearch";
            this.jobSearch.Size = new System.Drawing.Size(300, 21);
            this.jobSearch.TabIndex = 18;
            // 
            // bondNumberSearch
            // 
            this.bondNumberSearch.Location = new System.Drawing.Point(10, 215);
            this.bondNumberSearch.Name = "bondNumberSearch";
            this.bondNumberSearch.Size = new System.Drawing.Size(300, 21);
            this.bondNumberSearch.TabIndex = 19;
            // 
            // payrollSearch
            // 
            this.payrollSearch.Location = new System.Drawing.Point(10, 242);
            this.payrollSearch.Name = "payrollSearch";
            this.payrollSearch.Size = new System.Drawing.Size(300, 21);
            this.payrollSearch.TabIndex = 20;
            // 
            // costCenterSearch
            // 
            this.costCenterSearch.Location = new System.Drawing.Point(10, 269);
            this.costCenterSearch.Name = "costCenterSearch";
            this.costCenterSearch.Size = new System.Drawing.Size(300, 21);
            this.costCenterSearch.TabIndex = 21;
            // 
            // amountLabel
            // 
            this.amountLabel.Location = new System.Drawing.Point(10, 296);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Size = new System.Drawing.Size(200, 23);
            this.amountLabel.TabIndex = 22;
            this.amountLabel.Text = "amountLabel";
            // 
            // amountSearch
            // 
            this.amountSearch.Location = new System.Drawing.Point(10, 325);
            this.amountSearch.Name = "amountSearch";
            this.amountSearch.Size = new System.Drawing.Size(300, 21);
            this.amountSearch.TabIndex = 23;
            // 
            // periodLabel
            // 
            this.periodLabel.Location = new System.Drawing.Point(10, 352);
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Size = new System.Drawing.Size(200, 23);
            this.periodLabel.TabIndex = 24;
            this.periodLabel.Text = "periodLabel";
            // 
            // periodSearch
            // 
            this.periodSearch.Location = new System.Drawing.Point(10, 381);
            this.periodSearch.Name = "periodSearch";
            this.periodSearch.Size = new System.Drawing.Size(300, 21);
            this.periodSearch.TabIndex = 25;
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(10, 408);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(200, 23);
            this.statusLabel.TabIndex = 26;
            this.statusLabel.Text = "statusLabel";
            // 
            // statusSearch
            // 
            this.statusSearch.Location = new System.Drawing.Point(10, 437);
            this.statusSearch.Name = "statusSearch";
            this.statusSearch.Size = new System.Drawing.Size(300, 21);
            this.statusSearch.TabIndex = 27;
            // 
            // typeLabel
            // 
            this.typeLabel.Location = new System.Drawing.Point(10, 464);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(200, 23);
            this.typeLabel.TabIndex = 28;
            this.typeLabel.Text = "typeLabel";
            // 
            // typeSearch
            // 
            this.typeSearch.Location = new System.Drawing.Point(10, 493);
            this.typeSearch.Name = "typeSearch";
            this.typeSearch.Size = new System.Drawing.Size(300, 21);
            this.typeSearch.TabIndex = 29;
            // 
            // noteLabel
            // 
            this.noteLabel.Location = new System.Drawing.Point(10, 520);
            this.noteLabel.Name = "noteLabel";
            this.noteLabel.Size = new System.Drawing.Size(200, 23);
            this.noteLabel.TabIndex = 30;
            this.noteLabel.Text = "noteLabel";
            // 
            // remarkSearch
            // 
            this.remarkSearch.Location = new System.Drawing.Point(10, 549);
            this.remarkSearch.Name = "remarkSearch";
            this.remarkSearch.Size = new System.Drawing.Size(300, 21);
            this.remarkSearch.TabIndex = 31;
            // 
            // actionPanel
            // 
            this.actionPanel.Controls.Add(this.scriptEditor);
            this.actionPanel.Controls.Add(this.dateLabel);
            this.actionPanel.Controls.Add(this.accountSearch);
            this.actionPanel.Controls.Add(this.accountLabel);
            this.actionPanel.Controls.Add(this.departmentSearch);
            this.actionPanel.Controls.Add(this.departmentLabel);
            this.actionPanel.Controls.Add(this.jobSearch);
            this.actionPanel.Controls.Add(this.bondNumberSearch);
            this.actionPanel.Controls.Add(this.payrollSearch);
            this.actionPanel.Controls.Add(this.costCenterSearch);
            this.actionPanel.Controls.Add(this.amountLabel);
            this.actionPanel.Controls.Add(this.amountSearch);
            this.actionPanel.Controls.Add(this.periodLabel);
            this.actionPanel.Controls.Add(this.periodSearch);
            this.actionPanel.Controls.Add(this.statusLabel);
            this.actionPanel.Controls.Add(this.statusSearch);
            this.actionPanel.Controls.Add(this.typeLabel);
            this.actionPanel.Controls.Add(this.typeSearch);
            this.actionPanel.Controls.Add(this.noteLabel);
            this.actionPanel.Controls.Add(this.remarkSearch);
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.Size = new System.Drawing.Size(640, 586);
            this.actionPanel.TabIndex = 32;
            this.actionPanel.Text = "actionPanel";
            // 
            // gridSizeControl
            // 
            this.gridSizeControl.Name = "gridSizeControl";
            this.gridSizeControl.Size = new System.Drawing.Size(640, 100);
            this.gridSizeControl.TabIndex = 33;
            this.gridSizeControl.Text = "gridSizeControl";
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(10, 20);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(300, 21);
            this.saveButton.TabIndex = 34;
            // 
            // autoSaveGrid
            // 
            this.autoSaveGrid.Location = new System.Drawing.Point(10, 47);
            this.autoSaveGrid.Name = "autoSaveGrid";
            this.autoSaveGrid.Size = new System.Drawing.Size(300, 21);
            this.autoSaveGrid.TabIndex = 35;
            // 
            // employeeLabel
            // 
            this.employeeLabel.Location = new System.Drawing.Point(10, 74);
            this.employeeLabel.Name = "employeeLabel";
            this.employeeLabel.Size = new System.Drawing.Size(200, 23);
            this.employeeLabel.TabIndex = 36;
            this.employeeLabel.Text = "employeeLabel";
            // 
            // categorySearch
            // 
            this.categorySearch.Location = new System.Drawing.Point(10, 103);
            this.categorySearch.Name = "categorySearch";
            this.categorySearch.Size = new System.Drawing.Size(300, 21);
            this.categorySearch.TabIndex = 37;
            // 
            // salaryLabel
            // 
            this.salaryLabel.Location = new System.Drawing.Point(10, 130);
            this.salaryLabel.Name = "salaryLabel";
            this.salaryLabel.Size = new System.Drawing.Size(200, 23);
            this.salaryLabel.TabIndex = 38;
            this.salaryLabel.Text = "salaryLabel";
            // 
            // bondLabel
            // 
            this.bondLabel.Location = new System.Drawing.Point(10, 159);
            this.bondLabel.Name = "bondLabel";
            this.bondLabel.Size = new System.Drawing.Size(200, 23);
            this.bondLabel.TabIndex = 39;
            this.bondLabel.Text = "bondLabel";
            // 
            // scriptSearch
            // 
            this.scriptSearch.Location = new System.Drawing.Point(10, 188);
            this.scriptSearch.Name = "scriptSearch";
            this.scriptSearch.Size = new System.Drawing.Size(300, 21);
            this.scriptSearch.TabIndex = 40;
            // 
            // categoryAccountsGrid
            // 
            this.categoryAccountsGrid.Location = new System.Drawing.Point(10, 215);
            this.categoryAccountsGrid.Name = "categoryAccountsGrid";
            this.categoryAccountsGrid.Size = new System.Drawing.Size(600, 180);
            this.categoryAccountsGrid.TabIndex = 41;
            // 
            // bondDescriptionLabel
            // 
            this.bondDescriptionLabel.Location = new System.Drawing.Point(10, 401);
            this.bondDescriptionLabel.Name = "bondDescriptionLabel";
            this.bondDescriptionLabel.Size = new System.Drawing.Size(200, 23);
            this.bondDescriptionLabel.TabIndex = 42;
            this.bondDescriptionLabel.Text = "bondDescriptionLabel";
            // 
            // startDateSearch
            // 
            this.startDateSearch.Location = new System.Drawing.Point(10, 430);
            this.startDateSearch.Name = "startDateSearch";
            this.startDateSearch.Size = new System.Drawing.Size(300, 21);
            this.startDateSearch.TabIndex = 43;
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(10, 457);
            this.endDateLabel.Name = "endDateLabel";
            this.endDateLabel.Size = new System.Drawing.Size(200, 23);
            this.endDateLabel.TabIndex = 44;
            this.endDateLabel.Text = "endDateLabel";
            // 
            // endDateSearch
            // 
            this.endDateSearch.Location = new System.Drawing.Point(10, 486);
            this.endDateSearch.Name = "endDateSearch";
            this.endDateSearch.Size = new System.Drawing.Size(300, 21);
            this.endDateSearch.TabIndex = 45;
            // 
            // operationsGrid
            // 
            this.operationsGrid.Location = new System.Drawing.Point(10, 513);
            this.operationsGrid.Name = "operationsGrid";
            this.operationsGrid.Size = new System.Drawing.Size(600, 180);
            this.operationsGrid.TabIndex = 46;
            // 
            // operationsLabel
            // 
            this.operationsLabel.Location = new System.Drawing.Point(10, 699);
            this.operationsLabel.Name = "operationsLabel";
            this.operationsLabel.Size = new System.Drawing.Size(200, 23);
            this.operationsLabel.TabIndex = 47;
            this.operationsLabel.Text = "operationsLabel";
            // 
            // gridHeaderControl
            // 
            this.gridHeaderControl.Controls.Add(this.saveButton);
            this.gridHeaderControl.Controls.Add(this.autoSaveGrid);
            this.gridHeaderControl.Controls.Add(this.employeeLabel);
            this.gridHeaderControl.Controls.Add(this.categorySearch);
            this.gridHeaderControl.Controls.Add(this.salaryLabel);
            this.gridHeaderControl.Controls.Add(this.bondLabel);
            this.gridHeaderControl.Controls.Add(this.scriptSearch);
            this.gridHeaderControl.Controls.Add(this.categoryAccountsGrid);
            this.gridHeaderControl.Controls.Add(this.bondDescriptionLabel);
            this.gridHeaderControl.Controls.Add(this.startDateSearch);
            this.gridHeaderControl.Controls.Add(this.endDateLabel);
            this.gridHeaderControl.Controls.Add(this.endDateSearch);
            this.gridHeaderControl.Controls.Add(this.operationsGrid);
            this.gridHeaderControl.Controls.Add(this.operationsLabel);
            this.gridHeaderControl.Name = "gridHeaderControl";
            this.gridHeaderControl.Size = new System.Drawing.Size(640, 738);
            this.gridHeaderControl.TabIndex = 48;
            this.gridHeaderControl.Text = "gridHeaderControl";
            // 
            // detailSearch
            // 
            this.detailSearch.Location = new System.Drawing.Point(10, 20);
            this.detailSearch.Name = "detailSearch";
            this.detailSearch.Size = new System.Drawing.Size(300, 21);
            this.detailSearch.TabIndex = 49;
            // 
            // refreshButton
            // 
            this.refreshButton.Location = new System.Drawing.Point(10, 47);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(300, 21);
            this.refreshButton.TabIndex = 50;
            // 
            // totalLabel
            // 
            this.totalLabel.Location = new System.Drawing.Point(10, 74);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(200, 23);
            this.totalLabel.TabIndex = 51;
            this.totalLabel.Text = "totalLabel";
            // 
            // totalSearch
            // 
            this.totalSearch.Location = new System.Drawing.Point(10, 103);
            this.totalSearch.Name = "totalSearch";
            this.totalSearch.Size = new System.Drawing.Size(300, 21);
            this.totalSearch.TabIndex = 52;
            // 
            // codeLabel
            // 
            this.codeLabel.Location = new System.Drawing.Point(10, 130);
            this.codeLabel.Name = "codeLabel";
            this.codeLabel.Size = new System.Drawing.Size(200, 23);
            this.codeLabel.TabIndex = 53;
            this.codeLabel.Text = "codeLabel";
            // 
            // codeSearch
            // 
            this.codeSearch.Location = new System.Drawing.Point(10, 159);
            this.codeSearch.Name = "codeSearch";
            this.codeSearch.Size = new System.Drawing.Size(300, 21);
            this.codeSearch.TabIndex = 54;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(10, 186);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(300, 21);
            this.printButton.TabIndex = 55;
            // 
            // amountNumber
            // 
            this.amountNumber.Location = new System.Drawing.Point(10, 213);
            this.amountNumber.Name = "amountNumber";
            this.amountNumber.Size = new System.Drawing.Size(300, 21);
            this.amountNumber.TabIndex = 56;
            // 
            // typeCombo
            // 
            this.typeCombo.Location = new System.Drawing.Point(10, 240);
            this.typeCombo.Name = "typeCombo";
            this.typeCombo.Size = new System.Drawing.Size(300, 21);
            this.typeCombo.TabIndex = 57;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(10, 267);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(300, 21);
            this.closeButton.TabIndex = 58;
            // 
            // ownerSearch
            // 
            this.ownerSearch.Location = new System.Drawing.Point(10, 294);
            this.ownerSearch.Name = "ownerSearch";
            this.ownerSearch.Size = new System.Drawing.Size(300, 21);
            this.ownerSearch.TabIndex = 59;
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.detailSearch);
            this.detailsGroupBox.Controls.Add(this.refreshButton);
            this.detailsGroupBox.Controls.Add(this.totalLabel);
            this.detailsGroupBox.Controls.Add(this.totalSearch);
            this.detailsGroupBox.Controls.Add(this.codeLabel);
            this.detailsGroupBox.Controls.Add(this.codeSearch);
            this.detailsGroupBox.Controls.Add(this.printButton);
            this.detailsGroupBox.Controls.Add(this.amountNumber);
            this.detailsGroupBox.Controls.Add(this.typeCombo);
            this.detailsGroupBox.Controls.Add(this.closeButton);
            this.detailsGroupBox.Controls.Add(this.ownerSearch);
            this.detailsGroupBox.Location = new System.Drawing.Point(330, 1889);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.Size = new System.Drawing.Size(640, 331);
            this.detailsGroupBox.TabIndex = 60;
            this.detailsGroupBox.Text = "detailsGroupBox";
            // 
            // ownerLabel
            // 
            this.ownerLabel.Location = new System.Drawing.Point(10, 20);
            this.ownerLabel.Name = "ownerLabel";
            this.ownerLabel.Size = new System.Drawing.Size(200, 23);
            this.ownerLabel.TabIndex = 61;
            this.ownerLabel.Text = "ownerLabel";
            // 
            // reasonSearch
            // 
            this.reasonSearch.Location = new System.Drawing.Point(10, 49);
            this.reasonSearch.Name = "reasonSearch";
            this.reasonSearch.Size = new System.Drawing.Size(300, 21);
            this.reasonSearch.TabIndex = 62;
            // 
            // reasonLabel
            // 
            this.reasonLabel.Location = new System.Drawing.Point(10, 76);
            this.reasonLabel.Name = "reasonLabel";
            this.reasonLabel.Size = new System.Drawing.Size(200, 23);
            this.reasonLabel.TabIndex = 63;
            this.reasonLabel.Text = "reasonLabel";
            // 
            // monthSearch
            // 
            this.monthSearch.Location = new System.Drawing.Point(10, 105);
            this.monthSearch.Name = "monthSearch";
            this.monthSearch.Size = new System.Drawing.Size(300, 21);
            this.monthSearch.TabIndex = 64;
            // 
            // monthLabel
            // 
            this.monthLabel.Location = new System.Drawing.Point(10, 132);
            this.monthLabel.Name = "monthLabel";
            this.monthLabel.Size = new System.Drawing.Size(200, 23);
            this.monthLabel.TabIndex = 65;
            this.monthLabel.Text = "monthLabel";
            // 
            // yearSearch
            // 
            this.yearSearch.Location = new System.Drawing.Point(10, 161);
            this.yearSearch.Name = "yearSearch";
            this.yearSearch.Size = new System.Drawing.Size(300, 21);
            this.yearSearch.TabIndex = 66;
            // 
            // yearLabel
            // 
            this.yearLabel.Location = new System.Drawing.Point(10, 188);
            this.yearLabel.Name = "yearLabel";
            this.yearLabel.Size = new System.Drawing.Size(200, 23);
            this.yearLabel.TabIndex = 67;
            this.yearLabel.Text = "yearLabel";
            // 
            // dayCountSearch
            // 
            this.dayCountSearch.Location = new System.Drawing.Point(10, 217);
            this.dayCountSearch.Name = "dayCountSearch";
            this.dayCountSearch.Size = new System.Drawing.Size(300, 21);
            this.dayCountSearch.TabIndex = 68;
            // 
            // dayCountLabel
            // 
            this.dayCountLabel.Location = new System.Drawing.Point(10, 244);
            this.dayCountLabel.Name = "dayCountLabel";
            this.dayCountLabel.Size = new System.Drawing.Size(200, 23);
            this.dayCountLabel.TabIndex = 69;
            this.dayCountLabel.Text = "dayCountLabel";
            // 
            // additionalSearch
            // 
            this.additionalSearch.Location = new System.Drawing.Point(10, 273);
            this.additionalSearch.Name = "additionalSearch";
            this.additionalSearch.Size = new System.Drawing.Size(300, 21);
            this.additionalSearch.TabIndex = 70;
            // 
            // ExtraCheckBoxes
            // 
            this.ExtraCheckBoxes.Location = new System.Drawing.Point(10, 300);
            this.ExtraCheckBoxes.Name = "ExtraCheckBoxes";
            this.ExtraCheckBoxes.Size = new System.Drawing.Size(300, 21);
            this.ExtraCheckBoxes.TabIndex = 71;
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(10, 327);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(300, 21);
            this.exportButton.TabIndex = 72;
            // 
            // importButton
            // 
            this.importButton.Location = new System.Drawing.Point(10, 354);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(300, 21);
            this.importButton.TabIndex = 73;
            // 
            // sourceSearch
            // 
            this.sourceSearch.Location = new System.Drawing.Point(10, 381);
            this.sourceSearch.Name = "sourceSearch";
            this.sourceSearch.Size = new System.Drawing.Size(300, 21);
            this.sourceSearch.TabIndex = 74;
            // 
            // sourceLabel
            // 
            this.sourceLabel.Location = new System.Drawing.Point(10, 408);
            this.sourceLabel.Name = "sourceLabel";
            this.sourceLabel.Size = new System.Drawing.Size(200, 23);
            this.sourceLabel.TabIndex = 75;
            this.sourceLabel.Text = "sourceLabel";
            // 
            // targetSearch
            // 
            this.targetSearch.Location = new System.Drawing.Point(10, 437);
            this.targetSearch.Name = "targetSearch";
            this.targetSearch.Size = new System.Drawing.Size(300, 21);
            this.targetSearch.TabIndex = 76;
            // 
            // targetLabel
            // 
            this.targetLabel.Location = new System.Drawing.Point(10, 464);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(200, 23);
            this.targetLabel.TabIndex = 77;
            this.targetLabel.Text = "targetLabel";
            // 
            // filterSearch
            // 
            this.filterSearch.Location = new System.Drawing.Point(10, 493);
            this.filterSearch.Name = "filterSearch";
            this.filterSearch.Size = new System.Drawing.Size(300, 21);
            this.filterSearch.TabIndex = 78;
            // 
            // rangeSearch
            // 
            this.rangeSearch.Location = new System.Drawing.Point(10, 520);
            this.rangeSearch.Name = "rangeSearch";
            this.rangeSearch.Size = new System.Drawing.Size(300, 21);
            this.rangeSearch.TabIndex = 79;
            // 
            // reportSearch
            // 
            this.reportSearch.Location = new System.Drawing.Point(10, 547);
            this.reportSearch.Name = "reportSearch";
            this.reportSearch.Size = new System.Drawing.Size(300, 21);
            this.reportSearch.TabIndex = 80;
            // 
            // deleteButton
            // 
            this.deleteButton.Location = new System.Drawing.Point(10, 574);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(300, 21);
            this.deleteButton.TabIndex = 81;
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.ownerLabel);
            this.contentPanel.Controls.Add(this.reasonSearch);
            this.contentPanel.Controls.Add(this.reasonLabel);
            this.contentPanel.Controls.Add(this.monthSearch);
            this.contentPanel.Controls.Add(this.monthLabel);
            this.contentPanel.Controls.Add(this.yearSearch);
            this.contentPanel.Controls.Add(this.yearLabel);
            this.contentPanel.Controls.Add(this.dayCountSearch);
            this.contentPanel.Controls.Add(this.dayCountLabel);
            this.contentPanel.Controls.Add(this.additionalSearch);
            this.contentPanel.Controls.Add(this.ExtraCheckBoxes);
            this.contentPanel.Controls.Add(this.exportButton);
            this.contentPanel.Controls.Add(this.importButton);
            this.contentPanel.Controls.Add(this.sourceSearch);
            this.contentPanel.Controls.Add(this.sourceLabel);
            this.contentPanel.Controls.Add(this.targetSearch);
            this.contentPanel.Controls.Add(this.targetLabel);
            this.contentPanel.Controls.Add(this.filterSearch);
            this.contentPanel.Controls.Add(this.rangeSearch);
            this.contentPanel.Controls.Add(this.reportSearch);
            this.contentPanel.Controls.Add(this.deleteButton);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(640, 611);
            this.contentPanel.TabIndex = 82;
            this.contentPanel.Text = "contentPanel";
            // 
            // the handlers of the pieces
            // 
            this.gridSizeControl.SizeChanged += new System.EventHandler(this.AdjustGridHeightFromSelection);
            this.gridHeaderControl.SizeChanged += new System.EventHandler(this.AdjustAutoSaveGridHeight);
            // 
            // FrmHRMangment
            // 
            this.Controls.Add(this.employeeSearch);
            this.Controls.Add(this.bondSearch);
            this.Controls.Add(this.mainTabPanel);
            this.Controls.Add(this.detailsControlList);
            this.Controls.Add(this.detailsGroupBox);
            this.detailsControlList.Controls.Add(this.leftPanel);
            this.detailsControlList.Controls.Add(this.rightPanel);
            this.detailsControlList.Controls.Add(this.summaryPanel);
            this.detailsControlList.Controls.Add(this.filterPanel);
            this.filterControlList.Controls.Add(this.actionPanel);
            this.filterControlList.Controls.Add(this.gridSizeControl);
            this.filterControlList.Controls.Add(this.gridHeaderControl);
            this.filterControlList.Controls.Add(this.contentPanel);
            this.ClientSize = new System.Drawing.Size(812, 593);
            this.Name = "FrmHRMangment";
            this.Text = "FrmHRMangment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
