/*
 * Loads one database record into a data-entry form by walking its control tree and filling each
 * control from a shared TBReader. LoadControlData reads each control's DataEntry custom property
 * and hands the control to a type-specific loader. Controls with no matching value are searched
 * recursively through their children. Related windows run their own query keyed on the form's
 * CurrentGuide and load their children from that reader. The GotoRecord overloads build the form's
 * query and set RunningCommand to ShowRecord for the length of the load. UpdateNavigationState
 * then sets the record position and the browse buttons from ID counts.
 */
using System;
using System.Text;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.SpControls.SpDataControls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Dispatches on the DataEntry property string, which is compared against type names
        /// through nameof. A matched control returns at once, so its child controls are never
        /// visited here and the control must load them itself.
        /// </summary>
        private static void LoadControlData(Control ThisControl, DataForm MyForm, TBReader TheReader)
        {
            int MyCount;
            string ControlType = ThisControl.GetCustomProperty(MyProp.DataEntry);
            // A null property skips the switch. A value that matches no case also falls through to
            // the child recursion at the bottom.
            if (ControlType != null)
            {
                switch (ControlType)
                {
                    // This case and DataListDetailsView, SpSplitSearshButton and XtrSearchData
                    // skip the upfront ApplyControlLockState call that most other cases make.
                    case nameof(SpDataButton):
                        ((SpDataButton)ThisControl).SetValue(TheReader, MyForm.CurrentGuide, ((SpDataButton)ThisControl).DataSource);
                        return;
                    case nameof(DataListDetailsView):
                        ((DataListDetailsView)ThisControl).LoadData(TheReader.GetString("ID"));
                        return;
                    case nameof(SpSearchData):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((SpSearchData)ThisControl).LoadData(TheReader);
                        return;
                    case nameof(SpSplitSearshButton):
                        ((SpSplitSearshButton)ThisControl).LoadData(TheReader);
                        return;
                    case nameof(StyledCheckBoxes):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((StyledCheckBoxes)ThisControl).LoadData(TheReader);
                        return;
                    case nameof(XtrDataColor):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataColor)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(ObdavoCheckboxesTabControls):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((ObdavoCheckboxesTabControls)ThisControl).LoadData(TheReader);
                        return;
                    case nameof(EnterDataGrid):
                        ApplyControlLockState(ThisControl, MyForm);
                        if (((EnterDataGrid)ThisControl).AutoLoadFormData)
                            ((EnterDataGrid)ThisControl).Load(MyForm.CurrentGuide);
                        return;
                    case nameof(XtrCategorySelector):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrCategorySelector)ThisControl).SetValue(MyForm.CurrentGuide);
                        return;
                    case nameof(DataDateSelector):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((DataDateSelector)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataDate):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataDate)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataNumeric):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataNumeric)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataTime):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataTime)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrEnterDataGrid):
                        ApplyControlLockState(ThisControl, MyForm);
                        if (((XtrEnterDataGrid)ThisControl).AutoLoadData)
                        {
                            // Inside a related window, the grid follows the window's own
                            // CurrentGuide rather than the form's. An empty guide means the window
                            // has no record yet, so the grid is reset with NewRecord instead of
                            // queried.
                            if (ThisControl.GetParentControl<Control>(MyProp.All) is XtrRelatedWindow)
                            {
                                if (((XtrRelatedWindow)ThisControl.GetParentControl<Control>(MyProp.All)).CurrentGuide.NoText())
                                    ((XtrEnterDataGrid)ThisControl).NewRecord();
                                else
                                    XtrGridTools.ShowGridData((XtrEnterDataGrid)ThisControl, ((XtrRelatedWindow)ThisControl.GetParentControl<Control>(MyProp.All)).CurrentGuide);
                            }
                            else
                                XtrGridTools.ShowGridData((XtrEnterDataGrid)ThisControl, TheReader, MyForm.CurrentGuide);
                        }
                        return;
                    case nameof(XtrDataRadio):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataRadio)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataText):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataText)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(DataScriptingText):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((DataScriptingText)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(SpViewFunction):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((SpViewFunction)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(EnterCheckBoxData):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((EnterCheckBoxData)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataCombo):
                        ApplyControlLockState(ThisControl, MyForm);
                        // An empty SaveInField leaves the combo untouched. Otherwise the value
                        // comes from that column of the reader's first row.
                        if (!((XtrDataCombo)ThisControl).SaveInField.NoText())
                            ((XtrDataCombo)ThisControl).SetValue(TheReader.Rows[0][((XtrDataCombo)ThisControl).SaveInField].ToString());
                        return;
                    case nameof(XtrDataNumber):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataNumber)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrSearchData):
                        ((XtrSearchData)ThisControl).SetValue(TheReader);
                        // Here the lock state is applied only after the value is set, and only
                        // when MyCustomReadOnly is true.
                        if (ThisControl.IsPropertyTrue(MyProp.MyCustomReadOnly))
                            ApplyControlLockState(ThisControl, MyForm);
                        return;
                    case nameof(EnterImageData):
                        ApplyControlLockState(ThisControl, MyForm);
                        if (((EnterImageData)ThisControl).AutoLoadData)
                            ((EnterImageData)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataToggleButton):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataToggleButton)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrDataButton):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((XtrDataButton)ThisControl).SetValue(TheReader);
                        return;
                    case nameof(XtrRelatedWindow):
                        ApplyControlLockState(ThisControl, MyForm);
                        LoadRelatedWindow((XtrRelatedWindow)ThisControl, MyForm);
                        return;
                    case nameof(SpDataTreeView):
                        ApplyControlLockState(ThisControl, MyForm);
                        ((SpDataTreeView)ThisControl).LoadData(MyForm.CurrentGuide);
                        // The same parent test as the XtrEnterDataGrid case chooses between the
                        // related window's guide, NewRecord, and the form's guide.
                        if (ThisControl.GetParentControl<Control>(MyProp.All) is XtrRelatedWindow)
                        {
                            if (((XtrRelatedWindow)ThisControl.GetParentControl<Control>(MyProp.All)).CurrentGuide.NoText())
                                ((SpDataTreeView)ThisControl).NewRecord();
                            else
                                ((SpDataTreeView)ThisControl).LoadData(((XtrRelatedWindow)ThisControl.GetParentControl<Control>(MyProp.All)).CurrentGuide);
                        }
                        else
                            ((SpDataTreeView)ThisControl).LoadData(MyForm.CurrentGuide);
                        return;
                }
            }

            // Reached only when the control had no DataEntry value or an unmatched one. Each child
            // is given the same form and reader.
            for (MyCount = 0; MyCount < ThisControl.Controls.Count; MyCount++)
                LoadControlData(ThisControl.Controls[MyCount], MyForm, TheReader);
        }

        /// <summary>
        /// Fills a related window from its own table, SaveInTable, matching DataMainGuideField to
        /// the parent form's CurrentGuide. A null guide is compared as an empty string, and single
        /// quotes are doubled, so O'Neil becomes O''Neil.
        /// </summary>
        private static void LoadRelatedWindow(XtrRelatedWindow ThisControl, DataForm MyForm)
        {
            TBReader MyReader = Functions.GetTBReader("SELECT * FROM " + ThisControl.SaveInTable + " WHERE " + ThisControl.DataMainGuideField + " = '" + (MyForm.CurrentGuide ?? "").Replace("'", "''") + "'", DataAccessingType.Xtra);
            if (MyReader.Read())
            {
                // The loop passes the window's children, not the window itself, so it does not
                // re-enter the XtrRelatedWindow case and query again.
                for (int MyCount = 0; MyCount < ThisControl.Controls.Count; MyCount++)
                    LoadControlData(ThisControl.Controls[MyCount], MyForm, MyReader);
                ThisControl.SetDataShown(MyReader);
            }
            else
                RecordNew(ThisControl, (FormDataEntryDalratra)MyForm);
        }

        /// <summary>
        /// Returns false when the guide is not a GUID, when the form cancels the show, or when
        /// loading fails. RunningCommand is returned to None once the load returns.
        /// </summary>
        public static bool GotoRecord(string OnGuide, DataForm Frm, bool SetButtons)
        {
            bool Returning;
            Frm.RunningCommand = FormCommand.ShowRecord;
            Returning = LoadRecordByGuid(OnGuide, Frm, SetButtons);
            Frm.RunningCommand = FormCommand.None;
            return Returning;
        }

        private static bool LoadRecordByGuid(string OnGuide, DataForm Frm, bool SetButtons)
        {
            string TheStatement;

            if (OnGuide.IsGuid())
            {
                if (Frm.CancelShowRecord(OnGuide))
                    return false;
                else
                {
                    // Every entry in KeysToSave narrows the match with another AND clause. For
                    // example, Value1 Branch with Value2 A'1 appends " AND Branch = 'A''1'", and a
                    // null Value2 compares as an empty string.
                    TheStatement = "SELECT * FROM " + Frm.SaveInTable +
                        " WHERE " + Frm.GuideField + " = '" + OnGuide + "'";
                    foreach (TowStringsValue DTS in Frm.KeysToSave.Items)
                        TheStatement += " AND " + DTS.Value1 + " = '" + (DTS.Value2 ?? "").Replace("'", "''") + "'";

                    Frm.MyReader = Functions.GetTBReader(TheStatement, DataAccessingType.Xtra);
                    // The reader is tagged with the save table before LoadRecordFromReader
                    // consumes it from Frm.MyReader.
                    Frm.MyReader.TableName = Frm.SaveInTable;
                    if (LoadRecordFromReader(Frm))
                    {
                        // Navigation and the record security check run only on request. Both cast
                        // Frm to FormDataEntryDalratra.
                        if (SetButtons)
                        {
                            UpdateNavigationState((FormDataEntryDalratra)Frm);
                            CheckRecordSec((FormDataEntryDalratra)Frm);
                        }
                        return true;
                    }
                    else
                    {
                        // On a failed load the form is flagged and CurrentGuide is cleared, so the
                        // form no longer points at the requested record.
                        Frm.SetErrorInLoading();
                        Frm.CurrentGuide = "";
                        return false;
                    }
                }
            }
            else
                return false;
        }

        /// <summary>
        /// The ID overload returns nothing, and unlike the guid overload it applies no cancel check
        /// and no KeysToSave filter.
        /// </summary>
        public static void GotoRecord(int OnID, DataForm Frm)
        {
            Frm.RunningCommand = FormCommand.ShowRecord;
            LoadRecordById(OnID, Frm);
            Frm.RunningCommand = FormCommand.None;
        }

        private static void LoadRecordById(int OnID, DataForm Frm)
        {
            // The ID is appended unquoted to the form's ShowStatement. For example, ID 42 gives
            // "... WHERE ID = 42" when IDField is ID.
            Frm.MyReader = Functions.GetTBReader(Frm.ShowStatement + " WHERE " + Frm.IDField + " = " + OnID + "", DataAccessingType.Xtra);
            // A null reader ends the method before TableName is set and before InShowData is
            // cleared.
            if (Frm.MyReader == null) return;
            Frm.MyReader.TableName = Frm.SaveInTable;
            if (LoadRecordFromReader(Frm))
            {
                // Buttons are updated only for Xtr data-entry forms of type FormDataEntryDalratra,
                // and no security check is made. A failed load gets no error handling here.
                if (Frm.IsXtrDataEntry && Frm is FormDataEntryDalratra)
                    UpdateNavigationState((FormDataEntryDalratra)Frm);
            }
            // Cleared whether or not LoadRecordFromReader succeeded.
            InShowData = false;
        }

        /// <summary>
        /// Works out the current record's position and which browse buttons apply by counting rows
        /// in ViewFromTable on either side of CurrentID. The form's data condition is applied to
        /// every count.
        /// </summary>
        private static void UpdateNavigationState(FormDataEntryDalratra ThisForm)
        {
            string ExtraStatement = FormDataCondition(ThisForm);
            // The condition is wrapped in parentheses so an OR inside it cannot widen the ID
            // comparison. For example, A=1 OR B=2 becomes " AND (A=1 OR B=2)".
            if (!ExtraStatement.NoText())
                ExtraStatement = " AND (" + ExtraStatement + ")";

            // Position is the count of lower IDs plus one, formatted without decimals. If four
            // visible rows have smaller IDs, TxRecord shows 5.
            ThisForm.TxRecord.Text = (Functions.GetNumber("SELECT COUNT(" + ThisForm.IDField +
                ") FROM " + ThisForm.ViewFromTable + " WHERE " + ThisForm.IDField +
                " < " + ThisForm.CurrentID + "" + ExtraStatement, DataAccessingType.Xtra) + 1).ToString("0");
            // Next and Last are enabled together, only when browsing is allowed and at least one
            // later row exists. When AllowBrowsing is false, all four buttons end up disabled.
            if (ThisForm.AccessLevel.AllowBrowsing && Functions.GetNumber("SELECT COUNT(" + ThisForm.IDField + ") FROM " + ThisForm.ViewFromTable + " WHERE " + ThisForm.IDField + " > " + ThisForm.CurrentID + "" + ExtraStatement, DataAccessingType.Xtra) > 0)
            {
                ThisForm.PNext.Enabled = true;
                ThisForm.PLast.Enabled = true;
            }
            else
            {
                ThisForm.PNext.Enabled = false;
                ThisForm.PLast.Enabled = false;
            }
            // Prev and First use the same lower-ID count that produced the position. They are
            // disabled on the first record, where the position is 1.
            if (ThisForm.AccessLevel.AllowBrowsing && Functions.GetNumber("SELECT COUNT(" + ThisForm.IDField + ") FROM " + ThisForm.ViewFromTable + " WHERE " + ThisForm.IDField + " < " + ThisForm.CurrentID + "" + ExtraStatement, DataAccessingType.Xtra) > 0)
            {
                ThisForm.PPrev.Enabled = true;
                ThisForm.PFirst.Enabled = true;
            }
            else
            {
                ThisForm.PPrev.Enabled = false;
                ThisForm.PFirst.Enabled = false;
            }
        }
    }
}
