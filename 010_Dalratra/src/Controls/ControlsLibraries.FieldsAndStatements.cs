/*
 * Static helpers for form customisation. GetControlsList walks a control tree and builds a list of
 * controls with a display path and their Visible and Enabled flags. LoadExtraFields adds grid
 * columns for a source's extra fields. InRange and GetNetStatement share the convention that a
 * query names a control as a parenthesised token: GetParamsFromStatement finds those tokens, and
 * GetNetStatement replaces each one with a control value or a command. The grid grouping handler
 * passes auto-group rows that have no child rows to CountGroupedRows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls
{
   public static partial class ControlsLibraries
   {
      /// <summary>
      /// Only the direct children of MainCr are read here. Nested controls are reached only by
      /// recursing into GroupBox and SplitContainer, and controls of any type not listed below are
      /// skipped. Each entry holds the control name, ImName combined with the caption, Visible and
      /// Enabled.
      /// </summary>
      public static List<TowStringsIntBoolean> GetControlsList(Control MainCr, string ImName)
      {
         string Nm = "";
         List<TowStringsIntBoolean> RL = new List<TowStringsIntBoolean>();
         // A non-empty prefix is first passed through AddWord with "_" before captions are added
         // to it.
         if (!Functions.NoText(ImName)) ImName = ImName.AddWord("_");
         for (int I = 0; I < MainCr.Controls.Count; I++)
         {
            Control Cr = MainCr.Controls[I];
            if (Cr is XtrDataText)
            {
               // The caption is chosen in this order: the control's Text, then the translated
               // ReserveWord, then the text of RelatedLabel.
               if (!Functions.NoText(((XtrDataText)Cr).Text)) Nm = ((XtrDataText)Cr).Text;
               else if (!Functions.NoText(((XtrDataText)Cr).ReserveWord)) Nm = Translator.Term(((XtrDataText)Cr).ReserveWord);
               else if (((XtrDataText)Cr).RelatedLabel != null) Nm = ((XtrDataText)Cr).RelatedLabel.Text;
               if (!Functions.NoText(Nm)) RL.Add(new TowStringsIntBoolean(Cr.Name, ImName.AddWord(Nm), Cr.Visible, Cr.Enabled));
            }
            else if (Cr is Elegant.Ui.TextBox)
            {
               if (!Functions.NoText(((Elegant.Ui.TextBox)Cr).Text)) RL.Add(new TowStringsIntBoolean(Cr.Name, ImName.AddWord(((Elegant.Ui.TextBox)Cr).Text), Cr.Visible, Cr.Enabled));
            }
            else if (Cr is Elegant.Ui.ComboBox)
            {
               if (!Functions.NoText(((Elegant.Ui.ComboBox)Cr).Text)) RL.Add(new TowStringsIntBoolean(Cr.Name, ImName.AddWord(((Elegant.Ui.ComboBox)Cr).Text), Cr.Visible, Cr.Enabled));
            }
            else if (Cr is XtrEnterDataGrid)
            {
               if (!Functions.NoText(((XtrEnterDataGrid)Cr).Word)) RL.Add(new TowStringsIntBoolean(Cr.Name, ImName.AddWord(Translator.Term(((XtrEnterDataGrid)Cr).Word)), Cr.Visible, Cr.Enabled));
            }
            else if (Cr is Elegant.Ui.Button)
            {
               // Unlike the other control types, a button is listed even when its Text is empty.
               RL.Add(new TowStringsIntBoolean(Cr.Name, ImName.AddWord(((Elegant.Ui.Button)Cr).Text), Cr.Visible, Cr.Enabled));
            }
            else if (Cr is Elegant.Ui.CheckBox)
            {
               if (!Functions.NoText(((Elegant.Ui.CheckBox)Cr).Text)) RL.Add(new TowStringsIntBoolean(Cr.Name, ImName.AddWord(((Elegant.Ui.CheckBox)Cr).Text), Cr.Visible, Cr.Enabled));
            }
            else if (Cr is GroupBox)
            {
               Nm = ImName.AddWord(((GroupBox)Cr).Text);
               // The group box gets its own entry labelled "__Control" + caption + "GroupBox", and
               // its children are then listed under the group's caption as their prefix.
               RL.Add(new TowStringsIntBoolean(Cr.Name, "__Control" + ((GroupBox)Cr).Text + "GroupBox", Cr.Visible, Cr.Enabled));
               foreach (TowStringsIntBoolean TM in GetControlsList(Cr, Nm)) RL.Add(TM);
            }
            else if (Cr is SplitContainer)
            {
               // A split container is labelled with the translated "Panel1" term. Children of
               // Panel1 get "__Panel" added to the prefix, and children of Panel2 get "__Panel2".
               Nm = ImName.AddWord(Translator.Term("Panel1"));
               RL.Add(new TowStringsIntBoolean(Cr.Name, "__Control" + Translator.Term("Panel1") + "GroupBox", Cr.Visible, Cr.Enabled));
               foreach (TowStringsIntBoolean TM in GetControlsList(((SplitContainer)Cr).Panel1, Nm.AddWord("__Panel"))) RL.Add(TM);
               foreach (TowStringsIntBoolean TM in GetControlsList(((SplitContainer)Cr).Panel2, Nm.AddWord("__Panel2"))) RL.Add(TM);
            }
            else if (Cr is Dalratra.Forms.DataEntry.Warehouses.POS3Components.ButtonsList)
            {
               // Child buttons are listed with their raw Text and no prefix.
               foreach (Control TCr in Cr.Controls)
               {
                  RL.Add(new TowStringsIntBoolean(TCr.Name, TCr.Text, TCr.Visible, TCr.Enabled));
               }
            }
         }
         return RL;
      }
      /// <summary>
      /// Columns are added only when the structure entry for Src is a FieldInfoCollection. Each
      /// field becomes one column named after it and bound to "Src.Fields.Name". Types whose case
      /// is empty add no column.
      /// </summary>
      public static void LoadExtraFields(XtrEnterDataGrid Tv, string Src, string FrmKy)
      {
         int Is = DatabaseValues.GetSourceTableIndex(Src);
         Object OO = DatabaseProperties.Structure[Is];
         if (OO is FieldInfoCollection)
         {
            // The reader is opened once, on FrmKy + "_Fields" with deleted rows excluded, and only
            // the Date case uses it.
            TBReader RR = Functions.GetTBReader("Select * From " + FrmKy + "_Fields Where Deleted = False", DataAccessingType.New);
            foreach (TableFieldInfo TF in ((FieldInfoCollection)OO))
            {
               switch (TF.ColType)
               {
                  case XtrColType.Text:
                     Tv.AddTextColumn(TF.Name, Src + ".Fields." + TF.Name, 100, false);
                     break;
                  case XtrColType.Number:
                     Tv.AddNumber(TF.Name, Src + ".Fields." + TF.Name, false, "", "", DatabaseProperties.ValuesFormat);
                     break;
                  case XtrColType.SearshData:
                     // A search column needs a relation, so a field with ICardType.None is
                     // skipped.
                     if (TF.Relation != ICardType.None) Tv.AddSearchColumn(TF.Name, Src + ".Fields." + TF.Name, false, TF.Relation);
                     break;
                  case XtrColType.Date:
                     DataTable RDT = RR.GetTable("Select * From Fields Where Name = '" + TF.Name.Replace("'", "''") + "'");
                     if (RDT.Rows.Count > 0)
                     {
                        String StDf = RDT.Rows[0]["TimeFrm"].CString();
                        // When the field's TimeFrm contains "000.0", a time column is added. The
                        // break inside the if leaves the switch, so the date column below is not
                        // added as well. A field with no matching row falls through to the date
                        // column.
                        if (StDf.Find("000.0") > -1)
                        {
                           XtrGridTools.AddTime((xGrid)Tv, TF.Name, Src + ".Fields." + TF.Name, 100, false, DatabaseProperties.TimeFormat);
                           break;
                        }
                     }
                     Tv.AddDateColumn(TF.Name, Src + ".Fields." + TF.Name, 100, false, DatabaseProperties.ShortDateFormat);
                     break;
                  case XtrColType.CheckBox:
                     Tv.AddBoolean(TF.Name, Src + ".Fields." + TF.Name);
                     break;
                  case XtrColType.Image:
                     XtrGridTools.AddImageCol(Tv, TF.Name, Src + ".Fields." + TF.Name, false);
                     break;
                  case XtrColType.Function:
                     break;
                  case XtrColType.ReadOnlyFunction:
                     break;
                  case XtrColType.ItemUnit:
                     break;
                  case XtrColType.NumberView:
                     break;
                  default:
                     break;
               }
            }
         }
      }
      /// <summary>
      /// Returns true when the normalised query contains the normalised control name in
      /// parentheses, or, failing that, the control's SaveInField in parentheses.
      /// </summary>
      public static bool InRange(Control Cr, string Qry)
      {
         if (Cr == null) return false;
         Qry = Qry.MkUPrStTrim();
         String TS = Cr.Name.MkUPrStTrim();
         if (Qry.Find("(" + TS + ")") > -1) return true;
         string TQ = "";
         // Only these three control types supply SaveInField. For any other type TQ stays empty
         // and only the name can match.
         if (Cr is XtrSearchData) TQ = ((XtrSearchData)Cr).SaveInField;
         else if (Cr is XtrDataNumber) TQ = ((XtrDataNumber)Cr).SaveInField;
         else if (Cr is XtrDataText) TQ = ((XtrDataText)Cr).SaveInField;
         TQ = TQ.MkUPrStTrim();
         // The length check stops an empty TQ from matching a literal "()".
         if (TQ.Length > 0 && Qry.Find("(" + TQ + ")") > -1) return true;
         else return false;
      }
      /// <summary>
      /// Each token is resolved first as a control by name, then as a control by SaveInField, and
      /// last through StatementsTools.GetCommand. A token that none of these resolve stays in the
      /// statement unchanged.
      /// </summary>
      public static string GetNetStatement(string Stmnt, Form Frm)
      {
         string Cm;
         Control Cr;
         object Cmd;
         string TQ;
         foreach (string TM in Dalratra.Controls.ControlsLibraries.GetParamsFromStatement(Stmnt))
         {
            Cm = TM.Replace("(", "").Replace(")", "");
            Cr = Functions.FindControl(Cm, Frm);
            if (Cr == null) Cr = Functions.FindControlBySaveInField(Cm, Frm);
            if (Cr == null)
            {
               Cmd = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(TM, Frm);
               if (!Functions.NoText(Cmd)) Stmnt = Stmnt.Replace(TM, Cmd.CString());
            }
            else
            {
               TQ = Functions.CrValue(Cr, "", true);
               // An empty value is written as Null. Date and number values are inserted without
               // quotes. Any other value is quoted with its single quotes doubled, so it's becomes
               // 'it''s'.
               if (TQ.NoText()) TQ = "Null";
               else if (!(Cr is XtrDateControl || Cr is XtrDataNumber))
                  TQ = "'" + TQ.Replace("'", "''") + "'";
               // Replace swaps every occurrence of the token, so a control named twice in the
               // statement is filled in both places.
               Stmnt = Stmnt.Replace(TM, TQ);
            }
         }
         return Stmnt;
      }
      /// <summary>
      /// Returns each substring running from a "(" to the next ")", with both parentheses included.
      /// For example, "a (X) b (Y)" gives "(X)" and "(Y)". The length Indx2 - (Indx - 1) equals
      /// Indx2 - Indx + 1, which is what takes in the closing parenthesis.
      /// </summary>
      public static List<string> GetParamsFromStatement(string TmpQry)
      {
         int Indx = 0;
         int Indx2 = 0;
         List<String> TSa = new List<string>();
         Indx = TmpQry.Find("(", Indx2);
         while (Indx > -1)
         {
            Indx2 = TmpQry.Find(")", Indx);
            if (Indx2 > -1)
            {
               TSa.Add(TmpQry.SubstringS(Indx, Indx2 - (Indx - 1)));
            }
            else break;
            // The next search starts at the closing parenthesis, so a nested text such as "((A))"
            // yields only "((A)". A "(" with no later ")" ends the scan.
            if (Indx2 < TmpQry.Length) Indx = TmpQry.Find("(", Indx2);
            else break;
         }
         return TSa;
      }

      /// <summary>
      /// Every auto-group row is checked, but only those with an empty ChildRows collection are
      /// passed to CountGroupedRows.
      /// </summary>
      public static void xGrid_AfterContentsGrouped(object sender, EventArgs e)
      {
         xGrid GrdM = (xGrid)sender;
         foreach (iGRow Rw in GrdM.Rows)
         {
            if (Rw.ChildRows.Count == 0 && Rw.Type == iGRowType.AutoGroupRow)
            {
               CountGroupedRows(GrdM, Rw);
            }
         }
      }
   }
}
