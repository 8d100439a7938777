/*
 * Manages the seven CompleteTree controls and the entry grids of the users and groups
 * administration form. The trees load lazily, once, when the type combo picks the second category.
 * The isDataLoaded flag gates loading, saving and reloading for the current guide, so saving and
 * guide reloads do nothing until the trees have loaded. The constructor resets the flags, may swap
 * the table names of three trees based on general boolean settings, and turns off auto filling.
 * Grid setup binds each grid to a reader, and a value change in a grid can zero the rest of that
 * row.
 */
using System;
using System.Data;

using System.Drawing.Imaging;



using System.Management;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;

using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;










namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsersGroupsAdministration : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        /// <summary>
        /// Single list of the trees in a fixed order; LoadTrees, SaveTrees, LoadTreesForGuide and
        /// the constructor all iterate it, so a tree added here joins every one of those steps.
        /// </summary>
        private CompleteTree[] GetAllTrees()
        {
            return new CompleteTree[] { treeUsers, treeFunctions, treeRights, treeBranches, treeRoles, treeGroups, treeMenus };
        }
        private void LoadTrees()
        {
            // Calls after the first successful load return here, so switching the type combo back
            // to the second category does not reload the trees or repeat the guide load.
            if (isDataLoaded)
                return;

            foreach (CompleteTree ct in GetAllTrees())
                ct.LoadTreeData();

            // The flag must be set before LoadTreesForGuide runs, because that method returns
            // early while isDataLoaded is false; setting it afterwards would silently skip the
            // guide data on first load.
            isDataLoaded = true;

            // Guide-specific data is read only when CurrentGuide.NoText() returns false; otherwise
            // the trees keep just the data from LoadTreeData.
            if (!CurrentGuide.NoText())
                LoadTreesForGuide();
        }
        private void SaveTrees()
        {
            // If the user never opened the second category the trees were never loaded, and
            // nothing is saved for any of them.
            if (!isDataLoaded)
                return;

            foreach (CompleteTree ct in GetAllTrees())
                ct.SaveData(CurrentGuide);
        }

        private void LoadTreesForGuide()
        {
            // Same guard as SaveTrees: a call before LoadTrees has run is ignored, and the guide
            // data is picked up later by LoadTrees itself.
            if (!isDataLoaded)
                return;
            
            foreach (CompleteTree ct in GetAllTrees())
                ct.LoadData(CurrentGuide);


        }
        
        public FrmUsersGroupsAdministration()
            : base()
        {
            haveFixedEndCell = false;
            haveDecimal=false;
            isInitializing=false;
            // Starting false lets the first LoadTrees call through its guard; the flag is not
            // cleared again in this code.
            isDataLoaded = false;
            InitializeComponent();


            // Each of three general boolean settings replaces the TableName of one tree. This runs
            // after InitializeComponent, which creates the trees, and before any tree loads its
            // data.
            if (DatabaseProperties.GeneralProperties.GetBoolean(Translations.FurtherAdvancedSettingsWork.TranslateInFormAspects.IWaitTheSign))
                treeBranches.TableName = Translations.CommonValues.TranslateInFormAspects.Dir;

            if (DatabaseProperties.GeneralProperties.GetBoolean(Translations.FurtherAdvancedSettingsWork.TranslateInFormAspects.ASystemRole))
                treeGroups.TableName = Translations.CommonValues.TranslateInFormAspects.Cost;

            if (DatabaseProperties.GeneralProperties.GetBoolean(Translations.FurtherAdvancedSettingsWork.TranslateInFormAspects.ACheques))
                treeRights.TableName = Translations.CommonValues.TranslateInFormAspects.Location;

            // Auto filling is switched off for every tree in the list, so the trees are filled
            // through the explicit LoadTreeData calls in LoadTrees.
            foreach (CompleteTree ct in GetAllTrees())
                ct.AutoFillData = false;
                
            SecurityCardName = Translations.FormsStrings.TranslateInFormAspects.SecurityAdministration;
            this.SecurityType = SecurityType.ByAllow;
        }

        private void OnTypeChanged(object sender, EventArgs e)
        {
            // All three group boxes are hidden first so that at most one is visible afterwards; a
            // Compare result other than 0, 1 or 2 leaves all three hidden.
            SlotHolderV.Apply(groupBoxThree, false, SlotHolderV.Visible);
            SlotHolderV.Apply(groupBoxTwo, false, SlotHolderV.Visible);
            SlotHolderV.Apply(groupBoxOne, false, SlotHolderV.Visible);

            // For example, a result of 1 shows groupBoxTwo and calls LoadTrees, which reads the
            // tree data only the first time this case is reached.
            switch (ProductCategories.Compare(typeCombo, ProductCategories.SelectedIndex))
            {
                case 0:
                    SlotHolderV.Apply(groupBoxOne, true, SlotHolderV.Visible);
                    break;
                case 1:
                    SlotHolderV.Apply(groupBoxTwo, true, SlotHolderV.Visible);
                    LoadTrees();
                    break;
                case 2:
                    SlotHolderV.Apply(groupBoxThree, true, SlotHolderV.Visible);
                    break;
            }
        }

        

        
        #region OnReadyToWork
        private void InitializeGrids()
        {
            // Each grid is bound through PrepareIDField to a reader from GetTBReader, with a query
            // string and an access type, plus Id and display column names.
            generalSettingsGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.ProjectsStrings.TranslateInFormAspects.Sector, DataAccessingType.Provider), Translations.CommonValues.TranslateInFormAspects.Id, Translations.CommonValues.TranslateInFormAspects.Name, "", true, true, ICardType.None, Translations.ProjectsStrings.TranslateInFormAspects.Sector);
            // The query text is concatenated with Statics.CurrentGroup, so the rows loaded depend
            // on the group current at the moment this method runs.
            bondGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.FurtherAdvancedSettingsWork.TranslateInFormAspects.InThat + Statics.CurrentGroup + Translations.CommonValues.TranslateInFormAspects.Pera, DataAccessingType.Persian), Translations.CommonValues.TranslateInFormAspects.Id, Translations.TreeFilesStrings.TranslateInFormAspects.TreeFile, Translations.TreeFilesStrings.TranslateInFormAspects.Structure, false, false, ICardType.EntryBonds, "");

            // The group and bill grids use the same query pattern but differ in the card-name part
            // and the access type (Default versus Persian).
            groupGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.CommonValues.TranslateInFormAspects.Select + Translations.CommonValues.TranslateInFormAspects.AFrom + ProgramLanguage.Term(Translations.CommonValues.TranslateInFormAspects.SubjecGrouping) + Translations.CommonValues.TranslateInFormAspects.ContainedOn + ProgramLanguage.Term(Translations.CommonValues.TranslateInFormAspects.SubjecGrouping, 0) + Translations.CommonValues.TranslateInFormAspects.BookableCardNames + Translations.CommonValues.TranslateInFormAspects.GroupEntryName + Translations.CommonValues.TranslateInFormAspects.Where + Statics.CurrentGroup + Translations.CommonValues.TranslateInFormAspects.OrderBy8 + Translations.CommonValues.TranslateInFormAspects.NumberOder + Translations.CommonValues.TranslateInFormAspects.End, DataAccessingType.Default), Translations.CommonValues.TranslateInFormAspects.Id, Translations.CommonValues.TranslateInFormAspects.OrderNumber, Translations.CommonValues.TranslateInFormAspects.GroupEntryName, false, false, ICardType.EntryBills, "");
            billGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.CommonValues.TranslateInFormAspects.Select + Translations.CommonValues.TranslateInFormAspects.AFrom + ProgramLanguage.Term(Translations.CommonValues.TranslateInFormAspects.SubjecGrouping) + Translations.CommonValues.TranslateInFormAspects.ContainedOn + ProgramLanguage.Term(Translations.CommonValues.TranslateInFormAspects.SubjecGrouping, 0) + Translations.CommonValues.TranslateInFormAspects.CashCardNames + Translations.CommonValues.TranslateInFormAspects.TypeOfCash + Translations.CommonValues.TranslateInFormAspects.OrderBy8 + Translations.CommonValues.TranslateInFormAspects.NumberOder + Translations.CommonValues.TranslateInFormAspects.End, DataAccessingType.Persian), Translations.CommonValues.TranslateInFormAspects.Id, Translations.CommonValues.TranslateInFormAspects.OrderNumber, Translations.CommonValues.TranslateInFormAspects.GroupEntryName, false, false, ICardType.EntryBills, "");
            dataAccessGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.CommonValues.TranslateInFormAspects.Select + Translations.CommonValues.TranslateInFormAspects.AFrom + "[" + Translations.CommonValues.TranslateInFormAspects.GroupUnknown + "]" + Translations.CommonValues.TranslateInFormAspects.Where + Translations.WorkingPositionsStrings.TranslateInFormAspects.Post + Translations.CommonValues.TranslateInFormAspects.OrderBy7 + Translations.PersonalTitle.TranslateInFormAspects.Title + Translations.CommonValues.TranslateInFormAspects.End, DataAccessingType.Persian), Translations.CommonValues.TranslateInFormAspects.Id, Translations.PersonnelStrings.TranslateInFormAspects.ShowTitle, Translations.PersonnelStrings.TranslateInFormAspects.ShowTitle, false, false, ICardType.None, "");
            permissionsGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.CheckingStrings.TranslateInFormAspects.TheBank, DataAccessingType.Provider), Translations.CommonValues.TranslateInFormAspects.Id, Translations.CommonValues.TranslateInFormAspects.Name, "", true, false, ICardType.None, "");
            // The display column width is set after PrepareIDField; only the permissions and
            // balance grids get this fixed width of 100.
            permissionsGrid.GetDisplayColumnsInformations().Width = 100;
            dateGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.SettingsStrings.TranslateInFormAspects.Context, DataAccessingType.Provider), Translations.CommonValues.TranslateInFormAspects.Id, Translations.CommonValues.TranslateInFormAspects.Name, "", true, false, ICardType.None, "");
            balanceGrid.PrepareIDField(Dalratra.Classes.Functions.GetTBReader(Translations.CommonValues.TranslateInFormAspects.Limiting, DataAccessingType.Provider), Translations.CommonValues.TranslateInFormAspects.Id, Translations.CommonValues.TranslateInFormAspects.Name, "", true, false, ICardType.None, "");

            balanceGrid.GetDisplayColumnsInformations().Width = 100;

            // Every one of the eight grids receives the same level value of 1000.
            generalSettingsGrid.SetAllLevel(1000);
            bondGrid.SetAllLevel(1000);
            groupGrid.SetAllLevel(1000);
            billGrid.SetAllLevel(1000);
            dataAccessGrid.SetAllLevel(1000);
            permissionsGrid.SetAllLevel(1000);
            dateGrid.SetAllLevel(1000);
            balanceGrid.SetAllLevel(1000);
        }

        /// <summary>
        /// Runs only when the row's Ready cell converts to true; otherwise the row is left
        /// untouched. Starting at column 1 skips column 0, and the loop also skips the Ready column
        /// and SearshData columns. For example, with columns id, Ready, a SearshData column and two
        /// value columns, only the two value cells become 0.
        /// </summary>
        private void ClearRowValues(int rowIndex, XtrEnterDataGrid grid)
        {
            if (Functions.CBoolean(grid[Translations.SettingsStrings.TranslateInFormAspects.Ready, rowIndex]))
                for (int j = 1; j < grid.Cols.Count; j++)
                {
                    // The Ready column is found by header text, not by index, so it may sit at any
                    // position; without this skip the flag itself would be zeroed.
                    if (Functions.IsEqualString(grid.Cols[j].Text, Translations.SettingsStrings.TranslateInFormAspects.Ready))
                        continue;

                    // Only columns tagged with XtrColInformations can be kept; untagged columns
                    // are always zeroed.
                    if (grid.Cols[j].Tag is XtrColInformations)
                        if (((XtrColInformations)grid.Cols[j].Tag).ColType == XtrColType.SearshData)
                            continue;

                    grid[j, rowIndex] = 0;
                }
        }
        #endregion

        /// <summary>
        /// Every cell value change in a grid wired to this handler passes its row to
        /// ClearRowValues, which acts only when that row's Ready cell is true.
        /// </summary>
        private void OnCellValueChanged(XtrEnterDataGrid grid, CellEventArgs e)
        {
            ClearRowValues(e.RowIndex, grid);
        }
        
    }
}
