/*
 * Reads customization rows and applies them to data-entry grid controls. Each row names a setting,
 * matched after trimming and lower-casing, and supplies values from its "comp_setting_prop_field"
 * and "PropertyValue" columns. ApplyRowSettingToGrid sets members on an existing XtrEnterDataGrid.
 * PrepareControlForRow may replace a control with a newly built finger-scan grid. Both hand the
 * shared _tmpFrmToLoad field to their helper objects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;

using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools { 

        #region XtrEnterDataGrid
        /// <summary>
        /// Applies one settings row to a grid. The row's setting name picks the grid member to set,
        /// and names are matched after trimming and lower-casing. headerToo is not read here.
        /// </summary>
        // Does nothing: nothing shows which columns a cell format, detail help or forbidden-words setting goes to, or how.
        private static void AddFormatToGridColumns(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid mgrid, string Setting, string Value)
        {
        }

        private static void ApplyRowSettingToGrid(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid mgrid, DataRow mDR, bool headerToo) {
            // A setting name that matches no case leaves the grid unchanged.
            switch (mDR[EdsCustomize.comp_setting_prop_field].CString().Trim().ToLower()) {
                case "autosave_rows":
                    // A pair is added only when the field has text, and each qualifying row adds
                    // another pair, so repeated rows build up several keys.
                    if (!Functions.NoText(mDR["comp_setting_prop_field"])) {
                        mgrid.KeysToSave.Add(new TowStringsValue(mDR["PropertyValue"].CString(), mDR["comp_setting_prop_field"].CString()));
                    }
                    break;
                case "is_needed_agent":
                    // Any integer above zero gives true; zero or a negative value gives false.
                    mgrid.IsNeeded = Functions.CInt(mDR["comp_setting_prop_field"]) > 0;
                    break;
                case "is_table":
                    // ReadOnly and AutoSaveData are kept opposite: a value of 1 makes the grid
                    // read-only and turns auto-save off, while 0 does the reverse.
                    mgrid.ReadOnly = Functions.CInt(mDR["comp_setting_prop_field"]) > 0;
                    mgrid.AutoSaveData = !mgrid.ReadOnly;                       
                    break;
                case "table":
                    mgrid.SaveinTable = mDR["PropertyValue"].CString();
                    string tmpgrid = mgrid.SaveinTable.ToLower();
                    // This is an ordinal substring test on lower-cased text, so any table name
                    // containing the agents table name matches, not only an exact name.
                    if (tmpgrid.IndexOf(EdsCustomize.agents_dt.ToLower(), StringComparison.Ordinal) > -1) {
                        mgrid.AutoSaveData = false;
                        AgentsGridSaveTools agenSaveTool = new AgentsGridSaveTools(mgrid, _tmpFrmToLoad);
                    }
                    break;
                case "main_field":
                    mgrid.MainField = mDR["PropertyValue"].CString(); 
                    break;
                case "cell_format":
                    // The name passed here is always "cell_format", because that is the case just
                    // matched; the two cases below pass the field value rather than PropertyValue.
                    AddFormatToGridColumns(mgrid, mDR[EdsCustomize.comp_setting_prop_field].CString().Trim().ToLower(), mDR["PropertyValue"].CString()); 
                    break;
                case "box_ditail_help":
                    AddFormatToGridColumns(mgrid, mDR[EdsCustomize.comp_setting_prop_field].CString().Trim().ToLower(), mDR["comp_setting_prop_field"].CString());
                    break;
                case "words_not_allowed":
                    AddFormatToGridColumns(mgrid, mDR[EdsCustomize.comp_setting_prop_field].CString().Trim().ToLower(), mDR["comp_setting_prop_field"].CString());
                    break;
                case "check_rules_directly":
                    mgrid.DirectlyCheckRules = Functions.CInt(mDR["comp_setting_prop_field"]) > 0;
                    break;
                case "default_value":
                    // The default is stored on the grid first and then passed to
                    // RegisterControlValue.
                    mgrid.DefaultValue = mDR["PropertyValue"].CString();
                    RegisterControlValue(mgrid, mgrid.DefaultValue);
                    break;                
            }
        }

        #endregion XtrEnterDataGrid


        #region CommonTools

        /// <summary>
        /// Returns either a new control that takes the place of spcontrol, or spcontrol itself.
        /// </summary>
        private static Control PrepareControlForRow(Control spcontrol, DataRow mDR, bool toLoad) {
            switch (mDR[EdsCustomize.comp_setting_prop_field].CString().Trim().ToLower()) {
                case "special_tool_name":
                    // Only FingerScan builds a grid; any other tool type breaks out and spcontrol
                    // is returned.
                    SpToolType tp =(SpToolType) Functions.CInt(mDR["comp_setting_prop_field"]);
                    switch (tp) {
                        case SpToolType.FingerScan:
                            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid fingerGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
                            fingerGrid.SaveinTable = EdsCustomize.agents_fingers_dt;
                            fingerGrid.MainField = EdsCustomize.MainFieldAgents;
                            AgentsFingersGridPrepare agentFing = new AgentsFingersGridPrepare(fingerGrid, _tmpFrmToLoad);
                            return fingerGrid;
                    }
                    break;
                // Requires spcontrol.Tag to already hold an AgentsFingersGridPrepare; otherwise
                // the cast or the call throws.
                case "special_tool_prop":
                    ((AgentsFingersGridPrepare)spcontrol.Tag).AddToList(mDR["PropertyValue"].CString());
                    break;
            }            
            return spcontrol;
        }
        #endregion CommonTools
    }
}
