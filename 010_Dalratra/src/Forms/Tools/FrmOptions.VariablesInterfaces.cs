/*
 * Fills the variables and language parts of the options form from stored database and program
 * settings. LoadOptions2 sets the tax-method combo and the offline read/save controls, then builds
 * a card grid in which every row links a stored property key to a card of one type, through AddRow
 * and a GridMultiSearchQuickClass. GridMultiSearchQuickClass switches the shared search column's
 * lookup type to match whichever row the current cell is in. LoadLanguageExceptions fills a
 * fixed-size grid and, for each row, builds a combo cell whose choices depend on the text in that
 * row's first column. The two AddChoice helpers add check boxes whose state is either forced or
 * read from stored properties.
 */
using System;
using System.Collections.Generic;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Forms;
using Dalratra.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.Tools
{
    public partial class FrmOptions : XtrForm
    {

        #region " Private "

        private void LoadOptions2()
        {
            // The combo is set first because the tax operator below is built from the combo's
            // value, converted to an integer, and not from the property directly.
            optionCombo.SetValue(DatabaseProperties.TaxMethod);
            TaxClassOperator taxOperator = new TaxClassOperator((yTaxMethod) Functions.CInt(optionCombo.Value));
            // changeButton is given true when the operator allows a change or when
            // QuickOpenDatabase has no text, so either condition alone is enough.
            ProductFields.Assign(changeButton, taxOperator.AllowChange() || Functions.NoText(ProgramProperties.QuickOpenDatabase), ProductFields.Enabled);
            // Each offline setting is read in its own try block, so a failure in one read leaves
            // that control as it was and the other three still load; errors are dropped silently.
            try
            {
                SlotHolderV.Apply(offlineReadEnabledBox, OfflineStaticTools.EnableForRead, SlotHolderV.Checked);
            }
            catch
            {
            }
            try
            {
                CommandHolder.Assign(offlineReadLocationText, OfflineStaticTools.LocationForRead, CommandHolder.Text);
            }
            catch
            {
            }
            try
            {
                SlotHolderV.Apply(offlineSaveEnabledBox, OfflineStaticTools.EnableForSave, SlotHolderV.Checked);
            }
            catch
            {
            }
            try
            {
                CommandHolder.Assign(offlineSaveLocationText, OfflineStaticTools.LocationForSave, CommandHolder.Text);
            }
            catch
            {
            }
            // Clear runs only after all four offline values have been copied into the controls.
            OfflineStaticTools.Clear();
            // The caption column's key is the same string AddRow later uses to write each row's
            // caption text.
            DeltaFourStateHolder.Assign(DeviceDriver.Resolve(cardGrid.AddTextColumn(StringTable.StringTable.GetString2(12624)), DeviceDriver.CellStyle), default(TenTec.Windows.iGridLib.iGBool), DeltaFourStateHolder.ReadOnly);
            // The search column starts with AgentsGroups as its type; GridMultiSearchQuickClass
            // changes that type per row when the current cell moves.
            cardGrid.AddSearchColumn(StringTable.StringTable.GetString2(11838), StringTable.StringTable.GetString2(11838), true, ICardType.AgentsGroups);
            cardGrid.PrepareMe();
            // gridMultiSearch has to exist before the first AddRow, because AddRow stores row
            // types and values through it.
            gridMultiSearch = new GridMultiSearchQuickClass(cardGrid, StringTable.StringTable.GetString2(11838));
            // Rows are added in this order, so their indices follow it: this is row 0, the next is
            // row 1, and so on.
            AddRow(StringTable.StringTable.GetString2(349508), ICardType.AgentsGroups, StringTable.StringTable.GetString2(349520), StringTable.StringTable.GetString2(90058));
            AddRow(StringTable.StringTable.GetString2(349542), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(349570), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(349612), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(349640), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(349682), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(349702), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(349734), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(349770), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(349818), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(349842), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(349880), ICardType.Branches, StringTable.StringTable.GetString2(349966), StringTable.StringTable.GetString2(36484));
            AddRow(StringTable.StringTable.GetString2(350038), ICardType.Projects, StringTable.StringTable.GetString2(350124), StringTable.StringTable.GetString2(36596));
            AddRow(StringTable.StringTable.GetString2(350194), ICardType.CostCenters, StringTable.StringTable.GetString2(350288), StringTable.StringTable.GetString2(32698));
            AddRow(StringTable.StringTable.GetString2(220770), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350352), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(220606), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350390), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(350428), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350472), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(350510), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350554), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(350592), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350636), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(149100), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350674), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(149136), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350706), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(149172), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350738), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(149208), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350770), StringTable.StringTable.GetString2(5798));
            AddRow(StringTable.StringTable.GetString2(149244), ICardType.CategoriesTypes, StringTable.StringTable.GetString2(350802), StringTable.StringTable.GetString2(5798));
            // The grid is refreshed once, after all rows are in.
            cardGrid.RefreshGrid();
        }

        private void AddRow(string caption, ICardType cardType, string propertyKey)
        {
            // Passing an empty detail means the four-argument overload adds no suffix to the
            // caption.
            AddRow(caption, cardType, propertyKey, "");
        }

        private void AddRow(string caption, ICardType cardType, string propertyKey, string detail)
        {
            // The new row's index is used for every later write, so the key, type, value and
            // caption all end up on the same row.
            int rowIndex = LambdaTwoStateHolder.GetIndex(RowFactory.GetGridRow(InstanceHolder59.GetRows(cardGrid, InstanceHolder59.Rows), RowFactory.Add), LambdaTwoStateHolder.Instance12);
            // The property key is kept on the row itself as well as being used to read the stored
            // value below.
            CommandHolder.Assign(StateHolder72.GetCell(InstanceHolder59.GetRows(cardGrid, InstanceHolder59.Rows), rowIndex, StateHolder72.Item), propertyKey, CommandHolder.Key);
            gridMultiSearch.SetCellRowType(rowIndex, cardType);
            // The stored card key for the property is put into the search column, and the row's
            // card type is registered first.
            gridMultiSearch.SetValue(rowIndex, DatabaseProperties.GeneralProperties.GetKey(propertyKey));
            string text = Term(caption);
            // With a detail, the caption becomes the caption term, an opening string, the detail
            // term and a closing string joined together; with no detail text, only the caption
            // term is shown.
            if (!Functions.NoText(detail)) text = SlotHolderD.Concat(text, StringTable.StringTable.GetString2(15652), Term(detail), StringTable.StringTable.GetString2(15662), SlotHolderD.ConcatOperation);
            cardGrid[StringTable.StringTable.GetString2(12624), rowIndex] = (object) text;
        }

        private void LoadLanguageExceptions()
        {
            // The row count is fixed at 20 before any stored exception is written.
            XtrGridTools.SetRowsCount(20, LanguageExceptionsGrid);
            List<TowStringsAndInt> exceptions = DatabaseValues.GetDatabaseLanguageExceptions();
            // The handler is attached before the loop, so it is already in place when user edits
            // happen after loading.
            LanguageExceptionsGrid.AfterCellValueChanged += new CellEventHandler(OnLanguageCellChanged);
            for (int index = 0; (index < exceptions.Count); index++)
            {
                TowStringsAndInt item = exceptions[index];
                LanguageExceptionsGrid[StringTable.StringTable.GetString2(6924), index] = (object) item.Value1;
                // The combo cell is prepared from the first column's text before its value is set,
                // so the value goes into a cell that already has its choices.
                PrepareForceLatinCell(index);
                LanguageExceptionsGrid[StringTable.StringTable.GetString2(15324), index] = (object) item.Value2;
            }
        }

        private void OnLanguageCellChanged(XtrEnterDataGrid grid, CellEventArgs args)
        {
            // The changed column's key is upper-cased before it is compared; a null result skips
            // the whole check.
            string columnName = TextConverter.ToUpperText(CalendarView.GetItem(UpsilonStateHolder.GetColumns(LanguageExceptionsGrid, UpsilonStateHolder.Cols), args.ColIndex, CalendarView.ItemProperty), TextConverter.Slot13);
            if ((((object) columnName) != null))
            {
                // Only a change in the first column rebuilds the row's combo; edits to other
                // columns return here.
                if (!StringMatcher.MatchesText(columnName, StringTable.StringTable.GetString2(6924), StringMatcher.EqualsOperation)) return;
                PrepareForceLatinCell(args.RowIndex);
            }
        }

        private void PrepareForceLatinCell(int rowIndex)
        {
            // The None value is replaced on the next line by the type worked out from the row's
            // text.
            ICardType sourceType = ICardType.None;
            sourceType = DatabaseValues.GetSourceType(Functions.CString(LanguageExceptionsGrid[StringTable.StringTable.GetString2(6924), rowIndex]));
            // The combo's choices depend on the source type, so different first-column texts can
            // give a row different choice lists.
            List<StringAndObject> choices = DatabaseValues.GetForceLatin(sourceType);
            XtrGridTools.PrepareComboCell((TenTec.Windows.iGridLib.iGCell)PropertyHolder.ReadCell(GridAccess.GetGridCells(LanguageExceptionsGrid, GridAccess.CellsKey), rowIndex, StringTable.StringTable.GetString2(15324), PropertyHolder.ItemProperty), choices);
        }

        private void AddPrimaryChoice(string key, string text, SpBoolean state)
        {
            // NotSet means the check box takes the stored boolean for the key; True or False
            // forces it, so False gives an unchecked box whatever is stored.
            if (state == SpBoolean.NotSet) CategoryCheckBoxes.AddChoice(key, text, DatabaseProperties.GeneralProperties.GetBoolean(key)); else CategoryCheckBoxes.AddChoice(key, text, state == SpBoolean.True);
        }

        private void AddSecondaryChoice(string key, string text, SpBoolean state)
        {
            // Uses the same rule as AddPrimaryChoice, but adds to OtherCheckBoxes.
            if (state == SpBoolean.NotSet) OtherCheckBoxes.AddChoice(key, text, DatabaseProperties.GeneralProperties.GetBoolean(key)); else OtherCheckBoxes.AddChoice(key, text, state == SpBoolean.True);
        }

        #endregion

    }

    // The card grid helper of the variables page: one search column searches, row by row, the card type that row
    // was given (SetCellRowType); SetValue puts a card key in a row's cell. Declared nowhere else.
    public class GridMultiSearchQuickClass
    {
        private readonly XtrEnterDataGrid grid;
        private readonly string colKey;
        /// <summary>
        /// Holds row index to card type; a row that was never registered keeps whatever search type
        /// the column already has.
        /// </summary>
        private readonly Dictionary<int, ICardType> rowTypes = new Dictionary<int, ICardType>();

        public GridMultiSearchQuickClass(XtrEnterDataGrid grid, string colKey)
        {
            this.grid = grid;
            this.colKey = colKey;
            // The search runs on the column's information, so it takes the current row's type before the cell is edited.
            grid.CurCellChanged += new EventHandler(OnCurCellChanged);
        }

        public void SetCellRowType(int rowIndex, ICardType cardType)
        {
            // Registering a row again replaces its earlier type.
            rowTypes[rowIndex] = cardType;
        }

        public void SetValue(int rowIndex, object value)
        {
            grid[colKey, rowIndex] = value;
        }

        private void OnCurCellChanged(object sender, EventArgs e)
        {
            // Nothing happens unless a current cell exists and it lies in the search column.
            if (grid.CurCell == null || grid.CurCell.Col.Key != colKey) return;
            ICardType cardType;
            if (!rowTypes.TryGetValue(grid.CurCell.RowIndex, out cardType)) return;
            if (!(grid.CurCell.Col.Tag is TALNEVAN.EmployeeController.XtrColInformations)) return;
            TALNEVAN.EmployeeController.XtrColInformations info = (TALNEVAN.EmployeeController.XtrColInformations)grid.CurCell.Col.Tag;
            // The column's Tag is shared by all rows, so moving between two CategoriesTypes rows
            // returns here, while moving from an AgentsGroups row to a Branches row rebuilds it.
            if (info.CardType == cardType) return;
            // The search information of the type, as XtrGridTools.AddSearchCol fills it for a column.
            ThreeStringsValues search = Functions.GetSearchInformation(cardType);
            string typeFields = Statics.GetTypeFields(cardType);
            // Non-empty type fields replace the first search value, which then feeds both
            // StringParametr3 and ListParametr1.
            if (typeFields.Length > 0) search.Value1 = typeFields;
            info.CardType = cardType;
            // The order is reversed: StringParametr1 takes the third value and StringParametr3
            // takes the first.
            info.StringParametr1 = search.Value3;
            info.StringParametr2 = search.Value2;
            info.StringParametr3 = search.Value1;
            // The first value is split on commas, so "A,B" gives the list ["A", "B"].
            info.ListParametr1 = Functions.CString(search.Value1).Split(',');
            grid.CurCell.Col.Tag = info;
        }
    }
}
