/*
 * Builds a data-entry form from its stored design. LoadFormDesign reads the form's settings row,
 * its ProSets entries and its AccAccSetups rows, all by the form's Name, then sets the title, the
 * standard buttons, user-defined controls and the security combo. It ends by choosing
 * per-card-type keys and tool objects from the form's CardType. The form is kept in the static
 * _tmpFrmToLoad, which RegisterControlValue and SetupGridAutoValue read to add before-save
 * entries, so LoadFormDesign has to run before them. TruncateLabel cuts a fixed label to a length
 * derived from its argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// The loader's Name keys all three queries, with single quotes doubled, so a name like O'K
        /// is sent as 'O''K'.
        /// </summary>
        static void LoadFormDesign(DataFormDesignLoader c)
        {
            // This is set first because RegisterControlValue and SetupGridAutoValue write to this
            // form's BeforeSaveControls through the static field, so a later load changes the form
            // they write to.
            _tmpFrmToLoad = c;
            string formname = "";
            bool righttoleft = ProgramLanguage.IsRightToLeft;
            bool Eng = !ProgramLanguage.IsSecondLang;
            // Only the first matching row is used; if no SysSys row has this ID, Rows[0] throws
            // IndexOutOfRangeException before any form property changes.
            DataRow dr = Functions.GetTable(@"
           SELECT    T.*
           FROM      SysSys          T
           WHERE     T.ID = '" + c.Name.Replace("'", "''") + "'", DataAccessingType.SQLSERVER_SERVER).
          Rows[0];
            DataTable DT = Functions.GetTable(@"
Select T.FormName , T.ObjectID, T.CardTypeID
from ProSets T
where T.SName = '" + c.Name.Replace("'", "''") + "'", DataAccessingType.SQLSERVER_SERVER);
            DataTable cards = Functions.GetTable(@"
Select T.FormOrder , T.Title ,T.AccCardType,T.TitleTwo
from AccAccSetups T where T.AccSetupType = '" + c.Name.Replace("'", "''") + "'", DataAccessingType.SQLSERVER_SERVER);
            // One view over cards is reused with successive filters, and each dv.ToTable() copies
            // only the rows that pass the current filter.
            DataView dv = new DataView(cards);
            dv.RowFilter = "FormOrder IS NOT NULL";
            // PropertiesTbl gets only the rows that have a FormOrder, while PrepareControlsFields
            // below receives every card row once the filter is cleared.
            c.PropertiesTbl = dv.ToTable();
            dv.RowFilter = "";
            c.PrepareControlsFields(dv.ToTable());
            // When the program is not in the second language, FormTitleArabic1 is preferred and
            // FormTitleEnglish1 is used only if it is empty; otherwise the order is reversed.
            if (Eng) c.Text = Functions.NoText(dr["FormTitleArabic1"]) ? Functions.CString(dr["FormTitleEnglish1"]) : Functions.CString(dr["FormTitleArabic1"]);
            else c.Text = Functions.NoText(dr["FormTitleEnglish1"]) ? Functions.CString(dr["FormTitleArabic1"]) : Functions.CString(dr["FormTitleEnglish1"]);

            // Rows other than tabpgFormFields are matched by ScriptName to the six standard
            // buttons, and any other name falls to the empty default.
            dv.RowFilter = "ScriptName <> 'tabpgFormFields'";
            foreach (DataRow r in dv.ToTable().Rows)
            {
                switch (Functions.CString(r["ScriptName"]))
                {
                    case "btnClose":
                        ApplyRowToControl(c.BtnClose, r);
                        break;
                    case "btnInsrt":
                        ApplyRowToControl(c.BtnInsert, r);
                        break;
                    case "btnUpdate":
                        ApplyRowToControl(c.BtnUpdate, r);
                        break;
                    case "btnNew":
                        ApplyRowToControl(c.BtnNew, r);
                        break;
                    case "btnDelete":
                        ApplyRowToControl(c.BtnDelete, r);
                        break;
                    case "btnPrnt":
                        ApplyRowToControl(c.BtnPrint, r);
                        break;
                    default:
                        break;
                }
            }
            #region UserDef Func
            // dv now views the ProSets rows; only the first row with an ObjectID is used, and it
            // designs the form itself as ControlType.Form.
            dv = new DataView(DT);
            dv.RowFilter = "ObjectID IS NOT NULL";
            DataTable DTInProg = dv.ToTable();
            if (DTInProg.Rows.Count > 0) PrepareControl((int)DTInProg.Rows[0]["ObjectID"], c, c, DT, cards, righttoleft, Eng, ControlType.Form);
            #endregion UserDef Func

            // BeforeSaveControls grows through RegisterControlValue; the BeforeSaveSetDefValues
            // instance is not kept, so whatever it does happens in its constructor.
            if (c.BeforeSaveControls.Count > 0)
            {
                BeforeSaveSetDefValues bc = new BeforeSaveSetDefValues(c);
            }

            // This filter replaces ObjectID IS NOT NULL instead of adding to it, so the first
            // ProSets row with a FormName is taken and its ObjectID is cast to int.
            dv.RowFilter = "FormName IS NOT NULL";
            if (dv.ToTable().Rows.Count > 0)
            {
                int i = (int)dv.ToTable().Rows[0]["ObjectID"];
                dv = new DataView(cards);
                // For example, ObjectID 12 gives the filter AccCardType = 12; the security combo
                // is prepared only if some card row has that type, and it is hidden in both other
                // branches.
                dv.RowFilter = "AccCardType = " + i.ToString() + " ";
                if (dv.ToTable().Rows.Count > 0)
                {
                    dv.RowFilter = "";
                    PrepareControl(i, c.CmbSecurity, c, DT, cards, righttoleft, Eng, ControlType.Custom);
                }
                else c.CmbSecurity.Visible = false;
            }
            else c.CmbSecurity.Visible = false;

            // Most cases read one key from the card rows with FormProperty, copy it into
            // KeysToSave when it is not empty, and then construct a tools object for the card type
            // whose instance is not kept. MainAccounts, AgentsGroups, EntryBonds and unlisted
            // types do nothing.
            switch (c.CardType)
            {
                case ICardType.CostCenters:
                    {
                        formname = c.FormProperty("CostCenCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["CostCenCard"] = formname;
                        CostCenterTools cs = new CostCenterTools(c);
                        break;
                    }
                case ICardType.Projects:
                    {
                        formname = c.FormProperty("ProjectsCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["ProjectsCard"] = formname;
                        DesignedProjectTools bc = new DesignedProjectTools(c);
                        break;
                    }
                case ICardType.Branches:
                    {
                        formname = c.FormProperty("BranchesCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["BranchesCard"] = formname;
                        DesignedBranchTools br = new DesignedBranchTools(c);
                        break;
                    }
                case ICardType.Items:
                    {
                        formname = c.FormProperty("ItemsCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["ItemsCard"] = formname;
                        DesignedItemTools it = new DesignedItemTools(c);
                        break;
                    }
                // Item groups read the EntryBillsCard key, the same key that the bill cases use.
                case ICardType.ItemsGroups:
                    {
                        formname = c.FormProperty("EntryBillsCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["EntryBillsCard"] = formname;
                        ItemsGroupTools ig = new ItemsGroupTools(c);
                        break;
                    }
                case ICardType.Stores:
                    {
                        formname = c.FormProperty("StoresCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["StoresCard"] = formname;
                        StoresTools st = new StoresTools(c);
                        break;
                    }
                case ICardType.MainAccounts:
                    {
                        break;
                    }
                case ICardType.NormalAccounts:
                    {
                        formname = c.FormProperty("NormalAccCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["NormalAccCard"] = formname;
                        AccountsTools acc = new AccountsTools(c);
                        break;
                    }
                case ICardType.Users:
                    {
                        formname = c.FormProperty("UsersCard", cards);
                        if (!Functions.NoText(formname))
                        {
                            // The users card narrows DataCondition instead of filling KeysToSave;
                            // an existing condition is wrapped, so X=1 with the value A'B becomes
                            // ( X=1 ) And AccNum = 'A''B' .
                            if (Functions.NoText(c.DataCondition)) c.DataCondition = "AccNum = '" + formname.Replace("'", "''") + "' ";
                            else c.DataCondition = "( " + c.DataCondition + " ) And AccNum = '" + formname.Replace("'", "''") + "' ";
                            c.SetProperty("UsersCard", formname);
                        }
                        UsersTools t = new UsersTools(c);
                        break;
                    }
                case ICardType.Category:
                    {
                        formname = c.FormProperty("CategoryCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["CategoryCard"] = formname;
                        c.SecurityCardName = "QualifyTypes";
                        break;
                    }
                case ICardType.AgentsGroups:
                    {
                        break;
                    }
                case ICardType.AgentsCards:
                    {
                        AgentCardTools ag = new AgentCardTools(ref c, DT, cards, righttoleft, Eng);
                        break;
                    }
                case ICardType.EntryBills:
                    {
                        formname = c.FormProperty("EntryBillsCard", cards);
                        // The chained assignment gives SecurityCardName and KeysToSave the same
                        // value.
                        if (!Functions.NoText(formname)) c.SecurityCardName = c.KeysToSave["EntryBillsCard"] = formname;
                        EntryBillsTools efE = new EntryBillsTools(ref c, DT, cards, righttoleft, Eng);
                        break;
                    }
                case ICardType.StockTransfer:
                    {
                        formname = c.FormProperty("EntryBillsCard", cards);
                        if (!Functions.NoText(formname))
                        {
                            // The security name keeps the setup value, while KeysToSave and the
                            // tools object get the FormName looked up for it through the client
                            // connection, unlike the server queries above.
                            c.SecurityCardName = formname;
                            formname = Functions.GetString(@"
Select T.FormName
From  ProSets T
Where T.SName = '" + formname.Replace("'", "''") + "'", DataAccessingType.SQLSERVER_CLIENT);
                            c.KeysToSave["EntryBillsCard"] = formname;
                        }
                        // If the property was empty, no lookup runs and the tools object receives
                        // the value FormProperty returned.
                        StockTranferTools st = new StockTranferTools(ref c, formname);
                        break;
                    }
                case ICardType.ArchiveCards:
                    {
                        // The four keys are collected independently and each is stored only if
                        // present; the security name is set to ProSets whatever was found.
                        formname = c.FormProperty("DTPsCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["DTPsCard"] = formname;
                        formname = c.FormProperty("ItemsCartCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["ItemsCartCard"] = formname;
                        formname = c.FormProperty("AllInAllCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["AllInAllCard"] = formname;
                        formname = c.FormProperty("NotesCard", cards);
                        if (!Functions.NoText(formname)) c.KeysToSave["NotesCard"] = formname;
                        c.SecurityCardName = "ProSets";
                        break;
                    }
                case ICardType.EntryBonds:
                    {
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Keeps the first (i - 3) / 6 characters of AccountID, capped at its nine characters. An
        /// input of 30 gives 27 / 6 = 4, so Acco. An input of 100 gives 16, which is capped to the
        /// whole word. Inputs from -2 to 8 give an empty string, and below -2 the negative length
        /// makes Substring throw.
        /// </summary>
        static string TruncateLabel(int i)
        {
            string x = "AccountID";
            i = (i - 3) / 6;
            if (i > x.Length) i = x.Length;
            x = x.Substring(0, i);
            return x;
        }
        /// <summary>
        /// Attaches the equation e to a control according to its Tag kind and, for most kinds,
        /// records the control name and equation in the form's BeforeSaveControls. An empty e does
        /// nothing, and the method relies on LoadFormDesign having set _tmpFrmToLoad.
        /// </summary>
        static void RegisterControlValue(Control c, string e)
        {
            if (e.Length > 0)
            {
                // The tag chooses the cast; a control whose type does not match its tag gives null
                // from as and throws on the assignment.
                string w = c.Tag.CString();
                switch (w)
                {
                    case "Combo":
                        (c as EnterCheckBoxData).ValueEquation = e;
                        _tmpFrmToLoad.BeforeSaveControls.Add(new TowStringsValue(c.Name, e));
                        break;
                    case "DataText":
                    case "Integer":
                        (c as XtrDataText).ValueEquation = e;
                        _tmpFrmToLoad.BeforeSaveControls.Add(new TowStringsValue(c.Name, e));
                        break;
                    // Search, time and date controls always get the equation, but they are queued
                    // for before-save only when they have a SaveInField.
                    case "Search":
                        (c as XtrSearchData).ValueEquation = e;
                        if ((c as XtrSearchData).SaveInField.Length > 0) _tmpFrmToLoad.BeforeSaveControls.Add(new TowStringsValue(c.Name, e));
                        break;
                    case "dtTime":
                        (c as XtrDataTime).ValueEquation = e;
                        if ((c as XtrDataTime).SaveInField.Length > 0) _tmpFrmToLoad.BeforeSaveControls.Add(new TowStringsValue(c.Name, e));
                        break;
                    case "dtDate":
                        (c as XtrDataDate).ValueEquation = e;
                        if ((c as XtrDataDate).SaveInField.Length > 0) _tmpFrmToLoad.BeforeSaveControls.Add(new TowStringsValue(c.Name, e));
                        break;
                    // A grid is not given a ValueEquation; it is queued and then checked for field
                    // parameters.
                    case "grAdd":
                        if (e.Length > 0)
                        {
                            _tmpFrmToLoad.BeforeSaveControls.Add(new TowStringsValue(c.Name, e));
                            SetupGridAutoValue(c as XtrEnterDataGrid, e);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
        static void SetupGridAutoValue(XtrEnterDataGrid c, string e)
        {
            // Parameters are pulled from the equation text. The first one that contains the Arabic
            // marker creates a single GridAutoValueFromSelection with the whole list, and the
            // break stops a second one. With no such parameter nothing happens.
            List<string> VarNames = ControlsLibraries.GetParamsFromStatement(e);
            foreach (string var in VarNames)
            {
                if (var.IndexOf("حقل") > -1)
                {
                    // The instance is not kept, so its constructor is what links the grid to the
                    // form.
                    GridAutoValueFromSelection G = new GridAutoValueFromSelection(c, _tmpFrmToLoad, VarNames, e);
                    break;
                }
            }
        }
    }
}
