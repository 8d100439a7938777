/*
 * Loads designed forms and their controls from database tables, caches them by card ID, and turns
 * a form into client script. GetForm looks a form up in StaticsForms by name and otherwise creates
 * it, and LoadFromTable fills a form from its header row, its container rows and its property
 * rows, building one child control per container. IntializeJS then writes the form's constructor
 * call, its remaining properties as attributes and, recursively, each child control. StaticsForms
 * is shared static state and must be assigned before GetForm runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using DataShareLibrary.Public;
using DataShareLibrary.Components;
using DataShareLibrary.Tools;
using DataShareLibrary.Data.General;

namespace DataShareLibrary.Data.Forms
{
  internal static class FormsLibraries
  {
    /// <summary>
    /// Shared cache of built forms, looked up by Name; forms are only ever added to it here.
    /// </summary>
    public static ListFormsCollection StaticsForms;

    public static Form GetForm(int FType, string CID)
    {
      Form Frm = StaticsForms[CID];
      if (Frm == null)
      {
        // Only type 3 creates a form; the other types return null and nothing is cached for them.
        switch (FType)
        {
          case 1: break;
          case 2: break;
          case 3: Frm = new DesignedForm(CID); break;
          case 4: break;
          case 5: break;
        }
        if (Frm != null) StaticsForms.Items.Add(Frm);
      }
      return Frm;
    }

    public static string OpenForm(int FType, string CID)
    {
      string GetFormRtrn = "";
      Form Frm = GetForm(FType, CID);
      if (Frm != null) GetFormRtrn = Frm.ToString();
      return GetFormRtrn;
    }

    public static string IntializeJS(SpControl Cr)
    {
      string IJSRtn = "";
      string NMFrm = "";

      if (Cr is Form)
      {
        NMFrm = "Frm";
        IJSRtn = Cr.GetProperty("width") + "," + Cr.GetProperty("height");

        switch (((Form)Cr).Type)
        {
          case FormType.DataEntry:
            IJSRtn = "var " + NMFrm + "=DataEntryForm(" + IJSRtn + "," + Cr.GetProperty("CardType") +
              ",FParam('" + Cr.PropertyAsParam("Lang00") + "'));";
            break;
          case FormType.DataForm:
            IJSRtn = "var " + NMFrm + "=DataForm(" + IJSRtn + "," + Cr.GetProperty("CardType") +
               ",FParam('" + Cr.PropertyAsParam("Lang00") + "'));";
            break;
          default:
            IJSRtn = "var " + NMFrm + "=WinForm(" + IJSRtn +
            ",FParam('" + Cr.PropertyAsParam("Lang00") + "'));";
            break;
        }

        if (((Form)Cr).CardName.Length > 2)
          IJSRtn += AddToString(NMFrm + ".setAttribute('CardName','" + ((Form)Cr).CardName.ToString() + "')");

        // Declares nCr once on the form so every child control's statement can assign to it.
        IJSRtn += AddToString("var nCr");
      }
      else if (Cr is TextBox)
      {
        NMFrm = "nCr";
        IJSRtn += AddToString(NMFrm + "=AddEmptyText(Frm,FParam(" + Cr.CParam("Caption") + "),'" + Cr.Name + "','" + Cr.Name + "'," +
          Cr.GetProperty("Width") + "," + Cr.GetProperty("Height") + "," + Cr.GetProperty("Left") + "," + Cr.GetProperty("Top") + "," + Cr.GetProperty("IsNeeded") +
          ",null," + ((byte)((TextBox)Cr).ValueType) + ")");
      }
      else if (Cr is FindBox)
      {
        NMFrm = "nCr";
        IJSRtn += ((FindBox)Cr).ToJSString(NMFrm);
      }
      else if (Cr is CheckBox)
      {
        NMFrm = "nCr";
        IJSRtn += ((CheckBox)Cr).ToJSString(NMFrm);
      }
      else if (Cr is ImageBox)
      {
        NMFrm = "nCr";
        IJSRtn += ((ImageBox)Cr).ToJSString(NMFrm);
      }
      else if (Cr is ButtonBox)
      {
        NMFrm = "nCr";
        IJSRtn += ((ButtonBox)Cr).ToJSString(NMFrm);
      }

      // NMFrm stays empty for control types not handled above, so they produce no script and none
      // of their properties.
      if (NMFrm.Length > 0)
      {
        foreach (SpProperty PRp in Cr.Properties.Items)
        {
          switch (PRp.Name.ToLowerInvariant())
          {
            // These names are never written as attributes; the geometry, caption, card type and
            // Lang00 already go into the constructor calls above.
            case "lang00":
            case "lang01":
            case "lang02":
            case "lang03":
            case "lang04":
            case "lang05":
              break;
            case "tabindex":
            case "tabstop":
              // Tab settings are written only for child controls, not for the form.
              if ((!(Cr is Form))) IJSRtn += AddToString(NMFrm + ".setAttribute('" + PRp.Name + "'," + PRp.ValueString + ")");
              break;
            case "visible":
              {
                // A visible value below 1 hides the element; any other value writes nothing.
                if (Functions.CDouble(PRp.Value) < 1d) IJSRtn += AddToString(NMFrm + ".style.visibility='hidden'");
                break;
              }

            case "top":
              break;
            case "left":
              break;
            case "width":
              break;
            case "height":
              break;
            case "cardtype":
              break;
            case "caption":
              break;
            case "mainguide":
              break;
            case "maingroupguide":
              break;
            case "datasource":
              break;
            case "equation": break;
            default:
              // Remaining properties become attributes only when NotEmpty is true, using
              // JSValueString for the value.
              if ((PRp.NotEmpty)) IJSRtn += AddToString(NMFrm + ".setAttribute('" + PRp.Name + "'," + PRp.JSValueString + ")");
              break;
          }
        }
      }

      if (Cr is Form)
      {
        // Children are appended after the form's own script, so the var Frm and var nCr
        // declarations precede them; only forms recurse.
        foreach (SpControl Txt in Cr.Controls) IJSRtn += IntializeJS(Txt);
      }
      return IJSRtn;
    }

    public static string AddToString(string Stmnt)
    {
      // Each statement starts on a new line and ends with a semicolon, e.g. "var Rw=X" becomes
      // CRLF followed by "var Rw=X;".
      return ("\r\n" + Stmnt + ";");
    }

    private static string AddExtraProperties(SpControl Cr, string CrName)
    {
      return "";
    }

    public static void LoadFromTable(Form Cr, string CID)
    {
      // Name is set to CID so the collection indexer, which matches on Name, finds this form. A
      // "name" row on the main container does not replace it.
      Cr.Name = CID;
      // The card ID is embedded in each query with single quotes doubled, and a null CID is
      // treated as empty.
      string SqlCID = (CID ?? "").Replace("'", "''");

      TbReader Frm = Statics.GetTable("Select * From TBL033 Where CardGuide='" + SqlCID + "'");
      if (Frm.Read())
      {
        // CardType is fixed at 3, and the header row's CardName and LatinName become the first two
        // language texts; with no header row none of these are added.
        Cr.AddProperty("CardType", SpPropertyType.Number, 3);
        Cr.AddProperty("Lang00", SpPropertyType.Text, Frm["CardName"]);
        Cr.AddProperty("Lang01", SpPropertyType.Text, Frm["LatinName"]);
      }
      // ControlList holds every property row of every container of this card, ordered by ID, and
      // ControlContianer holds the containers; both are passed down and filtered per control.
      TbReader ControlList = Statics.GetTable("Select a.* From TBL035 a Left Join TBL034 b On a.MainID=b.ID Where b.MainGuide='" + SqlCID + "'Order By a.ID");
      TbReader ControlContianer = Statics.GetTable("Select * From TBL034 Where MainGuide='" + SqlCID + "'Order By ID");
      // The lowest container ID is taken as the form's own container, whose property rows apply to
      // the form itself.
      int MainIndex = Statics.GetInt("Select Min(ID) From TBL034 Where MainGuide='" + SqlCID + "'");
      LoadFromTable("", MainIndex, Cr, ControlList, ControlContianer);
    }

    public static void LoadFromTable(string CrKy, int CrID, SpControl Cr, TbReader Dt, TbReader CrTb)
    {
      string PrpName = "";
      // Selects this control's property rows from the shared table by its container ID.
      TbReader PrpTable = Dt.GetData("MainID=" + CrID.ToString());
      if (Cr != null)
      {
        while (PrpTable.Read())
        {
          PrpName = PrpTable.GetString("PropertyName").ToLowerInvariant();
          // Names for which DataEntryMethods.IsDataCondidtion is true are stored as extra save
          // values, only on MasterControl instances and only when a value is present; other
          // controls ignore them.
          if (DataEntryMethods.IsDataCondidtion(PrpName))
          {
            if (Cr is MasterControl)
            {
              if (!Functions.NoValue(PrpTable["PropertyValue"]))
              {
                ((MasterControl)Cr).AddToExtraToSave(PrpTable.GetString("PropertyName"), PrpTable.GetString("PropertyValue"), SpValueType.Text);
              }
            }
          }
          else
          {
            switch (PrpName)
            {
              case "lang00":
              case "lang01":
              case "lang02":
              case "lang03":
              case "lang04":
              case "lang05":
                break;
              case "top":
                // Top is stored only for child controls and increased by 30, so a stored 100
                // becomes 130; the form's own top row is dropped.
                if (CrKy.Length > 0) Cr.AddProperty(PrpTable.GetString("PropertyName"), SpPropertyType.Number, PrpTable.GetInt("PropertyNumberValue") + 30);
                break;
              case "visible":
                // Only a hidden state (below 1) is stored, so a visible control carries no visible
                // property.
                if ((PrpTable.GetInt("PropertyNumberValue") < 1)) Cr.AddProperty(PrpTable.GetString("PropertyName"), SpPropertyType.Number, PrpTable["PropertyNumberValue"]);
                break;
              case "width":
              case "height":
              case "left":
              case "tabstop":
              case "tabindex":
                Cr.AddProperty(PrpTable.GetString("PropertyName"), SpPropertyType.Number, PrpTable["PropertyNumberValue"]);
                break;
              case "name":
                if (!(Cr is Form)) Cr.Name = PrpTable.GetString("PropertyValue");
                break;
              default:
                // The switch works on the lowercased name, but properties are added under the name
                // as stored in the row.
                if (Cr is FindBox)
                {
                  SetProperty((FindBox)Cr, PrpName, PrpTable);
                }
                else
                {
                  if (Cr is ButtonBox) SetProperty((ButtonBox)Cr, PrpName, PrpTable);
                  else if (Cr is ImageBox) SetProperty((ImageBox)Cr, PrpName, PrpTable);
                  else SetProperty(PrpName, PrpTable, Cr);
                }
                break;
            }
          }
        }

        // A child container filters by MainCr equal to its key; the form takes containers whose
        // MainCr is Form, empty or null and whose ControlType is above -1.
        TbReader Cntrs = CrTb.GetData(CrKy.Length > 0 ? "MainCr='" + CrKy + "'" : "ControlType>-1 And (MainCr='Form' Or MainCr='' Or MainCr Is Null)");
        while (Cntrs.Read())
        {
          // Only a form builds children, so the tree is one level deep: each child's own container
          // rows are read but not turned into controls.
          if (Cr is Form)
          {
            SpControl Ctrl = BuildControl(Cntrs.GetInt("ControlType"));
            if (Ctrl != null)
            {
              // The child's container ID serves both as its key string and as its property filter.
              LoadFromTable(Cntrs.GetString("ID"), Cntrs.GetInt("ID"), Ctrl, Dt, CrTb);
              Cr.AddControl(Ctrl);
            }
          }
        }
      }
    }

    private static void SetProperty(ButtonBox Cr, string Prp, TbReader Rd)
    { SetProperty(Prp, Rd, Cr); }

    private static void SetProperty(ImageBox Cr, string Prp, TbReader Rd)
    { SetProperty(Prp, Rd, Cr); }

    private static void SetProperty(FindBox Cr, string Prp, TbReader Rd)
    {
      switch (Prp)
      {

        // The condition is added only while SearchAutoType is Category, so it depends on a
        // searchfor row having been applied earlier in the row order.
        case "mainid":
          if (!Functions.NoValue(Rd.GetString("PropertyValue")))
          {
            switch (Cr.SearchAutoType)
            {

              case CardType.Category:
                Cr.Info.AddCondition("CategoryType", "CategoryType='" + Rd.GetString("PropertyValue") + "'");
                break;
            }
          }
          break;

        case "controltype":
          // The stored number is cast directly to FindBoxStyle, which decides whether ToJSString
          // and SaveValue use combo behaviour.
          Cr.Style = (FindBoxStyle)(Rd.GetInt("PropertyNumberValue"));
          break;
        case "searchfor":
          Cr.SearchAutoType = Public.DataValues.GetOLDType(Rd.GetInt("PropertyNumberValue"));
          break;
        default:
          SetProperty(Prp, Rd, Cr);
          break;
      }
    }

    private static void SetProperty(string Prp, TbReader Rd, SpControl Cr)
    {
      if (Cr is TextBox)
        SetProperty(Prp, Rd, (TextBox)Cr);
      else
        Cr.AddProperty(Rd.GetString("PropertyName"), SpPropertyType.Text, Rd["PropertyValue"]);
    }

    private static void SetProperty(string Prp, TbReader Rd, TextBox Cr)
    {
      switch (Prp)
      {
        case "caption":
        case "datasource":
        case "equation":
        case "autovalue":
        case "defaultvalue":
        case "readonly":
          if (!Functions.NoValue(Rd["PropertyValue"]))
            Cr.AddProperty(Rd.GetString("PropertyName"), SpPropertyType.Text, Rd["PropertyValue"]);
          break;
        case "required":
        case "allowminus":
        case "captionwidth":
          // These flags are stored only when positive, so 0 leaves them absent.
          if (Rd.GetInt("PropertyNumberValue") > 0)
            Cr.AddProperty(Rd.GetString("PropertyName"), SpPropertyType.Number, Rd["PropertyNumberValue"]);
          break;
        case "visible":
        case "doublicateallowed":
          Cr.AddProperty(Rd.GetString("PropertyName"), SpPropertyType.Number, Rd["PropertyNumberValue"]);
          break;
        default:
          Cr.AddProperty(Rd.GetString("PropertyName"), SpPropertyType.Text, Rd["PropertyValue"]);
          break;
      }
    }

    private static SpControl BuildControl(int CrType)
    {
      // Codes 1, 2 and 3 are text boxes typed Text, Number and Date; unlisted codes return null
      // and the caller skips them.
      SpControl Cr = null;
      switch (CrType)
      {
        case 1:
          Cr = new TextBox();
          ((TextBox)Cr).ValueType = SpPropertyType.Text;
          break;
        case 2:
          Cr = new TextBox();
          ((TextBox)Cr).ValueType = SpPropertyType.Number;
          break;
        case 3:
          Cr = new TextBox();
          ((TextBox)Cr).ValueType = SpPropertyType.Date;
          break;
        case 7:
          Cr = new FindBox();
          break;
        case 8:
          Cr = new ImageBox();
          break;
        case 9:
          Cr = new ButtonBox();
          break;
        case 10:
          Cr = new CheckBox();
          break;
      }
      return Cr;
    }
  }

  public class ListFormsCollection
  {
    public List<Form> Items;

    public ListFormsCollection()
    {
      Items = new List<Form>();
    }

    public Form this[string CrName]
    {
      get
      {
        // Matching is case-insensitive and the first form with that name wins; a null name throws
        // when lowercased.
        CrName = CrName.ToLowerInvariant();
        Form Frm = null;
        foreach (Form frrm in Items)
        {
          if (frrm.Name.ToLowerInvariant() == CrName) return frrm;
        }
        return Frm;
      }
    }
  }
}
