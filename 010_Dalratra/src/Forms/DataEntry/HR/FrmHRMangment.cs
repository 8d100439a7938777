/*
 * Sets up and runs a human-resources management form built on ManagmentForm: it fills check-box
 * lists and combos, defines columns for three data-entry grids, and runs database commands keyed
 * by string-table entries. The constructor prepares strings and runtime before building controls,
 * then hooks load, closing and resize handlers. Resize handlers keep two grids sized to their host
 * panels. Closing checks the bond number against a stored option and records bond properties, and
 * closing also clears the shared DatabaseProperties state. OnLoadData must fill the choice lists
 * before ConfigureGridColumns defines the grids.
 */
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
	public partial class FrmHRMangment : ManagmentForm
	{
		private IContainer components = null;
		private XtrSearchData employeeSearch;
		private XtrSearchData bondSearch;
		private XtrTabPanel mainTabPanel;
		private XtrAnderControlList detailsControlList;
		private XtrAnderControl leftPanel;
		private XtrAnderControl rightPanel;
		private XtrAnderControl summaryPanel;
		/// <summary>
		/// Internal rather than private, so other code in the assembly can read the status choices
		/// filled in LoadComboChoices.
		/// </summary>
		internal StyledCheckBoxes StatusCheckBoxes;
		private ObdavoLabel titleLabel;
		private XtrDataCombo categoryCombo;
		private XtrAnderControl filterPanel;
		private XtrAnderControlList filterControlList;
		private XtrAnderControl actionPanel;
		private FunctionsEditor scriptEditor;
		private ObdavoLabel dateLabel;
		private XtrSearchData accountSearch;
		private ObdavoLabel accountLabel;
		private XtrSearchData departmentSearch;
		private ObdavoLabel departmentLabel;
		private XtrSearchData jobSearch;
		/// <summary>
		/// Its Value is compared on closing with the stored option for its SaveInField, and it keys
		/// the BondsManagment properties written there.
		/// </summary>
		private XtrSearchData bondNumberSearch;
		private XtrSearchData payrollSearch;
		private XtrSearchData costCenterSearch;
		private iGCellStyle cellStyle;
		private iGColHdrStyle columnHeaderStyle;
		private iGCellStyle rowCellStyle;
		private ObdavoLabel amountLabel;
		private XtrSearchData amountSearch;
		private ObdavoLabel periodLabel;
		private XtrSearchData periodSearch;
		private ObdavoLabel statusLabel;
		private XtrSearchData statusSearch;
		private ObdavoLabel typeLabel;
		private XtrSearchData typeSearch;
		private ObdavoLabel noteLabel;
		private XtrSearchData remarkSearch;
		private XtrAnderControl gridSizeControl;
		private XtrAnderControl gridHeaderControl;
		private XtrButton saveButton;
		/// <summary>
		/// Holds the text, number, script and combo columns that ConfigureGridColumns adds; its
		/// height follows gridHeaderControl on resize.
		/// </summary>
		private XtrAutoSaveGrid autoSaveGrid;
		private ObdavoLabel employeeLabel;
		private XtrSearchData categorySearch;
		private ObdavoLabel salaryLabel;
		private ObdavoLabel bondLabel;
		private XtrSearchData scriptSearch;
		/// <summary>
		/// Category-to-account grid whose category column filter is built from stored options; its
		/// height follows gridSizeControl.
		/// </summary>
		private XtrEnterDataGrid categoryAccountsGrid;
		private ObdavoLabel bondDescriptionLabel;
		private XtrSearchData startDateSearch;
		private ObdavoLabel endDateLabel;
		private XtrSearchData endDateSearch;
		private XtrEnterDataGrid operationsGrid;
		private ObdavoLabel operationsLabel;
		private ObdavoGroupBox detailsGroupBox;
		private XtrSearchData detailSearch;
		private XtrButton refreshButton;
		private ObdavoLabel totalLabel;
		private XtrSearchData totalSearch;
		private ObdavoLabel codeLabel;
		private XtrSearchData codeSearch;
		private XtrButton printButton;
		private XtrDataNumber amountNumber;
		private XtrDataCombo typeCombo;
		private XtrButton closeButton;
		private XtrSearchData ownerSearch;
		private XtrAnderControl contentPanel;
		private ObdavoLabel ownerLabel;
		private XtrSearchData reasonSearch;
		private ObdavoLabel reasonLabel;
		private XtrSearchData monthSearch;
		private ObdavoLabel monthLabel;
		private XtrSearchData yearSearch;
		private ObdavoLabel yearLabel;
		private XtrSearchData dayCountSearch;
		private ObdavoLabel dayCountLabel;
		private XtrSearchData additionalSearch;
		/// <summary>
		/// Internal list of seven extra choices, all added with a true third argument.
		/// </summary>
		internal StyledCheckBoxes ExtraCheckBoxes;
		private XtrButton exportButton;
		private XtrButton importButton;
		private XtrSearchData sourceSearch;
		private ObdavoLabel sourceLabel;
		private XtrSearchData targetSearch;
		private ObdavoLabel targetLabel;
		private XtrSearchData filterSearch;
		private XtrSearchData rangeSearch;
		private XtrSearchData reportSearch;
		private XtrButton deleteButton;
		
		#region Load Form
		
		public FrmHRMangment()
		{
			// String table and module bootstrap are initialized before InitializeComponent, so
			// both are ready by the time controls are built and configured.
			StringTable.StringTable.InitializeStrings();
			RuntimeBootstrap.ModuleBootstrap.Initialize();
			InitializeComponent();
			FormClosing += OnFormClosingCleanup;
			Load += ExpandControlsOnLoad;
			// Set after InitializeComponent because categoryCombo is only created there; its items
			// are added as value/text pairs in LoadComboChoices.
			categoryCombo.usesItemValues = true;
			// Each resize handler ties a grid's height to a host control; the rightPanel one runs
			// an empty handler.
			SlotHolderAM.AttachHandler(gridHeaderControl, AdjustAutoSaveGridHeight, SlotHolderAM.Resize);
            SlotHolderAM.AttachHandler(rightPanel, HandleUnusedEvent, SlotHolderAM.Resize);
            SlotHolderAM.AttachHandler(gridSizeControl, AdjustGridHeightFromSelection, SlotHolderAM.Resize);
            // Registered with the base form's closing chain; its CancelEventArgs lets it stop the
            // close.
            AddClosing(ValidateBondOnClosing);
        }

		/// <summary>
		/// Keeps the category-accounts grid 145 pixels shorter than its host; for a host 400 high
		/// the grid gets 255. A zero height is skipped so the grid never gets a negative size.
		/// </summary>
		private void AdjustGridHeightFromSelection(object c, EventArgs e)
		{
			if (gridSizeControl.Height > 0) GammaFourStateHolder.Apply(categoryAccountsGrid, gridSizeControl.Height - 145, GammaFourStateHolder.Height);
		}

		/// <summary>
		/// Runs only when the bond number has text. A case-insensitive match against the stored
		/// option triggers a yes/no prompt; answering no cancels closing and returns before any
		/// property is written. Answering yes writes one property for the bond, and both matching
		/// and non-matching bonds then get a second property set to 1.
		/// </summary>
		private void ValidateBondOnClosing(object c, CancelEventArgs e)
		{
			if (!Functions.NoText(bondNumberSearch.Value))
			{
				if (bondNumberSearch.Value.ToUpper() == DatabaseProperties.GetGuidOption(bondNumberSearch.SaveInField).ToUpper())
				{
					if (!Functions.BooleanMessege(StringTable.StringTable.GetString2(1071976)))
					{
						e.Cancel = true;
						return;
					}

					AdministrationsPropertis.Properties[AdministrationsType.BondsManagment,
						bondNumberSearch.Value, StringTable.StringTable.GetString2(58064)] =
						StringTable.StringTable.GetString2(1072112);
				}

				AdministrationsPropertis.Properties[AdministrationsType.BondsManagment, bondNumberSearch.Value,
					StringTable.StringTable.GetString2(646672)] = 1;
			}
		}

		/// <summary>
		/// Attached to rightPanel's resize event in the constructor; it does nothing.
		/// </summary>
		private void HandleUnusedEvent(object c, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the auto-save grid 85 pixels shorter than its header control; a height of 300
		/// gives 215, and a zero height is skipped.
		/// </summary>
		private void AdjustAutoSaveGridHeight(object c, EventArgs e)
		{
			if (gridHeaderControl.Height > 0) GammaFourStateHolder.Apply(autoSaveGrid, gridHeaderControl.Height - 85, GammaFourStateHolder.Height);
		}

		private void ExpandControlsOnLoad(object c, EventArgs e)
		{
			leftPanel.IsExpand = true;
			gridHeaderControl.IsExpand = true;
			leftPanel.IsExpand = true;
		}

        /// <summary>
        /// Runs on FormClosing, after the base closing chain that includes the bond check may
        /// already have had a chance to cancel. It prepares the employee card view and clears the
        /// shared DatabaseProperties.
        /// </summary>
        private void OnFormClosingCleanup(object c, FormClosingEventArgs e)
		{
			HRStaticsTools.PrepareEmployeeCardForView();
			DatabaseProperties.ClearProperties();
		}

		/// <summary>
		/// Expands the summary panel and applies a false Editable setting to both combos. The type
		/// combo is reset to index 0 only when its Slot13 read returns null, so an existing value
		/// is kept.
		/// </summary>
		private void ResetDataCombosAndExpand(object c, EventArgs e)
		{
			summaryPanel.IsExpand = true;
			ProductFields.Apply(categoryCombo, false, ProductFields.Editable);
			ProductFields.Apply(typeCombo, false, ProductFields.Editable);
			if (SlotHolderA.ReadCurrent(typeCombo, SlotHolderA.Slot13) == null) GammaFourStateHolder.Apply(typeCombo, 0, GammaFourStateHolder.SelectedIndex);
		}

		
		/// <summary>
		/// Third AddChoice argument differs per choice: every extra choice passes true, while the
		/// first and last two status choices pass false.
		/// </summary>
		private void LoadComboChoices()
		{
			ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(5798), true);
			ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(8320), StringTable.StringTable.GetString2(13148), true);
			ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(8426), StringTable.StringTable.GetString2(12624), true);
			ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(35890), StringTable.StringTable.GetString2(31606), true);
            ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(150288), StringTable.StringTable.GetString2(150314), true);
            ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(150334), StringTable.StringTable.GetString2(150778), true);
            ExtraCheckBoxes.AddChoice(StringTable.StringTable.GetString2(7304), StringTable.StringTable.GetString2(150364), true);
			// The second category item uses one string for both arguments.
			categoryCombo.AddItem(StringTable.StringTable.GetString2(19160),
				StringTable.StringTable.GetString2(19184));
            categoryCombo.AddItem(StringTable.StringTable.GetString2(146286),
                StringTable.StringTable.GetString2(146286));
            // Selection is set only after both category items exist, so index 0 is valid.
            GammaFourStateHolder.Apply(categoryCombo, 0, GammaFourStateHolder.SelectedIndex);
			StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(144178), StringTable.StringTable.GetString2(1596326), false);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(143646), StringTable.StringTable.GetString2(1596392), true);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(143700), StringTable.StringTable.GetString2(1596452), true);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(143764), StringTable.StringTable.GetString2(1596524), true);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(143812), StringTable.StringTable.GetString2(1596576), true);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(143870), StringTable.StringTable.GetString2(1596640), true);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(143916), StringTable.StringTable.GetString2(1596690), true);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(738798), StringTable.StringTable.GetString2(1596752), false);
            StatusCheckBoxes.AddChoice(StringTable.StringTable.GetString2(833590), StringTable.StringTable.GetString2(1596802), false);
			// Type items carry integer values 0 to 3, matching the index 0 that
			// ResetDataCombosAndExpand selects.
			typeCombo.AddItem(0, StringTable.StringTable.GetString2(1522506));
			typeCombo.AddItem(1, StringTable.StringTable.GetString2(1522528));
			typeCombo.AddItem(2, StringTable.StringTable.GetString2(36014));
			typeCombo.AddItem(3, StringTable.StringTable.GetString2(1522552));
		}


		/// <summary>
		/// Defines every grid's columns; it needs the combos and grids created by
		/// InitializeComponent and runs once from OnLoadData.
		/// </summary>
		private void ConfigureGridColumns()
		{
			autoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(7012),
				StringTable.StringTable.GetString2(112104), 125, true);

			// The returned number column is given a width of 100 through SlotHolderBB.
			SlotHolderBB.Apply(autoSaveGrid.AddNumber(
				StringTable.StringTable.GetString2(8452), StringTable.StringTable.GetString2(867014), false,
				"", "", StringTable.StringTable.GetString2(10162)), 100, SlotHolderBB.Width);

			// Collects four value/text pairs that become the combo column's choices below.
			List<TowStringsValue> vList1 = new List<TowStringsValue>();
			// Three script columns, each 200 wide, each get a fresh list from
			// HRStaticsTools.GetFunctions.
			XtrGridTools.AddScriptCol(autoSaveGrid, StringTable.StringTable.GetString2(8678),
				StringTable.StringTable.GetString2(158142), "", 200, false, HRStaticsTools.GetFunctions());
			XtrGridTools.AddScriptCol(autoSaveGrid, StringTable.StringTable.GetString2(322360),
				StringTable.StringTable.GetString2(146098), "", 200, false, HRStaticsTools.GetFunctions());
			XtrGridTools.AddScriptCol(autoSaveGrid, StringTable.StringTable.GetString2(322416),
				StringTable.StringTable.GetString2(1596852), "", 200, false, HRStaticsTools.GetFunctions());
			vList1.Add(new TowStringsValue(StringTable.StringTable.GetString2(10162), StringTable.StringTable.GetString2(739314)));
			vList1.Add(new TowStringsValue(StringTable.StringTable.GetString2(31510), StringTable.StringTable.GetString2(739424)));
			vList1.Add(new TowStringsValue(StringTable.StringTable.GetString2(74660), StringTable.StringTable.GetString2(546344)));
			vList1.Add(new TowStringsValue(StringTable.StringTable.GetString2(74550), StringTable.StringTable.GetString2(1596896)));
			XtrGridTools.AddComo(autoSaveGrid, StringTable.StringTable.GetString2(59620), StringTable.StringTable.GetString2(6924), 100,
				vList1, true);
			// StringValues entries are keyed by grid Name, so renaming a grid in the designer
			// changes the key.
			StringValues[autoSaveGrid.Name] = StringTable.StringTable.GetString2(178558);
			// The save key is added before ResetExtraKeys so the reset sees it.
			autoSaveGrid.KeysToSave.Add(new TowStringsValue(StringTable.StringTable.GetString2(14038), StringTable.StringTable.GetString2(178558)));
			autoSaveGrid.ResetExtraKeys();
            StringValues[categoryAccountsGrid.Name] = StringTable.StringTable.GetString2(1596956);
            StringValues[operationsGrid.Name] = StringTable.StringTable.GetString2(1597024);
			// Builds the filter for the category search column from up to two stored options. With
			// both set: prefix, option one, suffix, separator, prefix, option two, suffix. With
			// only the second set there is no separator; with neither set the filter stays empty.
			string result = "";
			string d = "";
			d = DatabaseProperties.GetGuidOption(categorySearch.SaveInField);
			if (d.Length > 0) result = StringTable.StringTable.GetString2(150212) + d + StringTable.StringTable.GetString2(1378);
            d = DatabaseProperties.GetGuidOption(scriptSearch.SaveInField);
            if (d.Length > 0)
            {
                if (result.Length > 0) result = result +
                    StringTable.StringTable.GetString2(130158);
                result = result + StringTable.StringTable.GetString2(150212) + d + StringTable.StringTable.GetString2(1378);
            }
			categoryAccountsGrid.AddSearchColumn(StringTable.StringTable.GetString2(144390), StringTable.StringTable.GetString2(5798), true,
				ICardType.Category, 100, "", null, "", "", result);
			categoryAccountsGrid.AddSearchColumn(StringTable.StringTable.GetString2(1597068), StringTable.StringTable.GetString2(12554),
				true, ICardType.NormalAccounts, 125, "");
			// PrepareMe comes after both search columns are added, and the 100-row count is
			// applied after that.
			categoryAccountsGrid.PrepareMe();
			XtrGridTools.SetRowsCount(100, categoryAccountsGrid);
			// Operation choices come from HRStaticsTools.GetOperations, with width 125.
			XtrGridTools.AddComo(operationsGrid, StringTable.StringTable.GetString2(11838), StringTable.StringTable.GetString2(341966), 125,
				HRStaticsTools.GetOperations(), true);
			operationsGrid.AddSearchColumn(StringTable.StringTable.GetString2(144390), StringTable.StringTable.GetString2(12554), true,
				ICardType.MainAccounts);
			operationsGrid.AddTextColumn(StringTable.StringTable.GetString2(5286), StringTable.StringTable.GetString2(13206), 125, false);
		}

		#endregion

		#region Normal Account

		/// <summary>
		/// Order matters: choices and combo items are filled before the grid columns are defined.
		/// </summary>
		private void OnLoadData(object c, EventArgs e)
		{
			LoadComboChoices();
			ConfigureGridColumns();
		}

		/// <summary>
		/// Each command handler below passes one string-table entry to DatabaseVoids.RunCommand and
		/// adds no checks of its own.
		/// </summary>
		private void RunPrimaryCommand(object c, EventArgs e)
		{
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(1419760));
		}

		/// <summary>
		/// Runs once the form has closed: it checks the single payroll bond, then clears
		/// DatabaseProperties as the closing handler does.
		/// </summary>
		private void CleanupOnFormClosed(object c, FormClosedEventArgs e)
		{
			HRStaticsTools.CheckSinglePayrollBond();
			DatabaseProperties.ClearProperties();
		}

		private void btnPrintEmps_Click(object c, EventArgs e)
		{
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(1419724));
		}

		private void RunTertiaryCommand(object c, EventArgs e)
		{
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(1419686));
		}

		private void RunQuaternaryCommand(object c, EventArgs e)
		{
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(546380));
		}

		private void RunQuinaryCommand(object c, EventArgs e)
		{
			DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(1419630));
		}

		#endregion

	}
}
