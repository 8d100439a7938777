/*
 * Sets up a tree-and-grid browsing form over item records: the tree side uses the ItemsGroups card
 * type, and the detail grid is bound to the Items card type. The constructor adds context-menu
 * commands, hooks the search-start filter and optionally limits what the tree loads.
 * XtrItemsGuide_FormWillBeLoad then builds every grid column and wires the checkbox, node-change
 * and new-code handlers. The handlers share state with the base class through securityFilter,
 * dataOrder and searchFieldNames, which the base reads when it searches and loads rows.
 */
#region

using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using static Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods;
using TextTable = global::StringTable.StringTable;

#endregion

namespace Dalratra.Forms.ViewData
{
    /// <summary>
    /// Inherits the tree, main grid, search and card-type machinery from XtrDataTreeView and only
    /// adds item-specific columns and filters.
    /// </summary>
    public class XtrItemsGuide : XtrDataTreeView
    {
        /// <summary>
        /// Stays null unless something assigns it, and Dispose checks for null before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// When checked, the search is narrowed to three fields of the grid's main data source.
        /// When unchecked, the default search fields come back.
        /// </summary>
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox summaryFieldsCheck;
        /// <summary>
        /// Read when a search starts. While unchecked, ApplyRowsFilter puts a table-based
        /// restriction into securityFilter.
        /// </summary>
        private Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox showAllRowsCheck;
        /// <summary>
        /// Built on mainGrid in the constructor.
        /// </summary>
        private GridColForceLeftToRight forceLeftToRight;

        #region Constractor

        /// <summary>
        /// InitializeComponent must run first, because it creates the two checkboxes and wires the
        /// load events that the later steps and handlers rely on.
        /// </summary>
        public XtrItemsGuide()
        {
            InitializeComponent();
            // AddMenuItem returns the new menu item, so its Click is hooked directly. "Open card"
            // goes on the grid and "new item" goes on the tree.
            mainGrid.AddMenuItem(TextTable.GetString2(343960), Translator.Term(TextTable.GetString2(344004))).Click +=
                new EventHandler(OpenItemCardMenu_Click);
            treeGrid.AddMenuItem(TextTable.GetString2(21200), Translator.Term(TextTable.GetString2(344048))).Click +=
                new EventHandler(NewItemMenu_Click);
            // ApplyRowsFilter runs each time a search starts, so the "all rows" checkbox is
            // re-read on every search rather than only when it changes.
            AddSearchStartingHandler(new EventHandler(ApplyRowsFilter));
            forceLeftToRight = new GridColForceLeftToRight(mainGrid);
            // x is a raw setting string. It is spliced into the condition unchanged, so a value of
            // 3 gives "{0} <= 3", with {0} left for the tree grid to fill in.
            var x = DatabaseProperties.GeneralProperties.GetKey(TextTable.GetString2(159886));
            if (!Functions.NoText(x)) treeGrid.ExtraloadCondition = "{0} <= " + x + "";
        }

        #endregion

        #region فیلدهای کلی

        /// <summary>
        /// Only acts while showAllRowsCheck is unchecked. When it is checked nothing is written, so
        /// securityFilter keeps whatever value it already had.
        /// </summary>
        private void ApplyRowsFilter(object c, EventArgs e)
        {
            if (!showAllRowsCheck.Checked)
                securityFilter = XtrGridTools.GridMainDataSource(mainGrid) + TextTable.GetString2(344120);
        }

        /// <summary>
        /// The current tree key is stored in Statics.TmpGuid before RunCommand, so it is already in
        /// place when the items command runs.
        /// </summary>
        private void NewItemMenu_Click(object c, EventArgs e)
        {
            Statics.TmpGuid = GetCurrentKey();
            DatabaseVoids.RunCommand(ICardType.Items, "");
        }

        /// <summary>
        /// j stays an empty string when the grid has no current row. In that case RunCommand gets
        /// "" instead of a row key.
        /// </summary>
        private void OpenItemCardMenu_Click(object c, EventArgs e)
        {
            string j = "";
            if (mainGrid.CurRow != null) j = Functions.CString(mainGrid.CurRow.Key);
            DatabaseVoids.RunCommand(TextTable.GetString2(344146), 0, j, "");
        }

        /// <summary>
        /// Builds the full column set of mainGrid and wires the remaining handlers. Columns must
        /// exist before the SetColForceLeftToRight calls, the BalanceInfo checks and
        /// RemoveIgnoredFields, all of which look columns up by key.
        /// </summary>
        private void XtrItemsGuide_FormWillBeLoad(object c, EventArgs e)
        {
            bool z;
            // z is read once and passed as the fifth argument of several AddTextColumn calls, so
            // those columns all follow the same setting.
            z = DatabaseProperties.GeneralProperties.GetBoolean(TextTable.GetString2(217636));
            // SaveinTable also serves as the default table name in the SelectedNodeChanged
            // handler, so it must be set before any node changes.
            mainGrid.SaveinTable = @"اقلام";
            mainGrid.MainField = @"گروه";
            // The form's own CardType is ItemsGroups (set in InitializeComponent), while details
            // are Items, so tree nodes and grid rows use different card types.
            SetDetailsCardType(ICardType.Items);
            mainGrid.AddTextColumn("کد کالا", "کد", 100, true, false);
            mainGrid.AddTextColumn("نام قلم کالا", "قلم کالا", 100, true, DatabaseProperties.AllowItemsNameRepetition)
                .CellStyle.TextAlign = iGContentAlignment.BottomLeft;
            mainGrid.AddTextColumn(TextTable.GetString2(29954), TextTable.GetString2(61816), 100, false, true);
            mainGrid.AddTextColumn(TextTable.GetString2(19232), TextTable.GetString2(19254), 100, false,
                DatabaseProperties.GeneralProperties.GetBoolean(TextTable.GetString2(217682)));
            mainGrid.AddTextColumn("برچسب", "برچسب", 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(146286), TextTable.GetString2(146286), 100, false, z);
            mainGrid.AddTextColumn(TextTable.GetString2(180614), TextTable.GetString2(180628), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(180644), TextTable.GetString2(180664), 100, false, z);
            mainGrid.AddNumber(TextTable.GetString2(180686), TextTable.GetString2(180704), false, 100, "",
                TextTable.GetString2(344186), null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddTextColumn(TextTable.GetString2(180828), TextTable.GetString2(180842), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(180858), TextTable.GetString2(180878), 100, false, z);
            mainGrid.AddNumber(TextTable.GetString2(180900), TextTable.GetString2(180918), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            // R holds the value/caption pairs for a combo column. Here it has three entries, and
            // each caption passes through ProgramLanguage.Term.
            var R = new System.Collections.Generic.List<TowStringsValue>();
            R.Add(new TowStringsValue(TextTable.GetString2(31510),
                ProgramLanguage.Term("برچسب") + TextTable.GetString2(139608)));
            R.Add(new TowStringsValue(TextTable.GetString2(74660), ProgramLanguage.Term(TextTable.GetString2(180628))));
            R.Add(new TowStringsValue(TextTable.GetString2(74550), ProgramLanguage.Term(TextTable.GetString2(180842))));
            XtrGridTools.AddComo(mainGrid, "نوع افزایش", "افزایش", 100, R, false);
            // R is replaced by a new list rather than cleared, so the list already handed to the
            // first AddComo call is not changed by the second combo's two entries.
            R = new System.Collections.Generic.List<TowStringsValue>();
            R.Add(new TowStringsValue(TextTable.GetString2(31510), ProgramLanguage.Term(TextTable.GetString2(174798))));
            R.Add(new TowStringsValue(TextTable.GetString2(10162), ProgramLanguage.Term(TextTable.GetString2(174828))));
            XtrGridTools.AddComo(mainGrid, "دارای بند پشتی", "بند_پشتی", 100, R, false);
            mainGrid.AddTextColumn(TextTable.GetString2(173546), TextTable.GetString2(173546), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(173422), TextTable.GetString2(173422), 100, false);
            // This search column is keyed on the same field name as MainField and looks up
            // ItemsGroups cards.
            mainGrid.AddSearchColumn(@"گروه", TextTable.GetString2(147056), true, ICardType.ItemsGroups);
            mainGrid.AddBoolean(TextTable.GetString2(85490), TextTable.GetString2(85512)).Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(180978), TextTable.GetString2(180998), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber("جمع کل", TextTable.GetString2(181040), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddSearchColumn(TextTable.GetString2(24432), TextTable.GetString2(30860), false, ICardType.Currency)
                .Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(181062), TextTable.GetString2(181088), false, 100,
                TextTable.GetString2(181116), TextTable.GetString2(344290), null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(61854), TextTable.GetString2(61878), false, 100,
                TextTable.GetString2(181188), TextTable.GetString2(344344), null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181256), TextTable.GetString2(181284), false, 100,
                TextTable.GetString2(181314), TextTable.GetString2(344394), null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181390), TextTable.GetString2(181414), false, 100,
                TextTable.GetString2(181440), TextTable.GetString2(344452), null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181508), TextTable.GetString2(181532), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181548), TextTable.GetString2(181572), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(226232), TextTable.GetString2(226202), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181160), TextTable.GetString2(181588), false, 100,
                TextTable.GetString2(181620), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181230), TextTable.GetString2(181662), false, 100,
                TextTable.GetString2(181702), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181360), TextTable.GetString2(181742), false, 100,
                TextTable.GetString2(181786), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(181482), TextTable.GetString2(181830), false, 100,
                TextTable.GetString2(181870), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(191438), TextTable.GetString2(344502), false, 100,
                TextTable.GetString2(344534), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(191304), TextTable.GetString2(344576), false, 100,
                TextTable.GetString2(344606), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(191356), TextTable.GetString2(344646), false, 100,
                TextTable.GetString2(344680), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddNumber(TextTable.GetString2(191330), TextTable.GetString2(344724), false, 100,
                TextTable.GetString2(344754), "", null, DatabaseProperties.ValuesFormat, 0d, "");
            // The two hidden category lookups get different extra conditions from
            // GetExtraContidion, with level arguments 1 and 2 for the Items card type.
            mainGrid.AddSearchColumn(TextTable.GetString2(11760), TextTable.GetString2(220770), false, ICardType.Category,
                120, "", null, "", "", ControlsAdjustment.GetExtraContidion("", ICardType.Items, 1)).Visible = false;
            mainGrid.AddSearchColumn(TextTable.GetString2(30010), TextTable.GetString2(220606), false, ICardType.Category,
                120, "", null, "", "", ControlsAdjustment.GetExtraContidion("", ICardType.Items, 2)).Visible = false;
            // The hidden quantity columns use QuantityFormat, while the monetary columns above use
            // ValuesFormat.
            mainGrid.AddNumber(TextTable.GetString2(11838), TextTable.GetString2(79440), false, "", "",
                DatabaseProperties.QuantityFormat).Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(30314), TextTable.GetString2(30314), false, 100, "", "", null,
                DatabaseProperties.QuantityFormat, 0d, "").Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(30330), TextTable.GetString2(30330), false, 100, "", "", null,
                DatabaseProperties.QuantityFormat, 0d, "").Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(30344), TextTable.GetString2(30344), false, 100, "", "", null,
                DatabaseProperties.QuantityFormat, 0d, "").Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(30360), TextTable.GetString2(30360), false, 100, "", "", null,
                DatabaseProperties.QuantityFormat, 0d, "").Visible = false;
            mainGrid.AddTextColumn(TextTable.GetString2(173330), TextTable.GetString2(181910), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(173062), TextTable.GetString2(181936), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(172902), TextTable.GetString2(181966), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(172742), TextTable.GetString2(181996), 100, false);
            mainGrid.AddTextColumn(TextTable.GetString2(172582), TextTable.GetString2(182026), 100, false);
            mainGrid.AddNumber(TextTable.GetString2(22024), TextTable.GetString2(69944), false, 100, "", "", null,
                DatabaseProperties.ValuesFormat, 0d, "");
            mainGrid.AddSearchColumn(TextTable.GetString2(79848), TextTable.GetString2(220500), false, ICardType.AgentsCards)
                .Visible = false;
            mainGrid.AddNumber(TextTable.GetString2(344794), Translator.Term(TextTable.GetString2(4564)), false, "", "",
                TextTable.GetString2(10162)).Visible = false;
            mainGrid.AddDateColumn("تاریخ اصلاح نهایی", "LastEditDate", 100, false,
                DatabaseProperties.ShortDateFormat).Visible = false;
            // ReadOnly is reset to NotSet on the returned column, so its read-only state is not
            // fixed by this column's cell style.
            mainGrid.AddNumberView("قیمت", "قیمت", 125, "قیمت", "", DatabaseProperties.ValuesFormat, "", null, false, true)
                .CellStyle.ReadOnly = iGBool.NotSet;
            // A 200-wide read-only function column. Its last argument is built by concatenating
            // fixed strings with a translated term.
            mainGrid.AddFunctionReadOnly(
                    TextTable.GetString2(182056),
                    "Functions",
                    TextTable.GetString2(344816),
                    "",
                    "",
                    200,
                    TextTable.GetString2(344832) + Translator.Term(TextTable.GetString2(344908)) + "")
                .CellStyle.ReadOnly = iGBool.NotSet;
            // BalanceInfo is read by the SelectedNodeChanged handler to decide which table name to
            // use as the row filter.
            mainGrid.BalanceInfo = new ThreeStringsValues(TextTable.GetString2(183876), "قیمت", "جمع کل");
            mainGrid.AddShowCardMenu = false;
            // When the base asks for a new code, ForText is computed from the current tree key and
            // the numeric part in ForInt.
            NewCodeNeeded += (NewCode) =>
            {
                NewCode.ForText = DatabaseValues.NewProductCode(GetCurrentKey(), NewCode.ForInt);
            };
            // Each lambda passes null instead of the real EventArgs, which is fine because none of
            // the handlers read their event argument.
            summaryFieldsCheck.CheckedChanged += (o, args) => SummaryFieldsCheck_CheckedChanged(o, null);
            showAllRowsCheck.CheckedChanged += (o, args) => ShowAllRowsCheck_CheckedChanged(o, null);
            FormLoaded += (o, args) => XtrItemsGuide_FormLoaded(o, null);
            mainGrid.SetColForceLeftToRight(TextTable.GetString2(19232));
            mainGrid.SetColForceLeftToRight(TextTable.GetString2(146286));
            mainGrid.SetColForceLeftToRight(TextTable.GetString2(180644));
            mainGrid.SetColForceLeftToRight(TextTable.GetString2(180858));
            // N is not used. The filter depends only on a general setting and on whether the
            // balance columns are present and visible.
            SelectedNodeChanged += (ref StringAndBool N) =>
            {
                // When this setting is true the row filter is cleared and dataOrder is left
                // unchanged.
                if (DatabaseProperties.GeneralProperties.GetBoolean(TextTable.GetString2(161636)))
                {
                    securityFilter = "";
                    return;
                }
                // Become defaults to SaveinTable. It switches to BalanceInfo.Value1 only if both
                // the Value2 column and the function column exist and at least one of them is
                // visible.
                var Become = mainGrid.SaveinTable;
                if (mainGrid.Cols.KeyExists(mainGrid.BalanceInfo.Value.Value2) && mainGrid.Cols.KeyExists(TextTable.GetString2(182056)))
                    if (mainGrid.BalanceInfo.HasValue && (mainGrid.Cols[mainGrid.BalanceInfo.Value.Value2].Visible || mainGrid.Cols[TextTable.GetString2(182056)].Visible))
                        Become = mainGrid.BalanceInfo.Value.Value1;
                // dataOrder and securityFilter receive the same string: the chosen table name
                // followed by a fixed suffix.
                dataOrder = securityFilter = Become + TextTable.GetString2(344120);
            };
            // Called last so that it sees every column added above.
            Dalratra.Classes.FormOperations.StaticForms.RemoveIgnoredFields(this, TextTable.GetString2(344950));
        }

        private void ShowAllRowsCheck_CheckedChanged(object c, EventArgs e)
        {
        }

        private void XtrItemsGuide_FormLoaded(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Main is the grid's main data source. Each search field name is Main joined directly to a
        /// field name, with no separator added here.
        /// </summary>
        private void SummaryFieldsCheck_CheckedChanged(object c, EventArgs e)
        {
            if (summaryFieldsCheck.Checked)
            {
                var Main = XtrGridTools.GridMainDataSource(mainGrid);
                searchFieldNames = new[]
                {
                    Main + TextTable.GetString2(344974), Main + "حد مجاز",
                    Main + TextTable.GetString2(344994)
                };
            }
            else
            {
                // Unchecking hands the search field list back to RefreshSearchFields instead of
                // restoring a saved array.
                RefreshSearchFields();
            }
        }

        private void XtrItemsGuide_Shown(object c, EventArgs e)
        {
            // Looks the column up by key, so it depends on XtrItemsGuide_FormWillBeLoad having
            // added that column before the form is shown.
            XtrGridTools.SetLatinField(mainGrid.Cols[TextTable.GetString2(19232)]);
        }

        #endregion

        #region Diapose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only during explicit disposal and only if set. Base disposal
            // always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponents

        /// <summary>
        /// Creates both checkboxes unchecked, sets the form's ItemsGroups card type and size
        /// limits, and wires FormWillBeLoad and Shown. Errp is bracketed by BeginInit and EndInit
        /// while layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            summaryFieldsCheck = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox();
            showAllRowsCheck = new Dalratra.Controls.DalratraControls.XtrToolStrip.XtrToolStripCheckBox();
            ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
            SuspendLayout();
            // 
            // summaryFieldsCheck
            // 
            summaryFieldsCheck.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            summaryFieldsCheck.Checked = false;
            summaryFieldsCheck.Name = TextTable.GetString2(343824);
            summaryFieldsCheck.Size = new System.Drawing.Size(107, 43);
            summaryFieldsCheck.Text = "فقط فیلدهای خلاصه";
            summaryFieldsCheck.Word = "فقط فیلدهای خلاصه";
            // 
            // showAllRowsCheck
            // 
            showAllRowsCheck.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            showAllRowsCheck.Checked = false;
            showAllRowsCheck.Name = TextTable.GetString2(343842);
            showAllRowsCheck.Size = new System.Drawing.Size(91, 43);
            showAllRowsCheck.Text = "همه ردیف ها";
            showAllRowsCheck.Word = "همه ردیف ها";
            // 
            // XtrItemsGuide
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CardType = ICardType.ItemsGroups;
            ClientSize = new System.Drawing.Size(672, 469);
            MinimumSize = new System.Drawing.Size(600, 450);
            Name = TextTable.GetString2(343898);
            Text = "راهنمای اقلام";
            Word = "راهنمای اقلام";
            FormWillBeLoad += new System.EventHandler(XtrItemsGuide_FormWillBeLoad);
            Shown += new System.EventHandler(XtrItemsGuide_Shown);
            ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
