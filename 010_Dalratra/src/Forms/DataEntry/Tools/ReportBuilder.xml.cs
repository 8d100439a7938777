/*
 * Sets up a report-building screen: a grid of report rows, a mode selector, a script editor with
 * keyword highlighting, and a toolbar dropdown whose buttons insert, export and import designs.
 * Loading resets the grid to one blank row, and InitializeControls fills the mode list and wires
 * the event handlers. Changing the mode switches which grids accept input. Script edits are
 * throttled through refreshTimer and the isLoading flag before keywords are rebuilt from names in
 * ComboGrid and SecondaryDataGrid. A row's script is edited in a dialog that is given the nearest
 * table row at or above it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.HTMLPrint;
using Dalratra.Forms.InheritsXtra.HTMLPrint;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : FormDataEntryDalratra
    {
        /// <summary>
        /// LabelKeys and LabelTerms are parallel arrays of 23 pool keys each. The match at index i
        /// in LabelKeys selects the term at the same index in LabelTerms, so both must keep the
        /// same length and order.
        /// </summary>
        private static readonly int[] LabelKeys =
        {
            1127654, 261040, 261056, 261072, 261088, 261104, 1127670, 1127686,
            1127702, 1127718, 1127734, 1127750, 261120, 1127766, 1127782, 1127798,
            1127814, 261136, 261152, 1127830, 1127846, 1127862, 926530
        };

        private static readonly int[] LabelTerms =
        {
            346390, 68612, 346360, 194634, 30750, 183398, 1127878, 3112,
            1127904, 3164, 1127934, 502798, 3274, 1127968, 3222, 1127994,
            1128024, 183040, 194678, 1128080, 272506, 1128116, 3328
        };

        /// <summary>
        /// Only the incoming label is upper-cased before comparing, so a pooled key must itself be
        /// upper case to ever match.
        /// </summary>
        private string TranslateLabel(string label)
        {
            string key = label == null ? null : label.ToUpper();
            if (key != null)
            {
                // The first matching key wins and returns the label, a pooled separator and the
                // translated term. A null label or one with no match is returned unchanged.
                for (int i = 0; i < LabelKeys.Length; i++)
                {
                    if (key == StringLookup.StringPool.GetString2(LabelKeys[i]))
                        return label + StringLookup.StringPool.GetString2(12032) + Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(LabelTerms[i]));
                }
            }
            return label;
        }

        private void ReportBuilder_Load(object sender, EventArgs e)
        {
            // Clearing and then adding exactly one row guarantees that Rows[0] exists for
            // ConfigureRowCells.
            ReportGrid.Rows.Clear();
            ReportGrid.AddRow(0, "", "", 0, 0);
            ConfigureRowCells(ReportGrid.Rows[0], null, "", "");
            OnRefresh = false;
        }

        private void InitializeControls(object sender, EventArgs e)
        {
            ProductFields.Invoke(ReportGrid, false, ProductFields.CostPrice);
            // The mode values are 0, 1, 2, 3 and 10. The text for 3 joins the translated texts of
            // 1 and 2 with a separator, and OnModeChanged treats 10 specially.
            ModeCombo.AddItem(0, StringLookup.StringPool.GetString2(628074));
            ModeCombo.AddItem(1, StringLookup.StringPool.GetString2(1128146));
            ModeCombo.AddItem(2, StringLookup.StringPool.GetString2(1128162));
            ModeCombo.AddItem(3, Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(1128146)) + StringLookup.StringPool.GetString2(5004) + Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(1128162)));
            ModeCombo.AddItem(10, Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(173330)));
            ProductFields.Invoke(ModeCombo, false, ProductFields.Editable);
            ModeCombo.DefaultValue = 0;
            // The handler is attached only after DefaultValue is assigned, so OnModeChanged is not
            // subscribed while the default is set.
            ModeCombo.ValueChanged += new EventHandler(this.OnModeChanged);
            ScriptEditor.TextChanged += new EventHandler(this.OnScriptTextChanged);
            ProductFields.Invoke(ToolbarDropDown.AddPopup(StringLookup.StringPool.GetString2(1128176), Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(1128176))), true, ProductFields.Enabled);
            // All three buttons use the pooled key of the popup created above as their parent, so
            // they appear under that popup.
            ToolbarDropDown.AddButton(StringLookup.StringPool.GetString2(126770), StringLookup.StringPool.GetString2(1128176), Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(728))).Click += new EventHandler(this.OnInsertAdministration);
            ToolbarDropDown.AddButton(StringLookup.StringPool.GetString2(1128198), StringLookup.StringPool.GetString2(1128176), Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(660))).Click += new EventHandler(this.OnExportXml);
            ToolbarDropDown.AddButton(StringLookup.StringPool.GetString2(1128230), StringLookup.StringPool.GetString2(1128176), Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(123750))).Click += new EventHandler(this.OnImportDesignClicked);
        }

        private void OnImportDesignClicked(object sender, EventArgs e)
        {
            // lastRecordNumber is captured before the import form opens, ahead of any
            // FileDownloaded callback reaching ProcessAdministrationRecord.
            lastRecordNumber = (int)Dalratra.Classes.Functions.GetNumber(StringLookup.StringPool.GetString2(1128264), DataAccessingType.number);
            ImportDesignFromWeb importForm = new ImportDesignFromWeb();
            importForm.FileDownloaded += new StringEventHandler(ProcessAdministrationRecord);
            importForm.ShowMe("", "", StringLookup.StringPool.GetString2(1128354));
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }

        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // The tick runs once per burst: it stops the timer, rebuilds the highlighting
            // keywords, and then clears isLoading so the next edit can schedule another rebuild.
            refreshTimer.Stop();
            ScriptEditor.SetKeyWords(BuildKeyWords());
            isLoading = false;
        }

        private void OnScriptTextChanged(object sender, EventArgs e)
        {
            // While a rebuild is pending, further keystrokes return here without touching the
            // timer. Keywords are therefore refreshed at most once per timer interval after the
            // first change, not after typing stops.
            if (isLoading) return;
            isLoading = true;
            // Stopping before starting resets the interval if the timer was already running.
            if (refreshTimer.Enabled)
                refreshTimer.Stop();
            refreshTimer.Start();
        }

        private List<TowStringsValue> BuildKeyWords()
        {
            List<TowStringsValue> keyWords = new List<TowStringsValue>();
            // Two fixed entries come first. Then every non-empty name in the grids is added in row
            // order, ComboGrid before SecondaryDataGrid, and duplicates are kept.
            keyWords.Add(new TowStringsValue(StringLookup.StringPool.GetString2(549758), StringLookup.StringPool.GetString2(117932)));
            keyWords.Add(new TowStringsValue(StringLookup.StringPool.GetString2(549774), StringLookup.StringPool.GetString2(118146)));
            for (int j = 0; j < ComboGrid.Rows.Count; j++)
            {
                if (!Dalratra.Classes.Functions.NoText(ComboGrid[StringLookup.StringPool.GetString2(8320), j]))
                {
                    string name = Dalratra.Classes.Functions.CString(ComboGrid[StringLookup.StringPool.GetString2(8320), j]);
                    // The first value wraps the name in a pooled prefix and suffix. The second
                    // value is the bare name.
                    keyWords.Add(new TowStringsValue(StringLookup.StringPool.GetString2(6352) + name + StringLookup.StringPool.GetString2(6358), name));

                }
            }
            for (int j = 0; j < SecondaryDataGrid.Rows.Count; j++)
            {
                if (!Dalratra.Classes.Functions.NoText(SecondaryDataGrid[StringLookup.StringPool.GetString2(8320), j]))
                {
                    string name = Dalratra.Classes.Functions.CString(SecondaryDataGrid[StringLookup.StringPool.GetString2(8320), j]);
                    keyWords.Add(new TowStringsValue(StringLookup.StringPool.GetString2(6352) + name + StringLookup.StringPool.GetString2(6358), name));

                }
            }

            return keyWords;
        }

        private void OnModeChanged(object sender, EventArgs e)
        {
            // Mode 10 enables editing of the combo definitions. Every other mode disables that
            // editing and reloads the choices for ReportGrid's type column from LoadTypeList.
            int num = (int)Dalratra.Classes.EnCoding.Val(ModeCombo.Value);
            if (num == 10)
            {
                SetEditMode(true);
                return;
            }
            SetEditMode(false);
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ResitComboList(ReportGrid.Cols[StringLookup.StringPool.GetString2(8320)], LoadTypeList(), false);
        }

        private bool IsScriptReady()
        {
            return WorkbookHolder.MoveNext(ScriptEditor, WorkbookHolder.Iota);
        }

        private void SetEditMode(bool value)
        {
            // true enables ComboGrid and MainSplitter and disables the three report grids, while
            // false does the reverse. The status text switches between two translated terms.
            ComboGrid.Enabled = MainSplitter.Enabled = value;
            summaryGrid.Enabled = DetailDataGrid.Enabled = ReportGrid.Enabled = !value;
            StatusLabel.Text = Dalratra.Classes.ProgramLanguage.Term(value ? StringLookup.StringPool.GetString2(866804) : StringLookup.StringPool.GetString2(134742));
        }

        private void EditRowScript(int row)
        {
            string script = Dalratra.Classes.Functions.CString(ReportGrid.Cells[row, StringLookup.StringPool.GetString2(8678)].Value);
            // An empty cell is given a pooled default script, so the dialog never opens blank.
            if (Dalratra.Classes.Functions.NoText(script)) script = StringLookup.StringPool.GetString2(1128394);
            StringAndBool Edit = new FormScriptEditor(CreateColumnDefinitions(row)).ShowMe(Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(158142)), Dalratra.Classes.ProgramLanguage.Term(StringLookup.StringPool.GetString2(158142)), script, "", FindTableName(row));
            // The cell is overwritten only when the dialog reports confirmation. Otherwise the
            // stored script stays as it was.
            if (Edit.BoolValue)
                ReportGrid.Cells[row, StringLookup.StringPool.GetString2(8678)].Value = Edit.StringValue;
        }

        private string FindTableName(int row)
        {
            // The search starts at the given row itself and walks up to row 0. For example,
            // starting at row 5 with tables at rows 2 and 0, it returns column 0 of row 2. If no
            // table row is found, it returns an empty string.
            while (row > -1)
            {
                if (IsTable(row))
                    return Dalratra.Classes.Functions.CString(ReportGrid.Cells[row, 0].Value);
                row--;
            }
            return "";
        }
    }
}
