/*
 * Builds the column layout and row filter for printing a form's grid onto a card page. The two
 * column builders read the form's grid rows from Sys_Form_DT, turn each wide enough row into an
 * eColInfo with key, header, value type and, for value columns, function parameters, then scale
 * the stored widths to the width available on the page. ContinuePrintGrid finds the grid control
 * on MyForm, runs PrepareFilter, which stores the filter script in footerText and fieldNames for
 * AllowPrintRows, and then hands off to the overload matching the grid's runtime type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Text;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.ForProgram;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using FastReport;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using TALNEVAN.EmployeeController;


namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : PrintDocument
    {
      /// <summary>
      /// Doubles each single quote so the value can sit inside a quoted SQL literal; null stays
      /// null.
      /// </summary>
      static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

      /// <summary>
      /// Fills colInfos for an xGrid in ColPos order; afterwards the caller's variable refers to a
      /// new list holding the width-scaled entries.
      /// </summary>
      void BuildGridColumns(int crId, ref List<eColInfo> colInfos, xGrid GridFrom, int GridWidth)
        {
            DataTable Dt = Functions.GetTable("Select" + " * "
                         + " From " + ControlsLibraries.Tables.Sys_Form_DT
                         + " Where Sys_Form_ID =" + crId + " And ExGrid = '1' " +
                         " Order By " + Fields.C_ColPos);
            DataView DV = new DataView(Dt);
            colInfos.Clear();
            int gridWidth = 0;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                // Rows whose PropertyValue does not match keep a width of 0 and are skipped.
                int BlCount = 0;
                if (Functions.CString(Dt.Rows[i]["PropertyValue"]).ToUpper() == "UnreadableText1")
                    BlCount = Convert.ToInt32(Dt.Rows[i][Fields.C_Width]);

                // Only stored widths above 1 produce a column; their total in gridWidth is the
                // basis for scaling.
                if (BlCount > 1)
                {
                    eColInfo el = new eColInfo(); gridWidth += BlCount; el.ClWidth = BlCount;

                    el.ClKey = Dt.Rows[i][Fields.C_ColKey].ToString();
                    // Each property is looked up through DV by a name made of ColKey, the column
                    // key and a property suffix.
                    el.ValueCol = IsPositiveProperty(DV, Fields.C_ColKey + el.ClKey + Fields.C_IsReportExColumn);
                    el.ClFormat = GetStringProperty(DV, Fields.C_ColKey + el.ClKey + Fields.C_ClFormat);
                    el.StringOption1 = GetStringProperty(DV, Fields.C_ColKey + el.ClKey + Fields.C_Option1);
                    el.TextAlign = (int)GetNumericProperty(DV, Fields.C_ColKey + el.ClKey + Fields.C_TextAlign);
                    int ValueType = (int)GetNumericProperty(DV, Fields.C_ColKey + el.ClKey + Fields.C_ValueType);
                    el.ValueType = (ValueColType)ValueType;
                    // Photo columns print as images; for value columns this is replaced below by
                    // the grid's own type for the column.
                    if (el.ClKey == "Photo") el.ValueType = ValueColType.Image;
                    if (el.ValueCol)
                    {
                        // Value columns take their function name and main parameter column from
                        // the first matching Sys_Form_Parameter_DT row.
                        el.FunName = Functions.GetString("Select Top (1) PRValue From " + ControlsLibraries.Tables.Sys_Form_Parameter_DT
                                                                            + " Where Sys_Form_ID = " + crId
                                                                            + " And Sys_Form_DT_ColKey = '"
                                                                            + SqlText(el.ClKey) + "' And Sys_Form_ParameterName = 'FunName'",
                                                                            DataAccessingType.LocalDt);
                        el.MainParamtrCol = Functions.GetString("Select Top (1) PRValue From " + ControlsLibraries.Tables.Sys_Form_Parameter_DT
                                                                            + " Where Sys_Form_ID = " + crId
                                                                            + " And Sys_Form_DT_ColKey = '"
                                                                            + SqlText(el.ClKey) + "' And Sys_Form_ParameterName = 'MainParamtrCol'",
                                                                            DataAccessingType.LocalDt);
                        ValueCol CI = XtrGridTools.GetByName(GridFrom.ExstraCols, Dt.Rows[i][Fields.C_ColKey].ToString());
                        el.RtlControl = CI.RelatedParamter;
                        el.ValueType = CI.MyType;
                        el.ValueType2 = CI.MyType2;
                        // The grid's visible caption is used only when the report prints in the
                        // current language; otherwise the column's term is translated with
                        // previousIndex.
                        if (GridFrom.Cols.Contains(el.ClKey) && ReportLanguage == ProgramLanguage.CurrentLanguageID)
                            el.HeaderTxt = (string)GridFrom.Cols[el.ClKey].Text;
                        else el.HeaderTxt = Translator.Term(CI.Term, previousIndex);
                        colInfos.Add(el);
                    }
                    else
                    {
                        // Columns the grid does not contain are dropped, but their width stays in
                        // gridWidth, so the remaining columns together get less than GridWidth.
                        if (GridFrom.Cols.Contains(Dt.Rows[i][Fields.C_ColKey].ToString()))
                        {
                            iGCol Cl = GridFrom.Cols[Dt.Rows[i][Fields.C_ColKey].ToString()];

                            XtrColInformations xxt = new XtrColInformations();
                            el.ClKey = Cl.Key;
                            // Without a tag the caption is used, falling back to term 8726 when it
                            // is empty; a non-empty ReplaceText in the tag overrides any
                            // translation; a tag of another type leaves HeaderTxt unset.
                            if (Functions.NoText(Cl.Tag)) el.HeaderTxt = Functions.IsEmpty(Cl.Text.ToString(), ProgramLanguage.Term("8726")); else
                                if (Cl.Tag is XtrColInformations)
                                {
                                    xxt = (XtrColInformations)Cl.Tag;
                                    if (Functions.NoText(xxt.ReplaceText))
                                    {
                                        if (GridFrom.Cols.Contains(el.ClKey) && ReportLanguage == ProgramLanguage.CurrentLanguageID)
                                            el.HeaderTxt = (string)GridFrom.Cols[el.ClKey].Text;
                                        else
                                            el.HeaderTxt = Translator.Term(xxt.Term, previousIndex);
                                    }
                                    else el.HeaderTxt = xxt.ReplaceText;
                                }

                            colInfos.Add(el);
                        }
                    }
                }
            }
            // Scales each width by its share of gridWidth, truncating: stored widths 3 and 4 with
            // GridWidth 100 give 42 and 57, so the total can fall short by a few units. When
            // colInfos is empty the loop does not run, so gridWidth is never zero here.
            List<eColInfo> ColList2 = new List<eColInfo>();
            for (int i = 0; i < colInfos.Count; i++)
            {
                eColInfo ColInfo = colInfos[i];
                double h = ColInfo.ClWidth;
                h = h / gridWidth;
                h = h * GridWidth;
                ColInfo.ClWidth = (int)h;
                ColList2.Add(ColInfo);
            }
            colInfos.Clear();
            colInfos = ColList2;
        }

      /// <summary>
      /// Same flow as BuildGridColumns for an EGrid, but rows come in query order, any positive
      /// width counts, and value-column status is read from the database for each column.
      /// </summary>
      void BuildEGridColumns(int crId, ref List<eColInfo> colInfos, EGrid GridFrom, int GridWidth)
        {
            DataTable Dt = Functions.GetTable("Select" + " * "
                         + " From " + ControlsLibraries.Tables.Sys_Form_DT
                         + " Where Sys_Form_ID =" + crId + " And ExGrid = '1'");
            colInfos.Clear();
            int gridWidth = 0;

            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                int BlCount = Convert.ToInt32(Dt.Rows[i][Fields.C_Width]);

                if (BlCount > 0)
                {
                    eColInfo el = new eColInfo(); gridWidth += BlCount; el.ClWidth = BlCount;

                    el.ClKey = Dt.Rows[i][Fields.C_ColKey].ToString();
                    el.ValueCol = Functions.GetBoolean("Select" + " " +
                                                "IsReportExColumn"
                                                + " From " + ControlsLibraries.Tables.Sys_Form_DT
                                                + " Where Sys_Form_ID =" + crId + " And ColKey = '" + SqlText(el.ClKey) + "'");
                    // Starts as Text, or Image for Photo; a checkbox column is marked below.
                    el.ValueType = el.ClKey == "Photo" ? ValueColType.Image : ValueColType.Text;
                    if (el.ValueCol)
                    {
                        el.FunName = Functions.GetString("Select Top (1) PRValue From " + ControlsLibraries.Tables.Sys_Form_Parameter_DT
                                                                            + " Where Sys_Form_ID = " + crId
                                                                            + " And Sys_Form_DT_ColKey = '"
                                                                            + SqlText(el.ClKey) + "' And Sys_Form_ParameterName = 'FunName'",
                                                                            DataAccessingType.LocalDt);

                        el.MainParamtrCol = Functions.GetString("Select Top (1) PRValue From " + ControlsLibraries.Tables.Sys_Form_Parameter_DT
                                                                            + " Where Sys_Form_ID = " + crId
                                                                            + " And Sys_Form_DT_ColKey = '"
                                                                            + SqlText(el.ClKey) + "' And Sys_Form_ParameterName = 'MainParamtrCol'",
                                                                            DataAccessingType.LocalDt);
                        // Value-column headers come from the EGrid's own text for that extra
                        // column, without a language check.
                        el.HeaderTxt = GridFrom.ExtraColText(Dt.Rows[i][Fields.C_ColKey].ToString());

                        colInfos.Add(el);
                    }
                    else
                    {
                        if (GridFrom.Cols.Contains(Dt.Rows[i][Fields.C_ColKey].ToString()))
                        {
                            object Cl = GridFrom.Cols[Dt.Rows[i][Fields.C_ColKey].ToString()].Tag;
                            // A column whose tag is an EnterDataGrid ColInfo of type CheckBoxes
                            // prints as a checkbox.
                            if (!Functions.NoText(Cl) && ((Dalratra.Controls.EnterData.EnterDataGrid.ColInfo)Cl).ColType == EnterDataGrid.ColType.CheckBoxes) el.ValueType = ValueColType.CheckBox;
                            el.ClKey = GridFrom.Cols[Dt.Rows[i][Fields.C_ColKey].ToString()].Key;
                            el.HeaderTxt = GridFrom.Cols[Dt.Rows[i][Fields.C_ColKey].ToString()].Text.ToString();
                            colInfos.Add(el);
                        }
                    }
                }
            }
            List<eColInfo> ColList2 = new List<eColInfo>();
            for (int i = 0; i < colInfos.Count; i++)
            {
                eColInfo ColInfo = colInfos[i];
                double h = ColInfo.ClWidth;
                h = h / gridWidth;
                h = h * GridWidth;
                ColInfo.ClWidth = (int)h;
                ColList2.Add(ColInfo);
            }
            colInfos.Clear();
            colInfos = ColList2;
        }

        /// <summary>
        /// Reads the activation script stored on the BarCodeOrder row; with no script every grid is
        /// printable, otherwise at least one row must pass it.
        /// </summary>
        bool PrepareFilter(TenTec.Windows.iGridLib.iGrid G, int CrId)
        {
            footerText = Functions.GetString("Select" + " " +
                                                DataBaseField.C_Activation_Column
                                                + " From " + ControlsLibraries.Tables.Sys_Form_DT
                                                + " Where Sys_Form_ID =" + CrId + " And ColKey = '" + "BarCodeOrder" + "'",
                                                DataAccessingType.LocalDt);
            if (!Functions.NoText(footerText))
            {
                // fieldNames and footerText are fields, so AllowPrintRows works on the script
                // loaded here and must run after it.
                fieldNames = Functions.GetFieldsFromScript(footerText);
                return AllowPrintRows((XtrEnterDataGrid)G);
            }
            else return true;
        }

        /// <summary>
        /// Returns true at the first row that passes the filter and false when no row passes or the
        /// grid has no rows.
        /// </summary>
        bool AllowPrintRows(XtrEnterDataGrid TmpGrd)
        {
            // The flag is cleared first so that an error left by earlier work is not taken as a
            // failure of this check.
            DatabaseVoids.ErrorInLastExecute = false;
            for (int i = 0; i < TmpGrd.Rows.Count; i++)
            {
                // Tested before each row, so an error raised while checking the previous row ends
                // the loop with false, and the flag is cleared again.
                if (DatabaseVoids.ErrorInLastExecute)
                {
                    DatabaseVoids.ErrorInLastExecute = false;
                    return false;
                }

                if (ControlsLibraries.AllowPrintFilteredRow(TmpGrd, i, footerText, fieldNames)) return true;

            }
            return false;
        }
        /// <summary>
        /// Puts PrintingIndex in place of Activation_Val in the filter, loads the matching rows
        /// into sourceGrid and marks the printer as exporting.
        /// </summary>
        private void LoadTempGrid(XtrEnterDataGrid grd, string SqlFilter)
        {
            sourceGrid = XtrGridTools.LoadTmpGrd(grd, StatementsTools.Replace(SqlFilter, "Activation_Val", PrintingIndex.ToString()), MyForm);
            isExporting = true;
    
        }

        /// <returns>0 No Error.
        /// 1 Not in condition.</returns>
        public int  ContinuePrintGrid(int CrID, string GridID, Rectangle Rc, PrintPageEventArgs e, DataView Dv,bool ForcePrint)
        {
            // Returns 0 when the control is not found or the cast fails, 1 when PrepareFilter
            // rejects the grid; otherwise the result of the type-specific overload.
            iGrid G;
            try
            {
                G = (iGrid)Functions.FindControl(GridID, MyForm);
            }
            catch
            {
                return 0;
            }
            if (G == null) return 0;
            if (!PrepareFilter(G, CrID)) return 1;
            // The runtime type name picks the overload: these three names go to the xGrid version,
            // every other grid to the EGrid version.
            if (G.GetType().Name == "iGrid" || G.GetType().Name == "UnreadableText2" || G.GetType().Name == "UnreadableText3")
                return ContinuePrintGrid(CrID, (xGrid)G, GridID, Rc, e, Dv, ForcePrint);
            else return ContinuePrintGrid(CrID, (EGrid)G, GridID, Rc, e, Dv, ForcePrint);
        }

    }
}
