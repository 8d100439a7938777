/*
 * Builds the ribbon command controls for the main form from button definition tables: form-builder
 * buttons, operation buttons and custom message buttons. LoadCustomizeForms and LoadCustomMessages
 * each clear one group on ProgramEntry.MainForm, query a table, add one control per top-level row,
 * and then pass Functions.MtrxControl that group together with whether it received any controls.
 * CreateCommandControl turns one row into either a drop-down (ButtonType 0), whose popup is filled
 * by calling itself on the rows whose ParentOper matches, or a single ObdavoButton. For quick
 * commands the button comes from FindMainCommand instead.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Elegant.Ui;
using Dalratra.Controls.Ribbon;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Reports;
using Launcher;
using CommandType = Dalratra.Controls.Ribbon.CommandType;

namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {
        /// <summary>
        /// ToolTip is only tested for length, never shown: a value longer than one character turns
        /// on the RelatedObject card-type lookup. BgImg, SubImg and TargetSubTitle are defaults
        /// that the lookup may replace. Returns null for a drop-down that ends up with no children,
        /// so callers must check the result.
        /// </summary>
        private static Control CreateCommandControl(DataRow rw,DataTable dta,string TermFieldName,string TermType,CommandType CmdType,
            Image BgImg,Image SubImg,string TargetSubTitle,string ToolTip)
        {
            int ButtonType = Functions.CInt(rw["ButtonType"]);
            // An empty ButtonType cell is read as 1, so rows without a type become ordinary
            // buttons rather than drop-downs.
            if (Functions.NoText(rw["ButtonType"])) ButtonType = 1;
            switch (ButtonType)
            {
                // Drop-down case, for example ButtonOper 5: the view keeps rows with ParentOper=5,
                // and each of them is built by the same method and added to the popup menu. A
                // child drop-down can nest further levels the same way.
                case 0: 
                    DropDown DL = new DropDown(); 
                    DL.Text =Functions.CString( rw["ButtonTitle"]); 
                    DL.Image = Dalratra.Properties.Resources.Pic013;
                    DL.Image2 = Dalratra.Properties.Resources.Pic012;
                    DL.ToolTip = rw["ButtonOper"].ToString();
                    ApplicationMenuRightPanePopupMenu M = new ApplicationMenuRightPanePopupMenu(); DL.MenuPopup = M;
                    //Show Sub Buttons
                    DataView dw11 = new DataView(dta);
                    dw11.RowFilter = "ParentOper=" + rw["ButtonOper"].ToString() + " order by position";
                    foreach (DataRowView D in dw11)
                    {
                        // Children receive the caller's original images, subtitle and ToolTip,
                        // because only the default branch reassigns them.
                        var O = CreateCommandControl(D.Row, dta, TermFieldName, TermType, CmdType, BgImg, SubImg, TargetSubTitle, ToolTip);
                        if (O != null) M.Controls.Add(O);
                    }                
                    // A drop-down whose children all came back null is dropped, so empty menus
                    // never reach the ribbon. Recursion through nested empty drop-downs removes
                    // the whole branch.
                    if (M.Controls.Count > 0) return DL;
                    else return null;
                default:
                    // Quick commands reuse an existing main command found by the Oper number and
                    // QuickFormName, and skip all of the button set-up below.
                    if(CmdType==CommandType.QuickCommand) return  FindMainCommand(Functions.CInt(rw["Oper"]), Functions.CString(rw["QuickFormName"]));
                    else
                {
                    ObdavoButton Btn = new ObdavoButton();
                    // The card-type branch runs only when ToolTip is longer than one character and
                    // the row has a RelatedObject. LoadCustomizeForms passes "RelatedObject" and
                    // so enables it, while the operation buttons pass "" and keep their defaults.
                    if (ToolTip.Length > 1)
                    {
                        if(!Functions.NoText(rw["RelatedObject"]))
                        {
                            // RelatedObject is cast straight to ICardType, so the cell must hold a
                            // value of that enum's underlying type.
                            Btn.RelatedObject = (ICardType)rw ["RelatedObject"];
                            ICardType RL = (ICardType)rw ["RelatedObject"];
                            switch (RL)
                            {
                                case ICardType.ListView:
                                // Each matched card type overwrites the subtitle and both images.
                                // Types sharing one look are grouped into fall-through cases.
                                case ICardType.BoxView: TargetSubTitle = Translator.Term(163473);BgImg = Dalratra.Properties.Resources.Pic023;SubImg=Dalratra.Properties.Resources.Pic023;break;
                                case ICardType.MultiTypes: TargetSubTitle = Translator.Term(17718); BgImg = ProgramIcons.Picture006; SubImg = Dalratra.Properties.Resources.Pic023;break;

                                case ICardType.CreditCards: TargetSubTitle = Translator.Term(17718); BgImg = Dalratra.Properties.Resources.Pic149; SubImg = Dalratra.Properties.Resources.Pic149;break;
                                case ICardType.Users: TargetSubTitle = Translator.Term(17718); BgImg = Dalratra.Properties.Resources.Pic097; SubImg = Dalratra.Properties.Resources.Pic097;break;
                                    
                                case ICardType.AgentsCards: TargetSubTitle = Translator.Term(29638); BgImg = ProgramIcons.Picture006; SubImg = ProgramIcons.CardsAgents; break;
                                case ICardType.NormalAccounts: TargetSubTitle = Translator.Term(22585); BgImg = ProgramIcons.CardsAccount; SubImg = ProgramIcons.CardsAccount; break;
                                case ICardType.ArchiveCards: TargetSubTitle = Translator.Term(560); BgImg = ProgramIcons.Picture005; SubImg = ProgramIcons.Picture004; break;

                                
                                case ICardType.CostCenters:
                                case ICardType.CostCentersNormal:
                                case ICardType.CostCentersAllWithMain: TargetSubTitle = Translator.Term(29626); BgImg = ProgramIcons.Picture006; SubImg = ProgramIcons.CardsCostCentes; break;

                                case ICardType.Projects:
                                case ICardType.ProjectsNormal:
                                case ICardType.ProjectsAllWithMain: TargetSubTitle = Translator.Term(30774); BgImg = ProgramIcons.Picture006; SubImg = ProgramIcons.CardsProjects; break;

                                case ICardType.Branches:
                                case ICardType.BranchesNormal:
                                case ICardType.BranchesAllWithMain: TargetSubTitle = Translator.Term(15114); BgImg = ProgramIcons.Picture006; SubImg = ProgramIcons.CardsBranches; break;

                                case ICardType.Items: TargetSubTitle = Translator.Term(21308); BgImg = ProgramIcons.Picture006; SubImg = ProgramIcons.CardsItems; break;

                                case ICardType.ItemsGroups: TargetSubTitle = Translator.Term(32534); BgImg = ProgramIcons.Picture006; SubImg = ProgramIcons.CardsGroups; break;

                                case ICardType.Stores:
                                case ICardType.StoresNormal:
                                case ICardType.StoresAllWithMain: TargetSubTitle = Translator.Term(32538); BgImg = ProgramIcons.CardsStores; SubImg = ProgramIcons.CardsStores; break;


                                case ICardType.Category: TargetSubTitle = Translator.Term(16928); BgImg = SpResource.BtMediaTypes; SubImg = SpResource.BtMediaTypes; break;
                                
                                // Card types that only break keep the TargetSubTitle and images
                                // passed in by the caller, which for form-builder buttons are ""
                                // and null. Card types not listed in this switch also keep them.
                                case ICardType.MunefactureMethod:break;
                                
                                case ICardType.GeneralLedger:break;

                                case ICardType.ClosingAccounts:break;
                                case ICardType.MainAccounts:break;
                                
                                case ICardType.Contracts:break;
                                
                                
                                case ICardType.ItemsTree:break;
                                
                                
                                case ICardType.ItemUnits:break;
                                case ICardType.DynamicAccounts:break;
                                
                                
                                case ICardType.AllAccounts:break;
                                case ICardType.AgentsGroups:break;
                                case ICardType.Currency:break;
                                case ICardType.NormalBonds:break;


                                case ICardType.WebMission:TargetSubTitle = Translator.Term(19352); BgImg = Dalratra.Properties.Resources.Pic034; SubImg = Dalratra.Properties.Resources.Pic034; break;
                                case ICardType.DesignedReport: break;

                                case ICardType.AllBills: break;
                                case ICardType.AllOperationsBills: break;

                                case ICardType.StockTransfer:
                                    TargetSubTitle = Translator.Term(33227);
                                    BgImg = Properties.Resources.Pic002;
                                    SubImg = Properties.Resources.Pic002;
                           break;

                                case ICardType.EntryBills:
                                    TargetSubTitle = Translator.Term(11324);
                                    BgImg = Properties.Resources.SmallBill;
                                    SubImg = Properties.Resources.Bills;
                                    break;
                            }
                        }
                    }
                    
                    Btn.CommandType = CmdType;
                    // The images go in crossed order: SubImg becomes Image and BgImg becomes
                    // SubImage. For EntryBills that gives Image=Bills and SubImage=SmallBill.
                    Btn.Image=SubImg;Btn.SubImage=BgImg;
                    Btn.MyCommand =  rw["MsgText"].ToString();
                    // Caption column choice, for example with TermFieldName "ButtonTitle" and
                    // TermType "TermName": the first language shows ButtonTitle and falls back to
                    // TermName when ButtonTitle is empty. The second language does the opposite.
                    if (!ProgramLanguage.IsSecondLang)
                    {
                        Btn.Text = rw[TermFieldName].ToString();
                        if (Btn.Text.Length==0) Btn.Text=rw[TermType].ToString();
                    }
                    else
                    {
                        // Only the second-language path checks that the TermType column exists
                        // before reading it. The first-language fallback reads it without that
                        // check.
                        if(rw.Table.Columns.IndexOf(TermType)>-1) Btn.Text=rw[TermType].ToString();
                        if (Btn.Text.Length==0) Btn.Text=rw[TermFieldName].ToString();
                    }

                    // The screen tip repeats the caption and shows the card-type subtitle, or the
                    // caller's default subtitle, underneath.
                    Btn.ScreenTip.Caption = Btn.Text;
                    Btn.ScreenTip.Text = TargetSubTitle;
                    return Btn;
                }
            }
        }
        /// <summary>
        /// Rebuilds two ribbon groups, GrCustomize from SystemAddedButtons and GrCustomOperations
        /// from AddedButtons, both read from the local store. Each table is read once, and its rows
        /// are used both as top-level entries and as the child pool for drop-downs.
        /// </summary>
        public static void LoadCustomizeForms()
        {
               ProgramEntry.MainForm.GrCustomize.Controls.Clear();
               DataTable dtb = Functions.GetTable(
    @"SELECT * FROM SystemAddedButtons",DataAccessingType.LocalOnly);
               // When the first table cannot be read, the method returns after clearing
               // GrCustomize, and GrCustomOperations keeps whatever it held before.
               if (dtb == null) return;
               DataView dw0 = new DataView(dtb);
               // Only top-level rows (no ParentOper) with ButtonType 0 or higher are placed
               // directly. Child rows are reached through their parent drop-down.
               dw0.RowFilter = "ButtonType>-1 and ParentOper is null order by position";

               foreach (DataRowView dwr in dw0)
               {
                   // Form-builder buttons start with no images and an empty subtitle, and rely on
                   // the RelatedObject lookup to supply them.
                   var b = CreateCommandControl(dwr.Row, dtb, "ButtonTitle", "TermName", CommandType.FormBuilder, null, null, "", "RelatedObject");

                   if (b != null) ProgramEntry.MainForm.GrCustomize.Controls.Add(b);
               }

               // MtrxControl is given the group and whether at least one button was added to it.
               Functions.MtrxControl(ProgramEntry.MainForm.GrCustomize, ProgramEntry.MainForm.GrCustomize.Controls.Count > 0);
               dtb = Functions.GetTable(
     @"SELECT * FROM AddedButtons", DataAccessingType.LocalOnly);

               ProgramEntry.MainForm.GrCustomOperations.Controls.Clear();
               // Term 7110 is looked up once and used as the default screen-tip subtitle for every
               // operation button.
               string Pc001 = Translator.Term(7110);
               DataView dw = new DataView(dtb); dw.RowFilter = "ButtonType>-1 and ParentOper is null order by position";
               foreach (DataRowView dw2 in dw)
               {
                   DataRow rw = dw2.Row;
                   Control b = null;
                   // BillType decides the command: 8 builds an SMS/web-mission button, 7 is
                   // skipped entirely, and every other value builds an operation-builder button
                   // with the operation icons.
                   switch (Functions.CInt(rw["BillType"]))
                   {
                       // The empty ToolTip argument leaves these buttons with the images and
                       // subtitle passed here, whatever their RelatedObject holds.
                       case 8: b = CreateCommandControl(rw, dtb, "TermName", "TermType", CommandType.SMSWebMission, Dalratra.Properties.Resources.Pic034, Dalratra.Properties.Resources.Pic034, Pc001, ""); break;
                       case 7: break;
                       default: b = CreateCommandControl(rw, dtb, "TermName", "TermType", CommandType.OperationBuilder, ProgramIcons.Picture007, ProgramIcons.FnOperation, Pc001, ""); break;
                   
                   }
                   
                   
                   if (b != null) ProgramEntry.MainForm.GrCustomOperations.Controls.Add(b);
               }
               Functions.MtrxControl(ProgramEntry.MainForm.GrCustomOperations, ProgramEntry.MainForm.GrCustomOperations.Controls.Count > 0);
        }
        /// <summary>
        /// Rebuilds GrCustomMessages from CustomMessages on the SQL input server. Each row becomes
        /// one flat SMS/web-mission button with no drop-down nesting and no card-type lookup.
        /// </summary>
        public static void LoadCustomMessages()
        {
            // Rows are streamed through a TBReader and each one is turned into a button as it is
            // read.
            TBReader dta=Functions.GetTBReader(
@"SELECT * FROM CustomMessages",DataAccessingType.SQLInputServer);
            ProgramEntry.MainForm.GrCustomMessages.Controls.Clear();
            while (dta.Read())
            {
                ObdavoButton Btn = new ObdavoButton();
                // In the second language the caption comes from dta.IsNull called with "TermName"
                // and "ButtonTitle". In the first language it is ButtonTitle read directly.
                if (ProgramLanguage.IsSecondLang) Btn.Text = Functions.CString(dta.IsNull("TermName","ButtonTitle"));
                else
                Btn.Text = dta.GetString("ButtonTitle");
                Btn.Image = Dalratra.Properties.Resources.Pic034;
                Btn.SubImage = Dalratra.Properties.Resources.Pic034;
                Btn.CommandType = CommandType.SMSWebMission;
                // MsgText becomes the command the button runs, the same column that
                // CreateCommandControl uses for MyCommand.
                Btn.MyCommand = dta.GetString("MsgText");
                ProgramEntry.MainForm.GrCustomMessages.Controls.Add(Btn);
           }

            // As with the other groups, MtrxControl is told whether any message rows produced
            // buttons.
            Functions.MtrxControl(ProgramEntry.MainForm.GrCustomMessages, 
                ProgramEntry.MainForm.GrCustomMessages.Controls.Count > 0);
            
        }
    }
}
