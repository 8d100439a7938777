/*
 * Builds command buttons in a ribbon group from the rows of a DataTable, and when one of those
 * buttons is clicked it runs the commands stored on it against the grid rows the user has
 * selected. Loading groups rows by button text, so rows that share a text add entries to one
 * button's Tag list instead of creating another button. On a click, the handler gathers DataRows
 * from the grid and fills placeholders from the hosting FinalReport's controls. It then dispatches
 * each stored entry by its type number, building statements through RunReportCommandStatement. The
 * ribbon group and grid passed to the constructor are shared by every step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FastReport;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Elegant.Ui;
using System.Drawing;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.Reports
{
    public class RibbonButtonsLoader
    {
        /// <summary>
        /// Group that receives the created buttons; it is also searched by text so that repeated
        /// rows reuse a button.
        /// </summary>
        private readonly RibbonGroup _ribPer;
        /// <summary>
        /// Grid whose selection decides which DataRows the commands run against.
        /// </summary>
        private readonly xGrid _tabGrd;

        public RibbonButtonsLoader(RibbonGroup _Grp, xGrid _Tv)
        {
            _ribPer = _Grp;
            _tabGrd = _Tv;
        }

        #region Report Commands

        /// <summary>
        /// A null table leaves the group unchanged. Each row supplies the button text from TxtFld,
        /// the tooltip from a COMMANDTOOLTIP column, and one command entry built from Fld1, Fld2,
        /// Fld3 and TypeFld. For example, two rows both titled "Post" produce one button whose Tag
        /// holds two entries, which are run in that order.
        /// </summary>
        public void LoadReportCustomCommands(DataTable Tb, string TxtFld, string Fld1, string Fld2, string Fld3, string TypeFld)
        {
            if (Tb == null)
                return;

            foreach (DataRow CurrentRow in Tb.Rows)
            {
                // The lookup is trimmed and case-insensitive, so "Post " and "POST" land on the
                // same button.
                var Btn = GetRibbonButtonInGroup(Functions.CString(CurrentRow[TxtFld]));
                if (Btn == null)
                {
                    Btn = new XtrButton();
                    Btn.Image = SpResource.BtMethods;
                    Btn.SmallImage = SpResource.BtMethods;
                    Btn.Click += ReportCommandClick;
                    Btn.Text = Functions.CString(CurrentRow[TxtFld]);
                    Btn.ToolTipText = "Run This Command: " + Functions.CString(CurrentRow["COMMANDTOOLTIP"]);
                    _ribPer.Controls.Add(Btn);
                }

                // If the button's Tag is not already a command list, a new list replaces it.
                var Li1 = Btn.Tag as List<ThreeStringsAndInt>;
                if (Li1 == null)
                    Li1 = new List<ThreeStringsAndInt>();
                Li1.Add(new ThreeStringsAndInt(Functions.CString(CurrentRow[Fld1]), Functions.CString(CurrentRow[Fld2]), Functions.CString(CurrentRow[Fld3]),
                    Functions.CInt(CurrentRow[TypeFld])));
                Btn.Tag = Li1;
            }
        }

        /// <summary>
        /// Rows are chosen by priority: several selected rows, then several selected cells, then
        /// the current cell's row. With no selection, a single blank row from a one-column FICHENO
        /// table is used, so commands still run once.
        /// </summary>
        void ReportCommandClick(object sender, EventArgs e)
        {
            List<DataRow> RowList = null;
            if (_tabGrd.SelectedRows.Count > 1)
            {
                RowList = new List<DataRow>();
                foreach (iGRow Rw in _tabGrd.SelectedRows)
                {
                    if (Rw.RowData is DataRow)
                        RowList.Add((DataRow)Rw.RowData);
                }
            }
            else if (_tabGrd.SelectedCells.Count > 1)
            {
                RowList = new List<DataRow>();
                List<int> intList = new List<int>();
                foreach (iGCell cell in _tabGrd.SelectedCells)
                {
                    // The row index is remembered so that a row with three selected cells is added
                    // only once.
                    if (intList.IndexOf(cell.Row.Index) < 0)
                    {
                        intList.Add(cell.Row.Index);
                        if (cell.Row.RowData is DataRow)
                            RowList.Add((DataRow)cell.Row.RowData);
                    }
                }
            }
            else if (_tabGrd.CurCell != null)
            {
                if (_tabGrd.CurCell.Row.RowData is DataRow)
                {
                    RowList = new List<DataRow>();
                    RowList.Add((DataRow)_tabGrd.CurCell.Row.RowData);
                }
            }
            else
            {
                DataTable Tb = new DataTable();
                Tb.Columns.Add("FICHENO", typeof (string));
                RowList = new List<DataRow> {Tb.NewRow()};
            }

            // This happens when, for example, no selected row carries a DataRow; in that case
            // nothing is run.
            if (RowList == null || RowList.Count == 0)
                return;
            // Types 2, 4 and 5 use only this first row, while type 1 runs once for every collected
            // row.
            var rw1 = RowList[0];

            string MethodWeHavToRun = "";

            var Li1 = (List<ThreeStringsAndInt>) ((Control) sender).Tag;
            var Liform = ((Control) sender).FindForm();
            StringAndBool yt = new StringAndBool("", false);
            foreach (var Tx in Li1)
            {
                // Substitution happens on this copy, so the entry kept in the Tag still holds its
                // placeholders for the next click.
                var Wq = new ThreeStringsAndInt(Tx.Value1, Tx.Value2, Tx.Value3, Tx.Number);
                if (Liform is FinalReport)
                {
                    foreach (var C in ((FinalReport) Liform).TbConsts.Controls)
                    {
                        string ThaVal = "";
                        // Dates and numbers are inserted as plain text, while other controls
                        // become quoted literals with single quotes doubled, or NULL when empty;
                        // for example, O'Brien becomes 'O''Brien'.
                        if (C is XtrDataDate)
                        {
                            ThaVal = ((XtrDataDate) C).DateValue.ToString();
                        }
                        else if (C is XtrDataNumber)
                        {
                            ThaVal = ((XtrDataNumber) C).Value.ToString();
                        }
                        else
                        {
                            ThaVal =  Functions.CrValue(((Control) C), "", true);
                            ThaVal = Functions.NoText(ThaVal) ? "NULL" : "'" + ThaVal.Replace("'", "''") + "'";
                        }
                        // The check ignores case, so the loop keeps replacing until no "@Name@"
                        // form of the control's name is left in any casing.
                        while (Wq.Value1.ToUpper().IndexOf("@" + ((Control) C).Name.ToUpper() + "@") > -1)
                            Wq.Value1 = StatementsTools.Replace(Wq.Value1, "@" + ((Control) C).Name + "@", ThaVal);
                    }
                }
                // Type numbers other than 1, 2, 4 and 5 do nothing.
                switch (Wq.Number)
                {
                    case 1:
                        yt = new StringAndBool(Wq.Value1, true);
                        // An empty statement ends the whole click, which also skips any entries
                        // after this one.
                        if (Functions.NoText(yt.StringValue))
                            return;
                        foreach (var Rww in RowList)
                        {
                            RunReportCommandStatement(yt.StringValue, Rww, false, Liform);
                        }
                        break;
                    case 2:
                        // Value1 is read as a number and cast to ICardType. The four bill and bond
                        // types receive the built statement as the third argument, and every other
                        // type receives it as the second.
                        switch ((ICardType)(int)EnCoding.Val(Wq.Value1))
                        {
                            case ICardType.NormalBonds:
                            case ICardType.NormalBills:
                            case ICardType.EntryBills:
                            case ICardType.EntryBonds:
                                DatabaseVoids.RunCommand((ICardType)(int)EnCoding.Val(Wq.Value1), "", RunReportCommandStatement(Wq.Value2, rw1, true, Liform));
                                break;
                            case ICardType.ArchiveTypes:
                            default:
                                DatabaseVoids.RunCommand((ICardType)(int)EnCoding.Val(Wq.Value1), RunReportCommandStatement(Wq.Value2, rw1, true, Liform), "");
                                break;
                        }

                        break;
                    case 4:
                        //Run Self Defined Forms 
                        MethodWeHavToRun = RunReportCommandStatement(Wq.Value2, rw1, true, Liform);
                        // Value1 names the designed form, and its type is looked up before the
                        // form is run with the built statement.
                        var m = DatabaseValues.DesignedFormType(Wq.Value1);
                        DatabaseVoids.RunCommand(Dalratra.Controls.Ribbon.CommandType.FormBuilder, Wq.Value1, m, MethodWeHavToRun);
                        break;
                    case 5:
                        //Custom Print
                        MethodWeHavToRun = RunReportCommandStatement(Wq.Value3, rw1, true, Liform);

                        if (!Functions.NoText(MethodWeHavToRun) && !Functions.NoText(Wq.Value2))
                        {
                            var K = DatabaseVoids.OpenDesignedForm(Wq.Value1, MethodWeHavToRun);
                            DataEntryMethods.QuickPrint(K, Wq.Value2, "");
                            K.Close();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Steps run in order: the Difference alias is rewritten, then row fields are filled in,
        /// then report dates, constant controls and checkbox flags. The optional STATEMENT prefix
        /// comes last, and the text is passed to Functions.GetString.
        /// </summary>
        private string RunReportCommandStatement(string cCommand, DataRow rowData, bool FixStatement, Form Lf)
        {
            cCommand = StatementsTools.Replace(cCommand, "@Difference((Days)", "@Difference_Days(");
            var aReplaced = StatementsTools.ReplaceParams(cCommand, rowData, 1, true);
            if (Lf is FinalReport)
            {
                string ThaVal;
                var F = ((FinalReport) Lf);
                aReplaced = StatementsTools.Replace(aReplaced, "@NeedDateFrom@", F.FromDate2.DateValue.ToString());
                // A closing date of 10 or less is treated as unset, and the fixed constant is used
                // in its place.
                aReplaced = StatementsTools.Replace(aReplaced, "@NeedDateTo@",
                    (F.ClosingDate.DateValue > 10
                        ? F.ClosingDate.DateValue
                        : 2.95846e+06).ToString());
                foreach (var C in F.TbConsts.Controls)
                {
                    if (!Functions.NoText(((Control) C).Name))
                    {
                        ThaVal = Functions.CString(StatementsTools.GetValue("", ((Control) C), true));
                        // Values go in unquoted here, and the pattern has no trailing @, unlike
                        // the substitution in the click handler.
                        aReplaced = StatementsTools.Replace(aReplaced, "@" + ((Control) C).Name, ThaVal);
                    }
                }
                foreach (ListViewItem rLi in F.CheckBoxes.Items)
                {
                    // A checked item becomes "1" and an unchecked one becomes "0".
                    var Drf = Convert.ToByte(rLi.Checked);
                    ThaVal = Drf.ToString();
                    aReplaced = StatementsTools.Replace(aReplaced, "@" + rLi.Name, ThaVal);
                }

            }

            // For example, "EXEC X" becomes "STATEMENT EXEC X", while text that already begins
            // with STATEMENT is left as it is.
            if (FixStatement && !aReplaced.ToUpper().Trim().StartsWith("STATEMENT"))
                aReplaced = "STATEMENT " + aReplaced;

            return Functions.GetString(aReplaced, 600, DataAccessingType.Other);
        }



        /// <summary>
        /// Returns the first control whose trimmed, upper-cased text matches, or null if none does.
        /// The cast throws if the matching control is not an XtrButton.
        /// </summary>
        private XtrButton GetRibbonButtonInGroup(string Code)
        {
            Code = Code.ToUpper().Trim();
            foreach (Control Ct in _ribPer.Controls)
            {
                if (Ct.Text.ToUpper().Trim() == Code)
                return ((XtrButton)Ct);
            }

            return null;
        }
        #endregion

    }
}
