/*
 * Builds the print-preview page headers from the form's header boxes and print options, and drives
 * the report grid's tree rows (expand, collapse, collapse to a level).
 * FinalReport_ChanegconnectionClicked does the setup after the form loads: it applies access
 * rules, loads grid styles, restores the saved selection style and attaches the change handlers.
 * Cr_ValueChanged empties the grid whenever a hooked search control changes, and the remaining
 * handlers cover export, column captions, divider width and selection colours.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Reports;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ViewData;

namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// Summary description for FinalReport.
    /// </summary>
    public partial class FinalReport : XtraForm
	{
        private void createTextHeaders()
        {
            // Clears Tv first, so calling this again rebuilds the headers instead of stacking new
            // ones on the old.
            Tv.ClearForNew();

            // With BoldHeaders checked, the near, far and centre header boxes are printed in this
            // 12pt bold font in black. Otherwise they use the grid header's font in gray. A text
            // border is passed only when TextBorderWidth is above zero.
            Font newFont = new Font(this.Font.Name, 12f, FontStyle.Bold);
            if (!Dalratra.Classes.Functions.NoText(HeaderTextNear.Text))
            {
                if (ChkPrintOptions["BoldHeaders"].Checked)
                    Tv.AddHeaderText(HeaderTextNear.Text, Dalratra.Controls.ViewData.SideControl.Near, newFont, Color.Black, true, Tv.TextBorderWidth > 0f ? Tv.TextBorder : null);
                else
                    Tv.AddHeaderText(HeaderTextNear.Text, Dalratra.Controls.ViewData.SideControl.Near, ReportGrid2.Header.Font, Color.Gray, true, Tv.TextBorderWidth > 0f ? Tv.TextBorder : null);
            }
            if (!Dalratra.Classes.Functions.NoText(HeaderTextFar.Text))
            {
                if (ChkPrintOptions["BoldHeaders"].Checked)
                    Tv.AddHeaderText(HeaderTextFar.Text, Dalratra.Controls.ViewData.SideControl.Far, newFont, Color.Black, true, Tv.TextBorderWidth > 0f ? Tv.TextBorder : null);
                else
                    Tv.AddHeaderText(HeaderTextFar.Text, Dalratra.Controls.ViewData.SideControl.Far, ReportGrid2.Header.Font, Color.Gray, true, Tv.TextBorderWidth > 0f ? Tv.TextBorder : null);
            }
            if (!Dalratra.Classes.Functions.NoText(HeaderTextCentre.Text))
            {
                if (ChkPrintOptions["BoldHeaders"].Checked)
                    Tv.AddHeaderText(HeaderTextCentre.Text, Dalratra.Controls.ViewData.SideControl.Middle, newFont, Color.Black, true, Tv.TextBorderWidth > 0f ? Tv.TextBorder : null);
                else
                    Tv.AddHeaderText(HeaderTextCentre.Text, Dalratra.Controls.ViewData.SideControl.Middle, ReportGrid2.Header.Font, Color.Gray, true, Tv.TextBorderWidth > 0f ? Tv.TextBorder : null);
            }

            // The form title and selection text always use the bold font, whatever BoldHeaders
            // says. The selection text is skipped when the first combo item (index 0) is selected.
            if (this.Text.Length > 0 && ChkPrintOptions["PrintPageTitle"].Checked)
                Tv.AddHeaderText(this.Text, Dalratra.Controls.ViewData.SideControl.Middle, newFont, Color.Black);
            if (SelectionCombo.SelectedIndex > 0 && ChkPrintOptions["PrintTitle"].Checked)
                Tv.AddHeaderText(SelectionCombo.Text, Dalratra.Controls.ViewData.SideControl.Middle, newFont, Color.Black);

            // Runs ShowPageCalcs against Tv after the titles and before the currency line, so
            // anything it adds sits between them.
            ShowPageCalcs.Invoke(Tv, null);

            // The currency line copies the caption, font and colour of CurrencyOption, for example
            // "Caption: Text", on the far side.
            if (ChkPrintOptions["PrintCurrency"].Checked)
                Tv.AddHeaderText(string.Concat(CurrencyOption.Caption, ": ", CurrencyOption.Text), Dalratra.Controls.ViewData.SideControl.Far, CurrencyOption.Font, CurrencyOption.ForeColor);

            // Redraws the preview once after all headers have been added.
            Tv.Refresh();
        }

        private void FormLoading(object sender, EventArgs e)
        {
            if (LoadThread.ThreadState == System.Threading.ThreadState.Running)
                LoadThread.Abort();
        }

        internal void AddMenuItems()
        {
            ReportGrid2.AddMenu("Footer Data", "Place Report Tag as Graphic").Click += new EventHandler(CollapseAllRows);
            ReportGrid2.AddMenu("Header Data", "Place Report Tag as Graphic").Click += new EventHandler(ExpandAllRows);
        }

        internal void CollapseToLevel(int pos)
        {
            // Converts pos to a zero-based level. For pos 2 the limit becomes 1, so rows at levels
            // 0 and 1 are expanded and rows at level 2 or deeper are collapsed.
            pos--;
            for (int i = 0; i < ReportGrid2.Details.Rows.Count; i++)
            {
                // Only rows with a visible tree button are changed, so leaf rows keep their state.
                if (ReportGrid2.Details.Rows[i].TreeButton == iGTreeButtonState.Visible)
                {
                    if (ReportGrid2.Details.Rows[i].Level > pos)
                        ReportGrid2.Details.Rows[i].Expanded = false;
                    else
                        ReportGrid2.Details.Rows[i].Expanded = true;
                }
            }
        }

        internal void ExpandAllRows(Object sender, EventArgs e)
        {
            for (int i = 0; i < ReportGrid2.Details.Rows.Count; i++)
            {
                if (ReportGrid2.Details.Rows[i].TreeButton == iGTreeButtonState.Visible)
                    ReportGrid2.Details.Rows[i].Expanded = true;
            }
        }

        private void CollapseAllRows(Object sender, EventArgs e)
        {
            for (int i = 0; i < ReportGrid2.Details.Rows.Count; i++)
            {
                if (ReportGrid2.Details.Rows[i].TreeButton == iGTreeButtonState.Visible)
                    ReportGrid2.Details.Rows[i].Expanded = false;
            }
        }

		private void FinalReport_ChanegconnectionClicked(object sender, EventArgs e)
		{
            // Save and export controls follow the current access rules before any data-driven
            // setup runs.
            AccessBt.Visible = AccessRules.Value.AllowSave;
            ExportBt.Enabled = AccessRules.Value.AllowExport;
            ReportGrid2.Details.LoadStyle();
            ReportGrid2.Footer.LoadStyle();
            ReportGrid2.Header.LoadStyle();
            // Assigning the value back to itself runs whatever the Value setter does for the
            // current currency.
            CurrencyOption.Value = CurrencyOption.Value;
            SortCombo.Visible = ShowStartFromCombo;
            string strStyle;
            bool AssignedStatus;
            // When the AmDDTable column exists, it is hidden and its entry in ChkFields is
            // unchecked, so the grid and the field list stay in step.
            if (ReportGrid2.Details.Cols.KeyExists("AmDDTable"))
            {
                ListViewItem fieldItem = ChkFields["AmDDTable"];
                ReportGrid2.Details.Cols["AmDDTable"].Visible = AssignedStatus = false;
                fieldItem.Checked = AssignedStatus;
            }

            // Restores the selection style stored for this report. Only values longer than five
            // characters are passed to SelectionCombo.SetValue.
            strStyle = DatabaseProperties.GetFormControlProperty(this.CurrentReportName, SelectionCombo.Name, "Style");
            if (strStyle.Length > 5)
            {
                // Here the handler is attached before SetValue, so ApplyAccessRules runs for the
                // restored value if SetValue raises ValueChanged. In the else branch it is
                // attached after index 0 is set, so that first selection does not trigger it.
                SelectionCombo.ValueChanged += new EventHandler(ApplyAccessRules);
                SelectionCombo.SetValue(strStyle);
            }
            else
                if (SelectionCombo.Items.Count > 0)
                {
                    SelectionCombo.SelectedIndex = 0;
                    SelectionCombo.ValueChanged += new EventHandler(ApplyAccessRules);
                }
            TbConsts.Expand = false;    // Needed to refresh the control
            TbConsts.Expand = true;
            SortCombo.Visible = ShowStartFromCombo;
            Dalratra.Controls.Ribbon.ObdavoButton manualButton = ReportManual;
            // AssignedStatus carries ShowReportButtons on to the manual button, so both buttons
            // show or hide together.
            ReportOptions.Visible = AssignedStatus = ShowReportButtons;
            manualButton.Visible = AssignedStatus;
            DateSource.ResetBt();
            AltDateHolder.ResetBt();
            // Reordering detail columns rebuilds the footer tree through Details_ColOrderChanged.
            ReportGrid2.Details.ColOrderChanged += new TenTec.Windows.iGridLib.iGColOrderChangedEventHandler(Details_ColOrderChanged);
            ResetFooterTree();
            PreviewButtons.Refresh(this.CurrentReportName);
            ReportGrid2.Details.LoadStyle();
            ReportGrid2.Footer.GridLines.Mode = iGGridLinesMode.Both;
            // Runs whenever strStyle has any text, including strings too short to be restored into
            // SelectionCombo above.
            if (!Dalratra.Classes.Functions.NoText(strStyle))
                ReportGrid2.Details.LoadStyle(strStyle);
            DefaultPrinter.Visible = true;
            SetDefaultPrinter.Visible = true;
            DisableRows(false);
            CriteriaCombo.ValueChanged += new EventHandler(ChangeCriteriaClicked);
            // FormLoaded is set only after the handlers above are attached and the styles are
            // loaded.
            FormLoaded = true;
            if (DatabaseProperties.GeneralProperties.GetBoolean("MaximizeReports"))
                this.WindowState = FormWindowState.Maximized;

            // When SetConstsValues returns true, the constants expand handler is called directly
            // with null arguments and the expander panel is closed.
            if (Dalratra.Forms.Reports.ReportsTools.SetConstsValues(this))
            {
                TbConstsExpandChanged(null, null);
                ExpanderPanel.IsExpand = false;
            }
        }
        #region SpecialForms

        private void Details_ColOrderChanged(object sender, iGColOrderChangedEventArgs e)
        {
            ResetFooterTree();
        }

        private void chkDivider_CheckedChanged(object sender, EventArgs e)
        {
            Tv.DividerWidth = (double)(DividerBox.Value / 100);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            TbConstsExpandChanged(sender, e);
        }

        private void PreviewPage3_Layout(object sender, EventArgs e)
        {
            // On each layout pass, the cover image setting is copied into the view and the preview
            // is redrawn.
            Tv.myView.ImageForAllPages = RptCover.Checked;
            Tv.Refresh();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            RunReport();
        }

        private void ExportToExcel(object sender, EventArgs e)
        {
            // The exporter gets the preview's header controls, so the exported sheet carries the
            // same headers as the printed page.
            Dalratra.Classes.ReportExporter exporter = new Dalratra.Classes.ReportExporter(ReportGrid2, LoadingProgressBar, this.Text);
            exporter.Headers = Tv.myView.HeaderControls;
            exporter.ExportToExcel();
            CompleteWork(5);
        }

        internal void HookSearchControl(Control searchData)
        {
            // Controls that are not XtrSearchData are ignored.
            if (searchData is XtrSearchData)
                AddReloadControl((XtrSearchData)searchData);
        }
        /// <summary>
        /// Add a control to be checked for reloading the data 
        /// </summary>
        /// <param name="Cr"></param>
        public void AddReloadControl(XtrSearchData Cr)
        {
            // Every hooked control clears the grid when its value changes, through
            // Cr_ValueChanged.
            Cr.ValueChanged += new EventHandler(Cr_ValueChanged);
        }
 
        /// <summary>
        /// Used to refresh the report when new selections have been made
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cr_ValueChanged(object sender, EventArgs e)
        {
            // Header and footer lose both their columns and their rows, but the details lose only
            // their rows. The detail column layout and visibility survive until the data is loaded
            // again.
            ReportGrid2.Header.Cols.Clear();
            ReportGrid2.Header.Rows.Clear();

            ReportGrid2.Footer.Cols.Clear();
            ReportGrid2.Footer.Rows.Clear();

            ReportGrid2.Details.Rows.Clear();
        }

        internal void SetColumnCaption(string fldName, string caption)
        {
            iGCol theCol = ReportGrid2.Details.Cols[fldName];
            string nCaption;
            // The caption is passed through ProgramLanguage.Term once, and the result is used for
            // both the field-list item and the grid column so the two match.
            ChkFields[fldName].Text = nCaption = ProgramLanguage.Term(caption);
            theCol.Text = nCaption;
        }

        internal bool IsColumnEnabled(string colName)
        {
            // A column that does not exist counts as disabled. An existing column counts as
            // enabled only while it is visible.
            if (!ReportGrid2.Details.Cols.KeyExists(colName))
                return false;
            return ReportGrid2.Details.Cols[colName].Visible;
        }

        private void colorSelectionChanged(object sender, EventArgs e)
        {
            // Works on whichever grid section is current, and does nothing when there is none.
            TenTec.Windows.iGridLib.iGrid theGrid = ReportGrid2.CurrentGrid;
            Color aColor = ColTotColors.Value;
            if (theGrid != null)
            {
                if (theGrid.SelectedRows.Count > 0)
                {
                    // Both selected rows and selected cells get the colour, so a mixed selection
                    // is coloured in full.
                    for (int i = 0; i < theGrid.SelectedRows.Count; i++)
                    {
                        theGrid.SelectedRows[i].BackColor = aColor;
                    }
                }
                if (theGrid.SelectedCells.Count > 0)
                {
                    for (int j = 0; j < theGrid.SelectedCells.Count; j++)
                    {
                        theGrid.SelectedCells[j].BackColor = aColor;
                    }
                }
            }
        }
        #endregion

    }

}
