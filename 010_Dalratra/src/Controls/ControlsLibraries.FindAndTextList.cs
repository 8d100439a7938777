/*
 * Builds query text and value popups for data-entry controls and grid cells. GetStatement fills a
 * query template from the host form's guide, a grid row's key and cells, and then from form
 * controls matched by saved field. FindControlValue and both QuickTextList overloads run queries
 * from GetFindStatement or GetTextListStatement, list the results in a ListView and show it
 * through PopupThis with a selection handler attached. The static activeEntryForm is cleared by
 * FindControlValue at the start of each search and set before a popup is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using System.CodeDom.Compiler;
using Microsoft.CSharp;
using System.Drawing;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls;
using Dalratra.Forms.ViewData;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterData;
using System.Text;
using Dalratra.Forms.DataEntry.Custumize;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls
{
  public static partial class ControlsLibraries
  {
    public static String GetStatement(String TmpQry, Int32 RowIndex, EnterDataXtra.XtrEnterDataGrid sender)
    {
      // A negative RowIndex means the grid's current row; with no current row the template comes
      // back unchanged.
      if (RowIndex < 0) {
        if (sender.CurrentRow == null)
          return TmpQry;
        RowIndex = sender.CurrentRow.Index;
      }
      TmpQry = TmpQry.ToStr();

      String tmpValue = "";
      Form fFrm = sender.FindForm();
      XtrForm fTmpForm = null;
      if (fFrm is FormsGuide) {
        // The guide goes in as a quoted literal, with single quotes doubled, only when it is
        // longer than 10 characters; a 5-character guide becomes null.
        TmpQry = TmpQry.FReplace("<<Guide>>", ((FormsGuide)fFrm).CurrentGuide.Length > 10 ? "'" + ((FormsGuide)fFrm).CurrentGuide.Replace("'", "''") + "'" : "null");
        TmpQry = TmpQry.FReplace("<<Statement>>", !Functions.NoText(sender.Rows[RowIndex].Key) ? "'" + sender.Rows[RowIndex].Key.Replace("'", "''") + "'" : "null");
      } else {
        fTmpForm = (XtrForm)fFrm;
        TmpQry = TmpQry.FReplace("<<Guide>>", fTmpForm.CurrentGuide.Length > 10 ? "'" + fTmpForm.CurrentGuide.Replace("'", "''") + "'" : "null");
        TmpQry = TmpQry.FReplace("<<Statement>>", !Functions.NoText(sender.Rows[RowIndex].Key) ? "'" + sender.Rows[RowIndex].Key.Replace("'", "''") + "'" : "null");
      }
      // Each non-empty column key replaces "{key}" with that row's cell value, quotes doubled; a
      // Qty column holding 5 turns "{Qty}" into 5.
      foreach (iGCol g in sender.Cols)
        if ((tmpValue = Functions.CString(g.Key).ToStr().Trim()).Length > 0)
          TmpQry = TmpQry.FReplace("{" + tmpValue + "}", Functions.CString(sender.GetValue(RowIndex, Functions.CString(g.Key))).Replace("'", "''"));
      Int32 i = 0, j = 0;
      String fld = "";
      String txt = "";
      // Braces still left are looked up as controls on an XtrForm; on a FormsGuide fTmpForm stays
      // null, so those placeholders stay as they are.
      i = TmpQry.IndexOf("{", j);
      while (i > -1) {
        j = TmpQry.IndexOf("}", i);
        if (j > -1) {
          fld = TmpQry.Substring(i + 1, j - (i + 1));
          Control ctl = null;
          if (fTmpForm != null)
            ctl = Functions.FindControlBySaveInField(fld, fTmpForm);
          if (ctl != null) {
            // Counting characters after the brace lets the scan resume just past the inserted
            // value. For "a{X}b" with value "12", i=1, j=3 and tail=1; the result is "a12b" and j
            // becomes 3, so the inserted text is not scanned again.
            Int32 tail = TmpQry.Length - (j + 1);
            TmpQry = TmpQry.Substring(0, i) +
                        Functions.GetValue(ctl).Value1 +
                        TmpQry.Substring(j + 1);
            j = TmpQry.Length - tail;
          }
        }
        else
          break;
        // The loop stops at an unmatched "{" or once the scan position reaches the end of the
        // text.
        if (j < TmpQry.Length)
          i = TmpQry.IndexOf("{", j);
        else
          break;
      }
      return TmpQry;
    }

    #region Find Control Value
    public static SpToolStripDropDown FindControlValue(Control Cr, FormDataEntryDalratra Frm)
    {
      SpToolStripDropDown ToolBar = null;
      activeEntryForm = null;
      String tmpFld = GetControlField(Cr);
      // An empty statement means there is nothing to search, and null is returned.
      String tmpStr = GetFindStatement(tmpFld, Cr.Text, Frm);
      if (Functions.NoText(tmpStr)) return ToolBar;
      String tmpCnd = DataEntryMethods.FormDataCondition(Frm);
      // The form's data condition is added in parentheses only when it is longer than one
      // character.
      if (tmpCnd.Length > 1) tmpStr = tmpStr + " and (" + tmpCnd + ")";
      TBReader tBrd = Functions.GetTBReader(tmpStr, DataAccessingType.AsDataReader);
      // When more than one row comes back, the matches pop up with TAG as each item's key and the
      // field value as its text. The selection handler is created once and reused across calls.
      if (tBrd.Count > 1) {
        ListView tLst = new ListView();
        tLst.RightToLeft = Frm.RightToLeft;
        tLst.FullRowSelect = true;
        tLst.BackColor = ProgramProperties.StyleFormColor;
        tLst.View = View.Details;
        tLst.HeaderStyle = ColumnHeaderStyle.None;
        tLst.Columns.Add("TL", Cr.Width - 25);
        tLst.Font = Cr.Font;
        while (tBrd.Read()) tLst.Items.Add(tBrd.GetString("TAG"), tBrd.GetString(tmpFld), 0);
        activeEntryForm = Frm;
        if (listViewSelectionHandler == null)
          listViewSelectionHandler = new ListViewItemSelectionChangedEventHandler(OnDataEntryRecordSelected);
        tLst.ItemSelectionChanged += listViewSelectionHandler;
        ToolBar = PopupThis(tLst, Cr);
      }
      else if (tBrd.Read()) {
        if (activeEntryForm == null) activeEntryForm = (FormDataEntryDalratra)Cr.FindForm();
        DataEntryMethods.GotoRecord(tBrd.GetString("TAG"), activeEntryForm, true);
      }
      return ToolBar;
    }
    #endregion

    #region QuickTextList
    public static void QuickTextList(iGCell Gw, EnterDataXtra.XtrEnterDataGrid Gr)
    {
      // The context object carries the grid to its own selection handler, so each popup knows
      // which grid it fills.
      GridCellContext cellContext = new GridCellContext();
      cellContext.grid = Gr;
      String tmpFld = Gw.ColKey;
      // Grid lookups pass no form condition, so only the typed text filters the values.
      String tmpStr = GetTextListStatement(tmpFld, Gw.Text, "", cellContext.grid.SaveinTable);
      if (Functions.NoText(tmpStr)) return;
      TBReader tBrd = Functions.GetTBReader(tmpStr, DataAccessingType.AsDataReader);
      if (tBrd.Count > 0) {
        ListView tLst = new ListView();
        tLst.RightToLeft = cellContext.grid.RightToLeft;
        tLst.FullRowSelect = true;
        tLst.BackColor = ProgramProperties.StyleFormColor;
        tLst.View = View.Details;
        tLst.HeaderStyle = ColumnHeaderStyle.None;
        tLst.Columns.Add("TL", cellContext.grid.Width - 25);
        tLst.Font = cellContext.grid.Font;
        while (tBrd.Read()) {
          // Empty values are skipped so the list holds only real entries.
          if (!Functions.NoText(tBrd[tmpFld]))
            tLst.Items.Add(tBrd.GetString(tmpFld));
        }
        tLst.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(cellContext.OnItemSelected);
        PopupThis(tLst, cellContext.grid);
      }
    }

    public static void QuickTextList(Control Cr, FormDataEntryDalratra Frm)
    {
      ControlPopupContext popupContext = new ControlPopupContext();
      popupContext.control = Cr;
      String tmpFld = GetControlField(popupContext.control);
      // Unlike the grid overload, this adds the form's data condition to the filter.
      String tmpStr = GetTextListStatement(tmpFld, popupContext.control.Text, DataEntryMethods.FormDataCondition(Frm), Frm.SaveInTable);
      if (Functions.NoText(tmpStr)) return;
      TBReader tBrd = Functions.GetTBReader(tmpStr, DataAccessingType.AsDataReader);
      if (tBrd.Count > 0) {
        ListView tLst = new ListView();
        tLst.RightToLeft = Frm.RightToLeft;
        tLst.FullRowSelect = true;
        tLst.BackColor = ProgramProperties.StyleFormColor;
        tLst.View = View.Details;
        tLst.HeaderStyle = ColumnHeaderStyle.None;
        tLst.Columns.Add("TL", popupContext.control.Width - 25);
        tLst.Font = popupContext.control.Font;
        while (tBrd.Read()) {
          if (!Functions.NoText(tBrd[tmpFld]))
            tLst.Items.Add(tBrd.GetString(tmpFld));
        }
        activeEntryForm = Frm;
        tLst.ItemSelectionChanged += new ListViewItemSelectionChangedEventHandler(popupContext.OnItemSelected);
        PopupThis(tLst, popupContext.control);
      }
    }
    #endregion

    #region SQL String
    public static String GetFindStatement(String Fld, String Txt, FormDataEntryDalratra Frm)
    {
      if (Functions.NoText(Fld)) return "";
      if (Functions.NoText(Txt)) return "";
      // The typed text becomes a search condition on the field; if that comes out empty, no query
      // is built.
      Txt = Functions.SearchRandomFields(Txt, new String[] { Fld });
      if (Functions.NoText(Txt)) return "";
      String Srt = Frm.SaveInTable.ToStr();
      if (Srt != null && Srt.Contains("SYS_Tbl_Managements")) {
        // This returns up to 10 distinct field and TAG pairs. The "{EA_ConnectionString}" prefix
        // stays at the front of the text that GetTBReader receives.
        return "{EA_ConnectionString}select distinct top 10 "
              + Fld + ", TAG from " + Frm.SaveInTable + " where " + Txt;
      }
      else
        return "{EA_ConnectionString}select distinct top 10 "
              + Fld + ", TAG from " + Frm.SaveInTable + " where " + Txt;
    }

    /// <summary>
    /// Returns distinct values of Fld ordered by Fld. With Fld "Name", table "T" and only Cndt
    /// "X=1", the result is "...SELECT DISTINCT Name FROM T where (X=1) order by Name". When text
    /// is present, its condition is joined to the condition with "and".
    /// </summary>
    public static String GetTextListStatement(String Fld, String Txt, String Cndt, String SvTbl)
    {
      if (Functions.NoText(Fld)) return "";
      Txt = Functions.SearchRandomFields(Txt, new String[] { Fld });
      if (!Functions.NoText(Cndt)) {
        if (!Functions.NoText(Txt)) Txt = Txt.FJoinNext("and");
        Txt = Txt + "(" + Cndt + ")";
      }
      String ress = "{EA_ConnectionString}SELECT DISTINCT " + Fld +
        " FROM " + SvTbl;
      if (!Functions.NoText(Txt)) ress += (" where " + Txt);
      ress += (" order by " + Fld);
      return ress;
    }
    #endregion

    #region CopyControl
    public static Control CopyControl(Control fCr)
    {
      return ControlFactory.CloneCtrl(fCr);
    }
    #endregion

    /// <summary>
    /// Returns 1 for the listed data-entry, search, button and grid control types, and 0 otherwise.
    /// The "is" checks also match subclasses of those types.
    /// </summary>
    public static Int32 GetControlType(Control Cr)
    {
      if (Cr is XtrDataText || Cr is XtrDataNumber || Cr is XtrSearchData || Cr is XtrDataTime ||
          Cr is XtrDataNumeric || Cr is XtrDataCombo || Cr is XtrDataDate || Cr is EnterData.EnterCheckBoxData ||
          Cr is SpSplitSearshButton || Cr is Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton ||
          Cr is XtrEnterDataGrid) return 1;
      return 0;
    }
  }
}
