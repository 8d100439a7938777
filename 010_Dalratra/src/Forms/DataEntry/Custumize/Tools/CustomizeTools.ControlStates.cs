/*
 * Applies stored property rows to the controls of a data-entry form while the form is built. Each
 * Apply method reads a row's trimmed "PropertyName" and, for the names it recognises, copies
 * "PropertyValue" onto the control or wires up an event; it ignores any other name. The grid
 * helpers prepare grids, and ConfigureDataGrid turns the name/value pairs that AddExtraOption
 * collects in a grid's Tag into an extra saved value and an update statement. GetInfoTable and
 * AddInfoToControl turn child property rows named like "Column.Row" into a small table kept in a
 * control's ControlInfo Tag. Several methods use the shared static _tmpFrmToLoad form, so it must
 * be set before they are called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Control = System.Windows.Forms.Control;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Prepares a grid with the statement named "StatementName" + i + "CallReaded", then reads
        /// the pairs that AddExtraOption stored in the Tag. If the list repeats a name, the last
        /// pair wins because each one overwrites the local value. colSet starts at -1, so a grid
        /// without a "ColSet" entry gets no extra value. A "ColVal" of zero or less, or an empty
        /// "ColName", also skips it.
        /// </summary>
        private static void ConfigureDataGrid(XtrEnterDataGrid grid, DataTable dt, int i)
        {
            GridLoader gr = new GridLoader(grid);
            gr.PrepareGrid("StatementName" + i + "CallReaded", _tmpFrmToLoad);
            if (!Functions.NoText(grid.Tag))
            {
                string ColName = "";
                int colVal = 0;
                int colSet = -1;

                List<StringAndObject> StringOb = (List<StringAndObject>)grid.Tag;
                foreach (StringAndObject sto in StringOb)
                {
                    switch (sto.Name)
                    {
                        case "ColName":
                            {
                                ColName = Functions.CString(sto.Value);
                                break;

                            }
                        case "ColVal":
                            {
                                colVal = Functions.CInt(sto.Value);
                                break;
                            }
                        case "ColSet":
                            {
                                colSet = Functions.CInt(sto.Value);
                                break;
                            }
                    }
                }

                if (colSet > -1)
                {
                    if (ColName.Length > 0 && colVal > 0)
                    {
                        grid.ExtraValuesToSave.Add(new ObjectValue((ValueType)colVal, ColName, colSet));
                        string col = "";
                        // Only kinds 2 and 7 write the ColSet number into the statement. For
                        // example, ColName "Status", ColVal 2 and ColSet 5 on table T give "Update
                        // T set [Status] = 5". For any other kind, col stays empty.
                        switch (colVal)
                        {
                            case 2:
                            case 7:
                                {
                                    col = colSet.ToString();
                                    break;
                                }
                        }
                        grid.ExtraOnShowStatement = @"Update " + grid.SaveinTable + " set [" + ColName + "] = " + col;
                    }
                }
            }
            // These steps run whether or not the Tag held any pairs. The grid ends on a new
            // record.
            grid.ResetExtraKeys();
            XtrGridTools.CheckShowStatement(grid);
            grid.NewRecord();
        }

        /// <summary>
        /// A manual-load grid keeps at least 100 rows. Both settings are applied before PrepareMe
        /// is called.
        /// </summary>
        private static void PrepareManualGrid(XtrEnterDataGrid grid)
        {
            grid.MinRowsCount = 100;
            grid.SetManualLoadStyle();
            grid.PrepareMe();
        }

        /// <summary>
        /// For an SpTabControl, the group box is not created here. AddItem is expected to raise
        /// TabAdded, and context.SetGroupBox stores the new box in the context. Setting Text
        /// afterwards depends on that having happened. Any other parent gets a new ObdavoGroupBox.
        /// </summary>
        private static Dalratra.Controls.Ribbon.ObdavoGroupBox AddRibbonGroup(Control iCtrl, string Name)
        {
            GroupAddContext context = new GroupAddContext();
            context.GroupBox = null;
            if (iCtrl is SpTabControl)
            {
                SpTabControl sp = (SpTabControl)iCtrl;
                sp.TabAdded += new GroupAddedEventHandler(context.SetGroupBox);
                sp.AddItem(Name, "", null);
            }
            else
            {
                context.GroupBox = new ObdavoGroupBox();
            }

            context.GroupBox.Text = Name;

            return context.GroupBox;
        }

        private static void PrepareTextBox(Elegant.Ui.TextBox ctrl, ControlType type)
        {
            if (ctrl.Text.Length == 0) ctrl.Text = "";

            // Each case casts through object to a concrete control class, so the ControlType must
            // match the control's real type or the cast throws. ControlType values without a case
            // are left unprepared.
            switch (type)
            {
                case ControlType.DateBox:
                    {
                        ((XtrDataDate)(object)ctrl).PrepareMe();
                        break;
                    }
                case ControlType.NumberBox:
                    {
                        ((XtrDataNumber)(object)ctrl).PrepareMe();
                        break;
                    }
                case ControlType.TextBox:
                    {
                        ((XtrDataText)(object)ctrl).PrepareMe();
                        break;
                    }
                case ControlType.Search:
                    {
                        ((XtrSearchData)(object)ctrl).PrepareMe();
                        break;
                    }
            }
        }

        private static void PrepareComboBox(Elegant.Ui.ComboBox ctrl)
        {
            if (ctrl.Text.Length == 0) ctrl.Text = "";
        }
        /// <summary>
        /// CheckFirst picks which row sets the caption. When it is true, "PropertyTag" sets it.
        /// When it is false, "EnterDataViewText" sets it. Any other property name changes nothing.
        /// </summary>
        private static void ApplyButtonState(Elegant.Ui.Button iCtrl, DataRow dr, bool CheckFirst)
        {
            string PropertyName = Functions.CString(dr["PropertyName"]).Trim();
            switch (PropertyName)
            {
                case "PropertyTag":
                    {
                        if (CheckFirst) iCtrl.Text = Functions.CString(dr["PropertyValue"]);
                        return;
                    }
                case "EnterDataViewText":
                    {
                        if (!CheckFirst) iCtrl.Text = Functions.CString(dr["PropertyValue"]);
                        return;
                    }
            }
        }
        /// <summary>
        /// A label takes only "EnterDataViewText", and only when CheckFirst is false.
        /// </summary>
        private static void ApplyLabelState(Elegant.Ui.Label iCtrl, DataRow dr, bool CheckFirst)
        {
            string PropertyName = Functions.CString(dr["PropertyName"]).Trim();
            switch (PropertyName)
            {
                case "EnterDataViewText":
                    {
                        if (!CheckFirst) iCtrl.Text = Functions.CString(dr["PropertyValue"]);
                        return;
                    }
            }
        }

        /// <summary>
        /// The context keeps the form and the row so that the handler attached for
        /// "BindAllValuesInForm" can use them later, when FormLoaded fires. The other cases take
        /// effect immediately.
        /// </summary>
        private static void ApplyFormAutoSave(FormDataEntryDalratra iCtrl, DataRow dr, bool CheckFirst)
        {
            AutoSaveContext context = new AutoSaveContext();
            context.Form = iCtrl;
            context.Row = dr;
            string PropertyName = Functions.CString(dr["PropertyName"]).Trim();
            switch (PropertyName)
            {
                case "DbTagAutoSave":
                    {
                        DataFormAutoSave dfas = new DataFormAutoSave(iCtrl);
                        return;
                    }
                case "AutoLoadImages":
                    {
                        iCtrl.AutoLoadImages = Functions.CBoolean(dr["PropertyValue"]);
                        return;
                    }
                case "BindAllValuesInForm":
                    {
                        iCtrl.FormLoaded += context.FindStartControl;
                        return;
                    }
                case "RecalcAllValuesInForm":
                    {
                        iCtrl.RecalcAllValuesInForm = Functions.CBoolean(dr["PropertyValue"]);
                        return;
                    }
            }
        }

        /// <summary>
        /// Image-control properties that need the form under construction use _tmpFrmToLoad. This
        /// includes the capture helper registered as a related class and the ValueChanged
        /// subscription.
        /// </summary>
        private static void ApplyImageSetting(Dalratra.Controls.EnterData.EnterImageData iCtrl, DataRow dr, bool CheckFirst, Control ctrl)
        {
            string PropertyName = Functions.CString(dr["PropertyName"]).Trim();

            switch (PropertyName)
            {
                case "LoadLocation":
                    {
                        string strLoc = Functions.CString(dr["PropertyValue"]);
                        // An empty location sets up no capture helper at all.
                        if (strLoc.Length > 0)
                        {
                            NewImageCapture ImgCap = new NewImageCapture(_tmpFrmToLoad);
                            ImgCap.SetFromLocation(strLoc);
                            ImgCap.AddToList(iCtrl.Name);
                            ControlsLibraries.AddToRelatedClass(_tmpFrmToLoad, ImgCap);
                        }
                        return;
                    }
                case "FileType":
                    {
                        iCtrl.FileType = Functions.CInt(dr["PropertyValue"]);
                        return;
                    }
                case "SaveInField":
                    {
                        iCtrl.SaveInField = Functions.CString(dr["PropertyValue"]);
                        return;
                    }
                case "ResetButton":
                    {
                        // The button is looked up by name within ctrl and cast to Button. A
                        // missing or wrongly typed control is reported through ShowError with the
                        // name, and the rest of the load carries on.
                        try
                        {
                            iCtrl.ResetButton((Elegant.Ui.Button)Functions.FindControl(Functions.CString(dr["PropertyValue"]), ctrl));
                        }
                        catch (Exception ex)
                        {
                            DatabaseVoids.ShowError(ex, "ResetButton at" + Functions.CString(dr["PropertyValue"]));
                        }
                        return;
                    }
                case "AutoGetFromScanner":
                    {
                        if (Functions.CBoolean(dr["PropertyValue"]))
                        {
                            ImageAutoGetFromScanner AGFSc = new ImageAutoGetFromScanner(iCtrl, _tmpFrmToLoad);
                        }
                        return;
                    }
                case "DisableMatching":
                    {
                        // Matching is set up unless the value is true. A missing or false value
                        // prepares it.
                        if (!Functions.CBoolean(dr["PropertyValue"]))
                        {
                            MatchingTools.PrepareForMatcheing(iCtrl);
                        }
                        return;
                    }
                case "MyFunction":
                    {
                        iCtrl.MyFunction = Functions.CString(dr["PropertyValue"]);
                        // Each "MyFunction" row adds another subscription to the form's
                        // ValueChanged, so duplicate rows make the handler run more than once.
                        _tmpFrmToLoad.ValueChanged += iCtrl._tmpFrmToLoad_ValueChanged;
                        return;
                    }
            }
        }

        private static void ApplyTabSetting(SpTabControl iCtrl, DataRow dr, bool CheckFirst)
        {
            string PropertyName = Functions.CString(dr["PropertyName"]).Trim();
        }

        private static void ApplyGroupLanguage(ObdavoGroupBox iCtrl, Control ctrl, DataRow dr, bool CheckFirst)
        {

            string PropertyName = Functions.CString(dr["PropertyName"]).Trim();
            switch (PropertyName)
            {
                case "EnterDataViewText":
                    {
                        // The stored text replaces the group caption only when the second language
                        // is active.
                        if (ProgramLanguage.IsSecondLang) iCtrl.Text = Functions.CString(dr["PropertyValue"]);
                        return;
                    }
            }

        }

        /// <summary>
        /// Returns null for a null or empty table. Otherwise it returns a table, which is empty if
        /// no PropertyName contains a dot. A name such as "Price.3" puts the row's value into
        /// column "Price" at row 3. Segments after the second are ignored.
        /// </summary>
        public static yDataTable GetInfoTable(DataTable Dt)
        {
            if (Dt != null)
            {
                if (Dt.Rows.Count > 0)
                {
                    yDataTable dtfInfo = new yDataTable();
                    foreach (DataRow dr in Dt.Rows)
                    {
                        string[] Adr = (Functions.CString(dr["PropertyName"])).Split(new char[] { '.' });
                        if (Adr.Length > 1)
                        {
                            // The column type comes from PropertyText. A column is created with
                            // the type of the first row that names it, and later rows for the same
                            // column do not change it.
                            OptionType type = (OptionType)Functions.CInt(EnCoding.Val(dr["PropertyText"]));
                            if (!dtfInfo.ColumnExist(Adr[0]))
                            {
                                dtfInfo.AddColumn(Adr[0], "", type);
                            }

                            int Row = (int)EnCoding.Val(Adr[1]);
                            switch (type)
                            {
                                case OptionType.Number: { dtfInfo[Row][Adr[0]] = dr["PropertyValue"]; break; }
                                // Image options read PropertyImageValue instead of PropertyValue.
                                // Number and all other types store PropertyValue as it is.
                                case OptionType.Image: { dtfInfo[Row][Adr[0]] = Functions.CImage(dr["PropertyImageValue"]);break; }
                                default: { dtfInfo[Row][Adr[0]] = dr["PropertyValue"]; break; }
                            }


                        }
                    }
                    return dtfInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the child rows whose PropertyParent equals this row's PropertyName. Doubling
        /// the single quotes keeps a name that contains an apostrophe from breaking the RowFilter
        /// expression.
        /// </summary>
        private static void AddInfoToControl(Control iCtrl, DataRow dr, DataTable dt)
        {
            DataView dv = new DataView(dt);
            dv.RowFilter = "PropertyParent = '" + Functions.CString(dr["PropertyName"]).Replace("'", "''") + "'";
            DataTable dTable = dv.ToTable();
            var extraInfo = GetInfoTable(dTable);
            if (extraInfo != null)
            {
                ControlInfo ci;
                // A non-empty Tag is assumed to already be a ControlInfo, and the cast fails
                // otherwise.
                if (!Functions.NoText(iCtrl.Tag))
                    ci = (ControlInfo)iCtrl.Tag;
                else
                    ci = new ControlInfo();

                // Removes any existing option whose name matches PropertyValue, ignoring case and
                // surrounding spaces, so that the new table replaces it instead of adding a second
                // entry. The loop runs backwards so RemoveAt does not shift entries that have not
                // been checked yet.
                for (int i = ci.RelatedExtraOptions.Count - 1; i > -1; i--)
                {
                    if (ci.RelatedExtraOptions[i].Name.ToLower().Trim().Equals(Functions.CString(dr["PropertyValue"]).ToLower().Trim())) ci.RelatedExtraOptions.RemoveAt(i);
                }
                ci.RelatedExtraOptions.Add(new StringAndObject(Functions.CString(dr["PropertyValue"]), extraInfo));
                iCtrl.Tag = ci;
            }


        }

        /// <summary>
        /// Pairs are only appended, so duplicate names can build up. ConfigureDataGrid later reads
        /// the list, and the last pair for each name wins there.
        /// </summary>
        private static void AddExtraOption(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid iCtrl, string ColName, object ColVal)
        {

            if (Functions.NoText(iCtrl.Tag))
            {
                iCtrl.Tag = new List<StringAndObject>();
            }

            ((List<StringAndObject>)iCtrl.Tag).Add(new StringAndObject(ColName, ColVal));
        }
    }

}
