/*
 * Builds a lookup field that is either a combo box filled from a query or a text box with a search
 * button, and turns its value back into display text or a save string. GetData queries
 * Info.SearchSource for ID, ID_Field and a joined Text column, and LoadCombomData turns those rows
 * into numbered combo items the first time ToJSString or SaveValue needs them. Searching, save
 * keys and IDs are handed on to the FindInfo held in Info.
 */
using System;
using System.Text;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.General;

namespace DataShareLibrary.Components
{
  public class FindBox : SpControl
  {
    /// <summary>
    /// Null until LoadCombomData runs; ToJSString and SaveValue load it lazily, while GetComboValue
    /// and GetComboValueID assume it is already filled.
    /// </summary>
    public StringsAndIntCollection ComboItems = null;
    public bool IsDataSource = true;
    public FindBoxStyle Style = FindBoxStyle.Normal;
    public FindInfo Info;

    public string GetComboValue(int Nmb)
    {
      return ComboItems[Nmb].Value1;
    }

    public int GetComboValueID(string bId)
    {
      foreach (StringsAndInt iT in ComboItems.Items)
      {
        bId = bId.Trim().ToLowerInvariant();
        // Matching ignores case and surrounding spaces; 0 is returned when no item matches, the
        // same number SaveValue treats as no selection.
        if (iT.Value1.Trim().ToLowerInvariant() == bId) return iT.Number;
      }

      return 0;
    }

    private void LoadCombomData()
    {
      ComboItems = new StringsAndIntCollection();
      // Items are numbered from 1 in read order, so a combo value of 0 never refers to an item.
      int Nmb = 0;
      // With IsDataSource false the collection is left empty but non-null, so it is not reloaded.
      if (IsDataSource)
      {
        TbReader Tbl = GetData();
        while (Tbl.Read())
        {
          Nmb++;
          if (Info.ViewFieldIsTerm)
            ComboItems.AddItem(Nmb, Tbl.GetString("ID_Field"), "Term(FParam('" + Tbl.GetParam("Text") + "'))");
          else
            ComboItems.AddItem(Nmb, Tbl.GetString("ID_Field"), "FParam('" + Tbl.GetParam("Text") + "')");
        }
      }
    }

    public string ToJSString(string CrN)
    {
      string Rtrn = "";
      if (Style == FindBoxStyle.ComboBox)
      {
        if (ComboItems == null) LoadCombomData();
        Rtrn += DataEntryMethods.AddToString(CrN + "=AddEmptyCombo(Frm,FParam(" + CParam("Caption") + "),'" + Name + "','" + Name + "'," +
          GetProperty("Width") + "," + GetProperty("Height") + "," + GetProperty("Left") + "," + GetProperty("Top") + "," + GetProperty("IsNeeded") + ")");
        // Each item's Value2 goes into the script unquoted, as a JavaScript expression, followed
        // by its item number.
        foreach (StringsAndInt iT in ComboItems.Items)
        {
          Rtrn += DataEntryMethods.AddToString("AddComboItem(" + CrN + "," + iT.Value2 + "," + iT.Number.ToString() + ")");
        }
      }
      else
      {
        Rtrn += DataEntryMethods.AddToString(CrN + "=AddEmptyText(Frm,FParam(" + CParam("Caption") + "),'" + Name + "','" + Name + "'," +
          GetProperty("Width") + "," + GetProperty("Height") + "," + GetProperty("Left") + "," + GetProperty("Top") + "," + GetProperty("IsNeeded") + ",null,5)");
        Rtrn += DataEntryMethods.AddToString("var Bt=AddButton(" + CrN + ",''," + GetProperty("Height") + ",17,0," +
          (PropertyAsDouble("Width") + 5d).ToString() + ",'FindTextInData(this.parentElement,null);','',2)");
        Rtrn += DataEntryMethods.AddToString("AddImage(17,Bt,0,0,16,16,'relative')");
      }
      return Rtrn;
    }

    public override string ToString()
    {
      string Rtrn = base.ToString();
      return Rtrn;
    }

    public int GetID(string Vlu)
    {
      return Info.GetID(Vlu);
    }

    public string Text(string Vlu)
    {
      return Text(Vlu, false);
    }
    public string Text(int Vlu)
    {
      return Text(Vlu.ToString(), true);
    }

    public string Text(string Vlu, bool ByID)
    {
      TbReader Rd;
      string Rtrn;
      if ((Functions.NoValue(Vlu))) return "";
      else
      {
        // A lookup by ID compares the integer ID column; otherwise the value is matched against
        // Info.IDField with single quotes doubled. With return fields Code and Name, a row
        // A1/Widget gives "A1-Widget"; empty field names are skipped and no matching row gives an
        // empty string.
        Rd = Statics.GetTable("Select " + Info.ReturnFields + " From " + Info.ValueSource + " Where " + (ByID ? "ID=" + Functions.CInt(Vlu) : Info.IDField + "='" + Vlu.Replace("'", "''") + "'"));
        if (Rd.Read())
        {
          Rtrn = "";
          foreach (string RFl in Info.ReturnFieldsList)
          {
            if (RFl.Length > 0)
            {
              if (Rtrn.Length > 0) Rtrn += "-";
              Rtrn += Rd.GetString(RFl);
            }
          }
          return Rtrn;
        }
        else return "";
      }
    }

    public string SaveValue
    {
      get
      {
        // In combo style Value is an item number: 3 returns the quoted Value1 of item 3, and 0 or
        // less returns the literal Null.
        if (Style == FindBoxStyle.ComboBox)
        {
          if (ComboItems == null) LoadCombomData();
          if (Functions.CInt(Value) > 0)
            return "'" + GetComboValue(Functions.CInt(Value)) + "'";
          else return "Null";
        }
        else return Info.GetSaveKey(Functions.CInt(Value));
      }
    }

    public Grid SearchGrid
    {
      get
      {
        return Info.SearchGrid;
      }
    }

    public string SerchThis(string Txt)
    {
      string Rtrn = Info.SerchThis(Txt);
      return Rtrn;
    }

    public CardType SearchAutoType
    {
      get
      {
        return Info.SearchAutoType;
      }
      set
      {
        Info.SearchAutoType = value;
      }
    }

    public TbReader GetData()
    {
      string Fld = "ID," + Info.IDField + " As ID_Field,";
      string RFls = "";
      foreach (string Fl in Info.ReturnFieldsList)
      {
        if (RFls.Length > 0) RFls += "+'-'+";
        // Each return field is cast to nvarchar(255) and joined with '-', e.g. Code and Name
        // become Convert(nvarchar(255),Code)+'-'+Convert(nvarchar(255),Name) As Text.
        RFls += "Convert(nvarchar(255)," + Fl + ")";
      }
      Fld = "Select " + Fld + RFls + " As Text From " + Info.SearchSource;
      if (Info.GeneralConditions.Length > 0) Fld += " Where " + Info.GeneralConditions;
      return Statics.GetTable(Fld);
    }

    public FindBox()
      : base()
    {
      Info = new FindInfo();
    }
  }
}
