/*
 * Holds a table of rows whose cells are addressed by column name, with the columns defined by the
 * controls added to the grid, and writes client script that draws the table. Each Row keeps its
 * cells as a list of name/value pairs under lowercased names, and the grid's integer column
 * indexer maps a column position to the name of the control at that position in Controls.
 * IntializeJS emits a header row of translated captions and then one table row per Row with its
 * cell values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.General;
using DataShareLibrary.Public;

namespace DataShareLibrary.Components
{
  public class Row
  {
    public List<StringAndObject> Cells;
    public object Tag = null;
    public string Key = "";

    public Row()
    {
      Cells = new List<StringAndObject>();
    }

    public object this[string Fld]
    {
      get
      {
        // Names are trimmed and lowercased on both read and write, so "Price " and "price" reach
        // the same cell; a missing name reads as null.
        Fld = Fld.Trim().ToLowerInvariant();
        for (int nn = 0; nn < Cells.Count; nn++)
        {
          if (Cells[nn].Name == Fld)
            return Cells[nn].Value;
        }
        return null;
      }
      // Setting an existing name replaces its pair in place, keeping column order; a new name is
      // appended.
      set
      {
        Fld = Fld.Trim().ToLowerInvariant();
        for (int nn = 0; nn < Cells.Count; nn++)
        {
          if (Cells[nn].Name == Fld)
          {
            Cells[nn] = new StringAndObject(Fld, value);
            return;
          }
        }
        Cells.Add(new StringAndObject(Fld, value));
      }
    }
  }

  public class Grid : MasterControl
  {
    public List<Row> Rows;
    public TbReader MyData;

    public bool Editable = false;

    public Grid()
    {
      Rows=new List<Row>();
    }

    public int RowsCount
    {
      get
      {
        return Rows.Count;
      }
      // Growing adds empty rows at the end; shrinking drops rows from the end, e.g. going from 5
      // to 3 removes the last two.
      set
      {
        while (Rows.Count < value) AddRow();
        while (Rows.Count > value) Rows.RemoveAt(Rows.Count - 1);
      }
    }

    /// <summary>
    /// Only Controls, Properties, Name and ID are copied from the base clone; Rows, MyData and
    /// Editable start fresh.
    /// </summary>
    public Grid Clone()
    {
      SpControl sp = base.Clone();
      Grid grd = new Grid();
      grd.Controls = sp.Controls;
      grd.Properties = sp.Properties;
      grd.Name = sp.Name;
      grd.ID = sp.ID;
      return grd;
    }

    public int AddRow()
    {
      Rows.Add(new Row());
      return Rows.Count - 1;
    }

    public Row this[int Rw]
    {
      get
      {
        return Rows[Rw];
      }
    }

    public object this[int Rw, int Fld]
    {
      get
      {
        return this[Rw, Controls[Fld].Name];
      }
      set
      {
        this[Rw, Controls[Fld].Name] = value;
      }
    }

    public object this[int Rw, string Fld]
    {
      get
      {
        return Rows[Rw][Fld];
      }
      set
      {
        Rows[Rw][Fld] = value;
      }
    }

    public SpControl AddTextField(string Fld, string Trm)
    {
      TextBox Txt = new TextBox();
      Txt.Name = Fld;
      Txt.AddProperty("Caption", SpPropertyType.Text, Trm);
      AddControl(Txt);
      return Txt;
    }

    public string IntializeJS(string Prnt)
    {
      StringBuilder Rtrn = new StringBuilder("");
      Rtrn.Append(DataEntryMethods.AddToString("var Tb=AddTable(" + Prnt + ",'" + Name + "'," + PropertyAsString("Top") + "," + PropertyAsString("Left") + "," + PropertyAsString("Width") + "," + PropertyAsString("Height") + ")"));
      Rtrn.Append(DataEntryMethods.AddToString("var Rw=AddRowHeader(Tb)"));
      // Only the first header cell declares CL and CTx with var; every later statement, including
      // all data rows, reassigns those same variables.
      string Prx = "var ";
      for (int cl = 0; cl < Controls.Count; cl++)
      {
        if (cl > 0)
          Prx = "";
        Rtrn.Append(DataEntryMethods.AddToString(Prx + "CL=Rw.insertCell(" + cl.ToString() + ")"));
        Rtrn.Append(DataEntryMethods.AddToString("CL.style.border='1px solid black'"));
        Rtrn.Append(DataEntryMethods.AddToString("CL.style.minWidth='200px'"));
        Rtrn.Append(DataEntryMethods.AddToString(Prx + "CTx=document.createTextNode(Term('" + Translator.ReplaceWrongTerm(Controls[cl].PropertyAsString("Caption")) + "'))"));
        Rtrn.Append(DataEntryMethods.AddToString("CL.appendChild(CTx)"));
      }
      for (int rw = 0; rw < RowsCount; rw++)
      {
        Rtrn.Append(DataEntryMethods.AddToString("Rw=AddTableRow(Tb)"));
        // Each Row's Key becomes the table row's name attribute.
        Rtrn.Append(DataEntryMethods.AddToString("Rw.setAttribute('name','" + Rows[rw].Key + "')"));
        for (int cl = 0; cl < Controls.Count; cl++)
        {
          if (cl > 0)
            Prx = "";
          Rtrn.Append(DataEntryMethods.AddToString("CL=Rw.insertCell()"));
          Rtrn.Append(DataEntryMethods.AddToString("CL.style.border='1px solid black'"));
          Rtrn.Append(DataEntryMethods.AddToString("CTx=document.createTextNode(FParam('" + Functions.CParam(this[rw, cl]) + "'))"));
          Rtrn.Append(DataEntryMethods.AddToString("CL.appendChild(CTx)"));
        }
      }
      return Rtrn.ToString();
    }
  }
}
