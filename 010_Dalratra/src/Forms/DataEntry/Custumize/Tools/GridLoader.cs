/*
 * Builds the columns of an entry grid from form-design rows stored in the system form-control
 * table. PrepareGrid loads those rows for a caller-supplied condition and groups them by
 * PropertyID in Order_ order. It hands each group to one Add...Col method, chosen by the
 * ControlType number; that method reads the group's name/value rows into local settings and
 * creates one iGCol through the grid or XtrGridTools. The methods share state through instance
 * fields: AutoValueForColumn carries one column's automatic-value text from its Add method to
 * GetAutoValueColumns, while WordColsCtrlKeyText, AutoValueCols and UniqueFields collect field
 * names across columns. After all columns exist, PrepareGrid passes the collected lists to
 * GridCustomValueBuilder and CheckGridConditionsBeforeSave when a form is set, and returns
 * WordColsCtrlKeyText.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    /*
     * تقوم هذه الفئة بتحميل الشبكة بنوع مختلف ومن ثم إضافة تلك الأعمدة إليها
     * */
    public class GridLoader
    {
        /// <summary>
        /// Grid that receives every column built here; its SaveinTable name is also spliced into
        /// the SQL and formula text that the Add methods build.
        /// </summary>
        private XtrEnterDataGrid _tv;
        /// <summary>
        /// تشير هذه المتغير إلى ما إذا تحتاج الشبكة إلى تحميل عمود الصور
        /// </summary>
        public bool LoadImageCol = true;
        /// <summary>
        /// قيمة تلقائية للأعمدة التي سيعاد تحميلها تلقائيا عند الخروج من السطر
        /// عند ادخال قيمة في خلية من تلك الخلايا
        /// </summary>
        private string AutoValueForColumn = "";
        /// <summary>
        /// Pairs of column key and automatic-value text, one for each built column whose
        /// AutoValueForColumn was non-empty; GetAutoValueColumns fills it and PrepareGrid passes it
        /// to GridCustomValueBuilder. The constructor creates it once and PrepareGrid never clears
        /// it, so repeated PrepareGrid calls keep appending.
        /// </summary>
        public List<TowStringsValue> AutoValueCols;
        /// <summary>
        /// Field names whose values are checked before saving: AddTextCol adds one when pasting is
        /// disabled, and AddFindCol adds one when its EnablePaste flag is 0; the list then goes to
        /// CheckGridConditionsBeforeSave. Like AutoValueCols it is created only in the constructor
        /// and keeps growing over repeated PrepareGrid calls.
        /// </summary>
        public List<string> UniqueFields;
        /// <summary>
        /// Owning form; it stays null unless the two-argument PrepareGrid sets it, and while it is
        /// null the end-of-load builders in PrepareGrid are skipped. AddImageCol also passes it to
        /// NewImageCapture and ControlsLibraries.AddToRelatedClass.
        /// </summary>
        private XtrForm mForm;

        /// <summary>
        /// Only stores the grid and creates the shared lists; no column is built until PrepareGrid
        /// runs.
        /// </summary>
        public GridLoader(XtrEnterDataGrid _tv)
        {
            AutoValueCols = new List<TowStringsValue>();
            UniqueFields = new List<string>();
            mForm = null;
            this._tv = _tv;
        }

        #region params

        /// <summary>
        /// Field names that the Add methods collect when a column has ControlSqlData text
        /// (AddUnitCol adds its field whenever one is given); PrepareGrid returns the list. It is
        /// null until PrepareGrid assigns a new list, so the Add methods that append to it need
        /// PrepareGrid to have run first.
        /// </summary>
        private List<string> WordColsCtrlKeyText = null;
        
        #endregion

        /// <summary>
        /// تحميل عمود من النوع صحيح/خطأ 
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddBoolCol(DataTable Dt)
        {
            // Each row of Dt is one property of the same column: its variable name picks the
            // setting, and the value comes from PropertyValue or, for on/off settings, from the
            // Flag column. The locals start at these defaults, so a property missing from Dt
            // leaves the column editable with empty captions.
            string Text = "";
            string SText = "";
            string FieldName = "";
            bool ReadOnly = false;
            // ColumnID must come before ControlSqlData or ControlDefaultValue in Dt for the field
            // to be recorded in WordColsCtrlKeyText, because those cases check FieldName as it
            // stands when they are reached.
            foreach (DataRow DRW in Dt.Rows)
            {
                // The variable name is read from the column that ConstantVariables.GetVariable
                // names and is trimmed, so names padded with spaces still match a case.
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if(VariableName==null)
                    continue;
                switch (VariableName)
                {
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                        {
                            // The SQL text becomes this column's automatic value; PrepareGrid
                            // later records it through GetAutoValueColumns.
                            AutoValueForColumn = Functions.CString(DRW["PropertyValue"]);
                            if (FieldName.Length > 0)
                            {
                                // Removes a matching earlier entry and appends the field again, so
                                // when both ControlSqlData and ControlDefaultValue apply to this
                                // column the field is listed once, at the end.
                                for (int i = 0; i < WordColsCtrlKeyText.Count; i++)
                                {
                                    if (WordColsCtrlKeyText[i] == FieldName)
                                        WordColsCtrlKeyText.RemoveAt(i);
                                }
                                WordColsCtrlKeyText.Add(FieldName);
                            }
                        }
                        break;
                    case "ControlDefaultValue":
                        if (Functions.CInt(DRW[DatabaseColumns.Flag]) > 0)
                        {
                            // A set default flag replaces any earlier ControlSqlData text with the
                            // literal "True", and a later ControlSqlData row would replace it
                            // again; the field is recorded the same way as above.
                            AutoValueForColumn = "True";
                            if (FieldName.Length > 0)
                            {
                                for (int i = 0; i < WordColsCtrlKeyText.Count; i++)
                                {
                                    if (WordColsCtrlKeyText[i] == FieldName)
                                        WordColsCtrlKeyText.RemoveAt(i);
                                }
                                WordColsCtrlKeyText.Add(FieldName);
                            }
                        }
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    default:
                        break;
                }
            }
            // The second-language caption replaces the main one only when that language is active
            // and a caption was given; an empty SText keeps Text.
            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // AddBoolean is called even when FieldName stayed empty.
            iGCol IColView = _tv.AddBoolean(FieldName, Text);
            // A positive Accountantready flag disables the whole column through its cell style
            // rather than cell by cell.
            if (ReadOnly)
                IColView.CellStyle.Enabled = iGBool.False;
            return IColView;
        }

        /// <summary>
        /// تحميل عمود من النوع نص
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddTextCol(DataTable Dt)
        {
            // Reads the same name/value rows as AddBoolCol, plus text-specific settings: a
            // drop-down SQL (ControlNameInConnectColummn), a formula or search text
            // (ControlSqlData), a regional-settings string, left-to-right forcing and the paste
            // flag. EnablePaste defaults to true and is read with CBoolean, unlike the other flags
            // here, which test CInt > 0.
            string Text = "";
            string SText = "";
            string FieldName = "";
            string SearchForm = "";
            string I18 = "";
            string ListSql = "";
            bool Fill = false;
            bool ReadOnly = false;
            bool EnabledPaste = true;
            bool ForceLeftToRight = false;

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ControlForceLeftToRight":
                        ForceLeftToRight = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "ControlRegionalSettings":
                        I18 = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                        {
                            // The same ControlSqlData text is kept both as the column's automatic
                            // value and as the formula for a column with no field; the field is
                            // recorded only if ColumnID came earlier in Dt.
                            AutoValueForColumn = SearchForm = Functions.CString(DRW["PropertyValue"]);
                            if (FieldName.Length > 0)
                                WordColsCtrlKeyText.Add(FieldName);
                        }
                        break;
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "ControlNameInConnectColummn":
                        ListSql = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "EnablePaste":
                        EnabledPaste = Functions.CBoolean(DRW[DatabaseColumns.Flag]);
                        break;
                    default:
                        break;
                }
            }

            iGCol IColView = null;

            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // A column bound to a field goes through AddTextColumn with width 150, and the Fill
            // and EnabledPaste settings are passed on.
            if (FieldName.Length > 0)
            {
                IColView = FieldName.Length > 0 ? _tv.AddTextColumn(FieldName, Text, 150, Fill, EnabledPaste)
                    : XtrGridTools.AddFormula(_tv, I18, Text, 100, AutoValueForColumn);
                
                if (ReadOnly)
                    IColView.CellStyle.Enabled = iGBool.False;
            }
            else if (SearchForm.Length > 0)
            {
                //حالة العمود الفارغ
                SearchForm = SearchForm.Trim()
                            .Replace("{1}", _tv.SaveinTable + " ");
                // A column with no field but with ControlSqlData text becomes a formula column of
                // width 100. Each {1} in the text is replaced by the grid's table name plus a
                // space; for example, table Orders turns "FROM {1}" into "FROM Orders ". ReadOnly
                // is not applied on this path.
                IColView = XtrGridTools.AddFormula(_tv, I18, Text, 100, SearchForm);
            }
            // When a list SQL is set, the first field of every returned row becomes an item of a
            // drop-down list that shows up to 20 rows, and NoTextEdit limits the cell to picking
            // an item instead of typing.
            if (!Functions.NoText(ListSql))
            {
                iGDropDownList DropDownList = new iGDropDownList();
                foreach (DataRow ListRow in Functions.GetTable(ListSql, DataAccessingType.Normal).Rows)
                    DropDownList.Items.Add(ListRow[0]);
                DropDownList.MaxVisibleRowCount = 20;
                IColView.CellStyle.DropDownControl = DropDownList;
                IColView.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;
            }
            // Left-to-right forcing is keyed by field name and is applied only when a column was
            // built.
            if (ForceLeftToRight && IColView != null)
            {
                _tv.SetColForceLeftToRight(FieldName);
            }
            // A column that forbids paste is also listed in UniqueFields, so its field takes part
            // in the before-save check.
            if (!EnabledPaste)
                UniqueFields.Add(FieldName);
            return IColView;
        }

        /// <summary>
        /// تحميل عمود من النوع رقم
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddNumberCol(DataTable Dt)
        {
            // Besides the common settings, reads a display format (Description), a formula
            // (ControlSqlData), ReverseValue and AutoIncrement. AutoNewValue starts true and is
            // switched off only by an AutoIncrement row whose value EnCoding.Val reads as 0 or
            // less.
            string Text = "";
            string SText = "";
            string FieldName = "";
            string I18 = "";
            bool Fill = false;
            bool ReadOnly = false;
            string Formula = "";
            string FormatValue = "";
            bool AutoNewValue = true;
            bool ReverseValue = false;

            foreach (DataRow DRW in Dt.Rows)
            {
                // Rows whose variable name matches no case fall through to default and change
                // nothing.
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlRegionalSettings":
                        I18 = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                        {
                            AutoValueForColumn = Formula = Functions.CString(DRW["PropertyValue"]);
                            if (FieldName.Length > 0)
                                WordColsCtrlKeyText.Add(FieldName);
                        }
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "ReverseValue":
                        ReverseValue = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "AutoIncrement":
                        AutoNewValue = EnCoding.Val(DRW["PropertyValue"]) > 0d;
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "Description":
                        FormatValue = Functions.CString(DRW["PropertyValue"]);
                        break;
                    default:
                        break;
                }
            }
            FormatValue = Functions.IsEmpty(FormatValue, DatabaseProperties.ValuesFormat);

            iGCol IColView = null;
            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // Without a field, the column only shows a value computed from Formula turned into a
            // SELECT over the grid's table, and it is always disabled.
            if (Functions.NoText(FieldName))
            {
                IColView = _tv.AddNumberView(I18, Text, 100
                    , Functions.ToSQLSelect(Formula, _tv.SaveinTable), "", FormatValue, "");
                IColView.CellStyle.Enabled = iGBool.False;
            }
            else
            {
                // A bound column receives the automatic-value text with every "%-%" marker and
                // every GridRelatedFieldOnStringModle marker removed. AutoValueForColumn itself
                // stays unchanged, so GetAutoValueColumns still records the unstripped text.
                IColView = _tv.AddNumber(FieldName, Text, Fill, 100
                    , AutoValueForColumn.Replace("%-%", "").Replace(ConstantVariables.GridRelatedFieldOnStringModle, "")
                    , "", null
                    , FormatValue, 0d, "", ReverseValue);
            }

            // Stores a query for the next value in the column's XtrColInformations tag; for
            // example, key Serial and table Items give "SELECT MAX(IsNull(Serial,0)) FROM Items".
            // The cast needs Tag to hold an XtrColInformations set by the grid, and the changed
            // value is written back to Tag. This also runs for the field-less view column, using
            // its Key in the same way.
            if (AutoNewValue)
            {
                string SearchText = "SELECT MAX(IsNull(" + Functions.CString(IColView.Key)
                    + ",0)) FROM " + _tv.SaveinTable;
                XtrColInformations CCINfo = (XtrColInformations)IColView.Tag;
                CCINfo.AutoNewValue = SearchText;
                IColView.Tag = CCINfo;
            }
            
            if (ReadOnly)
                IColView.CellStyle.Enabled = iGBool.False;
            return IColView;
        }

        /// <summary>
        /// تحميل عمود من النوع صورة
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddImageCol(DataTable Dt)
        {
            // Reads file-column settings; ControlFileType picks the spFileType by casting the Flag
            // number, and Image is the default.
            string Text = "";
            string SText = "";
            string FieldName = "";
            string FromLocation = "";
            bool Fill = false;
            bool ReadOnly = false;
            spFileType FilesColumnType = spFileType.Image;

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ControlFileType":
                        FilesColumnType = (spFileType)Functions.CInt(DRW[DatabaseColumns.Flag]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                        {
                            AutoValueForColumn = Functions.CString(DRW["PropertyValue"]);
                            if (FieldName.Length > 0)
                                WordColsCtrlKeyText.Add(FieldName);
                        }
                        break;
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        // A field name with a dot anywhere after its first character makes the
                        // method return null at once, so no column is built and PrepareGrid skips
                        // the automatic-value step for it.
                        if (FieldName.IndexOf('.') > 0)
                            return null;
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "ControlSearchText":
                        FromLocation = Functions.CString(DRW["PropertyValue"]);
                        // A source location creates a NewImageCapture tied to mForm and registers
                        // the target as table name, Splitter and field name. FieldName is taken as
                        // it stands at this row, so ColumnID must come earlier in Dt. This happens
                        // while the rows are read, whether or not a column is built afterwards.
                        if (FromLocation.Length > 0)
                        {
                            NewImageCapture NewFile = new NewImageCapture(mForm);
                            NewFile.SetFromLocation(FromLocation);
                            NewFile.AddToList(_tv.SaveinTable + ConstantParameters.Splitter + FieldName);
                            ControlsLibraries.AddToRelatedClass(mForm, NewFile);
                        }
                        break;
                    default:
                        break;
                }
            }
            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            iGCol IColView = null;
            // Without a field name no column is created and null is returned.
            if (FieldName.Length > 0)
            {
                //حالة أعمدة الملفات
                IColView = XtrGridTools.AddImageCol(_tv, FieldName, Text, Fill);
                if (ReadOnly)
                    IColView.CellStyle.Enabled = iGBool.False;
                // File types other than Image also get an ImageForFile created for the grid, field
                // and type; the object is not kept here.
                if (FilesColumnType != spFileType.Image)
                {
                    ImageForFile FIColView = new ImageForFile(_tv, FieldName, FilesColumnType);
                }
            }

            return IColView;
        }

        #region Values

        private void GetAutoValueColumns(iGCol c)
        {
            // Records the column key together with the current AutoValueForColumn text, as left by
            // the Add method that just built column c. PrepareGrid resets the text to empty before
            // each column, so an empty text adds nothing. For example, a date column with
            // AutoIncrement on adds the pair (its key, TodayValue).
            if (!Functions.NoText(AutoValueForColumn))
            {
                //حالة الأعمدة التي تعدل قيمتها تلقائيا
                if (AutoValueForColumn.Length > 0)
                {
                    AutoValueCols.Add(new TowStringsValue(c.Key, AutoValueForColumn));
                }
            }
        }

        #endregion

        #region تحميل الأعمدة

        /// <summary>
        /// تحميل عمود من النوع وقت
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddTimeCol(DataTable Dt)
        {
            // Reads only the field, the captions, the fill flag and the ControlSqlData text.
            // Unlike most Add methods, it neither records the field in WordColsCtrlKeyText nor
            // applies a read-only flag.
            string Text = "";
            string SText = "";
            string FieldName = "";
            bool Fill = false;

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                            AutoValueForColumn = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    default:
                        break;
                }
            }

            iGCol IColView = null;
            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // The column is always built through XtrGridTools.AddTime with width 100 and the
            // database time format, even when FieldName is empty.
            IColView = XtrGridTools.AddTime(_tv, FieldName, Text, 100, Fill, DatabaseProperties.TimeFormat);
            return IColView;
        }

        /// <summary>
        /// تحميل عمود من النوع تاريخ
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddDateCol(DataTable Dt)
        {
            // DefaultValue starts true and is turned off only by an AutoIncrement row whose value
            // is 0 or less.
            string I18 = "";
            string Text = "";
            string SText = "";
            string FieldName = "";
            string NormalFormulaText = "";
            bool Fill = false;
            bool DefaultValue = true;
            bool ReadOnly = false;

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlRegionalSettings":
                        I18 = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                            AutoValueForColumn = NormalFormulaText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "AutoIncrement":
                        DefaultValue = EnCoding.Val(DRW["PropertyValue"]) > 0d;
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    default:
                        break;
                }
            }

            iGCol IColView = null;
            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // With no field, the column is a disabled view whose value comes from the
            // ControlSqlData text turned into a SELECT over the grid's table, shown in the short
            // date format.
            if (Functions.NoText(FieldName))
            {
                //حالة العمود الفارغ
                IColView = XtrGridTools.AddDateView(_tv, I18, Text, 100
                    , Functions.ToSQLSelect(NormalFormulaText, _tv.SaveinTable), DatabaseProperties.ShortDateFormat);
                IColView.CellStyle.Enabled = iGBool.False;
            }
            else
            {
                // A bound date column uses width 100, the Fill flag and the short date format.
                IColView = _tv.AddDateColumn(FieldName, Text, 100, Fill, DatabaseProperties.ShortDateFormat);
            }

            // When DefaultValue is on, AutoValueForColumn is replaced by TodayValue after the
            // column is built, so ControlSqlData text read earlier no longer reaches
            // AutoValueCols; the field-less view has already used that text for its own SELECT.
            if (DefaultValue)
            {
                AutoValueForColumn = ConstantParameters.TodayValue;
            }
            if (ReadOnly)
                IColView.CellStyle.Enabled = iGBool.False;
            return IColView;
        }

        /// <summary>
        /// تحميل عمود من النوع قيمة من خلال نافذة منبثقة
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddWindowValue(DataTable Dt)
        {
            // Reads the field, the captions and the CodeForConnect value; CodeForConnect is passed
            // to AddXMLByPOPUP with width 100 and both flags false.
            string Text = "";
            string SText = "";
            string FieldName = "";
            string InConnectValue = "";

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "CodeForConnect":
                        InConnectValue = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    default:
                        break;
                }
            }
            // No field means no column: null is returned, and PrepareGrid then skips
            // GetAutoValueColumns for this property.
            if (Functions.NoText(FieldName))
            {
                return null;
            }
            else
            {
                if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                    Text = SText;
                return XtrGridTools.AddXMLByPOPUP(_tv, FieldName, Text, InConnectValue, 100, false, false);
            }
        }

        /// <summary>
        /// تحميل عمود من النوع وحدة منبثقة
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddUnitCol(DataTable Dt)
        {
            // Reads the common settings plus ControlSearchText, which serves both as the unit
            // column's filter and as part of its automatic value.
            string Text = "";
            string SText = "";
            string FieldName = "";
            bool Fill = false;
            bool ReadOnly = false;
            string FilterText = "";

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "ControlSearchText":
                        FilterText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    default:
                        break;
                }
            }

            // The automatic value is always set here, even with an empty field. For example, field
            // Unit with no search text gives " Param.[value] = 'Unit' %-% AND Param.param =
            // 'Unit'" followed by GridRelatedFieldOnStringModle, and a ControlSearchText value is
            // inserted just before that marker. The "%-%" marker stays in this text.
            AutoValueForColumn = " Param.[value] = '" + FieldName + "' %-% AND Param.param = '" + FieldName + "'"
                + FilterText + ConstantVariables.GridRelatedFieldOnStringModle;
            // The field is recorded in WordColsCtrlKeyText whenever a name is given, without
            // needing ControlSqlData.
            if (FieldName.Length > 0)
                WordColsCtrlKeyText.Add(FieldName);
            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // The same FilterText is also passed to AddItemUnitCol, with width 150.
            iGCol IColView = _tv.AddItemUnitCol(FieldName, Text, Fill, 150, FilterText, "");
            if (ReadOnly)
            {
                IColView.CellStyle.Enabled = iGBool.False;
            }
            return IColView;
        }

        /// <summary>
        /// تحميل عمود من نوع البحث في جدول
        /// </summary>
        /// <param name="Dt"></param>
        public iGCol AddFindCol(DataTable Dt)
        {
            // Builds a search column over the card kind given by AccountVariablesType and collects
            // a SQL filter from the ControlSearchText and FilterField rows. EnablePaste marks the
            // column unique when its Flag is 0, unlike AddTextCol, which reads the flag with
            // CBoolean.
            string Text = "";
            string SText = "";
            string FieldName = "";
            bool Fill = false;
            bool ReadOnly = false;
            bool UseList = false;
            bool Unique = false;
            ICardType DataCardType = ICardType.None;
            bool ForceLeftToRight = false;
            string FilterText = "";

            foreach (DataRow DRW in Dt.Rows)
            {
                string VariableName = Functions.CString(DRW[ConstantVariables.GetVariable].ToString()).Trim();
                if (VariableName == null)
                    continue;
                switch (VariableName)
                {
                    case "ControlForceLeftToRight":
                        ForceLeftToRight = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "ColumnID":
                        FieldName = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlName":
                        Text = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlSqlData":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                        {
                            AutoValueForColumn = Functions.CString(DRW["PropertyValue"]);
                            if (FieldName.Length > 0)
                                WordColsCtrlKeyText.Add(FieldName);
                        }
                        break;
                    case "ControlNameForSecondLanguage":
                        SText = Functions.CString(DRW["PropertyValue"]);
                        break;
                    case "ControlLength":
                        Fill = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "AccountVariablesType":
                        DataCardType = (ICardType)Functions.CInt(DRW[DatabaseColumns.Flag]);
                        break;
                    case "ControlSearchText":
                        // Each search-text row adds a non-zero condition; for example, value
                        // IsActive appends " AND IsNull(IsActive,0) <> 0 ". A separating space is
                        // added first when FilterText already holds text.
                        if (!Functions.NoText(FilterText))
                            FilterText += " ";
                        FilterText = FilterText + " AND IsNull(" + Functions.CString(DRW["PropertyValue"]) + ",0) <> 0 ";
                        break;
                    case "ControlSearchForm":
                        UseList = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "FilterField1":
                    case "FilterField2":
                    case "FilterField3":
                    case "FilterField4":
                    case "FilterField5":
                        if (!Functions.NoText(DRW["PropertyValue"]))
                        {
                            // FilterField starts as the row's own variable name, such as
                            // FilterField1, and is replaced by the card kind's key column; for a
                            // kind not listed below it stays that variable name. DataCardType must
                            // already be set, so AccountVariablesType has to come before these
                            // rows in Dt.
                            string FilterField = Functions.CString(DRW[ConstantVariables.GetVariable]);
                            // For variable units the value is a list; for example, value 3,4
                            // appends " AND IsNull(TypeID,0) IN (3,4) ".
                            if (DataCardType == ICardType.VariableUnits)
                            {
                                FilterField = "TypeID";
                                if (!Functions.NoText(FilterText))
                                    FilterText += " ";
                                FilterText = FilterText + " AND IsNull(" + FilterField + ",0) IN ("
                                    + Functions.CString(DRW["PropertyValue"]) + ") ";
                            }
                            else
                            {
                                switch (DataCardType)
                                {
                                    case ICardType.CostCenters:
                                        FilterField = "CostCenterID";
                                        break;
                                    case ICardType.Branches:
                                        FilterField = "BranchID";
                                        break;
                                    case ICardType.Projects:
                                        FilterField = "ProjectID";
                                        break;
                                    case ICardType.NormalAccounts:
                                        FilterField = "AccountID";
                                        break;
                                    case ICardType.Items:
                                        FilterField = "ItemID";
                                        break;
                                    case ICardType.AgentsCards:
                                        FilterField = "AgentID";
                                        break;
                                    case ICardType.Category:
                                        FilterField = "CategoryID";
                                        break;
                                    case ICardType.Users:
                                        FilterField = "UserID";
                                        break;
                                    case ICardType.EntryBills:
                                    case ICardType.EntryBonds:
                                        FilterField = "TypeID";
                                        break;
                                    default:
                                        break;
                                }
                                if (!Functions.NoText(FilterText))
                                    FilterText += " ";
                                // Other kinds compare with equality; for example, a CostCenters
                                // card with value 5 appends " AND IsNull(CostCenterID,0) = 5 ".
                                FilterText = FilterText + " AND IsNull(" + FilterField + ",0) = "
                                    + Functions.CString(DRW["PropertyValue"]) + " ";
                            }
                        }
                        break;
                    case "Accountantready":
                        ReadOnly = Functions.CInt(DRW[DatabaseColumns.Flag]) > 0;
                        break;
                    case "EnablePaste":
                        Unique = Functions.CInt(DRW[DatabaseColumns.Flag]) == 0;
                        break;
                    default:
                        break;
                }
            }
            iGCol IColView = null;

            if (ProgramLanguage.IsSecondLang && SText.Length > 0)
                Text = SText;
            // With ControlSearchForm on, the column becomes a combo filled from a server query
            // instead of a search column.
            if (UseList)
            {
                //حالة إظهار أعمدة مرتبطة مع مجموعة من الإختيارات المحددة
                ThreeStringsValues WhatSearchInformation = Functions.GetSearchInformation(DataCardType);
                // GetSearchInformation supplies the condition (Value1), the table (Value2) and a
                // trailing part (Value3). Any " WHERE " inside Value1 becomes " AND " because the
                // statement already opens with WHERE, and Value1 and Value3 are joined with
                // ConstantParameters.Splitter; the collected FilterText is appended after them.
                string ColumnSearchText = "SELECT * FROM " + WhatSearchInformation.Value2
                        + " WHERE " + WhatSearchInformation.Value1.Replace(" WHERE ", " AND ")
                        + ConstantParameters.Splitter + WhatSearchInformation.Value3;
                if (!Functions.NoText(FilterText))
                    ColumnSearchText = ColumnSearchText + " " + FilterText;
                ColumnSearchText = ColumnSearchText + " ";
                // When the statement contains the related-field marker, every parameter that
                // GetParamsFromStatement finds in it is replaced by 0 before the query is run.
                if (ColumnSearchText.IndexOf(ConstantVariables.GridRelatedFieldOnStringModle) > 0)
                {
                    foreach (string FieldNameInString in ControlsLibraries.GetParamsFromStatement(ColumnSearchText))
                    {
                        ColumnSearchText = ColumnSearchText.Replace(FieldNameInString, "0");
                    }
                }
                IColView = XtrGridTools.AddComo(_tv, FieldName, Text, 150
                    , Functions.GetTBReader(ColumnSearchText, DataAccessingType.Server)
                    , WhatSearchInformation.Value2, "", false, Fill);
            }
            else
            {
                // Otherwise the grid's own search column receives the card kind and the full
                // FilterText, with width 150.
                IColView = _tv.AddSearchColumn(FieldName, Text, Fill, DataCardType, 150, "", null, "", "", FilterText);
            }

            if (ReadOnly)
                IColView.CellStyle.Enabled = iGBool.False;
            // A unique column is flagged in its tag through BoolParametr1, and it is also listed
            // in UniqueFields below.
            if (Unique)
            {
                XtrColInformations CCINfo = (XtrColInformations)IColView.Tag;
                CCINfo.BoolParametr1 = true;
                IColView.Tag = CCINfo;
            }
            if (ForceLeftToRight && IColView != null)
            {
                _tv.SetColForceLeftToRight(FieldName);
            }
            if (Unique)
                UniqueFields.Add(FieldName);
            return IColView;
        }

        #endregion

        #region public


        /// <summary>
        /// إضافة الأعمدة إلى عارضة الشبكة بعد تحميلها من بيانات النموذج
        /// </summary>
        /// <param name="Cndt">ملحق إضافي على جمل تحميل تلك الأعمدة</param>
        /// <param name="mFrm">النموذج المراد تحميل الشبكة فيه</param>
        public void PrepareGrid(string Cndt, XtrForm mFrm)
        {
            // mForm must be set before the overload runs, since AddImageCol and the final builders
            // read it; later calls to the single-argument overload keep this form.
            mForm = mFrm;
            PrepareGrid(Cndt);
        }

        /// <summary>
        /// إضافة الأعمدة إلى عارضة الشبكة بعد تحميلها من بيانات النموذج
        /// </summary>
        /// <param name="Cndt">ملحق إضافي على جمل تحميل تلك الأعمدة</param>
        public List<string> PrepareGrid(string Cndt)
        {
            // Recreated on every call, so the returned list holds only the fields of this load,
            // while AutoValueCols and UniqueFields keep entries from earlier calls.
            WordColsCtrlKeyText = new List<string>();
            // Cndt is placed directly after WHERE, so it must be a complete condition; the rows
            // are read with DataAccessingType.Fox.
            DataTable dt = Functions.GetTable("SELECT * FROM " + SystemTables.SystemFormControl + " WHERE "
                    + Cndt + " ", DataAccessingType.Fox);
            DataView dvw = new DataView(dt);
            // Sorting by Order_ sets the order in which columns are added to the grid.
            dvw.Sort = "[Order_]";
            List<int> LoadedPropertyIDs = new List<int>();
            foreach (DataRow DRW in dvw.ToTable().Rows)
            {
                // Each PropertyID is handled once, at the first of its rows in Order_ order; for
                // example, rows with PropertyID 4, 4, 7 produce two columns, 4 and then 7.
                if (LoadedPropertyIDs.Contains(Functions.CInt(DRW[DatabaseColumns.PropertyID])))
                    continue;
                LoadedPropertyIDs.Add(Functions.CInt(DRW[DatabaseColumns.PropertyID]));
                // All rows of that PropertyID, in the table's own unsorted order, become the Dt
                // that the Add method reads; that order decides the cases above where ColumnID
                // must come first.
                DataView dvw1 = new DataView(dt);
                dvw1.RowFilter = string.Format(DatabaseColumns.PropertyID + " = {0}"
                    , Functions.CInt(DRW[DatabaseColumns.PropertyID]));
                iGCol IColView = null;
                // Reset before each column so that one column's automatic value cannot carry over
                // into the next.
                AutoValueForColumn = "";
                // The ControlType of the group's first row picks the builder. Types not listed
                // produce no column, and type 8 also needs LoadImageCol.
                switch (Functions.CInt(DRW["ControlType"]))
                {
                    case 1:
                        IColView = AddTextCol(dvw1.ToTable());
                        break;
                    case 2:
                        IColView = AddNumberCol(dvw1.ToTable());
                        break;
                    case 3:
                        IColView = AddDateCol(dvw1.ToTable());
                        break;
                    case 7:
                        IColView = AddFindCol(dvw1.ToTable());
                        break;
                    case 8:
                        if (LoadImageCol)
                            IColView = AddImageCol(dvw1.ToTable());
                        break;
                    case 10:
                        IColView = AddBoolCol(dvw1.ToTable());
                        break;
                    case 25:
                        IColView = AddWindowValue(dvw1.ToTable());
                        break;
                    case 26:
                        IColView = AddTimeCol(dvw1.ToTable());
                        break;
                    case 27:
                        IColView = AddUnitCol(dvw1.ToTable());
                        break;
                    default:
                        break;
                }
                if (IColView != null)
                    //حالة الأعمدة التي تعدل قيمتها تلقائيا
                    GetAutoValueColumns(IColView);
            }
            // Only the first row after sorting by ControlType and PropertyID adds its
            // PropertyValue to ExtraDataCondition; the loop stops after one row and does nothing
            // when the table is empty.
            dvw.Sort = DatabaseColumns.ControlType + ConstantParameters.Splitter + DatabaseColumns.PropertyID;
            foreach (DataRow DRW in dvw.ToTable().Rows)
            {
                _tv.ExtraDataCondition += Functions.CString(DRW["PropertyValue"]);
                break;
            }
            // Custom values are wired up only when a form is set and at least one column recorded
            // an automatic value.
            if (mForm != null && AutoValueCols.Count > 0)
            {
                GridCustomValueBuilder CVB = new GridCustomValueBuilder(mForm, _tv, AutoValueCols);
            }
            // The unique-field check applies only to FormDataEntryDalratra forms.
            if (mForm is FormDataEntryDalratra && UniqueFields.Count > 0)
            {
                // The checker receives the whole UniqueFields list, including entries kept from
                // earlier calls.
                CheckGridConditionsBeforeSave CGCBS = new CheckGridConditionsBeforeSave((FormDataEntryDalratra)mForm, _tv, UniqueFields);
            }
            // The list holds the fields recorded during this call; it is empty when no rows
            // matched Cndt.
            return WordColsCtrlKeyText;
        }

        #endregion
    }
}
