/*
 * Fills the property grid with rows for the design control held in targetControl, choosing which
 * rows to add by the control's runtime type name. ApplyDesignProperties casts targetControl to the
 * class each case expects, adds shared rows through ApplyProperty and ApplyPropertyValue, and adds
 * case-specific rows directly. Rows with more data behind them keep it in the Value cell's Tag: a
 * yDataTable, a RelatedObject or a script string. Script rows also carry a CellValueInformation in
 * the row's own Tag. BuildDetailsRows, ApplyRelatedObjects and the script-row helpers are called
 * from cases of this switch.
 */
using System.Collections.Generic;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class ObdavoGridProperties
    {
        /// <summary>
        /// The match is on the exact class name, so a type name that matches no case adds no rows,
        /// and a subclass of a listed type falls through as well.
        /// </summary>
        private void ApplyDesignProperties()
        {
            string chosenOption = targetControl.GetType().Name;

            if (chosenOption == null) return;
            switch (chosenOption)
            {
                // Label controls are read as SpDetailsBox by BuildDetailsRows, so the details row
                // comes after the four position rows.
                case "Label":
                    ApplyPropertyValue(PropertyType.Width, true);
                    ApplyPropertyValue(PropertyType.Height, true);
                    ApplyPropertyValue(PropertyType.Left, true);
                    ApplyPropertyValue(PropertyType.Top, true);

                    BuildDetailsRows();
                    break;
                case "TextProp":
                    // TextProp controls are cast to ImageControl here, and that control's
                    // FieldSource fills the value row under the translated "Text" caption.
                    SetRowText("value", Dalratra.Classes.ProgramLanguage.Term("Text"), ((ImageControl)targetControl).FieldSource);

                    ApplyPropertyValue(PropertyType.Width, true);
                    ApplyPropertyValue(PropertyType.Height, true);
                    ApplyPropertyValue(PropertyType.Left, true);
                    ApplyPropertyValue(PropertyType.Top, true);
                    ApplyPropertyValue(PropertyType.Border, false);
                    break;
                case "BitmapLogo":
                    ApplyAllProperties();
                    break;
                case "PrintLogo":
                    ApplyProperty(PropertyType.Text);

                    ApplyAllProperties();
                    break;
                case "BitmapObject":
                    ApplyAllProperties();
                    break;
                case "NumberLabel":
                    // Format is added for Number, Date and FromFunction but not for Text; a
                    // DataType outside these four adds nothing here, and CopyType still runs
                    // below.
                    switch (((DataControl)targetControl).DataType)
                    {
                        case DataType.Text:
                            ApplyProperty(PropertyType.Equation);
                            ApplyAllProperties();
                            break;
                        case DataType.Number:
                            ApplyProperty(PropertyType.Format);
                            ApplyProperty(PropertyType.Equation);
                            List<ChoiceValue> _source9 = new List<ChoiceValue>();

                            // ShowPunctuation is passed below as the current value, so it is
                            // matched against these values 0 to 2 in the order listed.
                            _source9.Add(new ChoiceValue(Dalratra.Classes.ProgramLanguage.Term("Only amounts"), 0));
                            _source9.Add(new ChoiceValue(Dalratra.Classes.ProgramLanguage.Term("Amounts and words"), 1));
                            _source9.Add(new ChoiceValue(Dalratra.Classes.ProgramLanguage.Term("Using languages"), 2));
                            AddChoiceRow("ShowPunctuation", Translator.Term("ShowPunctuation"), _source9,
                                ((DataControl)targetControl).ShowPunctuation);
                            AddChoiceRow("IntValue", Translator.Term("ReportLang"), BuildLanguageChoices(),
                                ((DataControl)targetControl).IntValue);
                            ApplyAllProperties();
                            break;
                        case DataType.Date:
                            ApplyProperty(PropertyType.Format);
                            ApplyProperty(PropertyType.Equation);
                            ApplyAllProperties();
                            break;
                        case DataType.FromFunction:
                            ApplyProperty(PropertyType.Format);
                            ApplyProperty(PropertyType.Equation);
                            ApplyAllProperties();
                            break;
                    }

                    // Runs after whichever DataType branch ran, including when none matched.
                    CopyType();
                    break;
                case "GridParameters":
                    // The grid's DataSource becomes a script row whose key argument is
                    // "GridProperties", not the empty filter that AddScriptRow passes.
                    AddScriptRowWithFilter("Text", ((GridBox)targetControl).DataSource,
                        "GridProperties");

                    SetRowDropDown("AutoHeight", Translator.Term("AutoHeight"), ((GridBox)targetControl).AutoHeight);
                    AddFontRow("HeaderFont", Translator.Term("Letter font"), ((GridBox)targetControl).HeaderFont);
                    AddColorRow("HeaderFontColor", Translator.Term("Letter color"), ((GridBox)targetControl).HeaderFontColor);
                    AddColorRow("HeaderBackColor", Translator.Term("Background color"), ((GridBox)targetControl).HeaderBackColor);
                    AddColorRow("LineColor", Translator.Term("Line color"), ((GridBox)targetControl).LineColor);
                    SetRowDropDown("HideHeader", Dalratra.Classes.ProgramLanguage.Term("Hide header"), ((GridBox)targetControl).HideHeader);
                    AddIntegerRow("ColImageHight", Translator.Term("Col image hight"), ((GridBox)targetControl).ImageHight);

                    ApplyFieldAndStyle(false, true);

                    AddScriptRow("ConditionFormola", ((GridBox)targetControl).ConditionFormola);
                    SetRowDropDown("a", Dalratra.Classes.ProgramLanguage.Term("Description"), false);

                    // The two alignment captions are joined by "|" into one argument, and
                    // ImageHorizontal is passed as the current value.
                    SetRowDropDown("ImageHorizontal", Dalratra.Classes.ProgramLanguage.Term("Top align") + "|" + Dalratra.Classes.ProgramLanguage.Term("Button align"),
                        ((GridBox)targetControl).ImageHorizontal);
                    break;
                case "GroupBox":
                    // GroupBox controls are read as nUnderControl throughout this case and in
                    // ApplyRelatedObjects, which runs last so its rows follow the image-source
                    // row.
                    SetRowDropDown("AutoHeight", Translator.Term("AutoHeight"), ((nUnderControl)targetControl).AutoHight);

                    AddChoiceRow("ReportLang", Translator.Term("ReportLang"), BuildLanguageChoices(),
                        ((nUnderControl)targetControl).ReportLang);
                    AddIntegerRow("BorderTopMargin", Translator.Term("Top margin"), ((nUnderControl)targetControl).Margins.Top);
                    AddIntegerRow("BorderBottomMargin", Translator.Term("Bottom margin"), ((nUnderControl)targetControl).Margins.Bottom);
                    SetRowDropDown("AutoSetMargins", Dalratra.Classes.ProgramLanguage.Term("Format format"),
                        ((nUnderControl)targetControl).AutoSetMargins);

                    ApplyPropertyValue(PropertyType.Width, true);
                    ApplyPropertyValue(PropertyType.Height, true);

                    List<ChoiceValue> _source10 = new List<ChoiceValue>();

                    _source10.Add(new ChoiceValue(Translator.Term("From the Reference Grid"), 1));
                    _source10.Add(new ChoiceValue(Translator.Term("Up/Down by Number"), 2));
                    _source10.Add(new ChoiceValue(Translator.Term("Expand (Click to Collapse)"), 3));
                    _source10.Add(new ChoiceValue(Translator.Term("From image with alt-text"), 4));

                    // This choice row is filled from the canvas's Security number, which starts
                    // at 1, the first choice.
                    AddChoiceRow("ImageSource", Translator.Term("ImageSource"), _source10,
                        ((nUnderControl)targetControl).Security);
                    ApplyRelatedObjects();

                    break;
                case "WaterMark":
                    ApplyPropertyValue(PropertyType.Left, false);
                    ApplyPropertyValue(PropertyType.Top, false);
                    ApplyPropertyValue(PropertyType.Width, false);
                    ApplyPropertyValue(PropertyType.Height, false);
                    ApplyPropertyValue(PropertyType.Image, false);
                    ApplyPropertyValue(PropertyType.Border, false);
                    break;
                case "HeadLogo":
                    ApplyProperty(PropertyType.InformationType);
                    ApplyProperty(PropertyType.Format);

                    ApplyPropertyValue(PropertyType.TextAlignment, true);
                    ApplyStyleProperties(true);
                    ApplyPropertyValue(PropertyType.Border, false);
                    break;
                case "DynamicElements":
                    AddFieldSourceRow(((DataCheckControl)targetControl).FieldSource,
                        ((DataCheckControl)targetControl).FieldSource);

                    ApplyStyleProperties(false);
                    break;
            }
        }

        /// <summary>
        /// Read condition for printing information that has been printed before 
        /// </summary>
        private void ApplyRelatedObjects()
        {
            // When MyObjects reports NoText, neither related-condition rows nor the PrintUnPrinted
            // row are added. Otherwise each item of type ConditionsForPrint adds its own rows,
            // other object types are skipped, and PrintUnPrinted is added once after the loop even
            // if no item matched.
            if (!((nUnderControl)targetControl).MyObjects.NoText())
            {
                foreach (RelatedObject lord in ((nUnderControl)targetControl).MyObjects.Items)
                {
                    switch (lord.ObjectType)
                    {
                        case ObjectType.ConditionsForPrint:
                            AddRelatedObjectRow(lord);

                            break;
                    }
                }

                ApplyProperty(PropertyType.PrintUnPrinted);
            }
        }

        /// <summary>
        /// Read the rows of the details box
        /// </summary>
        private void BuildDetailsRows()
        {
            // Builds one table row per child control, walking Controls from the last index down to
            // 0, so with three children the child at index 2 becomes table row 0 and the cell
            // shows 3.
            var groupBox = (SpDetailsBox)targetControl;
            iGRow myRow = Rows.Add();

            myRow.Key = "Borders";
            myRow.Cells["Name"].Value = Dalratra.Classes.ProgramLanguage.Term("Details");
            Dalratra.Classes.yDataTable _tableData = new Dalratra.Classes.yDataTable();

            for (int i = groupBox.Controls.Count - 1; i > -1; i--)
            {
                // Each child is cast to SpDetailsView before its column values are read.
                Dalratra.Controls.SpControls.SpDetailsView detailsView = (Dalratra.Controls.SpControls.SpDetailsView)groupBox.Controls[i];

                _tableData.AddRow();
                // The row just added is always the last one, so its index is RowsCount minus 1.
                int index = _tableData.RowsCount - 1;

                foreach (Dalratra.Controls.SpControls.SpDetailsCol _col in groupBox.Cols.DataCols)
                {
                    // Values are copied by column name from groupBox.Cols.DataCols, giving one
                    // entry per data column for each view.
                    _tableData[index, _col.Name] = detailsView[_col];
                }
            }

            myRow.Cells["Value"].Value = _tableData.RowsCount;
            // The cell shows only the row count, while the whole table is kept in Tag.
            myRow.Cells["Value"].Tag = _tableData;
            myRow.Cells["Value"].DropDownControl = new iGDropDownList();
            myRow.Cells["Value"].TypeFlags = (iGCellTypeFlags)52;
        }

        /// <summary>
        /// Read set of related conditions information
        /// </summary>
        private void AddRelatedObjectRow(RelatedObject lord)
        {
            //Row deals with the element
            iGRow myRow = Rows.Add();

            // The key is fixed, so each ConditionsForPrint object passed in gives a row with this
            // same key, followed by its own PrintAllItems row.
            myRow.Key = "RelatedConditions";

            //The title of the element
            myRow.Cells["Name"].Value = Translator.Term("The.related.conditions");

            // Defaults to the translated "SetText" caption; when Value3 holds a non-empty list of
            // strings, the caption is replaced by the list's count, so a list of two conditions
            // shows "2".
            string _value = Dalratra.Classes.ProgramLanguage.Term("SetText");

            if (!lord.Value3.NoText())
            {
                List<string> _value3 = (List<string>)lord.Value3;

                if (_value3.Count > 0)
                {
                    int _count = _value3.Count;
                    _value = _count.ToString();
                }
            }

            myRow.Cells["Value"].Value = _value;

            //The information object is associated with the element
            myRow.Cells["Value"].Tag = lord;

            //Define the type of attribute element cell
            myRow.Cells["Value"].DropDownControl = new iGDropDownList();

            //Define the type of attribute element cell
            myRow.Cells["Value"].TypeFlags = (iGCellTypeFlags)52;

            //Read whether everything is printed or only what follows the conditions
            SetRowDropDown("PrintAllItems", Dalratra.Classes.ProgramLanguage.Term("PrintAllItems"), ((nUnderControl)targetControl).PrintAllItems);
        }

        /// <summary>
        /// Writes to information on how to print the label
        /// </summary>
        private void AddScriptRow(string CaptionScriptControl, string Script)
        {
            // Delegates with an empty filter, so the row key is left to Functions.IsEmpty with
            // "Script" as its second argument.
            AddScriptRowWithFilter(CaptionScriptControl, Script, "");
        }

        /// <summary>
        /// Writes to information on how to print the label
        /// </summary>
        private void AddScriptRowWithFilter(string CaptionScriptControl, string Script, string PrintScript)
        {
            // The CellValueInformation marks the row as a script option and is attached to the row
            // itself, not to a cell.
            CellValueInformation cv = new CellValueInformation();

            cv.OpetionType = OptionType.Script;

            //Row deals with the caption element print condition
            iGRow _row = Rows.Add();

            // PrintScript goes through Functions.IsEmpty with "Script" as the alternative; the
            // GridParameters case passes "GridProperties" here.
            _row.Key = Dalratra.Classes.Functions.IsEmpty(PrintScript, "Script");

            //The title of the element
            _row.Cells["Name"].Value = Dalratra.Classes.ProgramLanguage.Term(CaptionScriptControl);

            //The information object is associated with the element
            _row.Cells["Value"].Value = Script;
            // The script text is both shown and kept in Tag, so the original text stays available
            // next to the displayed value.
            _row.Cells["Value"].Tag = Script;

            //Define the type of attribute element cell
            _row.Cells["Value"].TypeFlags = (iGCellTypeFlags)20;

            _row.Tag = cv;
        }
    }
}
