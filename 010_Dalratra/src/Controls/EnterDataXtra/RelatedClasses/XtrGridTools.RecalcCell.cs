/*
 * Recomputes one cell of an XtrEnterDataGrid from the XtrColInformations descriptor kept in its
 * column Tag, and evaluates simple arithmetic over a row's cells. RecalcCell branches on the
 * column type: function columns fetch a string through a statement built by ResolveSaveTable,
 * number columns use either a database MAX/MIN statement or GetGridCalculate, and unit columns
 * read a Measures column. Cr.CalcedFields is shared between calls, so a field already listed there
 * is skipped until that list changes. GetGridCalculate splits an expression on one operator and
 * recurses on each piece.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Exception = System.Exception;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;


namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
  public static partial class XtrGridTools
  {
    /// <summary>
    /// Convenience overload that records the field in CalcedFields.
    /// </summary>
    public static void RecalcCell(XtrEnterDataGrid Cr, string Fld, int Rw) { RecalcCell(Cr, Fld, Rw, true); }

    public static void RecalcCell(XtrEnterDataGrid Cr, string Fld, int Rw, bool MarkAsCalced)
    {
      if (Fld.Length == 0 || !Cr.Cols.Contains(Fld) || Functions.InRange(Fld, Cr.CalcedFields)) return;
      // The field is recorded before the Tag check, so columns without a descriptor are also
      // marked as calculated.
      if (MarkAsCalced) Cr.CalcedFields.Add(Fld);
      if (Functions.NoText(Cr.Cols[Fld].Tag)) return;
      var c = (XtrColInformations) Cr.Cols[Fld].Tag;
      switch (c.ColType) {
        case XtrColType.ReadOnlyFunction:
          // The statement runs only when the parameter cells give some text; otherwise the cell is
          // cleared.
          if (!Functions.NoText(CellValue(Rw, c.Parametrs, (XtrEditableGrid) Cr)))
            Cr.Cells[Rw, Fld].Value =
              Functions.GetString(
                ResolveSaveTable(Cr,
                  string.Concat("[MAXIN]", c.StringParametr3, "[", c.StringParametr1, "]",
                    c.StringParametr2, "[", CellStringValue(Cr, Rw, c.Parametrs))), DataAccessingType.OnExecuting);
          else
            Cr.Cells[Rw, Fld].Value = null;
          break;

        case XtrColType.Number:
        case XtrColType.NumberView:
          double x;
          // BoolParametr1 is a one-shot skip: it is cleared and written back to the Tag, so this
          // call keeps the current value and the next call recalculates.
          if (c.BoolParametr1) {
            c.BoolParametr1 = false;
            Cr.Cols[Fld].Tag = c;
          } else {
            x = 0;
            Cr.Cells[Rw, Fld].Value = null;
            Cr.Cells[Rw, Fld].Tag = null;
            if (c.StringParametr1.ToUpper().IndexOf("MAX(") > -1 || c.StringParametr1.ToUpper().IndexOf("MIN(") > -1) {
              var buffer = c.StringParametr1.ToUpper();
              // MIN statements get the [MAXIN] prefix unless they already contain MAXIN(.
              if (buffer.IndexOf("MIN(") > -1 && buffer.IndexOf("MAXIN(") < 0)
                buffer = "[MAXIN]" + buffer;

              // Column keys containing SIMPLE, are swapped for that row's numeric values, with
              // both sides upper-cased so the match ignores case.
              foreach (iGCol col in Cr.Cols)
                if (!Functions.NoText(col.Key) && col.Key.ToUpper().Contains("SIMPLE,"))
                  buffer = buffer.Replace(col.Key.ToUpper(), Convert.ToString(Functions.CNumber(Cr.GetValue(Rw, col.Key))));

              x = Functions.GetNumber(buffer, DataAccessingType.OnExecuting);
            } else 
              x = GetGridCalculate(Rw, Cr, c.StringParametr1);

            // Positive results are always stored and negatives only when BoolParametr2 allows
            // them; otherwise NumberParametr1 is used, either always (ForceRecalc) or only when
            // the cell holds no number, e.g. x = -5, no BoolParametr2, empty cell gives
            // NumberParametr1.
            if (x > 0) Cr[Fld, Rw] = x;
            else if (x < 0 && c.BoolParametr2) Cr[Fld, Rw] = x;
            else {
              if (c.ForceRecalc) Cr[Fld, Rw] = c.NumberParametr1;
              else if (Functions.NoNumber(Cr[Fld, Rw])) Cr[Fld, Rw] = c.NumberParametr1;
            }
          }
          Cr.NeedToSetChange = true;
          break;
        case XtrColType.ItemUnit:
          var buff = Functions.CString(Cr[c.Parametrs, Rw]);
          if (!Functions.NoText(buff)) {
            // A nonzero NumberParametr1 is a preset unit code; zero means the code is looked up in
            // Measures by the unit name.
            var coc = (byte) c.NumberParametr1;
            if (coc == 0)
              coc = (byte) Functions.GetNumber(
                "SELECT Code FROM Measures WHERE Measure like '" + buff.Replace("'", "''") + "'", DataAccessingType.OnExecuting);

            // Codes 3 and 2 pick their own columns; any other code, including a failed lookup,
            // falls to the default and tags the cell 1.
            switch (coc) {
              case 3:
                Cr.Cells[Rw, Fld].Value =
                  Functions.GetString("SELECT Mearm FROM Measures WHERE Measure like '" + buff.Replace("'", "''") + "'",
                    DataAccessingType.OnExecuting);
                Cr.Cells[Rw, Fld].Tag = 3;
                break;
              case 2:
                Cr.Cells[Rw, Fld].Value =
                  Functions.GetString("SELECT Mea2 FROM Measures WHERE Measure like '" + buff.Replace("'", "''") + "'",
                    DataAccessingType.OnExecuting);
                Cr.Cells[Rw, Fld].Tag = 2;
                break;
              default:
                Cr.Cells[Rw, Fld].Value =
                  Functions.GetString("SELECT M1ea FROM Measures WHERE Measure like '" + buff.Replace("'", "''") + "'",
                    DataAccessingType.OnExecuting);
                Cr.Cells[Rw, Fld].Tag = 1;
                break;
            }
            // The preset is consumed so the next recalculation looks the code up again.
            c.NumberParametr1 = 0;
            Cr.Cols[Fld].Tag = c;
          } else {
            Cr.Cells[Rw, Fld].Value = null;
            Cr.Cells[Rw, Fld].Tag = null;
          }
          Cr.SetCellValueChanged(Rw, Fld);
          break;
      }
    }


    /// <summary>
    /// Operator markers are tested in a fixed order and the first one found decides how the whole
    /// statement is split; pieces without a marker end in the leaf branch.
    /// </summary>
    public static double GetGridCalculate(int Dr, iGrid Cr, string CalcStatement)
    {
      double c = 0;
      
      if (CalcStatement.IndexOf("COSTS(") > -1) {
        // Any factor after the first that is zero or negative makes the whole product 0.
        var s = CalcStatement.Split('*');
        for (var i = 0; i < s.Length; i++) {
          double r;
          if (i > 0) {
            r = GetGridCalculate(Dr, Cr, s[i]);
            if (r > 0)
              c = c * r;
            else
              return 0;
          } else
            c = GetGridCalculate(Dr, Cr, s[0]);
        }

      } else if (CalcStatement.IndexOf("FROOUND(") > -1) {
        var s = CalcStatement.Split('!');
        for (var i = 0; i < s.Length; i++) {
          double r;
          if (i > 0) {
            r = GetGridCalculate(Dr, Cr, s[i]);
            // Unlike the plain product, non-positive factors here are skipped rather than zeroing
            // the result.
            if (r > 0)
              c = c * Functions.IsNoNumber(r, 1);
          } else
            c = Functions.IsNoNumber(GetGridCalculate(Dr, Cr, s[0]), 1);
        }
      } else if (CalcStatement.IndexOf("DIVEST(") > -1) {
        // A zero or negative divisor returns 0 instead of dividing, e.g. 10/4 gives 2.5 but 10/0
        // gives 0.
        var s = CalcStatement.Split('/');
        for (var i = 0; i < s.Length; i++) {
          double r;
          if (i > 0) {
            r = GetGridCalculate(Dr, Cr, s[i]);
            if (r > 0)
              c = c / r;
            else
              return 0;
          } else
            c = GetGridCalculate(Dr, Cr, s[0]);
        }
      } else if (CalcStatement.IndexOf("PLUSED(") > -1) {
        // Empty pieces are ignored, so a leading or doubled plus adds nothing.
        foreach (var x in CalcStatement.Split('+'))
          if (x.Length > 0)
            c = c + GetGridCalculate(Dr, Cr, x);
      } else if (CalcStatement.IndexOf("MINUSED(") > -1) {
        var s = CalcStatement.Split('-');
        for (var i = 0; i < s.Length; i++) {
          double r;
          if (i > 0) {
            r = GetGridCalculate(Dr, Cr, s[i]);
            c = c - r;
          } else
            c = GetGridCalculate(Dr, Cr, s[0]);
        }
      } else {
        // A trimmed piece naming a column reads its value, falling back to the cell Text when
        // Value is not a number; other text is parsed as a literal, and blank text returns 0.
        if (CalcStatement.Trim().Length > 0)
          if (Cr.Cols.Contains(CalcStatement.Trim())) {
            CalcStatement = CalcStatement.Trim();
            return Functions.NoNumber(Cr.Cells[Dr, CalcStatement].Value)
              ? Functions.CNumber(Functions.IsNull(Cr.Cells[Dr, CalcStatement].Value, Cr.Cells[Dr, CalcStatement].Text))
              : Functions.CNumber(Cr.Cells[Dr, CalcStatement].Value);
          } else
            return EnCoding.Val(CalcStatement);
      }
      return c;
    }

    /// <summary>
    /// Resolves keys in the statement against the grid's SaveinTable.
    /// </summary>
    private static string ResolveSaveTable(XtrEnterDataGrid grid, string statement) { return GetReplacedKey(grid, statement, grid.SaveinTable); }
  }
}
