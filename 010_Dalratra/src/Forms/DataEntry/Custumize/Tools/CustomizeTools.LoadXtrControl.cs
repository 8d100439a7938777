/*
 * Applies saved customization rows from a DataTable to a control and then to the controls it
 * contains. Each row carries ControlName, PropertyName and PropertyValue. Rows are matched to a
 * control by its Name, then dispatched on the upper-cased property name to set layout, visibility,
 * read-only, required and search settings, casting the control to the type each property needs.
 * LoadXtrControl then recurses through child controls, or through both panels of a split
 * container, passing true for LoadLoc to every child, so only the top call can skip font and
 * position rows. SetImageDefaultLocation reads a single property for image controls on its own.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Elegant.Ui;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsXtra;
using ComponentFactory.Krypton.Toolkit;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Filters the table to this image control's rows and copies the value of any
        /// AUTOSETCONTROLLOCATION row into Defaultlocation; if several such rows exist, the last
        /// one wins.
        /// </summary>
        static private void SetImageDefaultLocation(EnterImageData c, DataTable e)
        {
            DataView f = new DataView(e);
            // The filter puts the control's Name inside single quotes, so it selects rows whose
            // ControlName equals that name exactly.
            f.RowFilter = "ControlName='" + c.Name + "'";
            foreach (DataRow i in f.ToTable().Rows)
            {
                // Upper-casing lets the property name match however it is cased in the table.
                string pn = Functions.CString(i["PropertyName"]).ToUpper();
                if (pn == "AUTOSETCONTROLLOCATION")
                    c.Defaultlocation = Functions.CString(i["PropertyValue"]);
            }
        }
        /// <summary>A VISIBILITY row: the control is shown or hidden as the row's value says.</summary>
        static private void SetVisible(Control FCr, DataRow i)
        {
            FCr.Visible = Functions.CBoolean(i["PropertyValue"]);
        }
        /// <summary>
        /// FCr is the control to customize, Dt holds rows for any number of controls, and LoadLoc
        /// decides whether FONT, LEFT and TOP rows are applied to FCr itself.
        /// </summary>
        static public void LoadXtrControl(Control FCr, DataTable Dt, bool LoadLoc)
        {
            string control = FCr.GetType().Name;
            DataView dataview = new DataView(Dt);
            dataview.RowFilter = "ControlName='" + FCr.Name + "'";
            // Rows apply in table order, so a later row for the same property overrides an earlier
            // one; a control with no rows goes straight on to the child pass below.
            foreach (DataRow i in dataview.ToTable().Rows)
            {
                string n = Functions.CString(i["PropertyName"]).ToUpper();
                if (n != null)
                {
                    switch (n)
                    {
                        // This case and the next cast without a type check, so they rely on the
                        // row belonging to a control of that type.
                        case "AUTOSETCONTROLFOCUS":
                            ((DataForm)FCr).AutoSetControlFocus = Functions.CString(i["PropertyValue"]);
                            break;
                        case "ALLOWUSERTOSORTDATA":
                            ((xGrid)FCr).AllowUserToSortData = Functions.CBoolean(i["PropertyValue"]);
                            break;
                        // VISIBILITY only sets Visible, while VISIBLE below also copies the result
                        // to IsVisible on the control types that carry it.
                        case "VISIBILITY":
                            SetVisible(FCr, i);
                            break;
                        //Image_AutoGetFromScanner
                        case "IMAGE_AUTOGETFROMSCANNER":
                            // Pairs the image control with the DataForm that hosts it, which
                            // FindForm locates through the control's parent chain.
                            Dalratra.Controls.ImageAutoGetFromScanner iag = new Dalratra.Controls.ImageAutoGetFromScanner((Dalratra.Controls.EnterData.EnterImageData)FCr, (DataForm)FCr.FindForm());
                            break;
                        case "TABINDEX":
                            FCr.TabIndex = Functions.CInt(i["PropertyValue"]);
                            break;
                        case "FONT":
                            // The font keeps its face and takes the row's value as its new size;
                            // for example, a value of 12 gives a 12-point font of the current
                            // face.
                            if (LoadLoc)
                                FCr.Font = new System.Drawing.Font(FCr.Font.Name, (float)Functions.CNumber(i["PropertyValue"]));
                            break;
                        case "LEFT":
                            if (LoadLoc) FCr.Left = Functions.CInt(i["PropertyValue"]);
                            break;
                        case "TOP":
                            if (LoadLoc) FCr.Top = Functions.CInt(i["PropertyValue"]);
                            break;
                        // Width and height are applied whatever LoadLoc is, unlike position and
                        // font.
                        case "WIDTH":
                            FCr.Width = Functions.CInt(i["PropertyValue"]);
                            break;
                        case "HEIGHT":
                            FCr.Height = Functions.CInt(i["PropertyValue"]);
                            break;
                        case "VISIBLE":
                            FCr.Visible = Functions.CBoolean(i["PropertyValue"]);
                            if (FCr is XtrSearchData)
                            {
                                ((XtrSearchData)FCr).IsVisible = FCr.Visible;
                            }
                            else if (FCr is XtrDataDate)
                            {
                                ((XtrDataDate)FCr).IsVisible = FCr.Visible;
                            }
                            else if (FCr is Dalratra.Controls.GenaralControls.SpDropDown)
                            {
                                ((Dalratra.Controls.GenaralControls.SpDropDown)FCr).IsVisible = FCr.Visible;
                            }
                            break;
                        case "ISAUTHORIZATION":
                            // The choice is made on the runtime type name, compared exactly, case
                            // included.
                            string pc = FCr.GetType().Name;
                            if (pc == "xBigBiCustomernumber")
                            {
                                ((XtrSearchData)FCr).DefaultValue = Functions.CString(i["PropertyValue"]);
                            }
                            break;
                        case "ISREADONLY":
                            string t = "";
                            t = FCr.GetType().Name;
                            if (t != null)
                            {
                                // Only these four type names receive the read-only flag; any other
                                // control ignores the row.
                                if (t == "xDropDown" || t == "xDropDown1" || t == "xDropDown2" || t == "xBigBiCustomernumber")
                                {
                                    ((Elegant.Ui.TextBox)FCr).ReadOnly = Functions.CBoolean(i["PropertyValue"]);
                                }
                            }
                            break;
                        case "JOBTYPEID":
                            ((XtrSearchData)FCr).SearchCondition = Functions.CString(i["PropertyValue"]);
                            break;
                        // Each type check matches one control type; a control that is none of them
                        // ignores the row.
                        case "ISNEEDED":
                            if (FCr is XtrSearchData)
                                ((XtrSearchData)FCr).IsNeeded = Functions.CBoolean(i["PropertyValue"]);
                            else if (FCr is XtrDataText)
                                ((XtrDataText)FCr).IsNeeded = Functions.CBoolean(i["PropertyValue"]);
                            else if (FCr is XtrDataNumber)
                                ((XtrDataNumber)FCr).IsNeeded = Functions.CBoolean(i["PropertyValue"]);
                            break;
                    }
                }
            }

            // Once the control's own rows are applied, its children are processed; the type names
            // in the first group stop the recursion, so their contents are left as they are.
            string StaticControlKind = FCr.GetType().Name;
            if (StaticControlKind != null)
            {
                switch (StaticControlKind)
                {
                    case "XPANEL":
                    case "xDropDown":
                    case "xDropDown1":
                    case "xDropDown2":
                    case "XGROUPPANEL":
                        break;
                    // A split container's two panels are walked separately so the controls inside
                    // each panel receive their rows.
                    case "XSPLITCONTAINER":
                        foreach (Control i in ((ObdavoSplitContainer)FCr).Panel1.Controls)
                        {
                            LoadXtrControl(i, Dt, true);
                        }
                        foreach (Control i in ((ObdavoSplitContainer)FCr).Panel2.Controls)
                        {
                            LoadXtrControl(i, Dt, true);
                        }
                        break;
                    // Any other control passes each direct child back into this method, which in
                    // this way descends the whole tree.
                    default:
                        foreach (Control i in FCr.Controls)
                        {
                            LoadXtrControl(i, Dt, true);
                        }
                        break;
                }
            }
            else
            {
                foreach (Control i in FCr.Controls)
                {
                    LoadXtrControl(i, Dt, true);
                }
            }
        }
    }
}
