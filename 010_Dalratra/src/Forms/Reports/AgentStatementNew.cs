/*
 * Builds an agent statement report on a shared report form. The constructor adds a menu item to
 * the report grid that opens the source document of the selected row. The document opened is an
 * invoice, an order or an entry, depending on the row's movement info. A refresh handler reloads
 * sources and then rebuilds the column and option checklists. A resize handler repositions the
 * filter combo boxes, mirroring them for right-to-left layouts, and another handler adds the
 * current account to the account combo box and applies it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xtra.AccountingTrigger;
using Xtra.AccountingTrigger.Params;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterData.Editors;
using Dalratra.Controls.EnterData.ViewData;
using Dalratra.Controls.FastReport;
using Dalratra.Controls.Ribbon;
using Xtra.DataStructure;
using Dalratra.Forms.Inherits;
using Dalratra.Properties;
using Xtra.Report;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : FrmMainReport
    {
        public AgentStatementNew()
        {
            // reportGrid is used before InitializeComponent runs, so it has to exist already, from
            // the base form or a field initializer.
            reportGrid.AddMenu(Lang.ReportMenuKind, "RepSpec").Click += new EventHandler(ReportMenuKind_OnClick);
            InitializeComponent();
        }
        private void AddCurrentGuideItem(object sender, EventArgs e)
        {
            // An empty guide means there is no current account, so nothing is added or applied.
            if(LoadCurrentGuide.Length>0){
                // The item shows the account code, the caption separator and the account name, and
                // keeps the guide as its value.
                accountComboBox.AddItem(string.Concat(DatabaseValues.AccountCode(LoadCurrentGuide), Lang.FirstCaption, DatabaseValues.AccountName(LoadCurrentGuide)), LoadCurrentGuide);
                ApplySelectedAccount();
            }
        }
        Color RowHighlightColor = Color.Empty;
        string whereClause = "";
        string agentAccount = "";
        bool includeClosedAccounts = false;
        bool includeOpenItems = false;
        double runningTotal = 0d;
        private IContainer components = null;
        
        TreeComboBox branchComboBox;
        TreeComboBox regionComboBox;
        TreeComboBox agentGroupComboBox;
        private EnterBySearch EnterBySearchAccounts;
        TreeComboBox accountComboBox;
        ObdavoLabel GroupLabel;
        private void PositionControlsForLayout()
        {
            // In right-to-left layout positions are measured back from the form's right edge. For
            // example, with Left 0, Width 1000 and a 200-wide account box, CustomLeft is
            // 0+(1000-200-50)=750. The other three boxes also subtract their own Right and the
            // options panel width.
            if(RightToLeft==RightToLeft.Yes){
                accountComboBox.CustomLeft=Left+(Width-accountComboBox.Width-50);
                agentGroupComboBox.CustomLeft=Left+(Width-agentGroupComboBox.Width-agentGroupComboBox.Right-50-PnlOptions.Width);
                regionComboBox.CustomLeft=Left+(Width-regionComboBox.Width-regionComboBox.Right-50-PnlOptions.Width);
                branchComboBox.CustomLeft=Left+(Width-branchComboBox.Width-branchComboBox.Right-50-PnlOptions.Width);
            }
            else
            {
                // Left-to-right layout uses fixed offsets, and the region and branch boxes get the
                // same offset of 661.
                accountComboBox.CustomLeft=Left+25;
                agentGroupComboBox.CustomLeft=Left+412;
                regionComboBox.CustomLeft=Left+661;
                branchComboBox.CustomLeft=Left+661;
            }
        }
        void LoadFieldChoices()
        {
            // The first argument is the caption and the second is the column key. The third sets
            // the choice's default, but SelectAll(true) at the end is applied to the whole list.
            ChkFields.AddChoice(Lang.Type     , "Type"     , true);
            ChkFields.AddChoice("Code"        , "Code"     , true);
            ChkFields.AddChoice("Number"      , "Number"   , true);
            ChkFields.AddChoice("Date"        , "Date"     , true);
            ChkFields.AddChoice("Group"       , "Group"    , true);
            ChkFields.AddChoice("Name"        , "Name"     , true);
            ChkFields.AddChoice(Lang.Invoice  , "Desc"     , true);
            ChkFields.AddChoice("Detail"      , "Detail"   , true);
            ChkFields.AddChoice(Lang.Count    , "Count"    , false);
            ChkFields.AddChoice("Value"       , "Value"    , true);
            ChkFields.AddChoice("Unit"        , "Unit"     , false);
            ChkFields.AddChoice(Lang.Commision, "Commis"   , true);
            ChkFields.AddChoice(Lang.InvDisVal, "DiscValue", false);
            ChkFields.AddChoice(Lang.InvOth   , "Other"    , true);
            ChkFields.AddChoice(Lang.InvTax   , "Tax"      , false);
            ChkFields.AddChoice("Price"       , "Price"    , false);
            ChkFields.AddChoice(Lang.RemQuantity, "Move"   , false);
            ChkFields.AddChoice("Remain"      , "Remain"   , false);
            ChkFields.AddChoice("CurVar"      , "CurVar"   , false);
            ChkFields.AddChoice("CurVar2"     , "CurVar2"  , false);
            ChkFields.AddChoice("CurVar3"     , "CurVar3"  , false);
            ChkFields.AddChoice("CurVar4"     , "CurVar4"  , false);
            ChkFields.AddChoice("CurVar5"     , "CurVar5"  , false);
            ChkFields.SelectAll(true);

            ChkOptions.AddChoice(Lang.ReportTitle, "Title", true);
            // One option is added per row of the local table. The caption drops underscores and
            // the key wraps the raw name as C_name_, so "Hall_A" becomes caption "HallA" and key
            // "C_Hall_A_".
            DataTable dt = Functions.GetTable("TblCinema", DataAccessingType.Local);
            foreach (DataRow row in dt.Rows)
            {
                ChkOptions.AddChoice(row["Name"].ToString().Replace("_", ""), string.Concat("C_", row["Name"].ToString(), "_"), true);
            }
            ChkOptions.AddChoice(Lang.GuarantDays     , "GuarantDay" , true);
            ChkOptions.AddChoice(Lang.YearDays        , "YearDay"    , true);
            ChkOptions.AddChoice(Lang.ExcludeAgentsGlobal, "PaGlobe" , true);
            ChkOptions.AddChoice(Lang.ShowTime        , "Time"       , true);
            ChkOptions.SelectAll(true);
        }
        void ReportMenuKind_OnClick(object sender, EventArgs e)
        {
            // Each guard needs a selected row, at least one column and a non-null first cell,
            // which is then cast to MvInfo.
            if (reportGrid.Details.SelectedRows.Count > 0)
            {
                if (reportGrid.Details.Cols.Count > 0)
                {
                    if (reportGrid.Details.Cells[reportGrid.Details.SelectedRows[0].Index, 0].Value != null)
                    {
                        MvInfo mv = (MvInfo)reportGrid.Details.Cells[reportGrid.Details.SelectedRows[0].Index, 0].Value;
                        // Rows without a source guide have no document to open, so the click does
                        // nothing.
                        if (mv.SourceGuide.Length > 0)
                            RunSourceCommand(mv.SourceTypeGuide, mv.SourceGuide, mv.Type);
                    }

                }

            }
        }
        void RunSourceCommand(string mvType, string sourceGuide, SourceType type)
        {
            // Invoices and orders are opened with the type guide and the source guide, while
            // entries need only the source guide. Any other source type is ignored.
            switch (type)
            {
                case SourceType.Bill:
                    DatabaseVoids.RunCommand("OpenInvoice", 0, mvType, sourceGuide);
                    break;
                case SourceType.Bond:
                    DatabaseVoids.RunCommand("OpenOrder", 0, mvType, sourceGuide);
                    break;
                case SourceType.Entry:
                    DatabaseVoids.RunCommand("OpenEntry", 0, sourceGuide, "");
                    break;
                default:
                    break;
            }
        }
        private void OnRefreshRequested2(object sender, EventArgs e)
        {
            // Sources are loaded before the choices are rebuilt.
            LoadSources();
            LoadFieldChoices();
        }
        private void OnResizeLayout(object sender, EventArgs e)
        {
            PositionControlsForLayout();
        }
    }
}
