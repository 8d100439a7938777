/*
 * Builds designer controls from the rows of a layout table and copies saved property values onto
 * them. CreateDesignControl reads one row's ControlType and either creates a new design control or
 * reuses one found by name in the parent, recording which it did in the Externel flag of the
 * LoadDesignInfo it returns. The other helpers filter name/value tables with DataView row filters
 * on the PropertyName, PropertyValue, ControlName, Remoted and HasGridItems columns. They copy the
 * matched values onto grids, tab group boxes, the entry designer and dynamic tools. Group boxes
 * are created through their parent tab control, and each new tab control is passed to
 * TabControlAdded.
 */
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Controls;
using Dalratra.Controls.Customize;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Returns a LoadDesignInfo describing the control for one layout row; the caller reads
        /// ControlKind, Control and Externel from it.
        /// </summary>
        private static LoadDesignInfo CreateDesignControl(System.Data.DataRow row, System.Windows.Forms.Control parent, System.Data.DataTable localsource)
        {
            LoadDesignInfo retval;
            retval = default(LoadDesignInfo);
            // Externel starts true, meaning a new control was created here, and is cleared only
            // where an existing control is taken from the parent.
            retval.Externel = true;
            // The ControlType column is read as an integer and cast to the enum; a value with no
            // matching case leaves Control at its default, and Externel stays true.
            retval.ControlKind = (ControlType)Functions.CInt(row["ControlType"]);
            switch (retval.ControlKind)
            {
                case ControlType.DesignListImages:
                retval.Control = new DesignTreeImages();
                retval.Control.BackgroundImage = Functions.CImage(row[StringTable.StringTable.GetString2(7304)]);
                break;
                case ControlType.Label:
                retval.Control = new DesignLabel();
                break;
                case ControlType.Button:
                // The control name from the row is looked up under the parent first, so a button
                // the form already has is reused rather than duplicated.
                retval.Control = Functions.FindControl(Functions.CString(row[StringTable.StringTable.GetString2(7278)]), parent);
                // Only when the lookup gives nothing is a fresh ribbon button made; otherwise
                // Externel is set to false to mark the control as already owned by the parent.
                if (Functions.NoText(retval.Control))
                {
                    retval.Control = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
                }
                else
                {
                    retval.Externel = false;
                }
                break;
                case ControlType.Search:
                retval.Control = new DesignFindBox();
                ((DesignFindBox)(retval.Control)).ValueType = (ValueType)Functions.CInt(retval.ControlKind);
                break;
                case ControlType.TextBox:
                case ControlType.NumberBox:
                case ControlType.DateBox:
                case ControlType.POPUPWindow:
                case ControlType.Time:
                case ControlType.ItemUnit:
                retval.Control = new DesignTextBox();
                ((DesignTextBox)(retval.Control)).ValueType = (ValueType)Functions.CInt(retval.ControlKind);
                break;
                case ControlType.ButtonControl:
                retval.Control = new DesignButton();
                break;
                case ControlType.Image:
                retval.Control = new DesignImageBox();
                break;
                case ControlType.CheckBox:
                retval.Control = new DesignCheckBox();
                break;
                case ControlType.TabControl:
                retval.Control = new Dalratra.Controls.Customize.SpTabControl();
                // Each new tab control is announced as soon as it exists, before any group boxes
                // are added to it.
                RaiseTabControlCreated((Dalratra.Controls.Customize.SpTabControl)(retval.Control));
                break;
                case ControlType.Custom:
                if ((retval.Control == null))
                {
                    retval.Control = Functions.FindControl(Functions.CString(row[StringTable.StringTable.GetString2(7278)]), parent);
                    retval.Externel = false;
                }
                break;
                case ControlType.GroupBox:
                // A group box is built only inside an SpTabControl parent; under any other parent
                // Control is left unset.
                if ((parent is Dalratra.Controls.Customize.SpTabControl))
                {
                    ((Dalratra.Controls.Customize.SpTabControl)(parent)).CancelSetleft = false;
                    // CancelSetleft is set to false only while CreateGroupBox adds the page, and
                    // afterwards it is always true, whatever it was before.
                    retval.Control = CreateGroupBox(Functions.CString(row[StringTable.StringTable.GetString2(5704)]), (Dalratra.Controls.Customize.SpTabControl)(parent), localsource);
                    ((Dalratra.Controls.Customize.SpTabControl)(parent)).CancelSetleft = true;
                }
                break;
                case ControlType.Grid:
                retval.Control = new DesignGridBox();
                break;
                case ControlType.SpToolDynamic:
                retval.Control = new Dalratra.Forms.DataEntry.Custumize.Tools.SpDinamicTool();
                break;
            } // End Select
            return retval;
        }
        /// <summary>
        /// Finds the first row for the given Remoted value that is flagged HasGridItems and binds
        /// the target with its PropertyValue; with no such row the grid is left unchanged.
        /// </summary>
        private static void BindGridSource(DesignGridBox grid, System.Windows.Forms.Control target, System.Data.DataTable source, int remoted)
        {
            System.Data.DataView vw;
            System.Data.DataTable tbl;
            vw = new System.Data.DataView(source);
            // For example, remoted 3 gives the filter "Remoted=3 AND HasGridItems=1".
            vw.RowFilter = ("Remoted=" + (remoted + (" AND HasGridItems=1")));
            tbl = vw.ToTable();
            if ((tbl.Rows.Count > 0))
            {
                // The grid's own LocalSource is passed on here, not the source table that was
                // filtered.
                grid.SetControl(target, Functions.CString(tbl.Rows[0]["PropertyValue"]), grid.LocalSource);
            }

        }
        private static void RaiseTabControlCreated(Dalratra.Controls.Customize.SpTabControl tab)
        {
            // The tab control is the sender, and the event arguments are null.
            TabControlAdded.Invoke(tab, null);
        }
        /// <summary>
        /// For each property, the first row whose PropertyName equals the property's Name supplies
        /// its new value. Properties with no matching row keep their current values.
        /// </summary>
        private static void RefreshPropertyValues(ref Dalratra.Classes.PropertiesCollection properties, System.Data.DataTable source)
        {
            System.Data.DataView vw;
            vw = new System.Data.DataView(source);
            for (int i = 0;
            (i < properties.Items.Count);
            i++)
            {
                // The name is placed in single quotes, so the filter compares it as a string
                // literal.
                vw.RowFilter = ("PropertyName='" + (properties.Items[i].Name + "'"));
                if ((vw.ToTable().Rows.Count > 0))
                {
                    switch (properties.Items[i].OpetionType)
                    {
                        default:
                        // Every OpetionType takes this branch, so the raw PropertyValue object is
                        // stored without conversion.
                        properties[i] = vw.ToTable().Rows[0]["PropertyValue"];
                        break;
                    } // End Select
                }
            } // Next
        }

        private static void ApplyPropertyValue(System.Windows.Forms.Control ctrl, PropertyValue property)
        {
            if (!Functions.NoText(property.Value))
            {
                switch (property.Name)
                {
                    default:
                    break;
                } // End Select
            }
        }
        /// <summary>
        /// Sets the group box's LatinText only from a row named exactly "Text". Rows with any other
        /// name leave the box unchanged.
        /// </summary>
        private static void ApplyLatinText(Dalratra.Controls.Customize.DsnObdavoGroupBox box, System.Data.DataRow row)
        {
            string prpNmae;
            prpNmae = Functions.CString(row["PropertyName"]);
            if ((prpNmae != null))
            {
                if (prpNmae == ("Text"))
                {
                    box.LatinText = Functions.CString(row["PropertyValue"]);
                } // End If
            }
        }

        /// <summary>
        /// Applies one designer setting row. Some names set typed properties on the designer, and
        /// the rest are stored as strings in KeysToSave, often under a different key, for example
        /// AutoSaveDataToDb is stored as SaveKey. Names that match no case are ignored.
        /// </summary>
        private static void ApplyDesignerSettings(Dalratra.Forms.DataEntry.Custumize.XtrDataEntryDesigner designer, System.Data.DataRow row)
        {
            string prpNmae;
            prpNmae = Functions.CString(row["PropertyName"]);
            if ((prpNmae != null))
            {
                switch (prpNmae)
                {
                    case ("AutoLoadImages"):
                    
                    designer.AutoLoadImages = Functions.CBoolean(row["PropertyValue"]);
                    break;
                    case ("AutoActivateGrid"):
                    // KeysToSave keeps the raw string, so any conversion happens wherever the key
                    // is read.
                    designer.KeysToSave["ActivateGrid"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoSaveDataToDb"):
                    designer.KeysToSave["SaveKey"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoNewDataEntry"):
                    designer.KeysToSave["NewKey"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("BysDataCondition"):
                    designer.KeysToSave["DataCondition"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoAddOnInsert"):
                    designer.DataCondition = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoSetInsertValue"):
                    designer.KeysToSave["AutoSetInsertValue"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoLoadNullOnNew"):
                    designer.KeysToSave["AutoLoadNullOnNew"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("InkPrintDsn"):
                    designer.KeysToSave["InkPrintDsn"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("ViewType"):
                    // ViewType is stored as an integer and cast to DataViewType without a range
                    // check.
                    designer.ViewType = (DataViewType)Functions.CInt(row["PropertyValue"]);
                    break;
                    case ("DsnObdavoTabControl"):
                    designer.KeysToSave["DsnObdavoTabControl"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoResetEntryControl"):
                    designer.KeysToSave["AutoResetEntryControl"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoSetControlFocus"):
                    designer.AutoSetControlFocus = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("OnFormLoadEventCode"):
                    designer.KeysToSave["OnFormLoadEventCode"] = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("AutoSaveData"):
                    designer.AutoSaveData = Functions.CBoolean(row["PropertyValue"]);
                    break;
                    case ("RecalcAllValuesInForm"):
                    // Any positive number turns the flag on, for example "2"; zero and negative
                    // values turn it off.
                    designer.RecalcAllValuesInForm = (Functions.CInt(row["PropertyValue"]) > 0);
                    break;
                    default:
                    // Names not handled above are compared against string-table entries and stored
                    // under string-table keys.
                    if (prpNmae == StringTable.StringTable.GetString2(926064))
                    {
                        designer.KeysToSave[StringTable.StringTable.GetString2(180074)] = Functions.CString(row["PropertyValue"]);
                    }
                    else if (prpNmae == StringTable.StringTable.GetString2(926090))
                    {
                        designer.KeysToSave[StringTable.StringTable.GetString2(279382)] = Functions.CString(row["PropertyValue"]);
                    }
                    else if (prpNmae == StringTable.StringTable.GetString2(751062))
                    {
                        designer.KeysToSave[StringTable.StringTable.GetString2(145844)] = Functions.CString(row["PropertyValue"]);
                    }
                    else if (prpNmae == StringTable.StringTable.GetString2(926170))
                    {
                        designer.KeysToSave[StringTable.StringTable.GetString2(183076)] = Functions.CString(row["PropertyValue"]);
                    }
                    break;
                } // End Select
            }
        }


        /// <summary>
        /// Uses the first row for the control as the tab caption. If a Remoted=16 row exists, its
        /// value is the second AddItem argument, and the new item's MyControl is returned as the
        /// group box.
        /// </summary>
        private static Dalratra.Controls.Customize.DsnObdavoGroupBox CreateGroupBox(string controlName, Dalratra.Controls.Customize.SpTabControl tab, System.Data.DataTable source)
        {
            System.Data.DataView vw;
            string tabtext = "";
            vw = new System.Data.DataView(source);
            // The name is quoted in the filter, and no rows for the name throws at
            // Rows[0].
            vw.RowFilter = ("ControlName='" + controlName + "'");
            // The first matching row is used whatever its PropertyName is, so the caption depends
            // on the row order in source.
            tabtext = Functions.CString(vw.ToTable().Rows[0]["PropertyValue"]);
            vw.RowFilter = ("Remoted=16 AND ControlName='" + controlName + "'");
            System.Data.DataTable tbl;
            tbl = vw.ToTable();
            if ((tbl.Rows.Count > 0))
            {
                // AddItem is called only when a Remoted=16 row exists, so without it no page is
                // added.
                return (Dalratra.Controls.Customize.DsnObdavoGroupBox)tab.AddItem(tabtext, Functions.CString(tbl.Rows[0]["PropertyValue"]), null).MyControl;
            }
            else
            {
                // The caller stores this null as the row's Control.
                return ((Dalratra.Controls.Customize.DsnObdavoGroupBox)(null));
            }
        }


        /// <summary>
        /// Copies one property row onto a dynamic tool. ActionType sets the tool type, SaveImageTo1
        /// through SaveImageTo10 are copied as strings, and any other name is ignored.
        /// </summary>
        private static void ApplyDynamicToolSettings(Dalratra.Forms.DataEntry.Custumize.Tools.SpDinamicTool tool, System.Data.DataRow row)
        {
            string prpNmae;
            prpNmae = Functions.CString(row["PropertyName"]);
            if ((prpNmae != null))
            {
                if (prpNmae == ("ActionType"))
                {
                    // The number is cast to int before the cast to SpToolType, because the enum
                    // conversion needs an integer value.
                    tool.MyType = (Dalratra.Controls.SpToolType)(int)Functions.CNumber(row["PropertyValue"]);
                } // End If
                // ActionType has no case here, so this switch leaves it to the if above.
                switch (prpNmae)
                {
                    case ("SaveImageTo1"):
                    tool.SaveImageTo1 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo2"):
                    tool.SaveImageTo2 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo3"):
                    tool.SaveImageTo3 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo4"):
                    tool.SaveImageTo4 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo5"):
                    tool.SaveImageTo5 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo6"):
                    tool.SaveImageTo6 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo7"):
                    tool.SaveImageTo7 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo8"):
                    tool.SaveImageTo8 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo9"):
                    tool.SaveImageTo9 = Functions.CString(row["PropertyValue"]);
                    break;
                    case ("SaveImageTo10"):
                    tool.SaveImageTo10 = Functions.CString(row["PropertyValue"]);
                    break;
                } // End Select
            }
        }
    }
}
