/*
 * Reads stored property rows and child-control rows from two DataTables and applies them to a
 * control tree, creating child controls as it goes. PrepareControl filters PrDt to the rows whose
 * ParentID is CrID and applies each row: common properties first, then the setter for the
 * control's ControlType. It then finishes the control by type and raises ControlPrepared. Next it
 * creates each child listed in CrDt under the same ParentID and calls itself recursively, with the
 * current control as MainCr. The static state involved is EventsPrepared, controlPreparedHandler
 * and _tmpFrmToLoad.ControlsToRefresh.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Elegant.Ui;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        

        #region Events

        /// <summary>
        /// Add and remove are synchronized on the type and go through Delegate.Combine/Remove, so
        /// subscriptions made at the same time cannot overwrite each other's handler list.
        /// </summary>
        public static event EventHandler ControlPrepared
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                controlPreparedHandler = (EventHandler)Delegate.Combine(controlPreparedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                controlPreparedHandler = (EventHandler)Delegate.Remove(controlPreparedHandler, value);
            }
        }
        /// <summary>
        /// On the first call it subscribes HandleControlPrepared and sets EventsPrepared, so
        /// controlPreparedHandler has at least one target before it is invoked. The prepared
        /// control is the sender and the event args are null.
        /// </summary>
        private static void NotifyControlPrepared(Control c)
        {
            if (!EventsPrepared)
            {
                ControlPrepared += new EventHandler(HandleControlPrepared);
                EventsPrepared = true;
            }

            controlPreparedHandler(c, null);
        }
        static void HandleControlPrepared(object c, EventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Applies the properties of the row CrID to Cr, builds its children and returns the
        /// control. The result can differ from the Cr passed in when an SpToolDynamic row replaces
        /// it. RightTLeft is only passed on to recursive calls.
        /// </summary>
        public static Control PrepareControl(int CrID, Control Cr, Control MainCr, DataTable CrDt, DataTable PrDt, bool RightTLeft, bool ArLan, ControlType Ctp)
        {
            string senderID = Cr.GetControlName();
            string SEvnt = "Number" + senderID + "OnDataEntry";

            // Stays true except for forms and for buttons found already on the form. It guards the
            // XtrDataText casts for disable colours and decides whether a child is added to its
            // parent.
            bool dontSeeProperties = true;                            //Used On Control prepare
            if (Ctp == ControlType.Form)
            {
                senderID = "Form Properties";
                SEvnt = "FormNumber" + senderID + "OnFormLoad";
                dontSeeProperties = false;                    //Used On Control prepare
            }

            // Filters by ParentID, so CrID 12 gives "ParentID=12". ToTable copies the matching
            // rows, which lets the filter be changed later without touching this loop.
            DataView dv_Pr = new DataView(PrDt);
            dv_Pr.RowFilter = "ParentID=" + CrID;

            // Common properties end with continue. Any other property name falls through to the
            // type-specific setter below.
            foreach(DataRow r in dv_Pr.ToTable().Rows)
            {
                string p_Nme = Dalratra.Classes.Functions.CString(r["PropertyName"]);
                if (p_Nme != null)
                switch (p_Nme)
                {
                    case "AllowDalratra":
                        Cr.SetDirectionWithDalratra(Dalratra.Classes.Functions.CString(r["PropertyValue"]));
                        continue;
                    case "Size":
                        // Only sizes above 3 are applied. "10" rebuilds the font as 10 points in
                        // the same family, while "2" is ignored.
                        if(Dalratra.Classes.Functions.CNumber(r["PropertyValue"]) > 3)
                            Cr.Font = new Font(Cr.Font.Name, (float)Dalratra.Classes.Functions.CNumber(r["PropertyValue"]));
                        continue;
                    case "Bold":
                        Cr.SetBold(Dalratra.Classes.Functions.CBoolean(r["PropertyValue"]));
                        continue;
                    case "Italic":
                        Cr.SetItalic(Dalratra.Classes.Functions.CBoolean(r["PropertyValue"]));
                        continue;
                    case "BackColor":
                        // Colours are stored as one ARGB integer. For example, -16777216
                        // (0xFF000000) gives opaque black.
                        Cr.BackColor = Color.FromArgb(Dalratra.Classes.Functions.CInt(r["PropertyValue"]));
                        continue;
                    case "ForeColor":
                        Cr.ForeColor = Color.FromArgb(Dalratra.Classes.Functions.CInt(r["PropertyValue"]));
                        continue;
                    case "BackColorDisable":
                        // Skipped for forms, whose control is not an XtrDataText.
                        if (dontSeeProperties)
                            ((XtrDataText)Cr).BackDisableColor = Color.FromArgb(Dalratra.Classes.Functions.CInt(r["PropertyValue"]));
                        continue;
                    case "ForeColorDisable":
                        if (dontSeeProperties)
                            ((XtrDataText)Cr).ForeDisableColor = Color.FromArgb(Dalratra.Classes.Functions.CInt(r["PropertyValue"]));
                        continue;
                    case "Location":
                        Cr.Location = Dalratra.Classes.Functions.FindLocation(Dalratra.Classes.Functions.CString(r["PropertyValue"]));
                        continue;
                    case "Condition":
                        ((InheritsDalratra.DataForm)Cr).DataCondition = Dalratra.Classes.Functions.CString(r["PropertyValue"]);
                        continue;
                    case "Title":
                        // The title text goes through RegisterControlValue rather than straight
                        // onto the control.
                        RegisterControlValue(Cr, Dalratra.Classes.Functions.CString(r["PropertyValue"]));
                        continue;
                    case "Text":
                        // The stored integer is passed through TruncateLabel, and the result is
                        // set only on XtrDataCombo or Elegant.Ui.TextBox. Other controls ignore
                        // Text.
                        if (Cr is XtrDataCombo)
                            ((XtrDataCombo)Cr).Text = TruncateLabel(Dalratra.Classes.Functions.CInt(r["PropertyValue"]));
                        else if (Cr is Elegant.Ui.TextBox)
                            ((Elegant.Ui.TextBox)Cr).Text = TruncateLabel(Dalratra.Classes.Functions.CInt(r["PropertyValue"]));
                        continue;
                    default: break;
                }

                // Each property row not handled above is handed to the setter for this control
                // type.
                if(Ctp == ControlType.Custom)
                {
                    // Custom controls count as search fields when their runtime type name contains
                    // the string form of ControlType.Search.
                    string sCtp = Cr.GetType().ToString();
                    if (sCtp != null)
                        if (sCtp.Contains(Dalratra.Classes.Functions.CString(ControlType.Search)))
                            SetAttributeSetting((XtrSearchData)Cr, r, ArLan);
                }
                else if(Ctp == ControlType.Image)
                    ApplyImageSetting((EnterImageData)Cr, r, ArLan, MainCr);

                else if(Ctp == ControlType.Label)
                    ApplyLabelState((Elegant.Ui.Label)Cr, r, ArLan);

                else if(Ctp == ControlType.ButtonControl)
                    ApplyButtonState((Elegant.Ui.Button)Cr, r, ArLan);

                else if (Ctp == ControlType.TextBox)
                    SetXtrDataTextSetting((XtrDataText)Cr, r, ArLan);

                else if (Ctp == ControlType.Search)
                {
                    // This is an exact type check, so only a plain XtrDataCombo gets the combo
                    // setter. Every other search control is cast to XtrSearchData.
                    if (Cr.GetType() == typeof(XtrDataCombo))
                        SetXtrDataComboSetting((XtrDataCombo)Cr, r, ArLan);
                    else
                        SetAttributeSetting((XtrSearchData)Cr, r, ArLan);
                }
                else if (Ctp == ControlType.NumberBox)
                    ApplyNumberData((XtrDataNumber)Cr, r, ArLan);

                else if (Ctp == ControlType.Time)
                    ApplyTimeData((XtrDataTime)Cr, r, ArLan);

                else if (Ctp == ControlType.DateBox)
                    ApplyDateData((XtrDataDate)Cr, r, ArLan);

                else if (Ctp == ControlType.CheckBox)
                    ApplyCheckBoxData((EnterCheckBoxData)Cr, r, ArLan);

                else if (Ctp == ControlType.TabControl)
                    ApplyTabSetting((SpTabControl)Cr, r, ArLan);
                else if (Ctp == ControlType.GroupBox)
                    ApplyGroupLanguage((ObdavoGroupBox)Cr, MainCr, r, ArLan);
                else if (Ctp == ControlType.Grid)
                    ApplyRowSettingToGrid((XtrEnterDataGrid)Cr, r, ArLan);
                else if (Ctp == ControlType.SpToolDynamic)
                    Cr = PrepareControlForRow(Cr, r, ArLan);
                else if (Ctp == ControlType.Form)
                    ApplyFormAutoSave((FormDataEntryDalratra)Cr, r, ArLan);
            }

            // Runs once, after every property row has been applied.
            switch (Ctp)
            {
                case ControlType.TextBox:
                case ControlType.NumberBox:
                case ControlType.DateBox:
                    PrepareTextBox((Elegant.Ui.TextBox)Cr, Ctp);
                    break;
                case ControlType.Search:
                    // Search fields are prepared here only inside an ObdavoGroupBox.
                    if (MainCr is ObdavoGroupBox)
                    {
                        //textEdit mode
                        if (Cr is XtrSearchData)
                            ((XtrSearchData)Cr).PrepareMe();
                        //else the combo already done
                    }
                    break;
                case ControlType.Grid:
                    // ConfigureDataGrid receives the whole PrDt together with CrID. The early
                    // return means a grid raises no ControlPrepared and gets no child controls
                    // from CrDt.
                    ConfigureDataGrid((XtrEnterDataGrid)Cr, PrDt, CrID);
                    return Cr;
                case ControlType.Memo: 
                    break;
                case ControlType.Button: 
                    break;
                case ControlType.Custom: 
                    break;
                default: 
                    break;
            }
            
            // Raised after the control's own properties are set but before any of its children
            // exist.
            NotifyControlPrepared(Cr);
            DataView dv_Cr = new DataView(CrDt);
            dv_Cr.RowFilter = "ParentID=" + CrID;
            foreach (DataRow r in dv_Cr.ToTable().Rows)
            {
                // Reset for each child, because the Button case may clear it.
                dontSeeProperties = true;                            //Used On Control prepare
                Control cr = null;
                // The control type is stored as the integer value of the ControlType enum.
                ControlType crTp = (ControlType)Dalratra.Classes.Functions.CInt(r["ControlType"]);
                switch (crTp)
                {
                    case ControlType.Search:
                        // Reuses dv_Pr, now filtered on the child's ControlID. If the child's
                        // first property row has value 1, it becomes an XtrDataCombo; if there are
                        // no rows or the value is anything else, it becomes an XtrSearchData.
                        dv_Pr.RowFilter = "ParentID=" + Dalratra.Classes.Functions.CInt(r["ControlID"]);
                        if (dv_Pr.ToTable().Rows.Count > 0)
                            if (Dalratra.Classes.Functions.CInt(dv_Pr.ToTable().Rows[0]["PropertyValue"]) == 1)
                                cr = new XtrDataCombo();
                         if(cr == null)
                            cr = new XtrSearchData();
                        break;
                    case ControlType.TextBox: cr = new XtrDataText(); break;
                    case ControlType.Time: cr = new XtrDataTime(); break;
                    case ControlType.NumberBox: cr = new XtrDataNumber(); break;
                    case ControlType.DateBox:
                        cr = new XtrDataDate();
                        ((XtrDataDate)cr).AllowNullValues = true;
                        break;
                    case ControlType.Image: cr = new EnterImageData(); break;
                    case ControlType.CheckBox: cr = new EnterCheckBoxData(); break;
                    case ControlType.ButtonControl: cr = new Elegant.Ui.Button(); break;
                    case ControlType.Label: 
                        cr = new Elegant.Ui.Label();
                        ((Elegant.Ui.Label)cr).SetAlignment(ContentAlignment.MiddleCenter);
                        break;
                    case ControlType.Button: 
                        // First looks for an existing control with this ControlName under Cr. If
                        // NoText reports nothing usable, a new XtrButton is created and added.
                        // Otherwise the existing button is reused, and dontSeeProperties is
                        // cleared so it is not added a second time.
                        cr = Dalratra.Classes.Functions.FindControl(Dalratra.Classes.Functions.CString(r["ControlName"]), Cr);
                        if(Dalratra.Classes.Functions.NoText(cr))
                            cr = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
                        else
                            dontSeeProperties = false;
                        break; //not addToGroupBox -- Search all FullForm if found add to groupbox
                    case ControlType.TabControl: cr = new SpTabControl();
                        ((SpTabControl)cr).Name = Dalratra.Classes.Functions.CString(r["ControlName"]);
                        break;
                    case ControlType.GroupBox: 
                        // Group boxes come from AddRibbonGroup on the parent instead of a
                        // constructor.
                        cr = AddRibbonGroup(Cr, Dalratra.Classes.Functions.CString(r["ControlName"]));
                        break;
                    case ControlType.Grid:
                        cr = new XtrEnterDataGrid();
                        // The manual grid setup runs before the recursive call applies the grid's
                        // properties.
                        PrepareManualGrid((XtrEnterDataGrid)cr); 
                        break;
                    case ControlType.SpToolDynamic:
                        // A bare Control acts as the starting object, and the recursive call may
                        // swap it for what PrepareControlForRow returns.
                        cr = new Control();
                        break;
                    case ControlType.Custom:
                        // No control is created for Custom rows, so such rows are skipped.
                        break;
                    default: break;
                }
                if (cr != null)
                {
                    // Depth-first recursion: the child's properties and its whole subtree are
                    // built before it is added to Cr. Cr is passed as MainCr.
                    cr = PrepareControl(Dalratra.Classes.Functions.CInt(r["ControlID"]), cr, Cr, CrDt, PrDt, RightTLeft, ArLan, crTp);                    
                    if(dontSeeProperties)
                        Cr.Controls.Add(cr);
                    if (cr is ObdavoGroupBox)
                    {
                        // Group boxes are indexed by control name, so a later group box with the
                        // same name replaces the earlier entry.
                        _tmpFrmToLoad.ControlsToRefresh[cr.GetControlName()] = cr;
                    }
                }
            }
            // Runs after all children have been added. ResitRightToLeft is called on the group box
            // only when IsSecondLang is set and DatabaseProperties.MainLanguage is 1.
            switch (Ctp)
            {
                case ControlType.GroupBox:
                    {//Ribbon GroupBox
                        if(Dalratra.Classes.ProgramLanguage.IsSecondLang && DatabaseProperties.MainLanguage == 1)
                            ((ObdavoGroupBox)Cr).ResitRightToLeft();
                    }
                    break;
            }
            
            
            
            // For SpToolDynamic this can be the control returned by PrepareControlForRow instead
            // of the argument.
            return Cr;
        }
    }
}
