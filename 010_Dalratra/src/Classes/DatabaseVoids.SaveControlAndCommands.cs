/*
 * Saves the size, position and window state of a form and its child controls to the database, and
 * opens data forms or runs commands for a given card type. SaveControl walks the control tree
 * depth-first. The control whose Uid equals the form key updates its rows in
 * ALL_CustomObjectPositions, and every other control is passed to the style saver that matches its
 * type. RunOpenDataFormBuilder works out the effective card type, checks the security level for it
 * and then opens the matching loader form. The RunCommand overloads turn card types into command
 * keys for the four-argument RunCommand, and ReSavePOSQryAllPOSQry re-saves every POS query in
 * rank order.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.SP.Education;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>
        /// Recurses over the whole control tree, so calling it on a form saves the form and all
        /// nested controls. CustomsAreSame drops the ForUser filter from the form updates, so every
        /// user's row for that form and control is changed. ForUser is still passed on to the
        /// type-specific savers either way.
        /// </summary>
        public static void SaveControl(Control Cr, string FrmKy, string ForUser, bool CustomsAreSame)
        {
            // An empty user name falls back to the current user before anything is saved or passed
            // down to child controls.
            if (ForUser.NoText()) ForUser = Statics.CurrentUser;
            // A control whose Uid equals FrmKy is treated as the form itself and cast to Form, so
            // such a control that is not a Form throws InvalidCastException here.
            if (Cr.Uid() == FrmKy)
            {
                // Bounds are stored only when the form is not maximized. A maximized form writes
                // just its state (FormWindowState.Maximized converts to 2), so the bounds stored
                // earlier stay in place for the next load.
                if (((Form)Cr).WindowState != FormWindowState.Maximized)
                {
                    ("UPDATE ALL_CustomObjectPositions SET LeftPos = " + Cr.Left + ", TopPos = " + Cr.Top + " WHERE FormName = '" + EscapeSqlText(FrmKy) + "' AND ControlUid = '" + EscapeSqlText(Cr.Uid()) + "'" + (CustomsAreSame ? "" : " AND ForUser = '" + EscapeSqlText(ForUser) + "'")).ExcuteThis();
                    ("UPDATE ALL_CustomObjectPositions SET WidthSize = " + Cr.Width + ", HeightSize = " + Cr.Height + " WHERE FormName = '" + EscapeSqlText(FrmKy) + "' AND ControlUid = '" + EscapeSqlText(Cr.Uid()) + "'" + (CustomsAreSame ? "" : " AND ForUser = '" + EscapeSqlText(ForUser) + "'")).ExcuteThis();
                }
                else
                {
                    ("UPDATE ALL_CustomObjectPositions SET FormAs = " + Convert.ToInt16(((Form)Cr).WindowState) + " WHERE FormName = '" + EscapeSqlText(FrmKy) + "' AND ControlUid = '" + EscapeSqlText(Cr.Uid()) + "'" + (CustomsAreSame ? "" : " AND ForUser = '" + EscapeSqlText(ForUser) + "'")).ExcuteThis();
                }
            }
            else
            {
                // The first type that matches wins. A control that matches none of these types
                // saves nothing for itself, but its children are still visited below. EGrid
                // receives only the user name, not the form key or the CustomsAreSame flag.
                if (Cr is XtrCheckBox)
                    Dalratra.Controls.ControlsLibraries.SaveStyle((XtrCheckBox)Cr, FrmKy, ForUser, CustomsAreSame);
                else if (Cr is XtrComboBox)
                    Dalratra.Controls.ControlsLibraries.SaveStyle((XtrComboBox)Cr, FrmKy, ForUser, CustomsAreSame);
                else if (Cr is EGrid)
                    ((EGrid)Cr).SaveStyle(ForUser);
                else if (Cr is xGrid)
                    XtrGridTools.SaveStyle((xGrid)Cr, ForUser, CustomsAreSame);
                else if (Cr is ObdavoSplitContainer)
                    ((ObdavoSplitContainer)Cr).SaveStyle(FrmKy, ForUser, CustomsAreSame);
                else if (Cr is XtrButtonsGroup)
                    ((XtrButtonsGroup)Cr).SaveButtonSettings(FrmKy, ForUser, CustomsAreSame);
                else if (Cr is XtrToggleButton)
                    Dalratra.Controls.ControlsLibraries.SaveStyle((XtrToggleButton)Cr, FrmKy, ForUser, CustomsAreSame);
                else if (Cr is EnterImageData)
                    Dalratra.Controls.ControlsLibraries.SaveStyle((EnterImageData)Cr, FrmKy, ForUser, CustomsAreSame);
                else if (Cr is XtrToolStrip)
                    Dalratra.Controls.ControlsLibraries.SaveStyle((XtrToolStrip)Cr, FrmKy, ForUser, CustomsAreSame);
            }
            // Runs after the control's own save, for the form branch and the type branch alike, so
            // parents are written before their children.
            for (int i = 0; i < Cr.Controls.Count; i++) SaveControl(Cr.Controls[i], FrmKy, ForUser, CustomsAreSame);
        }


        /// <summary>
        /// Builds a numeric SQL literal with the invariant culture, or the text NULL when parsing
        /// fails. For example "12.50" gives "12.50", "1,234" gives "1234" because
        /// NumberStyles.Number allows group separators, and "abc" or null gives "NULL". A NULL in
        /// an equality test matches no row under standard SQL.
        /// </summary>
        private static string SqlNumber(string Value)
        {
            decimal Number;
            return decimal.TryParse(Value, NumberStyles.Number, CultureInfo.InvariantCulture, out Number) ? Number.ToString(CultureInfo.InvariantCulture) : "NULL";
        }

        /// <summary>
        /// The agent search control is passed before the account search control, the reverse of
        /// this method's own parameter order, and the last constructor argument is null.
        /// </summary>
        public static AddAgentAccountLoc AddAgentAccountLoc(XtrSearchData SrhAcc, XtrSearchData SrhAgent, DataForm ForDataForm, XtrSearchData SrhCrr, XtrSearchData SrhJob)
        {
            return new AddAgentAccountLoc(SrhAgent, SrhAcc, ForDataForm, SrhCrr, SrhJob, null);
        }

        public static object RunOpenDataFormBuilder(ICardType CTp, string CardID, string OnID, string ExtraCndt)
        {
            // In the mini version nothing is opened. Every path returns null.
            if (Statics.IsMiniVersion) return null;
            // The static form-to-load slot is cleared before any loader below runs.
            CustomizeTools._tmpFrmToLoad = null;
            Dalratra.Classes.DatabaseValues.DnxExist();
            // CrynDt is used only for the security check. For list, box and multi-type cards it is
            // replaced by the type stored for the card's type name. If that name is empty it stays
            // equal to CTp.
            ICardType CrynDt = CTp;
            switch (CTp)
            {
                case ICardType.ListView:
                case ICardType.BoxView:
                case ICardType.MultiTypes:
                    var TpeDbCrpeDsp = Functions.GetString("SELECT CardTypeName FROM ALL_CustomCards WHERE CardID = " + SqlNumber(CardID), DataAccessingType.Main);
                    // The numeric CardTypeID is cast through int into the enum, so an ID without a
                    // matching member still yields an enum value.
                    if (!TpeDbCrpeDsp.NoText()) CrynDt = (ICardType)(int)Functions.GetNumber("SELECT CardTypeID FROM ALL_CardsTypes WHERE CardTypeName = '" + EscapeSqlText(TpeDbCrpeDsp) + "'", DataAccessingType.Main);
                    break;
            }
            // A security level of zero or less for the resolved search control type shows the
            // denial message instead of opening a form.
            if (DatabaseValues.SecurityLevel(Dalratra.Classes.DatabaseValues.CardTypeToSearchControlType(CrynDt)) > 0)
            {
                // Switches on the original CTp rather than CrynDt. List, box and multi-type cards
                // therefore open their viewers even though security was checked against the
                // resolved type.
                switch (CTp)
                {
                    case ICardType.ListView:
                        new ListViewLoader().ShowMe(CardID);
                        break;
                    case ICardType.MultiTypes:
                        new FrmTowTable().ShowMe(CardID);
                        break;
                    case ICardType.BoxView:
                        new Dalratra.Forms.DataEntry.Custumize.Tools.FrmBoxViewLoader().ShowMe(CardID);
                        break;
                    default:
                        // In the default case CardID is read as a BillTypeID. A positive
                        // HasCustomForm opens the details entry form, and anything else, including
                        // no matching row, opens the design loader, which also receives OnID.
                        if (Functions.GetNumber("SELECT HasCustomForm FROM ALL_BillsTypes WHERE BillTypeID = " + SqlNumber(CardID), DataAccessingType.Main) > 0)
                        {
                            new DetailsDataEntry().ShowMe(CTp, CardID, ExtraCndt);
                        }
                        else
                        {
                            DataFormDesignLoader DataFormDesignLoader = new DataFormDesignLoader();
                            DataFormDesignLoader.ShowMe(CTp, CardID, OnID, ExtraCndt);
                        }
                        break;
                }
            }
            else
            {
                Functions.MsgBox("Denied_);");
            }

            return null;
        }

        public static object RunOperation(string Cmd)
        {
            // The command runs only when AllowCommand permits it as an ICommandType.Command. The
            // caller always gets null back.
            if (AllowCommand(Cmd, ICommandType.Command))
                RunCommand(Cmd);
            else
                Functions.MsgBox("Denied_);");
            return null;
        }

        public static object RunCommand(ICardType CTp, string Key1)
        {
            // Same as the three-argument overload with an empty Key2.
            return RunCommand(CTp, Key1, "");
        }

        public static object RunCommand(SpCardType CTp, string Key1)
        {
            // Only StudentsCards is handled, and it returns the shown form. Every other value
            // returns null.
            switch (CTp)
            {
                case SpCardType.StudentsCards:
                    FrmStudents FrmStudents = new FrmStudents();
                    FrmStudents.ShowMe(Key1);
                    return FrmStudents;
            }
            return null;
        }

        /// <summary>
        /// Maps card types to command keys for the four-argument RunCommand, with Key1 as the
        /// record key. The manufacture-method, contract and employee and entry cases pass an empty
        /// string in place of Key2, and card types with no case return null.
        /// </summary>
        public static object RunCommand(ICardType CTp, string Key1, string Key2)
        {
            switch (CTp)
            {
                case ICardType.MunefactureMethod:
                case ICardType.AllManufactureMethods:
                    return RunCommand("UMfM", 0, Key1, "");
                case ICardType.HRContracts:
                    return RunCommand("Sl7Yp", 0, Key1, "");
                case ICardType.Employees:
                    return RunCommand("Dn6xa", 0, Key1, "");
                case ICardType.Entries:
                    return RunCommand("CgsiW", 0, Key1, "");
                case ICardType.AgentsCards:
                case ICardType.AllAgents:
                    return RunCommand("HWkWl", 0, Key1, Key2);
                case ICardType.AgentsGroups:
                    return RunCommand("qcJ69", 0, Key1, Key2);
                case ICardType.ClosingAccounts:
                    return RunCommand("nuoZs", 0, Key1, Key2);
                case ICardType.Contracts:
                    return RunCommand("AdPtM", 0, Key1, Key2);
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                    return RunCommand("ozfEe", 0, Key1, Key2);
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                    return RunCommand("BfOnJ", 0, Key1, Key2);
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                    return RunCommand("TfOnQ", 0, Key1, Key2);
                case ICardType.CreditCards:
                    return RunCommand("dHykv", 0, Key1, Key2);
                case ICardType.Currency:
                    return RunCommand("a8zvA", 0, Key1, Key2);
                case ICardType.Items:
                    return RunCommand("bLuZE", 0, Key1, Key2);
                case ICardType.ItemsGroups:
                    return RunCommand("qV89T", 0, Key1, Key2);
                case ICardType.Stores:
                case ICardType.StoresNormal:
                case ICardType.StoresAllWithMain:
                    return RunCommand("WKljb", 0, Key1, Key2);
                case ICardType.DynamicAccounts:
                    return RunCommand("MJklW", 0, Key1, Key2);
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    return RunCommand("FTOhh", 0, Key1, Key2);
                case ICardType.NormalBonds:
                case ICardType.EntryBonds:
                    return RunCommand("Tf5f7", 0, Key1, Key2);
                case ICardType.GeneralLedger:
                    return RunCommand("Ss4dp", 0, Key1, Key2);
                case ICardType.EntryBills:
                case ICardType.AllBills:
                    return RunCommand("ug2ax", 0, Key1, Key2);
                case ICardType.EntryManufatureBill:
                    // Only when no bill key is given is Key1 looked up from Key2 as a drill-down
                    // reference in the period data. The bill type found for it then picks the
                    // command key.
                    if (Key1.NoText())
                    {
                        Key1 = Functions.GetString("SELECT BillsRefID FROM PRO_ManufactureModules_SingleOutput_Bodies WHERE DrillDownRefID = " + SqlNumber(Key2), DataAccessingType.Period);
                        TBReader TB = Functions.GetTBReader("SELECT BillType FROM ALL_BillsInfoView WHERE BillID = " + SqlNumber(Key1), DataAccessingType.Shared);
                        if (TB.Read())
                        {
                            // A bill of type 3 goes to a different command key. A missing row or
                            // any other type falls through to the default manufacture-bill key,
                            // using whatever Key1 the lookup returned.
                            if (TB.GetInt("BillType") == 3)
                            {
                                return RunCommand("AclEI", 0, Key1, Key2);
                            }
                        }
                    }
                    return RunCommand("brZvF", 0, Key1, Key2);
                case ICardType.WebMission:
                    return RunCommand("azSZK", 0, Key1, Key2);
                case ICardType.HrSectionCards:
                    return RunCommand("KsOOQ", 0, Key1, Key2);
                case ICardType.AllOperationsBills:
                    return RunCommand("brZvF", 0, Key1, Key2);
                case ICardType.AssetsItems:
                    return RunCommand("ICvFZ", 0, Key1, Key2);
                case ICardType.AssetsGroups:
                    return RunCommand("NhSaa", 0, Key1, Key2);
            }
            return null;
        }

        public static void ReSavePOSQryAllPOSQry()
        {
            // Query IDs are read in ascending rank order and re-saved one at a time, with column 0
            // holding POSQryID.
            foreach (DataRow Rw in Functions.GetTable("SELECT POSQryID FROM POS_POSQry ORDER BY [POSQryRank]", DataAccessingType.Shared).Rows)
            {
                ReSavePOSQry(Rw[0].CString());
            }
        }
    }
}
